/*
 * A compact channel summary nested in EpgProgramTile under etc, holding codename, tile id, numeric
 * id, title, logo URLs, order number and a published flag.
 */
using Newtonsoft.Json;

namespace Dordenor.Video.Epg.Messages
{
    public class TileChannel
	{
        [JsonProperty("c")]
        public string Codename { get; set; }

        /// <summary>
        /// TileId is a string and Id is an int; they are separate identifiers.
        /// </summary>
        [JsonProperty("ti")]
		public string TileId { get; set; }

        [JsonProperty("i")]
        public int Id { get; set; }

        [JsonProperty("t")]
        public string Title { get; set; }

        [JsonProperty("lu")]
        public string LogoUrl { get; set; }

        [JsonProperty("lcpu")]
        public string LogoColorPrimaryUrl { get; set; }

        [JsonProperty("lfd")]
        public string LogoForDetails { get; set; }

        [JsonProperty("latu")]
        public string LogoAndroidTvUrl { get; set; }

        [JsonProperty("on")]
        public int OrderNumber { get; set; }

        [JsonProperty("ip")]
        public bool IsPublished { get; set; }
    }
}
