/*
 * Declares tile-based guide queries as a plain interface with no ServiceContract or
 * OperationContract attributes, unlike IEpgService.
 */
using Dordenor.Video.Epg.Messages;

namespace Dordenor.Video.Epg
{
    public interface IEpgTileService
    {
        FilterChannelTilesResponse FilterChannelTiles(FilterChannelTilesArgs args);

        FilterProgramTilesResponse FilterProgramTiles(FilterProgramTilesArgs args);

        GetTilesAvailableDaysResponse GetAvailableDays(GetTilesAvailableDaysArgs args);

        FilterNowOnTvTilesResponse FilterNowOnTvTiles(FilterNowOnTvTilesArgs args);
    }
}
