/*
 * Program ordering key; an unset field holds zero, which is StartDate.
 */
namespace Dordenor.Video.Epg.Messages
{
    public enum ProgramSortOrderType
    {
        StartDate = 0,
        StopDate = 1,
    }
}
