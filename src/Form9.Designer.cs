namespace ACCESS_TEST
{
    partial class Form9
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
            this.infoRichTextBox = new System.Windows.Forms.RichTextBox();
            this.getAllLogsButton = new System.Windows.Forms.Button();
            this.resetLogsButton = new System.Windows.Forms.Button();
            this.resetCheckBox = new System.Windows.Forms.CheckBox();
            this.clearButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // infoRichTextBox
            // 
            this.infoRichTextBox.Location = new System.Drawing.Point(12, 12);
            this.infoRichTextBox.Name = "infoRichTextBox";
            this.infoRichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.infoRichTextBox.Size = new System.Drawing.Size(536, 339);
            this.infoRichTextBox.TabIndex = 5;
            this.infoRichTextBox.Text = "";
            this.infoRichTextBox.WordWrap = false;
            // 
            // getAllLogsButton
            // 
            this.getAllLogsButton.Location = new System.Drawing.Point(12, 382);
            this.getAllLogsButton.Name = "getAllLogsButton";
            this.getAllLogsButton.Size = new System.Drawing.Size(91, 23);
            this.getAllLogsButton.TabIndex = 0;
            this.getAllLogsButton.Text = "Get All Logs";
            this.getAllLogsButton.UseVisualStyleBackColor = true;
            this.getAllLogsButton.Click += new System.EventHandler(this.getAllLogsButton_Click);
            // 
            // resetLogsButton
            // 
            this.resetLogsButton.Location = new System.Drawing.Point(109, 382);
            this.resetLogsButton.Name = "resetLogsButton";
            this.resetLogsButton.Size = new System.Drawing.Size(91, 23);
            this.resetLogsButton.TabIndex = 2;
            this.resetLogsButton.Text = "Reset Logs";
            this.resetLogsButton.UseVisualStyleBackColor = true;
            this.resetLogsButton.Click += new System.EventHandler(this.resetLogsButton_Click);
            // 
            // resetCheckBox
            // 
            this.resetCheckBox.AutoSize = true;
            this.resetCheckBox.Location = new System.Drawing.Point(12, 359);
            this.resetCheckBox.Name = "resetCheckBox";
            this.resetCheckBox.Size = new System.Drawing.Size(54, 17);
            this.resetCheckBox.TabIndex = 1;
            this.resetCheckBox.Text = "Reset";
            this.resetCheckBox.UseVisualStyleBackColor = true;
            // 
            // clearButton
            // 
            this.clearButton.Location = new System.Drawing.Point(473, 359);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(75, 23);
            this.clearButton.TabIndex = 3;
            this.clearButton.Text = "Clear";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // Form9
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 417);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.resetCheckBox);
            this.Controls.Add(this.resetLogsButton);
            this.Controls.Add(this.getAllLogsButton);
            this.Controls.Add(this.infoRichTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Form9";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Logs";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox infoRichTextBox;
        private System.Windows.Forms.Button getAllLogsButton;
        private System.Windows.Forms.Button resetLogsButton;
        private System.Windows.Forms.CheckBox resetCheckBox;
        private System.Windows.Forms.Button clearButton;
    }
}
