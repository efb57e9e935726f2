/*
 * Shows a device's stored log records in a dialog and lets the user delete them, using the
 * connection held by the owning Form1. Each request is a raw byte frame made of four preamble
 * bytes, a message id, a total-length byte and any payload. Each reply is read with a single
 * Receive after a three-second Poll, and is accepted only if its preamble, id and length byte
 * match. Fetching repeats request/reply rounds and appends one text line per record, until a reply
 * carries zero records or an error box stops it.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace ACCESS_TEST
{
    public partial class Form9 : Form
    {
        /// <summary>
        /// Must be set through the Form1 constructor before either network button is clicked, since
        /// both handlers dereference it.
        /// </summary>
        private Form1 form1 = null;

        /// <summary>
        /// Leaves form1 null.
        /// </summary>
        public Form9()
        {
            InitializeComponent();
        }

        public Form9(Form1 form)
        {
            InitializeComponent();
            form1 = form;
        }

        /// <summary>
        /// Only empties the text box; nothing is sent to the device.
        /// </summary>
        private void clearButton_Click(object sender, EventArgs e)
        {
            infoRichTextBox.Clear();
        }

        private void getAllLogsButton_Click(object sender, EventArgs e)
        {
            // Old output is cleared before the connection check, so a click while not connected
            // still blanks the box.
            infoRichTextBox.Clear();

            // Returns silently when there is no connected client.
            if (form1.tcpClient == null || !form1.tcpClient.Connected)
                return;

            // Upper bound on request/reply rounds; the fetch normally ends at the return for a
            // zero record count, or at one of the error returns.
            for (int i = 0; i < 100000; i++)
            {
                // Seven-byte request: the preamble, LogInfoCmdId, the length 7 itself, then one
                // flag byte.
                byte[] cmdBuffer = new byte[7];
                cmdBuffer[0] = Definitions.PREAMBULE_0;
                cmdBuffer[1] = Definitions.PREAMBULE_1;
                cmdBuffer[2] = Definitions.PREAMBULE_2;
                cmdBuffer[3] = Definitions.PREAMBULE_3;
                cmdBuffer[4] = LogInfo.LogInfoCmdId; // info
                cmdBuffer[5] = 7;
                cmdBuffer[6] = 0; // delete = FALSE

                // The first round sends flag 0; every later round sends 1, or 2 when the Reset box
                // is checked, and the box is read afresh each round.
                if(i != 0)
                {
                    if (!resetCheckBox.Checked)
                        cmdBuffer[6] = 1; // delete = TRUE
                    else
                        cmdBuffer[6] = 2; // delete = TRUE + REBOOT
                }

                form1.tcpClient.Client.Send(cmdBuffer);

                // Poll takes microseconds, so 1000 * 3000 waits up to three seconds for readable
                // data; on timeout the whole fetch stops.
                if (form1.tcpClient.Client.Poll(1000 * 3000, SelectMode.SelectRead))
                {
                    // One Receive of up to 256 bytes is taken as the whole reply; the length byte
                    // is then checked against receivedSize.
                    byte[] resultBuffer = new byte[256];
                    int receivedSize = form1.tcpClient.Client.Receive(resultBuffer);

                    if (receivedSize >= Definitions.HEADER_SIZE &&
                        resultBuffer[0] == Definitions.PREAMBULE_0 &&
                        resultBuffer[1] == Definitions.PREAMBULE_1 &&
                        resultBuffer[2] == Definitions.PREAMBULE_2 &&
                        resultBuffer[3] == Definitions.PREAMBULE_3)
                    {
                        // Accepts only a length byte equal to HEADER_SIZE + 1 + 4 + n * (4 +
                        // SLogInfoSize) for n from 0 to 6: one count byte, a 4-byte total, then n
                        // records, each a 4-byte sequence number plus a 24-byte SLogInfo. With n =
                        // 2 the length is HEADER_SIZE + 61.
                        if (resultBuffer[4] == LogInfo.LogInfoId &&
                            (resultBuffer[5] == Definitions.HEADER_SIZE + 1 + 4 + 0 * (4 + LogInfo.SLogInfoSize) ||
                            resultBuffer[5] == Definitions.HEADER_SIZE + 1 + 4 + 1 * (4 + LogInfo.SLogInfoSize) ||
                            resultBuffer[5] == Definitions.HEADER_SIZE + 1 + 4 + 2 * (4 + LogInfo.SLogInfoSize) ||
                            resultBuffer[5] == Definitions.HEADER_SIZE + 1 + 4 + 3 * (4 + LogInfo.SLogInfoSize) ||
                            resultBuffer[5] == Definitions.HEADER_SIZE + 1 + 4 + 4 * (4 + LogInfo.SLogInfoSize) ||
                            resultBuffer[5] == Definitions.HEADER_SIZE + 1 + 4 + 5 * (4 + LogInfo.SLogInfoSize) ||
                            resultBuffer[5] == Definitions.HEADER_SIZE + 1 + 4 + 6 * (4 + LogInfo.SLogInfoSize)) &&
                            receivedSize >= resultBuffer[5])
                        {
                            // The payload is read at fixed offsets: byte 6 gives how many records
                            // the loop below reads, and bytes 7 to 10 give the total as a
                            // host-order Int32.
                            int remainedLogCount = resultBuffer[6];
                            int totalLogCount = BitConverter.ToInt32(resultBuffer, 7);

                            // A zero count ends the whole fetch, including the outer loop.
                            if (remainedLogCount == 0)
                                return;

                            for (int logIndex = 0; logIndex < remainedLogCount; logIndex++)
                            {
                                // Records start at byte 11 and are 28 bytes apart; for example,
                                // the third record (logIndex 2) starts at 67.
                                int startIndex = 11 + logIndex * (4 + LogInfo.SLogInfoSize);

                                // Layout within a record: 0-3 sequence number, 4 valid, 5 reader
                                // index, 6-10 data, 11-12 id, 13-20 group name, 21 result, 22-27
                                // day, month, year, hour, minute, second, which is the SLogInfo
                                // field order.
                                int logCount = BitConverter.ToInt32(resultBuffer, startIndex);
                                StringBuilder sb = new StringBuilder();

                                sb.Append("valid:" + resultBuffer[startIndex + 4].ToString());
                                sb.Append(", reader_index:" + resultBuffer[startIndex + 5].ToString());

                                // data array
                                if (form1.getHexDataCheckBoxChecked())
                                {
                                    // Hex mode prints the five data bytes in wire order without
                                    // separators; for example, 00 00 00 01 02 gives 0000000102.
                                    sb.Append(", data:" + BitConverter.ToString(resultBuffer, startIndex + 6, 5).Replace("-", ""));
                                }
                                else
                                {
                                    // Decimal mode reverses the five bytes into the low end of a
                                    // zeroed 8-byte buffer, so on a little-endian host they read
                                    // as a big-endian number: 00 00 00 01 02 becomes 258.
                                    byte[] arr = new byte[8];
                                    Array.Clear(arr, 0, arr.Length);
                                    arr[0] = resultBuffer[startIndex + 10];
                                    arr[1] = resultBuffer[startIndex + 9];
                                    arr[2] = resultBuffer[startIndex + 8];
                                    arr[3] = resultBuffer[startIndex + 7];
                                    arr[4] = resultBuffer[startIndex + 6];

                                    long longData = BitConverter.ToInt64(arr, 0);
                                    sb.Append(", data:" + longData.ToString());
                                }

                                // The id is read in host byte order, unlike the data field.
                                ushort id = BitConverter.ToUInt16(resultBuffer, startIndex + 11);
                                sb.Append(", id:" + id.ToString());

                                // group_name array
                                sb.Append(", group_name:'");
                                for (int charIndex = 0; charIndex < 8; charIndex++)
                                {
                                    // Each group-name byte becomes one char directly, with no text
                                    // decoding; NUL bytes are shown as spaces so the quoted name
                                    // keeps eight characters.
                                    char c = (char)resultBuffer[startIndex + 13 + charIndex];

                                    if (c == (char)0)
                                        c = (char)0x20; // space

                                    sb.Append(c.ToString());
                                }
                                sb.Append("'");

                                sb.Append(" result:" + resultBuffer[startIndex + 21].ToString());

                                // The date and time bytes are printed as plain decimal values:
                                // day/month/year, then hour:minute:second.
                                sb.Append(" time:" + resultBuffer[startIndex + 22].ToString());
                                sb.Append("/" + resultBuffer[startIndex + 23].ToString());
                                sb.Append("/" + resultBuffer[startIndex + 24].ToString());
                                sb.Append(" " + resultBuffer[startIndex + 25].ToString());
                                sb.Append(":" + resultBuffer[startIndex + 26].ToString());
                                sb.Append(":" + resultBuffer[startIndex + 27].ToString());

                                // Each line begins with the record's sequence number and the
                                // total, both zero-padded to five digits, for example 00042/00100.
                                infoRichTextBox.AppendText((logCount).ToString("D5") + "/" + totalLogCount.ToString("D5") + " " + sb.ToString() + "\r\n");
                                infoRichTextBox.ScrollToCaret();
                            }
                        }
                        else
                        {
                            // Right preamble but wrong id or length: the fetch stops here.
                            MessageBox.Show("Unknown message!");
                            return;
                        }
                    }
                    else
                    {
                        // Reply too short or with a wrong preamble.
                        MessageBox.Show("Receive error!");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Receive timeout!");
                    return;
                }
            }
        }

        /// <summary>
        /// Sends a header-only reset request and shows how many records the device reports as
        /// deleted; the text box is left untouched.
        /// </summary>
        private void resetLogsButton_Click(object sender, EventArgs e)
        {
            if (form1.tcpClient == null || !form1.tcpClient.Connected)
                return;

            // Header-only frame: the length byte equals HEADER_SIZE and no payload follows.
            byte[] cmdBuffer = new byte[Definitions.HEADER_SIZE];
            cmdBuffer[0] = Definitions.PREAMBULE_0;
            cmdBuffer[1] = Definitions.PREAMBULE_1;
            cmdBuffer[2] = Definitions.PREAMBULE_2;
            cmdBuffer[3] = Definitions.PREAMBULE_3;
            cmdBuffer[4] = 119; // reset_logs
            cmdBuffer[5] = Definitions.HEADER_SIZE;

            form1.tcpClient.Client.Send(cmdBuffer);
            // Same three-second wait and single Receive as the fetch, here into a 32-byte buffer.
            if (form1.tcpClient.Client.Poll(1000 * 3000, SelectMode.SelectRead))
            {
                byte[] resultBuffer = new byte[32];
                int receivedSize = form1.tcpClient.Client.Receive(resultBuffer);

                if (receivedSize >= Definitions.HEADER_SIZE &&
                    resultBuffer[0] == Definitions.PREAMBULE_0 &&
                    resultBuffer[1] == Definitions.PREAMBULE_1 &&
                    resultBuffer[2] == Definitions.PREAMBULE_2 &&
                    resultBuffer[3] == Definitions.PREAMBULE_3)
                {
                    // The reply must carry exactly a 4-byte SResetLogsResponse after the header,
                    // and all of it must have arrived.
                    if (resultBuffer[4] == 183 &&
                        resultBuffer[5] == ResetLogs.SResetLogsResponseSize + Definitions.HEADER_SIZE &&
                        receivedSize >= resultBuffer[5])
                    {
                        // The deleted count is read at offset 6 in host byte order.
                        int logCount = BitConverter.ToInt32(resultBuffer, 6);
                        MessageBox.Show("Ok. Total logs deleted:" + logCount.ToString());
                    }
                    else
                        MessageBox.Show("Unknown message!");
                }
                else
                    MessageBox.Show("Receive error!");
            }
            else
                MessageBox.Show("Receive timeout!");
        }
    }
}
