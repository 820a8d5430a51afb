/*
 * Asks for the tile date range over optional channel codenames and a platform; the response gives
 * the range as From and To under the keys f and t.
 */
using System;
using Dordenor.Common;
using Newtonsoft.Json;

namespace Dordenor.Video.Epg.Messages
{
    public class GetTilesAvailableDaysArgs
    {
        public string[] OrChannelCodenames { get; set; }
        public string PlatformCodename { get; set; }
    }

    public class GetTilesAvailableDaysResponse : ServiceResponse
    {
        [JsonProperty("f")]
        public DateTimeOffset From { get; set; }

        [JsonProperty("t")]
        public DateTimeOffset To { get; set; }
    }
}
