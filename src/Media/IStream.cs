/*
 * Describes a media stream by its index and duration.
 */
using System;

namespace PreVid.Media
{
    public interface IStream
    {
        int Index { get; set; }
        TimeSpan Duration { get; set; }
    }
}
