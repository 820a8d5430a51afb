/*
 * Looks up programs by internal or external ids, with platform and flags. Like
 * GetChannelsResponse, the response keys programs by id and keeps their order in a separate list.
 */
using System.Collections.Generic;
using Dordenor.Common;
using Newtonsoft.Json;

namespace Dordenor.Video.Epg.Messages
{
    public class GetProgramsArgs
	{
        public List<int> ProgramsIds { get; set; }
        public List<string> ProgramExternalIds { get; set; }

        public string PlatformCodename { get; set; }
	    public ProgramFlags ProgramFlags { get; set; }
    }

    public class GetProgramsResponse : ServiceResponse
    {
        [JsonProperty(PropertyName = "ps")]
        public Dictionary<int, ProgramResult> Programs { get; set; }

        [JsonProperty(PropertyName = "po")]
        public IList<int> ProgramOrder { get; set; }
    }
}
