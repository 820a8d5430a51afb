// Stand-in for the maker's shared library Dordenor.Video.Contracts: only the types and members this back end uses.
using System.Collections.Generic;

namespace Dordenor.Video.Contracts
{
    public interface IUserArgs { }
    public interface IPlatformArgs { }
}

namespace Dordenor.Video.Contracts.Messages
{
    public class MediaContentResult
    {
        public int Id { get; set; }
        public string Codename { get; set; }
        public string Title { get; set; }
        public string ExternalId { get; set; }
        public List<string> Images { get; set; }
        public List<string> Categories { get; set; }
        public List<string> Persons { get; set; }
        public List<string> Countries { get; set; }
    }

    public class LiveChannelResult : MediaContentResult
    {
        public List<string> Products { get; set; }
    }

    public class MediaFileResult { }
}

namespace Dordenor.Video.Contracts.Management
{
    public class MediaContentManagementModel
    {
        public string Codename { get; set; }
        public string Title { get; set; }
    }
}
