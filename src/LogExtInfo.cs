using System;
using System.Runtime.InteropServices;

namespace ACCESS_TEST
{
    /// <summary>
    /// Extended log entry. Its first 24 bytes have the same layout as LogInfo.SLogInfo; the extra
    /// reader, level, id and group fields bring it to 44 bytes with Pack = 1.
    /// </summary>
    public class LogExtInfo
    {
        /// <summary>
        /// Pack = 1 leaves no padding, so ushort fields can sit at odd offsets, e.g. levelLimit at
        /// 30 and idCredit at 38. Reordering or resizing a field moves every later offset and
        /// changes SLogExtInfoSize, and with it the size of SLogExtAndLogInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SLogExtInfo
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
            public byte mon;            // The 0x0F (15) bits (xxxx_1111) represent the month.
            public byte yrs;            // The 0x7F (127) bits (x111_1111) represent the year.

            public byte hrs;            // . The 0x1F (31) bits (xxx1_1111) represent the hour.
            /// <summary>
            /// Example: a min byte of 0xFB masked with 0x3F gives 0x3B, which is 59.
            /// </summary>
            public byte min;            // The 0x3F (63) bits (xx11_1111) represent minutes.
            public byte sec;            // The 0x3F (63) bits (xx11_1111) represent seconds.

            public byte readerType;
            public byte readerInOut;
            public byte readerLevel;        // 0, 1, 2
            public byte readerAntiPassbackValid;        // FALSE, TRUE
            public byte readerLevelPassValid;           // FALSE, TRUE 
            public byte levelCounterValid;              // FALSE, TRUE     
            /// <summary>
            /// ushort fields are marshalled in the machine's byte order, which is little-endian on
            /// x86 and x64.
            /// </summary>
            public ushort levelLimit;
            public ushort levelCounter;
            public byte sameIdLevel;        // 0, 1, 2
            public byte sameIdLimit;
            public byte sameIdCounter;
            public byte idCreditValid;                  // FALSE, TRUE
            public ushort idCredit;
            public byte idLimitCounter; // 0x01		// XXXX_XXX1 : id limit sayac aktif mi ?
                                        // 0x02		// XXXX_XX1X : id limit aktif mi ?
                                        // 0x04		// XXXX_X1XX : cluster limit sayac aktif mi ?
                                        // 0x08		// XXXX_1XXX : cluster limit aktif mi ?
                                        // 0xF0		// 1111_XXXX : her zaman 1
            public byte groupClusterId;                 // 0-15
            public byte groupCreditValue;
            public byte groupLimit; //x_A_B_CDEF
                                    // A: cluster sayaç aktif veya pasif
                                    // B: cluster limit sayaç aktif veya pasif
                                    // C: cluster limit aktif veya pasif
                                    // D: grup credit aktif veya pasif / Up-3 kapalı, UP-2 aktif ise 1 aktif, 0 pasif
                                    // E: door credit aktif veya pasif / Up-3 aktif, UP-2 kapalı ise 1 aktif, 0 pasif
        }

        /// <summary>
        /// Returns exactly SLogExtInfoSize (44) bytes.
        /// </summary>
        public static byte[] ToBytesSLogExtInfo(SLogExtInfo sLogExtInfo)
        {
            byte[] byteData = new byte[SLogExtInfoSize];
            IntPtr p = Marshal.AllocHGlobal(SLogExtInfoSize);
            Marshal.StructureToPtr(sLogExtInfo, p, true);
            Marshal.Copy(p, byteData, 0, SLogExtInfoSize);
            Marshal.FreeHGlobal(p);
            return byteData;
        }

        /// <summary>
        /// arr must hold at least startIndex + 44 bytes, or Marshal.Copy throws.
        /// </summary>
        public static SLogExtInfo FromBytesSLogExtInfo(byte[] arr, int startIndex)
        {
            SLogExtInfo sLogExtInfo;
            IntPtr p = Marshal.AllocHGlobal(SLogExtInfoSize);
            Marshal.Copy(arr, startIndex, p, SLogExtInfoSize);
            sLogExtInfo = (SLogExtInfo)Marshal.PtrToStructure(p, typeof(SLogExtInfo));
            Marshal.FreeHGlobal(p);
            return sLogExtInfo;
        }

        /// <summary>
        /// Message ids go in header byte 4: 0x10 for the command and 0x15 for the entry message.
        /// </summary>
        public static byte LogExtInfoCmdId = 0x10;  // 16
        public static int SLogExtInfoCmdSize = 0;
        public static byte LogExtInfoId = 0x15;     // 21
        public static int SLogExtInfoSize = Marshal.SizeOf(typeof(SLogExtInfo));
    }
}
