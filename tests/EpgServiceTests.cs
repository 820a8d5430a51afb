/*
 * Runs EpgService against a store built in memory: three channels and five programs around
 * Tiles.Day, with a UserService that records PPV purchases. xUnit makes a new instance for each
 * test, so every test starts from this fixture and an empty UserService. The asserts pin down
 * platform filtering, ordering, flag-driven parts, day windows and the PPV error paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dordenor.Video.Epg.Messages;
using Dordenor.Video.Users;
using Xunit;

namespace Dordenor.Video.Epg.Tests
{
    public class EpgServiceTests
    {
        private readonly UserService _users = new UserService();
        private readonly EpgService _service;

        public EpgServiceTests()
        {
            // As the asserts show, news has Id 1 and sport Id 2, and sport sorts before news by
            // order number.
            var news = Tiles.Channel(1, "news", 2, "news");
            var sport = Tiles.Channel(2, "sport", 1, "sport");
            var old = Tiles.Channel(3, "old", 3);
            // Old's only publication moves to the tv platform, so it drops out of web calls but
            // stays when no platform is given.
            old.Publication[0].PlatformCodename = "tv";
            // Program 13 runs on sport from 18:00 to 19:00; the Duration assert reads its 60 as
            // one hour.
            var blackouted = Tiles.Program(13, sport, Tiles.Day.AddHours(18), 60);
            blackouted.IsBlackouted = true;
            // Program 14, the only PPV program, is on sport the next day from 21:00.
            var ppv = Tiles.Program(14, sport, Tiles.Day.AddDays(1).AddHours(21), 120);
            ppv.IsPpv = true;
            // Program 12 is listed before 11 though it starts later, so results in start order
            // come from the service's own sort; 12 runs from 23:30 past midnight.
            var store = new EpgTileStore
            {
                Channels = new List<EpgChannelTile> { news, sport, old },
                Programs = new List<EpgProgramTile>
                {
                    Tiles.Program(12, news, Tiles.Day.AddHours(23.5), 60), Tiles.Program(11, news, Tiles.Day.AddHours(7), 60),
                    blackouted, ppv, Tiles.Program(15, sport, Tiles.Day.AddDays(3).AddHours(10), 30)
                }
            };
            _service = new EpgService(store, _users);
        }

        [Fact]
        public void GetChannelsGivesPlatformChannelsByOrderNumberWithFlaggedParts()
        {
            // The first call asks for web with images only; the second gives no platform, so old
            // counts too.
            var all = _service.GetChannels(new GetChannelsArgs { PlatformCodename = "web", ChannelFlags = ChannelFlags.Images });
            var some = _service.GetChannels(new GetChannelsArgs { ChannelsCodenames = new List<string> { "news", "old" } });

            Assert.Equal(new[] { 2, 1 }, all.ChannelOrder);
            Assert.Equal("news", all.Channels[1].Codename);
            Assert.Equal(new[] { "http://localhost/news.png" }, all.Channels[1].Images);
            Assert.Null(all.Channels[1].Categories);
            Assert.Equal(new[] { 1, 3 }, some.ChannelOrder);
        }

        [Fact]
        public void GetProgramsFindsByIdOrExternalIdWithFlaggedParts()
        {
            var response = _service.GetPrograms(new GetProgramsArgs
            {
                ProgramsIds = new List<int> { 13 }, ProgramExternalIds = new List<string> { "x11" },
                PlatformCodename = "web", ProgramFlags = ProgramFlags.Persons
            });

            Assert.Equal(new[] { 11, 13 }, response.ProgramOrder);
            var program = response.Programs[13];
            Assert.Equal("sport", program.ChannelCodename);
            Assert.Equal(2, program.ChannelId);
            Assert.Equal(TimeSpan.FromHours(1), program.Duration);
            Assert.True(program.IsBlackouted);
            Assert.Equal(new[] { "Anna" }, program.Persons);
            Assert.Null(program.Images);
        }

        /// <summary>
        /// Fixes the platform to web and reduces each channel to its Id list, which the default
        /// ResultType fills, as the asserts below rely on.
        /// </summary>
        private Dictionary<string, List<int>> ByDay(GetProgramsByDayArgs args)
        {
            args.PlatformCodename = "web";
            return _service.GetProgramsByDay(args).Channels.ToDictionary(c => c.Key, c => c.Value.Id);
        }

        [Fact]
        public void GetProgramsByDayWindowFollowsDayTimeShiftAndTimes()
        {
            // 15:00 still means that whole day, since only the date counts: news gets 11 and 12,
            // with 12 overlapping midnight.
            var day = ByDay(new GetProgramsByDayArgs { Day = Tiles.Day.AddHours(15) });
            // TimeShift -8 opens the window at 16:00 the day before and closes it at 16:00: news
            // 11 at 07:00 is in, sport 13 at 18:00 is not.
            var shifted = ByDay(new GetProgramsByDayArgs { Day = Tiles.Day, TimeShift = -8 });
            // The 18:30 to 23:00 window catches sport 13, still running until 19:00, but not news
            // 12, which starts at 23:30.
            var evening = ByDay(new GetProgramsByDayArgs { Day = Tiles.Day, TimeFrom = TimeSpan.FromHours(18.5), TimeTo = TimeSpan.FromHours(23) });

            Assert.Equal(new[] { 11, 12 }, day["news"]);
            Assert.Equal(new[] { 13 }, day["sport"]);
            Assert.Equal(new[] { 11 }, shifted["news"]);
            Assert.Empty(shifted["sport"]);
            Assert.Empty(evening["news"]);
            Assert.Equal(new[] { 13 }, evening["sport"]);
        }

        [Fact]
        public void GetProgramsByDayFiltersAndFillsTheAskedParts()
        {
            // The ExternalId result type leaves Id null and fills ExternalId; only start dates are
            // asked for, so StopDates stays null.
            var response = _service.GetProgramsByDay(new GetProgramsByDayArgs
            {
                Day = Tiles.Day, PlatformCodename = "web", ResultType = ResultType.ExternalId,
                ProgramsByDayFlags = ProgramsByDayFlags.StartDates
            });
            // Only news carries the news category, and once blackouted programs are excluded,
            // sport has nothing on that day.
            var news = ByDay(new GetProgramsByDayArgs { Day = Tiles.Day, OrChannelCategoryCodenames = new List<string> { "news" } });
            var notBlackouted = ByDay(new GetProgramsByDayArgs { Day = Tiles.Day, IsBlackouted = false });

            Assert.Equal(Tiles.Day, response.Day);
            Assert.Equal(new[] { "sport", "news" }, response.ChannelOrder);
            var programs = response.Channels["news"];
            Assert.Null(programs.Id);
            Assert.Equal(new[] { "x11", "x12" }, programs.ExternalId);
            Assert.Equal(new[] { Tiles.Day.AddHours(7), Tiles.Day.AddHours(23.5) }, programs.StartDates);
            Assert.Null(programs.StopDates);
            Assert.Equal(new[] { "news" }, news.Keys);
            Assert.Empty(notBlackouted["sport"]);
        }

        [Fact]
        public void GetAvailableDaysRunsFromFirstToLastProgramDay()
        {
            var days = _service.GetAvailableDays(new GetAvailableDays { PlatformCodename = "web" }).AvailableDays;

            // The assert expects Tiles.Day to fall on today's date; the dates run through the
            // third day after it, and the day between has no program starting.
            Assert.Equal(Enumerable.Range(0, 4).Select(d => DateTime.Today.AddDays(d)), days.Select(d => d.Date));
            Assert.Equal(new[] { true, false, false, false }, days.Select(d => d.IsCurrent));
            Assert.Equal(new[] { true, true, false, true }, days.Select(d => d.HasPrograms));
        }

        [Fact]
        public void GetPpvProgramsGivesTheUsersPpvProgramsAndWhatWasBought()
        {
            var args = new GetPpvProgramsArgs { UserToken = "anna", ChannelId = 2 };

            // Channel 2 is sport, whose only PPV program is 14; buying it for that user flips
            // IsAvailable, while ben has bought nothing, so his available-only list is empty.
            var unpaid = _service.GetPpvPrograms(args).Items.Single();
            _users.BuyPpv(unpaid.UserId, 14);
            var paid = _service.GetPpvPrograms(args).Items.Single();
            var othersAvailable = _service.GetPpvPrograms(new GetPpvProgramsArgs { UserToken = "ben", UserAvailableOnly = true }).Items;

            Assert.Equal(14, unpaid.ProgramId);
            Assert.Equal("sport", unpaid.ChannelCodename);
            Assert.False(unpaid.IsAvailable);
            Assert.True(paid.IsAvailable);
            Assert.Empty(othersAvailable);
        }

        [Fact]
        public void GetPpvProgramsAnswersErrorsForNoTokenAndNonPpvProgram()
        {
            // No token gives 9801; program 13 among the ids is not PPV, giving 9800; ending the
            // range at the next midnight excludes 14 at 21:00 and leaves a successful empty list.
            var noToken = _service.GetPpvPrograms(new GetPpvProgramsArgs());
            var notPpv = _service.GetPpvPrograms(new GetPpvProgramsArgs { UserToken = "anna", ProgramIds = new[] { 13, 14 } });
            var outOfRange = _service.GetPpvPrograms(new GetPpvProgramsArgs { UserToken = "anna", To = Tiles.Day.AddDays(1) });

            Assert.Equal(9801, noToken.ErrorCode);
            Assert.Equal(9800, notPpv.ErrorCode);
            Assert.True(outOfRange.IsSuccess);
            Assert.Empty(outOfRange.Items);
        }
    }
}
