using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dordenor.Ipott.Tiles.Denormalization;
using Dordenor.Video.Epg.Messages;
using Newtonsoft.Json;

namespace Dordenor.Video.Epg
{
    /// <summary>
    /// The guide's channel and program tiles, read from channels.json and programs.json in one folder.
    /// </summary>
    public class EpgTileStore
    {
        private string _folder;

        public List<EpgChannelTile> Channels { get; set; } = new List<EpgChannelTile>();
        public List<EpgProgramTile> Programs { get; set; } = new List<EpgProgramTile>();

        public static EpgTileStore Load(string folder)
        {
            return new EpgTileStore
            {
                _folder = folder,
                Channels = JsonConvert.DeserializeObject<List<EpgChannelTile>>(File.ReadAllText(Path.Combine(folder, "channels.json"))),
                Programs = JsonConvert.DeserializeObject<List<EpgProgramTile>>(File.ReadAllText(Path.Combine(folder, "programs.json")))
            };
        }

        public void SaveChannels()
        {
            File.WriteAllText(Path.Combine(_folder, "channels.json"), JsonConvert.SerializeObject(Channels, Formatting.Indented));
        }

        /// <summary>
        /// With no platform every tile counts; else a tile counts while it has a publication period for that platform.
        /// </summary>
        public static bool IsOnPlatform(IPublishedTile tile, string platformCodename)
        {
            var now = DateTimeOffset.Now;
            return string.IsNullOrEmpty(platformCodename) || tile.Publication != null
                && tile.Publication.Any(p => p.PlatformCodename == platformCodename && p.From <= now && now <= p.To);
        }

        public IEnumerable<EpgChannelTile> ChannelsOn(string platformCodename)
        {
            return Channels.Where(c => IsOnPlatform(c, platformCodename));
        }

        public IEnumerable<EpgProgramTile> ProgramsOn(string platformCodename)
        {
            return Programs.Where(p => IsOnPlatform(p, platformCodename));
        }

        /// <summary>
        /// True when no codenames are wanted, or when one of the values is among them.
        /// </summary>
        public static bool AnyOf(ICollection<string> wanted, IEnumerable<string> values)
        {
            return wanted == null || wanted.Count == 0 || values != null && values.Any(wanted.Contains);
        }
    }
}
