/*
 * A program reminder result. It combines the program's id, codename, title, start and stop and its
 * channel's title and codename with the reminder's id, start date, email address and send-email
 * flag, all under short JSON keys.
 */
using System;
using Newtonsoft.Json;

namespace Dordenor.Video.Epg.Messages
{
    public class ProgramReminderResult
    {
        [JsonProperty(PropertyName = "ppid")]
        public int ProgramId { get; set; }

        [JsonProperty(PropertyName = "pps")]
        public DateTimeOffset ProgramStart { get; set; }

        [JsonProperty(PropertyName = "ppst")]
        public DateTimeOffset ProgramStop { get; set; }

        [JsonProperty(PropertyName = "ppc")]
        public string ProgramCodename { get; set; }

        [JsonProperty(PropertyName = "pct")]
        public string ChannelTitle { get; set; }

        [JsonProperty(PropertyName = "pcc")]
        public string ChannelCodename { get; set; }


        [JsonProperty(PropertyName = "ppt")]
        public string ProgramTitle { get; set; }

        /// <summary>
        /// The reminder start is its own DateTimeOffset, not computed from ProgramStart in this
        /// type.
        /// </summary>
        [JsonProperty(PropertyName = "prsd")]
        public DateTimeOffset ReminderStartDate { get; set; }

        [JsonProperty(PropertyName = "prid")]
        public int ReminderId { get; set; }

        [JsonProperty(PropertyName = "prem")]
        public string ReminderEmail { get; set; }

        [JsonProperty(PropertyName = "prse")]
        public bool ReminderSendEmail { get; set; }
    }
}
