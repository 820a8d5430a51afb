/*
 * A named prime-time slot whose Time is passed to TimeSpanJsonConverter with the hh:mm format, for
 * example 20:15.
 */
using System;
using Dordenor.Common.Converters;
using Newtonsoft.Json;

namespace Dordenor.Video.Epg.Messages
{

    public class EpgPrimeTime
    {
        public string Codename { get; set; }

        [JsonConverter(typeof(TimeSpanJsonConverter), "hh\\:mm")]
        public TimeSpan Time { get; set; }
    }
}
