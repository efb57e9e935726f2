/*
 * Exercises the commands that the main window and its dialogs send over their own TCP connection
 * to the panel, the one opened by Connect rather than the Online server. Each test goes through
 * Connected, which starts a PanelProcess without a program address, connects, shows the named
 * dialogs and closes everything afterwards. Inside, a test fills boxes, clicks buttons through
 * Ui.Click, and checks both the MessageBox texts and what the panel prints. Refused input is
 * checked twice: by the form's message, and by the panel's output holding no line for that command
 * once a later command's line has appeared.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ACCESS_TEST.Tests
{
    /// <summary>
    /// The TCP jobs of the main window and its dialogs, each run through the program's own buttons
    /// against the stand-in panel.
    /// </summary>
    public class TcpJobTests
    {
        /// <summary>Starts the stand-in, connects the main window to it ("Connected!"), runs the
        /// test and closes the main window and the dialogs it showed.</summary>
        static void Connected(Action<PanelProcess, Form1> test, params string[] dialogs)
        {
            // The using block spans the whole test, so the panel is still running while the forms
            // close in finally.
            using (PanelProcess panel = new PanelProcess())
            {
                Form1 form1 = Ui.NewForm1();
                try
                {
                    // Every test needs exactly one MessageBox from Connect, Connected!, before it
                    // starts.
                    Assert.Equal(new[] { "Connected!" }, Ui.Click(form1, "connectButton"));
                    foreach (string dialog in dialogs)
                        Ui.Dialog(form1, dialog);
                    test(panel, form1);
                }
                finally
                {
                    // All closing happens in one call on the UI thread, with the dialogs closed
                    // before the main window whose fields hold them.
                    Ui.Run(() =>
                    {
                        foreach (string dialog in dialogs)
                            Ui.Get<Form>(form1, dialog).Close();
                        form1.Close();
                    });
                }
            }
        }

        static string[] Lines(object form)
        {
            // Reads infoRichTextBox on the UI thread and drops empty lines, so a trailing newline
            // adds no element.
            return Ui.Run(() => Ui.Get<RichTextBox>(form, "infoRichTextBox").Lines.Where(l => l.Length > 0).ToArray());
        }

        /// <summary>Replaces text in the main window's box, as a user edits a value after a get.</summary>
        static void Edit(Form1 form1, string from, string to)
        {
            // The old value must be present first, so if what a get shows changes, the test fails
            // here instead of sending an unedited box.
            Assert.Contains(from, Ui.Text(form1, "infoRichTextBox"));
            Ui.SetText(form1, "infoRichTextBox", Ui.Text(form1, "infoRichTextBox").Replace(from, to));
        }

        [Fact]
        public void ConnectThenDisconnectClosesThePanelsConnection()
        {
            Connected((panel, form1) =>
            {
                Assert.NotNull(panel.WaitFor("tcp connected from 127.0.0.1"));
                // Clicking Connect again disconnects: no MessageBox opens, the button reads
                // Connect again, and the panel sees its connection closed.
                Assert.Empty(Ui.Click(form1, "connectButton"));
                Assert.Equal("Connect", Ui.Text(form1, "connectButton"));
                Assert.NotNull(panel.WaitFor("tcp closed"));
            });

            // The panel drops the link; a command then fails on it, and Disconnect still closes.
            Form1 form = Ui.NewForm1();
            try
            {
                // Disposing the panel right after Connect kills its process and leaves the main
                // window with a dead connection.
                using (PanelProcess panel = new PanelProcess())
                    Assert.Equal(new[] { "Connected!" }, Ui.Click(form, "connectButton"));
                // The first command on the dead link shows Receive error!. The second one throws,
                // and Invoke inside Ui.Click passes the exception back to this thread.
                Assert.Equal(new[] { "Receive error!" }, Ui.Click(form, "getTimeButton"));
                Assert.ThrowsAny<Exception>(() => Ui.Click(form, "getTimeButton"));
                // Connect still works as Disconnect afterwards, with no MessageBox, and it resets
                // the button.
                Assert.Empty(Ui.Click(form, "connectButton"));
                Assert.Equal("Connect", Ui.Text(form, "connectButton"));
            }
            finally
            {
                Ui.Run(() => form.Close());
            }
        }

        [Fact]
        public void SetTimeMovesThePanelsClockAndGetTimeReadsIt()
        {
            // The box is day first whatever the culture's date order, here month first (the
            // forms' handlers run in the culture of the test's thread).
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            try
            {
                Connected((panel, form1) =>
                {
                    // The box is read day first, so the panel must print the same day, month and
                    // time, with the year in four digits.
                    Ui.SetText(form1, "timeMaskedTextBox", "05/06/24 10:11:12");
                    Assert.Equal(new[] { "Ok!" }, Ui.Click(form1, "setTimeButton"));
                    Assert.NotNull(panel.WaitFor("tcp 0x64 set time 05/06/2024 10:11:12"));
                    Assert.Empty(Ui.Click(form1, "getTimeButton"));
                    // Only the first digit of the seconds is checked, so a clock set to 10:11:12
                    // may read anything up to 10:11:19.
                    Assert.StartsWith("Time: 05/06/24 10:11:1", Ui.Text(form1, "timeLabel"));
                });
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void NowPutsThisMachinesTimeInTheBoxForSetTime()
        {
            Connected((panel, form1) =>
            {
                Assert.Empty(Ui.Click(form1, "nowButton"));
                // Now writes the box as dd/MM/yy HH:mm:ss. The time it shows must lie within the
                // last minute.
                DateTime shown = DateTime.ParseExact(Ui.Text(form1, "timeMaskedTextBox"), "dd/MM/yy HH:mm:ss", CultureInfo.InvariantCulture);
                Assert.InRange(DateTime.Now - shown, TimeSpan.Zero, TimeSpan.FromMinutes(1));
                Assert.Equal(new[] { "Ok!" }, Ui.Click(form1, "setTimeButton"));
                // Set time sends what the box holds, so the panel prints the same moment with a
                // four-digit year.
                Assert.NotNull(panel.WaitFor("tcp 0x64 set time " + shown.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture)));
            });
        }

        [Fact]
        public void SetTimeRefusesABadDateAndSendsNothing()
        {
            Connected((panel, form1) =>
            {
                // Day 32 and month 13 cannot be parsed, so Set time must refuse before sending
                // anything.
                Ui.SetText(form1, "timeMaskedTextBox", "32/13/24 10:11:12");
                Assert.Equal(new[] { "Please Enter A Valid DateTime!" }, Ui.Click(form1, "setTimeButton"));
                Assert.Empty(Ui.Click(form1, "getTimeButton"));
                // Get time (0x63) is sent after the refused set, so once its line is printed, any
                // 0x64 sent before it would already show.
                Assert.NotNull(panel.WaitFor("tcp 0x63"));
                Assert.DoesNotContain(panel.Lines, l => l.Contains("tcp 0x64"));
            });
        }

        [Fact]
        public void GetDeviceInfoShowsTheModelAndItsCounts()
        {
            Connected((panel, form1) =>
            {
                // The two stored cards are what LOG_COUNT:2 checks. The panel prints log 2 once it
                // holds both.
                panel.Send("card 258 1");
                panel.Send("card 259 1");
                Assert.NotNull(panel.WaitFor("log 2"));
                Assert.Empty(Ui.Click(form1, "getDeviceInfoButton"));
                string text = Ui.Text(form1, "infoRichTextBox");
                foreach (string line in new[] { "DEVICE_AND_FIRMWARE_INFO:PNL-16AV", "READER_COUNT:16", "RELAY_COUNT:10", "ISO_COUNT:9",
                    "ID_COUNT:0", "GROUP_COUNT:0", "LOG_COUNT:2" })
                    Assert.Contains(line, text);
            });
        }

        [Fact]
        public void DeviceSettingsSetFromTheEditedBoxIsWhatTheNextGetShows()
        {
            Connected((panel, form1) =>
            {
                Assert.Empty(Ui.Click(form1, "getDeviceSettingsButton"));
                // Two fields are edited in the text the get wrote, and Set then reads its values
                // back from the box.
                Edit(form1, "uart_type:0", "uart_type:2");
                // The value -1 is accepted, and the set line ends in FF, the one-byte form of -1.
                Edit(form1, "credit_display_multiplier:1", "credit_display_multiplier:-1");
                Assert.Equal(new[] { "Ok!" }, Ui.Click(form1, "setDeviceSettingsButton"));
                Assert.NotNull(panel.WaitFor("tcp 0x62 set device settings: 01 00 01 00 00 01 03 00 05 02 FF"));
                // Clear empties the box, so the values read next can only come from the panel's
                // new get.
                Assert.Empty(Ui.Click(form1, "clearButton"));
                Assert.Empty(Ui.Click(form1, "getDeviceSettingsButton"));
                Assert.Contains("uart_type:2", Ui.Text(form1, "infoRichTextBox"));
                Assert.Contains("credit_display_multiplier:-1", Ui.Text(form1, "infoRichTextBox"));
            });
        }

        [Fact]
        public void DeviceSettingsSetsRefuseAWrongEntryAndSendNothing()
        {
            Connected((panel, form1) =>
            {
                Assert.Empty(Ui.Click(form1, "getDeviceSettingsButton"));
                // Each of the four sets has a value out of range for its field. After each
                // refusal, the next get refills the box with the panel's current values.
                Edit(form1, "broadcast_log_online_valid:1", "broadcast_log_online_valid:2");
                Assert.Equal(new[] { "Wrong entry. Please enter value 0 or 1!" }, Ui.Click(form1, "setDeviceSettingsButton"));
                Assert.Empty(Ui.Click(form1, "getDeviceSettings2Button"));
                Edit(form1, "master_card_mode_valid:0", "master_card_mode_valid:3");
                Assert.Equal(new[] { "Wrong entry. Please enter value 0 or 1!" }, Ui.Click(form1, "setDeviceSettings2Button"));
                Assert.Empty(Ui.Click(form1, "getDeviceSettings3Button"));
                Edit(form1, "server_port:9782", "server_port:80");
                Assert.StartsWith("Wrong entry. Please enter correct value!", Ui.Click(form1, "setDeviceSettings3Button").Single());
                Assert.Empty(Ui.Click(form1, "getDeviceIdButton"));
                Edit(form1, "device_cluster_id:1", "device_cluster_id:201");
                Assert.Equal(new[] { "Wrong entry. Please enter value 0 to 255!" }, Ui.Click(form1, "setDeviceIdbutton"));
                // 0x10 is the last get. Once it is printed, none of the four set commands (0x62,
                // 0x94, 0x9A, 0x11) may be in the panel's output.
                Assert.NotNull(panel.WaitFor("tcp 0x10"));
                Assert.DoesNotContain(panel.Lines, l => l.Contains("tcp 0x62") || l.Contains("tcp 0x94") || l.Contains("tcp 0x9A") || l.Contains("tcp 0x11"));
            });
        }

        [Fact]
        public void DeviceSettings2MasterCardGoesMostSignificantByteFirstInDecimalAndInHex()
        {
            Connected((panel, form1) =>
            {
                Assert.Empty(Ui.Click(form1, "getDeviceSettings2Button"));
                // Decimal 258 is 0x0102, so with the most significant byte first the set ends in
                // 01 02 after zero bytes.
                Edit(form1, "masterCard:0", "masterCard:258");
                Assert.Equal(new[] { "Ok!" }, Ui.Click(form1, "setDeviceSettings2Button"));
                Assert.EndsWith("00 00 00 00 01 02", panel.WaitFor("tcp 0x94 set device settings2"));
                Assert.Empty(Ui.Click(form1, "clearButton"));
                // With hexDataCheckBox on, the get shows masterCard as ten hex digits (258 as
                // 0000000102), and Set reads the box back in hex.
                Ui.Run(() => Ui.Get<CheckBox>(form1, "hexDataCheckBox").Checked = true);
                Assert.Empty(Ui.Click(form1, "getDeviceSettings2Button"));
                Edit(form1, "masterCard:0000000102", "masterCard:0A0B0C0D0E");
                Assert.Equal(new[] { "Ok!" }, Ui.Click(form1, "setDeviceSettings2Button"));
                Assert.Empty(Ui.Click(form1, "clearButton"));
                Assert.Empty(Ui.Click(form1, "getDeviceSettings2Button"));
                Assert.Contains("masterCard:0A0B0C0D0E", Ui.Text(form1, "infoRichTextBox"));
                // The hex value reaches the panel as the same five bytes in the same order, after
                // a leading 00.
                Assert.EndsWith("00 0A 0B 0C 0D 0E", panel.Lines.Last(l => l.Contains("tcp 0x94")));
            });
        }

        [Fact]
        public void DeviceSettings3SetFromTheEditedBoxIsWhatTheNextGetShows()
        {
            Connected((panel, form1) =>
            {
                Assert.Empty(Ui.Click(form1, "getDeviceSettings3Button"));
                // Two fields change. The bytes the panel prints for the set are checked in full,
                // and the next get must show both new values.
                Edit(form1, "udp_port:9781", "udp_port:9790");
                Edit(form1, "rdm6300_mode:0", "rdm6300_mode:1");
                Assert.Equal(new[] { "Ok!" }, Ui.Click(form1, "setDeviceSettings3Button"));
                Assert.Contains("tcp 0x9A set device settings3: 36 26 34 26 3E 26 01 01 00 0A 00 00 02 03 0A 01", panel.WaitFor("tcp 0x9A"));
                Assert.Empty(Ui.Click(form1, "clearButton"));
                Assert.Empty(Ui.Click(form1, "getDeviceSettings3Button"));
                Assert.Contains("udp_port:9790", Ui.Text(form1, "infoRichTextBox"));
                Assert.Contains("rdm6300_mode:1", Ui.Text(form1, "infoRichTextBox"));
            });
        }

        [Fact]
        public void DeviceIdSetFromTheEditedBoxIsWhatTheNextGetShows()
        {
            Connected((panel, form1) =>
            {
                Assert.Empty(Ui.Click(form1, "getDeviceIdButton"));
                // device_name_id shows the id the panel reports, the same Id the Online tests look
                // for in log lines.
                Assert.Contains("device_name_id:QA1234567890", Ui.Text(form1, "infoRichTextBox"));
                Edit(form1, "device_cluster_id:1", "device_cluster_id:7");
                Edit(form1, "device_name_id:QA1234567890", "device_name_id:QB0000000042");
                Assert.Equal(new[] { "Ok!" }, Ui.Click(form1, "setDeviceIdbutton"));
                // The panel prints the cluster and the id as it received them, with the reserved
                // byte at 0.
                Assert.NotNull(panel.WaitFor("tcp 0x11 set device id: reserved 0, cluster 7, id QB0000000042"));
                Assert.Empty(Ui.Click(form1, "clearButton"));
                Assert.Empty(Ui.Click(form1, "getDeviceIdButton"));
                Assert.Contains("device_cluster_id:7", Ui.Text(form1, "infoRichTextBox"));
                Assert.Contains("device_name_id:QB0000000042", Ui.Text(form1, "infoRichTextBox"));
            });
        }

        [Fact]
        public void GetCountsShowsTheStoredLogs()
        {
            Connected((panel, form1) =>
            {
                panel.Send("card 258 1");
                panel.Send("card 259 1");
                panel.Send("card 260 1");
                Assert.NotNull(panel.WaitFor("log 3"));
                Assert.Empty(Ui.Click(form1, "getCountsButton"));
                // Each line ends in name:value after its last space. Only that part is compared,
                // in the order idCount, groupCount, logCount.
                Assert.Equal(new[] { "idCount:0", "groupCount:0", "logCount:3" }, Lines(form1).Select(l => l.Substring(l.LastIndexOf(' ') + 1)));
            });
        }

        [Fact]
        public void ReaderSetOneThenGetAllListsEveryReaderWithIt()
        {
            Connected((panel, form1) =>
            {
                Form form4 = Ui.Get<Form>(form1, "form4");
                // Reader 3 gets level 7 and password 1234, and the other boxes keep the values the
                // listing then shows.
                Ui.SetText(form4, "readerTextBox", "3");
                Ui.SetText(form4, "levelTextBox", "7");
                Ui.SetText(form4, "passwordTextBox", "1234");
                Assert.Equal(new[] { "Ok!" }, Ui.Click(form4, "setReaderInfoButton"));
                Assert.Empty(Ui.Click(form4, "getReaderInfoButton"));
                string[] lines = Lines(form4);
                // The listing has 32 lines starting at reader 00, so lines[3] is reader 3.
                Assert.Equal(32, lines.Length);
                Assert.Equal("reader:03, reader_type:2, socket:0, address:0, in_out:0, level:7, anti_passback_valid:0, level_pass_valid:0, "
                    + "password:1234, iso_loop:255, relay:0, relay_duration:1, log_valid:1", lines[3]);
                // Reader 32 is past the last listed reader, 31, and the panel refuses it.
                Ui.SetText(form4, "readerTextBox", "32");
                Assert.Equal(new[] { "Set error!" }, Ui.Click(form4, "setReaderInfoButton"));
            }, "form4");
        }

        [Fact]
        public void QuickSetAllWritesTheSixteenReadersOfThePanelsModel()
        {
            Connected((panel, form1) =>
            {
                Form form4 = Ui.Get<Form>(form1, "form4");
                // Quick set all is accepted with an empty relay box.
                Ui.SetText(form4, "relayTextBox", "");
                Assert.Equal(new[] { "Ok!" }, Ui.Click(form4, "quickSetAllButton"));
                // One 0x68 set is sent per reader, sixteen in all for this model.
                Assert.Equal(16, panel.Lines.Count(l => l.StartsWith("tcp 0x68 set reader")));
                Assert.Contains("tcp 0x68 set reader 12: 0C 02 0C 00 00 FF 00 00 00 00 FF 02 01 01", panel.Lines);
                Assert.Empty(Ui.Click(form4, "getReaderInfoButton"));
                // Lines are indexed by reader number, so [15] and [16] are readers 15 and 16.
                Assert.StartsWith("reader:15, reader_type:2, socket:15", Lines(form4)[15]);
                Assert.StartsWith("reader:16, reader_type:1, socket:16", Lines(form4)[16]);
            }, "form4");
        }

        [Fact]
        public void LevelSetThenGetListsItAndCardsOnItsReadersMoveItsCounter()
        {
            Connected((panel, form1) =>
            {
                Form form5 = Ui.Get<Form>(form1, "form5");
                // The limit 300 lands on level 0, the first listed line, because the level box is
                // left as the form holds it.
                Ui.SetText(form5, "limitTextBox", "300");
                Assert.Equal(new[] { "Ok!" }, Ui.Click(form5, "setLevelInfoButton"));
                Assert.Empty(Ui.Click(form5, "getLevelInfoButton"));
                string[] lines = Lines(form5);
                // The listing holds levels 000 to 254, which is 255 lines. Level 254 keeps its
                // untouched values.
                Assert.Equal(255, lines.Length);
                Assert.Equal("level:000, counter_valid:1, limit:300", lines[0]);
                Assert.Equal("level:254, counter_valid:0, limit:65535", lines[254]);
                // The second number of a card line is the reader index (card 258 1 is logged as
                // reader_index:1, data:258). Both of these cards use reader 0, and level 0's
                // counter moves to 2.
                panel.Send("card 258 0");
                panel.Send("card 259 0");
                Assert.NotNull(panel.WaitFor("log 2"));
                Assert.Empty(Ui.Click(form5, "getLevelCounterButton"));
                Assert.Equal(new[] { "level:0, counter:2" }, Lines(form5));
            }, "form5");
        }

        [Fact]
        public void LevelHandlersAskForALevelAndRefuseOneThePanelHasNot()
        {
            Connected((panel, form1) =>
            {
                Form form5 = Ui.Get<Form>(form1, "form5");
                Ui.SetText(form5, "levelTextBox", "");
                // An empty level box is refused by the form itself.
                Assert.Equal(new[] { "Please enter a level value!" }, Ui.Click(form5, "getLevelCounterButton"));
                Ui.SetText(form5, "levelTextBox", "9");
                // Level 9 has had no cards, so its counter reads 0 and no MessageBox opens.
                Assert.Empty(Ui.Click(form5, "getLevelCounterButton"));
                Assert.Equal(new[] { "level:9, counter:0" }, Lines(form5));
                Ui.SetText(form5, "levelTextBox", "255");
                // Level 255 is past the last listed level, 254, and the panel refuses it.
                Assert.Equal(new[] { "Set error!" }, Ui.Click(form5, "setLevelInfoButton"));
            }, "form5");
        }

        [Fact]
        public void IsoSetThenGetListsTheNineIsosOfThePanelsModel()
        {
            Connected((panel, form1) =>
            {
                Form form6 = Ui.Get<Form>(form1, "form6");
                Ui.SetText(form6, "isoTextBox", "8");
                Ui.SetText(form6, "relayTextBox", "4");
                Assert.Equal(new[] { "Ok!" }, Ui.Click(form6, "setIsoInfoButton"));
                Assert.Empty(Ui.Click(form6, "getIsoInfoButton"));
                string[] lines = Lines(form6);
                // There are nine lines, iso 0 to 8, so lines[8] holds the values just set.
                Assert.Equal(9, lines.Length);
                Assert.Equal("iso:8, valid:1, duration:3, opposite:0, relay:4, relay_duration:2, relay_reset:0", lines[8]);
                Ui.SetText(form6, "isoTextBox", "9");
                Assert.Equal(new[] { "Set error!" }, Ui.Click(form6, "setIsoInfoButton"));
                Ui.SetText(form6, "relayTextBox", "x");
                Assert.Equal(new[] { "Please enter a number (0 - 255) in each box!" }, Ui.Click(form6, "setIsoInfoButton"));
                // Iso 9 reached the panel once and was refused there. The later non-numeric relay
                // is refused by the form, so no second 0x6C for iso 9 appears.
                Assert.Single(panel.Lines, l => l.Contains("tcp 0x6C") && l.Contains("iso 9"));
            }, "form6");
        }

        [Fact]
        public void GroupSetAddsUpdatesAndRemovesAndGetShowsIt()
        {
            Connected((panel, form1) =>
            {
                Form form8 = Ui.Get<Form>(form1, "form8");
                Ui.SetText(form8, "readerIndexTextBox", "2");
                // The same set is sent twice: the first adds group 0 on reader 2 and the second
                // changes nothing. A new cluster id then updates the group.
                Assert.Equal(new[] { "Ok. Added, groupIndex:0, readerIndex:2" }, Ui.Click(form8, "setGroupButton"));
                Assert.Equal(new[] { "Ok. Not effected" }, Ui.Click(form8, "setGroupButton"));
                Ui.SetText(form8, "clusterIdTextBox", "9");
                Assert.Equal(new[] { "Ok. Updated, groupIndex:0, readerIndex:2" }, Ui.Click(form8, "setGroupButton"));
                Assert.Empty(Ui.Click(form8, "getGroupButton"));
                Assert.StartsWith("000 valid:1, name:'GENEL   ', reader_index:2, reader_valid:1, cluster_id:9, same_id_level:255, "
                    + "same_id_limit:255, allow_out:1, at_least_one:1, ALWAYS valid:1, DATE valid:0", Lines(form8).Single());
                Assert.EndsWith("ALWAYS opposite:0, limit:255, credit:0, always:1", Lines(form8).Single());
                Ui.SetText(form8, "validTextBox", "0");
                // Valid 0 removes the group, after which the get finds nothing.
                Assert.Equal(new[] { "Ok. Removed, groupIndex:0, readerIndex:2" }, Ui.Click(form8, "setGroupButton"));
                Assert.Equal(new[] { "Not found!" }, Ui.Click(form8, "getGroupButton"));
                Ui.SetText(form8, "readerIndexTextBox", "x");
                // The index x is no reader index, and each button refuses it with its own message.
                Assert.Equal(new[] { "Please enter a name and reader index!" }, Ui.Click(form8, "getGroupButton"));
                Assert.Equal(new[] { "Please enter a reader index (0 - 255)!" }, Ui.Click(form8, "setGroupButton"));
                Ui.SetText(form8, "readerIndexTextBox", "2");
                Ui.SetText(form8, "dateValidTextBox", "1");
                Ui.SetText(form8, "dateMaskedTextBox", "05.06.24 - 13.07.2");
                // The date box is one digit short, so the set is refused before sending.
                Assert.Equal(new[] { "Please Enter A Valid DateTime!" }, Ui.Click(form8, "setGroupButton"));
                // Four sets reached the panel: add, unchanged, update and remove. The three
                // refused ones sent nothing.
                Assert.Equal(4, panel.Lines.Count(l => l.Contains("tcp 0x73")));
            }, "form8");
        }

        [Fact]
        public void GetAllGroupsPagesTheGroupsAndResetGroupsDeletesThem()
        {
            Connected((panel, form1) =>
            {
                Form form8 = Ui.Get<Form>(form1, "form8");
                // With the boxes as they are, the first set adds GENEL on reader 0. The second
                // adds NIGHT with reader_valid 0.
                Assert.Single(Ui.Click(form8, "setGroupButton"));
                Ui.SetText(form8, "nameTextBox", "NIGHT");
                Ui.SetText(form8, "readerValidTextBox", "0");
                Assert.Single(Ui.Click(form8, "setGroupButton"));
                Assert.Empty(Ui.Click(form8, "getAllGroupsButton"));
                // Without allCheckBox only GENEL is listed, as 001/001. Each line is cut before ",
                // cluster_id", so only the index, total and leading fields are compared.
                Assert.Equal(new[] { "001/001 valid:1, name:'GENEL   ', reader_index:0, reader_valid:1" },
                    Lines(form8).Select(l => l.Substring(0, l.IndexOf(", cluster_id"))));
                Ui.Run(() => Ui.Get<CheckBox>(form8, "allCheckBox").Checked = true);
                // With allCheckBox on, both groups are listed, as 001/002 and 002/002.
                Assert.Empty(Ui.Click(form8, "getAllGroupsButton"));
                Assert.Equal(new[] { "001/002 valid:1, name:'GENEL   ', reader_index:0, reader_valid:1",
                    "002/002 valid:1, name:'NIGHT   ', reader_index:0, reader_valid:0" },
                    Lines(form8).Select(l => l.Substring(0, l.IndexOf(", cluster_id"))));
                Assert.Equal(new[] { "Ok. Total groups deleted:2" }, Ui.Click(form8, "resetGroupsButton"));
                Assert.Empty(Ui.Click(form8, "getAllGroupsButton"));
                // After the reset deleted both groups, the listing is empty and opens no
                // MessageBox.
                Assert.Empty(Lines(form8));
            }, "form8");
        }

        [Fact]
        public void GroupTimerSetThenGetListsItUntilNotFound()
        {
            Connected((panel, form1) =>
            {
                Form form8 = Ui.Get<Form>(form1, "form8");
                Ui.SetText(form8, "readerIndexTextBox", "5");
                // The timer on reader 5 is added, then updated once at_least_one and the date
                // range change.
                Assert.Equal(new[] { "Ok. Added, readerIndex:5" }, Ui.Click(form8, "setGroupTimerButton"));
                Ui.SetText(form8, "atLeastOneTextBox", "0");
                Ui.SetText(form8, "dateValidTextBox", "1");
                Ui.SetText(form8, "dateMaskedTextBox", "05.06.24 - 13.07.25");
                Assert.Equal(new[] { "Ok. Updated, readerIndex:5" }, Ui.Click(form8, "setGroupTimerButton"));
                // Month 13 makes the range invalid, so the form refuses it.
                Ui.SetText(form8, "dateMaskedTextBox", "05.13.24 - 13.07.25");
                Assert.Equal(new[] { "Please Enter A Valid DateTime!" }, Ui.Click(form8, "setGroupTimerButton"));
                // 256 is outside the 0 - 255 range and is refused by the form.
                Ui.SetText(form8, "readerIndexTextBox", "256");
                Assert.Equal(new[] { "Please enter a reader index (0 - 255)!" }, Ui.Click(form8, "setGroupTimerButton"));
                // Only the add and the update reached the panel as 0x96.
                Assert.Equal(2, panel.Lines.Count(l => l.Contains("tcp 0x96")));
                // Get lists the stored timer and then ends with Not found!, so the MessageBox text
                // and the listing are checked separately.
                Assert.Equal(new[] { "Not found!" }, Ui.Click(form8, "getGroupTimerButton"));
                Assert.StartsWith("00 valid:1, name:'GENEL   ', reader_index:5, reader_valid:1, cluster_id:255, same_id_level:255, "
                    + "same_id_limit:255, allow_out:1, at_least_one:0, ALWAYS valid:1", Lines(form8).Single());
                // The DATE part shows the range with day and month without leading zeros and with
                // two-digit years.
                Assert.Contains("DATE opposite:0, limit:255, credit:0, 5/6/24-13/7/25", Lines(form8).Single());
            }, "form8");
        }

        [Fact]
        public void GetAllLogsReadsThePagesDeletingEachOneReadAndResetLogsDeletesTheRest()
        {
            Connected((panel, form1) =>
            {
                Form form9 = Ui.Get<Form>(form1, "form9");
                // Eight cards are sent on reader 1, with data 258 to 265.
                for (int i = 0; i < 8; i++)
                    panel.Send("card " + (258 + i) + " 1");
                Assert.NotNull(panel.WaitFor("log 8"));
                Assert.Empty(Ui.Click(form9, "getAllLogsButton"));
                string[] lines = Lines(form9);
                Assert.Equal(8, lines.Length);
                // The first line carries 00001/00008 and the last one 00008/00002, since the logs
                // are read in pages and each page is deleted once it is read.
                Assert.StartsWith("00001/00008 valid:1, reader_index:1, data:258, id:0, group_name:'GROUP   ' result:0 time:", lines[0]);
                Assert.StartsWith("00008/00002 valid:1, reader_index:1, data:265,", lines[7]);
                // The panel reports that the last page of two was deleted and nothing was left.
                Assert.NotNull(panel.WaitFor("tcp 0x76 get logs, 2 deleted: 0 of 0"));
                // The panel's count goes on to log 10, yet Reset logs deletes only 2, which shows
                // the eight logs already read were gone.
                panel.Send("card 300 2");
                panel.Send("card 301 2");
                Assert.NotNull(panel.WaitFor("log 10"));
                Assert.Equal(new[] { "Ok. Total logs deleted:2" }, Ui.Click(form9, "resetLogsButton"));
                Assert.Empty(Ui.Click(form9, "getAllLogsButton"));
                // After the reset there is nothing left to list.
                Assert.Empty(Lines(form9));
            }, "form9");
        }
    }
}
