/*
 * A denormalized program tile, serialized with short JSON keys. Beyond what EpgChannelTile
 * implements, it adds people, countries, related tiles, media files and time markers. It embeds a
 * TileChannel, so each program tile carries a summary of its channel.
 */
using System;
using System.Collections.Generic;
using Dordenor.Ipott.Tiles.Denormalization;
using Dordenor.Video.Contracts.Messages;
using Newtonsoft.Json;

namespace Dordenor.Video.Epg.Messages
{
    public class EpgProgramTile : MediaContentTile, ICategorizedTile, IPublishedTile, IManyImagesTile, IToplistedTile,
        IPeopleTile, ICountriesTile, IRegionRestrictedTile, IProductedTile, IRelatedTile, IAnalyticTile, IMediaFilesTile, 
        IMediaFileTimeMarkerTile, ICollectionContentTile, IQualityLeveledTile
    {
        [JsonProperty("est")]
        public string SubTitle { get; set; }

        [JsonProperty("ed")]
        public int? Date { get; set; }

        [JsonProperty("esi")]
        public string SeriesId { get; set; }

        [JsonProperty("eei")]
        public string EpisodeId { get; set; }

        /// <summary>
        /// Episode and season numbers are strings, not integers, so non-numeric values pass through
        /// as written.
        /// </summary>
        [JsonProperty("een")]
        public string EpisodeNum { get; set; }

        [JsonProperty("esn")]
        public string SeasonNum { get; set; }

        [JsonProperty("eips")]
        public bool IsPreviouslyShown { get; set; }

        [JsonProperty("eil")]
        public bool IsLive { get; set; }

        [JsonProperty("eib")]
        public bool IsBlackouted { get; set; }

        [JsonProperty("eb")]
        public List<TileBlackoutPeriod> Blackout { get; set; }

        [JsonProperty("es")]
        public DateTimeOffset Start { get; set; }

        /// <summary>
        /// In EpgChannelTile the key esp holds StbPosition, but here it holds the Stop time, so the
        /// same key means different things depending on the tile type.
        /// </summary>
        [JsonProperty("esp")]
        public DateTimeOffset Stop { get; set; }

        /// <summary>
        /// This is stored beside Start and Stop rather than computed from them. For a program
        /// running 20:00 to 21:30 it would be 5400, but nothing here enforces that it matches.
        /// </summary>
        [JsonProperty("eds")]
        public int DurationSeconds { get; set; }

        /// <summary>
        /// The channel summary is nested under etc and serialized with its own short keys, such as
        /// c, ti, i and t.
        /// </summary>
        [JsonProperty("etc")]
        public TileChannel TileChannel { get; set; }

        /// <summary>
        /// Categories use the key eca here but ec in EpgChannelTile.
        /// </summary>
        [JsonProperty("eca")]
        public List<TileCategory> Categories { get; set; }

        [JsonProperty("ep")]
        public List<TilePublicationPeriod> Publication { get; set; }

        [JsonProperty("epd")]
        public DateTimeOffset PublishDate { get; set; }

        [JsonProperty("eepd")]
        public DateTimeOffset EndPublishDate { get; set; }

        /// <summary>
        /// Images use the key ei here but eim in EpgChannelTile.
        /// </summary>
        [JsonProperty("ei")]
        public List<TileImage> Images { get; set; }

        [JsonProperty("et")]
        public List<TileToplist> Toplists { get; set; }

        [JsonProperty("epp")]
        public List<TilePerson> People { get; set; }

        [JsonProperty("eco")]
        public List<TileCountry> Countries { get; set; }

        [JsonProperty("eirre")]
        public bool IsRegionRestrictionEnabled { get; set; }

        [JsonProperty("err")]
        public List<TileRegionRestriction> RegionRestrictions { get; set; }

        [JsonProperty("epc")]
        public List<string> ProductCodenames { get; set; }

        [JsonProperty("eite")]
        public bool IsTimeshiftEnabled { get; set; }

        [JsonProperty("ets")]
        public int? TimeshiftSeconds { get; set; }

        [JsonProperty("eisppv")]
        public bool IsPpv { get; set; }

        /// <summary>
        /// The list is typed as the base tile, so it can hold related tiles of different derived
        /// kinds.
        /// </summary>
        [JsonProperty("ert")]
        public List<BaseTile> RelatedTiles { get; set; }

        [JsonProperty("anc")]
        public TileAnalytics Analytics { get; set; }

        [JsonProperty("hie")]
        public bool HideInEpg { get; set; }

        [JsonProperty("emf")]
        public List<MediaFileResult> MediaFiles { get; set; }

        [JsonProperty("emftm")]
        public List<TileMediaFileTimeMarker> MediaFileTimeMarkers { get; set; }

        /// <summary>
        /// Collections use the key epcl here but eccl in EpgChannelTile.
        /// </summary>
        [JsonProperty("epcl")]
        public List<CollectionContentTile> Collections { get; set; }
        
        [JsonProperty("eql")]
        public List<TileQualityLevel> QualityLevels { get; set; }
    }
}
