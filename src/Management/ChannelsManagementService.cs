/*
 * Adds or renames guide channels by codename in the store shared with the guide service, and
 * writes the whole channel list back to disk after each change.
 */
using System.Linq;
using System.ServiceModel;
using Dordenor.Video.Epg.Messages;

namespace Dordenor.Video.Epg.Management
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class ChannelsManagementService : IChannelsManagementService
    {
        private readonly EpgTileStore _store;

        public ChannelsManagementService(EpgTileStore store)
        {
            _store = store;
        }

        public AddOrUpdateChannelResponse AddOrUpdateChannel(AddOrUpdateChannelArgs args)
        {
            // A channel with the same codename is updated in place; otherwise a new one is
            // created.
            var tile = _store.Channels.FirstOrDefault(c => c.Codename == args.Channel.Codename);
            if (tile == null)
            {
                // DefaultIfEmpty gives the first channel Id 1; after ids 1, 2 and 3 the next is 4,
                // with TileId epgchannel-4. OrderNumber likewise goes one past the highest,
                // placing the channel last.
                var id = _store.Channels.Select(c => c.Id).DefaultIfEmpty().Max() + 1;
                tile = new EpgChannelTile
                {
                    Id = id,
                    TileId = "epgchannel-" + id,
                    OrderNumber = _store.Channels.Select(c => c.OrderNumber).DefaultIfEmpty().Max() + 1,
                    Codename = args.Channel.Codename
                };
                // A new list, so that a guide call reading the old one at the same time is not disturbed.
                _store.Channels = _store.Channels.Concat(new[] { tile }).ToList();
            }
            tile.Title = args.Channel.Title;
            // Saving writes to the folder given to EpgTileStore.Load, so this call needs a store
            // created by Load.
            _store.SaveChannels();
            return new AddOrUpdateChannelResponse();
        }
    }
}
