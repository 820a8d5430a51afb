/*
 * Channel grouping mode; an unset field holds zero, which is None.
 */
namespace Dordenor.Video.Epg.Messages
{
    public enum ChannelGroupingType
    {
        None = 0,
        Category = 1
    }
}
