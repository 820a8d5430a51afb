/*
 * Result mode; an unset field holds zero, which is Standard.
 */
namespace Dordenor.Video.Epg.Messages
{
    public enum ResultType
    {
        Standard = 0,
        ExternalId = 1
    }
}
