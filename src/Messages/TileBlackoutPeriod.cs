/*
 * One blackout window for a platform codename, running from From to To and serialized under the
 * keys pc, f and t.
 */
using System;
using Newtonsoft.Json;

namespace Dordenor.Video.Epg.Messages
{
    public class TileBlackoutPeriod
    {
        [JsonProperty("pc")]
        public string PlatformCodename { get; set; }

        [JsonProperty("f")]
        public DateTimeOffset From { get; set; }

        [JsonProperty("t")]
        public DateTimeOffset To { get; set; }
    }
}
