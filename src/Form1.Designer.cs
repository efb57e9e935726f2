namespace ACCESS_TEST
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.tcpOnlineButton = new System.Windows.Forms.Button();
            this.connectButton = new System.Windows.Forms.Button();
            this.myIpLabel = new System.Windows.Forms.Label();
            this.panelIpLabel = new System.Windows.Forms.Label();
            this.tcpPortLabel = new System.Windows.Forms.Label();
            this.myIpTextBox = new System.Windows.Forms.TextBox();
            this.panelIpTextBox = new System.Windows.Forms.TextBox();
            this.tcpPortTextBox = new System.Windows.Forms.TextBox();
            this.infoRichTextBox = new System.Windows.Forms.RichTextBox();
            this.readerSettingsButton = new System.Windows.Forms.Button();
            this.isoSettingsButton = new System.Windows.Forms.Button();
            this.groupSettingsButton = new System.Windows.Forms.Button();
            this.ioControlButton = new System.Windows.Forms.Button();
            this.levelSettingsButton = new System.Windows.Forms.Button();
            this.idSettingsButton = new System.Windows.Forms.Button();
            this.logsButton = new System.Windows.Forms.Button();
            this.lcdControlButton = new System.Windows.Forms.Button();
            this.getTimeButton = new System.Windows.Forms.Button();
            this.setTimeButton = new System.Windows.Forms.Button();
            this.timeLabel = new System.Windows.Forms.Label();
            this.timeMaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            this.hexDataCheckBox = new System.Windows.Forms.CheckBox();
            this.getDeviceInfoButton = new System.Windows.Forms.Button();
            this.getDeviceSettingsButton = new System.Windows.Forms.Button();
            this.setDeviceSettingsButton = new System.Windows.Forms.Button();
            this.getDeviceSettings2Button = new System.Windows.Forms.Button();
            this.setDeviceSettings2Button = new System.Windows.Forms.Button();
            this.getDeviceSettings3Button = new System.Windows.Forms.Button();
            this.setDeviceSettings3Button = new System.Windows.Forms.Button();
            this.getCountsButton = new System.Windows.Forms.Button();
            this.onlineCheckBox = new System.Windows.Forms.CheckBox();
            this.allPanelsCheckBox = new System.Windows.Forms.CheckBox();
            this.generateKeyCheckBox = new System.Windows.Forms.CheckBox();
            this.discoverButton = new System.Windows.Forms.Button();
            this.discover2Button = new System.Windows.Forms.Button();
            this.resetButton = new System.Windows.Forms.Button();
            this.getLogButton = new System.Windows.Forms.Button();
            this.getIOButton = new System.Windows.Forms.Button();
            this.getDeviceIdButton = new System.Windows.Forms.Button();
            this.setDeviceIdbutton = new System.Windows.Forms.Button();
            this.clearButton = new System.Windows.Forms.Button();
            this.udpPortlabel = new System.Windows.Forms.Label();
            this.udpPortTextBox = new System.Windows.Forms.TextBox();
            this.commentRichTextBox = new System.Windows.Forms.RichTextBox();
            this.testUdpButton = new System.Windows.Forms.Button();
            this.nowButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tcpOnlineButton
            // 
            this.tcpOnlineButton.Location = new System.Drawing.Point(232, 37);
            this.tcpOnlineButton.Name = "tcpOnlineButton";
            this.tcpOnlineButton.Size = new System.Drawing.Size(83, 23);
            this.tcpOnlineButton.TabIndex = 1;
            this.tcpOnlineButton.Text = "TCP Online";
            this.tcpOnlineButton.UseVisualStyleBackColor = true;
            this.tcpOnlineButton.Click += new System.EventHandler(this.tcpOnlineButton_Click);
            // 
            // connectButton
            // 
            this.connectButton.Location = new System.Drawing.Point(143, 37);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(83, 23);
            this.connectButton.TabIndex = 0;
            this.connectButton.Text = "Connect";
            this.connectButton.UseVisualStyleBackColor = true;
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // myIpLabel
            // 
            this.myIpLabel.AutoSize = true;
            this.myIpLabel.Location = new System.Drawing.Point(735, 322);
            this.myIpLabel.Name = "myIpLabel";
            this.myIpLabel.Size = new System.Drawing.Size(36, 13);
            this.myIpLabel.TabIndex = 3;
            this.myIpLabel.Text = "My Ip:";
            // 
            // panelIpLabel
            // 
            this.panelIpLabel.AutoSize = true;
            this.panelIpLabel.Location = new System.Drawing.Point(5, 16);
            this.panelIpLabel.Name = "panelIpLabel";
            this.panelIpLabel.Size = new System.Drawing.Size(49, 13);
            this.panelIpLabel.TabIndex = 4;
            this.panelIpLabel.Text = "Panel Ip:";
            // 
            // tcpPortLabel
            // 
            this.tcpPortLabel.AutoSize = true;
            this.tcpPortLabel.Location = new System.Drawing.Point(25, 42);
            this.tcpPortLabel.Name = "tcpPortLabel";
            this.tcpPortLabel.Size = new System.Drawing.Size(29, 13);
            this.tcpPortLabel.TabIndex = 5;
            this.tcpPortLabel.Text = "Port:";
            // 
            // myIpTextBox
            // 
            this.myIpTextBox.Location = new System.Drawing.Point(769, 319);
            this.myIpTextBox.Name = "myIpTextBox";
            this.myIpTextBox.Size = new System.Drawing.Size(87, 20);
            this.myIpTextBox.TabIndex = 6;
            this.myIpTextBox.Text = "169.254.1.2";
            // 
            // panelIpTextBox
            // 
            this.panelIpTextBox.Location = new System.Drawing.Point(51, 13);
            this.panelIpTextBox.Name = "panelIpTextBox";
            this.panelIpTextBox.Size = new System.Drawing.Size(86, 20);
            this.panelIpTextBox.TabIndex = 7;
            this.panelIpTextBox.Text = "169.254.1.1";
            // 
            // tcpPortTextBox
            // 
            this.tcpPortTextBox.Location = new System.Drawing.Point(51, 39);
            this.tcpPortTextBox.Name = "tcpPortTextBox";
            this.tcpPortTextBox.Size = new System.Drawing.Size(86, 20);
            this.tcpPortTextBox.TabIndex = 8;
            this.tcpPortTextBox.Text = "9780";
            // 
            // infoRichTextBox
            // 
            this.infoRichTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.infoRichTextBox.Location = new System.Drawing.Point(6, 66);
            this.infoRichTextBox.Name = "infoRichTextBox";
            this.infoRichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.infoRichTextBox.Size = new System.Drawing.Size(588, 458);
            this.infoRichTextBox.TabIndex = 9;
            this.infoRichTextBox.Text = "";
            this.infoRichTextBox.WordWrap = false;
            // 
            // readerSettingsButton
            // 
            this.readerSettingsButton.Location = new System.Drawing.Point(6, 530);
            this.readerSettingsButton.Name = "readerSettingsButton";
            this.readerSettingsButton.Size = new System.Drawing.Size(101, 23);
            this.readerSettingsButton.TabIndex = 10;
            this.readerSettingsButton.Text = "Reader Settings";
            this.readerSettingsButton.UseVisualStyleBackColor = true;
            this.readerSettingsButton.Click += new System.EventHandler(this.readerSettingsButton_Click);
            // 
            // isoSettingsButton
            // 
            this.isoSettingsButton.Location = new System.Drawing.Point(113, 530);
            this.isoSettingsButton.Name = "isoSettingsButton";
            this.isoSettingsButton.Size = new System.Drawing.Size(101, 23);
            this.isoSettingsButton.TabIndex = 11;
            this.isoSettingsButton.Text = "Iso Settings";
            this.isoSettingsButton.UseVisualStyleBackColor = true;
            this.isoSettingsButton.Click += new System.EventHandler(this.isoSettingsButton_Click);
            // 
            // groupSettingsButton
            // 
            this.groupSettingsButton.Location = new System.Drawing.Point(220, 530);
            this.groupSettingsButton.Name = "groupSettingsButton";
            this.groupSettingsButton.Size = new System.Drawing.Size(101, 23);
            this.groupSettingsButton.TabIndex = 12;
            this.groupSettingsButton.Text = "Group Settings";
            this.groupSettingsButton.UseVisualStyleBackColor = true;
            this.groupSettingsButton.Click += new System.EventHandler(this.groupSettingsButton_Click);
            // 
            // ioControlButton
            // 
            this.ioControlButton.Location = new System.Drawing.Point(327, 530);
            this.ioControlButton.Name = "ioControlButton";
            this.ioControlButton.Size = new System.Drawing.Size(101, 23);
            this.ioControlButton.TabIndex = 13;
            this.ioControlButton.Text = "IO Control";
            this.ioControlButton.UseVisualStyleBackColor = true;
            this.ioControlButton.Click += new System.EventHandler(this.ioControlButton_Click);
            // 
            // levelSettingsButton
            // 
            this.levelSettingsButton.Location = new System.Drawing.Point(6, 559);
            this.levelSettingsButton.Name = "levelSettingsButton";
            this.levelSettingsButton.Size = new System.Drawing.Size(101, 23);
            this.levelSettingsButton.TabIndex = 14;
            this.levelSettingsButton.Text = "Level Settings";
            this.levelSettingsButton.UseVisualStyleBackColor = true;
            this.levelSettingsButton.Click += new System.EventHandler(this.levelSettingsButton_Click);
            // 
            // idSettingsButton
            // 
            this.idSettingsButton.Location = new System.Drawing.Point(113, 559);
            this.idSettingsButton.Name = "idSettingsButton";
            this.idSettingsButton.Size = new System.Drawing.Size(101, 23);
            this.idSettingsButton.TabIndex = 15;
            this.idSettingsButton.Text = "Id Settings";
            this.idSettingsButton.UseVisualStyleBackColor = true;
            this.idSettingsButton.Click += new System.EventHandler(this.idSettingsButton_Click);
            // 
            // logsButton
            // 
            this.logsButton.Location = new System.Drawing.Point(220, 559);
            this.logsButton.Name = "logsButton";
            this.logsButton.Size = new System.Drawing.Size(101, 23);
            this.logsButton.TabIndex = 16;
            this.logsButton.Text = "Logs";
            this.logsButton.UseVisualStyleBackColor = true;
            this.logsButton.Click += new System.EventHandler(this.logsButton_Click);
            // 
            // lcdControlButton
            // 
            this.lcdControlButton.Location = new System.Drawing.Point(327, 559);
            this.lcdControlButton.Name = "lcdControlButton";
            this.lcdControlButton.Size = new System.Drawing.Size(101, 23);
            this.lcdControlButton.TabIndex = 17;
            this.lcdControlButton.Text = "LCD Control";
            this.lcdControlButton.UseVisualStyleBackColor = true;
            this.lcdControlButton.Click += new System.EventHandler(this.lcdControlButton_Click);
            // 
            // getTimeButton
            // 
            this.getTimeButton.Location = new System.Drawing.Point(424, 37);
            this.getTimeButton.Name = "getTimeButton";
            this.getTimeButton.Size = new System.Drawing.Size(149, 23);
            this.getTimeButton.TabIndex = 18;
            this.getTimeButton.Text = "Get Time";
            this.getTimeButton.UseVisualStyleBackColor = true;
            this.getTimeButton.Click += new System.EventHandler(this.getTimeButton_Click);
            // 
            // setTimeButton
            // 
            this.setTimeButton.Location = new System.Drawing.Point(579, 37);
            this.setTimeButton.Name = "setTimeButton";
            this.setTimeButton.Size = new System.Drawing.Size(149, 23);
            this.setTimeButton.TabIndex = 19;
            this.setTimeButton.Text = "Set Time";
            this.setTimeButton.UseVisualStyleBackColor = true;
            this.setTimeButton.Click += new System.EventHandler(this.setTimeButton_Click);
            // 
            // timeLabel
            // 
            this.timeLabel.AutoSize = true;
            this.timeLabel.Location = new System.Drawing.Point(424, 20);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(33, 13);
            this.timeLabel.TabIndex = 20;
            this.timeLabel.Text = "Time:";
            // 
            // timeMaskedTextBox
            // 
            this.timeMaskedTextBox.Location = new System.Drawing.Point(579, 12);
            this.timeMaskedTextBox.Mask = "00/00/00 00:00:00";
            this.timeMaskedTextBox.Name = "timeMaskedTextBox";
            this.timeMaskedTextBox.Size = new System.Drawing.Size(104, 20);
            this.timeMaskedTextBox.TabIndex = 21;
            this.timeMaskedTextBox.Text = "010120000000";
            // 
            // hexDataCheckBox
            // 
            this.hexDataCheckBox.AutoSize = true;
            this.hexDataCheckBox.Location = new System.Drawing.Point(143, 16);
            this.hexDataCheckBox.Name = "hexDataCheckBox";
            this.hexDataCheckBox.Size = new System.Drawing.Size(71, 17);
            this.hexDataCheckBox.TabIndex = 22;
            this.hexDataCheckBox.Text = "Hex Data";
            this.hexDataCheckBox.UseVisualStyleBackColor = true;
            // 
            // getDeviceInfoButton
            // 
            this.getDeviceInfoButton.Location = new System.Drawing.Point(737, 10);
            this.getDeviceInfoButton.Name = "getDeviceInfoButton";
            this.getDeviceInfoButton.Size = new System.Drawing.Size(119, 23);
            this.getDeviceInfoButton.TabIndex = 23;
            this.getDeviceInfoButton.Text = "Get Device Info";
            this.getDeviceInfoButton.UseVisualStyleBackColor = true;
            this.getDeviceInfoButton.Click += new System.EventHandler(this.getDeviceInfoButton_Click);
            // 
            // getDeviceSettingsButton
            // 
            this.getDeviceSettingsButton.Location = new System.Drawing.Point(737, 126);
            this.getDeviceSettingsButton.Name = "getDeviceSettingsButton";
            this.getDeviceSettingsButton.Size = new System.Drawing.Size(119, 23);
            this.getDeviceSettingsButton.TabIndex = 24;
            this.getDeviceSettingsButton.Text = "Get Device Settings";
            this.getDeviceSettingsButton.UseVisualStyleBackColor = true;
            this.getDeviceSettingsButton.Click += new System.EventHandler(this.getDeviceSettingsButton_Click);
            // 
            // setDeviceSettingsButton
            // 
            this.setDeviceSettingsButton.Location = new System.Drawing.Point(737, 155);
            this.setDeviceSettingsButton.Name = "setDeviceSettingsButton";
            this.setDeviceSettingsButton.Size = new System.Drawing.Size(119, 23);
            this.setDeviceSettingsButton.TabIndex = 25;
            this.setDeviceSettingsButton.Text = "Set Device Settings";
            this.setDeviceSettingsButton.UseVisualStyleBackColor = true;
            this.setDeviceSettingsButton.Click += new System.EventHandler(this.setDeviceSettingsButton_Click);
            // 
            // getDeviceSettings2Button
            // 
            this.getDeviceSettings2Button.Location = new System.Drawing.Point(737, 184);
            this.getDeviceSettings2Button.Name = "getDeviceSettings2Button";
            this.getDeviceSettings2Button.Size = new System.Drawing.Size(119, 23);
            this.getDeviceSettings2Button.TabIndex = 26;
            this.getDeviceSettings2Button.Text = "Get Device Settings 2";
            this.getDeviceSettings2Button.UseVisualStyleBackColor = true;
            this.getDeviceSettings2Button.Click += new System.EventHandler(this.getDeviceSettings2Button_Click);
            // 
            // setDeviceSettings2Button
            // 
            this.setDeviceSettings2Button.Location = new System.Drawing.Point(737, 213);
            this.setDeviceSettings2Button.Name = "setDeviceSettings2Button";
            this.setDeviceSettings2Button.Size = new System.Drawing.Size(119, 23);
            this.setDeviceSettings2Button.TabIndex = 27;
            this.setDeviceSettings2Button.Text = "Set Device Settings 2";
            this.setDeviceSettings2Button.UseVisualStyleBackColor = true;
            this.setDeviceSettings2Button.Click += new System.EventHandler(this.setDeviceSettings2Button_Click);
            // 
            // getDeviceSettings3Button
            // 
            this.getDeviceSettings3Button.Location = new System.Drawing.Point(737, 242);
            this.getDeviceSettings3Button.Name = "getDeviceSettings3Button";
            this.getDeviceSettings3Button.Size = new System.Drawing.Size(119, 23);
            this.getDeviceSettings3Button.TabIndex = 28;
            this.getDeviceSettings3Button.Text = "Get Device Settings 3";
            this.getDeviceSettings3Button.UseVisualStyleBackColor = true;
            this.getDeviceSettings3Button.Click += new System.EventHandler(this.getDeviceSettings3Button_Click);
            // 
            // setDeviceSettings3Button
            // 
            this.setDeviceSettings3Button.Location = new System.Drawing.Point(737, 271);
            this.setDeviceSettings3Button.Name = "setDeviceSettings3Button";
            this.setDeviceSettings3Button.Size = new System.Drawing.Size(119, 23);
            this.setDeviceSettings3Button.TabIndex = 29;
            this.setDeviceSettings3Button.Text = "Set Device Settings 3";
            this.setDeviceSettings3Button.UseVisualStyleBackColor = true;
            this.setDeviceSettings3Button.Click += new System.EventHandler(this.setDeviceSettings3Button_Click);
            // 
            // getCountsButton
            // 
            this.getCountsButton.Location = new System.Drawing.Point(737, 39);
            this.getCountsButton.Name = "getCountsButton";
            this.getCountsButton.Size = new System.Drawing.Size(119, 23);
            this.getCountsButton.TabIndex = 30;
            this.getCountsButton.Text = "Get Counts";
            this.getCountsButton.UseVisualStyleBackColor = true;
            this.getCountsButton.Click += new System.EventHandler(this.getCountsButton_Click);
            // 
            // onlineCheckBox
            // 
            this.onlineCheckBox.AutoSize = true;
            this.onlineCheckBox.Location = new System.Drawing.Point(737, 374);
            this.onlineCheckBox.Name = "onlineCheckBox";
            this.onlineCheckBox.Size = new System.Drawing.Size(88, 17);
            this.onlineCheckBox.TabIndex = 31;
            this.onlineCheckBox.Text = "Online (UDP)";
            this.onlineCheckBox.UseVisualStyleBackColor = true;
            this.onlineCheckBox.CheckedChanged += new System.EventHandler(this.onlineCheckBox_CheckedChanged);
            // 
            // allPanelsCheckBox
            // 
            this.allPanelsCheckBox.AutoSize = true;
            this.allPanelsCheckBox.Location = new System.Drawing.Point(737, 397);
            this.allPanelsCheckBox.Name = "allPanelsCheckBox";
            this.allPanelsCheckBox.Size = new System.Drawing.Size(72, 17);
            this.allPanelsCheckBox.TabIndex = 32;
            this.allPanelsCheckBox.Text = "All Panels";
            this.allPanelsCheckBox.UseVisualStyleBackColor = true;
            // 
            // generateKeyCheckBox
            // 
            this.generateKeyCheckBox.AutoSize = true;
            this.generateKeyCheckBox.Location = new System.Drawing.Point(737, 420);
            this.generateKeyCheckBox.Name = "generateKeyCheckBox";
            this.generateKeyCheckBox.Size = new System.Drawing.Size(91, 17);
            this.generateKeyCheckBox.TabIndex = 33;
            this.generateKeyCheckBox.Text = "Generate Key";
            this.generateKeyCheckBox.UseVisualStyleBackColor = true;
            // 
            // discoverButton
            // 
            this.discoverButton.Location = new System.Drawing.Point(738, 443);
            this.discoverButton.Name = "discoverButton";
            this.discoverButton.Size = new System.Drawing.Size(119, 23);
            this.discoverButton.TabIndex = 34;
            this.discoverButton.Text = "Discover";
            this.discoverButton.UseVisualStyleBackColor = true;
            this.discoverButton.Click += new System.EventHandler(this.discoverButton_Click);
            // 
            // discover2Button
            // 
            this.discover2Button.Location = new System.Drawing.Point(738, 472);
            this.discover2Button.Name = "discover2Button";
            this.discover2Button.Size = new System.Drawing.Size(119, 23);
            this.discover2Button.TabIndex = 35;
            this.discover2Button.Text = "Discover2";
            this.discover2Button.UseVisualStyleBackColor = true;
            this.discover2Button.Click += new System.EventHandler(this.discover2Button_Click);
            // 
            // resetButton
            // 
            this.resetButton.Location = new System.Drawing.Point(738, 501);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(119, 23);
            this.resetButton.TabIndex = 36;
            this.resetButton.Text = "Reset";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // getLogButton
            // 
            this.getLogButton.Location = new System.Drawing.Point(738, 530);
            this.getLogButton.Name = "getLogButton";
            this.getLogButton.Size = new System.Drawing.Size(119, 23);
            this.getLogButton.TabIndex = 37;
            this.getLogButton.Text = "Get Log";
            this.getLogButton.UseVisualStyleBackColor = true;
            this.getLogButton.Click += new System.EventHandler(this.getLogButton_Click);
            // 
            // getIOButton
            // 
            this.getIOButton.Location = new System.Drawing.Point(738, 559);
            this.getIOButton.Name = "getIOButton";
            this.getIOButton.Size = new System.Drawing.Size(119, 23);
            this.getIOButton.TabIndex = 38;
            this.getIOButton.Text = "Get IO";
            this.getIOButton.UseVisualStyleBackColor = true;
            this.getIOButton.Click += new System.EventHandler(this.getIOButton_Click);
            // 
            // getDeviceIdButton
            // 
            this.getDeviceIdButton.Location = new System.Drawing.Point(737, 68);
            this.getDeviceIdButton.Name = "getDeviceIdButton";
            this.getDeviceIdButton.Size = new System.Drawing.Size(119, 23);
            this.getDeviceIdButton.TabIndex = 39;
            this.getDeviceIdButton.Text = "Get DeviceId";
            this.getDeviceIdButton.UseVisualStyleBackColor = true;
            this.getDeviceIdButton.Click += new System.EventHandler(this.getDeviceIdButton_Click);
            // 
            // setDeviceIdbutton
            // 
            this.setDeviceIdbutton.Location = new System.Drawing.Point(737, 97);
            this.setDeviceIdbutton.Name = "setDeviceIdbutton";
            this.setDeviceIdbutton.Size = new System.Drawing.Size(119, 23);
            this.setDeviceIdbutton.TabIndex = 40;
            this.setDeviceIdbutton.Text = "Set DeviceId";
            this.setDeviceIdbutton.UseVisualStyleBackColor = true;
            this.setDeviceIdbutton.Click += new System.EventHandler(this.setDeviceIdbutton_Click);
            // 
            // clearButton
            // 
            this.clearButton.Location = new System.Drawing.Point(653, 530);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(75, 23);
            this.clearButton.TabIndex = 41;
            this.clearButton.Text = "Clear";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // udpPortlabel
            // 
            this.udpPortlabel.AutoSize = true;
            this.udpPortlabel.Location = new System.Drawing.Point(742, 348);
            this.udpPortlabel.Name = "udpPortlabel";
            this.udpPortlabel.Size = new System.Drawing.Size(29, 13);
            this.udpPortlabel.TabIndex = 42;
            this.udpPortlabel.Text = "Port:";
            // 
            // udpPortTextBox
            // 
            this.udpPortTextBox.Location = new System.Drawing.Point(769, 345);
            this.udpPortTextBox.Name = "udpPortTextBox";
            this.udpPortTextBox.Size = new System.Drawing.Size(48, 20);
            this.udpPortTextBox.TabIndex = 43;
            this.udpPortTextBox.Text = "9781";
            // 
            // commentRichTextBox
            // 
            this.commentRichTextBox.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.commentRichTextBox.Location = new System.Drawing.Point(600, 66);
            this.commentRichTextBox.Name = "commentRichTextBox";
            this.commentRichTextBox.Size = new System.Drawing.Size(128, 458);
            this.commentRichTextBox.TabIndex = 44;
            this.commentRichTextBox.Text = resources.GetString("commentRichTextBox.Text");
            this.commentRichTextBox.WordWrap = false;
            // 
            // testUdpButton
            // 
            this.testUdpButton.Location = new System.Drawing.Point(653, 559);
            this.testUdpButton.Name = "testUdpButton";
            this.testUdpButton.Size = new System.Drawing.Size(75, 23);
            this.testUdpButton.TabIndex = 45;
            this.testUdpButton.Text = "Test Udp";
            this.testUdpButton.UseVisualStyleBackColor = true;
            this.testUdpButton.Click += new System.EventHandler(this.testUdpButton_Click);
            // 
            // nowButton
            // 
            this.nowButton.Location = new System.Drawing.Point(689, 10);
            this.nowButton.Name = "nowButton";
            this.nowButton.Size = new System.Drawing.Size(39, 23);
            this.nowButton.TabIndex = 47;
            this.nowButton.Text = "Now";
            this.nowButton.UseVisualStyleBackColor = true;
            this.nowButton.Click += new System.EventHandler(this.nowButton_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(861, 591);
            this.Controls.Add(this.nowButton);
            this.Controls.Add(this.testUdpButton);
            this.Controls.Add(this.commentRichTextBox);
            this.Controls.Add(this.udpPortTextBox);
            this.Controls.Add(this.udpPortlabel);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.setDeviceIdbutton);
            this.Controls.Add(this.getDeviceIdButton);
            this.Controls.Add(this.getIOButton);
            this.Controls.Add(this.getLogButton);
            this.Controls.Add(this.resetButton);
            this.Controls.Add(this.discover2Button);
            this.Controls.Add(this.discoverButton);
            this.Controls.Add(this.generateKeyCheckBox);
            this.Controls.Add(this.allPanelsCheckBox);
            this.Controls.Add(this.onlineCheckBox);
            this.Controls.Add(this.getCountsButton);
            this.Controls.Add(this.setDeviceSettings3Button);
            this.Controls.Add(this.getDeviceSettings3Button);
            this.Controls.Add(this.setDeviceSettings2Button);
            this.Controls.Add(this.getDeviceSettings2Button);
            this.Controls.Add(this.setDeviceSettingsButton);
            this.Controls.Add(this.getDeviceSettingsButton);
            this.Controls.Add(this.getDeviceInfoButton);
            this.Controls.Add(this.hexDataCheckBox);
            this.Controls.Add(this.timeMaskedTextBox);
            this.Controls.Add(this.timeLabel);
            this.Controls.Add(this.setTimeButton);
            this.Controls.Add(this.getTimeButton);
            this.Controls.Add(this.lcdControlButton);
            this.Controls.Add(this.logsButton);
            this.Controls.Add(this.idSettingsButton);
            this.Controls.Add(this.levelSettingsButton);
            this.Controls.Add(this.ioControlButton);
            this.Controls.Add(this.groupSettingsButton);
            this.Controls.Add(this.isoSettingsButton);
            this.Controls.Add(this.readerSettingsButton);
            this.Controls.Add(this.infoRichTextBox);
            this.Controls.Add(this.tcpPortTextBox);
            this.Controls.Add(this.panelIpTextBox);
            this.Controls.Add(this.myIpTextBox);
            this.Controls.Add(this.tcpPortLabel);
            this.Controls.Add(this.panelIpLabel);
            this.Controls.Add(this.myIpLabel);
            this.Controls.Add(this.connectButton);
            this.Controls.Add(this.tcpOnlineButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ACCESS TEST";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button tcpOnlineButton;
        private System.Windows.Forms.Button connectButton;
        private System.Windows.Forms.Label myIpLabel;
        private System.Windows.Forms.Label panelIpLabel;
        private System.Windows.Forms.Label tcpPortLabel;
        private System.Windows.Forms.TextBox myIpTextBox;
        private System.Windows.Forms.TextBox panelIpTextBox;
        private System.Windows.Forms.TextBox tcpPortTextBox;
        private System.Windows.Forms.RichTextBox infoRichTextBox;
        private System.Windows.Forms.Button readerSettingsButton;
        private System.Windows.Forms.Button isoSettingsButton;
        private System.Windows.Forms.Button groupSettingsButton;
        private System.Windows.Forms.Button ioControlButton;
        private System.Windows.Forms.Button levelSettingsButton;
        private System.Windows.Forms.Button idSettingsButton;
        private System.Windows.Forms.Button logsButton;
        private System.Windows.Forms.Button lcdControlButton;
        private System.Windows.Forms.Button getTimeButton;
        private System.Windows.Forms.Button setTimeButton;
        private System.Windows.Forms.Label timeLabel;
        private System.Windows.Forms.MaskedTextBox timeMaskedTextBox;
        private System.Windows.Forms.CheckBox hexDataCheckBox;
        private System.Windows.Forms.Button getDeviceInfoButton;
        private System.Windows.Forms.Button getDeviceSettingsButton;
        private System.Windows.Forms.Button setDeviceSettingsButton;
        private System.Windows.Forms.Button getDeviceSettings2Button;
        private System.Windows.Forms.Button setDeviceSettings2Button;
        private System.Windows.Forms.Button getDeviceSettings3Button;
        private System.Windows.Forms.Button setDeviceSettings3Button;
        private System.Windows.Forms.Button getCountsButton;
        private System.Windows.Forms.CheckBox onlineCheckBox;
        private System.Windows.Forms.CheckBox allPanelsCheckBox;
        private System.Windows.Forms.CheckBox generateKeyCheckBox;
        private System.Windows.Forms.Button discoverButton;
        private System.Windows.Forms.Button discover2Button;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.Button getLogButton;
        private System.Windows.Forms.Button getIOButton;
        private System.Windows.Forms.Button getDeviceIdButton;
        private System.Windows.Forms.Button setDeviceIdbutton;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.Label udpPortlabel;
        private System.Windows.Forms.TextBox udpPortTextBox;
        private System.Windows.Forms.RichTextBox commentRichTextBox;
        private System.Windows.Forms.Button testUdpButton;
        private System.Windows.Forms.Button nowButton;
    }
}
