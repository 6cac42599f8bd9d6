/*
 * Holds three inline 8-byte buffers, 24 bytes in all, laid out in field order.
 */
using System;

namespace Zaltezo._7
{
    /// <summary>
    /// The unsafe modifier is required to declare fixed-size buffers.
    /// </summary>
    public unsafe struct BellInfo
    {
        public fixed Byte bValid[8];
        public fixed Byte bHour[8];
        public fixed Byte bMinute[8];
    }
}
