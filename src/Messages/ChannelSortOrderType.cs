/*
 * Channel ordering choices; an unset field defaults to OrderNumber, value zero.
 */
namespace Dordenor.Video.Epg.Messages
{
    public enum ChannelSortOrderType
    {
        OrderNumber = 0,
        Alphabetical = 1,
        StbPosition = 2,
    }
}
