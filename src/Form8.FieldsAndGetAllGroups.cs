/*
 * Reads records from a device over the TcpClient held by Form1 and prints one text line per record
 * into infoRichTextBox; the rest of the file is the form's control fields and constructors. The
 * click handler sends an 8-byte request, waits up to three seconds for a reply, checks the
 * preamble and the two following reply bytes, then decodes fixed 231-byte records starting at
 * offset 9 of the reply. It repeats this up to 1000 times and stops early when a reply reports
 * zero records or when a reply is missing or malformed. allCheckBox both sets a flag byte in every
 * request and decides which records are printed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ACCESS_TEST {
    public partial class Form8 : Form {
        /// <summary>
        /// Controls built by InitializeComponent; in this file the handler reads only
        /// infoRichTextBox, for output, and allCheckBox, for the request flag and the print filter.
        /// </summary>
        private RichTextBox infoRichTextBox;
        private RichTextBox commentRichTextBox;
        private TextBox validTextBox;
        private TextBox nameTextBox;
        private TextBox readerIndexTextBox;
        private TextBox readerValidTextBox;
        private TextBox clusterIdTextBox;
        private TextBox sameIdLevelTextBox;
        private TextBox sameIdLimitTextBox;
        private TextBox allowOutTextBox;
        private TextBox atLeastOneTextBox;
        private Label validLabel;
        private Label nameLabel;
        private Label readerIndexLabel;
        private Label readerValidLabel;
        private Label clusterIdLabel;
        private Label sameIdLevelLabel;
        private Label sameIdLimitLabel;
        private Label allowOutLabel;
        private Label atLeastOneLabel;
        private Panel alwaysPanel;
        private Button getAllGroupsButton;
        private CheckBox allCheckBox;
        private Label alwaysTitleLabel;
        private TextBox alwaysValidTextBox;
        private TextBox alwaysOppositeTextBox;
        private TextBox alwaysLimitTextBox;
        private TextBox alwaysCreditTextBox;
        private Label alwaysLabel;
        private TextBox alwaysTextBox;
        private Button getGroupButton;
        private Button setGroupButton;
        private Button resetGroupsButton;
        private Button getGroupTimerButton;
        private Button setGroupTimerButton;
        private Panel datePanel;
        private Label dateTitleLabel;
        private TextBox dateValidTextBox;
        private TextBox dateOppositeTextBox;
        private TextBox dateLimitTextBox;
        private TextBox dateCreditTextBox;
        private Label dateLabel;
        private MaskedTextBox dateMaskedTextBox;
        /// <summary>
        /// The daily controls come in five numbered sets, the same count as the five daily slots
        /// decoded per record below.
        /// </summary>
        private Panel dailyPanel;
        private Label dailyTitleLabel;
        private TextBox dailyValidTextBox;
        private TextBox dailyOppositeTextBox;
        private TextBox dailyValid1TextBox;
        private Label dailyValid1Label;
        private TextBox dailyCredit1TextBox;
        private TextBox dailyLimit1TextBox;
        private MaskedTextBox dailyTime1MaskedTextBox;
        private Label dailyTime1Label;
        private Label dailyTime5Label;
        private MaskedTextBox dailyTime5MaskedTextBox;
        private Label dailyTime4Label;
        private TextBox dailyCredit5TextBox;
        private MaskedTextBox dailyTime4MaskedTextBox;
        private TextBox dailyValid5TextBox;
        private Label dailyTime3Label;
        private TextBox dailyLimit5TextBox;
        private TextBox dailyCredit4TextBox;
        private Label dailyValid5Label;
        private MaskedTextBox dailyTime3MaskedTextBox;
        private TextBox dailyValid4TextBox;
        private Label dailyTime2Label;
        private TextBox dailyLimit4TextBox;
        private TextBox dailyCredit3TextBox;
        private Label dailyValid4Label;
        private MaskedTextBox dailyTime2MaskedTextBox;
        private TextBox dailyValid3TextBox;
        private TextBox dailyLimit3TextBox;
        private TextBox dailyCredit2TextBox;
        private Label dailyValid3Label;
        private TextBox dailyValid2TextBox;
        private TextBox dailyLimit2TextBox;
        private Label dailyValid2Label;
        /// <summary>
        /// Each of the three weekly tab pages carries seven numbered sets, the same count as the
        /// seven slots per weekly block decoded below.
        /// </summary>
        private TabControl weeklyTabControl;
        private TabPage weekly1TabPage;
        private TabPage weekly2TabPage;
        private Panel monthlyPanel;
        private TextBox monthlyCreditTextBox;
        private TextBox monthlyLimitTextBox;
        private TextBox monthlyOppositeTextBox;
        private TextBox monthlyValidTextBox;
        private Label monthlyTitleLabel;
        private Label weekly1InfoLabel;
        private Label weekly1Time7Label;
        private Label weekly1Time4Label;
        private TextBox weekly1OppositeTextBox;
        private MaskedTextBox weekly1Time4MaskedTextBox;
        private TextBox weekly1ValidTextBox;
        private TextBox weekly1Credit4TextBox;
        private Label weekly1TitleLabel;
        private TextBox weekly1Valid4TextBox;
        private Label weekly1Valid1Label;
        private TextBox weekly1Limit4TextBox;
        private MaskedTextBox weekly1Time7MaskedTextBox;
        private TextBox weekly1Limit1TextBox;
        private Label weekly1Valid4Label;
        private TextBox weekly1Credit7TextBox;
        private TextBox weekly1Valid1TextBox;
        private TextBox weekly1Credit1TextBox;
        private MaskedTextBox weekly1Time1MaskedTextBox;
        private Label weekly1Time1Label;
        private TextBox weekly1Valid7TextBox;
        private Label weekly1Valid2Label;
        private TextBox weekly1Limit2TextBox;
        private TextBox weekly1Limit7TextBox;
        private Label weekly1Time3Label;
        private TextBox weekly1Valid2TextBox;
        private Label weekly1Valid7Label;
        private TextBox weekly1Credit2TextBox;
        private MaskedTextBox weekly1Time3MaskedTextBox;
        private Label weekly1Time6Label;
        private MaskedTextBox weekly1Time2MaskedTextBox;
        private Label weekly1Time2Label;
        private MaskedTextBox weekly1Time6MaskedTextBox;
        private TextBox weekly1Credit3TextBox;
        private Label weekly1Valid3Label;
        private TextBox weekly1Credit6TextBox;
        private TextBox weekly1Limit3TextBox;
        private TextBox weekly1Valid3TextBox;
        private TextBox weekly1Valid6TextBox;
        private Label weekly1Valid5Label;
        private TextBox weekly1Limit5TextBox;
        private TextBox weekly1Limit6TextBox;
        private TextBox weekly1Valid5TextBox;
        private TextBox weekly1Credit5TextBox;
        private Label weekly1Valid6Label;
        private MaskedTextBox weekly1Time5MaskedTextBox;
        private Label weekly1Time5Label;
        private Label weekly2InfoLabel;
        private Label weekly2Time7Label;
        private Label weekly2Time4Label;
        private TextBox weekly2OppositeTextBox;
        private MaskedTextBox weekly2Time4MaskedTextBox;
        private TextBox weekly2ValidTextBox;
        private TextBox weekly2Credit4TextBox;
        private Label weekly2TitleLabel;
        private TextBox weekly2Valid4TextBox;
        private Label weekly2Valid1Label;
        private TextBox weekly2Limit4TextBox;
        private MaskedTextBox weekly2Time7MaskedTextBox;
        private TextBox weekly2Limit1TextBox;
        private Label weekly2Valid4Label;
        private TextBox weekly2Credit7TextBox;
        private TextBox weekly2Valid1TextBox;
        private TextBox weekly2Credit1TextBox;
        private MaskedTextBox weekly2Time1MaskedTextBox;
        private Label weekly2Time1Label;
        private TextBox weekly2Valid7TextBox;
        private Label weekly2Valid2Label;
        private TextBox weekly2Limit2TextBox;
        private TextBox weekly2Limit7TextBox;
        private Label weekly2Time3Label;
        private TextBox weekly2Valid2TextBox;
        private Label weekly2Valid7Label;
        private TextBox weekly2Credit2TextBox;
        private MaskedTextBox weekly2Time3MaskedTextBox;
        private Label weekly2Time6Label;
        private MaskedTextBox weekly2Time2MaskedTextBox;
        private Label weekly2Time2Label;
        private MaskedTextBox weekly2Time6MaskedTextBox;
        private TextBox weekly2Credit3TextBox;
        private Label weekly2Valid3Label;
        private TextBox weekly2Credit6TextBox;
        private TextBox weekly2Limit3TextBox;
        private TextBox weekly2Valid3TextBox;
        private TextBox weekly2Valid6TextBox;
        private Label weekly2Valid5Label;
        private TextBox weekly2Limit5TextBox;
        private TextBox weekly2Limit6TextBox;
        private TextBox weekly2Valid5TextBox;
        private TextBox weekly2Credit5TextBox;
        private Label weekly2Valid6Label;
        private MaskedTextBox weekly2Time5MaskedTextBox;
        private Label weekly2Time5Label;
        private TabPage weekly3TabPage;
        private Label weekly3InfoLabel;
        private Label weekly3Time7Label;
        private Label weekly3Time4Label;
        private TextBox weekly3OppositeTextBox;
        private MaskedTextBox weekly3Time4MaskedTextBox;
        private TextBox weekly3ValidTextBox;
        private TextBox weekly3Credit4TextBox;
        private Label weekly3TitleLabel;
        private TextBox weekly3Valid4TextBox;
        private Label weekly3Valid1Label;
        private TextBox weekly3Limit4TextBox;
        private MaskedTextBox weekly3Time7MaskedTextBox;
        private TextBox weekly3Limit1TextBox;
        private Label weekly3Valid4Label;
        private TextBox weekly3Credit7TextBox;
        private TextBox weekly3Valid1TextBox;
        private TextBox weekly3Credit1TextBox;
        private MaskedTextBox weekly3Time1MaskedTextBox;
        private Label weekly3Time1Label;
        private TextBox weekly3Valid7TextBox;
        private Label weekly3Valid2Label;
        private TextBox weekly3Limit2TextBox;
        private TextBox weekly3Limit7TextBox;
        private Label weekly3Time3Label;
        private TextBox weekly3Valid2TextBox;
        private Label weekly3Valid7Label;
        private TextBox weekly3Credit2TextBox;
        private MaskedTextBox weekly3Time3MaskedTextBox;
        private Label weekly3Time6Label;
        private MaskedTextBox weekly3Time2MaskedTextBox;
        private Label weekly3Time2Label;
        private MaskedTextBox weekly3Time6MaskedTextBox;
        private TextBox weekly3Credit3TextBox;
        private Label weekly3Valid3Label;
        private TextBox weekly3Credit6TextBox;
        private TextBox weekly3Limit3TextBox;
        private TextBox weekly3Valid3TextBox;
        private TextBox weekly3Valid6TextBox;
        private Label weekly3Valid5Label;
        private TextBox weekly3Limit5TextBox;
        private TextBox weekly3Limit6TextBox;
        private TextBox weekly3Valid5TextBox;
        private TextBox weekly3Credit5TextBox;
        private Label weekly3Valid6Label;
        private MaskedTextBox weekly3Time5MaskedTextBox;
        private Label weekly3Time5Label;
        /// <summary>
        /// Thirty-one numbered mth text boxes and labels, the same count as the day bits read from
        /// a record's monthly mask.
        /// </summary>
        private Label mth9Label;
        private Label mth8Label;
        private Label mth7Label;
        private TextBox mth9TextBox;
        private TextBox mth8TextBox;
        private TextBox mth7TextBox;
        private TextBox mth6TextBox;
        private Label mth6Label;
        private Label mth5Label;
        private Label mth4Label;
        private Label mth3Label;
        private Label mth2Label;
        private TextBox mth5TextBox;
        private TextBox mth4TextBox;
        private TextBox mth3TextBox;
        private TextBox mth2TextBox;
        private TextBox mth1TextBox;
        private Label mth1Label;
        private Label mth31Label;
        private Label mth30Label;
        private Label mth29Label;
        private TextBox mth31TextBox;
        private TextBox mth30TextBox;
        private TextBox mth29TextBox;
        private TextBox mth28TextBox;
        private Label mth28Label;
        private Label mth27Label;
        private Label mth26Label;
        private Label mth25Label;
        private TextBox mth27TextBox;
        private TextBox mth26TextBox;
        private TextBox mth25TextBox;
        private TextBox mth24TextBox;
        private Label mth24Label;
        private Label mth23Label;
        private Label mth22Label;
        private Label mth21Label;
        private Label mth20Label;
        private TextBox mth23TextBox;
        private TextBox mth22TextBox;
        private TextBox mth21TextBox;
        private TextBox mth20TextBox;
        private TextBox mth19TextBox;
        private Label mth19Label;
        private Label mth18Label;
        private Label mth17Label;
        private Label mth16Label;
        private TextBox mth18TextBox;
        private TextBox mth17TextBox;
        private TextBox mth16TextBox;
        private TextBox mth15TextBox;
        private Label mth15Label;
        private Label mth14Label;
        private Label mth13Label;
        private Label mth12Label;
        private Label mth11Label;
        private TextBox mth14TextBox;
        private TextBox mth13TextBox;
        private TextBox mth12TextBox;
        private TextBox mth11TextBox;
        private TextBox mth10TextBox;
        private Label mth10Label;
        /// <summary>
        /// Holder of the shared TcpClient; getAllGroupsButton_Click reads form1.tcpClient directly,
        /// so that handler needs a Form8 built with the Form1 overload.
        /// </summary>
        private Form1 form1 = null;

        /// <summary>
        /// Builds the controls only; form1 stays null on an instance made this way.
        /// </summary>
        public Form8() {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the caller's Form1 so the handlers can use its TcpClient; nothing in this file
        /// closes that connection, so it stays with the owner form.
        /// </summary>
        public Form8(Form1 form) {
            InitializeComponent();
            this.form1 = form;
        }

        /// <summary>
        /// Each pass sends one request, blocks until a reply arrives or three seconds pass, and
        /// appends a line for each complete record that passes the filter. The loop ends on a zero
        /// record count, on any timeout or malformed reply, or after 1000 requests.
        /// </summary>
        private void getAllGroupsButton_Click(object sender, EventArgs e) {
            // Cleared before the connection check, so pressing the button while disconnected
            // leaves an empty box and shows no message.
            this.infoRichTextBox.Clear();

            // TcpClient.Connected reports the state as of the last socket operation, so a peer
            // that has gone away can still pass here and show up later as a timeout or receive
            // error.
            if (this.form1.tcpClient == null || !this.form1.tcpClient.Connected) return;

            // At most 1000 round trips; since a reply yields at most one record, this also caps
            // the listing at 1000 lines unless a zero count ends it sooner.
            for (int index = 0; index < 1000; index++) {
                // Bytes 0-3 are the shared preamble, bytes 4 and 5 are fixed, and bytes 6 and 7
                // are flags set just below; the frame is 8 bytes long, the same value byte 5
                // carries.
                byte[] sendDataList = { Definitions.PREAMBULE_0, Definitions.PREAMBULE_1, Definitions.PREAMBULE_2, Definitions.PREAMBULE_3,
                                        0x74, 0x08, 0x00, 0x00};
                // Byte 6 separates the first request of a run, where it stays 0, from each
                // following request, where it is 1.
                if (index != 0) sendDataList[6] = 0x01;
                // Byte 7 becomes 1 when allCheckBox is unchecked; the same checkbox also filters
                // which decoded records are printed.
                if (!this.allCheckBox.Checked) sendDataList[7] = 0x01;

                this.form1.tcpClient.Client.Send(sendDataList);

                // Poll takes microseconds, so 3000000 waits up to 3 seconds for readable data; a
                // false result shows the timeout message and ends the run.
                if (this.form1.tcpClient.Client.Poll(3000000, System.Net.Sockets.SelectMode.SelectRead)) {
                    // 256 bytes holds the largest accepted reply of 240 bytes; one Receive call
                    // may return fewer bytes than were sent, so the length checks below decide how
                    // much is parsed.
                    byte[] receiveDataList = new byte[256];
                    int length = this.form1.tcpClient.Client.Receive(receiveDataList);

                    // Frames shorter than HEADER_SIZE or with a different preamble end the run
                    // with the receive-error message.
                    if (length >= Definitions.HEADER_SIZE &&
                        receiveDataList[0] == Definitions.PREAMBULE_0 && receiveDataList[1] == Definitions.PREAMBULE_1 &&
                        receiveDataList[2] == Definitions.PREAMBULE_2 && receiveDataList[3] == Definitions.PREAMBULE_3) {
                        // Byte 4 must be 0xb4, byte 5 one of two values, and the frame at least
                        // byte 5 bytes long. 0x09 (9) covers only the count and total at offsets
                        // 6-8, while 0xf0 (240) equals 9 + 231, room for exactly one record;
                        // anything else shows the unknown-message box and stops.
                        if (receiveDataList[4] == 0xb4 &&
                            (receiveDataList[5] == 0x09 || receiveDataList[5] == 0xf0) &&
                            length >= receiveDataList[5]) {
                            // count is how many records the reply claims; total is printed beside
                            // each record's position.
                            byte count = receiveDataList[6];
                            // BitConverter reads the two bytes in the host's byte order, which is
                            // little-endian on typical Windows machines.
                            UInt16 total = BitConverter.ToUInt16(receiveDataList, 7);

                            // A zero count ends the listing silently; lines already appended stay
                            // in the box.
                            if (count == 0) {
                                return;
                            }

                            // A record is decoded only if all 231 of its bytes lie inside what was
                            // received. With a 240-byte reply, record 0 needs 9 + 231 = 240 and
                            // passes, while record 1 would need 471, so at most one record per
                            // reply is read even if count is larger.
                            for (int record = 0; record < count && 9 + (record + 1) * 231 <= length; record++) {
                                /// <summary>
                                /// All record offsets below are relative to i, the record's first
                                /// byte.
                                /// </summary>
                                int i = 9 + record * 231;
                                /// <summary>
                                /// Bytes 0-1 of a record are its position, printed first on the
                                /// line.
                                /// </summary>
                                UInt16 position = BitConverter.ToUInt16(receiveDataList, i + 0);
                                byte readerIndex = receiveDataList[i + 2];
                                byte valid = receiveDataList[i + 3];
                                /// <summary>
                                /// valid and the name go into the line before the filter runs, but
                                /// the whole line is discarded if the filter rejects the record.
                                /// </summary>
                                string line = "valid:" + valid.ToString() + ", name:'";

                                /// <summary>
                                /// The name is a fixed 8-byte field; each byte becomes the char
                                /// with the same code (0-255) and NUL bytes print as spaces, so the
                                /// quotes always enclose exactly 8 characters.
                                /// </summary>
                                for (int j = 0; j < 8; j++) {
                                    char ch = (char)receiveDataList[i + 4 + j];
                                    if (ch == (char)0) ch = ' ';
                                    line += ch.ToString();
                                }

                                line += "'";

                                /// <summary>
                                /// reader_valid sits at offset 12, right after the name, and is
                                /// read here because the filter needs it.
                                /// </summary>
                                byte readerValid = receiveDataList[i + 12];

                                /// <summary>
                                /// With allCheckBox checked every record prints; unchecked, a
                                /// record prints only when both valid and reader_valid are
                                /// non-zero, and a rejected record adds nothing to the box.
                                /// </summary>
                                if (this.allCheckBox.Checked || (valid != 0 && readerValid != 0)) {
                                    line += ", reader_index:" + readerIndex.ToString();
                                    line += ", reader_valid:" + readerValid.ToString();
                                    line += ", cluster_id:" + receiveDataList[i + 13].ToString();
                                    line += ", same_id_level:" + receiveDataList[i + 14].ToString();
                                    line += ", same_id_limit:" + receiveDataList[i + 15].ToString();
                                    line += ", allow_out:" + receiveDataList[i + 16].ToString();
                                    line += ", at_least_one:" + receiveDataList[i + 17].ToString();
                                    // Offsets 18-24 are seven section flags, one per block that
                                    // follows; each block is printed only when its flag is
                                    // non-zero, but its bytes keep their fixed offsets either way.
                                    line += ", ALWAYS valid:" + receiveDataList[i + 18].ToString();
                                    line += ", DATE valid:" + receiveDataList[i + 19].ToString();
                                    line += ", DAILY valid:" + receiveDataList[i + 20].ToString();
                                    line += ", WEEKLY1 valid:" + receiveDataList[i + 21].ToString();
                                    line += ", WEEKLY2 valid:" + receiveDataList[i + 22].ToString();
                                    line += ", WEEKLY3 valid:" + receiveDataList[i + 23].ToString();
                                    line += ", MONTHLY valid:" + receiveDataList[i + 24].ToString();

                                    // ALWAYS block: offsets 25-28.
                                    if (receiveDataList[i + 18] != 0) {
                                        line += ", ALWAYS opposite:" + receiveDataList[i + 25].ToString();
                                        line += ", limit:" + receiveDataList[i + 26].ToString();
                                        line += ", credit:" + receiveDataList[i + 27].ToString();
                                        line += ", always:" + receiveDataList[i + 28].ToString();
                                    }

                                    // DATE block: offsets 29-37; the last six bytes print as two
                                    // slash-separated triples joined by a dash, such as
                                    // 1/2/3-4/5/6, with no zero padding.
                                    if (receiveDataList[i + 19] != 0) {
                                        line += ", DATE opposite:" + receiveDataList[i + 29].ToString();
                                        line += ", limit:" + receiveDataList[i + 30].ToString();
                                        line += ", credit:" + receiveDataList[i + 31].ToString();
                                        line += ", " + receiveDataList[i + 32].ToString();
                                        line += "/" + receiveDataList[i + 33].ToString();
                                        line += "/" + receiveDataList[i + 34].ToString();
                                        line += "-" + receiveDataList[i + 35].ToString();
                                        line += "/" + receiveDataList[i + 36].ToString();
                                        line += "/" + receiveDataList[i + 37].ToString();
                                    }

                                    // DAILY block: opposite at 38, then five 7-byte slots at
                                    // 39-73.
                                    if (receiveDataList[i + 20] != 0) {
                                        line += ", DAILY opposite:" + receiveDataList[i + 38].ToString();

                                        // Slot k starts at 39 + 7k and holds valid, limit, credit,
                                        // then four bytes shown as a:b-c:d. For the third slot (k
                                        // = 2) valid is at 53 and the four time bytes at 56-59; a
                                        // zero valid prints only the slot number and its flag.
                                        for (int k = 0; k < 5; k++) {
                                            byte dailyValid = receiveDataList[i + 39 + k * 7];

                                            line += ", " + (k + 1).ToString() + " valid:" + dailyValid.ToString();

                                            if (dailyValid != 0) {
                                                line += ", limit:" + receiveDataList[i + 40 + k * 7].ToString();
                                                line += ", credit:" + receiveDataList[i + 41 + k * 7].ToString();
                                                line += ", " + receiveDataList[i + 42 + k * 7].ToString();
                                                line += ":" + receiveDataList[i + 43 + k * 7].ToString();
                                                line += "-" + receiveDataList[i + 44 + k * 7].ToString();
                                                line += ":" + receiveDataList[i + 45 + k * 7].ToString();
                                            }
                                        }
                                    }

                                    // WEEKLY1 block: opposite at 74, then seven 7-byte slots at
                                    // 75-123, laid out like the daily slots.
                                    if (receiveDataList[i + 21] != 0) {
                                        line += ", WEEKLY1 opposite:" + receiveDataList[i + 74].ToString();

                                        for (int k = 0; k < 7; k++) {
                                            byte weekly1Valid = receiveDataList[i + 75 + k * 7];

                                            line += ", " + (k + 1).ToString() + " valid:" + weekly1Valid.ToString();

                                            if (weekly1Valid != 0) {
                                                line += ", limit:" + receiveDataList[i + 76 + k * 7].ToString();
                                                line += ", credit:" + receiveDataList[i + 77 + k * 7].ToString();
                                                // Weekly slots put a space rather than a comma
                                                // before the time bytes, unlike the daily slots.
                                                line += " " + receiveDataList[i + 78 + k * 7].ToString();
                                                line += ":" + receiveDataList[i + 79 + k * 7].ToString();
                                                line += "-" + receiveDataList[i + 80 + k * 7].ToString();
                                                line += ":" + receiveDataList[i + 81 + k * 7].ToString();
                                            }
                                        }
                                    }

                                    // WEEKLY2 repeats the weekly layout 50 bytes further on:
                                    // opposite at 124, slots at 125-173.
                                    if (receiveDataList[i + 22] != 0) {
                                        line += ", WEEKLY2 opposite:" + receiveDataList[i + 124].ToString();

                                        for (int k = 0; k < 7; k++) {
                                            byte weekly2Valid = receiveDataList[i + 125 + k * 7];

                                            line += ", " + (k + 1).ToString() + " valid:" + weekly2Valid.ToString();

                                            if (weekly2Valid != 0) {
                                                line += ", limit:" + receiveDataList[i + 126 + k * 7].ToString();
                                                line += ", credit:" + receiveDataList[i + 127 + k * 7].ToString();
                                                line += " " + receiveDataList[i + 128 + k * 7].ToString();
                                                line += ":" + receiveDataList[i + 129 + k * 7].ToString();
                                                line += "-" + receiveDataList[i + 130 + k * 7].ToString();
                                                line += ":" + receiveDataList[i + 131 + k * 7].ToString();
                                            }
                                        }
                                    }

                                    // WEEKLY3 follows at 174 with slots at 175-223, ending one
                                    // byte before the monthly block.
                                    if (receiveDataList[i + 23] != 0) {
                                        line += ", WEEKLY3 opposite:" + receiveDataList[i + 174].ToString();

                                        for (int k = 0; k < 7; k++) {
                                            byte weekly3Valid = receiveDataList[i + 175 + k * 7];

                                            line += ", " + (k + 1).ToString() + " valid:" + weekly3Valid.ToString();

                                            if (weekly3Valid != 0) {
                                                line += ", limit:" + receiveDataList[i + 176 + k * 7].ToString();
                                                line += ", credit:" + receiveDataList[i + 177 + k * 7].ToString();
                                                line += " " + receiveDataList[i + 178 + k * 7].ToString();
                                                line += ":" + receiveDataList[i + 179 + k * 7].ToString();
                                                line += "-" + receiveDataList[i + 180 + k * 7].ToString();
                                                line += ":" + receiveDataList[i + 181 + k * 7].ToString();
                                            }
                                        }
                                    }

                                    // MONTHLY block: opposite, limit and credit at 224-226, then a
                                    // day bitmask in bytes 227-230, the last four bytes of the
                                    // 231-byte record.
                                    if (receiveDataList[i + 24] != 0) {
                                        line += ", MONTHLY opposite:" + receiveDataList[i + 224].ToString();
                                        line += ", limit:" + receiveDataList[i + 225].ToString();
                                        line += ", credit:" + receiveDataList[i + 226].ToString();

                                        // Day k+1 is read from byte 227 + k/8, most significant
                                        // bit first. Day 10 (k = 9) tests mask 0x40 in byte 228;
                                        // day 31 (k = 30) tests 0x02 in byte 230, so the lowest
                                        // bit of that byte is never read.
                                        for (int k = 0; k < 31; k++) {
                                            byte monthlyValid = 0;

                                            switch (k % 8) {
                                                case 0: monthlyValid = 0x80; break;
                                                case 1: monthlyValid = 0x40; break;
                                                case 2: monthlyValid = 0x20; break;
                                                case 3: monthlyValid = 0x10; break;
                                                case 4: monthlyValid = 0x08; break;
                                                case 5: monthlyValid = 0x04; break;
                                                case 6: monthlyValid = 0x02; break;
                                                case 7: monthlyValid = 0x01; break;
                                            }

                                            // Integer division picks the byte: days 1-8 use 227,
                                            // days 9-16 use 228, and so on.
                                            monthlyValid &= receiveDataList[i + 227 + k / 8];

                                            // Reduce the masked byte to 0 or 1 so each day prints
                                            // as a plain flag rather than the bit's value.
                                            if (monthlyValid != 0) monthlyValid = 1;

                                            line += ", day" + (k + 1).ToString() + ":" + monthlyValid.ToString();
                                        }
                                    }

                                    // Position and total are zero-padded to three digits, so
                                    // position 7 of 42 shows as 007/042; values above 999 simply
                                    // print more digits.
                                    this.infoRichTextBox.AppendText(position.ToString("D3") + "/" + total.ToString("D3") + " " + line + "\r\n");
                                    // Scrolls to the caret so the line just appended stays visible
                                    // as the listing grows.
                                    this.infoRichTextBox.ScrollToCaret();
                                }
                            }
                        } else {
                            // A correct preamble with an unexpected byte 4 or byte 5, or a frame
                            // shorter than byte 5 states, ends the whole run; lines already
                            // printed are kept.
                            System.Windows.Forms.MessageBox.Show("Unknown message!");
                            return;
                        }
                    } else {
                        // Wrong preamble or a frame shorter than the header stops the run here.
                        System.Windows.Forms.MessageBox.Show("Receive error!");
                        return;
                    }
                } else {
                    // No data within three seconds: stop the run, leaving earlier lines in place.
                    System.Windows.Forms.MessageBox.Show("Receive timeout!");
                    return;
                }
            }
        }
    }
}
