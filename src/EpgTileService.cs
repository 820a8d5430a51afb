/*
 * Answers the guide's tile queries from the shared EpgTileStore with tile ids and start and stop
 * times, not full content. Each method first keeps the channels or programs on the asked platform,
 * then applies the call's optional filters, where a null or empty criterion lets everything
 * through, then sorts and groups. InCollection and ToResult are shared by the channel and program
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dordenor.Ipott.Tiles.Denormalization;
using Dordenor.Ipott.Tiles.Messages;
using Dordenor.Video.Epg.Messages;

namespace Dordenor.Video.Epg
{
    public class EpgTileService : IEpgTileService
    {
        private readonly EpgTileStore _store;

        public EpgTileService(EpgTileStore store)
        {
            _store = store;
        }

        public FilterChannelTilesResponse FilterChannelTiles(FilterChannelTilesArgs args)
        {
            // Each clause passes when its argument is null or off. Channels with any product in
            // AdultProductsCodenames are dropped unless IncludeAdultChannels is set; when
            // UserProductCodenames is given, a channel needs one of those products, so a channel
            // with no products is dropped.
            var channels = _store.ChannelsOn(args.PlatformCodename).Where(c =>
                (args.HasPlayableStream == null || c.HasPlayableStream == args.HasPlayableStream)
                && (args.IncludeHiddenEpgChannels || !c.HideInEpg)
                && EpgTileStore.AnyOf(args.OrChannelCategories, c.Categories?.Select(i => i.Codename))
                && (args.IncludeAdultChannels || args.AdultProductsCodenames == null
                    || c.ProductCodenames == null || !c.ProductCodenames.Any(args.AdultProductsCodenames.Contains))
                && (args.UserProductCodenames == null || c.ProductCodenames != null && c.ProductCodenames.Any(args.UserProductCodenames.Contains))
                && InCollection(c.Collections, args.CollectionCodename));
            // The key is boxed as object so one variable can hold an int or a string key; within
            // one call all keys share a type, so the default comparer can order them. Any other
            // SortOrder keeps OrderNumber.
            Func<EpgChannelTile, object> key = c => c.OrderNumber;
            if (args.SortOrder == ChannelSortOrderType.Alphabetical)
                key = c => c.Title;
            else if (args.SortOrder == ChannelSortOrderType.StbPosition)
                key = c => c.StbPosition;
            var sorted = args.SortDesc ? channels.OrderByDescending(key) : channels.OrderBy(key);
            // Without category grouping every channel falls into one group with a null Codename;
            // with it, channels without a category form a null group. GroupBy keeps the sort
            // within each group and orders the groups by their first channel.
            return new FilterChannelTilesResponse
            {
                Channels = sorted.GroupBy(c => args.GroupBy == ChannelGroupingType.Category ? c.ChannelCategory?.Codename : null)
                    .Select(g => new GrouppedTiles
                    {
                        Codename = g.Key,
                        Tiles = g.Select(c => new BaseTileResult { TileId = c.TileId }).ToList()
                    }).ToList()
            };
        }

        public FilterProgramTilesResponse FilterProgramTiles(FilterProgramTilesArgs args)
        {
            // A program overlaps the range when it starts before To and stops after From;
            // OrChannelCodenames, when given, limits which channels count.
            var programs = _store.ProgramsOn(args.PlatformCodename).Where(p =>
                p.Start < args.To && p.Stop > args.From && EpgTileStore.AnyOf(args.OrChannelCodenames, new[] { p.TileChannel.Codename }));
            // StopDate sorts by stop; any other order sorts by start.
            Func<EpgProgramTile, DateTimeOffset> key = p => args.SortOrder == ProgramSortOrderType.StopDate ? p.Stop : p.Start;
            var sorted = args.SortDesc ? programs.OrderByDescending(key) : programs.OrderBy(key);
            // Programs are grouped by channel codename after sorting, and ProgramsLimit keeps the
            // first ones of each group in that order, so with SortDesc it keeps the latest. A null
            // limit keeps all, and channels with no program in range are absent.
            return new FilterProgramTilesResponse
            {
                Programs = sorted.GroupBy(p => p.TileChannel.Codename).ToDictionary(g => g.Key,
                    g => g.Take(args.ProgramsLimit ?? int.MaxValue).Select(ToResult).ToArray())
            };
        }

        public GetTilesAvailableDaysResponse GetAvailableDays(GetTilesAvailableDaysArgs args)
        {
            var programs = _store.ProgramsOn(args.PlatformCodename)
                .Where(p => EpgTileStore.AnyOf(args.OrChannelCodenames, new[] { p.TileChannel.Codename })).ToList();
            // From is the earliest start and To the latest stop among the kept programs; with
            // none, the response is left unset.
            return programs.Count == 0 ? new GetTilesAvailableDaysResponse() : new GetTilesAvailableDaysResponse
            {
                From = programs.Min(p => p.Start),
                To = programs.Max(p => p.Stop)
            };
        }

        public FilterNowOnTvTilesResponse FilterNowOnTvTiles(FilterNowOnTvTilesArgs args)
        {
            // The clock is read once, so every program is tested against the same instant; a
            // program counts from its start up to, but not including, its stop.
            var now = DateTimeOffset.Now;
            var programs = _store.ProgramsOn(args.PlatformCodename).Where(p => p.Start <= now && now < p.Stop).ToList();
            // Every channel shown in the guide and in the collection is listed by order number,
            // even one with no current program, and it gets each program it has at that instant.
            return new FilterNowOnTvTilesResponse
            {
                Channels = _store.ChannelsOn(args.PlatformCodename)
                    .Where(c => !c.HideInEpg && InCollection(c.Collections, args.CollectionCodename))
                    .OrderBy(c => c.OrderNumber)
                    .Select(c => new NowOnTvChannel
                    {
                        TileId = c.TileId,
                        Programs = programs.Where(p => p.TileChannel.Codename == c.Codename).Select(ToResult).ToList()
                    }).ToList()
            };
        }

        private static bool InCollection(List<CollectionContentTile> collections, string codename)
        {
            // No codename lets every tile through; otherwise a tile with null collections fails.
            return codename == null || collections != null && collections.Any(c => c.Codename == codename);
        }

        private static BaseProgramTileResult ToResult(EpgProgramTile program)
        {
            return new BaseProgramTileResult { TileId = program.TileId, From = program.Start, To = program.Stop };
        }
    }
}
