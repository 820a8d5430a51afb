// Stand-in for the maker's shared library Dordenor.Ipott.Tiles: only the tile types and keys this back end uses.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Dordenor.Ipott.Tiles.Messages
{
    public class BaseTileResult
    {
        [JsonProperty("ti")]
        public string TileId { get; set; }
    }

    public class GrouppedTiles
    {
        [JsonProperty("c")]
        public string Codename { get; set; }

        [JsonProperty("t")]
        public List<BaseTileResult> Tiles { get; set; }
    }
}

namespace Dordenor.Ipott.Tiles.Denormalization
{
    public class BaseTile
    {
        [JsonProperty("ti")]
        public string TileId { get; set; }
    }

    public class MediaContentTile : BaseTile
    {
        [JsonProperty("i")]
        public int Id { get; set; }

        [JsonProperty("c")]
        public string Codename { get; set; }

        [JsonProperty("t")]
        public string Title { get; set; }

        [JsonProperty("xid")]
        public string ExternalId { get; set; }
    }

    public interface IPublishedTile
    {
        List<TilePublicationPeriod> Publication { get; }
    }

    public interface ICategorizedTile { }
    public interface IManyImagesTile { }
    public interface IToplistedTile { }
    public interface IProductedTile { }
    public interface IRegionRestrictedTile { }
    public interface IAnalyticTile { }
    public interface ICollectionContentTile { }
    public interface IQualityLeveledTile { }
    public interface IPeopleTile { }
    public interface ICountriesTile { }
    public interface IRelatedTile { }
    public interface IMediaFilesTile { }
    public interface IMediaFileTimeMarkerTile { }

    public class TilePublicationPeriod
    {
        [JsonProperty("pc")]
        public string PlatformCodename { get; set; }

        [JsonProperty("f")]
        public DateTimeOffset From { get; set; }

        [JsonProperty("t")]
        public DateTimeOffset To { get; set; }
    }

    public class TileCategory
    {
        [JsonProperty("c")]
        public string Codename { get; set; }
    }

    public class TileCountry
    {
        [JsonProperty("c")]
        public string Codename { get; set; }
    }

    public class CollectionContentTile
    {
        [JsonProperty("c")]
        public string Codename { get; set; }
    }

    public class TileImage
    {
        [JsonProperty("u")]
        public string Url { get; set; }
    }

    public class TilePerson
    {
        [JsonProperty("n")]
        public string Name { get; set; }
    }

    public class TileToplist { }
    public class TileRegionRestriction { }
    public class TileAnalytics { }
    public class TileQualityLevel { }
    public class TileMediaFileTimeMarker { }
}
