/*
 * Defines a packed record that holds device and firmware info, a device id, an extended log entry,
 * two counters, a plain log entry, a credit value and reserved bytes. Helpers convert the record
 * to and from raw bytes through unmanaged memory, and build a header-only frame tagged with
 * LogExtAndLogInfoResponseId.
 */
using System;
using System.Runtime.InteropServices;

namespace ACCESS_TEST
{
    class LogExtAndLogInfo
    {
        /// <summary>
        /// With Pack = 1 and the nested structs laid inline, the size is 8 + 12 + 44 + 4 + 4 + 24 +
        /// 2 + 8 = 106 bytes; the ByValArray fields are stored inline, not as pointers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SLogExtAndLogInfo
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] deviceAndFirmwareInfo; // 1.0.9 => { 0x001,0x000,0x009,0x000, 0x000,0x000,0x000,0x000 };
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] deviceId; // "QA1234567890"
            public LogExtInfo.SLogExtInfo sLogExtInfo;
            public int logCount;
            public int lastLog;

            public LogInfo.SLogInfo sLogInfo;

            public ushort credit;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] reserved;     // { 0,0,0,0, 0,0,0,0 }
        }

        public static byte[] ToBytesSLogExtAndLogInfo(SLogExtAndLogInfo sLogExtAndLogInfo)
        {
            byte[] byteData = new byte[SLogExtAndLogInfoSize];
            IntPtr p = Marshal.AllocHGlobal(SLogExtAndLogInfoSize);
            Marshal.StructureToPtr(sLogExtAndLogInfo, p, true);
            Marshal.Copy(p, byteData, 0, SLogExtAndLogInfoSize);
            Marshal.FreeHGlobal(p);
            return byteData;
        }

        /// <summary>
        /// Copies SLogExtAndLogInfoSize bytes starting at startIndex, so arr needs at least that
        /// many bytes after the offset.
        /// </summary>
        public static SLogExtAndLogInfo FromBytesSLogExtAndLogInfo(byte[] arr, int startIndex)
        {
            SLogExtAndLogInfo sLogExtAndLogInfo;
            IntPtr p = Marshal.AllocHGlobal(SLogExtAndLogInfoSize);
            Marshal.Copy(arr, startIndex, p, SLogExtAndLogInfoSize);
            sLogExtAndLogInfo = (SLogExtAndLogInfo)Marshal.PtrToStructure(p, typeof(SLogExtAndLogInfo));
            Marshal.FreeHGlobal(p);
            return sLogExtAndLogInfo;
        }

        public static byte[] CreateLogExtAndLogInfoResponse()
        {
            byte[] header = new byte[Definitions.HEADER_SIZE];
            header[0] = Definitions.PREAMBULE_0;
            header[1] = Definitions.PREAMBULE_1;
            header[2] = Definitions.PREAMBULE_2;
            header[3] = Definitions.PREAMBULE_3;
            header[4] = LogExtAndLogInfoResponseId;
            // The response size is 0, so this frame is only the header, with its length byte equal
            // to HEADER_SIZE.
            header[5] = (byte)(Definitions.HEADER_SIZE + SLogExtAndLogInfoResponseSize);
            return header;
        }

        public static byte LogExtAndLogInfoId = 0x51;   // 81
        public static int SLogExtAndLogInfoSize = Marshal.SizeOf(typeof(SLogExtAndLogInfo));
        public static byte LogExtAndLogInfoResponseId = 0x52;   // 82
        public static int SLogExtAndLogInfoResponseSize = 0;
    }
}
