namespace ACCESS_TEST
{
    partial class Form4
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.infoRichTextBox = new System.Windows.Forms.RichTextBox();
            this.getReaderInfoButton = new System.Windows.Forms.Button();
            this.setReaderInfoButton = new System.Windows.Forms.Button();
            this.quickSetAllButton = new System.Windows.Forms.Button();
            this.readerTextBox = new System.Windows.Forms.TextBox();
            this.readerTypeTextBox = new System.Windows.Forms.TextBox();
            this.socketTextBox = new System.Windows.Forms.TextBox();
            this.addressTextBox = new System.Windows.Forms.TextBox();
            this.inOutTextBox = new System.Windows.Forms.TextBox();
            this.levelTextBox = new System.Windows.Forms.TextBox();
            this.readerLabel = new System.Windows.Forms.Label();
            this.readerTypeLabel = new System.Windows.Forms.Label();
            this.socketLabel = new System.Windows.Forms.Label();
            this.addressLabel = new System.Windows.Forms.Label();
            this.antiPassbackValidTextBox = new System.Windows.Forms.TextBox();
            this.levelPassValidTextBox = new System.Windows.Forms.TextBox();
            this.inOutLabel = new System.Windows.Forms.Label();
            this.levelLabel = new System.Windows.Forms.Label();
            this.antiPassbackLabel = new System.Windows.Forms.Label();
            this.levelPassValidLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.isoLoopTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.isoLoopLabel = new System.Windows.Forms.Label();
            this.relayTextBox = new System.Windows.Forms.TextBox();
            this.relayDurationTextBox = new System.Windows.Forms.TextBox();
            this.logValidTextBox = new System.Windows.Forms.TextBox();
            this.relayLabel = new System.Windows.Forms.Label();
            this.relayDurationLabel = new System.Windows.Forms.Label();
            this.logValidLabel = new System.Windows.Forms.Label();
            this.commentRichTextBox = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // infoRichTextBox
            // 
            this.infoRichTextBox.Location = new System.Drawing.Point(12, 12);
            this.infoRichTextBox.Name = "infoRichTextBox";
            this.infoRichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.infoRichTextBox.Size = new System.Drawing.Size(484, 337);
            this.infoRichTextBox.TabIndex = 0;
            this.infoRichTextBox.Text = "";
            this.infoRichTextBox.WordWrap = false;
            // 
            // getReaderInfoButton
            // 
            this.getReaderInfoButton.Location = new System.Drawing.Point(12, 399);
            this.getReaderInfoButton.Name = "getReaderInfoButton";
            this.getReaderInfoButton.Size = new System.Drawing.Size(104, 23);
            this.getReaderInfoButton.TabIndex = 13;
            this.getReaderInfoButton.Text = "Get Reader Info";
            this.getReaderInfoButton.UseVisualStyleBackColor = true;
            this.getReaderInfoButton.Click += new System.EventHandler(this.getReaderInfoButton_Click);
            // 
            // setReaderInfoButton
            // 
            this.setReaderInfoButton.Location = new System.Drawing.Point(122, 399);
            this.setReaderInfoButton.Name = "setReaderInfoButton";
            this.setReaderInfoButton.Size = new System.Drawing.Size(104, 23);
            this.setReaderInfoButton.TabIndex = 14;
            this.setReaderInfoButton.Text = "Set Reader Info";
            this.setReaderInfoButton.UseVisualStyleBackColor = true;
            this.setReaderInfoButton.Click += new System.EventHandler(this.setReaderInfoButton_Click);
            // 
            // quickSetAllButton
            // 
            this.quickSetAllButton.Location = new System.Drawing.Point(232, 399);
            this.quickSetAllButton.Name = "quickSetAllButton";
            this.quickSetAllButton.Size = new System.Drawing.Size(104, 23);
            this.quickSetAllButton.TabIndex = 15;
            this.quickSetAllButton.Text = "Quick Set All";
            this.quickSetAllButton.UseVisualStyleBackColor = true;
            this.quickSetAllButton.Click += new System.EventHandler(this.quickSetAllButton_Click);
            // 
            // readerTextBox
            // 
            this.readerTextBox.Location = new System.Drawing.Point(12, 372);
            this.readerTextBox.Name = "readerTextBox";
            this.readerTextBox.Size = new System.Drawing.Size(46, 20);
            this.readerTextBox.TabIndex = 0;
            this.readerTextBox.Text = "0";
            // 
            // readerTypeTextBox
            // 
            this.readerTypeTextBox.Location = new System.Drawing.Point(64, 372);
            this.readerTypeTextBox.Name = "readerTypeTextBox";
            this.readerTypeTextBox.Size = new System.Drawing.Size(63, 20);
            this.readerTypeTextBox.TabIndex = 1;
            this.readerTypeTextBox.Text = "2";
            // 
            // socketTextBox
            // 
            this.socketTextBox.Location = new System.Drawing.Point(133, 372);
            this.socketTextBox.Name = "socketTextBox";
            this.socketTextBox.Size = new System.Drawing.Size(43, 20);
            this.socketTextBox.TabIndex = 2;
            this.socketTextBox.Text = "0";
            // 
            // addressTextBox
            // 
            this.addressTextBox.Location = new System.Drawing.Point(182, 372);
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.Size = new System.Drawing.Size(49, 20);
            this.addressTextBox.TabIndex = 3;
            this.addressTextBox.Text = "0";
            // 
            // inOutTextBox
            // 
            this.inOutTextBox.Location = new System.Drawing.Point(237, 372);
            this.inOutTextBox.Name = "inOutTextBox";
            this.inOutTextBox.Size = new System.Drawing.Size(45, 20);
            this.inOutTextBox.TabIndex = 4;
            this.inOutTextBox.Text = "0";
            // 
            // levelTextBox
            // 
            this.levelTextBox.Location = new System.Drawing.Point(288, 373);
            this.levelTextBox.Name = "levelTextBox";
            this.levelTextBox.Size = new System.Drawing.Size(44, 20);
            this.levelTextBox.TabIndex = 5;
            this.levelTextBox.Text = "255";
            // 
            // readerLabel
            // 
            this.readerLabel.AutoSize = true;
            this.readerLabel.Location = new System.Drawing.Point(9, 356);
            this.readerLabel.Name = "readerLabel";
            this.readerLabel.Size = new System.Drawing.Size(37, 13);
            this.readerLabel.TabIndex = 10;
            this.readerLabel.Text = "reader";
            // 
            // readerTypeLabel
            // 
            this.readerTypeLabel.AutoSize = true;
            this.readerTypeLabel.Location = new System.Drawing.Point(61, 356);
            this.readerTypeLabel.Name = "readerTypeLabel";
            this.readerTypeLabel.Size = new System.Drawing.Size(63, 13);
            this.readerTypeLabel.TabIndex = 11;
            this.readerTypeLabel.Text = "reader_type";
            // 
            // socketLabel
            // 
            this.socketLabel.AutoSize = true;
            this.socketLabel.Location = new System.Drawing.Point(130, 357);
            this.socketLabel.Name = "socketLabel";
            this.socketLabel.Size = new System.Drawing.Size(39, 13);
            this.socketLabel.TabIndex = 12;
            this.socketLabel.Text = "socket";
            // 
            // addressLabel
            // 
            this.addressLabel.AutoSize = true;
            this.addressLabel.Location = new System.Drawing.Point(179, 357);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(44, 13);
            this.addressLabel.TabIndex = 13;
            this.addressLabel.Text = "address";
            // 
            // antiPassbackValidTextBox
            // 
            this.antiPassbackValidTextBox.Location = new System.Drawing.Point(338, 372);
            this.antiPassbackValidTextBox.Name = "antiPassbackValidTextBox";
            this.antiPassbackValidTextBox.Size = new System.Drawing.Size(109, 20);
            this.antiPassbackValidTextBox.TabIndex = 6;
            this.antiPassbackValidTextBox.Text = "0";
            // 
            // levelPassValidTextBox
            // 
            this.levelPassValidTextBox.Location = new System.Drawing.Point(453, 372);
            this.levelPassValidTextBox.Name = "levelPassValidTextBox";
            this.levelPassValidTextBox.Size = new System.Drawing.Size(91, 20);
            this.levelPassValidTextBox.TabIndex = 7;
            this.levelPassValidTextBox.Text = "0";
            // 
            // inOutLabel
            // 
            this.inOutLabel.AutoSize = true;
            this.inOutLabel.Location = new System.Drawing.Point(234, 357);
            this.inOutLabel.Name = "inOutLabel";
            this.inOutLabel.Size = new System.Drawing.Size(36, 13);
            this.inOutLabel.TabIndex = 16;
            this.inOutLabel.Text = "in_out";
            // 
            // levelLabel
            // 
            this.levelLabel.AutoSize = true;
            this.levelLabel.Location = new System.Drawing.Point(285, 357);
            this.levelLabel.Name = "levelLabel";
            this.levelLabel.Size = new System.Drawing.Size(29, 13);
            this.levelLabel.TabIndex = 17;
            this.levelLabel.Text = "level";
            // 
            // antiPassbackLabel
            // 
            this.antiPassbackLabel.AutoSize = true;
            this.antiPassbackLabel.Location = new System.Drawing.Point(335, 356);
            this.antiPassbackLabel.Name = "antiPassbackLabel";
            this.antiPassbackLabel.Size = new System.Drawing.Size(104, 13);
            this.antiPassbackLabel.TabIndex = 18;
            this.antiPassbackLabel.Text = "anti_passback_valid";
            // 
            // levelPassValidLabel
            // 
            this.levelPassValidLabel.AutoSize = true;
            this.levelPassValidLabel.Location = new System.Drawing.Point(450, 357);
            this.levelPassValidLabel.Name = "levelPassValidLabel";
            this.levelPassValidLabel.Size = new System.Drawing.Size(85, 13);
            this.levelPassValidLabel.TabIndex = 19;
            this.levelPassValidLabel.Text = "level_pass_valid";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(550, 372);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(62, 20);
            this.passwordTextBox.TabIndex = 8;
            this.passwordTextBox.Text = "0";
            // 
            // isoLoopTextBox
            // 
            this.isoLoopTextBox.Location = new System.Drawing.Point(621, 373);
            this.isoLoopTextBox.Name = "isoLoopTextBox";
            this.isoLoopTextBox.Size = new System.Drawing.Size(60, 20);
            this.isoLoopTextBox.TabIndex = 9;
            this.isoLoopTextBox.Text = "255";
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(547, 356);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(52, 13);
            this.passwordLabel.TabIndex = 22;
            this.passwordLabel.Text = "password";
            // 
            // isoLoopLabel
            // 
            this.isoLoopLabel.AutoSize = true;
            this.isoLoopLabel.Location = new System.Drawing.Point(618, 357);
            this.isoLoopLabel.Name = "isoLoopLabel";
            this.isoLoopLabel.Size = new System.Drawing.Size(46, 13);
            this.isoLoopLabel.TabIndex = 23;
            this.isoLoopLabel.Text = "iso_loop";
            // 
            // relayTextBox
            // 
            this.relayTextBox.Location = new System.Drawing.Point(687, 373);
            this.relayTextBox.Name = "relayTextBox";
            this.relayTextBox.Size = new System.Drawing.Size(48, 20);
            this.relayTextBox.TabIndex = 10;
            this.relayTextBox.Text = "0";
            // 
            // relayDurationTextBox
            // 
            this.relayDurationTextBox.Location = new System.Drawing.Point(741, 373);
            this.relayDurationTextBox.Name = "relayDurationTextBox";
            this.relayDurationTextBox.Size = new System.Drawing.Size(79, 20);
            this.relayDurationTextBox.TabIndex = 11;
            this.relayDurationTextBox.Text = "1";
            // 
            // logValidTextBox
            // 
            this.logValidTextBox.Location = new System.Drawing.Point(826, 372);
            this.logValidTextBox.Name = "logValidTextBox";
            this.logValidTextBox.Size = new System.Drawing.Size(57, 20);
            this.logValidTextBox.TabIndex = 12;
            this.logValidTextBox.Text = "1";
            // 
            // relayLabel
            // 
            this.relayLabel.AutoSize = true;
            this.relayLabel.Location = new System.Drawing.Point(684, 357);
            this.relayLabel.Name = "relayLabel";
            this.relayLabel.Size = new System.Drawing.Size(29, 13);
            this.relayLabel.TabIndex = 27;
            this.relayLabel.Text = "relay";
            // 
            // relayDurationLabel
            // 
            this.relayDurationLabel.AutoSize = true;
            this.relayDurationLabel.Location = new System.Drawing.Point(738, 357);
            this.relayDurationLabel.Name = "relayDurationLabel";
            this.relayDurationLabel.Size = new System.Drawing.Size(73, 13);
            this.relayDurationLabel.TabIndex = 28;
            this.relayDurationLabel.Text = "relay_duration";
            // 
            // logValidLabel
            // 
            this.logValidLabel.AutoSize = true;
            this.logValidLabel.Location = new System.Drawing.Point(823, 357);
            this.logValidLabel.Name = "logValidLabel";
            this.logValidLabel.Size = new System.Drawing.Size(49, 13);
            this.logValidLabel.TabIndex = 29;
            this.logValidLabel.Text = "log_valid";
            // 
            // commentRichTextBox
            // 
            this.commentRichTextBox.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.commentRichTextBox.Location = new System.Drawing.Point(508, 12);
            this.commentRichTextBox.Name = "commentRichTextBox";
            this.commentRichTextBox.Size = new System.Drawing.Size(375, 337);
            this.commentRichTextBox.TabIndex = 30;
            this.commentRichTextBox.Text = "[Reader 0-15: reader 00-0f]\n[Reader\'s relays 0-9 ... 0-f: relay 00-09 ... 0f]\n\n[Rea" +
    "der_type: 0x01(Entry) ... 0x02(Exit)]\n[Door\'s relays 0-9 ... 0-f: relay 00-09 .. " +
    ".0f]\n\n[In_out: 0x01, 0x02, 0x03]\n[(01)Additional reader function to Entry and E" +
    "xit readers with Relay] (out reader)\n[(02)Additional reader function to Entry a" +
    "nd Exit readers with Relay] (in reader)";
            this.commentRichTextBox.WordWrap = false;
            // 
            // Form4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(895, 431);
            this.Controls.Add(this.commentRichTextBox);
            this.Controls.Add(this.logValidLabel);
            this.Controls.Add(this.relayDurationLabel);
            this.Controls.Add(this.relayLabel);
            this.Controls.Add(this.logValidTextBox);
            this.Controls.Add(this.relayDurationTextBox);
            this.Controls.Add(this.relayTextBox);
            this.Controls.Add(this.isoLoopLabel);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.isoLoopTextBox);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.levelPassValidLabel);
            this.Controls.Add(this.antiPassbackLabel);
            this.Controls.Add(this.levelLabel);
            this.Controls.Add(this.inOutLabel);
            this.Controls.Add(this.levelPassValidTextBox);
            this.Controls.Add(this.antiPassbackValidTextBox);
            this.Controls.Add(this.addressLabel);
            this.Controls.Add(this.socketLabel);
            this.Controls.Add(this.readerTypeLabel);
            this.Controls.Add(this.readerLabel);
            this.Controls.Add(this.levelTextBox);
            this.Controls.Add(this.inOutTextBox);
            this.Controls.Add(this.addressTextBox);
            this.Controls.Add(this.socketTextBox);
            this.Controls.Add(this.readerTypeTextBox);
            this.Controls.Add(this.readerTextBox);
            this.Controls.Add(this.quickSetAllButton);
            this.Controls.Add(this.setReaderInfoButton);
            this.Controls.Add(this.getReaderInfoButton);
            this.Controls.Add(this.infoRichTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Form4";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reader Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox infoRichTextBox;
        private System.Windows.Forms.Button getReaderInfoButton;
        private System.Windows.Forms.Button setReaderInfoButton;
        private System.Windows.Forms.Button quickSetAllButton;
        private System.Windows.Forms.TextBox readerTextBox;
        private System.Windows.Forms.TextBox readerTypeTextBox;
        private System.Windows.Forms.TextBox socketTextBox;
        private System.Windows.Forms.TextBox addressTextBox;
        private System.Windows.Forms.TextBox inOutTextBox;
        private System.Windows.Forms.TextBox levelTextBox;
        private System.Windows.Forms.Label readerLabel;
        private System.Windows.Forms.Label readerTypeLabel;
        private System.Windows.Forms.Label socketLabel;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.TextBox antiPassbackValidTextBox;
        private System.Windows.Forms.TextBox levelPassValidTextBox;
        private System.Windows.Forms.Label inOutLabel;
        private System.Windows.Forms.Label levelLabel;
        private System.Windows.Forms.Label antiPassbackLabel;
        private System.Windows.Forms.Label levelPassValidLabel;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.TextBox isoLoopTextBox;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.Label isoLoopLabel;
        private System.Windows.Forms.TextBox relayTextBox;
        private System.Windows.Forms.TextBox relayDurationTextBox;
        private System.Windows.Forms.TextBox logValidTextBox;
        private System.Windows.Forms.Label relayLabel;
        private System.Windows.Forms.Label relayDurationLabel;
        private System.Windows.Forms.Label logValidLabel;
        private System.Windows.Forms.RichTextBox commentRichTextBox;
    }
}
