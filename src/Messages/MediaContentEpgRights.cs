/*
 * EPG rights for one content id: timeshift, its optional seconds, pay-per-view, and whether the
 * content can be played.
 */
namespace Dordenor.Video.Epg.Messages
{
    public class MediaContentEpgRights
    {
        public int ContentId { get; set; }
        public bool HasTimeshift { get; set; }
        public int? TimeshiftSeconds { get; set; }
        public bool HasPpv { get; set; }
        public bool CanPlay { get; set; }
    }
}
