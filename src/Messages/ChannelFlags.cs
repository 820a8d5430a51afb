/*
 * Bit flags meant to be combined with OR, e.g. Images | Products = 129.
 */
using System;

namespace Dordenor.Video.Epg.Messages
{
    [Flags]
    public enum ChannelFlags
    {
        None = 0,
        Images = 1,
        Categories = 2,

        Products = 128
    }
}
