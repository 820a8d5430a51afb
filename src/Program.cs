/*
 * Loads the guide data from a folder and hosts the guide and channel management services over
 * basic HTTP, both on one shared store, so channel changes show in guide answers.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.Threading;
using Dordenor.Video.Epg.Management;
using Dordenor.Video.Users;

namespace Dordenor.Video.Epg
{
    public static class Program
    {
        /// <summary>
        /// Arguments: [dataFolder] [baseAddress], by default the data folder beside the exe and http://localhost:8080/.
        /// </summary>
        public static void Main(string[] args)
        {
            var folder = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            var baseAddress = args.Length > 1 ? args[1] : "http://localhost:8080/";
            // Loading reads both JSON files first, so a missing file stops startup before any host
            // opens.
            Open(EpgTileStore.Load(folder), baseAddress);
            Console.WriteLine("Serving {0}EpgService and {0}ChannelsManagementService", baseAddress);
            // The hosts serve only while the process lives, so the main thread sleeps for good.
            Thread.Sleep(Timeout.Infinite);
        }

        public static ServiceHost[] Open(EpgTileStore store, string baseAddress)
        {
            var epg = new ServiceHost(new EpgService(store, new UserService()), new Uri(baseAddress + "EpgService"));
            epg.AddServiceEndpoint(typeof(IEpgService), new BasicHttpBinding(), "");
            var management = new ServiceHost(new ChannelsManagementService(store), new Uri(baseAddress + "ChannelsManagementService"));
            management.AddServiceEndpoint(typeof(IChannelsManagementService), new BasicHttpBinding(), "");
            epg.Open();
            management.Open();
            return new[] { epg, management };
        }
    }
}
