/*
 * A pay-per-view program record with program and channel ids and codenames, title, start and stop,
 * and an IsPpv flag; unlike UserPpvResult, it has no user id or availability.
 */
using System;

namespace Dordenor.Video.Epg.Messages
{
    public class InternalPpvResult
    {
        public int ProgramId { get; set; }
        public string ProgramCodename { get; set; }

        public int ChannelId { get; set; }
        public string ChannelCodename { get; set; }

        public string Title { get; set; }
        public DateTimeOffset Start { get; set; }
        public DateTimeOffset Stop { get; set; }

        public bool IsPpv { get; set; }
    }
}
