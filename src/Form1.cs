/*
 * Main window of a test tool that drives an access-control panel: TCP request/response commands go
 * out on one shared TcpClient, broadcast-style commands go through a UDPServer, and several
 * settings dialogs are opened from here. Each TCP handler builds a frame with four preamble bytes,
 * a command byte at index 4 and the total frame length at index 5, followed by any payload. It
 * sends the frame, polls up to 3 s for one reply, and checks the preamble, the reply code and the
 * announced length before decoding. Get handlers print "key:value" lines into infoRichTextBox
 * through writeInfo. The matching set handlers read those same lines back after the user edits
 * them, so a get normally comes before its set. tcpClient and udpServer stay null until Connect or
 * the Online checkbox creates them, and the handlers that use them return without doing anything
 * while they are null.
 */
using System;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Threading.Tasks;
using Microsoft.VisualBasic;

namespace ACCESS_TEST
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The dialogs are built once, in the constructor, and live as long as this form. Each
        /// button reopens the same instance with ShowDialog, which hides a dialog on close rather
        /// than disposing it, so whatever a dialog holds carries over from one opening to the next.
        /// </summary>
        Form2 form2 = null;
        Form3 form3 = null;
        Form4 form4 = null;
        Form5 form5 = null;
        Form6 form6 = null;
        Form7 form7 = null;
        Form8 form8 = null;
        Form9 form9 = null;
        Form10 form10 = null;
        Form11 form11 = null;

        /// <summary>
        /// Stays null while disconnected. connectButton_Click sets it only after a successful
        /// EndConnect and sets it back to null on disconnect or on any failed attempt. It is
        /// public, and Form3 to Form11 receive this form in their constructors. Every TCP handler
        /// below calls Send, Poll and Receive on tcpClient.Client on the UI thread, so a silent
        /// panel freezes the window for the full 3 s poll.
        /// </summary>
        public TcpClient tcpClient = null;
        /// <summary>
        /// Exists only while onlineCheckBox is checked and is null otherwise. Discover, Discover2,
        /// Reset, Get Log, Get IO and Test Udp all return at once while it is null.
        /// </summary>
        public UDPServer udpServer = null;

        //-----------------------------------------------------------------------
        public Form1()
        {
            InitializeComponent();
            
            //forms
            form2 = new Form2();
            // Form3 to Form11 are given this form. Form2 is not; Form1_FormClosed calls its
            // StopServer directly. The same form3 instance is later passed to UDPServer and shown
            // by discover2Button_Click, so both work on one dialog.
            form3 = new Form3(this);
            form4 = new Form4(this);
            form5 = new Form5(this);
            form6 = new Form6(this);
            form7 = new Form7(this);
            form8 = new Form8(this);
            form9 = new Form9(this);
            form10 = new Form10(this);
            form11 = new Form11(this);
        }
        //-----------------------------------------------------------------------

        //-----------------------------------------------------------------------
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            //stop tcpClient
            if (tcpClient != null)
            {
                // The stream is closed before the client. GetStream throws if the socket is not
                // connected, for example after the panel dropped the link, so it is skipped then.
                if (tcpClient.Connected) tcpClient.GetStream().Close();
                tcpClient.Close();
            }

            //stop the server if it's running
            if (udpServer != null)
                udpServer.StopServer();

            //stop the TCP Online server if it's running
            form2.StopServer();
        }
        //-----------------------------------------------------------------------

        //-----------------------------------------------------------------------
        public void writeInfo(string str)
        {
            // InvokeRequired is true when the caller runs on a thread other than the one that
            // created the box, for example a receive thread inside UDPServer. In that case
            // Task.Run starts a pool task that blocks in Invoke until the UI thread runs the
            // append, so writeInfo returns at once and the background caller never waits on the
            // UI. Each call gets its own task, so two lines written in quick succession from a
            // background thread can appear in either order.
            if (infoRichTextBox.InvokeRequired)
            {
                Task.Run(() =>
                {
                    infoRichTextBox.Invoke((MethodInvoker)delegate
                    {
                        // Every line is the local time in the form dd.MM.yyyy HH:mm:ss.fff, a
                        // space, the text and CRLF, for example "<timestamp> idCount:12". The set
                        // handlers look for their keys anywhere in a line, so this prefix does not
                        // get in their way.
                        infoRichTextBox.AppendText(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff") + " " + str + "\r\n");
                        // Scrolls the box to the caret after each append, which keeps the newest
                        // line in view while replies arrive.
                        infoRichTextBox.ScrollToCaret();
                    });
                });
            }
            else
            {
                // This is the same text as the queued path. It is written synchronously because
                // the caller is already on the UI thread, so the line is in the box by the time
                // writeInfo returns.
                infoRichTextBox.AppendText(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff") + " " + str + "\r\n");
                infoRichTextBox.ScrollToCaret();
            }
        }

        /// <summary>
        /// Returns the Hex Data state and can be called from any thread. Off the UI thread it uses
        /// Invoke, which blocks until the UI thread has run the delegate, so state already holds
        /// the checkbox value when the method returns.
        /// </summary>
        public bool getHexDataCheckBoxChecked()
        {
            bool state = false;
            if (hexDataCheckBox.InvokeRequired)
            {
                // The marshalling goes through onlineCheckBox rather than hexDataCheckBox. Both
                // controls belong to this form and share its UI thread, so the delegate runs on
                // the same thread either way.
                onlineCheckBox.Invoke((MethodInvoker)delegate
                {
                    state = hexDataCheckBox.Checked;
                });
            }
            else
                state = hexDataCheckBox.Checked;

            return state;
        }
        //-----------------------------------------------------------------------

        //***********************************************************************
        private void clearButton_Click(object sender, EventArgs e)
        {
            // Clearing the box also removes the key:value lines that the set handlers scan. After
            // a clear, a set reports "Wrong entry" (or fails to parse) until the matching get has
            // been run again.
            infoRichTextBox.Clear();
        }
        //***********************************************************************
        private void tcpOnlineButton_Click(object sender, EventArgs e)
        {
            // Opens Form2 as a modal dialog owned by this form. The click handler does not return
            // until that dialog is closed.
            form2.ShowDialog(this);
        }
        //***********************************************************************
        private void connectButton_Click(object sender, EventArgs e)
        {
            //connected > disconnect
            if (connectButton.Text.Equals("Disconnect"))
            {
                // The button caption doubles as the connection state. It reads "Disconnect" only
                // after EndConnect has succeeded, and every failure path below leaves tcpClient
                // null with the caption still "Connect".
                if (tcpClient != null)
                {
                    // Closes the stream before the client, the same order used on form close, and
                    // skips the stream when the socket is already down.
                    if (tcpClient.Connected) tcpClient.GetStream().Close();
                    tcpClient.Close();
                    // Setting the field to null makes every TCP handler return at its connected
                    // check until the next successful connect.
                    tcpClient = null;
                }
                connectButton.Text = "Connect";
            }
            else //not connected > connect
            {
                try
                {
                    // The client is created before the text boxes are parsed. That way the outer
                    // catch always has a non-null client to close, even when the IP or port text
                    // is rejected.
                    tcpClient = new TcpClient();

                    //get ip and port; invalid text in these boxes shows "Connection error!"
                    IPAddress ip = IPAddress.Parse(panelIpTextBox.Text);
                    // Convert.ToInt32 throws on text that is not a number. BeginConnect throws for
                    // a port outside 0 to 65535. Both exceptions land in the outer catch.
                    int port = Convert.ToInt32(tcpPortTextBox.Text);

                    //timeout
                    var result = tcpClient.BeginConnect(ip, port, null, null);
                    // BeginConnect has no timeout of its own. Waiting on its handle for 3 s caps
                    // how long the UI thread blocks; if the wait expires, the pending attempt is
                    // abandoned by closing the client.
                    if (result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(3)))
                    {
                        //connect
                        try
                        {
                            // EndConnect rethrows any failure of the attempt, for example a
                            // refused connection, so reaching the next line is the only way the
                            // caption becomes "Disconnect".
                            tcpClient.EndConnect(result);
                            connectButton.Text = "Disconnect";
                            MessageBox.Show("Connected!");
                        }
                        catch
                        {
                            //close
                            tcpClient.Close();
                            tcpClient = null;
                            MessageBox.Show("Connection error!");
                        }
                    }
                    else
                    {
                        //close
                        tcpClient.Close();
                        tcpClient = null;
                        // Timeout path: the panel did not answer within 3 s, so the half-open
                        // client is discarded and the state stays "Connect".
                        MessageBox.Show("Connection error!");
                    }
                }
                catch
                {
                    //close
                    tcpClient.Close();
                    tcpClient = null;
                    MessageBox.Show("Connection error!");
                }
            }
        }

        //***********************************************************************
        
        //***********************************************************************
        //                             Time
        //***********************************************************************
        private void getTimeButton_Click(object sender, EventArgs e)
        {
            //device connected?
            if (tcpClient == null || tcpClient.Connected == false)
                return;

            //Get Time (tHead = 0x63)
            Byte[] buffer = new Byte[Definitions.HEADER_SIZE];
            // Request frames open with the four preamble bytes from Definitions, and every reply
            // is checked for the same four bytes one by one. A request without payload is exactly
            // HEADER_SIZE bytes long and carries that size in its length byte.
            buffer[0] = Definitions.PREAMBULE_0; //Fixed Character
            buffer[1] = Definitions.PREAMBULE_1; //Fixed Character
            buffer[2] = Definitions.PREAMBULE_2; //Fixed Character
            buffer[3] = Definitions.PREAMBULE_3; //Fixed Character
            buffer[4] = GetTime.GetTimeId; //tHead
            buffer[5] = Definitions.HEADER_SIZE; //length

            //SendToServer
            tcpClient.Client.Send(buffer);
            
            //wait 3s for response
            if (tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
            {
                // Reads once into a 32-byte buffer. The reply counts as complete only if this
                // single read returned at least as many bytes as the reply's byte 5 announces; a
                // shorter read ends in "Unknown message!".
                Byte[] out_buffer = new Byte[32];
                // Poll also returns true when the panel has closed the connection. Receive then
                // returns 0, which fails the ret check below and shows "Receive error!".
                var ret = tcpClient.Client.Receive(out_buffer);
                if (ret >= Definitions.HEADER_SIZE && out_buffer[0] == Definitions.PREAMBULE_0 && out_buffer[1] == Definitions.PREAMBULE_1 && out_buffer[2] == Definitions.PREAMBULE_2 && out_buffer[3] == Definitions.PREAMBULE_3)
                {
                    // A time reply is 13 bytes long. It uses the same positions the set handler
                    // writes: day at 6, month at 7, year since 2000 at 8, day of week at 9 (not
                    // shown here), then hour, minute and second at 10 to 12.
                    if (out_buffer[4] == GetTime.GetTimeResponseId && out_buffer[5] == 13 && ret >= out_buffer[5])
                    {
                        int day = out_buffer[6];
                        int month = out_buffer[7];
                        int year = out_buffer[8];
                        int hour = out_buffer[10];
                        int minute = out_buffer[11];
                        int second = out_buffer[12];

                        // D2 pads every field to two digits. For example, bytes 7, 9, 4 followed
                        // by 8, 5, 0 give "Time: 07/09/04 08:05:00".
                        string str = "Time:";
                        str += " " + day.ToString("D2");
                        str += "/" + month.ToString("D2");
                        str += "/" + year.ToString("D2");
                        str += " " + hour.ToString("D2");
                        str += ":" + minute.ToString("D2");
                        str += ":" + second.ToString("D2");

                        // The result goes to timeLabel, not to the info box, so no set handler
                        // ever reads it back.
                        timeLabel.Text = str;
                    }
                    else
                        MessageBox.Show("Unknown message!");
                }
                else
                    MessageBox.Show("Receive error!");
            }
            else //timeout
                MessageBox.Show("Receive timeout!");
        }
        //-----------------------------------------------------------------------
        private void setTimeButton_Click(object sender, EventArgs e)
        {
            //device connected?
            if (tcpClient == null || tcpClient.Connected == false)
                return;

            DateTime date;
            // The mask 00/00/00 00:00:00 and nowButton_Click both fill in dd/MM/yy, whatever the
            // culture's date order; '/' and ':' are the mask culture's separators.
            bool result = DateTime.TryParseExact(timeMaskedTextBox.Text, "dd/MM/yy HH:mm:ss", timeMaskedTextBox.Culture, System.Globalization.DateTimeStyles.None, out date);
            // Parsing fails for a partly filled mask or an impossible value such as 31/02. Only
            // the message box is shown then, and nothing is sent.
            if (result == false)
            {
                MessageBox.Show("Please Enter A Valid DateTime!");
                return;
            }

            //Set Time (tHead = 0x64)
            Byte[] buffer = new Byte[13];
            buffer[0] = Definitions.PREAMBULE_0; //Fixed Character
            buffer[1] = Definitions.PREAMBULE_1; //Fixed Character
            buffer[2] = Definitions.PREAMBULE_2; //Fixed Character
            buffer[3] = Definitions.PREAMBULE_3; //Fixed Character
            buffer[4] = SetTime.SetTimeId; //tHead
            // 0x0D is 13: bytes 0 to 5 hold the header and bytes 6 to 12 hold the seven date and
            // time fields.
            buffer[5] = 0x0D; //length

            buffer[6] = (Byte)date.Day;
            buffer[7] = (Byte)date.Month;
            // The year is sent as an offset from 2000, so 2024 goes out as 24. The get handler
            // prints this byte back as the two-digit year.
            buffer[8] = (Byte)(date.Year - 2000);
            // DayOfWeek counts from Sunday = 0 to Saturday = 6. The panel receives it at index 9,
            // which the get handler skips.
            buffer[9] = (Byte)date.DayOfWeek;
            buffer[10] = (Byte)date.Hour;
            buffer[11] = (Byte)date.Minute;
            buffer[12] = (Byte)date.Second;


            //SendToServer
            tcpClient.Client.Send(buffer);

            //wait 3s for response
            if (tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
            {
                // A successful reply is just a header: SetTimeResponseId with length HEADER_SIZE
                // and no payload.
                Byte[] out_buffer = new Byte[32];
                var ret = tcpClient.Client.Receive(out_buffer);
                if (ret >= Definitions.HEADER_SIZE && out_buffer[0] == Definitions.PREAMBULE_0 && out_buffer[1] == Definitions.PREAMBULE_1 && out_buffer[2] == Definitions.PREAMBULE_2 && out_buffer[3] == Definitions.PREAMBULE_3)
                {
                    if (out_buffer[4] == SetTime.SetTimeResponseId && out_buffer[5] == Definitions.HEADER_SIZE && ret >= out_buffer[5])
                    {
                        MessageBox.Show("Ok!");
                    }
                    else
                        MessageBox.Show("Unknown message!");
                }
                else
                    MessageBox.Show("Receive error!");
            }
            else //timeout
                MessageBox.Show("Receive timeout!");
        }

        /// <summary>
        /// Sends the same 0x60 request as getDeviceInfoButton_Click and applies the same checks,
        /// but returns only the 8-character name and never shows a message box. string.Empty comes
        /// back when the client is not connected, when the 3 s poll times out, or when the reply
        /// fails any check. It still blocks the calling thread for up to 3 s.
        /// </summary>
        public string getDeviceFirmwareInfo()
        {
	        string deviceFirmware = string.Empty;

	        //device connected?
	        if (tcpClient == null || tcpClient.Connected == false)
		        return deviceFirmware;

	        //Get Device And Firmware Info (tHead = 0x60)
	        byte []buffer = new byte[Definitions.HEADER_SIZE];
	        buffer[0] = Definitions.PREAMBULE_0; //Fixed Character
	        buffer[1] = Definitions.PREAMBULE_1; //Fixed Character
	        buffer[2] = Definitions.PREAMBULE_2; //Fixed Character
	        buffer[3] = Definitions.PREAMBULE_3; //Fixed Character
	        buffer[4] = 0x60; //tHead
	        buffer[5] = Definitions.HEADER_SIZE; //length

	        //SendToServer
	        tcpClient.Client.Send(buffer);
	        //wait 3s for response
	        if (tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
	        {
		        byte[] out_buffer = new byte[32];
		        var ret = tcpClient.Client.Receive(out_buffer);
		        if (ret >= Definitions.HEADER_SIZE && out_buffer[0] == Definitions.PREAMBULE_0 && out_buffer[1] == Definitions.PREAMBULE_1 && out_buffer[2] == Definitions.PREAMBULE_2 && out_buffer[3] == Definitions.PREAMBULE_3)
		        {
			        // 25 is the 6-byte header, the 8 name bytes at 6 to 13, three one-byte counts
			        // at 14 to 16, and counts of 2, 2 and 4 bytes at 17 to 24.
			        if (out_buffer[4] == 0xA0 && out_buffer[5] == 25 && ret >= out_buffer[5])
			        {
				        string sName = string.Empty;
				        for (int i = 0; i < 8; i++)
				        {
					        // Each byte becomes one char, with zero padding turned into a space,
					        // so the name is always 8 characters long; for example, "ABC" followed
					        // by five zeros becomes "ABC" and five spaces.
					        char c = (char)out_buffer[6 + i];
					        if (c == 0) c = ' ';
					        sName += c.ToString();
				        }
				        deviceFirmware = sName;
			        }
		        }
	        }

	        return deviceFirmware;
        }
        //-----------------------------------------------------------------------
        private void getDeviceInfoButton_Click(object sender, EventArgs e)
        {
            //device connected?
            if (tcpClient == null || tcpClient.Connected == false)
                return;

            //Get Device And Firmware Info (tHead = 0x60)
            byte[] buffer = new byte[Definitions.HEADER_SIZE];
            buffer[0] = Definitions.PREAMBULE_0; //Fixed Character
            buffer[1] = Definitions.PREAMBULE_1; //Fixed Character
            buffer[2] = Definitions.PREAMBULE_2; //Fixed Character
            buffer[3] = Definitions.PREAMBULE_3; //Fixed Character
            buffer[4] = 0x60; //tHead
            buffer[5] = Definitions.HEADER_SIZE; //length

            //SendToServer
            tcpClient.Client.Send(buffer);
            //wait 3s for response
            if (tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
            {
                byte[] out_buffer = new byte[32];
                var ret = tcpClient.Client.Receive(out_buffer);
                if (ret >= Definitions.HEADER_SIZE && out_buffer[0] == Definitions.PREAMBULE_0 && out_buffer[1] == Definitions.PREAMBULE_1 && out_buffer[2] == Definitions.PREAMBULE_2 && out_buffer[3] == Definitions.PREAMBULE_3)
                {
                    // The reply checks are the same as in getDeviceFirmwareInfo: code 0xA0 and
                    // length 25. This handler reports each failure in a message box instead of
                    // returning an empty string.
                    if (out_buffer[4] == 0xA0 && out_buffer[5] == 25 && ret >= out_buffer[5])
                    {
                        string sName = "";
                        for (int i = 0; i < 8; i++)
                        {
                            char c = (char)out_buffer[6 + i];
                            if (c == 0) c = ' ';
                            sName += c.ToString();
                        }

                        // BitConverter reads in the host byte order, which is little-endian on x86
                        // and x64, so bytes 0x0C 0x00 at 17 and 18 give 12. The three counts end
                        // at index 24, exactly the announced length.
                        UInt16 id_count = BitConverter.ToUInt16(out_buffer, 17);
                        UInt16 group_count = BitConverter.ToUInt16(out_buffer, 19);
                        // The log count is read as a signed 32-bit value, so a value with the top
                        // bit set prints as a negative number.
                        int log_count = BitConverter.ToInt32(out_buffer, 21);

                        // These lines are for display only. No set handler scans for these keys.
                        writeInfo(string.Format("DEVICE_AND_FIRMWARE_INFO:{0}", sName));
                        writeInfo("READER_COUNT:" + out_buffer[14]);
                        writeInfo("RELAY_COUNT:" + out_buffer[15]);
                        writeInfo("ISO_COUNT:" + out_buffer[16]);
                        writeInfo("ID_COUNT:" + id_count);
                        writeInfo("GROUP_COUNT:" + group_count);
                        writeInfo("LOG_COUNT:" + log_count);
                    }
                    else
                        MessageBox.Show("Unknown message!");
                }
                else
                    MessageBox.Show("Receive error!");
            }
            else //timeout
                MessageBox.Show("Receive timeout!");
        }
        //-----------------------------------------------------------------------
        private void getDeviceSettingsButton_Click(object sender, EventArgs e)
        {
            //device connected?
            if (tcpClient == null || tcpClient.Connected == false)
                return;

            //Get Device Settings(tHead = 0x61)
            byte[] buffer = new byte[Definitions.HEADER_SIZE];
            buffer[0] = Definitions.PREAMBULE_0; //Fixed Character
            buffer[1] = Definitions.PREAMBULE_1; //Fixed Character
            buffer[2] = Definitions.PREAMBULE_2; //Fixed Character
            buffer[3] = Definitions.PREAMBULE_3; //Fixed Character
            buffer[4] = 0x61; //tHead
            buffer[5] = Definitions.HEADER_SIZE; //length

            //SendToServer
            tcpClient.Client.Send(buffer);
            //wait 3s for response
            if (tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
            {
                byte[] out_buffer = new byte[32];
                var ret = tcpClient.Client.Receive(out_buffer);
                if (ret >= Definitions.HEADER_SIZE && out_buffer[0] == Definitions.PREAMBULE_0 && out_buffer[1] == Definitions.PREAMBULE_1 && out_buffer[2] == Definitions.PREAMBULE_2 && out_buffer[3] == Definitions.PREAMBULE_3)
                {
                    // 17 is the 6-byte header plus eleven one-byte settings at 6 to 16, in the
                    // same order the set handler sends them back.
                    if (out_buffer[4] == 0xA1 && out_buffer[5] == 17 && ret >= out_buffer[5])
                    {
                        // The key text, colon included, must stay identical to the strs array in
                        // setDeviceSettingsButton_Click, because the set handler finds its values
                        // by searching the box for these printed keys.
                        writeInfo("broadcast_log_online_valid:" + out_buffer[6]);
                        writeInfo("broadcast_log_period_valid:" + out_buffer[7]);
                        writeInfo("broadcast_io_online_valid:" + out_buffer[8]);
                        writeInfo("broadcast_io_period_valid:" + out_buffer[9]);
                        writeInfo("broadcast_undefined_id:" + out_buffer[10]);
                        writeInfo("log_undefined_id:" + out_buffer[11]);
                        writeInfo("same_id_read_timeout:" + out_buffer[12]);
                        writeInfo("level_limit_relay:" + out_buffer[13]);
                        writeInfo("level_limit_duration:" + out_buffer[14]);
                        writeInfo("uart_type:" + out_buffer[15]);
                        // The last byte is shown signed, so 0xFE prints as -2. The set handler
                        // accepts -128 to 127 and casts the value back to the same byte.
                        writeInfo("credit_display_multiplier:" + (sbyte)out_buffer[16]);
                    }
                    else
                        MessageBox.Show("Unknown message!");
                }
                else
                    MessageBox.Show("Receive error!");
            }
            else //timeout
                MessageBox.Show("Receive timeout!");
        }
        //-----------------------------------------------------------------------
        private void setDeviceSettingsButton_Click(object sender, EventArgs e)
        {
            //device connected?
            if (tcpClient == null || tcpClient.Connected == false)
                return;

            // -1 means "not found": it stays when no line carries the key or when nothing follows
            // the colon. The six 0/1 flags and uart_type are rejected at -1.
            // credit_display_multiplier starts at -1000 instead, because -1 is a valid signed
            // value for it.
            int broadcast_log_online_valid = -1;
            int broadcast_log_period_valid = -1;
            int broadcast_io_online_valid = -1;
            int broadcast_io_period_valid = -1;
            int broadcast_undefined_id = -1;
            int log_undefined_id = -1;
            int same_id_read_timeout = -1;
            int level_limit_relay = -1;
            int level_limit_duration = -1;
            int uart_type = -1;
            int credit_display_multiplier = -1000;

            // A key's position in this array selects the variable in the if-chain below, so the
            // array order and the chain must stay matched.
            string[] strs = { "broadcast_log_online_valid:", "broadcast_log_period_valid:", "broadcast_io_online_valid:", "broadcast_io_period_valid:",
                "broadcast_undefined_id:", "log_undefined_id:", "same_id_read_timeout:", "level_limit_relay:", "level_limit_duration:",
                    "uart_type:", "credit_display_multiplier:"};


            // The whole box is scanned, so when a key appears on several lines, for example after
            // two gets in a row, the value from the last line wins.
            for (int i = 0; i < infoRichTextBox.Lines.Length; i++)
            {
                string line = infoRichTextBox.Lines[i];

                for (int j = 0; j < strs.Length; j++)
                {
                    // IndexOf finds the key anywhere in the line, past the timestamp. No key in
                    // this array occurs inside another, so the break after the first hit cannot
                    // steal a line meant for a different key.
                    int x = line.IndexOf(strs[j]);
                    if (x >= 0)
                    {
                        // The value is the rest of the line: "...broadcast_io_online_valid:1"
                        // yields "1". Convert.ToInt32 tolerates surrounding spaces but throws on
                        // any other text, which leaves the handler before anything is sent.
                        string val = line.Substring(x + strs[j].Length);

                        if (val.Length > 0)
                        {
                            if (j == 0) broadcast_log_online_valid = Convert.ToInt32(val);
                            else if (j == 1) broadcast_log_period_valid = Convert.ToInt32(val);
                            else if (j == 2) broadcast_io_online_valid = Convert.ToInt32(val);
                            else if (j == 3) broadcast_io_period_valid = Convert.ToInt32(val);
                            else if (j == 4) broadcast_undefined_id = Convert.ToInt32(val);
                            else if (j == 5) log_undefined_id = Convert.ToInt32(val);
                            else if (j == 6) same_id_read_timeout = Convert.ToInt32(val);
                            else if (j == 7) level_limit_relay = Convert.ToInt32(val);
                            else if (j == 8) level_limit_duration = Convert.ToInt32(val);
                            else if (j == 9) uart_type = Convert.ToInt32(val);
                            else if (j == 10) credit_display_multiplier = Convert.ToInt32(val);
                        }

                        break;
                    }
                }
            }

            // Only the six flags, uart_type and the signed multiplier are checked here.
            // same_id_read_timeout and the two level_limit values go out whatever they hold.
            if ((broadcast_log_online_valid == 0 || broadcast_log_online_valid == 1) &&
                (broadcast_log_period_valid == 0 || broadcast_log_period_valid == 1) &&
                (broadcast_io_online_valid == 0 || broadcast_io_online_valid == 1) &&
                (broadcast_io_period_valid == 0 || broadcast_io_period_valid == 1) &&
                (broadcast_undefined_id == 0 || broadcast_undefined_id == 1) &&
                (log_undefined_id == 0 || log_undefined_id == 1) &&
                (uart_type != -1) &&
                (credit_display_multiplier >= -128 && credit_display_multiplier <= 127))
            {
                //Set Device Settings (tHead = 0x62)
                byte[] buffer = new byte[17];
                buffer[0] = Definitions.PREAMBULE_0; //Fixed Character
                buffer[1] = Definitions.PREAMBULE_1; //Fixed Character
                buffer[2] = Definitions.PREAMBULE_2; //Fixed Character
                buffer[3] = Definitions.PREAMBULE_3; //Fixed Character
                buffer[4] = 0x62; //tHead
                // 0x11 is 17, the same length and field layout as the get reply, so values printed
                // by the get and left unedited travel back byte for byte.
                buffer[5] = 0x11; //length
                buffer[6] = (byte)broadcast_log_online_valid;
                buffer[7] = (byte)broadcast_log_period_valid;
                buffer[8] = (byte)broadcast_io_online_valid;
                buffer[9] = (byte)broadcast_io_period_valid;
                buffer[10] = (byte)broadcast_undefined_id;
                buffer[11] = (byte)log_undefined_id;
                // These three fields are not range-checked. The byte cast keeps the low 8 bits, so
                // a missing line (-1) is sent as 255 and an entry of 300 is sent as 44.
                buffer[12] = (byte)same_id_read_timeout;
                buffer[13] = (byte)level_limit_relay;
                buffer[14] = (byte)level_limit_duration;
                buffer[15] = (byte)uart_type;
                // Cast from the signed entry: -2 becomes 0xFE, the byte the get handler printed as
                // -2.
                buffer[16] = (byte)credit_display_multiplier;

                //SendToServer
                tcpClient.Client.Send(buffer);
                //wait 3s for response
                if (tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
                {
                    byte[] out_buffer = new byte[32];
                    var ret = tcpClient.Client.Receive(out_buffer);
                    if (ret >= Definitions.HEADER_SIZE && out_buffer[0] == Definitions.PREAMBULE_0 && out_buffer[1] == Definitions.PREAMBULE_1 && out_buffer[2] == Definitions.PREAMBULE_2 && out_buffer[3] == Definitions.PREAMBULE_3)
                    {
                        // Success is a header-only reply with code 0xA2. Any other code or length
                        // shows "Unknown message!".
                        if (out_buffer[4] == 0xA2 && out_buffer[5] == Definitions.HEADER_SIZE && ret >= out_buffer[5])
                        {
                            MessageBox.Show("Ok!");
                        }
                        else
                            MessageBox.Show("Unknown message!");
                    }
                    else
                        MessageBox.Show("Receive error!");
                }
                else //timeout
                    MessageBox.Show("Receive timeout!");
            }
            else
                MessageBox.Show("Wrong entry. Please enter value 0 or 1!");
        }
        //-----------------------------------------------------------------------
        private void getDeviceSettings2Button_Click(object sender, EventArgs e)
        {
            //device connected?
            if (tcpClient == null || tcpClient.Connected == false)
                return;

            //Get Device Settings2 (tHead = 0x93)
            byte[] buffer = new byte[Definitions.HEADER_SIZE];
            buffer[0] = Definitions.PREAMBULE_0; //Fixed Character
            buffer[1] = Definitions.PREAMBULE_1; //Fixed Character
            buffer[2] = Definitions.PREAMBULE_2; //Fixed Character
            buffer[3] = Definitions.PREAMBULE_3; //Fixed Character
            buffer[4] = 0x93; //tHead
            buffer[5] = Definitions.HEADER_SIZE; //length

            //SendToServer
            tcpClient.Client.Send(buffer);
            //wait 3s for response
            if (tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
            {
                // 64 bytes, because this reply is 38 bytes long and would not fit in the 32-byte
                // buffer the other handlers use.
                byte[] out_buffer = new byte[64];
                var ret = tcpClient.Client.Receive(out_buffer);
                if (ret >= Definitions.HEADER_SIZE && out_buffer[0] == Definitions.PREAMBULE_0 && out_buffer[1] == Definitions.PREAMBULE_1 && out_buffer[2] == Definitions.PREAMBULE_2 && out_buffer[3] == Definitions.PREAMBULE_3)
                {
                    // Reply layout in the 38 bytes: flags at 6 to 8, the IPv4 address at 9 to 12
                    // in dotted order, display_type at 13, a 16-byte name at 14 to 29, button_type
                    // and two flags at 30 to 32, and a 5-byte master card at 33 to 37.
                    if (out_buffer[4] == 0xD3 && out_buffer[5] == 38 && ret >= out_buffer[5])
                    {
                        string sName = string.Empty;
                        for (int i = 0; i < 16; i++)
                        {
                            // Zero padding in the name becomes spaces. When the set handler reads
                            // the name back, it keeps those spaces and sends them as 0x20 bytes
                            // rather than zeros.
                            char c = (char)out_buffer[14 + i];
                            if (c == 0) c = ' ';
                            sName += c.ToString();
                        }

                        string masterCard = string.Empty;
                        // The master card is printed in either hex or decimal depending on the
                        // checkbox. The set handler parses it according to the checkbox state at
                        // that moment, so the box must not be toggled between the get and the set.
                        if (getHexDataCheckBoxChecked())
                        {
                            // In hex mode the five card bytes are printed from offset 33 up to
                            // 37, most significant first as the set handler sends them, two hex
                            // digits each, so the output is always 10 characters.
                            byte[] temp = new byte[5];
                            temp[0] = out_buffer[33];
                            temp[1] = out_buffer[34];
                            temp[2] = out_buffer[35];
                            temp[3] = out_buffer[36];
                            temp[4] = out_buffer[37];
                            masterCard = BitConverter.ToString(temp).Replace("-", "");
                        }
                        else
                        {
                            // The five card bytes are reversed into the low end of a zeroed
                            // little-endian 8-byte buffer, so the value ranges from 0 to
                            // 1099511627775 and is never negative. For example, 00 49 96 02 D2 at
                            // 33 to 37 gives 1234567890.
                            byte[] temp = new byte[8];
                            Array.Clear(temp, 0, temp.Length);
                            temp[0] = out_buffer[37];
                            temp[1] = out_buffer[36];
                            temp[2] = out_buffer[35];
                            temp[3] = out_buffer[34];
                            temp[4] = out_buffer[33];
                            masterCard = BitConverter.ToInt64(temp, 0).ToString();
                        }

                        writeInfo("access_valid:" + out_buffer[6]);
                        writeInfo("access_all_id:" + out_buffer[7]);
                        writeInfo("server_ip_valid:" + out_buffer[8]);
                        // Bytes 9 to 12 are printed in order as a dotted address. The set handler
                        // parses this text back with IPAddress.Parse.
                        writeInfo("server_ip:" + out_buffer[9] + "." + out_buffer[10] + "." + out_buffer[11] + "." + out_buffer[12]);
                        writeInfo("display_type:" + out_buffer[13]);
                        writeInfo("name:" + sName);
                        writeInfo("button_type:" + out_buffer[30]);
                        writeInfo("button_card_mode_valid:" + out_buffer[31]);
                        writeInfo("master_card_mode_valid:" + out_buffer[32]);
                        writeInfo("masterCard:" + masterCard);
                    }
                    else
                        MessageBox.Show("Unknown message!");
                }
                else
                    MessageBox.Show("Receive error!");
            }
            else //timeout
                MessageBox.Show("Receive timeout!");
        }
        //-----------------------------------------------------------------------
        private void setDeviceSettings2Button_Click(object sender, EventArgs e)
        {
            //device connected?
            if (tcpClient == null || tcpClient.Connected == false)
                return;

            // -1 marks a missing value and is rejected for the flags and display_type; a null ip
            // is rejected too. button_Type is not checked, so a missing line sends 255.
            int access_valid = -1;
            int access_all_id = -1;
            int server_ip_valid = -1;
            byte[] ip = null;
            int display_type = -1;
            string name = string.Empty;
            int button_Type = -1;
            int button_CardModeValid = -1;
            int master_CardModeValid = -1;
            string masterCard = string.Empty;

            string[] strs = { "access_valid:", "access_all_id:", "server_ip_valid:", "server_ip:", "display_type:", 
                "name:", "button_type:", "button_card_mode_valid:", "master_card_mode_valid:", "masterCard:"};


            for (int i = 0; i < infoRichTextBox.Lines.Length; i++)
            {
                string line = infoRichTextBox.Lines[i];

                for (int j = 0; j < strs.Length; j++)
                {
                    int x = line.IndexOf(strs[j]);
                    if (x >= 0)
                    {
                        // The name and masterCard values are kept as raw text, spaces included.
                        // The server_ip text goes through IPAddress.Parse, which throws on
                        // malformed text before anything is sent.
                        string val = line.Substring(x + strs[j].Length);

                        if (val.Length > 0)
                        {
                            if (j == 0) access_valid = Convert.ToInt32(val);
                            else if (j == 1) access_all_id = Convert.ToInt32(val);
                            else if (j == 2) server_ip_valid = Convert.ToInt32(val);
                            else if (j == 3) ip = System.Net.IPAddress.Parse(val).GetAddressBytes();
                            else if (j == 4) display_type = Convert.ToInt32(val);
                            else if (j == 5) name = val;
                            else if (j == 6) button_Type = Convert.ToInt32(val);
                            else if (j == 7) button_CardModeValid = Convert.ToInt32(val);
                            else if (j == 8) master_CardModeValid = Convert.ToInt32(val);
                            else if (j == 9) masterCard = val;
                        }

                        break;
                    }
                }
            }

            // GetAddressBytes returns 4 bytes only for an IPv4 address, so Length == 4 rejects
            // IPv6 input. The cast in the parse chain never range-checks display_type beyond the 0
            // to 255 test here.
            if ((access_valid == 0 || access_valid == 1) &&
                (access_all_id == 0 || access_all_id == 1) &&
                (server_ip_valid == 0 || server_ip_valid == 1) &&
                (ip != null && ip.Length == 4 && ip[0] >= 0 && ip[0] <= 255 && ip[1] >= 0 && ip[1] <= 255 && ip[2] >= 0 && ip[2] <= 255 && ip[3] >= 0 && ip[3] <= 255) &&
                (display_type >= 0 && display_type <= 255) &&
                (button_CardModeValid == 0 || button_CardModeValid == 1) &&
                (master_CardModeValid == 0 || master_CardModeValid == 1))
            {
                //Set Device Settings2 (tHead = 0x94)
                byte[] buffer = new byte[38];
                buffer[0] = Definitions.PREAMBULE_0; //Fixed Character
                buffer[1] = Definitions.PREAMBULE_1; //Fixed Character
                buffer[2] = Definitions.PREAMBULE_2; //Fixed Character
                buffer[3] = Definitions.PREAMBULE_3; //Fixed Character
                buffer[4] = 0x94; //tHead
                // 0x26 is 38, matching the get reply's length and layout so an unedited round trip
                // sends the same bytes.
                buffer[5] = 0x26; //length

                buffer[6] = (byte)access_valid;
                buffer[7] = (byte)access_all_id;
                buffer[8] = (byte)server_ip_valid;
                buffer[9] = ip[0];
                buffer[10] = ip[1];
                buffer[11] = ip[2];
                buffer[12] = ip[3];
                buffer[13] = (byte)display_type;
                // Encoding.ASCII turns non-ASCII characters into '?'. Names longer than 16 bytes
                // are cut, shorter ones are zero-filled, and a missing name line sends 16 zeros.
                byte[] nameBytes = Encoding.ASCII.GetBytes(name);
                for (int i = 0; i < 16; i++)
                {
                    if (i < nameBytes.Length)
                        buffer[14 + i] = nameBytes[i];
                    else
                        buffer[14 + i] = 0;
                }
                buffer[30] = (byte)button_Type;
                buffer[31] = (byte)button_CardModeValid;
                buffer[32] = (byte)master_CardModeValid;

                // Hex mode takes the first 10 characters two at a time into bytes 33 to 37 in
                // order, so "00499602D2" becomes 00 49 96 02 D2. Fewer than 10 characters makes
                // Substring throw, non-hex text makes Convert.ToByte throw, and any characters
                // past the tenth are ignored.
                if (getHexDataCheckBoxChecked())
                {
                    buffer[33] = Convert.ToByte(masterCard.Substring(0, 2), 16);
                    buffer[34] = Convert.ToByte(masterCard.Substring(2, 2), 16);
                    buffer[35] = Convert.ToByte(masterCard.Substring(4, 2), 16);
                    buffer[36] = Convert.ToByte(masterCard.Substring(6, 2), 16);
                    buffer[37] = Convert.ToByte(masterCard.Substring(8, 2), 16);
                }
                else
                {
                    // Decimal mode parses a UInt64, takes its five low bytes in little-endian
                    // order and writes them most significant first. For example, 1234567890 =
                    // 0x499602D2 is sent as 00 49 96 02 D2. Bits above 2^40 are dropped, and
                    // negative or non-numeric text throws.
                    byte[] temp = BitConverter.GetBytes(Convert.ToUInt64(masterCard));
                    buffer[33] = temp[4];
                    buffer[34] = temp[3];
                    buffer[35] = temp[2];
                    buffer[36] = temp[1];
                    buffer[37] = temp[0];
                }

                //SendToServer
                tcpClient.Client.Send(buffer);
                //wait 3s for response
                if (tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
                {
                    byte[] out_buffer = new byte[32];
                    var ret = tcpClient.Client.Receive(out_buffer);
                    if (ret >= Definitions.HEADER_SIZE && out_buffer[0] == Definitions.PREAMBULE_0 && out_buffer[1] == Definitions.PREAMBULE_1 && out_buffer[2] == Definitions.PREAMBULE_2 && out_buffer[3] == Definitions.PREAMBULE_3)
                    {
                        // Success is a header-only reply with code 0xD4.
                        if (out_buffer[4] == 0xD4 && out_buffer[5] == Definitions.HEADER_SIZE && ret >= out_buffer[5])
                        {
                            MessageBox.Show("Ok!");
                        }
                        else
                            MessageBox.Show("Unknown message!");
                    }
                    else
                        MessageBox.Show("Receive error!");
                }
                else //timeout
                    MessageBox.Show("Receive timeout!");
            }
            else
                MessageBox.Show("Wrong entry. Please enter value 0 or 1!");
        }
        //-----------------------------------------------------------------------
        private void getDeviceSettings3Button_Click(object sender, EventArgs e)
        {
            //device connected?
            if (tcpClient == null || tcpClient.Connected == false)
                return;

            //Get Device Settings3 (tHead = 0x99)
            byte[] buffer = new byte[Definitions.HEADER_SIZE];
            buffer[0] = Definitions.PREAMBULE_0; //Fixed Character
            buffer[1] = Definitions.PREAMBULE_1; //Fixed Character
            buffer[2] = Definitions.PREAMBULE_2; //Fixed Character
            buffer[3] = Definitions.PREAMBULE_3; //Fixed Character
            buffer[4] = 0x99; //tHead
            buffer[5] = Definitions.HEADER_SIZE; //length

            //SendToServer
            tcpClient.Client.Send(buffer);
            //wait 3s for response
            if (tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
            {
                byte[] out_buffer = new byte[64];
                var ret = tcpClient.Client.Receive(out_buffer);
                if (ret >= Definitions.HEADER_SIZE && out_buffer[0] == Definitions.PREAMBULE_0 && out_buffer[1] == Definitions.PREAMBULE_1 && out_buffer[2] == Definitions.PREAMBULE_2 && out_buffer[3] == Definitions.PREAMBULE_3)
                {
                    // The reply is 44 bytes long, but only bytes 6 to 21 are decoded; the rest of
                    // the frame is not printed.
                    if (out_buffer[4] == 0xD9 && out_buffer[5] == 44 && ret >= out_buffer[5])
                    {
                        // Each port is a 16-bit value in host byte order. For example, bytes 34 26
                        // read as 0x2634, which is 9780.
                        UInt16 server_port = BitConverter.ToUInt16(out_buffer, 6);
                        UInt16 client_port = BitConverter.ToUInt16(out_buffer, 8);
                        UInt16 udp_port = BitConverter.ToUInt16(out_buffer, 10);

                        writeInfo("server_port:" + server_port);
                        writeInfo("client_port:" + client_port);
                        writeInfo("udp_port:" + udp_port);
                        // The remaining settings are one byte each, at 12 to 21. They are printed
                        // in the order the set handler writes them back.
                        writeInfo("relay_multiplier:" + out_buffer[12]);
                        writeInfo("iso_multiplier:" + out_buffer[13]);
                        writeInfo("card_data_as_id:" + out_buffer[14]);
                        writeInfo("connection_period:" + out_buffer[15]);
                        writeInfo("mifare_wieg26:" + out_buffer[16]);
                        writeInfo("close_connection:" + out_buffer[17]);
                        writeInfo("uart_begin_char:" + out_buffer[18]);
                        writeInfo("uart_end_char:" + out_buffer[19]);
                        writeInfo("uart_data_len:" + out_buffer[20]);
                        writeInfo("rdm6300_mode:" + out_buffer[21]);
                    }
                    else
                        MessageBox.Show("Unknown message!");
                }
                else
                    MessageBox.Show("Receive error!");
            }
            else //timeout
                MessageBox.Show("Receive timeout!");
        }
        //-----------------------------------------------------------------------
        private void setDeviceSettings3Button_Click(object sender, EventArgs e)
        {
            //device connected?
            if (tcpClient == null || tcpClient.Connected == false)
                return;

            // The ports and multipliers default to 0, which the checks below reject, so their
            // lines must be present. connection_period, mifare_wieg26, close_connection and the
            // three uart values pass at 0, so a missing line sends 0. card_data_as_id (-10) and
            // rdm6300_mode (-1) must be present.
            int server_port = 0;
            int client_port = 0;
            int udp_port = 0;
            int relay_multiplier = 0;
            int iso_multiplier = 0;
            int card_data_as_id = -10;
            int connection_period = 0;
            int mifare_wieg26 = 0;
            int close_connection = 0;
            int uart_begin_char = 0;
            int uart_end_char = 0;
            int uart_data_len = 0;
            int rdm6300_mode = -1;

            string[] strs = { "server_port:", "client_port:", "udp_port:", "relay_multiplier:", "iso_multiplier:", 
                "card_data_as_id:", "connection_period:", "mifare_wieg26:", "close_connection:", "uart_begin_char:",
                    "uart_end_char:", "uart_data_len:", "rdm6300_mode:"};


            // Scanned the same way as the other set handlers: the last matching line wins, and a
            // non-numeric value throws before anything is sent.
            for (int i = 0; i < infoRichTextBox.Lines.Length; i++)
            {
                string line = infoRichTextBox.Lines[i];

                for (int j = 0; j < strs.Length; j++)
                {
                    int x = line.IndexOf(strs[j]);
                    if (x >= 0)
                    {
                        string val = line.Substring(x + strs[j].Length);

                        if (val.Length > 0)
                        {
                            if (j == 0) server_port = Convert.ToInt32(val);
                            else if (j == 1) client_port = Convert.ToInt32(val);
                            else if (j == 2) udp_port = Convert.ToInt32(val);
                            else if (j == 3) relay_multiplier = Convert.ToInt32(val);
                            else if (j == 4) iso_multiplier = Convert.ToInt32(val);
                            else if (j == 5) card_data_as_id = Convert.ToInt32(val);
                            else if (j == 6) connection_period = Convert.ToInt32(val);
                            else if (j == 7) mifare_wieg26 = Convert.ToInt32(val);
                            else if (j == 8) close_connection = Convert.ToInt32(val);
                            else if (j == 9) uart_begin_char = Convert.ToInt32(val);
                            else if (j == 10) uart_end_char = Convert.ToInt32(val);
                            else if (j == 11) uart_data_len = Convert.ToInt32(val);
                            else if (j == 12) rdm6300_mode = Convert.ToInt32(val);
                        }

                        break;
                    }
                }
            }

            // Ports must lie between 5000 and 65000. connection_period and the uart values are
            // only required to be at least 0, and their byte cast keeps the low 8 bits, so 256 is
            // sent as 0.
            if ((server_port >= 5000 && server_port <= 65000) &&
                (client_port >= 5000 && client_port <= 65000) &&
                (udp_port >= 5000 && udp_port <= 65000) &&
                (relay_multiplier != 0) && (iso_multiplier != 0) &&
                (card_data_as_id == 0 || card_data_as_id == 1) &&
                (connection_period >= 0) &&
                (mifare_wieg26 == 0 || mifare_wieg26 == 1) &&
                (close_connection == 0 || close_connection == 1) &&
                (uart_begin_char >= 0) && (uart_end_char >= 0) && (uart_data_len >= 0) &&
                (rdm6300_mode == 0 || rdm6300_mode == 1))
            {
                // Ports within the checked range fit a ushort exactly. GetBytes yields host-order
                // bytes, which is the same order the get handler's ToUInt16 reads, so 9780 goes
                // out as 34 26.
                byte[] server_portBytes = BitConverter.GetBytes((ushort)server_port);
                byte[] client_portBytes = BitConverter.GetBytes((ushort)client_port);
                byte[] udp_portBytes = BitConverter.GetBytes((ushort)udp_port);

                // 44 bytes, the same length as the get reply. Bytes 22 to 43 stay zero.
                byte []buffer = new byte[44];
                Array.Clear(buffer, 0, buffer.Length);
                buffer[0] = Definitions.PREAMBULE_0; //Fixed Character
                buffer[1] = Definitions.PREAMBULE_1; //Fixed Character
                buffer[2] = Definitions.PREAMBULE_2; //Fixed Character
                buffer[3] = Definitions.PREAMBULE_3; //Fixed Character
                buffer[4] = 0x9A; //tHead
                buffer[5] = 0x2C; //length

                buffer[6] = server_portBytes[0];
                buffer[7] = server_portBytes[1];
                buffer[8] = client_portBytes[0];
                buffer[9] = client_portBytes[1];
                buffer[10] = udp_portBytes[0];
                buffer[11] = udp_portBytes[1];
                buffer[12] = (byte)relay_multiplier;
                buffer[13] = (byte)iso_multiplier;
                buffer[14] = (byte)card_data_as_id;
                buffer[15] = (byte)connection_period;
                buffer[16] = (byte)mifare_wieg26;
                buffer[17] = (byte)close_connection;
                buffer[18] = (byte)uart_begin_char;
                buffer[19] = (byte)uart_end_char;
                buffer[20] = (byte)uart_data_len;
                buffer[21] = (byte)rdm6300_mode;

                //SendToServer
                tcpClient.Client.Send(buffer);
                //wait 3s for response
                if (tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
                {
                    byte[] out_buffer = new byte[32];
                    var ret = tcpClient.Client.Receive(out_buffer);
                    if (ret >= Definitions.HEADER_SIZE && out_buffer[0] == Definitions.PREAMBULE_0 && out_buffer[1] == Definitions.PREAMBULE_1 && out_buffer[2] == Definitions.PREAMBULE_2 && out_buffer[3] == Definitions.PREAMBULE_3)
                    {
                        // Success is a header-only reply with code 0xDA. When validation fails,
                        // the error message ends with card_data_as_id, so a missing line shows as
                        // -10.
                        if (out_buffer[4] == 0xDA && out_buffer[5] == Definitions.HEADER_SIZE && ret >= out_buffer[5])
                        {
                            MessageBox.Show("Ok!");
                        }
                        else
                            MessageBox.Show("Unknown message!");
                    }
                    else
                        MessageBox.Show("Receive error!");
                }
                else //timeout
                    MessageBox.Show("Receive timeout!");
            }
            else
                MessageBox.Show("Wrong entry. Please enter correct value!" + card_data_as_id);
        }
        //-----------------------------------------------------------------------
        private void getDeviceIdButton_Click(object sender, EventArgs e)
        {
            //device connected?
            if (tcpClient == null || tcpClient.Connected == false)
                return;

            //Get Device Id (tHead = 0x10)
            byte[] buffer = new byte[Definitions.HEADER_SIZE];
            buffer[0] = Definitions.PREAMBULE_0; //Fixed Character
            buffer[1] = Definitions.PREAMBULE_1; //Fixed Character
            buffer[2] = Definitions.PREAMBULE_2; //Fixed Character
            buffer[3] = Definitions.PREAMBULE_3; //Fixed Character
            buffer[4] = 0x10; //tHead
            buffer[5] = Definitions.HEADER_SIZE; //length

            //SendToServer
            tcpClient.Client.Send(buffer);
            //wait 3s for response
            if (tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
            {
                byte[] out_buffer = new byte[64];
                var ret = tcpClient.Client.Receive(out_buffer);
                if (ret >= Definitions.HEADER_SIZE && out_buffer[0] == Definitions.PREAMBULE_0 && out_buffer[1] == Definitions.PREAMBULE_1 && out_buffer[2] == Definitions.PREAMBULE_2 && out_buffer[3] == Definitions.PREAMBULE_3)
                {
                    // 20 is the 6-byte header plus reserved at 6, the cluster id at 7, and 12 name
                    // bytes.
                    if (out_buffer[4] == 0x30 && out_buffer[5] == 20 && ret >= out_buffer[5])
                    {
                        string deviceName_Id = string.Empty;
                        // The name is read from the 12 bytes at 8..19 of a frame whose length byte
                        // says 20, as the set handler writes it.
                        for (int i = 0; i < 12; i++)
                        {
                            char c = (char)out_buffer[8 + i];
                            if (c == 0) c = ' ';
                            deviceName_Id += c.ToString();
                        }

                        // The keys must match strs in setDeviceIdbutton_Click, which reads these
                        // three lines back.
                        writeInfo("reserved:" + out_buffer[6]);
                        writeInfo("device_cluster_id:" + out_buffer[7]);
                        writeInfo("device_name_id:" + deviceName_Id);
                    }
                    else
                        MessageBox.Show("Unknown message!");
                }
                else
                    MessageBox.Show("Receive error!");
            }
            else //timeout
                MessageBox.Show("Receive timeout!");
        }
        //-----------------------------------------------------------------------
        private void setDeviceIdbutton_Click(object sender, EventArgs e)
        {
            //device connected?
            if (tcpClient == null || tcpClient.Connected == false)
                return;

            // -1 marks a missing value for both numbers and is rejected. A missing name line
            // leaves an empty string, which is sent as 12 zero bytes.
            int reserved = -1;
            int device_cluster_id = -1;
            string device_name_id = string.Empty;

            string[] strs = { "reserved:", "device_cluster_id:", "device_name_id:"};


            for (int i = 0; i < infoRichTextBox.Lines.Length; i++)
            {
                string line = infoRichTextBox.Lines[i];

                for (int j = 0; j < strs.Length; j++)
                {
                    int x = line.IndexOf(strs[j]);
                    if (x >= 0)
                    {
                        string val = line.Substring(x + strs[j].Length);

                        if (val.Length > 0)
                        {
                            if (j == 0) reserved = Convert.ToInt32(val);
                            else if (j == 1) device_cluster_id = Convert.ToInt32(val);
                            else if (j == 2) device_name_id = val;
                        }

                        break;
                    }
                }
            }

            // The cluster id must be between 0 and 255 and may not be 0xC9 (201) or 0xCA (202).
            // The reserved byte only needs to fit in a byte.
            if ((reserved >= 0 && reserved <= 255) &&
                (device_cluster_id >= 0 && device_cluster_id <= 255 && device_cluster_id != 0xC9 && device_cluster_id != 0xCA))
            {
                //Set Device Id (tHead = 0x11)
                byte []buffer = new byte[20];
                Array.Clear(buffer, 0, buffer.Length);
                buffer[0] = Definitions.PREAMBULE_0; //Fixed Character
                buffer[1] = Definitions.PREAMBULE_1; //Fixed Character
                buffer[2] = Definitions.PREAMBULE_2; //Fixed Character
                buffer[3] = Definitions.PREAMBULE_3; //Fixed Character
                buffer[4] = 0x11; //tHead
                // 0x14 is 20, the same length and layout as the get reply.
                buffer[5] = 0x14; //length
                
                buffer[6] = (byte)reserved;
                buffer[7] = (byte)device_cluster_id;

                // The name is ASCII, cut at 12 bytes and zero-filled. Spaces that the get handler
                // printed for zero bytes come back as 0x20 rather than zero.
                byte[] nameBytes = Encoding.ASCII.GetBytes(device_name_id);
                for (int i = 0; i < 12; i++)
                {
                    if (i < nameBytes.Length)
                        buffer[8 + i] = nameBytes[i];
                    else
                        buffer[8 + i] = 0;
                }

                //SendToServer
                tcpClient.Client.Send(buffer);
                //wait 3s for response
                if (tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
                {
                    byte[] out_buffer = new byte[32];
                    var ret = tcpClient.Client.Receive(out_buffer);
                    if (ret >= Definitions.HEADER_SIZE && out_buffer[0] == Definitions.PREAMBULE_0 && out_buffer[1] == Definitions.PREAMBULE_1 && out_buffer[2] == Definitions.PREAMBULE_2 && out_buffer[3] == Definitions.PREAMBULE_3)
                    {
                        if (out_buffer[4] == 0x31 && out_buffer[5] == Definitions.HEADER_SIZE && ret >= out_buffer[5])
                        {
                            MessageBox.Show("Ok!");
                        }
                        else
                            MessageBox.Show("Unknown message!");
                    }
                    else
                        MessageBox.Show("Receive error!");
                }
                else //timeout
                    MessageBox.Show("Receive timeout!");
            }
            else
                MessageBox.Show("Wrong entry. Please enter value 0 to 255!");
        }
        //-----------------------------------------------------------------------
        private void getCountsButton_Click(object sender, EventArgs e)
        {
            //device connected?
            if (tcpClient == null || tcpClient.Connected == false)
                return;

            //Get Counts (tHead = 0x6D)
            byte[] buffer = new byte[Definitions.HEADER_SIZE];
            buffer[0] = Definitions.PREAMBULE_0; //Fixed Character
            buffer[1] = Definitions.PREAMBULE_1; //Fixed Character
            buffer[2] = Definitions.PREAMBULE_2; //Fixed Character
            buffer[3] = Definitions.PREAMBULE_3; //Fixed Character
            buffer[4] = 0x6D; //tHead
            buffer[5] = Definitions.HEADER_SIZE; //length

            //SendToServer
            tcpClient.Client.Send(buffer);
            //wait 3s for response
            if (tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
            {
                byte[] out_buffer = new byte[32];
                var ret = tcpClient.Client.Receive(out_buffer);
                if (ret >= Definitions.HEADER_SIZE && out_buffer[0] == Definitions.PREAMBULE_0 && out_buffer[1] == Definitions.PREAMBULE_1 && out_buffer[2] == Definitions.PREAMBULE_2 && out_buffer[3] == Definitions.PREAMBULE_3)
                {
                    // 14 is the 6-byte header plus two 2-byte counts and one 4-byte count.
                    if (out_buffer[4] == 0xAD && out_buffer[5] == 14 && ret >= out_buffer[5])
                    {
                        // Host byte order, the same reading as the counts in Get Device Info.
                        // Bytes 06 00 give 6.
                        UInt16 idCount = BitConverter.ToUInt16(out_buffer, 6);
                        UInt16 groupCount = BitConverter.ToUInt16(out_buffer, 8);
                        int logCount = BitConverter.ToInt32(out_buffer, 10);

                        // These lines are for display only. No set handler reads them.
                        writeInfo("idCount:" + idCount);
                        writeInfo("groupCount:" + groupCount);
                        writeInfo("logCount:" + logCount);
                    }
                    else
                        MessageBox.Show("Unknown message!");
                }
                else
                    MessageBox.Show("Receive error!");
            }
            else //timeout
                MessageBox.Show("Receive timeout!");
        }
        //-----------------------------------------------------------------------
        
        //***********************************************************************
        //***********************************************************************
        private void onlineCheckBox_CheckedChanged(object sender, EventArgs e)
        {

            //started - online
            if (onlineCheckBox.Checked)
            {
                // The null check keeps a second server from being started if the event fires while
                // one is already running. The server receives this form, form3, and the IP and
                // port typed into the boxes.
                if (udpServer == null)
                {
                    writeInfo("UDP Server activated");
                    // Malformed IP or port text throws here, before the field is assigned, so
                    // udpServer stays null while the checkbox stays checked.
                    udpServer = new UDPServer(this, form3, IPAddress.Parse(myIpTextBox.Text), Convert.ToInt32(udpPortTextBox.Text));
                    udpServer.StartServer();
                }
            }
            else //stop - offline
            {
                if (udpServer != null)
                {
                    // The server is stopped and discarded, so the next check builds a fresh one.
                    // Changes to the IP or port boxes take effect only after unchecking and
                    // rechecking.
                    writeInfo("UDP Server deactivated");
                    udpServer.StopServer();
                    udpServer = null;
                }
            }
        }
        //-----------------------------------------------------------------------
        private void discoverButton_Click(object sender, EventArgs e)
        {
            if (udpServer == null)
                return;

            // Discover takes no target. It goes through the running server whatever the All Panels
            // or Panel Ip settings are.
            udpServer.Discover();
        }
        //-----------------------------------------------------------------------
        private void discover2Button_Click(object sender, EventArgs e)
        {
            if (udpServer == null)
                return;

            // The Generate Key state is passed as is. form3, the same instance UDPServer was built
            // with, then opens modally and blocks this handler until it closes.
            udpServer.Discover2(generateKeyCheckBox.Checked);
            form3.ShowDialog(this);
        }
        //-----------------------------------------------------------------------
        private void resetButton_Click(object sender, EventArgs e)
        {
            if (udpServer == null)
                return;

            // The prompt offers 0, 1 or 2. An empty string is also what InputBox returns on
            // Cancel, so Cancel ends here with the message, as does text that is not a number.
            string input = Microsoft.VisualBasic.Interaction.InputBox("Memory Reset (0: False, 1: True, 2: Full reset)", "Reset with erasing memory", "0");
            int memoryReset;
            // TryParse accepts any integer, so 7 or -1 also pass and are handed to Reset
            // unchanged.
            if (!int.TryParse(input, out memoryReset))
            {
                MessageBox.Show("Please enter a number(0, 1, 2)!");
                return;
            }

            // The Panel Ip text is passed as typed and is not parsed here. The All Panels state is
            // passed alongside it.
            udpServer.Reset(allPanelsCheckBox.Checked, panelIpTextBox.Text, memoryReset);
        }
        //-----------------------------------------------------------------------
        private void getLogButton_Click(object sender, EventArgs e)
        {
            if (udpServer == null)
                return;

            // Same pair of arguments as Reset: the All Panels state and the raw Panel Ip text.
            udpServer.GetLog(allPanelsCheckBox.Checked, panelIpTextBox.Text);
        }
        //-----------------------------------------------------------------------
        private void getIOButton_Click(object sender, EventArgs e)
        {
            if (udpServer == null)
                return;

            // Same pair of arguments: the All Panels state and the raw Panel Ip text.
            udpServer.GetIO(allPanelsCheckBox.Checked, panelIpTextBox.Text);
        }
        private void testUdpButton_Click(object sender, EventArgs e)
        {
            if (udpServer == null)
                return;

            // Same pair of arguments as the other UDP commands.
            udpServer.TestUdp(allPanelsCheckBox.Checked, panelIpTextBox.Text);
        }
        //***********************************************************************
        private void readerSettingsButton_Click(object sender, EventArgs e)
        {
            // Each settings button reopens its single dialog modally, owned by this form, so the
            // window is blocked until that dialog closes.
            form4.ShowDialog(this);
        }
        //-----------------------------------------------------------------------
        private void levelSettingsButton_Click(object sender, EventArgs e)
        {
            form5.ShowDialog(this);
        }
        //-----------------------------------------------------------------------
        private void isoSettingsButton_Click(object sender, EventArgs e)
        {
            form6.ShowDialog(this);
        }
        //-----------------------------------------------------------------------
        private void idSettingsButton_Click(object sender, EventArgs e)
        {
            form7.ShowDialog(this);
        }
        //-----------------------------------------------------------------------
        private void groupSettingsButton_Click(object sender, EventArgs e)
        {
            form8.ShowDialog(this);
        }
        //-----------------------------------------------------------------------
        private void logsButton_Click(object sender, EventArgs e)
        {
            form9.ShowDialog(this);
        }
        //-----------------------------------------------------------------------
        private void ioControlButton_Click(object sender, EventArgs e)
        {
            form10.ShowDialog(this);
        }
        //-----------------------------------------------------------------------
        private void lcdControlButton_Click(object sender, EventArgs e)
        {
            form11.ShowDialog(this);
        }
        //-----------------------------------------------------------------------
        private void nowButton_Click(object sender, EventArgs e)
        {
            //dd/MM/yy HH:mm:ss
            timeMaskedTextBox.Text = DateTime.Now.ToString("dd-MM-yy HH:mm:ss");
        }

    }
}
