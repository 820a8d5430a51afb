/*
 * Declares the WCF service contract for reading programme guide data. Each operation takes one
 * request message and returns one response message, both from the Messages namespace.
 */
using System.ServiceModel;

using Dordenor.Video.Epg.Messages;

namespace Dordenor.Video.Epg
{
    [ServiceContract]
    public interface IEpgService
    {
        [OperationContract]
        GetProgramsByDayResponse GetProgramsByDay(GetProgramsByDayArgs args);

        [OperationContract]
        GetProgramsResponse GetPrograms(GetProgramsArgs args);

        [OperationContract]
        GetChannelsResponse GetChannels(GetChannelsArgs args);

        [OperationContract]
        GetAvailableDaysResponse GetAvailableDays(GetAvailableDays args);

        [OperationContract]
        GetPpvProgramsResponse GetPpvPrograms(GetPpvProgramsArgs args);
    }
    
}
