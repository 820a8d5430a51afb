/*
 * A pay-per-view program query for a user token, with an optional time range, program ids, channel
 * id and available-only flag.
 */
using System;

namespace Dordenor.Video.Epg.Messages
{
    public class GetPpvProgramsArgs
    {
        public string UserToken { get; set; }
        public DateTimeOffset? From { get; set; }
        public DateTimeOffset? To { get; set; }
        public int[] ProgramIds { get; set; }
        public int? ChannelId { get; set; }
        public bool? UserAvailableOnly { get; set; }
    }
}
