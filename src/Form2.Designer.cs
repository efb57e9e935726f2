namespace ACCESS_TEST
{
    partial class Form2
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
            this.logRichTextBox = new System.Windows.Forms.RichTextBox();
            this.startButton = new System.Windows.Forms.Button();
            this.resetLogsCheckBox = new System.Windows.Forms.CheckBox();
            this.setTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.closeSocketCheckBox = new System.Windows.Forms.CheckBox();
            this.deviceIpLabel = new System.Windows.Forms.Label();
            this.deviceIpTextBox = new System.Windows.Forms.TextBox();
            this.deviceIdLabel = new System.Windows.Forms.Label();
            this.deviceIdTextBox = new System.Windows.Forms.TextBox();
            this.transactionIdLabel = new System.Windows.Forms.Label();
            this.transactionIdTextBox = new System.Windows.Forms.TextBox();
            this.messageLabel = new System.Windows.Forms.Label();
            this.messageTextBox = new System.Windows.Forms.TextBox();
            this.sendButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // logRichTextBox
            // 
            this.logRichTextBox.Location = new System.Drawing.Point(12, 12);
            this.logRichTextBox.Name = "logRichTextBox";
            this.logRichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.logRichTextBox.Size = new System.Drawing.Size(736, 339);
            this.logRichTextBox.TabIndex = 0;
            this.logRichTextBox.Text = "";
            this.logRichTextBox.WordWrap = false;
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(12, 359);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(75, 23);
            this.startButton.TabIndex = 1;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // resetLogsCheckBox
            // 
            this.resetLogsCheckBox.AutoSize = true;
            this.resetLogsCheckBox.Location = new System.Drawing.Point(105, 363);
            this.resetLogsCheckBox.Name = "resetLogsCheckBox";
            this.resetLogsCheckBox.Size = new System.Drawing.Size(80, 17);
            this.resetLogsCheckBox.TabIndex = 2;
            this.resetLogsCheckBox.Text = "Reset Logs";
            this.resetLogsCheckBox.UseVisualStyleBackColor = true;
            this.resetLogsCheckBox.CheckedChanged += new System.EventHandler(this.resetLogsCheckBox_CheckedChanged);
            // 
            // setTimeCheckBox
            // 
            this.setTimeCheckBox.AutoSize = true;
            this.setTimeCheckBox.Location = new System.Drawing.Point(195, 363);
            this.setTimeCheckBox.Name = "setTimeCheckBox";
            this.setTimeCheckBox.Size = new System.Drawing.Size(70, 17);
            this.setTimeCheckBox.TabIndex = 3;
            this.setTimeCheckBox.Text = "Set Time";
            this.setTimeCheckBox.UseVisualStyleBackColor = true;
            this.setTimeCheckBox.CheckedChanged += new System.EventHandler(this.setTimeCheckBox_CheckedChanged);
            // 
            // closeSocketCheckBox
            // 
            this.closeSocketCheckBox.AutoSize = true;
            this.closeSocketCheckBox.Location = new System.Drawing.Point(275, 363);
            this.closeSocketCheckBox.Name = "closeSocketCheckBox";
            this.closeSocketCheckBox.Size = new System.Drawing.Size(90, 17);
            this.closeSocketCheckBox.TabIndex = 4;
            this.closeSocketCheckBox.Text = "Close Socket";
            this.closeSocketCheckBox.UseVisualStyleBackColor = true;
            this.closeSocketCheckBox.CheckedChanged += new System.EventHandler(this.closeSocketCheckBox_CheckedChanged);
            // 
            // deviceIpLabel
            // 
            this.deviceIpLabel.AutoSize = true;
            this.deviceIpLabel.Location = new System.Drawing.Point(12, 393);
            this.deviceIpLabel.Name = "deviceIpLabel";
            this.deviceIpLabel.Size = new System.Drawing.Size(55, 13);
            this.deviceIpLabel.TabIndex = 5;
            this.deviceIpLabel.Text = "Device Ip:";
            // 
            // deviceIpTextBox
            // 
            this.deviceIpTextBox.Location = new System.Drawing.Point(12, 409);
            this.deviceIpTextBox.Name = "deviceIpTextBox";
            this.deviceIpTextBox.Size = new System.Drawing.Size(110, 20);
            this.deviceIpTextBox.TabIndex = 6;
            // 
            // deviceIdLabel
            // 
            this.deviceIdLabel.AutoSize = true;
            this.deviceIdLabel.Location = new System.Drawing.Point(128, 393);
            this.deviceIdLabel.Name = "deviceIdLabel";
            this.deviceIdLabel.Size = new System.Drawing.Size(55, 13);
            this.deviceIdLabel.TabIndex = 7;
            this.deviceIdLabel.Text = "Device Id:";
            // 
            // deviceIdTextBox
            // 
            this.deviceIdTextBox.Location = new System.Drawing.Point(128, 409);
            this.deviceIdTextBox.Name = "deviceIdTextBox";
            this.deviceIdTextBox.Size = new System.Drawing.Size(100, 20);
            this.deviceIdTextBox.TabIndex = 8;
            // 
            // transactionIdLabel
            // 
            this.transactionIdLabel.AutoSize = true;
            this.transactionIdLabel.Location = new System.Drawing.Point(234, 393);
            this.transactionIdLabel.Name = "transactionIdLabel";
            this.transactionIdLabel.Size = new System.Drawing.Size(80, 13);
            this.transactionIdLabel.TabIndex = 9;
            this.transactionIdLabel.Text = "Transaction Id:";
            // 
            // transactionIdTextBox
            // 
            this.transactionIdTextBox.Location = new System.Drawing.Point(234, 409);
            this.transactionIdTextBox.Name = "transactionIdTextBox";
            this.transactionIdTextBox.Size = new System.Drawing.Size(80, 20);
            this.transactionIdTextBox.TabIndex = 10;
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Location = new System.Drawing.Point(320, 393);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(80, 13);
            this.messageLabel.TabIndex = 11;
            this.messageLabel.Text = "Message (hex):";
            // 
            // messageTextBox
            // 
            this.messageTextBox.Location = new System.Drawing.Point(320, 409);
            this.messageTextBox.Name = "messageTextBox";
            this.messageTextBox.Size = new System.Drawing.Size(347, 20);
            this.messageTextBox.TabIndex = 12;
            // 
            // sendButton
            // 
            this.sendButton.Location = new System.Drawing.Point(673, 407);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(75, 23);
            this.sendButton.TabIndex = 13;
            this.sendButton.Text = "Send";
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 441);
            this.Controls.Add(this.sendButton);
            this.Controls.Add(this.messageTextBox);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.transactionIdTextBox);
            this.Controls.Add(this.transactionIdLabel);
            this.Controls.Add(this.deviceIdTextBox);
            this.Controls.Add(this.deviceIdLabel);
            this.Controls.Add(this.deviceIpTextBox);
            this.Controls.Add(this.deviceIpLabel);
            this.Controls.Add(this.closeSocketCheckBox);
            this.Controls.Add(this.setTimeCheckBox);
            this.Controls.Add(this.resetLogsCheckBox);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.logRichTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TCP Online";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox logRichTextBox;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.CheckBox resetLogsCheckBox;
        private System.Windows.Forms.CheckBox setTimeCheckBox;
        private System.Windows.Forms.CheckBox closeSocketCheckBox;
        private System.Windows.Forms.Label deviceIpLabel;
        private System.Windows.Forms.TextBox deviceIpTextBox;
        private System.Windows.Forms.Label deviceIdLabel;
        private System.Windows.Forms.TextBox deviceIdTextBox;
        private System.Windows.Forms.Label transactionIdLabel;
        private System.Windows.Forms.TextBox transactionIdTextBox;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.TextBox messageTextBox;
        private System.Windows.Forms.Button sendButton;
    }
}
