/*
 * Answers the guide's read calls from one shared EpgTileStore. Each method keeps the channels or
 * programs published on the asked platform, or all of them when no platform is given, then
 * filters, sorts and maps them into response objects. Optional lists such as images or categories
 * are filled by Part only when the call's flag asks for them, else left null. Results keyed by id
 * or codename come with a separate order list that carries the sort. The PPV call checks the token
 * and the asked ids first, then asks UserService for the user id and, per program, whether it was
 * bought.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dordenor.Common;
using Dordenor.Video.Epg.Messages;
using Dordenor.Video.Users;

namespace Dordenor.Video.Epg
{
    /// <summary>
    /// One instance serves every call; ServiceHost given an existing instance, as Program does,
    /// requires this mode.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class EpgService : IEpgService
    {
        private readonly EpgTileStore _store;
        private readonly UserService _users;

        public EpgService(EpgTileStore store, UserService users)
        {
            _store = store;
            _users = users;
        }

        public GetChannelsResponse GetChannels(GetChannelsArgs args)
        {
            // Each flag bit set fills one optional list; a missing bit, or a null source list on
            // the tile, leaves that list null.
            var flags = args.ChannelFlags;
            // A null or empty ChannelsCodenames keeps every channel; otherwise a channel stays
            // only when its codename is in the list.
            var channels = _store.ChannelsOn(args.PlatformCodename)
                .Where(c => EpgTileStore.AnyOf(args.ChannelsCodenames, new[] { c.Codename }))
                .OrderBy(c => c.OrderNumber).ToList();
            // Channels is keyed by Id, so two channels with one Id make ToDictionary throw;
            // ChannelOrder keeps the OrderNumber sort, which the dictionary does not promise to
            // keep. Example: sport with order 1 and news with order 2 give ChannelOrder [2, 1] for
            // ids 2 and 1.
            return new GetChannelsResponse
            {
                Channels = channels.ToDictionary(c => c.Id, c => new ChannelResult
                {
                    Id = c.Id,
                    Codename = c.Codename,
                    Title = c.Title,
                    ExternalId = c.ExternalId,
                    ContentAccessType = c.ContentAccessType,
                    IsBlackouted = c.IsBlackouted,
                    StbPosition = c.StbPosition,
                    OrderNumber = c.OrderNumber,
                    Images = Part(flags.HasFlag(ChannelFlags.Images), c.Images, i => i.Url),
                    Categories = Part(flags.HasFlag(ChannelFlags.Categories), c.Categories, i => i.Codename),
                    Products = Part(flags.HasFlag(ChannelFlags.Products), c.ProductCodenames, i => i)
                }),
                ChannelOrder = channels.Select(c => c.Id).ToList()
            };
        }

        public GetProgramsResponse GetPrograms(GetProgramsArgs args)
        {
            var flags = args.ProgramFlags;
            // A program matches by Id or by ExternalId; with both lists null nothing matches and
            // the response is empty. Example: ids [13] and external ids ["x11"] give programs 13
            // and 11, sorted by start into [11, 13].
            var programs = _store.ProgramsOn(args.PlatformCodename)
                .Where(p => args.ProgramsIds != null && args.ProgramsIds.Contains(p.Id)
                    || args.ProgramExternalIds != null && args.ProgramExternalIds.Contains(p.ExternalId))
                .OrderBy(p => p.Start).ToList();
            // Duration comes from DurationSeconds, not from Stop minus Start; each program needs
            // TileChannel set, since the channel fields read it.
            return new GetProgramsResponse
            {
                Programs = programs.ToDictionary(p => p.Id, p => new ProgramResult
                {
                    Id = p.Id,
                    Codename = p.Codename,
                    Title = p.Title,
                    ExternalId = p.ExternalId,
                    SubTitle = p.SubTitle,
                    Date = p.Date,
                    EpisodeNum = p.EpisodeNum,
                    SeasonNum = p.SeasonNum,
                    IsPreviouslyShown = p.IsPreviouslyShown,
                    IsLive = p.IsLive,
                    IsBlackouted = p.IsBlackouted,
                    ChannelCodename = p.TileChannel.Codename,
                    ChannelId = p.TileChannel.Id,
                    Start = p.Start,
                    Stop = p.Stop,
                    Duration = TimeSpan.FromSeconds(p.DurationSeconds),
                    IsPpv = p.IsPpv,
                    Images = Part(flags.HasFlag(ProgramFlags.Images), p.Images, i => i.Url),
                    Categories = Part(flags.HasFlag(ProgramFlags.Categories), p.Categories, i => i.Codename),
                    Persons = Part(flags.HasFlag(ProgramFlags.Persons), p.People, i => i.Name),
                    Countries = Part(flags.HasFlag(ProgramFlags.Countries), p.Countries, i => i.Codename)
                }),
                ProgramOrder = programs.Select(p => p.Id).ToList()
            };
        }

        public GetProgramsByDayResponse GetProgramsByDay(GetProgramsByDayArgs args)
        {
            // The window starts at midnight of Day's date in Day's own offset, whatever time Day
            // holds, moved by TimeShift hours. Example: TimeShift -8 starts it at 16:00 of the day
            // before.
            var day = new DateTimeOffset(args.Day.Date, args.Day.Offset).AddHours(args.TimeShift ?? 0);
            // TimeFrom and TimeTo are offsets from that start and default to the whole 24 hours;
            // 18.5 h and 23 h give a window from 18:30 to 23:00.
            var from = day + (args.TimeFrom ?? TimeSpan.Zero);
            var to = day + (args.TimeTo ?? TimeSpan.FromDays(1));
            var flags = args.ProgramsByDayFlags;
            // Both tests must pass: the codename is in ChannelCodenames, and at least one category
            // is in OrChannelCategoryCodenames. Each test is skipped when its list is null or
            // empty, so a channel with null Categories fails only when categories are asked for.
            var channels = _store.ChannelsOn(args.PlatformCodename)
                .Where(c => EpgTileStore.AnyOf(args.ChannelCodenames, new[] { c.Codename })
                    && EpgTileStore.AnyOf(args.OrChannelCategoryCodenames, c.Categories?.Select(i => i.Codename)))
                .OrderBy(c => c.OrderNumber).ToList();
            // A program counts when it overlaps the window at all, so one running from 23:30 to
            // 00:30 is listed on both days; IsBlackouted, when given, must match exactly.
            var programs = _store.ProgramsOn(args.PlatformCodename)
                .Where(p => p.Start < to && p.Stop > from && (args.IsBlackouted == null || p.IsBlackouted == args.IsBlackouted))
                .OrderBy(p => p.Start).ToList();
            // Day is echoed as passed, not the computed window start.
            return new GetProgramsByDayResponse
            {
                Day = args.Day,
                Channels = channels.ToDictionary(c => c.Codename, c =>
                {
                    // Programs are matched to channels by codename; programs of channels dropped
                    // by the channel filter are left out, and a kept channel without programs gets
                    // empty lists, not null, for the parts asked for.
                    var ofChannel = programs.Where(p => p.TileChannel.Codename == c.Codename).ToList();
                    // ResultType picks which identifier list is filled, Id for Standard and
                    // ExternalId for ExternalId, and leaves the other null; start and stop lists
                    // follow their own flags. Duplicate channel codenames make ToDictionary throw.
                    return new ProgramsWithStartDate
                    {
                        Id = Part(args.ResultType == ResultType.Standard, ofChannel, p => p.Id),
                        ExternalId = Part(args.ResultType == ResultType.ExternalId, ofChannel, p => p.ExternalId),
                        StartDates = Part(flags.HasFlag(ProgramsByDayFlags.StartDates), ofChannel, p => p.Start),
                        StopDates = Part(flags.HasFlag(ProgramsByDayFlags.StopDates), ofChannel, p => p.Stop)
                    };
                }),
                ChannelOrder = channels.Select(c => c.Codename).ToList()
            };
        }

        public GetAvailableDaysResponse GetAvailableDays(GetAvailableDays args)
        {
            var response = new GetAvailableDaysResponse();
            // The set holds the distinct calendar dates of program starts, each read in its own
            // offset, so a program crossing midnight counts only for the day it starts.
            var starts = new HashSet<DateTime>(_store.ProgramsOn(args.PlatformCodename).Select(p => p.Start.Date));
            // With no programs the response goes back as constructed, with nothing added to
            // AvailableDays.
            if (starts.Count == 0)
                return response;
            // Every date from the first to the last start date is listed, gaps included.
            // HasPrograms marks whether a program starts on that date, and IsCurrent compares with
            // the machine's local date. Example: starts on days D, D+1 and D+3 give four days with
            // HasPrograms true, true, false, true.
            for (var date = starts.Min(); date <= starts.Max(); date = date.AddDays(1))
                response.AvailableDays.Add(new AvailableDay { Date = date, IsCurrent = date == DateTime.Today, HasPrograms = starts.Contains(date) });
            return response;
        }

        public GetPpvProgramsResponse GetPpvPrograms(GetPpvProgramsArgs args)
        {
            // A call without a user token fails at once with NoPpvRights, before any lookup.
            var error = new ServiceError<GetPpvProgramsResponse>();
            if (string.IsNullOrEmpty(args.UserToken))
                return error.NoPpvRights();
            // Unlike the other methods this reads every program with no platform filter; each null
            // criterion is skipped, and From and To keep programs that overlap the range.
            var programs = _store.Programs
                .Where(p => (args.ProgramIds == null || args.ProgramIds.Contains(p.Id))
                    && (args.ChannelId == null || p.TileChannel.Id == args.ChannelId)
                    && (args.From == null || p.Stop > args.From)
                    && (args.To == null || p.Start < args.To))
                .Select(p => new InternalPpvResult
                {
                    ProgramId = p.Id,
                    ProgramCodename = p.Codename,
                    ChannelId = p.TileChannel.Id,
                    ChannelCodename = p.TileChannel.Codename,
                    Title = p.Title,
                    Start = p.Start,
                    Stop = p.Stop,
                    IsPpv = p.IsPpv
                }).ToList();
            // When explicit ids are asked for, the whole call fails if any found program is not
            // PPV, while ids with no program are simply absent; without ids, non-PPV programs are
            // just left out below.
            if (args.ProgramIds != null && programs.Any(p => !p.IsPpv))
                return error.ProgramIsNotPpv();
            // The user is looked up only after both checks pass.
            var userId = _users.GetUserId(args.UserToken);
            // IsAvailable asks UserService, per program, whether this user bought it;
            // UserAvailableOnly true then keeps only bought programs, and the items are sorted by
            // start.
            return new GetPpvProgramsResponse
            {
                Items = programs.Where(p => p.IsPpv).Select(p => new UserPpvResult
                {
                    UserId = userId,
                    ProgramId = p.ProgramId,
                    ProgramCodename = p.ProgramCodename,
                    ChannelId = p.ChannelId,
                    ChannelCodename = p.ChannelCodename,
                    Title = p.Title,
                    Start = p.Start,
                    Stop = p.Stop,
                    IsAvailable = _users.HasBoughtPpv(userId, p.ProgramId)
                }).Where(p => args.UserAvailableOnly != true || p.IsAvailable).OrderBy(p => p.Start).ToArray()
            };
        }

        /// <summary>
        /// A part of a result that a flag asks for: the selected values, or null when it is not asked for.
        /// </summary>
        private static List<TValue> Part<TItem, TValue>(bool wanted, IEnumerable<TItem> items, Func<TItem, TValue> select)
        {
            // The selected values go into a new list, so later changes to the tile's own list do
            // not show in the result.
            return wanted && items != null ? items.Select(select).ToList() : null;
        }
    }
}
