/*
 * Provides a dialog that reads and writes per-level settings over the TCP connection held by the
 * owning Form1. Each button handler checks that connection and builds a fixed-layout request: four
 * preamble bytes, a command byte, a length byte, then data. It sends the request, waits up to
 * three seconds for data, and parses one reply of at most 32 bytes. A reply is accepted only if
 * its preamble matches, its command byte is the request's command plus 0x40, and its length byte
 * equals the expected size. Results go to infoRichTextBox or to a message box.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;

namespace ACCESS_TEST
{
    public class Form5 : Form
    {
        private System.Windows.Forms.RichTextBox infoRichTextBox;
        private System.Windows.Forms.RichTextBox commentRichTextBox;
        private System.Windows.Forms.Button getLevelInfoButton;
        private System.Windows.Forms.Button setLevelInfoButton;
        private System.Windows.Forms.Button getLevelCounterButton;
        private System.Windows.Forms.TextBox levelTextBox;
        private System.Windows.Forms.TextBox counterValidTextBox;
        private System.Windows.Forms.TextBox limitTextBox;

        private System.Windows.Forms.Label levelLabel;
        private System.Windows.Forms.Label counterValidLabel;
        private System.Windows.Forms.Label limitLabel;

        /// <summary>
        /// Must be set through the Form1 constructor before any button is clicked, because every
        /// handler dereferences it without a null check.
        /// </summary>
        private Form1 form1 = null;

        private System.ComponentModel.IContainer components = null;

        public Form5()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is the constructor that makes the buttons usable, since it stores the owner whose
        /// connection all handlers share.
        /// </summary>
        public Form5(Form1 form)
        {
            InitializeComponent();
            this.form1 = form;
        }

        /// <summary>
        /// Queries levels 0 through 254 one request at a time and lists each reply. The first bad
        /// reply or timeout stops the whole scan.
        /// </summary>
        private void getLevelInfoButton_Click(object sender, EventArgs e)
        {
            infoRichTextBox.Clear();
            // With no open connection the handler returns silently, leaving the list empty.
            if (form1.tcpClient == null || !form1.tcpClient.Connected) return;
            byte[] sendPacket = new byte[7];
            sendPacket[0] = Definitions.PREAMBULE_0;
            sendPacket[1] = Definitions.PREAMBULE_1;
            sendPacket[2] = Definitions.PREAMBULE_2;
            sendPacket[3] = Definitions.PREAMBULE_3;
            // The matching reply carries 0xA9, which is this command plus 0x40.
            sendPacket[4] = 0x69;   //(byte)CMD;
            // The length byte equals the whole packet size including the header, 7 bytes here;
            // replies are checked against the same rule.
            sendPacket[5] = 0x07;   //(byte)dataLen; number of fixed byte
            // A byte counter works here because the bound 255 stops it before it could wrap past
            // 255.
            for (byte level = 0; level < 255; level++)
            {
                sendPacket[6] = level;
                form1.tcpClient.Client.Send(sendPacket);
                // Poll takes microseconds, so 3000000 is a three-second wait, and Receive below
                // runs only once data is ready.
                if (form1.tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
                {
                    byte[] receivePacket = new byte[32];
                    int buffer_len = form1.tcpClient.Client.Receive(receivePacket);
                    // A single Receive is treated as the whole reply, and its preamble must match
                    // the one that was sent.
                    if (buffer_len >= Definitions.HEADER_SIZE && receivePacket[0] == Definitions.PREAMBULE_0 && receivePacket[1] == Definitions.PREAMBULE_1 &&
                        receivePacket[2] == Definitions.PREAMBULE_2 && receivePacket[3] == Definitions.PREAMBULE_3)
                    {
                        // Expects 10 bytes: header, level at 6, counter_valid at 7, then a
                        // two-byte limit at 8 and 9.
                        if (receivePacket[4] == 0xA9 && receivePacket[5] == 10 && buffer_len >= receivePacket[5])
                        {
                            // Read in the machine's byte order, so on little-endian hardware bytes
                            // 0x2C, 0x01 give 300.
                            ushort limit = BitConverter.ToUInt16(receivePacket, 8);
                            // D3 pads the level to three digits, so level 7 shows as 007 and the
                            // lines stay aligned.
                            string tempStr = ("level:" + receivePacket[6].ToString("D3"));
                            tempStr += (", counter_valid:" + receivePacket[7].ToString());
                            tempStr += (", limit:" + limit.ToString());
                            infoRichTextBox.AppendText(tempStr + "\r\n");
                            infoRichTextBox.ScrollToCaret();
                        }
                        else
                        {
                            // Returning here ends the scan while keeping the levels already
                            // listed.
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
        /// Writes one level's counter_valid and limit from the text boxes; level and counter_valid
        /// must parse as 0..255 and limit as 0..65535.
        /// </summary>
        private void setLevelInfoButton_Click(object sender, EventArgs e)
        {
            if (form1.tcpClient == null || !form1.tcpClient.Connected) return;
            //limitTextBox
            ushort limit = Convert.ToUInt16(limitTextBox.Text);
            // GetBytes uses the same byte order that ToUInt16 reads with, so on little-endian
            // hardware 300 becomes 0x2C, 0x01 and lands in bytes 8 and 9.
            byte[] tempBuffer = BitConverter.GetBytes(limit);
            byte[] sendPacket = new byte[10];
            sendPacket[0] = Definitions.PREAMBULE_0;
            sendPacket[1] = Definitions.PREAMBULE_1;
            sendPacket[2] = Definitions.PREAMBULE_2;
            sendPacket[3] = Definitions.PREAMBULE_3;
            sendPacket[4] = 0x6A;   //(byte)CMD;
            // 10 matches this packet's total size.
            sendPacket[5] = 0x0A;   //(byte)dataLen; number of fixed byte
            sendPacket[6] = Convert.ToByte(levelTextBox.Text);   //(byte)level;
            sendPacket[7] = Convert.ToByte(counterValidTextBox.Text);   //(byte)counter_valid;
            sendPacket[8] = tempBuffer[0];   //(byte)limit;
            sendPacket[9] = tempBuffer[1];   //(byte)limit;
            form1.tcpClient.Client.Send(sendPacket);
            if (form1.tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
            {
                byte[] receivePacket = new byte[32];
                int buffer_len = form1.tcpClient.Client.Receive(receivePacket);
                if (buffer_len >= Definitions.HEADER_SIZE && receivePacket[0] == Definitions.PREAMBULE_0 && receivePacket[1] == Definitions.PREAMBULE_1 &&
                    receivePacket[2] == Definitions.PREAMBULE_2 && receivePacket[3] == Definitions.PREAMBULE_3)
                {
                    // Reply 0xAA is 7 bytes, the header plus a status byte in which any nonzero
                    // value means success.
                    if (receivePacket[4] == 0xAA && receivePacket[5] == 7 && buffer_len >= receivePacket[5])
                    {
                        if (receivePacket[6] != 0) MessageBox.Show("Ok!");
                        else MessageBox.Show("Set error!");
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

        /// <summary>
        /// Reads the counter for the level typed in levelTextBox and appends that single line to
        /// the cleared list.
        /// </summary>
        private void getLevelCounterButton_Click(object sender, EventArgs e)
        {
            infoRichTextBox.Clear();
            if (form1.tcpClient == null || !form1.tcpClient.Connected) return;
            // Only emptiness is checked here, and Convert.ToByte below still needs a number from 0
            // to 255.
            if (String.IsNullOrEmpty(levelTextBox.Text))
            {
                MessageBox.Show("Please enter a level value!");
                return;
            }
            byte[] sendPacket = new byte[20];
            sendPacket[0] = Definitions.PREAMBULE_0;
            sendPacket[1] = Definitions.PREAMBULE_1;
            sendPacket[2] = Definitions.PREAMBULE_2;
            sendPacket[3] = Definitions.PREAMBULE_3;
            sendPacket[4] = 0x78;   //(byte)CMD;
            sendPacket[5] = 0x07;   //(byte)dataLen; number of fixed byte
            sendPacket[6] = Convert.ToByte(levelTextBox.Text);   //(byte)level;
            form1.tcpClient.Client.Send(sendPacket);
            if (form1.tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
            {
                byte[] receivePacket = new byte[32];
                int buffer_len = form1.tcpClient.Client.Receive(receivePacket);
                if (buffer_len >= Definitions.HEADER_SIZE && receivePacket[0] == Definitions.PREAMBULE_0 && receivePacket[1] == Definitions.PREAMBULE_1 &&
                    receivePacket[2] == Definitions.PREAMBULE_2 && receivePacket[3] == Definitions.PREAMBULE_3)
                {
                    // Reply 0xB8 is 9 bytes: header, level at 6, and a two-byte counter at 7 and 8
                    // read in machine byte order.
                    if (receivePacket[4] == 0xB8 && receivePacket[5] == 9 && buffer_len >= receivePacket[5])
                    {
                        ushort counter = BitConverter.ToUInt16(receivePacket, 7);
                        string tempStr = ("level:" + receivePacket[6].ToString());
                        tempStr += (", counter:" + counter.ToString());
                        infoRichTextBox.AppendText(tempStr + "\r\n");
                        infoRichTextBox.ScrollToCaret();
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

        /// <summary>
        /// Releases the designer container's components before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls; the boxes start at level 0, counter_valid 1 and limit
        /// 2, and the side panel lists the accepted ranges.
        /// </summary>
        private void InitializeComponent()
        {
            this.infoRichTextBox = new System.Windows.Forms.RichTextBox();
            this.commentRichTextBox = new System.Windows.Forms.RichTextBox();
            this.getLevelInfoButton = new System.Windows.Forms.Button();
            this.setLevelInfoButton = new System.Windows.Forms.Button();
            this.getLevelCounterButton = new System.Windows.Forms.Button();
            this.levelTextBox = new System.Windows.Forms.TextBox();
            this.counterValidTextBox = new System.Windows.Forms.TextBox();
            this.limitTextBox = new System.Windows.Forms.TextBox();
            this.levelLabel = new System.Windows.Forms.Label();
            this.counterValidLabel = new System.Windows.Forms.Label();
            this.limitLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // infoRichTextBox
            // 
            this.infoRichTextBox.Location = new System.Drawing.Point(12, 12);
            this.infoRichTextBox.Name = "infoRichTextBox";
            this.infoRichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.infoRichTextBox.Size = new System.Drawing.Size(242, 232);
            this.infoRichTextBox.TabIndex = 0;
            this.infoRichTextBox.Text = "";
            this.infoRichTextBox.WordWrap = false;
            // 
            // commentRichTextBox
            // 
            this.commentRichTextBox.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.commentRichTextBox.Location = new System.Drawing.Point(260, 12);
            this.commentRichTextBox.Name = "commentRichTextBox";
            this.commentRichTextBox.Size = new System.Drawing.Size(135, 232);
            this.commentRichTextBox.TabIndex = 1;
            this.commentRichTextBox.Text = "level => 0 .. 254\ncounter_valid => \n   0: INVALID\n   1: VALID\nlimit => \n   0 .. 655" +
                "34\n   65535: INVALID";
            this.commentRichTextBox.WordWrap = false;
            // 
            // getLevelInfoButton
            // 
            this.getLevelInfoButton.Location = new System.Drawing.Point(12, 289);
            this.getLevelInfoButton.Name = "getLevelInfoButton";
            this.getLevelInfoButton.Size = new System.Drawing.Size(105, 23);
            this.getLevelInfoButton.TabIndex = 3;
            this.getLevelInfoButton.Text = "Get Level Info";
            this.getLevelInfoButton.UseVisualStyleBackColor = true;
            this.getLevelInfoButton.Click += new System.EventHandler(this.getLevelInfoButton_Click);
            // 
            // setLevelInfoButton
            // 
            this.setLevelInfoButton.Location = new System.Drawing.Point(123, 289);
            this.setLevelInfoButton.Name = "setLevelInfoButton";
            this.setLevelInfoButton.Size = new System.Drawing.Size(105, 23);
            this.setLevelInfoButton.TabIndex = 4;
            this.setLevelInfoButton.Text = "Set Level Info";
            this.setLevelInfoButton.UseVisualStyleBackColor = true;
            this.setLevelInfoButton.Click += new System.EventHandler(this.setLevelInfoButton_Click);
            // 
            // getLevelCounterButton
            // 
            this.getLevelCounterButton.Location = new System.Drawing.Point(234, 289);
            this.getLevelCounterButton.Name = "getLevelCounterButton";
            this.getLevelCounterButton.Size = new System.Drawing.Size(105, 23);
            this.getLevelCounterButton.TabIndex = 5;
            this.getLevelCounterButton.Text = "Get Level Counter";
            this.getLevelCounterButton.UseVisualStyleBackColor = true;
            this.getLevelCounterButton.Click += new System.EventHandler(this.getLevelCounterButton_Click);
            // 
            // levelTextBox
            // 
            this.levelTextBox.Location = new System.Drawing.Point(12, 263);
            this.levelTextBox.Name = "levelTextBox";
            this.levelTextBox.Size = new System.Drawing.Size(46, 20);
            this.levelTextBox.TabIndex = 0;
            this.levelTextBox.Text = "0";
            // 
            // counterValidTextBox
            // 
            this.counterValidTextBox.Location = new System.Drawing.Point(64, 263);
            this.counterValidTextBox.Name = "counterValidTextBox";
            this.counterValidTextBox.Size = new System.Drawing.Size(77, 20);
            this.counterValidTextBox.TabIndex = 1;
            this.counterValidTextBox.Text = "1";
            // 
            // limitTextBox
            // 
            this.limitTextBox.Location = new System.Drawing.Point(147, 263);
            this.limitTextBox.Name = "limitTextBox";
            this.limitTextBox.Size = new System.Drawing.Size(46, 20);
            this.limitTextBox.TabIndex = 2;
            this.limitTextBox.Text = "2";
            // 
            // levelLabel
            // 
            this.levelLabel.AutoSize = true;
            this.levelLabel.Location = new System.Drawing.Point(12, 247);
            this.levelLabel.Name = "levelLabel";
            this.levelLabel.Size = new System.Drawing.Size(29, 13);
            this.levelLabel.TabIndex = 8;
            this.levelLabel.Text = "level";
            // 
            // counterValidLabel
            // 
            this.counterValidLabel.AutoSize = true;
            this.counterValidLabel.Location = new System.Drawing.Point(61, 247);
            this.counterValidLabel.Name = "counterValidLabel";
            this.counterValidLabel.Size = new System.Drawing.Size(71, 13);
            this.counterValidLabel.TabIndex = 9;
            this.counterValidLabel.Text = "counter_valid";
            // 
            // limitLabel
            // 
            this.limitLabel.AutoSize = true;
            this.limitLabel.Location = new System.Drawing.Point(144, 247);
            this.limitLabel.Name = "limitLabel";
            this.limitLabel.Size = new System.Drawing.Size(24, 13);
            this.limitLabel.TabIndex = 10;
            this.limitLabel.Text = "limit";
            // 
            // Form5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 321);
            this.Controls.Add(this.limitLabel);
            this.Controls.Add(this.counterValidLabel);
            this.Controls.Add(this.levelLabel);
            this.Controls.Add(this.limitTextBox);
            this.Controls.Add(this.counterValidTextBox);
            this.Controls.Add(this.levelTextBox);
            this.Controls.Add(this.getLevelCounterButton);
            this.Controls.Add(this.setLevelInfoButton);
            this.Controls.Add(this.getLevelInfoButton);
            this.Controls.Add(this.commentRichTextBox);
            this.Controls.Add(this.infoRichTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Form5";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Level Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
