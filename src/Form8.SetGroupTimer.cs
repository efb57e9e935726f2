/*
 * Packs the group-timer settings typed into this form into one fixed 235-byte request frame, sends
 * it over the TCP connection held by form1, and reports the device's reply in a message box. A
 * header of four preamble bytes, an operation code and a size byte is followed by the reader
 * index, the group name and seven enable flags. Each flag gates one block of the frame, and a
 * disabled block keeps the zeros the new array starts with. Fields are read from the text boxes in
 * frame order, and the socket is touched only after the whole frame is built. The handler then
 * waits up to three seconds for a single reply, checks its header and opcode, and turns its status
 * byte into a message.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace ACCESS_TEST
{
    public partial class Form8 : Form
    {
        /// <summary>
        /// Runs on the UI thread for the button click. Everything happens synchronously here,
        /// including the blocking wait for the reply, so the UI thread is held for up to three
        /// seconds while it waits. Socket exceptions from Send or Receive are not caught in this
        /// method.
        /// </summary>
        private void setGroupTimerButton_Click(object sender, EventArgs e)
        {
            // Both checks return without any message, so a click with no connection, or one that
            // form1 reports as no longer connected, does nothing visible. The null test must come
            // first because the second check reads a member of tcpClient.
            if (form1.tcpClient == null) return;
            if (form1.tcpClient.Connected == false) return;

            // The frame has a fixed length, and all 235 bytes are sent even when most blocks are
            // disabled. A new byte array starts zeroed, and every skipped block and every unfilled
            // name byte relies on that.
            byte[] arrSendByte = new byte[235];
            // Bytes 0 to 3 carry the same preamble constants that the reply check further down
            // expects in the first four received bytes.
            arrSendByte[0] = Definitions.PREAMBULE_0; arrSendByte[1] = Definitions.PREAMBULE_1; arrSendByte[2] = Definitions.PREAMBULE_2; arrSendByte[3] = Definitions.PREAMBULE_3;
            // 0x96 (150) selects this request. The reply accepted below carries 214 in the same
            // position instead.
            arrSendByte[4] = 0x96;      /* operationCode */
            // The size byte equals the full frame length, header included, which fits in one byte
            // because 235 is at most 255. The reply follows the same convention: its size byte 8
            // is compared against the total count of bytes received.
            arrSendByte[5] = 235;   /* dataSize */

            /* GroupTimer props is always included */
            if (!Byte.TryParse(readerIndexTextBox.Text, out arrSendByte[6]))                /* readerIndex */
            {
                // Reached when Byte.TryParse fails, for example on empty text, "abc" or "300".
                // Only this field gets a friendly message. The fields below use Convert.ToByte and
                // throw instead.
                MessageBox.Show("Please enter a reader index (0 - 255)!");
                return;
            }
            // For the other fields Convert.ToByte throws FormatException on empty or non-numeric
            // text and OverflowException above 255. The exception leaves this handler before Send,
            // so a bad field means nothing is sent at all.
            arrSendByte[7] = Convert.ToByte(validTextBox.Text);                   /* valid */
            // The name occupies bytes 8 to 15. Encoding.ASCII turns each character outside ASCII
            // into '?', so every character yields exactly one byte and the name's character count
            // equals its byte count.
            byte[] nameBytes = Encoding.ASCII.GetBytes(nameTextBox.Text);
            // Copies at most 8 bytes and pads the rest with 0x00. "DOOR" becomes its 4 bytes
            // followed by four zeros, while a 10-character name is cut to its first 8 bytes with
            // no trailing zero at all.
            for (int i = 0; i < 8; i++)
            {
                if (i < nameBytes.Length) arrSendByte[8 + i] = nameBytes[i];
                else arrSendByte[8 + i] = 0x00;
            }       /* name */
            // Bytes 16 to 21 are sent unconditionally. Any value from 0 to 255 is accepted, and no
            // narrower range is enforced here.
            arrSendByte[16] = Convert.ToByte(readerValidTextBox.Text);               /* readerValid */
            arrSendByte[17] = Convert.ToByte(clusterIdTextBox.Text);                 /* clusterId */
            arrSendByte[18] = Convert.ToByte(sameIdLevelTextBox.Text);               /* sameClusterIdLevel */
            arrSendByte[19] = Convert.ToByte(sameIdLimitTextBox.Text);               /* sameClusterIdMinutes */
            arrSendByte[20] = Convert.ToByte(allowOutTextBox.Text);                  /* allowOut */
            arrSendByte[21] = Convert.ToByte(atLeastOneTextBox.Text);                /* atLeastOne */

            // Bytes 22 to 28 are the seven enable flags. Each is tested below only for zero versus
            // non-zero, so any value from 1 to 255 turns its block on.
            arrSendByte[22] = Convert.ToByte(alwaysValidTextBox.Text);               /* alwaysValid */
            arrSendByte[23] = Convert.ToByte(dateValidTextBox.Text);                 /* dateValid */
            arrSendByte[24] = Convert.ToByte(dailyValidTextBox.Text);                /* dailyValid */
            arrSendByte[25] = Convert.ToByte(weekly1ValidTextBox.Text);              /* weekly1Valid */
            arrSendByte[26] = Convert.ToByte(weekly2ValidTextBox.Text);              /* weekly2Valid */
            arrSendByte[27] = Convert.ToByte(weekly3ValidTextBox.Text);              /* weekly3Valid */
            arrSendByte[28] = Convert.ToByte(monthlyValidTextBox.Text);              /* monthlyValid */

            // The always block is bytes 29 to 32. When the flag is 0, its four text boxes are not
            // read at all, so they may hold unconvertible text without raising an exception.
            if (arrSendByte[22] != 0)
            {
                arrSendByte[29] = Convert.ToByte(alwaysOppositeTextBox.Text);          /* opposite */
                arrSendByte[30] = Convert.ToByte(alwaysLimitTextBox.Text);           /* limit */
                arrSendByte[31] = Convert.ToByte(alwaysCreditTextBox.Text);            /* credit */
                arrSendByte[32] = Convert.ToByte(alwaysTextBox.Text);                /* always */
            }

            // The date block is bytes 33 to 41. It holds opposite, limit and credit, then start
            // day, month and year, then end day, month and year, one byte each.
            if (arrSendByte[23] != 0)
            {
                arrSendByte[33] = Convert.ToByte(dateOppositeTextBox.Text);                      /* opposite  */
                arrSendByte[34] = Convert.ToByte(dateLimitTextBox.Text);                     /* limit */
                arrSendByte[35] = Convert.ToByte(dateCreditTextBox.Text);                      /* credit */

                DateTime startDate;
                // The mask is read as setGroup reads it (TryParseDateMask); a date range that is
                // incomplete or does not parse gets a message and nothing is sent.
                DateTime endDate;
                if (!TryParseDateMask(out startDate, out endDate))
                {
                    // Returning here drops the partly filled frame along with everything already
                    // written into it, because the array is local to this handler.
                    MessageBox.Show("Please Enter A Valid DateTime!");
                    return;
                }

                // Day and month go out as plain numbers in the ranges 1 to 31 and 1 to 12. The
                // start and end dates are not compared with each other here.
                arrSendByte[36] = (byte)startDate.Day;
                arrSendByte[37] = (byte)startDate.Month;
                // The year is sent as its offset from 2000, so 2025 goes out as 25 and 2000 as 0.
                arrSendByte[38] = (byte)(startDate.Year - 2000);
                arrSendByte[39] = (byte)endDate.Day;
                arrSendByte[40] = (byte)endDate.Month;
                arrSendByte[41] = (byte)(endDate.Year - 2000);
            }

            // The daily block runs from byte 42 to byte 77. It has one opposite byte, then five
            // slots of seven bytes each: valid, limit, credit, start hour, start minute, end hour,
            // end minute. Slot k starts at 43 + 7k, giving 43, 50, 57, 64 and 71, and the last
            // slot ends at 71 + 6 = 77.
            if (arrSendByte[24] != 0)
            {
                // The opposite byte is read whenever the daily flag is set, even if all five slots
                // turn out to be disabled.
                arrSendByte[42] = Convert.ToByte(dailyOppositeTextBox.Text);                 /* daily[0].opposite */
                arrSendByte[43] = Convert.ToByte(dailyValid1TextBox.Text);                   /* daily[0].valid */
                // A slot whose valid byte is 0 leaves its limit, credit and time bytes at zero. In
                // that case its text boxes and its time mask are not read.
                if (arrSendByte[43] != 0)
                {
                    DateTime startTime;
                    // The start time comes from characters 0 to 4 of the mask text and the end
                    // time from characters 8 to 12, so the text must be at least 13 characters
                    // long. A shorter text makes Substring throw ArgumentOutOfRangeException, and
                    // nothing is sent.
                    DateTime.TryParse(dailyTime1MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    // If a time does not parse, DateTime.TryParse leaves DateTime.MinValue, whose
                    // hour and minute are both 0. In that case 00:00 goes out for that end of the
                    // slot, and no message is shown.
                    DateTime.TryParse(dailyTime1MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[44] = Convert.ToByte(dailyLimit1TextBox.Text);               /* daily[0].limit */
                    arrSendByte[45] = Convert.ToByte(dailyCredit1TextBox.Text);            /* daily[0].credit */
                    // Only the hour and minute of each parsed value are used. For a start of
                    // "08:30", byte 46 gets 8 and byte 47 gets 30, and the date part that
                    // DateTime.TryParse fills in is discarded.
                    arrSendByte[46] = (byte)startTime.Hour;
                    arrSendByte[47] = (byte)startTime.Minute;
                    arrSendByte[48] = (byte)endTime.Hour;
                    arrSendByte[49] = (byte)endTime.Minute;
                }

                // The second slot repeats the same seven-byte layout at bytes 50 to 56. The three
                // slots after it follow at 57, 64 and 71.
                arrSendByte[50] = Convert.ToByte(dailyValid2TextBox.Text);                   /* daily[1].valid */
                if (arrSendByte[50] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(dailyTime2MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(dailyTime2MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[51] = Convert.ToByte(dailyLimit2TextBox.Text);           /* daily[1].limit */
                    arrSendByte[52] = Convert.ToByte(dailyCredit2TextBox.Text);        /* daily[1].credit */
                    arrSendByte[53] = (byte)startTime.Hour;
                    arrSendByte[54] = (byte)startTime.Minute;
                    arrSendByte[55] = (byte)endTime.Hour;
                    arrSendByte[56] = (byte)endTime.Minute;
                }

                arrSendByte[57] = Convert.ToByte(dailyValid3TextBox.Text);                   /* daily[2].valid */
                if (arrSendByte[57] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(dailyTime3MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(dailyTime3MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[58] = Convert.ToByte(dailyLimit3TextBox.Text);               /* daily[2].limit */
                    arrSendByte[59] = Convert.ToByte(dailyCredit3TextBox.Text);            /* daily[2].credit */
                    arrSendByte[60] = (byte)startTime.Hour;
                    arrSendByte[61] = (byte)startTime.Minute;
                    arrSendByte[62] = (byte)endTime.Hour;
                    arrSendByte[63] = (byte)endTime.Minute;
                }

                arrSendByte[64] = Convert.ToByte(dailyValid4TextBox.Text);                   /* daily[3].valid */
                if (arrSendByte[64] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(dailyTime4MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(dailyTime4MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[65] = Convert.ToByte(dailyLimit4TextBox.Text);               /* daily[3].limit */
                    arrSendByte[66] = Convert.ToByte(dailyCredit4TextBox.Text);            /* daily[3].credit */
                    arrSendByte[67] = (byte)startTime.Hour;
                    arrSendByte[68] = (byte)startTime.Minute;
                    arrSendByte[69] = (byte)endTime.Hour;
                    arrSendByte[70] = (byte)endTime.Minute;
                }

                // The fifth and last daily slot fills bytes 71 to 77, the end of the daily block.
                // Byte 78 begins the first weekly block.
                arrSendByte[71] = Convert.ToByte(dailyValid5TextBox.Text);                   /* daily[4].valid */
                if (arrSendByte[71] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(dailyTime5MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(dailyTime5MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[72] = Convert.ToByte(dailyLimit5TextBox.Text);               /* daily[4].limit */
                    arrSendByte[73] = Convert.ToByte(dailyCredit5TextBox.Text);            /* daily[4].credit */
                    arrSendByte[74] = (byte)startTime.Hour;
                    arrSendByte[75] = (byte)startTime.Minute;
                    arrSendByte[76] = (byte)endTime.Hour;
                    arrSendByte[77] = (byte)endTime.Minute;
                }
            }

            // The first weekly block covers bytes 78 to 127. It has one opposite byte at 78, then
            // seven slots with the same seven-byte layout as the daily ones, at 79 + 7k for k from
            // 0 to 6. As a check, 79 + 7 * 6 = 121, and that slot ends at 127.
            if (arrSendByte[25] != 0)
            {
                arrSendByte[78] = Convert.ToByte(weekly1OppositeTextBox.Text);               /* weekly0[0].opposite */
                // The text boxes here carry the number 1 in their names, while the inline labels
                // call this block weekly0. Box numbering and label numbering differ by one for all
                // three weekly blocks.
                arrSendByte[79] = Convert.ToByte(weekly1Valid1TextBox.Text);                 /* weekly0[0].valid */
                if (arrSendByte[79] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(weekly1Time1MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(weekly1Time1MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[80] = Convert.ToByte(weekly1Limit1TextBox.Text);             /* weekly0[0].limit */
                    arrSendByte[81] = Convert.ToByte(weekly1Credit1TextBox.Text);          /* weekly0[0].credit */
                    arrSendByte[82] = (byte)startTime.Hour;
                    arrSendByte[83] = (byte)startTime.Minute;
                    arrSendByte[84] = (byte)endTime.Hour;
                    arrSendByte[85] = (byte)endTime.Minute;
                }

                arrSendByte[86] = Convert.ToByte(weekly1Valid2TextBox.Text);                 /* weekly0[1].valid */
                if (arrSendByte[86] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(weekly1Time2MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(weekly1Time2MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[87] = Convert.ToByte(weekly1Limit2TextBox.Text);             /* weekly0[1].limit */
                    arrSendByte[88] = Convert.ToByte(weekly1Credit2TextBox.Text);          /* weekly0[1].credit */
                    arrSendByte[89] = (byte)startTime.Hour;
                    arrSendByte[90] = (byte)startTime.Minute;
                    arrSendByte[91] = (byte)endTime.Hour;
                    arrSendByte[92] = (byte)endTime.Minute;
                }

                arrSendByte[93] = Convert.ToByte(weekly1Valid3TextBox.Text);                 /* weekly0[2].valid */
                if (arrSendByte[93] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(weekly1Time3MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(weekly1Time3MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[94] = Convert.ToByte(weekly1Limit3TextBox.Text);             /* weekly0[2].limit */
                    arrSendByte[95] = Convert.ToByte(weekly1Credit3TextBox.Text);          /* weekly0[2].credit */
                    arrSendByte[96] = (byte)startTime.Hour;
                    arrSendByte[97] = (byte)startTime.Minute;
                    arrSendByte[98] = (byte)endTime.Hour;
                    arrSendByte[99] = (byte)endTime.Minute;
                }

                arrSendByte[100] = Convert.ToByte(weekly1Valid4TextBox.Text);                /* weekly0[3].valid */
                if (arrSendByte[100] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(weekly1Time4MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(weekly1Time4MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[101] = Convert.ToByte(weekly1Limit4TextBox.Text);            /* weekly0[3].limit */
                    arrSendByte[102] = Convert.ToByte(weekly1Credit4TextBox.Text);         /* weekly0[3].credit */
                    arrSendByte[103] = (byte)startTime.Hour;
                    arrSendByte[104] = (byte)startTime.Minute;
                    arrSendByte[105] = (byte)endTime.Hour;
                    arrSendByte[106] = (byte)endTime.Minute;
                }

                arrSendByte[107] = Convert.ToByte(weekly1Valid5TextBox.Text);                /* weekly0[4].valid */
                if (arrSendByte[107] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(weekly1Time5MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(weekly1Time5MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[108] = Convert.ToByte(weekly1Limit5TextBox.Text);            /* weekly0[4].limit */
                    arrSendByte[109] = Convert.ToByte(weekly1Credit5TextBox.Text);         /* weekly0[4].credit */
                    arrSendByte[110] = (byte)startTime.Hour;
                    arrSendByte[111] = (byte)startTime.Minute;
                    arrSendByte[112] = (byte)endTime.Hour;
                    arrSendByte[113] = (byte)endTime.Minute;
                }

                arrSendByte[114] = Convert.ToByte(weekly1Valid6TextBox.Text);                /* weekly0[5].valid */
                if (arrSendByte[114] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(weekly1Time6MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(weekly1Time6MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[115] = Convert.ToByte(weekly1Limit6TextBox.Text);            /* weekly0[5].limit */
                    arrSendByte[116] = Convert.ToByte(weekly1Credit6TextBox.Text);         /* weekly0[5].credit */
                    arrSendByte[117] = (byte)startTime.Hour;
                    arrSendByte[118] = (byte)startTime.Minute;
                    arrSendByte[119] = (byte)endTime.Hour;
                    arrSendByte[120] = (byte)endTime.Minute;
                }

                // The seventh slot, bytes 121 to 127, closes this block. Weekly blocks have seven
                // slots, where the daily block has five.
                arrSendByte[121] = Convert.ToByte(weekly1Valid7TextBox.Text);                /* weekly0[6].valid */
                if (arrSendByte[121] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(weekly1Time7MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(weekly1Time7MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[122] = Convert.ToByte(weekly1Limit7TextBox.Text);            /* weekly0[6].limit */
                    arrSendByte[123] = Convert.ToByte(weekly1Credit7TextBox.Text);         /* weekly0[6].credit */
                    arrSendByte[124] = (byte)startTime.Hour;
                    arrSendByte[125] = (byte)startTime.Minute;
                    arrSendByte[126] = (byte)endTime.Hour;
                    arrSendByte[127] = (byte)endTime.Minute;
                }
            }

            // The second weekly block is the first one shifted by 50 bytes. Its opposite byte is
            // at 128, its slots start at 129, 136, 143, 150, 157, 164 and 171, and it ends at 177.
            // It is gated by byte 26 and reads the weekly2 boxes.
            if (arrSendByte[26] != 0)
            {
                arrSendByte[128] = Convert.ToByte(weekly2OppositeTextBox.Text);              /* weekly1[0].opposite */
                arrSendByte[129] = Convert.ToByte(weekly2Valid1TextBox.Text);                /* weekly1[0].valid */
                if (arrSendByte[129] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(weekly2Time1MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(weekly2Time1MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[130] = Convert.ToByte(weekly2Limit1TextBox.Text);            /* weekly1[0].limit */
                    arrSendByte[131] = Convert.ToByte(weekly2Credit1TextBox.Text);         /* weekly1[0].credit */
                    arrSendByte[132] = (byte)startTime.Hour;
                    arrSendByte[133] = (byte)startTime.Minute;
                    arrSendByte[134] = (byte)endTime.Hour;
                    arrSendByte[135] = (byte)endTime.Minute;
                }

                arrSendByte[136] = Convert.ToByte(weekly2Valid2TextBox.Text);                /* weekly1[1].valid */
                if (arrSendByte[136] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(weekly2Time2MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(weekly2Time2MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[137] = Convert.ToByte(weekly2Limit2TextBox.Text);            /* weekly1[1].limit */
                    arrSendByte[138] = Convert.ToByte(weekly2Credit2TextBox.Text);         /* weekly1[1].credit */
                    arrSendByte[139] = (byte)startTime.Hour;
                    arrSendByte[140] = (byte)startTime.Minute;
                    arrSendByte[141] = (byte)endTime.Hour;
                    arrSendByte[142] = (byte)endTime.Minute;
                }

                arrSendByte[143] = Convert.ToByte(weekly2Valid3TextBox.Text);                /* weekly1[2].valid */
                if (arrSendByte[143] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(weekly2Time3MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(weekly2Time3MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[144] = Convert.ToByte(weekly2Limit3TextBox.Text);            /* weekly1[2].limit */
                    arrSendByte[145] = Convert.ToByte(weekly2Credit3TextBox.Text);         /* weekly1[2].credit */
                    arrSendByte[146] = (byte)startTime.Hour;
                    arrSendByte[147] = (byte)startTime.Minute;
                    arrSendByte[148] = (byte)endTime.Hour;
                    arrSendByte[149] = (byte)endTime.Minute;
                }

                arrSendByte[150] = Convert.ToByte(weekly2Valid4TextBox.Text);                /* weekly1[3].valid */
                if (arrSendByte[150] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(weekly2Time4MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(weekly2Time4MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[151] = Convert.ToByte(weekly2Limit4TextBox.Text);            /* weekly1[3].limit */
                    arrSendByte[152] = Convert.ToByte(weekly2Credit4TextBox.Text);         /* weekly1[3].credit */
                    arrSendByte[153] = (byte)startTime.Hour;
                    arrSendByte[154] = (byte)startTime.Minute;
                    arrSendByte[155] = (byte)endTime.Hour;
                    arrSendByte[156] = (byte)endTime.Minute;
                }

                arrSendByte[157] = Convert.ToByte(weekly2Valid5TextBox.Text);                /* weekly1[4].valid */
                if (arrSendByte[157] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(weekly2Time5MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(weekly2Time5MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[158] = Convert.ToByte(weekly2Limit5TextBox.Text);            /* weekly1[4].limit */
                    arrSendByte[159] = Convert.ToByte(weekly2Credit5TextBox.Text);         /* weekly1[4].credit */
                    arrSendByte[160] = (byte)startTime.Hour;
                    arrSendByte[161] = (byte)startTime.Minute;
                    arrSendByte[162] = (byte)endTime.Hour;
                    arrSendByte[163] = (byte)endTime.Minute;
                }

                arrSendByte[164] = Convert.ToByte(weekly2Valid6TextBox.Text);                /* weekly1[5].valid */
                if (arrSendByte[164] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(weekly2Time6MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(weekly2Time6MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[165] = Convert.ToByte(weekly2Limit6TextBox.Text);            /* weekly1[5].limit */
                    arrSendByte[166] = Convert.ToByte(weekly2Credit6TextBox.Text);         /* weekly1[5].credit */
                    arrSendByte[167] = (byte)startTime.Hour;
                    arrSendByte[168] = (byte)startTime.Minute;
                    arrSendByte[169] = (byte)endTime.Hour;
                    arrSendByte[170] = (byte)endTime.Minute;
                }

                arrSendByte[171] = Convert.ToByte(weekly2Valid7TextBox.Text);                /* weekly1[6].valid */
                if (arrSendByte[171] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(weekly2Time7MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(weekly2Time7MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[172] = Convert.ToByte(weekly2Limit7TextBox.Text);            /* weekly1[6].limit */
                    arrSendByte[173] = Convert.ToByte(weekly2Credit7TextBox.Text);         /* weekly1[6].credit */
                    arrSendByte[174] = (byte)startTime.Hour;
                    arrSendByte[175] = (byte)startTime.Minute;
                    arrSendByte[176] = (byte)endTime.Hour;
                    arrSendByte[177] = (byte)endTime.Minute;
                }
            }

            // The third weekly block sits another 50 bytes further on. Its opposite byte is at
            // 178, its slots run from 179 through 221 in steps of 7, and its last byte is 227. It
            // is gated by byte 27 and reads the weekly3 boxes.
            if (arrSendByte[27] != 0)
            {
                arrSendByte[178] = Convert.ToByte(weekly3OppositeTextBox.Text);              /* weekly2[0].opposite */
                arrSendByte[179] = Convert.ToByte(weekly3Valid1TextBox.Text);                /* weekly2[0].valid */
                if (arrSendByte[179] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(weekly3Time1MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(weekly3Time1MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[180] = Convert.ToByte(weekly3Limit1TextBox.Text);            /* weekly2[0].limit */
                    arrSendByte[181] = Convert.ToByte(weekly3Credit1TextBox.Text);         /* weekly2[0].credit */
                    arrSendByte[182] = (byte)startTime.Hour;
                    arrSendByte[183] = (byte)startTime.Minute;
                    arrSendByte[184] = (byte)endTime.Hour;
                    arrSendByte[185] = (byte)endTime.Minute;
                }

                arrSendByte[186] = Convert.ToByte(weekly3Valid2TextBox.Text);                /* weekly2[1].valid */
                if (arrSendByte[186] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(weekly3Time2MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(weekly3Time2MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[187] = Convert.ToByte(weekly3Limit2TextBox.Text);            /* weekly2[1].limit */
                    arrSendByte[188] = Convert.ToByte(weekly3Credit2TextBox.Text);         /* weekly2[1].credit */
                    arrSendByte[189] = (byte)startTime.Hour;
                    arrSendByte[190] = (byte)startTime.Minute;
                    arrSendByte[191] = (byte)endTime.Hour;
                    arrSendByte[192] = (byte)endTime.Minute;
                }

                arrSendByte[193] = Convert.ToByte(weekly3Valid3TextBox.Text);                /* weekly2[2].valid */
                if (arrSendByte[193] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(weekly3Time3MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(weekly3Time3MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[194] = Convert.ToByte(weekly3Limit3TextBox.Text);            /* weekly2[2].limit */
                    arrSendByte[195] = Convert.ToByte(weekly3Credit3TextBox.Text);         /* weekly2[2].credit */
                    arrSendByte[196] = (byte)startTime.Hour;
                    arrSendByte[197] = (byte)startTime.Minute;
                    arrSendByte[198] = (byte)endTime.Hour;
                    arrSendByte[199] = (byte)endTime.Minute;
                }

                arrSendByte[200] = Convert.ToByte(weekly3Valid4TextBox.Text);                /* weekly2[3].valid */
                if (arrSendByte[200] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(weekly3Time4MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(weekly3Time4MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[201] = Convert.ToByte(weekly3Limit4TextBox.Text);            /* weekly2[3].limit */
                    arrSendByte[202] = Convert.ToByte(weekly3Credit4TextBox.Text);         /* weekly2[3].credit */
                    arrSendByte[203] = (byte)startTime.Hour;
                    arrSendByte[204] = (byte)startTime.Minute;
                    arrSendByte[205] = (byte)endTime.Hour;
                    arrSendByte[206] = (byte)endTime.Minute;
                }

                arrSendByte[207] = Convert.ToByte(weekly3Valid5TextBox.Text);                /* weekly2[4].valid */
                if (arrSendByte[207] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(weekly3Time5MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(weekly3Time5MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[208] = Convert.ToByte(weekly3Limit5TextBox.Text);            /* weekly2[4].limit */
                    arrSendByte[209] = Convert.ToByte(weekly3Credit5TextBox.Text);         /* weekly2[4].credit */
                    arrSendByte[210] = (byte)startTime.Hour;
                    arrSendByte[211] = (byte)startTime.Minute;
                    arrSendByte[212] = (byte)endTime.Hour;
                    arrSendByte[213] = (byte)endTime.Minute;
                }

                arrSendByte[214] = Convert.ToByte(weekly3Valid6TextBox.Text);                /* weekly2[5].valid */
                if (arrSendByte[214] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(weekly3Time6MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(weekly3Time6MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[215] = Convert.ToByte(weekly3Limit6TextBox.Text);            /* weekly2[5].limit */
                    arrSendByte[216] = Convert.ToByte(weekly3Credit6TextBox.Text);         /* weekly2[5].credit */
                    arrSendByte[217] = (byte)startTime.Hour;
                    arrSendByte[218] = (byte)startTime.Minute;
                    arrSendByte[219] = (byte)endTime.Hour;
                    arrSendByte[220] = (byte)endTime.Minute;
                }

                // The last slot of this block ends at byte 227, directly before the monthly block
                // at 228.
                arrSendByte[221] = Convert.ToByte(weekly3Valid7TextBox.Text);                /* weekly2[6].valid */
                if (arrSendByte[221] != 0)
                {
                    DateTime startTime;
                    DateTime.TryParse(weekly3Time7MaskedTextBox.Text.Substring(0, 5), out startTime);
                    DateTime endTime;
                    DateTime.TryParse(weekly3Time7MaskedTextBox.Text.Substring(8, 5), out endTime);

                    arrSendByte[222] = Convert.ToByte(weekly3Limit7TextBox.Text);            /* weekly2[6].limit*/
                    arrSendByte[223] = Convert.ToByte(weekly3Credit7TextBox.Text);         /* weekly2[6].credit */
                    arrSendByte[224] = (byte)startTime.Hour;
                    arrSendByte[225] = (byte)startTime.Minute;
                    arrSendByte[226] = (byte)endTime.Hour;
                    arrSendByte[227] = (byte)endTime.Minute;
                }
            }

            // The monthly block is bytes 228 to 234. It holds opposite, limit and credit, then
            // four bitmask bytes built from the 31 mth boxes.
            if (arrSendByte[28] != 0)
            {
                arrSendByte[228] = Convert.ToByte(monthlyOppositeTextBox.Text);              /* opposite */
                arrSendByte[229] = Convert.ToByte(monthlyLimitTextBox.Text);                 /* limit */
                arrSendByte[230] = Convert.ToByte(monthlyCreditTextBox.Text);              /* credit */

                // Each mask byte starts from 0 and gets one bit per box, filled from the highest
                // bit down.
                arrSendByte[231] = 0;               /* timeArray[4] */
                // Every mth box still goes through Convert.ToByte, so each must hold a number from
                // 0 to 255, and any non-zero value sets the bit. Boxes mth1 to mth8 map to bits 7
                // down to 0 of byte 231. With only mth1 and mth8 non-zero, the byte is 128 | 1 =
                // 129 (0x81).
                if (Convert.ToByte(mth1TextBox.Text) != 0) arrSendByte[231] |= 128;
                if (Convert.ToByte(mth2TextBox.Text) != 0) arrSendByte[231] |= 64;
                if (Convert.ToByte(mth3TextBox.Text) != 0) arrSendByte[231] |= 32;
                if (Convert.ToByte(mth4TextBox.Text) != 0) arrSendByte[231] |= 16;
                if (Convert.ToByte(mth5TextBox.Text) != 0) arrSendByte[231] |= 8;
                if (Convert.ToByte(mth6TextBox.Text) != 0) arrSendByte[231] |= 4;
                if (Convert.ToByte(mth7TextBox.Text) != 0) arrSendByte[231] |= 2;
                if (Convert.ToByte(mth8TextBox.Text) != 0) arrSendByte[231] |= 1;

                // Byte 232 takes mth9 to mth16 in the same order, with mth9 on bit 7 and mth16 on
                // bit 0. Byte 233 below does the same for mth17 to mth24.
                arrSendByte[232] = 0;               /* timeArray[3] */
                if (Convert.ToByte(mth9TextBox.Text) != 0) arrSendByte[232] |= 128;
                if (Convert.ToByte(mth10TextBox.Text) != 0) arrSendByte[232] |= 64;
                if (Convert.ToByte(mth11TextBox.Text) != 0) arrSendByte[232] |= 32;
                if (Convert.ToByte(mth12TextBox.Text) != 0) arrSendByte[232] |= 16;
                if (Convert.ToByte(mth13TextBox.Text) != 0) arrSendByte[232] |= 8;
                if (Convert.ToByte(mth14TextBox.Text) != 0) arrSendByte[232] |= 4;
                if (Convert.ToByte(mth15TextBox.Text) != 0) arrSendByte[232] |= 2;
                if (Convert.ToByte(mth16TextBox.Text) != 0) arrSendByte[232] |= 1;

                arrSendByte[233] = 0;               /* timeArray[2] */
                if (Convert.ToByte(mth17TextBox.Text) != 0) arrSendByte[233] |= 128;
                if (Convert.ToByte(mth18TextBox.Text) != 0) arrSendByte[233] |= 64;
                if (Convert.ToByte(mth19TextBox.Text) != 0) arrSendByte[233] |= 32;
                if (Convert.ToByte(mth20TextBox.Text) != 0) arrSendByte[233] |= 16;
                if (Convert.ToByte(mth21TextBox.Text) != 0) arrSendByte[233] |= 8;
                if (Convert.ToByte(mth22TextBox.Text) != 0) arrSendByte[233] |= 4;
                if (Convert.ToByte(mth23TextBox.Text) != 0) arrSendByte[233] |= 2;
                if (Convert.ToByte(mth24TextBox.Text) != 0) arrSendByte[233] |= 1;

                // Byte 234 gets only seven boxes, mth25 to mth31, on bits 7 down to 1. Bit 0 has
                // no box and stays 0, so with all seven set the byte is 254 (0xFE).
                arrSendByte[234] = 0;               /* timeArray[1] */
                if (Convert.ToByte(mth25TextBox.Text) != 0) arrSendByte[234] |= 128;
                if (Convert.ToByte(mth26TextBox.Text) != 0) arrSendByte[234] |= 64;
                if (Convert.ToByte(mth27TextBox.Text) != 0) arrSendByte[234] |= 32;
                if (Convert.ToByte(mth28TextBox.Text) != 0) arrSendByte[234] |= 16;
                if (Convert.ToByte(mth29TextBox.Text) != 0) arrSendByte[234] |= 8;
                if (Convert.ToByte(mth30TextBox.Text) != 0) arrSendByte[234] |= 4;
                if (Convert.ToByte(mth31TextBox.Text) != 0) arrSendByte[234] |= 2;
            }

            // Send is given the whole array. It is reached only after every enabled field has
            // converted without an exception and no validation return was taken.
            form1.tcpClient.Client.Send(arrSendByte);

            /* Getting response */
            if (form1.tcpClient.Client.Poll(3000000, System.Net.Sockets.SelectMode.SelectRead))
            {
                // Reached when Poll reports the socket readable within 3,000,000 microseconds,
                // that is 3 seconds. Poll also reports readable when the peer has closed the
                // connection. Receive then returns 0, which fails the header-size test below and
                // shows "Receive error!".
                byte[] arrRecvByte = new byte[32];
                int recvBytesCount;
                // A single Receive call reads whatever has arrived, up to 32 bytes, and buffer
                // bytes beyond that stay 0. The checks below bound themselves by recvBytesCount,
                // not by the buffer length.
                recvBytesCount = form1.tcpClient.Client.Receive(arrRecvByte);

                /* Checking received data */
                if (recvBytesCount >= Definitions.HEADER_SIZE && arrRecvByte[0] == Definitions.PREAMBULE_0 && arrRecvByte[1] == Definitions.PREAMBULE_1 && arrRecvByte[2] == Definitions.PREAMBULE_2 && arrRecvByte[3] == Definitions.PREAMBULE_3)      /* Message received */
                {
                    // An accepted reply has operation code 214 in byte 4 and size byte 8, and at
                    // least 8 bytes must have arrived. That guarantees bytes 6 and 7, read below,
                    // come from this reply.
                    if (arrRecvByte[4] == 214 && arrRecvByte[5] == 8 && recvBytesCount >= arrRecvByte[5])    /* Send new timer parameters response */
                    {
                        // Byte 7 carries the reader index as the device reports it, and that value
                        // is shown rather than the one typed into the form.
                        byte readerIndex = arrRecvByte[7];

                        // Byte 6 is a status code from 0 to 3. Any other value matches none of
                        // these branches, and the handler ends without a message.
                        if (arrRecvByte[6] == 0) MessageBox.Show("Ok. Not effected");
                        else if (arrRecvByte[6] == 1) MessageBox.Show("Ok. Updated, readerIndex:" + readerIndex);
                        else if (arrRecvByte[6] == 2) MessageBox.Show("Ok. Removed, readerIndex:" + readerIndex);
                        else if (arrRecvByte[6] == 3) MessageBox.Show("Ok. Added, readerIndex:" + readerIndex);
                    }
                    else
                    {
                        // Shown for a reply with the right preamble but a different opcode or size
                        // byte, or one with fewer bytes received than its size byte states.
                        MessageBox.Show("Unknown message!");
                    }
                }
                else
                {
                    // Shown when fewer than HEADER_SIZE bytes arrived, including 0 from a closed
                    // connection, or when any of the first four bytes differs from the preamble.
                    MessageBox.Show("Receive error!");
                }
            }
            else
            {
                // No reply arrived within three seconds. The frame has still been sent, and a
                // reply that arrives later stays in the socket's receive buffer, unread by this
                // handler.
                MessageBox.Show("Receive timeout!");
            }
        }
    }
}
