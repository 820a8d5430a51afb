/*
 * Checks two message contracts: prime time is written as hours and minutes and read back without
 * seconds, and the PPV error helpers give failed responses with their code and key.
 */
using System;
using Dordenor.Common;
using Dordenor.Video.Epg.Messages;
using Newtonsoft.Json;
using Xunit;

namespace Dordenor.Video.Epg.Tests
{
    public class ContractTests
    {
        [Fact]
        public void PrimeTimeTravelsAsHoursAndMinutes()
        {
            // The 45 seconds are dropped: 20:30:45 is written as 20:30 and read back as 20:30:00.
            var json = JsonConvert.SerializeObject(new EpgPrimeTime { Codename = "evening", Time = new TimeSpan(20, 30, 45) });

            Assert.Contains("\"Time\":\"20:30\"", json);
            Assert.Equal(new TimeSpan(20, 30, 0), JsonConvert.DeserializeObject<EpgPrimeTime>(json).Time);
        }

        [Fact]
        public void PpvHelpersGiveFailedResponsesWithTheirCodeAndKey()
        {
            // Only the message passed to ProgramIsNotPpv is checked; NoPpvRights is checked for
            // its code and key.
            var error = new ServiceError<GetPpvProgramsResponse>();

            var notPpv = error.ProgramIsNotPpv("not ppv");
            var noRights = error.NoPpvRights();

            Assert.False(notPpv.IsSuccess);
            Assert.Equal(9800, notPpv.ErrorCode);
            Assert.Equal("program_is_not_ppv", notPpv.ErrorKey);
            Assert.Equal("not ppv", notPpv.ErrorMessage);
            Assert.False(noRights.IsSuccess);
            Assert.Equal(9801, noRights.ErrorCode);
            Assert.Equal("no_ppv_rights", noRights.ErrorKey);
        }
    }
}
