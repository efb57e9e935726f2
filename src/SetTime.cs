/*
 * Builds a set-time request frame: the header followed by the seven bytes of an SSetTime in field
 * order.
 */
using System.Runtime.InteropServices;

namespace ACCESS_TEST
{
    public class SetTime
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SSetTime
        {
            public byte day;
            public byte mon;
            public byte yrs;
            public byte dow;
            public byte hrs;
            public byte min;
            public byte sec;
        }

        public static byte[] CreateSetTime(SSetTime sSetTime)
        {
            // The frame is HEADER_SIZE + 7 bytes, and the length byte records that total.
            byte[] byteData = new byte[Definitions.HEADER_SIZE + SSetTimeSize];
            byteData[0] = Definitions.PREAMBULE_0;
            byteData[1] = Definitions.PREAMBULE_1;
            byteData[2] = Definitions.PREAMBULE_2;
            byteData[3] = Definitions.PREAMBULE_3;
            byteData[4] = SetTimeId;
            byteData[5] = (byte)(Definitions.HEADER_SIZE + SSetTimeSize);

            // Fields are copied verbatim into bytes 6 to 12 in declaration order, with no range
            // check or conversion, so whatever encoding the caller uses is what gets sent.
            byteData[6] = sSetTime.day;
            byteData[7] = sSetTime.mon;
            byteData[8] = sSetTime.yrs;
            byteData[9] = sSetTime.dow;
            byteData[10] = sSetTime.hrs;
            byteData[11] = sSetTime.min;
            byteData[12] = sSetTime.sec;
            return byteData;
        }

        public static byte SetTimeId = (byte) 'd'; // 100;
        public static byte SetTimeResponseId = 0xa4; // 164;
        public static int SSetTimeSize = Marshal.SizeOf(typeof(SSetTime));
        public static int SSetTimeResponseSize = 0;
    }
}
