/*
 * A denormalized channel tile, serialized with short JSON keys. It implements tile capability
 * interfaces for publication, categories, images, toplists, products, region restriction,
 * analytics, collections and quality levels. Most keys carry an e prefix; anc and hie do not, and
 * EpgProgramTile uses the same two keys for its analytics and hide flag.
 */
using System;
using System.Collections.Generic;
using Dordenor.Ipott.Tiles.Denormalization;
using Newtonsoft.Json;

namespace Dordenor.Video.Epg.Messages
{
    public class EpgChannelTile : MediaContentTile, IPublishedTile, ICategorizedTile, IManyImagesTile, IToplistedTile,
        IProductedTile, IRegionRestrictedTile, IAnalyticTile, ICollectionContentTile, IQualityLeveledTile
    {
        /// <summary>
        /// Json.NET maps fields by these short keys, so renaming a key stops existing JSON written
        /// under the old key from filling the property.
        /// </summary>
        [JsonProperty("ecat")]
        public ContentAccessType ContentAccessType { get; set; }

        [JsonProperty("eib")]
        public bool IsBlackouted { get; set; }

        /// <summary>
        /// Each blackout period holds a platform codename and a from/to range; IsBlackouted is
        /// stored as its own flag beside this list.
        /// </summary>
        [JsonProperty("eb")]
        public List<TileBlackoutPeriod> Blackout { get; set; }

        [JsonProperty("esp")]
        public int? StbPosition { get; set; }

        [JsonProperty("eon")]
        public int OrderNumber { get; set; }

        [JsonProperty("ec")]
        public List<TileCategory> Categories { get; set; }

        [JsonProperty("ecc")]
        public TileCategory ChannelCategory { get; set; }

        /// <summary>
        /// The per-period publication entries are kept alongside the single PublishDate and
        /// EndPublishDate values rather than derived from them.
        /// </summary>
        [JsonProperty("ep")]
        public List<TilePublicationPeriod> Publication { get; set; }

        [JsonProperty("epd")]
        public DateTimeOffset PublishDate { get; set; }

        [JsonProperty("eepd")]
        public DateTimeOffset EndPublishDate { get; set; }

        [JsonProperty("eim")]
        public List<TileImage> Images { get; set; }

        [JsonProperty("et")]
        public List<TileToplist> Toplists { get; set; }

        [JsonProperty("ehps")]
        public bool HasPlayableStream { get; set; }

        [JsonProperty("epc")]
        public List<string> ProductCodenames { get; set; }

        [JsonProperty("eirre")]
        public bool IsRegionRestrictionEnabled { get; set; }

        [JsonProperty("err")]
        public List<TileRegionRestriction> RegionRestrictions { get; set; }

        [JsonProperty("eite")]
        public bool IsTimeshiftEnabled { get; set; }

        [JsonProperty("ets")]
        public int? TimeshiftSeconds { get; set; }
        
        [JsonProperty("anc")]
        public TileAnalytics Analytics { get; set; }

        [JsonProperty("hie")]
        public bool HideInEpg { get; set; }

        [JsonProperty("eccl")]
        public List<CollectionContentTile> Collections { get; set; }
        
        [JsonProperty("eql")]
        public List<TileQualityLevel> QualityLevels { get; set; }
    }
}
