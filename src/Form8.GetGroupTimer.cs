/*
 * Queries a connected device over TCP for up to 32 group timer records, one request per slot, and
 * prints each decoded record as one line in infoRichTextBox. For each slot the click handler sends
 * a seven-byte request, waits for a reply, and checks the reply's preamble, command and length. It
 * then reads fixed offsets for the name, the flags and the ALWAYS, DATE, DAILY, three WEEKLY and
 * MONTHLY sections, leaving out any section whose enable byte is zero. The socket comes from
 * form1.tcpClient. A timeout, bad header, unknown reply or empty slot shows a message box and ends
 * the whole scan.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;

namespace ACCESS_TEST
{
    public partial class Form8 : Form
    {
        /// <summary>
        /// Runs synchronously in the click handler, so the handler blocks while each send, poll and
        /// receive completes; with no replies, the first slot alone waits the full three-second
        /// poll.
        /// </summary>
        private void getGroupTimerButton_Click(object sender, EventArgs e)
        {
            // Clearing comes before the connection checks, so with no client or a closed
            // connection the box is left empty and nothing is sent.
            infoRichTextBox.Clear();
            if (form1.tcpClient == null) return;
            if (!form1.tcpClient.Connected) return;
            // Slot numbers run 0 to 31. The same i is sent as the slot byte and printed, padded to
            // two digits, at the start of the output line.
            for (int i = 0; i < 32; i++)
            {
                // Request layout is four preamble bytes, command 0x95, total length 7 in byte 5
                // and the slot number in byte 6.
                Byte[] msg = new Byte[7];
                msg[0] = Definitions.PREAMBULE_0;
                msg[1] = Definitions.PREAMBULE_1;
                msg[2] = Definitions.PREAMBULE_2;
                msg[3] = Definitions.PREAMBULE_3;
                msg[4] = 0x95;
                msg[5] = 7;
                msg[6] = (Byte)i;
                form1.tcpClient.Client.Send(msg);
                // Poll takes microseconds, so 3000000 is a three-second wait for readable data;
                // false means no reply arrived in time.
                if (form1.tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
                {
                    Byte[] recv_data = new Byte[256];
                    // Only what this single Receive returns is examined; the 256-byte buffer is
                    // larger than the 236 bytes the reply declares.
                    int recv_bytes = form1.tcpClient.Client.Receive(recv_data);
                    if (recv_bytes >= Definitions.HEADER_SIZE)
                    {
                        if (recv_data[0] == Definitions.PREAMBULE_0 && recv_data[1] == Definitions.PREAMBULE_1 && recv_data[2] == Definitions.PREAMBULE_2 && recv_data[3] == Definitions.PREAMBULE_3)
                        {
                            // The reply must carry command 0xD5 with a declared length of 236, and
                            // at least that many bytes must have arrived, so every offset read
                            // below (highest is index + 230 = 235 for the monthly bitmap) stays
                            // within the received bytes.
                            if (recv_data[4] == 0xD5 && recv_data[5] == 236 && recv_bytes >= recv_data[5])
                            {
                                // A zero in byte 6 means the device reports no record for this
                                // slot; the scan stops there, so later slots are never requested.
                                if (recv_data[6] == 0)
                                {
                                    MessageBox.Show("Not found!");
                                    break;
                                }
                                // All field offsets below are relative to index 5, the length
                                // byte, so index + 2 is absolute byte 7, the first byte after the
                                // found flag.
                                int index = 5;
                                Byte reader_index = recv_data[index + 2];
                                Byte valid = recv_data[index + 3];
                                String line = "valid:" + valid;
                                line += ", name:'";
                                for (int i2 = 0; i2 < 8; i2++)
                                {
                                    // Each name byte is cast straight to a char and NUL padding
                                    // becomes a space, so the name ABC followed by five zero bytes
                                    // prints as 'ABC     '.
                                    char c = (char)recv_data[index + 4 + i2];
                                    if (c == 0x00) c = ' ';
                                    line += c;
                                }
                                line += "'";
                                line += ", reader_index:" + reader_index;
                                line += ", reader_valid:" + recv_data[index + 12];
                                line += ", cluster_id:" + recv_data[index + 13];
                                line += ", same_id_level:" + recv_data[index + 14];
                                line += ", same_id_limit:" + recv_data[index + 15];
                                line += ", allow_out:" + recv_data[index + 16];
                                line += ", at_least_one:" + recv_data[index + 17];
                                // Bytes index+18 through index+24 are the seven section enable
                                // flags. Each flag is printed here and then decides below whether
                                // its section's detail is appended.
                                line += ", ALWAYS valid:" + recv_data[index + 18];
                                line += ", DATE valid:" + recv_data[index + 19];
                                line += ", DAILY valid:" + recv_data[index + 20];
                                line += ", WEEKLY1 valid:" + recv_data[index + 21];
                                line += ", WEEKLY2 valid:" + recv_data[index + 22];
                                line += ", WEEKLY3 valid:" + recv_data[index + 23];
                                line += ", MONTHLY valid:" + recv_data[index + 24];
                                // The ALWAYS section occupies index+25 to index+28: opposite,
                                // limit, credit and one further value.
                                if (recv_data[index + 18] != 0)
                                {
                                    line += ", ALWAYS opposite:" + recv_data[index + 25];
                                    line += ", limit:" + recv_data[index + 26];
                                    line += ", credit:" + recv_data[index + 27];
                                    line += ", always:" + recv_data[index + 28];
                                }
                                if (recv_data[index + 19] != 0)
                                {
                                    line += ", DATE opposite:" + recv_data[index + 29];
                                    line += ", limit:" + recv_data[index + 30];
                                    line += ", credit:" + recv_data[index + 31];
                                    // The six bytes index+32 to index+37 print as a/b/c-d/e/f,
                                    // with the first three before the dash and the last three
                                    // after it.
                                    line += ", " + recv_data[index + 32];
                                    line += "/" + recv_data[index + 33];
                                    line += "/" + recv_data[index + 34];
                                    line += "-" + recv_data[index + 35];
                                    line += "/" + recv_data[index + 36];
                                    line += "/" + recv_data[index + 37];
                                }
                                if (recv_data[index + 20] != 0)
                                {
                                    line += ", DAILY opposite:" + recv_data[index + 38];
                                    // DAILY holds five seven-byte slots starting at index+39. Each
                                    // slot is valid, limit, credit and four values printed as
                                    // a:b-c:d. For slot 2 (i2 = 1) the valid byte is at index+46,
                                    // absolute byte 51, and the block ends at index+73, just
                                    // before WEEKLY1.
                                    for (int i2 = 0; i2 < 5; i2++)
                                    {
                                        Byte valid2 = recv_data[index + 39 + i2 * 7];
                                        line += ", " + (i2 + 1) + " valid:" + valid2;
                                        if (valid2 != 0)
                                        {
                                            line += ", limit:" + recv_data[index + 40 + i2 * 7];
                                            line += ", credit:" + recv_data[index + 41 + i2 * 7];
                                            line += ", " + recv_data[index + 42 + i2 * 7];
                                            line += ":" + recv_data[index + 43 + i2 * 7];
                                            line += "-" + recv_data[index + 44 + i2 * 7];
                                            line += ":" + recv_data[index + 45 + i2 * 7];
                                        }
                                    }
                                }
                                if (recv_data[index + 21] != 0)
                                {
                                    // Each WEEKLY block is one opposite byte plus seven seven-byte
                                    // slots, 50 bytes in all. That puts the three blocks at
                                    // index+74, index+124 and index+174, each with the same slot
                                    // layout as DAILY.
                                    line += ", WEEKLY1 opposite:" + recv_data[index + 74];
                                    for (int i2 = 0; i2 < 7; i2++)
                                    {
                                        Byte valid2 = recv_data[index + 75 + i2 * 7];
                                        line += ", " + (i2 + 1) + " valid:" + valid2;
                                        if (valid2 != 0)
                                        {
                                            line += ", limit:" + recv_data[index + 76 + i2 * 7];
                                            line += ", credit:" + recv_data[index + 77 + i2 * 7];
                                            // In weekly slots the first time value follows a space
                                            // instead of the comma and space used in DAILY.
                                            line += " " + recv_data[index + 78 + i2 * 7];
                                            line += ":" + recv_data[index + 79 + i2 * 7];
                                            line += "-" + recv_data[index + 80 + i2 * 7];
                                            line += ":" + recv_data[index + 81 + i2 * 7];
                                        }
                                    }
                                }
                                if (recv_data[index + 22] != 0)
                                {
                                    line += ", WEEKLY2 opposite:" + recv_data[index + 124];
                                    for (int i2 = 0; i2 < 7; i2++)
                                    {
                                        Byte valid2 = recv_data[index + 125 + i2 * 7];
                                        line += ", " + (i2 + 1) + " valid:" + valid2;
                                        if (valid2 != 0)
                                        {
                                            line += ", limit:" + recv_data[index + 126 + i2 * 7];
                                            line += ", credit:" + recv_data[index + 127 + i2 * 7];
                                            line += " " + recv_data[index + 128 + i2 * 7];
                                            line += ":" + recv_data[index + 129 + i2 * 7];
                                            line += "-" + recv_data[index + 130 + i2 * 7];
                                            line += ":" + recv_data[index + 131 + i2 * 7];
                                        }
                                    }
                                }
                                if (recv_data[index + 23] != 0)
                                {
                                    line += ", WEEKLY3 opposite:" + recv_data[index + 174];
                                    for (int i2 = 0; i2 < 7; i2++)
                                    {
                                        Byte valid2 = recv_data[index + 175 + i2 * 7];
                                        line += ", " + (i2 + 1) + " valid:" + valid2;
                                        if (valid2 != 0)
                                        {
                                            line += ", limit:" + recv_data[index + 176 + i2 * 7];
                                            line += ", credit:" + recv_data[index + 177 + i2 * 7];
                                            line += " " + recv_data[index + 178 + i2 * 7];
                                            line += ":" + recv_data[index + 179 + i2 * 7];
                                            line += "-" + recv_data[index + 180 + i2 * 7];
                                            line += ":" + recv_data[index + 181 + i2 * 7];
                                        }
                                    }
                                }
                                if (recv_data[index + 24] != 0)
                                {
                                    // MONTHLY follows WEEKLY3 at index+224 with opposite, limit
                                    // and credit, then a 31-day bitmap in the four bytes index+227
                                    // to index+230.
                                    line += ", MONTHLY opposite:" + recv_data[index + 224];
                                    line += ", limit:" + recv_data[index + 225];
                                    line += ", credit:" + recv_data[index + 226];
                                    for (int i2 = 0; i2 < 31; i2++)
                                    {
                                        Byte valid2 = 0x00;
                                        // Days are packed most significant bit first: day i2+1
                                        // uses byte index+227+i2/8 with mask 0x80 shifted right by
                                        // i2%8. For day 10, i2 = 9 gives byte index+228 and mask
                                        // 0x40.
                                        switch (i2 % 8)
                                        {
                                            case 0: valid2 = 0x80; break;
                                            case 1: valid2 = 0x40; break;
                                            case 2: valid2 = 0x20; break;
                                            case 3: valid2 = 0x10; break;
                                            case 4: valid2 = 0x08; break;
                                            case 5: valid2 = 0x04; break;
                                            case 6: valid2 = 0x02; break;
                                            case 7: valid2 = 0x01; break;
                                        }
                                        valid2 &= recv_data[index + 227 + i2 / 8];
                                        // The masked byte is reduced to 1, so each day prints as 0
                                        // or 1 rather than as the raw bit value such as 64.
                                        if (valid2 != 0) valid2 = 1;
                                        line += ", day" + (i2 + 1) + ":" + valid2;
                                    }
                                }
                                // Only a fully decoded record adds a line, and each is appended
                                // before the next request goes out.
                                infoRichTextBox.AppendText(i.ToString("D2") + " " + line + "\r\n");
                                infoRichTextBox.ScrollToCaret();
                            }
                            else
                            {
                                // This is reached when the preamble is right but the command, the
                                // declared length or the received byte count does not match; the
                                // scan ends here.
                                MessageBox.Show("Unknown message!");
                                break;
                            }
                        }
                        else
                        {
                            // A reply whose first four bytes differ from the preamble gets the
                            // same message as one shorter than Definitions.HEADER_SIZE.
                            MessageBox.Show("Receive error!");
                            break;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Receive error!");
                        break;
                    }
                }
                else
                {
                    // If no data arrives within three seconds the loop stops, and lines already
                    // printed for earlier slots stay in the box.
                    MessageBox.Show("Receive timeout!");
                    break;
                }
            }
        }
    }
}
