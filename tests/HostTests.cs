/*
 * End-to-end test of the hosted WCF services. It copies the data files from the build output into
 * a fresh temp folder and starts the hosts on a free loopback port. Then it uses BasicHttpBinding
 * clients to add one channel and rename another through the management service and read the guide
 * back through the EPG service. It reloads the store from the folder to check that the new channel
 * was written to disk. The finally block closes every host and deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Dordenor.Video.Epg.Management;
using Dordenor.Video.Epg.Messages;
using Xunit;

namespace Dordenor.Video.Epg.Tests
{
    public class HostTests
    {
        [Fact]
        public void WcfClientsReadTheGuideAndAddOrUpdateChannelsThatStaySaved()
        {
            // A unique folder per run keeps the writes made by AddOrUpdateChannel away from the
            // shipped data files.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            foreach (var file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            // Port 0 makes the OS pick a free port. The listener is stopped right after its port
            // is read, so the hosts can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var baseAddress = "http://localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
            listener.Stop();
            // The hosts are returned so the finally block can close them.
            var hosts = Program.Open(EpgTileStore.Load(folder), baseAddress);
            try
            {
                var epg = ChannelFactory<IEpgService>.CreateChannel(new BasicHttpBinding(), new EndpointAddress(baseAddress + "EpgService"));
                var management = ChannelFactory<IChannelsManagementService>.CreateChannel(new BasicHttpBinding(),
                    new EndpointAddress(baseAddress + "ChannelsManagementService"));

                // A codename not yet in the store adds a channel; the existing "news" is updated
                // in place.
                var added = management.AddOrUpdateChannel(new AddOrUpdateChannelArgs { Channel = new ChannelManagementModel { Codename = "movies", Title = "Movies" } });
                management.AddOrUpdateChannel(new AddOrUpdateChannelArgs { Channel = new ChannelManagementModel { Codename = "news", Title = "News Now" } });
                var channels = epg.GetChannels(new GetChannelsArgs());
                var ppv = epg.GetPpvPrograms(new GetPpvProgramsArgs { UserToken = "anna" }).Items.Single();

                Assert.True(added.IsSuccess);
                // The new channel is given the next order number after the existing ones, 3 here.
                Assert.Equal(new[] { 1, 2, 3 }, channels.ChannelOrder);
                Assert.Equal("News Now", channels.Channels[1].Title);
                Assert.Equal("Movies", channels.Channels[3].Title);
                // A new load from the folder shows the added channel was saved, with TileId and
                // order number both taken from 3.
                var saved = EpgTileStore.Load(folder).Channels.Single(c => c.Codename == "movies");
                Assert.Equal("epgchannel-3", saved.TileId);
                Assert.Equal(3, saved.OrderNumber);
                Assert.Equal(104, ppv.ProgramId);
                Assert.False(ppv.IsAvailable);
            }
            finally
            {
                foreach (var host in hosts)
                    host.Close();
                // Recursive delete, because the folder still holds the copied and rewritten files.
                Directory.Delete(folder, true);
            }
        }
    }
}
