using System;
using System.Runtime.InteropServices;

namespace ACCESS_TEST
{
    /// <summary>
    /// Basic log entry, 24 bytes with Pack = 1. Form9 reads these entries by fixed offsets rather
    /// than through FromBytesSLogInfo, so a layout change must be made in both places.
    /// </summary>
    public class LogInfo
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SLogInfo
        {

            public byte valid;
            public byte readerIndex;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] data;         // { 0x00, 0x0c, 0xca, 0x0f, 0x3f } // 0x0000000f3fca0c11 giris tagtan ---  64b - 00 00 000f3fca 0c11
            public ushort id;           // 0
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] groupName;    // { 'O','R','T','A','K','?',' ',' ' } // datanın okutulduğu reader ismi
            public byte result;         // 0: accepted, 1: wrong floor, 2: lost stolen card, 3: expired card, 4: invalid card,
                                        // 5: wrong time zone, 6: wrong reader mode, 7: would fail(virtual save mode), 8: antipassback failed,
                                        // 9: anticombined failed, 10: alarm, 11: can not start timer, 12: can not stop timer, 13: not in switch1,
                                        // 14: not in switch2, 15: not in switch3, 16: gateway closed, 17: invalid pattern, 18: would fail apb townsperson,
                                        // 19: antiTailgating alarm, 20: apb townsperson alarm, 21: not in/not out, 22: nofield, 23: anticounter zero,
                                        // 24: card context error(up3), 25: no dataset, 26: no timezone, 27: user disabled, 28: wrong phone pin, 29: wrong phone number,
                                        // 30: wrong password, 31: test type: invalid entry/Exit, 32: test type: invalid door status, 33: invalid credit
            public byte day;            // The 0x1F (31) bits (xxx1_1111) represent the day of the month.
            /// <summary>
            /// Example: a mon byte of 0x2C masked with 0x0F gives month 12.
            /// </summary>
            public byte mon;            // The 0x0F (15) bits (xxxx_1111) represent the month.
            public byte yrs;            // The 0x7F (127) bits (x111_1111) represent the year.

            public byte hrs;            // . The 0x1F (31) bits (xxx1_1111) represent the hour.
            public byte min;            // The 0x3F (63) bits (xx11_1111) represent minutes.
            public byte sec;            // The 0x3F (63) bits (xx11_1111) represent seconds.
        }

        public static byte[] ToBytesSLogInfo(SLogInfo sLogInfo)
        {
            byte[] byteData = new byte[SLogInfoSize];
            IntPtr p = Marshal.AllocHGlobal(SLogInfoSize);
            Marshal.StructureToPtr(sLogInfo, p, true);
            Marshal.Copy(p, byteData, 0, SLogInfoSize);
            Marshal.FreeHGlobal(p);
            return byteData;
        }

        /// <summary>
        /// arr must hold at least startIndex + 24 bytes, or Marshal.Copy throws. In a Form9 reply
        /// the first entry starts at offset 15: 11 header bytes plus its 4-byte counter.
        /// </summary>
        public static SLogInfo FromBytesSLogInfo(byte[] arr, int startIndex)
        {
            SLogInfo sLogInfo;
            IntPtr p = Marshal.AllocHGlobal(SLogInfoSize);
            Marshal.Copy(arr, startIndex, p, SLogInfoSize);
            sLogInfo = (SLogInfo)Marshal.PtrToStructure(p, typeof(SLogInfo));
            Marshal.FreeHGlobal(p);
            return sLogInfo;
        }

        /// <summary>
        /// Form9 sends 0x76 followed by a delete-flag byte, and expects 0xb6 replies carrying up to
        /// six entries.
        /// </summary>
        public static byte LogInfoCmdId = 0x76;     // 118;
        public static int SLogInfoCmdSize = 0;
        public static byte LogInfoId = 0xb6;        // 182
        public static int SLogInfoSize = Marshal.SizeOf(typeof(SLogInfo));
    }
}
