/*
 * Tests for EpgTileService, run against one in-memory store built in the constructor: four
 * channels that differ in title, set-top-box position, product, category, collection, visibility
 * and publication, and five programs timed around a shared instant. The tests call the service's
 * channel filters, program windows, available days and now-on-TV query. They assert only results
 * that can be worked out by hand from that fixture. The Groups helper reduces a channel response
 * to bare id numbers per group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dordenor.Ipott.Tiles.Denormalization;
using Dordenor.Video.Epg.Messages;
using Xunit;

namespace Dordenor.Video.Epg.Tests
{
    public class EpgTileServiceTests
    {
        /// <summary>
        /// Read once when the class loads, so program times and expected values all use one
        /// instant; Tiles.Web reads the clock again, but its ±1 day window still covers this
        /// instant.
        /// </summary>
        private static readonly DateTimeOffset Now = DateTimeOffset.Now;
        private readonly EpgTileService _service;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets an unshared service over
        /// the same fixture.
        /// </summary>
        public EpgTileServiceTests()
        {
            var a = Tiles.Channel(1, "a", 1, "news");
            a.Title = "Bravo";
            a.StbPosition = 3;
            a.HasPlayableStream = true;
            a.ProductCodenames = new List<string> { "basic" };
            a.ChannelCategory = new TileCategory { Codename = "news" };
            a.Collections = new List<CollectionContentTile> { new CollectionContentTile { Codename = "kids" } };
            var b = Tiles.Channel(2, "b", 2, "sport");
            b.Title = "Alpha";
            b.StbPosition = 1;
            b.HasPlayableStream = true;
            b.ProductCodenames = new List<string> { "adult" };
            b.ChannelCategory = new TileCategory { Codename = "sport" };
            // Channel 3 is hidden in the EPG and never sets HasPlayableStream, unlike channels 1
            // and 2; the hidden-channel and playable-stream tests rely on this.
            var c = Tiles.Channel(3, "c", 3, "news");
            c.HideInEpg = true;
            c.ProductCodenames = new List<string> { "basic" };
            c.ChannelCategory = new TileCategory { Codename = "news" };
            // Channel 4's only "web" publication starts a day from now, so it is unpublished now
            // and drops out of every result below.
            var d = Tiles.Channel(4, "d", 4);
            d.Publication = new List<TilePublicationPeriod>
            {
                new TilePublicationPeriod { PlatformCodename = "web", From = Now.AddDays(1), To = Now.AddDays(2) }
            };
            // Channels are stored as 3, 2, 1, 4, so any 1-then-2 order in the results comes from
            // the service. Program spans: 11 runs -2h..-1h, 12 runs -1h..+3h, 13 runs +1h..+2h
            // (all on a), 14 runs -5m..+25m on b.
            _service = new EpgTileService(new EpgTileStore
            {
                Channels = new List<EpgChannelTile> { c, b, a, d },
                Programs = new List<EpgProgramTile>
                {
                    Tiles.Program(13, a, Now.AddHours(1), 60), Tiles.Program(11, a, Now.AddHours(-2), 60),
                    Tiles.Program(12, a, Now.AddHours(-1), 240), Tiles.Program(14, b, Now.AddMinutes(-5), 30),
                    Tiles.Program(15, d, Now.AddMinutes(-5), 30)
                }
            });
        }

        /// <summary>
        /// Sets the platform on the caller's args, then returns each group's tile ids as strings.
        /// </summary>
        private string[][] Groups(FilterChannelTilesArgs args)
        {
            args.PlatformCodename = "web";
            // Substring(11) removes the 11-character "epgchannel-" prefix, so "epgchannel-2"
            // becomes "2".
            return _service.FilterChannelTiles(args).Channels.Select(g => g.Tiles.Select(t => t.TileId.Substring(11)).ToArray()).ToArray();
        }

        [Fact]
        public void FilterChannelTilesKeepsPublishedVisibleChannelsByOrderNumber()
        {
            var response = _service.FilterChannelTiles(new FilterChannelTilesArgs { PlatformCodename = "web" });

            // Without GroupBy there is one group, and it has no codename.
            Assert.Null(response.Channels.Single().Codename);
            Assert.Equal(new[] { "epgchannel-1", "epgchannel-2" }, response.Channels.Single().Tiles.Select(t => t.TileId));
        }

        [Fact]
        public void FilterChannelTilesAppliesEachFilter()
        {
            var adult = new[] { "adult" };

            // Channel 2 is the only one carrying the "adult" product, so it is dropped unless
            // IncludeAdultChannels is set, as the next line shows.
            Assert.Equal(new[] { "1" }, Groups(new FilterChannelTilesArgs { AdultProductsCodenames = adult }).Single());
            Assert.Equal(new[] { "1", "2" }, Groups(new FilterChannelTilesArgs { AdultProductsCodenames = adult, IncludeAdultChannels = true }).Single());
            // Hidden channels are let in, and only channel 3 lacks a playable stream.
            Assert.Equal(new[] { "3" }, Groups(new FilterChannelTilesArgs { IncludeHiddenEpgChannels = true, HasPlayableStream = false }).Single());
            // Channel 3 also has "basic", but it is still hidden by default, so only channel 1 is
            // left.
            Assert.Equal(new[] { "1" }, Groups(new FilterChannelTilesArgs { UserProductCodenames = new[] { "basic" } }).Single());
            Assert.Equal(new[] { "2" }, Groups(new FilterChannelTilesArgs { OrChannelCategories = new[] { "sport" } }).Single());
            Assert.Equal(new[] { "1" }, Groups(new FilterChannelTilesArgs { CollectionCodename = "kids" }).Single());
        }

        [Fact]
        public void FilterChannelTilesSortsAndGroupsByCategory()
        {
            // Titles "Alpha" (channel 2) and "Bravo" (channel 1) put 2 first.
            var byTitle = Groups(new FilterChannelTilesArgs { SortOrder = ChannelSortOrderType.Alphabetical });
            // Set-top-box positions are 3 for channel 1 and 1 for channel 2, so descending puts 1
            // first.
            var byStbDesc = Groups(new FilterChannelTilesArgs { SortOrder = ChannelSortOrderType.StbPosition, SortDesc = true });
            var response = _service.FilterChannelTiles(new FilterChannelTilesArgs
            {
                PlatformCodename = "web", IncludeHiddenEpgChannels = true, GroupBy = ChannelGroupingType.Category
            });

            Assert.Equal(new[] { "2", "1" }, byTitle.Single());
            Assert.Equal(new[] { "1", "2" }, byStbDesc.Single());
            // Channels 1 and 3 share "news" and channel 2 is "sport"; channel 4 has no category
            // and is unpublished anyway.
            Assert.Equal(new[] { "news", "sport" }, response.Channels.Select(g => g.Codename));
            Assert.Equal(new[] { "epgchannel-1", "epgchannel-3" }, response.Channels[0].Tiles.Select(t => t.TileId));
        }

        [Fact]
        public void FilterProgramTilesKeysOverlappingProgramsByChannelSortedAndLimited()
        {
            // The window -90m..+90m overlaps all three programs on a: 11 ends at -1h, 12 spans it,
            // and 13 starts at +1h.
            var all = _service.FilterProgramTiles(new FilterProgramTilesArgs
            {
                From = Now.AddMinutes(-90), To = Now.AddMinutes(90), PlatformCodename = "web"
            }).Programs;
            // Stops on a are 11 at -1h, 12 at +3h and 13 at +2h. Sorting by stop descending gives
            // 12, 13, 11, and the limit of 2 keeps 12 and 13.
            var limited = _service.FilterProgramTiles(new FilterProgramTilesArgs
            {
                From = Now.AddHours(-3), To = Now.AddHours(3), PlatformCodename = "web", OrChannelCodenames = new[] { "a" },
                SortOrder = ProgramSortOrderType.StopDate, SortDesc = true, ProgramsLimit = 2
            }).Programs;

            // The result is keyed by channel codename.
            Assert.Equal(new[] { "epgprogram-11", "epgprogram-12", "epgprogram-13" }, all["a"].Select(p => p.TileId));
            Assert.Equal(Now.AddMinutes(-5), all["b"].Single().From);
            Assert.Equal(Now.AddMinutes(25), all["b"].Single().To);
            Assert.Equal(new[] { "epgprogram-12", "epgprogram-13" }, limited["a"].Select(p => p.TileId));
            Assert.Equal(new[] { "a" }, limited.Keys);
        }

        [Fact]
        public void GetAvailableDaysSpansEarliestStartToLatestStop()
        {
            var all = _service.GetAvailableDays(new GetTilesAvailableDaysArgs { PlatformCodename = "web" });
            var b = _service.GetAvailableDays(new GetTilesAvailableDaysArgs { PlatformCodename = "web", OrChannelCodenames = new[] { "b" } });

            // The earliest start is program 11 at -2h and the latest stop is program 12 at +3h.
            Assert.Equal(Now.AddHours(-2), all.From);
            Assert.Equal(Now.AddHours(3), all.To);
            // Limited to b, only program 14 counts, and it stops at -5m plus 30m.
            Assert.Equal(Now.AddMinutes(25), b.To);
        }

        [Fact]
        public void FilterNowOnTvTilesGivesVisibleChannelsWithProgramsOnAirNow()
        {
            var channels = _service.FilterNowOnTvTiles(new FilterNowOnTvTilesArgs { PlatformCodename = "web" }).Channels;

            Assert.Equal(new[] { "epgchannel-1", "epgchannel-2" }, channels.Select(c => c.TileId));
            // On a, 11 has ended and 13 has not begun, so only 12 (-1h..+3h) is on air.
            Assert.Equal(new[] { "epgprogram-12" }, channels[0].Programs.Select(p => p.TileId));
            Assert.Equal(new[] { "epgprogram-14" }, channels[1].Programs.Select(p => p.TileId));
        }
    }
}
