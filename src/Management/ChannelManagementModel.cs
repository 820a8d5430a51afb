/*
 * A channel management model that adds no members to the shared media content model.
 */
using Dordenor.Video.Contracts.Management;

namespace Dordenor.Video.Epg.Management
{
    public class ChannelManagementModel : MediaContentManagementModel
    {
        
    }
}
