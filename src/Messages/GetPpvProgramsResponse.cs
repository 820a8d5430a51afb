/*
 * A response wrapping the array of per-user pay-per-view program results.
 */
using Dordenor.Common;

namespace Dordenor.Video.Epg.Messages
{
    public class GetPpvProgramsResponse : ServiceResponse
    {
        public UserPpvResult[] Items { get; set; }
    }
}
