using System;
using System.Windows.Forms;

namespace ACCESS_TEST
{
    partial class Form3
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView discoverer2DataGridView;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.DataGridViewTextBoxColumn No;
        private System.Windows.Forms.DataGridViewTextBoxColumn Key;
        private System.Windows.Forms.DataGridViewTextBoxColumn MACAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn NetBiosName;
        private System.Windows.Forms.DataGridViewTextBoxColumn IPAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn SubnetMask;
        private System.Windows.Forms.DataGridViewTextBoxColumn Gateway;
        private System.Windows.Forms.DataGridViewTextBoxColumn DHCPIPGleaning;
        private System.Windows.Forms.Button idToMacButton;
        private System.Windows.Forms.Button setButton;
        private System.Windows.Forms.Button resetButton;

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
            this.discoverer2DataGridView = new System.Windows.Forms.DataGridView();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Key = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MACAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NetBiosName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubnetMask = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gateway = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DHCPIPGleaning = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.idToMacButton = new System.Windows.Forms.Button();
            this.setButton = new System.Windows.Forms.Button();
            this.resetButton = new System.Windows.Forms.Button();
            this.macAddressTextBox = new System.Windows.Forms.TextBox();
            this.netBiosNameTextBox = new System.Windows.Forms.TextBox();
            this.ipAddressTextBox = new System.Windows.Forms.TextBox();
            this.subnetMaskTextBox = new System.Windows.Forms.TextBox();
            this.gatewayTextBox = new System.Windows.Forms.TextBox();
            this.dhcpIpGleaningTextBox = new System.Windows.Forms.TextBox();
            this.macAddressLabel = new System.Windows.Forms.Label();
            this.netBiosNameLabel = new System.Windows.Forms.Label();
            this.ipAddressLabel = new System.Windows.Forms.Label();
            this.subnetMaskLabel = new System.Windows.Forms.Label();
            this.gatewayLabel = new System.Windows.Forms.Label();
            this.dhcpIpGleaningLabel = new System.Windows.Forms.Label();
            this.selectedNoLabel = new System.Windows.Forms.Label();
            this.selectedNoValLabel = new System.Windows.Forms.Label();
            this.selectedKeyLabel = new System.Windows.Forms.Label();
            this.selectedKeyValLabel = new System.Windows.Forms.Label();
            this.selectedMACAddressLabel = new System.Windows.Forms.Label();
            this.selectedMACAddressValLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.discoverer2DataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // discoverer2DataGridView
            // 
            this.discoverer2DataGridView.AllowUserToAddRows = false;
            this.discoverer2DataGridView.AllowUserToDeleteRows = false;
            this.discoverer2DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.discoverer2DataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.No,
            this.Key,
            this.MACAddress,
            this.NetBiosName,
            this.IPAddress,
            this.SubnetMask,
            this.Gateway,
            this.DHCPIPGleaning});
            this.discoverer2DataGridView.Location = new System.Drawing.Point(9, 12);
            this.discoverer2DataGridView.MultiSelect = false;
            this.discoverer2DataGridView.Name = "discoverer2DataGridView";
            this.discoverer2DataGridView.ReadOnly = true;
            this.discoverer2DataGridView.RowHeadersVisible = false;
            this.discoverer2DataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.discoverer2DataGridView.Size = new System.Drawing.Size(834, 284);
            this.discoverer2DataGridView.TabIndex = 0;
            this.discoverer2DataGridView.SelectionChanged += new System.EventHandler(this.discoverer2DataGridView_SelectionChanged);
            // 
            // No
            // 
            this.No.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.No.HeaderText = "No";
            this.No.Name = "No";
            this.No.ReadOnly = true;
            this.No.Width = 50;
            // 
            // Key
            // 
            this.Key.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Key.HeaderText = "Key";
            this.Key.Name = "Key";
            this.Key.ReadOnly = true;
            this.Key.Width = 120;
            // 
            // MACAddress
            // 
            this.MACAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.MACAddress.HeaderText = "MAC Address";
            this.MACAddress.Name = "MACAddress";
            this.MACAddress.ReadOnly = true;
            this.MACAddress.Width = 120;
            // 
            // NetBiosName
            // 
            this.NetBiosName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.NetBiosName.HeaderText = "NetBios Name";
            this.NetBiosName.Name = "NetBiosName";
            this.NetBiosName.ReadOnly = true;
            this.NetBiosName.Width = 120;
            // 
            // IPAddress
            // 
            this.IPAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.IPAddress.HeaderText = "IP Address";
            this.IPAddress.Name = "IPAddress";
            this.IPAddress.ReadOnly = true;
            this.IPAddress.Width = 120;
            // 
            // SubnetMask
            // 
            this.SubnetMask.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SubnetMask.HeaderText = "Subnet Mask";
            this.SubnetMask.Name = "SubnetMask";
            this.SubnetMask.ReadOnly = true;
            this.SubnetMask.Width = 120;
            // 
            // Gateway
            // 
            this.Gateway.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Gateway.HeaderText = "Gateway";
            this.Gateway.Name = "Gateway";
            this.Gateway.ReadOnly = true;
            this.Gateway.Width = 120;
            // 
            // DHCPIPGleaning
            // 
            this.DHCPIPGleaning.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.DHCPIPGleaning.HeaderText = "DHCP&IP Gleaning";
            this.DHCPIPGleaning.Name = "DHCPIPGleaning";
            this.DHCPIPGleaning.ReadOnly = true;
            this.DHCPIPGleaning.Width = 60;
            // 
            // idToMacButton
            // 
            this.idToMacButton.Location = new System.Drawing.Point(9, 383);
            this.idToMacButton.Name = "idToMacButton";
            this.idToMacButton.Size = new System.Drawing.Size(75, 23);
            this.idToMacButton.TabIndex = 1;
            this.idToMacButton.Text = "Id To MAC";
            this.idToMacButton.UseVisualStyleBackColor = true;
            this.idToMacButton.Click += new System.EventHandler(this.idToMacButton_Click);
            // 
            // setButton
            // 
            this.setButton.Location = new System.Drawing.Point(90, 383);
            this.setButton.Name = "setButton";
            this.setButton.Size = new System.Drawing.Size(75, 23);
            this.setButton.TabIndex = 2;
            this.setButton.Text = "Set";
            this.setButton.UseVisualStyleBackColor = true;
            this.setButton.Click += new System.EventHandler(this.setButton_Click);
            // 
            // resetButton
            // 
            this.resetButton.Location = new System.Drawing.Point(171, 383);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(75, 23);
            this.resetButton.TabIndex = 3;
            this.resetButton.Text = "Reset";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // macAddressTextBox
            // 
            this.macAddressTextBox.Location = new System.Drawing.Point(9, 354);
            this.macAddressTextBox.Name = "macAddressTextBox";
            this.macAddressTextBox.Size = new System.Drawing.Size(100, 20);
            this.macAddressTextBox.TabIndex = 4;
            // 
            // netBiosNameTextBox
            // 
            this.netBiosNameTextBox.Location = new System.Drawing.Point(115, 354);
            this.netBiosNameTextBox.Name = "netBiosNameTextBox";
            this.netBiosNameTextBox.Size = new System.Drawing.Size(100, 20);
            this.netBiosNameTextBox.TabIndex = 5;
            // 
            // ipAddressTextBox
            // 
            this.ipAddressTextBox.Location = new System.Drawing.Point(221, 354);
            this.ipAddressTextBox.Name = "ipAddressTextBox";
            this.ipAddressTextBox.Size = new System.Drawing.Size(100, 20);
            this.ipAddressTextBox.TabIndex = 6;
            // 
            // subnetMaskTextBox
            // 
            this.subnetMaskTextBox.Location = new System.Drawing.Point(327, 354);
            this.subnetMaskTextBox.Name = "subnetMaskTextBox";
            this.subnetMaskTextBox.Size = new System.Drawing.Size(100, 20);
            this.subnetMaskTextBox.TabIndex = 7;
            // 
            // gatewayTextBox
            // 
            this.gatewayTextBox.Location = new System.Drawing.Point(433, 354);
            this.gatewayTextBox.Name = "gatewayTextBox";
            this.gatewayTextBox.Size = new System.Drawing.Size(100, 20);
            this.gatewayTextBox.TabIndex = 8;
            // 
            // dhcpIpGleaningTextBox
            // 
            this.dhcpIpGleaningTextBox.Location = new System.Drawing.Point(539, 354);
            this.dhcpIpGleaningTextBox.Name = "dhcpIpGleaningTextBox";
            this.dhcpIpGleaningTextBox.Size = new System.Drawing.Size(100, 20);
            this.dhcpIpGleaningTextBox.TabIndex = 9;
            // 
            // macAddressLabel
            // 
            this.macAddressLabel.AutoSize = true;
            this.macAddressLabel.Location = new System.Drawing.Point(6, 338);
            this.macAddressLabel.Name = "macAddressLabel";
            this.macAddressLabel.Size = new System.Drawing.Size(71, 13);
            this.macAddressLabel.TabIndex = 10;
            this.macAddressLabel.Text = "MAC Address";
            // 
            // netBiosNameLabel
            // 
            this.netBiosNameLabel.AutoSize = true;
            this.netBiosNameLabel.Location = new System.Drawing.Point(112, 338);
            this.netBiosNameLabel.Name = "netBiosNameLabel";
            this.netBiosNameLabel.Size = new System.Drawing.Size(75, 13);
            this.netBiosNameLabel.TabIndex = 11;
            this.netBiosNameLabel.Text = "NetBios Name";
            // 
            // ipAddressLabel
            // 
            this.ipAddressLabel.AutoSize = true;
            this.ipAddressLabel.Location = new System.Drawing.Point(218, 338);
            this.ipAddressLabel.Name = "ipAddressLabel";
            this.ipAddressLabel.Size = new System.Drawing.Size(57, 13);
            this.ipAddressLabel.TabIndex = 12;
            this.ipAddressLabel.Text = "Ip Address";
            // 
            // subnetMaskLabel
            // 
            this.subnetMaskLabel.AutoSize = true;
            this.subnetMaskLabel.Location = new System.Drawing.Point(324, 338);
            this.subnetMaskLabel.Name = "subnetMaskLabel";
            this.subnetMaskLabel.Size = new System.Drawing.Size(70, 13);
            this.subnetMaskLabel.TabIndex = 13;
            this.subnetMaskLabel.Text = "Subnet Mask";
            // 
            // gatewayLabel
            // 
            this.gatewayLabel.AutoSize = true;
            this.gatewayLabel.Location = new System.Drawing.Point(430, 338);
            this.gatewayLabel.Name = "gatewayLabel";
            this.gatewayLabel.Size = new System.Drawing.Size(49, 13);
            this.gatewayLabel.TabIndex = 14;
            this.gatewayLabel.Text = "Gateway";
            // 
            // dhcpIpGleaningLabel
            // 
            this.dhcpIpGleaningLabel.AutoSize = true;
            this.dhcpIpGleaningLabel.Location = new System.Drawing.Point(536, 338);
            this.dhcpIpGleaningLabel.Name = "dhcpIpGleaningLabel";
            this.dhcpIpGleaningLabel.Size = new System.Drawing.Size(97, 13);
            this.dhcpIpGleaningLabel.TabIndex = 15;
            this.dhcpIpGleaningLabel.Text = "DHCP&&Ip Gleaning";
            // 
            // selectedNoLabel
            // 
            this.selectedNoLabel.AutoSize = true;
            this.selectedNoLabel.Location = new System.Drawing.Point(6, 312);
            this.selectedNoLabel.Name = "selectedNoLabel";
            this.selectedNoLabel.Size = new System.Drawing.Size(69, 13);
            this.selectedNoLabel.TabIndex = 16;
            this.selectedNoLabel.Text = "Selected No:";
            // 
            // selectedNoValLabel
            // 
            this.selectedNoValLabel.AutoSize = true;
            this.selectedNoValLabel.Location = new System.Drawing.Point(71, 312);
            this.selectedNoValLabel.Name = "selectedNoValLabel";
            this.selectedNoValLabel.Size = new System.Drawing.Size(10, 13);
            this.selectedNoValLabel.TabIndex = 17;
            this.selectedNoValLabel.Text = "-";
            // 
            // selectedKeyLabel
            // 
            this.selectedKeyLabel.AutoSize = true;
            this.selectedKeyLabel.Location = new System.Drawing.Point(138, 312);
            this.selectedKeyLabel.Name = "selectedKeyLabel";
            this.selectedKeyLabel.Size = new System.Drawing.Size(28, 13);
            this.selectedKeyLabel.TabIndex = 18;
            this.selectedKeyLabel.Text = "Key:";
            // 
            // selectedKeyValLabel
            // 
            this.selectedKeyValLabel.AutoSize = true;
            this.selectedKeyValLabel.Location = new System.Drawing.Point(162, 312);
            this.selectedKeyValLabel.Name = "selectedKeyValLabel";
            this.selectedKeyValLabel.Size = new System.Drawing.Size(10, 13);
            this.selectedKeyValLabel.TabIndex = 19;
            this.selectedKeyValLabel.Text = "-";
            // 
            // selectedMACAddressLabel
            // 
            this.selectedMACAddressLabel.AutoSize = true;
            this.selectedMACAddressLabel.Location = new System.Drawing.Point(247, 312);
            this.selectedMACAddressLabel.Name = "selectedMACAddressLabel";
            this.selectedMACAddressLabel.Size = new System.Drawing.Size(74, 13);
            this.selectedMACAddressLabel.TabIndex = 20;
            this.selectedMACAddressLabel.Text = "MAC Address:";
            // 
            // selectedMACAddressValLabel
            // 
            this.selectedMACAddressValLabel.AutoSize = true;
            this.selectedMACAddressValLabel.Location = new System.Drawing.Point(317, 312);
            this.selectedMACAddressValLabel.Name = "selectedMACAddressValLabel";
            this.selectedMACAddressValLabel.Size = new System.Drawing.Size(10, 13);
            this.selectedMACAddressValLabel.TabIndex = 21;
            this.selectedMACAddressValLabel.Text = "-";
            // 
            // Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(853, 418);
            this.Controls.Add(this.selectedMACAddressValLabel);
            this.Controls.Add(this.selectedMACAddressLabel);
            this.Controls.Add(this.selectedKeyValLabel);
            this.Controls.Add(this.selectedKeyLabel);
            this.Controls.Add(this.selectedNoValLabel);
            this.Controls.Add(this.selectedNoLabel);
            this.Controls.Add(this.dhcpIpGleaningLabel);
            this.Controls.Add(this.gatewayLabel);
            this.Controls.Add(this.subnetMaskLabel);
            this.Controls.Add(this.ipAddressLabel);
            this.Controls.Add(this.netBiosNameLabel);
            this.Controls.Add(this.macAddressLabel);
            this.Controls.Add(this.dhcpIpGleaningTextBox);
            this.Controls.Add(this.gatewayTextBox);
            this.Controls.Add(this.subnetMaskTextBox);
            this.Controls.Add(this.ipAddressTextBox);
            this.Controls.Add(this.netBiosNameTextBox);
            this.Controls.Add(this.macAddressTextBox);
            this.Controls.Add(this.resetButton);
            this.Controls.Add(this.setButton);
            this.Controls.Add(this.idToMacButton);
            this.Controls.Add(this.discoverer2DataGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Form3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Discoverer2";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form3_FormClosed);
            this.Load += new System.EventHandler(this.Form3_Load);
            ((System.ComponentModel.ISupportInitialize)(this.discoverer2DataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox macAddressTextBox;
        private TextBox netBiosNameTextBox;
        private TextBox ipAddressTextBox;
        private TextBox subnetMaskTextBox;
        private TextBox gatewayTextBox;
        private TextBox dhcpIpGleaningTextBox;
        private Label macAddressLabel;
        private Label netBiosNameLabel;
        private Label ipAddressLabel;
        private Label subnetMaskLabel;
        private Label gatewayLabel;
        private Label dhcpIpGleaningLabel;
        private Label selectedNoLabel;
        private Label selectedNoValLabel;
        private Label selectedKeyLabel;
        private Label selectedKeyValLabel;
        private Label selectedMACAddressLabel;
        private Label selectedMACAddressValLabel;
    }
}
