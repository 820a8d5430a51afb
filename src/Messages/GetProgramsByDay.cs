/*
 * Request and response for programs by day. The data-contract arguments narrow one Day by optional
 * time bounds, timeshift, blackout state, platform, result type, data timestamp, flags, and
 * channel or category codenames. The response maps each channel key to lists of program ids,
 * external ids, and start and stop dates, and lists the channel order separately.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dordenor.Common;
using Newtonsoft.Json;

namespace Dordenor.Video.Epg.Messages
{
    [DataContract]
    public class GetProgramsByDayArgs
    {
        [DataMember]
        public DateTimeOffset Day { get; set; }

        [DataMember]
        public int? TimeShift { get; set; }

        [DataMember]
        public bool? IsBlackouted { get; set; }

        /// <summary>
        /// TimeFrom and TimeTo are nullable TimeSpan values, kept separate from the DateTimeOffset
        /// Day.
        /// </summary>
        [DataMember]
        public TimeSpan? TimeFrom { get; set; }

        [DataMember]
        public TimeSpan? TimeTo { get; set; }

        [DataMember]
        public string PlatformCodename { get; set; }

        [DataMember]
        public ResultType ResultType { get; set; }

        [DataMember]
        public DateTimeOffset? DataTimestamp { get; set; }

        [DataMember]
        public ProgramsByDayFlags ProgramsByDayFlags { get; set; }

        [DataMember]
        public List<string> OrChannelCategoryCodenames { get; set; }

        [DataMember]
        public List<string> ChannelCodenames { get; set; }
    }

    public class GetProgramsByDayResponse : ServiceResponse
    {
        [JsonProperty(PropertyName = "d")]
        public DateTimeOffset Day { get; set; }

        /// <summary>
        /// Channels are keyed by string here, unlike GetChannelsResponse, which keys them by int
        /// id.
        /// </summary>
        [JsonProperty(PropertyName = "chs")]
        public Dictionary<string, ProgramsWithStartDate> Channels { get; set; }

        [JsonProperty(PropertyName = "cho")]
        public List<string> ChannelOrder { get; set; }
    }

    public class ProgramsWithStartDate
    {
        /// <summary>
        /// Id and ExternalId are lists despite their singular names.
        /// </summary>
        [JsonProperty(PropertyName = "pids")]
        public List<int> Id { get; set; }

        [JsonProperty(PropertyName = "peid")]
        public List<string> ExternalId { get; set; }

        [JsonProperty(PropertyName = "s")]
        public List<DateTimeOffset> StartDates { get; set; }
        
        [JsonProperty(PropertyName = "sd")]
        public List<DateTimeOffset> StopDates { get; set; }
    }
}
