/*
 * Holds one queued command for a device, matched by ip and id, plus fields for its reply's status
 * and result.
 */
using System;

namespace ACCESS_TEST
{
    public class SDeviceMessage
    {
        public String deviceIp = String.Empty;
        public string deviceId = String.Empty;
        public Int32 transactionId = 0;
        public byte[] message = null;
        public DateTime timeStamp = DateTime.MinValue;

        // for receive
        public String status = String.Empty;
        public byte[] result = null;
    }
}
