/*
 * EPG attributes for one content id: whether timeshift is enabled, its optional length in seconds,
 * and pay-per-view status.
 */
namespace Dordenor.Video.Epg.Messages
{
    public class MediaContentEpgAttributes
    {
        public int ContentId { get; set; }
        public bool IsTimeshiftEnabled { get; set; }
        public int? TimeshiftSeconds { get; set; }
        public bool IsPpv { get; set; }
    }
}
