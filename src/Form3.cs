/*
 * Lists devices in a read-only grid matched on a key column and MAC address, and lets the user
 * edit the selected device's network settings and send them, or a reset, through the main window's
 * UDP server. Rows arrive through AddUpdateGrid, which runs AddUpdateRow on the main window's UI
 * thread to update a matching row or append a new one. Selecting a row copies its cells into the
 * Selected labels and the edit boxes. Set and Reset read those labels as the target device and
 * refuse to act while they still show "-". The formClosed flag is cleared on Load and set on
 * close, and keeps the selection handler idle while the dialog is closed.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace ACCESS_TEST
{
    public partial class Form3 : Form
    {
        /// <summary>
        /// Starts true, so selection events raised before Load (for example by rows added while the
        /// dialog is hidden) return early.
        /// </summary>
        private bool formClosed = true;
        /// <summary>
        /// Main window that owns udpServer and on whose thread grid updates run.
        /// </summary>
        private Form1 form1 = null;

        public Form3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// AddUpdateGrid, Set and Reset all dereference form1, so they need this constructor; the
        /// parameterless one leaves form1 null.
        /// </summary>
        public Form3(Form1 form)
        {
            InitializeComponent();
            this.form1 = form;
        }

        private void Form3_Load(object sender, EventArgs e)
        {
            this.formClosed = false;
        }

        private void Form3_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Set before Rows.Clear, so a selection change raised by clearing returns early
            // instead of reading a CurrentRow that no longer holds data.
            this.formClosed = true;
            this.macAddressTextBox.Text = String.Empty;
            this.netBiosNameTextBox.Text = String.Empty;
            this.ipAddressTextBox.Text = String.Empty;
            this.subnetMaskTextBox.Text = String.Empty;
            this.gatewayTextBox.Text = String.Empty;
            this.dhcpIpGleaningTextBox.Text = String.Empty;
            // Rows are dropped on close, so the next opening starts with an empty list. The
            // Selected labels are not reset here and keep their last values.
            this.discoverer2DataGridView.Rows.Clear();
            this.discoverer2DataGridView.Refresh();
        }

        /// <summary>
        /// Expects at least eight values in column order: No, Key, MAC, NetBios name, IP, mask,
        /// gateway, DHCP&amp;IP gleaning.
        /// </summary>
        private void AddUpdateRow(String[] values)
        {
            bool isUpdated = false;

            for (int i = 0; i < discoverer2DataGridView.Rows.Count; i++)
            {
                // A row matches when its Key equals values[1] and either its MAC equals values[2]
                // or values[2] equals the MAC edit box. A reply carrying the MAC just typed in the
                // box therefore overwrites the old row instead of adding a second one. Only the
                // first matching row is changed.
                if (values[1].Equals(discoverer2DataGridView.Rows[i].Cells[1].Value.ToString()) && (values[2].Equals(discoverer2DataGridView.Rows[i].Cells[2].Value.ToString()) || values[2].Equals(this.macAddressTextBox.Text)))
                {
                    isUpdated = true;
                    // Column 0 is skipped, so an updated row keeps its original number.
                    for (int j = 1; j < 8; j++)
                    {
                        discoverer2DataGridView.Rows[i].Cells[j].Value = values[j];
                    }
                    break;
                }
            }

            if (!isUpdated)
            {
                // New rows are numbered by position: with 3 rows present, the added row gets No
                // "3".
                values[0] = discoverer2DataGridView.Rows.Count.ToString();
                // The row is filled before it is added: Mono's Rows.Add(values) selects the new
                // row before it fills its cells, and the selection handler then reads null values.
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(this.discoverer2DataGridView, values);
                this.discoverer2DataGridView.Rows.Add(row);
            }
        }

        /// <summary>
        /// Device replies may arrive off the UI thread; grid changes are marshalled to the UI thread
        /// through the main window before rows are touched (the grid has no handle, so no thread to
        /// ask, while this dialog is closed or still opening).
        /// </summary>
        public void AddUpdateGrid(String[] values)
        {
            //Is this control on a different thread compared to the one this method was called on?
            if (this.form1.InvokeRequired)
            {
                this.form1.Invoke((MethodInvoker)delegate
                {
                    AddUpdateRow(values);
                });
            }
            else
            {
                AddUpdateRow(values);
            }
        }

        private void discoverer2DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (formClosed) return;
            // CurrentRow is read without a null check; the formClosed guard and filling cells
            // before adding rows keep this handler from running on empty rows.
            selectedNoValLabel.Text = discoverer2DataGridView.CurrentRow.Cells[0].Value.ToString();
            selectedKeyValLabel.Text = discoverer2DataGridView.CurrentRow.Cells[1].Value.ToString();
            selectedMACAddressValLabel.Text = discoverer2DataGridView.CurrentRow.Cells[2].Value.ToString();
            macAddressTextBox.Text = discoverer2DataGridView.CurrentRow.Cells[2].Value.ToString();
            netBiosNameTextBox.Text = discoverer2DataGridView.CurrentRow.Cells[3].Value.ToString();
            ipAddressTextBox.Text = discoverer2DataGridView.CurrentRow.Cells[4].Value.ToString();
            subnetMaskTextBox.Text = discoverer2DataGridView.CurrentRow.Cells[5].Value.ToString();
            gatewayTextBox.Text = discoverer2DataGridView.CurrentRow.Cells[6].Value.ToString();
            dhcpIpGleaningTextBox.Text = discoverer2DataGridView.CurrentRow.Cells[7].Value.ToString();
        }

        private void idToMacButton_Click(object sender, EventArgs e)
        {
            // The prompt names 0 to 16777215 because only the low three bytes of the id become the
            // MAC suffix.
            String idVal = Interaction.InputBox("Id Value (0 - 16777215)", "Enter Id", "0", -1, -1);
            // Cancel in InputBox returns an empty string, so a cancel lands here too, as does text
            // that is not a whole number from 0 to 4294967295.
            uint id;
            if (!uint.TryParse(idVal, out id))
            {
                MessageBox.Show("Please enter a number!");
            }
            else
            {
                // GetBytes follows machine byte order; on a little-endian machine idBytes[0] is
                // the lowest byte, so copying bytes 2, 1, 0 writes the low 24 bits most
                // significant first. Example: 258 (0x000102) gives 00-04-A3-00-01-02, while
                // 16777216 loses its top byte and gives 00-04-A3-00-00-00.
                byte[] idBytes = BitConverter.GetBytes(id);
                byte[] lastArray = new byte[3];
                lastArray[0] = idBytes[2];
                lastArray[1] = idBytes[1];
                lastArray[2] = idBytes[0];
                this.macAddressTextBox.Text = "00-04-A3-" + BitConverter.ToString(lastArray);
            }
        }

        private void setButton_Click(object sender, EventArgs e)
        {
            // The Selected labels hold the designer's initial "-" until a row has been selected,
            // so "-" is treated as no selection.
            if (!(discoverer2DataGridView.CurrentRow != null && discoverer2DataGridView.CurrentRow.Index >= 0 && !(string.IsNullOrEmpty(selectedNoValLabel.Text) || selectedNoValLabel.Text.Equals("-")) && !(string.IsNullOrEmpty(selectedKeyValLabel.Text) || selectedKeyValLabel.Text.Equals("-")) && !string.IsNullOrEmpty(selectedMACAddressValLabel.Text)) || selectedMACAddressValLabel.Text.Equals("-"))
            {
                MessageBox.Show("Please select a valid row!");
            }
            else if (this.form1.udpServer == null)
            {
                MessageBox.Show("UDP server is not active!");
            }
            else
            {
                // The warning does not stop the send: the key, the selected MAC from the label and
                // the edited MAC from the box are all passed on together.
                if (!this.macAddressTextBox.Text.Trim().Equals(selectedMACAddressValLabel.Text)) MessageBox.Show("MAC adres is changed, plase restart device (Press Reset button and type 0)!");
                this.form1.udpServer.SetMACAddress(selectedKeyValLabel.Text, selectedMACAddressValLabel.Text, macAddressTextBox.Text, netBiosNameTextBox.Text, ipAddressTextBox.Text,
                    subnetMaskTextBox.Text, gatewayTextBox.Text, dhcpIpGleaningTextBox.Text);
            }
        }

        private void resetButton_Click(object sender, EventArgs e)
        {
            // Same selection and server checks as Set, since both use the Selected labels to
            // identify the device.
            if (!(discoverer2DataGridView.CurrentRow != null && discoverer2DataGridView.CurrentRow.Index >= 0 && !(string.IsNullOrEmpty(selectedNoValLabel.Text) || selectedNoValLabel.Text.Equals("-")) && !(string.IsNullOrEmpty(selectedKeyValLabel.Text) || selectedKeyValLabel.Text.Equals("-")) && !string.IsNullOrEmpty(selectedMACAddressValLabel.Text))||selectedMACAddressValLabel.Text.Equals("-"))
            {
                MessageBox.Show("Please select a valid row!");
            }
            else if (this.form1.udpServer == null)
            {
                MessageBox.Show("UDP server is not active!");
            }
            else
            {
                // Text that is not a number gets the message; any whole number, not only 0 to 2,
                // is passed on.
                String memoryResetVal = Interaction.InputBox("Memory Reset (0: False, 1: True, 2: Full reset)", "Reset with erasing memory", "0", -1, -1);
                int memoryReset;
                // Any whole number parses here, including values outside 0 to 2, and is passed to
                // ResetMACAddress unchanged.
                if (!int.TryParse(memoryResetVal, out memoryReset))
                {
                    MessageBox.Show("Please enter a number(0, 1, 2)!");
                }
                else this.form1.udpServer.ResetMACAddress(selectedKeyValLabel.Text, selectedMACAddressValLabel.Text, memoryReset);
            }
        }
    }
}
