/*
 * Looks up one named group on a reader over the TCP connection held by form1 and shows it in
 * infoRichTextBox. The button handler builds a fixed 15-byte request from the name and reader
 * index, sends it, and waits up to three seconds for a reply. It reads the reply with one Receive
 * call and checks the preamble, reply code and length. It then decodes a fixed-layout record into
 * one text line, printing each schedule section only when that section's flag byte is non-zero.
 * Every failure is reported in a message box and leaves the text box empty.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Media;
using Microsoft.VisualBasic;
using System.Net.Sockets;

namespace ACCESS_TEST
{
    public partial class Form8 : Form
    {
        /// <summary>
        /// Runs the whole exchange synchronously on the UI thread, so the form cannot respond while
        /// it waits up to three seconds for the reply.
        /// </summary>
        private void getGroupButton_Click(object sender, EventArgs e)
        {
            // Cleared before any checks, so a failed or filtered lookup leaves the box blank
            // instead of showing the previous result.
            infoRichTextBox.Clear();
            // With no connected client the handler returns without a message.
            if (form1.tcpClient == null || form1.tcpClient.Connected == false)
            {
                return;
            }
            // The reader index must be a whole number from 0 to 255, as it is sent in one byte.
            byte readerIndex;
            if (String.IsNullOrEmpty(nameTextBox.Text) || !Byte.TryParse(readerIndexTextBox.Text, out readerIndex))
            {
                MessageBox.Show("Please enter a name and reader index!");
                return;
            }
            // Layout is 4 preamble bytes, command, total length, reader index, then 8 name bytes,
            // so 7 + 8 = 15. New arrays start zeroed, so a shorter name is padded with zero bytes.
            byte[] sendbuf = new byte[8 + 7];
            sendbuf[0] = Definitions.PREAMBULE_0;
            sendbuf[1] = Definitions.PREAMBULE_1;
            sendbuf[2] = Definitions.PREAMBULE_2;
            sendbuf[3] = Definitions.PREAMBULE_3;
            sendbuf[4] = 0x72;
            // The length byte counts the whole packet, header included.
            sendbuf[5] = 8 + 7;
            sendbuf[6] = readerIndex;
            // Names longer than 8 ASCII bytes are cut to 8. Non-ASCII characters are encoded by
            // the ASCII encoder as '?'.
            byte[] sendName = System.Text.Encoding.ASCII.GetBytes(nameTextBox.Text);
            for (int i = 0; i < sendName.Length && i < 8; ++i)
            {
                sendbuf[7 + i] = sendName[i];
            }
            form1.tcpClient.Client.Send(sendbuf);
            // Poll takes microseconds, so 3000000 is a three-second wait for readable data.
            if (form1.tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
            {
                byte[] rcvBuf = new byte[256];
                // A single Receive returns whatever has arrived so far, up to 256 bytes. The
                // length checks below reject a reply that came in short.
                int rlen = form1.tcpClient.Client.Receive(rcvBuf);
                if (rlen >= Definitions.HEADER_SIZE && rcvBuf[0] == Definitions.PREAMBULE_0 && rcvBuf[1] == Definitions.PREAMBULE_1 && rcvBuf[2] == Definitions.PREAMBULE_2 && rcvBuf[3] == Definitions.PREAMBULE_3)
                {
                    // 0xEE is 238, the full reply length. The largest index read below is 7 + 230
                    // = 237, the last byte of such a reply, so the rlen check keeps every read
                    // inside received data.
                    if (rcvBuf[4] == 0xB2 && rcvBuf[5] == 0xEE && rlen >= rcvBuf[5])
                    {
                        // Byte 6 is a found flag. A zero means the reader has no group with that
                        // name.
                        if (rcvBuf[6] == 0)
                        {
                            MessageBox.Show("Not found!");
                        }
                        else
                        {
                            // The record starts after the 7-byte header. All offsets below are
                            // relative to it.
                            int offset = 7;
                            // BitConverter uses the machine's byte order for the two-byte serial
                            // number.
                            UInt16 sn = BitConverter.ToUInt16(rcvBuf, offset);
                            byte rindex = rcvBuf[offset + 2];
                            byte valid = rcvBuf[offset + 3];
                            string str = "valid:" + valid;
                            str += ", name:'";
                            // The name field is always 8 bytes. Zero bytes are shown as spaces, so
                            // padding stays visible inside the quotes.
                            for (int k = 0; k < 8; ++k)
                            {
                                char ch = (char)rcvBuf[offset + 4 + k];
                                if (ch == 0) ch = ' ';
                                str += ch;
                            }
                            str += "'";
                            byte rvalid;
                            rvalid = rcvBuf[offset + 12];
                            // Unless "all" is checked, a group that is itself invalid or has an
                            // invalid reader entry is dropped silently, with no message and
                            // nothing appended.
                            if (allCheckBox.Checked || (valid != 0 && rvalid != 0))
                            {
                                str +=  ", reader_index:" + rindex;
                                str += ", reader_valid:" + rvalid;
                                str += ", cluster_id:" + rcvBuf[offset + 13];
                                str += ", same_id_level:" + rcvBuf[offset + 14];
                                str += ", same_id_limit:" + rcvBuf[offset + 15];
                                str += ", allow_out:" + rcvBuf[offset + 16];
                                str += ", at_least_one:" + rcvBuf[offset + 17];
                                // Bytes 18 to 24 are on/off flags for seven schedule sections.
                                // Each one gates the matching block below.
                                str +=  ", ALWAYS valid:" + rcvBuf[offset + 18];
                                str +=  ", DATE valid:" + rcvBuf[offset + 19];
                                str += ", DAILY valid:" + rcvBuf[offset + 20];
                                str += ", WEEKLY1 valid:" + rcvBuf[offset + 21];
                                str += ", WEEKLY2 valid:" + rcvBuf[offset + 22];
                                str += ", WEEKLY3 valid:" + rcvBuf[offset + 23];
                                str += ", MONTHLY valid:" + rcvBuf[offset + 24];
                                // ALWAYS section: opposite, limit, credit and one further byte at
                                // 25 to 28.
                                if (rcvBuf[offset + 18] != 0)
                                {
                                    str += ", ALWAYS opposite:" + rcvBuf[offset + 25];
                                    str += ", limit:" + rcvBuf[offset + 26];
                                    str += ", credit:" + rcvBuf[offset + 27];
                                    str += ", always:" + rcvBuf[offset + 28];
                                }
                                // DATE section at 29 to 37: three setting bytes, then six bytes
                                // printed as a/b/c-d/e/f.
                                if (rcvBuf[offset + 19] != 0)
                                {
                                    str += ", DATE opposite:" + rcvBuf[offset + 29];
                                    str += ", limit:" + rcvBuf[offset + 30];
                                    str += ", credit:" + rcvBuf[offset + 31];          
                                    str += ", " + rcvBuf[offset + 32];
                                    str += "/" + rcvBuf[offset + 33];
                                    str += "/" + rcvBuf[offset + 34];
                                    str += "-" + rcvBuf[offset + 35];
                                    str += "/" + rcvBuf[offset + 36];
                                    str += "/" + rcvBuf[offset + 37];
                                }
                                // DAILY section: opposite at 38, then 5 slots of 7 bytes each
                                // (valid, limit, credit and four bytes printed as a:b-c:d). Slot 5
                                // starts at 39 + 28 = 67 and ends at 73, just before WEEKLY1.
                                if (rcvBuf[offset + 20] != 0)
                                {
                                    str += ", DAILY opposite:" + rcvBuf[offset + 38];
                                    for (int i = 0; i < 5; ++i)
                                    {
                                        byte v = rcvBuf[offset + 39 + i * 7];
                                        str += ", " + (i + 1) + " valid:" + v;
                                        // Fields of a slot whose valid byte is zero are skipped,
                                        // though the slot still takes up its 7 bytes.
                                        if (v != 0)
                                        {
                                            str += ", limit:" + rcvBuf[offset + 40 + i * 7];
                                            str += ", credit:" + rcvBuf[offset + 41 + i * 7];
                                            str += ", " + rcvBuf[offset + 42 + i * 7];
                                            str += ":" + rcvBuf[offset + 43 + i * 7];
                                            str += "-" + rcvBuf[offset + 44 + i * 7];
                                            str += ":" + rcvBuf[offset + 45 + i * 7];
                                        }
                                    }
                                }
                                // WEEKLY1 has 7 slots of 7 bytes from 75. The last slot ends at 75
                                // + 48 = 123, so WEEKLY2's opposite byte sits at 124. WEEKLY3
                                // follows the same 50-byte stride at 174.
                                if (rcvBuf[offset + 21] != 0)
                                {
                                    str += ", WEEKLY1 opposite:" + rcvBuf[offset + 74];
                                    for (int i = 0; i < 7; ++i)
                                    {
                                        byte v = rcvBuf[offset + 75 + i * 7];
                                        str += ", " + (i + 1) + " valid:" + v;
                                        if (v != 0)
                                        {
                                            str += ", limit:" + rcvBuf[offset + 76 + i * 7];
                                            str += ", credit:" + rcvBuf[offset + 77 + i * 7];
                                            str += " " + rcvBuf[offset + 78 + i * 7];
                                            str += ":" + rcvBuf[offset + 79 + i * 7];
                                            str += "-" + rcvBuf[offset + 80 + i * 7];
                                            str += ":" + rcvBuf[offset + 81 + i * 7];
                                        }
                                    }
                                }
                                if (rcvBuf[offset + 22] != 0)
                                {
                                    str += ", WEEKLY2 opposite:" + rcvBuf[offset + 124];
                                    for (int i = 0; i < 7; ++i)
                                    {
                                        byte v = rcvBuf[offset + 125 + i * 7];
                                        str += ", " + (i + 1) + " valid:" + v;
                                        if (v != 0)
                                        {
                                            str += ", limit:" + rcvBuf[offset + 126 + i * 7];
                                            str += ", credit:" + rcvBuf[offset + 127 + i * 7];
                                            str += " " + rcvBuf[offset + 128 + i * 7];
                                            str += ":" + rcvBuf[offset + 129 + i * 7];
                                            str += "-" + rcvBuf[offset + 130 + i * 7];
                                            str += ":" + rcvBuf[offset + 131 + i * 7];
                                        }
                                    }
                                }
                                if (rcvBuf[offset + 23] != 0)
                                {
                                    str += ", WEEKLY3 opposite:" + rcvBuf[offset + 174];
                                    for (int i = 0; i < 7; ++i)
                                    {
                                        byte v = rcvBuf[offset + 175 + i * 7];
                                        str += ", " + (i + 1) + " valid:" + v;
                                        if (v != 0)
                                        {
                                            str += ", limit:" + rcvBuf[offset + 176 + i * 7];
                                            str += ", credit:" + rcvBuf[offset + 177 + i * 7];
                                            str += " " + rcvBuf[offset + 178 + i * 7];
                                            str += ":" + rcvBuf[offset + 179 + i * 7];
                                            str += "-" + rcvBuf[offset + 180 + i * 7];
                                            str += ":" + rcvBuf[offset + 181 + i * 7];
                                        }
                                    }
                                }
                                // MONTHLY: opposite, limit and credit at 224 to 226, then a 31-day
                                // bitmap in the 4 bytes at 227 to 230.
                                if (rcvBuf[offset + 24] != 0)
                                {
                                    str += ", MONTHLY opposite:" + rcvBuf[offset + 224];
                                    str += ", limit:" + rcvBuf[offset + 225];
                                    str += ", credit:" + rcvBuf[offset + 226];
                                    for (int i = 0; i < 31; ++i)
                                    {
                                        byte v = 0;
                                        // Bits are read most significant first. Day 1 is 0x80 of
                                        // byte 227, day 9 is 0x80 of byte 228, and day 10 (i = 9,
                                        // i % 8 = 1) is 0x40 of byte 228.
                                        switch (i % 8)
                                        {
                                            case 0: v = 0x80; break;
                                            case 1: v = 0x40; break;
                                            case 2: v = 0x20; break;
                                            case 3: v = 0x10; break;
                                            case 4: v = 0x08; break;
                                            case 5: v = 0x04; break;
                                            case 6: v = 0x02; break;
                                            case 7: v = 0x01; break;
                                        }
                                        v &= rcvBuf[offset + 227 + i / 8];
                                        // The masked bit is shown as 0 or 1 instead of its raw
                                        // mask value.
                                        if (v != 0)
                                        {
                                            v = 1;
                                        }
                                        str += ", day" + (i + 1) + ":" + v;
                                    }
                                }
                                // D3 pads the serial number to at least three digits, so 7 prints
                                // as "007". Larger values print in full.
                                infoRichTextBox.AppendText(sn.ToString("D3") + " " + str + "\r\n");
                                // Scrolls so the appended line is in view.
                                infoRichTextBox.ScrollToCaret();
                            }
                        }
                    }
                    else MessageBox.Show("Unknown message!");
                }
                else MessageBox.Show("Receive error!");
            }
            else MessageBox.Show("Receive timeout!");
        }
    }
}
