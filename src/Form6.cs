/*
 * Provides a dialog that reads and writes the settings of numbered inputs over the TCP connection
 * owned by Form1, using the same framing as the level dialog: preamble, command byte, total-length
 * byte, then data. Reading first asks the owner for the firmware text to decide how many inputs
 * exist, then queries them one at a time and stops at the first timeout or bad reply. Writing
 * parses seven byte fields, sends them in one packet, and shows the device's status byte. Each
 * reply is read with one Receive into 32 bytes after a three-second Poll.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;

namespace ACCESS_TEST
{
    public class Form6 : Form
    {
        private System.Windows.Forms.RichTextBox infoRichTextBox;
        private System.Windows.Forms.RichTextBox commentRichTextBox;
        private System.Windows.Forms.Button getIsoInfoButton;
        private System.Windows.Forms.Button setIsoInfoButton;

        private System.Windows.Forms.TextBox isoTextBox;
        private System.Windows.Forms.TextBox validTextBox;
        private System.Windows.Forms.TextBox durationTextBox;
        private System.Windows.Forms.TextBox oppositeTextBox;
        private System.Windows.Forms.TextBox relayTextBox;
        private System.Windows.Forms.TextBox relayDurationTextBox;
        private System.Windows.Forms.TextBox relayResetTextBox;

        private System.Windows.Forms.Label isoLabel;
        private System.Windows.Forms.Label validLabel;
        private System.Windows.Forms.Label durationLabel;
        private System.Windows.Forms.Label oppositeLabel;
        private System.Windows.Forms.Label relayLabel;
        private System.Windows.Forms.Label relayDurationLabel;
        private System.Windows.Forms.Label relayResetLabel;

        /// <summary>
        /// Must come from the Form1 constructor, because both handlers dereference it without a
        /// null check.
        /// </summary>
        private Form1 form1 = null;

        private System.ComponentModel.IContainer components = null;

        public Form6()
        {
            InitializeComponent();
        }

        public Form6(Form1 form)
        {
            InitializeComponent();
            this.form1 = form;
        }

        private void getIsoInfoButton_Click(object sender, EventArgs e)
        {
            infoRichTextBox.Clear();
            if (form1.tcpClient == null || !form1.tcpClient.Connected) return;
            int isoCount = 0;
            // The input count comes from substrings of the firmware text: 2AV or 2BV give 3, RAV
            // or RBV give 2, 16V gives 8, and 16AV, 16BV or 16CV give 9; the checks run in that
            // order, so the first match wins.
            string devInfStr = form1.getDeviceFirmwareInfo();
            if (devInfStr.IndexOf("2AV") >= 0 || devInfStr.IndexOf("2BV") >= 0) isoCount = 3;
            else if (devInfStr.IndexOf("RAV") >= 0 || devInfStr.IndexOf("RBV") >= 0) isoCount = 2;
            else if (devInfStr.IndexOf("16V") >= 0) isoCount = 8;
            else if (devInfStr.IndexOf("16AV") >= 0 || devInfStr.IndexOf("16BV") >= 0 ||
                devInfStr.IndexOf("16CV") >= 0) isoCount = 9;
            else
            {
                // Unrecognized firmware text stops the handler before any query is sent.
                MessageBox.Show("GetDeviceFirmwareInfo error!");
                return;
            }
            // Inputs are numbered from 0, so a count of 3 queries inputs 0, 1 and 2.
            for (int i = 0; i < isoCount; i++)
            {
                byte[] sendPacket = new byte[7];
                sendPacket[0] = Definitions.PREAMBULE_0;
                sendPacket[1] = Definitions.PREAMBULE_1;
                sendPacket[2] = Definitions.PREAMBULE_2;
                sendPacket[3] = Definitions.PREAMBULE_3;
                // The matching reply carries 0xAB, which is this command plus 0x40.
                sendPacket[4] = 0x6B;   //(byte)CMD;
                sendPacket[5] = 0x07;   //(byte)dataLen; number of fixed byte
                sendPacket[6] = (byte)(i);   //(byte)iso;
                form1.tcpClient.Client.Send(sendPacket);
                if (form1.tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
                {
                    byte[] receivePacket = new byte[32];
                    int buffer_len = form1.tcpClient.Client.Receive(receivePacket);
                    if (buffer_len >= Definitions.HEADER_SIZE && receivePacket[0] == Definitions.PREAMBULE_0 && receivePacket[1] == Definitions.PREAMBULE_1 &&
                        receivePacket[2] == Definitions.PREAMBULE_2 && receivePacket[3] == Definitions.PREAMBULE_3)
                    {
                        // The 13-byte reply holds the header, then seven one-byte fields at
                        // offsets 6 to 12, in the same order the set command sends them.
                        if (receivePacket[4] == 0xAB && receivePacket[5] == 13 && buffer_len >= receivePacket[5])
                        {
                            string tempStr = ("iso:" + receivePacket[6].ToString());
                            tempStr += (", valid:" + receivePacket[7].ToString());
                            tempStr += (", duration:" + receivePacket[8].ToString());
                            tempStr += (", opposite:" + receivePacket[9].ToString());
                            tempStr += (", relay:" + receivePacket[10].ToString());
                            tempStr += (", relay_duration:" + receivePacket[11].ToString());
                            tempStr += (", relay_reset:" + receivePacket[12].ToString());
                            infoRichTextBox.AppendText(tempStr + "\r\n");
                            infoRichTextBox.ScrollToCaret();
                        }
                        else
                        {
                            // Returning here keeps the lines for inputs already read and skips the
                            // rest.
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
        /// Builds a 13-byte packet: the header plus seven one-byte fields taken from the text
        /// boxes, in the order the read reply lists them.
        /// </summary>
        private void setIsoInfoButton_Click(object sender, EventArgs e)
        {
            if (form1.tcpClient == null || !form1.tcpClient.Connected) return;
            byte[] sendPacket = new byte[13];
            sendPacket[0] = Definitions.PREAMBULE_0;
            sendPacket[1] = Definitions.PREAMBULE_1;
            sendPacket[2] = Definitions.PREAMBULE_2;
            sendPacket[3] = Definitions.PREAMBULE_3;
            sendPacket[4] = 0x6C;   //(byte)CMD;
            // 13 equals this packet's total size.
            sendPacket[5] = 0x0D;   //(byte)dataLen; number of fixed byte
            // Each field must parse as 0..255; otherwise a message is shown and nothing is sent.
            // The input number is not checked against the model's count.
            try
            {
                sendPacket[6] = Convert.ToByte(isoTextBox.Text);     //(byte)iso;
                sendPacket[7] = Convert.ToByte(validTextBox.Text);  //(byte)valid;
                sendPacket[8] = Convert.ToByte(durationTextBox.Text);    //(byte)duration;
                sendPacket[9] = Convert.ToByte(oppositeTextBox.Text);  //(byte)opposite;
                sendPacket[10] = Convert.ToByte(relayTextBox.Text);    //(byte)relay;
                sendPacket[11] = Convert.ToByte(relayDurationTextBox.Text);  //(byte)relay_duration;
                sendPacket[12] = Convert.ToByte(relayResetTextBox.Text);  //(byte)relay_reset;
            }
            catch
            {
                MessageBox.Show("Please enter a number (0 - 255) in each box!");
                return;
            }
            // Reached only after all seven fields have parsed.
            form1.tcpClient.Client.Send(sendPacket);
            if (form1.tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
            {
                byte[] receivePacket = new byte[32];
                int buffer_len = form1.tcpClient.Client.Receive(receivePacket);
                if (buffer_len >= Definitions.HEADER_SIZE && receivePacket[0] == Definitions.PREAMBULE_0 && receivePacket[1] == Definitions.PREAMBULE_1 &&
                    receivePacket[2] == Definitions.PREAMBULE_2 && receivePacket[3] == Definitions.PREAMBULE_3)
                {
                    // Reply 0xAC is 7 bytes ending in a status byte, where a nonzero value means
                    // success.
                    if (receivePacket[4] == 0xAC && receivePacket[5] == 7 && buffer_len >= receivePacket[5])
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
        /// Creates and places the controls; the side panel text loads from the form's resources,
        /// and the seven boxes start at 0, 1, 3, 0, 0, 2 and 0.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form6));
            this.infoRichTextBox = new System.Windows.Forms.RichTextBox();
            this.commentRichTextBox = new System.Windows.Forms.RichTextBox();
            this.getIsoInfoButton = new System.Windows.Forms.Button();
            this.setIsoInfoButton = new System.Windows.Forms.Button();
            this.isoTextBox = new System.Windows.Forms.TextBox();
            this.validTextBox = new System.Windows.Forms.TextBox();
            this.durationTextBox = new System.Windows.Forms.TextBox();
            this.oppositeTextBox = new System.Windows.Forms.TextBox();
            this.relayTextBox = new System.Windows.Forms.TextBox();
            this.relayDurationTextBox = new System.Windows.Forms.TextBox();
            this.relayResetTextBox = new System.Windows.Forms.TextBox();
            this.isoLabel = new System.Windows.Forms.Label();
            this.validLabel = new System.Windows.Forms.Label();
            this.durationLabel = new System.Windows.Forms.Label();
            this.oppositeLabel = new System.Windows.Forms.Label();
            this.relayLabel = new System.Windows.Forms.Label();
            this.relayDurationLabel = new System.Windows.Forms.Label();
            this.relayResetLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // infoRichTextBox
            // 
            this.infoRichTextBox.Location = new System.Drawing.Point(12, 12);
            this.infoRichTextBox.Name = "infoRichTextBox";
            this.infoRichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.infoRichTextBox.Size = new System.Drawing.Size(360, 305);
            this.infoRichTextBox.TabIndex = 0;
            this.infoRichTextBox.Text = "";
            this.infoRichTextBox.WordWrap = false;
            // 
            // commentRichTextBox
            // 
            this.commentRichTextBox.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.commentRichTextBox.Location = new System.Drawing.Point(378, 12);
            this.commentRichTextBox.Name = "commentRichTextBox";
            this.commentRichTextBox.Size = new System.Drawing.Size(162, 305);
            this.commentRichTextBox.TabIndex = 1;
            this.commentRichTextBox.Text = resources.GetString("commentRichTextBox.Text");
            this.commentRichTextBox.WordWrap = false;
            // 
            // getIsoInfoButton
            // 
            this.getIsoInfoButton.Location = new System.Drawing.Point(12, 362);
            this.getIsoInfoButton.Name = "getIsoInfoButton";
            this.getIsoInfoButton.Size = new System.Drawing.Size(89, 23);
            this.getIsoInfoButton.TabIndex = 7;
            this.getIsoInfoButton.Text = "Get Iso Info";
            this.getIsoInfoButton.UseVisualStyleBackColor = true;
            this.getIsoInfoButton.Click += new System.EventHandler(this.getIsoInfoButton_Click);
            // 
            // setIsoInfoButton
            // 
            this.setIsoInfoButton.Location = new System.Drawing.Point(107, 362);
            this.setIsoInfoButton.Name = "setIsoInfoButton";
            this.setIsoInfoButton.Size = new System.Drawing.Size(89, 23);
            this.setIsoInfoButton.TabIndex = 8;
            this.setIsoInfoButton.Text = "Set Iso Info";
            this.setIsoInfoButton.UseVisualStyleBackColor = true;
            this.setIsoInfoButton.Click += new System.EventHandler(this.setIsoInfoButton_Click);
            // 
            // isoTextBox
            // 
            this.isoTextBox.Location = new System.Drawing.Point(12, 336);
            this.isoTextBox.Name = "isoTextBox";
            this.isoTextBox.Size = new System.Drawing.Size(45, 20);
            this.isoTextBox.TabIndex = 0;
            this.isoTextBox.Text = "0";
            // 
            // validTextBox
            // 
            this.validTextBox.Location = new System.Drawing.Point(63, 336);
            this.validTextBox.Name = "validTextBox";
            this.validTextBox.Size = new System.Drawing.Size(38, 20);
            this.validTextBox.TabIndex = 1;
            this.validTextBox.Text = "1";
            // 
            // durationTextBox
            // 
            this.durationTextBox.Location = new System.Drawing.Point(107, 336);
            this.durationTextBox.Name = "durationTextBox";
            this.durationTextBox.Size = new System.Drawing.Size(53, 20);
            this.durationTextBox.TabIndex = 2;
            this.durationTextBox.Text = "3";
            // 
            // oppositeTextBox
            // 
            this.oppositeTextBox.Location = new System.Drawing.Point(166, 336);
            this.oppositeTextBox.Name = "oppositeTextBox";
            this.oppositeTextBox.Size = new System.Drawing.Size(57, 20);
            this.oppositeTextBox.TabIndex = 3;
            this.oppositeTextBox.Text = "0";
            // 
            // relayTextBox
            // 
            this.relayTextBox.Location = new System.Drawing.Point(229, 336);
            this.relayTextBox.Name = "relayTextBox";
            this.relayTextBox.Size = new System.Drawing.Size(43, 20);
            this.relayTextBox.TabIndex = 4;
            this.relayTextBox.Text = "0";
            // 
            // relayDurationTextBox
            // 
            this.relayDurationTextBox.Location = new System.Drawing.Point(278, 336);
            this.relayDurationTextBox.Name = "relayDurationTextBox";
            this.relayDurationTextBox.Size = new System.Drawing.Size(80, 20);
            this.relayDurationTextBox.TabIndex = 5;
            this.relayDurationTextBox.Text = "2";
            // 
            // relayResetTextBox
            // 
            this.relayResetTextBox.Location = new System.Drawing.Point(364, 336);
            this.relayResetTextBox.Name = "relayResetTextBox";
            this.relayResetTextBox.Size = new System.Drawing.Size(64, 20);
            this.relayResetTextBox.TabIndex = 6;
            this.relayResetTextBox.Text = "0";
            // 
            // isoLabel
            // 
            this.isoLabel.AutoSize = true;
            this.isoLabel.Location = new System.Drawing.Point(12, 320);
            this.isoLabel.Name = "isoLabel";
            this.isoLabel.Size = new System.Drawing.Size(20, 13);
            this.isoLabel.TabIndex = 11;
            this.isoLabel.Text = "iso";
            // 
            // validLabel
            // 
            this.validLabel.AutoSize = true;
            this.validLabel.Location = new System.Drawing.Point(60, 320);
            this.validLabel.Name = "validLabel";
            this.validLabel.Size = new System.Drawing.Size(29, 13);
            this.validLabel.TabIndex = 12;
            this.validLabel.Text = "valid";
            // 
            // durationLabel
            // 
            this.durationLabel.AutoSize = true;
            this.durationLabel.Location = new System.Drawing.Point(104, 320);
            this.durationLabel.Name = "durationLabel";
            this.durationLabel.Size = new System.Drawing.Size(45, 13);
            this.durationLabel.TabIndex = 13;
            this.durationLabel.Text = "duration";
            // 
            // oppositeLabel
            // 
            this.oppositeLabel.AutoSize = true;
            this.oppositeLabel.Location = new System.Drawing.Point(163, 320);
            this.oppositeLabel.Name = "oppositeLabel";
            this.oppositeLabel.Size = new System.Drawing.Size(47, 13);
            this.oppositeLabel.TabIndex = 14;
            this.oppositeLabel.Text = "opposite";
            // 
            // relayLabel
            // 
            this.relayLabel.AutoSize = true;
            this.relayLabel.Location = new System.Drawing.Point(226, 320);
            this.relayLabel.Name = "relayLabel";
            this.relayLabel.Size = new System.Drawing.Size(29, 13);
            this.relayLabel.TabIndex = 15;
            this.relayLabel.Text = "relay";
            // 
            // relayDurationLabel
            // 
            this.relayDurationLabel.AutoSize = true;
            this.relayDurationLabel.Location = new System.Drawing.Point(275, 320);
            this.relayDurationLabel.Name = "relayDurationLabel";
            this.relayDurationLabel.Size = new System.Drawing.Size(73, 13);
            this.relayDurationLabel.TabIndex = 16;
            this.relayDurationLabel.Text = "relay_duration";
            // 
            // relayResetLabel
            // 
            this.relayResetLabel.AutoSize = true;
            this.relayResetLabel.Location = new System.Drawing.Point(361, 320);
            this.relayResetLabel.Name = "relayResetLabel";
            this.relayResetLabel.Size = new System.Drawing.Size(58, 13);
            this.relayResetLabel.TabIndex = 17;
            this.relayResetLabel.Text = "relay_reset";
            // 
            // Form6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 393);
            this.Controls.Add(this.relayResetLabel);
            this.Controls.Add(this.relayDurationLabel);
            this.Controls.Add(this.relayLabel);
            this.Controls.Add(this.oppositeLabel);
            this.Controls.Add(this.durationLabel);
            this.Controls.Add(this.validLabel);
            this.Controls.Add(this.isoLabel);
            this.Controls.Add(this.relayResetTextBox);
            this.Controls.Add(this.relayDurationTextBox);
            this.Controls.Add(this.relayTextBox);
            this.Controls.Add(this.oppositeTextBox);
            this.Controls.Add(this.durationTextBox);
            this.Controls.Add(this.validTextBox);
            this.Controls.Add(this.isoTextBox);
            this.Controls.Add(this.setIsoInfoButton);
            this.Controls.Add(this.getIsoInfoButton);
            this.Controls.Add(this.commentRichTextBox);
            this.Controls.Add(this.infoRichTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Form6";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Isolated-Optic Input Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
