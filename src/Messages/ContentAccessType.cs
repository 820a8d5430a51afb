/*
 * Two limit modes; zero, SeparatedLimit, is the default when unset.
 */
namespace Dordenor.Video.Epg.Messages
{
    public enum ContentAccessType
    {
        SeparatedLimit = 0,
        MergedLimit = 1
    }
}
