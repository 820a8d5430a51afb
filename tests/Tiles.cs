/*
 * Factory helpers that build channel and program tiles for store fixtures. Channel and Program
 * fill every field the service reads: tile id, codename, title, publication on "web", categories
 * or the owning channel. This lets a test set only the fields it checks.
 */
using System;
using System.Collections.Generic;
using Dordenor.Ipott.Tiles.Denormalization;
using Dordenor.Video.Epg.Messages;

namespace Dordenor.Video.Epg.Tests
{
    /// <summary>
    /// Builds the tiles of a store in code: channels and programs published on platform "web" now.
    /// </summary>
    internal static class Tiles
    {
        /// <summary>
        /// Local midnight today, with the local offset.
        /// </summary>
        public static readonly DateTimeOffset Day = new DateTimeOffset(DateTime.Today);

        /// <summary>
        /// Each call builds a new list with a window from one day before to one day after the call,
        /// so a tile counts as published on "web" for any check made within a day.
        /// </summary>
        public static List<TilePublicationPeriod> Web()
        {
            return new List<TilePublicationPeriod>
            {
                new TilePublicationPeriod { PlatformCodename = "web", From = DateTimeOffset.Now.AddDays(-1), To = DateTimeOffset.Now.AddDays(1) }
            };
        }

        public static EpgChannelTile Channel(int id, string codename, int orderNumber, params string[] categories)
        {
            // TileId is "epgchannel-" plus the id, and the title defaults to the codename. Each
            // category string becomes a TileCategory, and an empty params array gives no
            // categories.
            return new EpgChannelTile
            {
                Id = id, TileId = "epgchannel-" + id, Codename = codename, Title = codename, OrderNumber = orderNumber,
                Publication = Web(), Categories = new List<string>(categories).ConvertAll(c => new TileCategory { Codename = c }),
                Images = new List<TileImage> { new TileImage { Url = "http://localhost/" + codename + ".png" } }
            };
        }

        public static EpgProgramTile Program(int id, EpgChannelTile channel, DateTimeOffset start, int minutes)
        {
            // Stop and duration both derive from minutes, for example 240 gives Stop = start + 4h
            // and 14400 seconds. TileChannel copies the channel's Id and Codename, which link the
            // program to its channel.
            return new EpgProgramTile
            {
                Id = id, TileId = "epgprogram-" + id, Codename = "p" + id, Title = "Program " + id, ExternalId = "x" + id,
                Start = start, Stop = start.AddMinutes(minutes), DurationSeconds = minutes * 60, Publication = Web(),
                TileChannel = new TileChannel { Id = channel.Id, Codename = channel.Codename },
                People = new List<TilePerson> { new TilePerson { Name = "Anna" } }
            };
        }
    }
}
