/*
 * A pay-per-view program as seen by one user: the user id, program and channel identifiers, title,
 * start and stop, and whether it is available to that user.
 */
using System;

namespace Dordenor.Video.Epg.Messages
{
    public class UserPpvResult
    {
        public int UserId { get; set; }

        public int ProgramId { get; set; }
        public string ProgramCodename { get; set; }

        public int ChannelId { get; set; }
        public string ChannelCodename { get; set; }

        public string Title { get; set; }
        public DateTimeOffset Start { get; set; }
        public DateTimeOffset Stop { get; set; }

        public bool IsAvailable { get; set; }
    }
}
