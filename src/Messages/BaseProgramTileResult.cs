/*
 * A tile result extended with a program's start and end times, serialized under the short JSON
 * keys pf and pt.
 */
using System;
using Dordenor.Ipott.Tiles.Messages;
using Newtonsoft.Json;

namespace Dordenor.Video.Epg.Messages
{
    public class BaseProgramTileResult : BaseTileResult
    {
        [JsonProperty(PropertyName = "pf")]
        public DateTimeOffset From { get; set; }
        [JsonProperty(PropertyName = "pt")]
        public DateTimeOffset To { get; set; }
    }
}
