/*
 * A program result extending the shared media content result with subtitle, episode data, flags, a
 * channel reference, start and stop, an optional duration and a pay-per-view flag, serialized
 * under p-prefixed short keys.
 */
using System;
using Dordenor.Video.Contracts.Messages;
using Newtonsoft.Json;

namespace Dordenor.Video.Epg.Messages
{
    public class ProgramResult : MediaContentResult
    {
        [JsonProperty(PropertyName = "pst")]
        public string SubTitle { get; set; }

        [JsonProperty(PropertyName = "pd")]
        public int? Date { get; set; }

        [JsonProperty(PropertyName = "pen")]
        public string EpisodeNum { get; set; }

        [JsonProperty(PropertyName = "psn")]
        public string SeasonNum { get; set; }

        [JsonProperty(PropertyName = "pips")]
        public bool IsPreviouslyShown { get; set; }

        [JsonProperty(PropertyName = "pil")]
        public bool IsLive { get; set; }

        [JsonProperty(PropertyName = "pib")]
        public bool IsBlackouted { get; set; }

        [JsonProperty(PropertyName = "pchc")]
        public string ChannelCodename { get; set; }

        [JsonProperty(PropertyName = "pchid")]
        public int ChannelId { get; set; }

        [JsonProperty(PropertyName = "ps")]
        public DateTimeOffset Start { get; set; }

        /// <summary>
        /// Stop is written under pf, the key BaseProgramTileResult uses for its From time, so the
        /// key alone does not identify the field across types.
        /// </summary>
        [JsonProperty(PropertyName = "pf")]
        public DateTimeOffset Stop { get; set; }
        
        [JsonProperty(PropertyName = "pdu")]
        public TimeSpan? Duration { get; set; }

        [JsonProperty(PropertyName = "pippv")]
        public bool IsPpv { get; set; }
    }
}
