/*
 * WCF contract for channel maintenance whose explicit contract namespace replaces the default
 * tempuri.org namespace in messages and metadata.
 */
using System.ServiceModel;

namespace Dordenor.Video.Epg.Management
{
    [ServiceContract(
       Namespace = "http://dordenor.example/Dordenor.Video.Epg.Contracts.Management"
       )]
    public interface IChannelsManagementService
    {
        [OperationContract]
        AddOrUpdateChannelResponse AddOrUpdateChannel(AddOrUpdateChannelArgs args);
    }
}
