/*
 * A request carrying one channel model, and an empty response type, for adding or updating a
 * channel.
 */
using System.Runtime.Serialization;
using Dordenor.Common;

namespace Dordenor.Video.Epg.Management
{
    [DataContract]
    public class AddOrUpdateChannelArgs
    {
        [DataMember]
        public ChannelManagementModel Channel { get; set; }
    }
    public class AddOrUpdateChannelResponse : ServiceResponse
    {
    }
}
