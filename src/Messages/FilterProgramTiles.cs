/*
 * Filters program tiles over a From–To window by optional channel codenames, platform, a program
 * limit and sort settings. The response maps each string key to an array of program tile results
 * under the JSON key p.
 */
using System;
using System.Collections.Generic;
using Dordenor.Common;
using Newtonsoft.Json;

namespace Dordenor.Video.Epg.Messages
{
    public class FilterProgramTilesArgs
    {
        public DateTimeOffset From { get; set; }
        public DateTimeOffset To { get; set; }
        public string[] OrChannelCodenames { get; set; }
        public string PlatformCodename { get; set; }
        public int? ProgramsLimit { get; set; }
        public ProgramSortOrderType SortOrder { get; set; }
        public bool SortDesc { get; set; }
    }

	public class FilterProgramTilesResponse : ServiceResponse
	{
        [JsonProperty("p")]
        public Dictionary<string, BaseProgramTileResult[]> Programs { get; set; }
    }
}
