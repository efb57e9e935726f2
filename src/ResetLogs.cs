/*
 * Describes the reset-logs exchange: a header-only request and a reply whose payload is a single
 * 4-byte count, with helpers that marshal that reply to and from bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace ACCESS_TEST
{
    public class ResetLogs
    {
        /// <summary>
        /// Packed to exactly 4 bytes; Form9 adds SResetLogsResponseSize to HEADER_SIZE for the
        /// reply length it expects and reads the count at offset 6.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SResetLogsResponse
        {
            public int logCount;
        }

        public static byte[] ToBytesSResetLogsResponse(SResetLogsResponse sResetLogsResponse)
        {
            byte[] byteData = new byte[SResetLogsResponseSize];
            IntPtr p = Marshal.AllocHGlobal(SResetLogsResponseSize);
            Marshal.StructureToPtr(sResetLogsResponse, p, true);
            Marshal.Copy(p, byteData, 0, SResetLogsResponseSize);
            Marshal.FreeHGlobal(p);
            return byteData;
        }

        /// <summary>
        /// Reads four bytes from startIndex; the count takes the host's byte order.
        /// </summary>
        public static SResetLogsResponse FromBytesSResetLogsResponse(byte[] arr, int startIndex)
        {
            SResetLogsResponse sResetLogs;
            IntPtr p = Marshal.AllocHGlobal(SResetLogsResponseSize);
            Marshal.Copy(arr, startIndex, p, SResetLogsResponseSize);
            sResetLogs = (SResetLogsResponse)Marshal.PtrToStructure(p, typeof(SResetLogsResponse));
            Marshal.FreeHGlobal(p);
            return sResetLogs;
        }

        public static byte[] CreateResetLogs()
        {
            byte[] header = new byte[Definitions.HEADER_SIZE];
            header[0] = Definitions.PREAMBULE_0;
            header[1] = Definitions.PREAMBULE_1;
            header[2] = Definitions.PREAMBULE_2;
            header[3] = Definitions.PREAMBULE_3;
            header[4] = ResetLogsId;
            // SResetLogsSize is 0, so the length byte is just HEADER_SIZE.
            header[5] = (byte)(Definitions.HEADER_SIZE + SResetLogsSize);
            return header;
        }

        public static byte ResetLogsId = (byte)'S'; // 83;
        public static byte ResetLogsResponseId = (byte)'T'; // 84;
        public static int SResetLogsSize = 0;
        public static int SResetLogsResponseSize = Marshal.SizeOf(typeof(SResetLogsResponse));
   }
}
