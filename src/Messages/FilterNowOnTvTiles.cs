/*
 * Request and response for what is on TV now. The arguments meet IUserArgs and IPlatformArgs
 * through Token and PlatformCodename. Each returned channel is a tile result whose programs carry
 * from/to times.
 */
using System.Collections.Generic;
using Dordenor.Common;
using Dordenor.Ipott.Tiles.Messages;
using Dordenor.Video.Contracts;

namespace Dordenor.Video.Epg.Messages
{
    public class FilterNowOnTvTilesArgs : IUserArgs, IPlatformArgs
    {
        public string PlatformCodename { get; set; }

        public string Token { get; set; }
        public string CollectionCodename { get; set; }
    }

    public class FilterNowOnTvTilesResponse : ServiceResponse
    {
        public List<NowOnTvChannel> Channels { get; set; }
    }

    public class NowOnTvChannel : BaseTileResult
    {
        public List<BaseProgramTileResult> Programs { get; set; }
    }
}
