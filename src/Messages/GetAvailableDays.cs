/*
 * A request for available days by platform, and a response listing days, each with a date, a
 * current-day flag and a has-programs flag.
 */
using System;
using System.Collections.Generic;
using Dordenor.Common;
using Newtonsoft.Json;

namespace Dordenor.Video.Epg.Messages
{
    public class GetAvailableDays
    {
        public string PlatformCodename { get; set; }
    }

    public class GetAvailableDaysResponse : ServiceResponse
    {
        public GetAvailableDaysResponse()
        {
            // The constructor starts with an empty list, so a new response has no null
            // AvailableDays; the public setter can still assign null.
            AvailableDays = new List<AvailableDay>();
        }

        [JsonProperty(PropertyName = "adds")]
        public List<AvailableDay> AvailableDays { get; set; }
    }

    public class AvailableDay
    {
        [JsonProperty(PropertyName = "did")]
        public DateTime Date { get; set; }

        [JsonProperty(PropertyName = "diic")]
        public bool IsCurrent { get; set; }

        [JsonProperty(PropertyName = "dihp")]
        public bool HasPrograms { get; set; }
    }
}
