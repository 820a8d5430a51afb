/*
 * A live channel result extended with access type, a blackout flag, an optional set-top position,
 * an order number and the channel's programs.
 */
using System.Collections.Generic;
using Dordenor.Video.Contracts.Messages;

namespace Dordenor.Video.Epg.Messages
{
    public class ChannelResult : LiveChannelResult
    {
        public ContentAccessType ContentAccessType { get; set; }
        public bool IsBlackouted { get; set; }
        public int? StbPosition { get; set; }
        public virtual IEnumerable<ProgramResult> Programs { get; set; }

        public int OrderNumber { get; set; }
    }
}
