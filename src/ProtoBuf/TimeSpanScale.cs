/*
 * Units in which a time span value can be expressed, plus a MinMax marker.
 */
namespace ProtoBuf
{
    internal enum TimeSpanScale
    {
        Days = 0x0,
        Hours = 0x1,
        Minutes = 0x2,
        Seconds = 0x3,
        Milliseconds = 0x4,
        Ticks = 0x5,
        MinMax = 0xf
    }
}
