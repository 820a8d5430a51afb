/*
 * Looks up channels by codenames, platform and flags. The response keys channels by integer id,
 * and because a Dictionary does not guarantee enumeration order, ChannelOrder carries the order
 * separately.
 */
using System.Collections.Generic;
using Dordenor.Common;
using Newtonsoft.Json;

namespace Dordenor.Video.Epg.Messages
{

    public class GetChannelsArgs
	{
        public List<string> ChannelsCodenames { get; set; }
	    public string PlatformCodename { get; set; }
	    public ChannelFlags ChannelFlags { get; set; }
    }

    public class GetChannelsResponse : ServiceResponse
    {
        [JsonProperty(PropertyName = "chs")]
        public Dictionary<int, ChannelResult> Channels { get; set; }

        [JsonProperty(PropertyName = "cho")]
        public IList<int> ChannelOrder { get; set; }
    }
}
