/*
 * Reads and writes per-reader settings over the TCP connection held by the owning Form1. Each
 * handler sends a frame made of four preamble bytes, a command byte, a byte equal to the whole
 * frame length and a payload. It then waits up to three seconds and accepts the reply only if the
 * preamble, reply command and length byte match. Get asks for reader indexes 0 to 31 in turn and
 * lists the decoded records. Set writes one record taken from the text boxes. Quick set writes one
 * record per reader, with the reader count chosen from the firmware string.
 */
using System;
using System.Windows.Forms;

namespace ACCESS_TEST
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Holds the owner whose tcpClient carries every request and whose firmware query picks the
        /// quick-set reader count; only the constructor taking a Form1 assigns it.
        /// </summary>
        Form1 form1 = null;

        public Form4()
        {
            InitializeComponent();
        }

        public Form4(Form1 form)
        {
            InitializeComponent();

            form1 = form;
        }

        private void getReaderInfoButton_Click(object sender, EventArgs e)
        {
            // Clearing comes before the connection check, so the list empties even when nothing
            // will be asked.
            infoRichTextBox.Clear();

            if (form1.tcpClient == null || !form1.tcpClient.Connected) return;

            // Requests go one at a time, each waiting for its reply; any failure shows a message
            // and ends the loop, leaving the lines already listed in place.
            for (int reader = 0; reader < 32; reader++)
            {
                // Seven bytes in all (4 preamble + command 0x67 + length + reader index), which is
                // why the length byte is 0x07.
                byte[] outBuffer = {
                    Definitions.PREAMBULE_0, Definitions.PREAMBULE_1,
                    Definitions.PREAMBULE_2, Definitions.PREAMBULE_3,
                    0x67,
                    
                    0x07,
                    (byte)reader
                };
                form1.tcpClient.Client.Send(outBuffer);
                // The timeout is given in microseconds: 3,000,000 µs is 3 seconds.
                if (form1.tcpClient.Client.Poll(3000000, System.Net.Sockets.SelectMode.SelectRead))
                {
                    byte[] inBuffer = new byte[32];
                    // One read of up to 32 bytes is taken as the whole reply.
                    int bytes = form1.tcpClient.Client.Receive(inBuffer);
                    if (bytes >= Definitions.HEADER_SIZE && inBuffer[0] == Definitions.PREAMBULE_0 && inBuffer[1] == Definitions.PREAMBULE_1 && inBuffer[2] == Definitions.PREAMBULE_2 && inBuffer[3] == Definitions.PREAMBULE_3)
                    {
                        // Reply 0xA7 declares 20 bytes (0x14); requiring that many received
                        // guarantees indexes 6 to 19 below hold real data.
                        if (inBuffer[4] == 0xA7 && inBuffer[5] == 0x14 && bytes >= inBuffer[5])
                        {
                            // Bytes 14 and 15 are combined in the machine's byte order, the same
                            // order BitConverter.GetBytes uses when the set handlers write them.
                            UInt16 password = BitConverter.ToUInt16(inBuffer, 14);
                            // D2 pads to two digits, so reader 5 shows as "05".
                            string s = "reader:" + inBuffer[6].ToString("D2");
                            s += ", reader_type:" + inBuffer[7].ToString();
                            s += ", socket:" + inBuffer[8].ToString();
                            s += ", address:" + inBuffer[9].ToString();
                            s += ", in_out:" + inBuffer[10].ToString();
                            s += ", level:" + inBuffer[11].ToString();
                            s += ", anti_passback_valid:" + inBuffer[12].ToString();
                            s += ", level_pass_valid:" + inBuffer[13].ToString();
                            s += ", password:" + password.ToString();
                            s += ", iso_loop:" + inBuffer[16].ToString();
                            s += ", relay:" + inBuffer[17].ToString();
                            s += ", relay_duration:" + inBuffer[18].ToString();
                            s += ", log_valid:" + inBuffer[19].ToString();
                            infoRichTextBox.AppendText(s + "\r\n");
                            infoRichTextBox.ScrollToCaret();
                        }
                        else
                        {
                            // A wrong reply command or length stops the scan at this reader.
                            MessageBox.Show("Unknown message!");
                            return;
                        }
                    }
                    else
                    {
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
        /// Sends the single record typed in the text boxes. Every field is parsed before anything
        /// is sent, so an empty, non-numeric or out-of-range entry (over 255, or over 65535 for
        /// password) throws and nothing reaches the socket.
        /// </summary>
        private void setReaderInfoButton_Click(object sender, EventArgs e)
        {
            if (form1.tcpClient == null || !form1.tcpClient.Connected) return;

            UInt16 password_value = Convert.ToUInt16(passwordTextBox.Text);
            // Splits the 16-bit password into the two bytes placed at frame offsets 14 and 15.
            byte[] password_array = BitConverter.GetBytes(password_value);
            // 4 preamble + command 0x68 + length + 14 payload bytes = 20, matching the length byte
            // 0x14.
            byte[] outBuffer = {
                Definitions.PREAMBULE_0, Definitions.PREAMBULE_1,
                Definitions.PREAMBULE_2, Definitions.PREAMBULE_3,
                0x68,
                
                0x14,
                
                Convert.ToByte(readerTextBox.Text),
                Convert.ToByte(readerTypeTextBox.Text),
                Convert.ToByte(socketTextBox.Text),
                Convert.ToByte(addressTextBox.Text),
                Convert.ToByte(inOutTextBox.Text),
                Convert.ToByte(levelTextBox.Text),
                Convert.ToByte(antiPassbackValidTextBox.Text),
                Convert.ToByte(levelPassValidTextBox.Text),
                password_array[0],
                password_array[1],
                Convert.ToByte(isoLoopTextBox.Text),
                Convert.ToByte(relayTextBox.Text),
                Convert.ToByte(relayDurationTextBox.Text),
                Convert.ToByte(logValidTextBox.Text)
            };
            form1.tcpClient.Client.Send(outBuffer);
            if (form1.tcpClient.Client.Poll(3000000, System.Net.Sockets.SelectMode.SelectRead))
            {
                byte[] inBuffer = new byte[32];
                int bytes = form1.tcpClient.Client.Receive(inBuffer);
                if (bytes >= Definitions.HEADER_SIZE && inBuffer[0] == Definitions.PREAMBULE_0 && inBuffer[1] == Definitions.PREAMBULE_1 && inBuffer[2] == Definitions.PREAMBULE_2 && inBuffer[3] == Definitions.PREAMBULE_3)
                {
                    // Acknowledgement 0xA8 is 7 bytes long; byte 6 is the status, nonzero meaning
                    // the device accepted the record.
                    if (inBuffer[4] == 0xA8 && inBuffer[5] == 0x07 && bytes >= inBuffer[5])
                    {
                        if (inBuffer[6] != 0) MessageBox.Show("Ok!");
                        else MessageBox.Show("Set error!");
                    }
                    else MessageBox.Show("Unknown message!");
                }
                else MessageBox.Show("Receive error!");
            }
            else MessageBox.Show("Receive timeout!");
        }

        /// <summary>
        /// Writes a generated record to every reader of the connected device, using non-blank text
        /// boxes to override the per-field defaults.
        /// </summary>
        private void quickSetAllButton_Click(object sender, EventArgs e)
        {
            if (form1.tcpClient == null || !form1.tcpClient.Connected) return;

            int total_readers = 0;
            string dev_fw_type = form1.getDeviceFirmwareInfo();
            // Plain substring tests; the two-reader tags are checked first, so a string matching
            // both groups yields 2.
            if (dev_fw_type.IndexOf("2AV") >= 0 || dev_fw_type.IndexOf("2BV") >= 0 || dev_fw_type.IndexOf("RAV") >= 0 || dev_fw_type.IndexOf("RBV") >= 0)
            {
                total_readers = 2;
            }
            else if (dev_fw_type.IndexOf("16V") >= 0 || dev_fw_type.IndexOf("16AV") >= 0 || dev_fw_type.IndexOf("16BV") >= 0 || dev_fw_type.IndexOf("16CV") >= 0)
            {
                total_readers = 16;
            }
            else
            {
                MessageBox.Show("GetDeviceFirmwareInfo error!");
                return;
            }

            // Reader and socket always follow the loop index. Relay defaults to r % 10, so reader
            // 12 gets relay 2, unless the relay box is filled, which gives every reader the same
            // relay. Relay_duration is fixed at 1 and the relay duration box is not read here.
            for (int r = 0; r < total_readers; r++)
            {
                byte reader = (byte)r;
                byte reader_type = 0x02;// option
                byte socket = (byte)r;
                byte address = 0x00;
                byte in_out = 0x00;
                byte level = 0xFF;
                byte anti_passback_valid = 0x00;// option
                byte level_pass_valid = 0x00;// option
                UInt16 password = 0x0000;// option
                byte iso_loop = 0xFF;// option
                byte relay = (byte)(r % 10);
                byte relay_duration = 0x01;
                byte log_valid = 0x01;// option

                // Blank or whitespace keeps the default above. The boxes hold the same text on
                // every pass, so an unparsable value throws at r = 0, before any record is sent.
                if (!String.IsNullOrWhiteSpace(readerTypeTextBox.Text)) reader_type = Convert.ToByte(readerTypeTextBox.Text);
                if (!String.IsNullOrWhiteSpace(addressTextBox.Text)) address = Convert.ToByte(addressTextBox.Text);
                if (!String.IsNullOrWhiteSpace(inOutTextBox.Text)) in_out = Convert.ToByte(inOutTextBox.Text);
                if (!String.IsNullOrWhiteSpace(levelTextBox.Text)) level = Convert.ToByte(levelTextBox.Text);
                if (!String.IsNullOrWhiteSpace(antiPassbackValidTextBox.Text)) anti_passback_valid = Convert.ToByte(antiPassbackValidTextBox.Text);
                if (!String.IsNullOrWhiteSpace(levelPassValidTextBox.Text)) level_pass_valid = Convert.ToByte(levelPassValidTextBox.Text);
                if (!String.IsNullOrWhiteSpace(passwordTextBox.Text)) password = Convert.ToUInt16(passwordTextBox.Text);
                if (!String.IsNullOrWhiteSpace(isoLoopTextBox.Text)) iso_loop = Convert.ToByte(isoLoopTextBox.Text);
                if (!String.IsNullOrWhiteSpace(relayTextBox.Text)) relay = Convert.ToByte(relayTextBox.Text);
                if (!String.IsNullOrWhiteSpace(logValidTextBox.Text)) log_valid = Convert.ToByte(logValidTextBox.Text);

                // Same two-byte split and 20-byte frame layout as the single set.
                byte[] password_array = BitConverter.GetBytes(password);
                byte[] outBuffer = {
                    Definitions.PREAMBULE_0, Definitions.PREAMBULE_1,
                    Definitions.PREAMBULE_2, Definitions.PREAMBULE_3,
                    0x68,
                    
                    0x14,
                
                    reader,
                    reader_type,
                    socket,
                    address,
                    in_out,
                    level,
                    anti_passback_valid,
                    level_pass_valid,
                    password_array[0],
                    password_array[1],
                    iso_loop,
                    relay,
                    relay_duration,
                    log_valid
                };
                form1.tcpClient.Client.Send(outBuffer);
                if (form1.tcpClient.Client.Poll(3000000, System.Net.Sockets.SelectMode.SelectRead))
                {
                    byte[] inBuffer = new byte[32];
                    int bytes = form1.tcpClient.Client.Receive(inBuffer);
                    if (bytes >= Definitions.HEADER_SIZE && inBuffer[0] == Definitions.PREAMBULE_0 && inBuffer[1] == Definitions.PREAMBULE_1 && inBuffer[2] == Definitions.PREAMBULE_2 && inBuffer[3] == Definitions.PREAMBULE_3)
                    {
                        if (inBuffer[4] == 0xA8 && inBuffer[5] == 0x07 && bytes >= inBuffer[5])
                        {
                            // A successful write is silent except for the last reader, so "Ok!"
                            // appears once, after all total_readers acknowledgements.
                            if (inBuffer[6] != 0) {
                                if (r == (total_readers - 1)) MessageBox.Show("Ok!");
                            }
                            else
                            {
                                // The failing index is appended, e.g. "Set error!3", and readers
                                // after it are not written.
                                MessageBox.Show("Set error!" + r.ToString());
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Unknown message!");
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Receive error!");
                        return;
                    }
                }
                else
                {
                    // A timeout also ends the run, leaving earlier readers written and later ones
                    // unchanged.
                    MessageBox.Show("Receive timeout!");
                    return;
                }
            }
        }
    }
}
