/*
 * Arguments and response for filtering channel tiles. The arguments combine grouping, sort order
 * and direction, category, platform, playable-stream, adult and hidden-channel filters with a user
 * token. The response returns grouped tiles under the key c.
 */
using System.Collections.Generic;
using Dordenor.Common;
using Dordenor.Ipott.Tiles.Messages;
using Dordenor.Video.Contracts;
using Newtonsoft.Json;

namespace Dordenor.Video.Epg.Messages
{
    public class FilterChannelTilesArgs : IUserArgs
    {
        public ChannelGroupingType GroupBy { get; set; }

        public ChannelSortOrderType SortOrder { get; set; }
        public bool SortDesc { get; set; }

        public string[] OrChannelCategories { get; set; }

        public string PlatformCodename { get; set; }
        /// <summary>
        /// A nullable bool has three states, true, false and null, unlike the plain flags below.
        /// </summary>
        public bool? HasPlayableStream { get; set; }

        public string[] AdultProductsCodenames { get; set; }

        public bool IncludeAdultChannels { get; set; }

        public bool IncludeHiddenEpgChannels { get; set; }

        public string Token { get; set; }

        public string[] UserProductCodenames { get; set; }
        public string CollectionCodename { get; set; }
    }


    public class FilterChannelTilesResponse : ServiceResponse
    {
        [JsonProperty("c")]
        public List<GrouppedTiles> Channels { get; set; }
    }
}
