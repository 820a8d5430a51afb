/*
 * Bit flags where StartDates | StopDates combine to the value 3.
 */
using System;

namespace Dordenor.Video.Epg.Messages
{
    [Flags]
    public enum ProgramsByDayFlags
    {
        None = 0,
        StartDates = 1,
        StopDates = 2,
    }
}
