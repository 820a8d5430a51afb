/*
 * Bit flags meant to be combined with OR, e.g. Images | Persons = 33.
 */
using System;

namespace Dordenor.Video.Epg.Messages
{
    [Flags]
    public enum ProgramFlags
    {
        None = 0,
        Images = 1,
        Categories = 2,
        Persons = 32,
        Countries = 64
    }
}
