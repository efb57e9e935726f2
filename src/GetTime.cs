/*
 * Describes the get-time exchange: CreateGetTime builds a header-only request, and
 * FromBytesSGetTimeResponse unpacks the 7-byte packed reply from a received buffer at a given
 * offset.
 */
using System;
using System.Runtime.InteropServices;

namespace ACCESS_TEST
{
    public class GetTime
    {
        /// <summary>
        /// Pack = 1 keeps the seven bytes contiguous, so Marshal.SizeOf gives 7 and the field order
        /// matches the wire order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SGetTimeResponse
        {
            public byte day;
            public byte mon;
            public byte yrs;
            public byte dow;
            public byte hrs;
            public byte min;
            public byte sec;
        }

        public static byte[] ToBytesSGetTimeResponse(SGetTimeResponse sGetTimeResponse)
        {
            byte[] byteData = new byte[SGetTimeResponseSize];
            IntPtr p = Marshal.AllocHGlobal(SGetTimeResponseSize);
            Marshal.StructureToPtr(sGetTimeResponse, p, true);
            Marshal.Copy(p, byteData, 0, SGetTimeResponseSize);
            Marshal.FreeHGlobal(p);
            return byteData;
        }

        /// <summary>
        /// Copies SGetTimeResponseSize bytes from arr at startIndex through unmanaged memory, so
        /// arr must hold that many bytes past the offset.
        /// </summary>
        public static SGetTimeResponse FromBytesSGetTimeResponse(byte[] arr, int startIndex)
        {
            SGetTimeResponse sGetTime;
            IntPtr p = Marshal.AllocHGlobal(SGetTimeResponseSize);
            Marshal.Copy(arr, startIndex, p, SGetTimeResponseSize);
            sGetTime = (SGetTimeResponse)Marshal.PtrToStructure(p, typeof(SGetTimeResponse));
            Marshal.FreeHGlobal(p);
            return sGetTime;
        }

        public static byte[] CreateGetTime()
        {
            byte[] header = new byte[Definitions.HEADER_SIZE];
            header[0] = Definitions.PREAMBULE_0;
            header[1] = Definitions.PREAMBULE_1;
            header[2] = Definitions.PREAMBULE_2;
            header[3] = Definitions.PREAMBULE_3;
            header[4] = GetTimeId;
            // SGetTimeSize is 0, so the length byte equals HEADER_SIZE and the request carries no
            // payload.
            header[5] = (byte)(Definitions.HEADER_SIZE + SGetTimeSize);
            return header;
        }

        public static byte GetTimeId = (byte) 'c'; // 99;
        public static byte GetTimeResponseId = 0xa3; // 163;
        public static int SGetTimeSize = 0;
        public static int SGetTimeResponseSize = Marshal.SizeOf(typeof(SGetTimeResponse));
    }
}
