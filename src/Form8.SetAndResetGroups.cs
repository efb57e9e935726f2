/*
 * Builds two requests for a device on the TCP connection held by form1 and sends them. One is a
 * 235-byte group definition read from the form's text boxes; the other is a header-only request to
 * reset all groups. Both handlers return silently when no client is connected. Each frame starts
 * with the same four preamble bytes, then a command byte and a length byte, and goes out in one
 * Socket.Send. The handler then waits up to three seconds for one reply, which must carry the same
 * preamble and the expected reply code before its result is reported in a message box. In the set
 * handler, seven section flags at offsets 22 to 28 decide which fixed-offset blocks get filled,
 * and TryParseDateMask supplies the date range for the date section.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Net.Sockets;

namespace ACCESS_TEST
{
		public partial class Form8 : System.Windows.Forms.Form
		{
				/// <summary>
				/// Fills a fixed 235-byte frame field by field. Bytes 0-5 are the header, byte 6
				/// the reader index and byte 7 a valid flag. Bytes 8-15 hold the name and bytes
				/// 16-21 six single-byte settings. Bytes 22-28 are section flags, and the rest are
				/// the blocks those flags enable: always 29-32, date 33-41, daily 42-77, three
				/// weekly sections 78-227 and monthly 228-234. The frame is then sent, and one
				/// reply is read and reported.
				/// </summary>
				private void setGroupButton_Click(object sender, System.EventArgs e)
				{
						// With no client, or one that is not connected, the click does nothing and
						// shows no message.
						if (form1.tcpClient == null) return;
						if (!form1.tcpClient.Connected) return;

						// The frame length is the same whatever sections are enabled. A new byte
						// array starts all zero, so every block whose flag is 0 goes out as zeros
						// without further code.
						Byte[] outBytes = new byte[235];

						// Every frame starts with the four preamble bytes from Definitions, and
						// replies are checked for the same four bytes in the same order.
						outBytes[0] = Definitions.PREAMBULE_0;
						outBytes[1] = Definitions.PREAMBULE_1;
						outBytes[2] = Definitions.PREAMBULE_2;
						outBytes[3] = Definitions.PREAMBULE_3;
						// Byte 4 is the request's command code; the reply handler below accepts
						// only 0xB3 in the same position.
						outBytes[4] = 0x73;
						// 0xEB is 235, the array's own length. The reset request likewise puts its
						// frame length, HEADER_SIZE, in byte 5, and replies are checked against
						// their byte 5 as a length. If the frame size changes, this byte must
						// change with it.
						outBytes[5] = 0xEB;

						// A reader index that is not a whole number from 0 to 255 gets a message.
						// For the other fields Convert.ToByte throws FormatException on empty or
						// non-numeric text and OverflowException above 255 or below 0. Nothing
						// catches it here, and it happens before Send, so a bad field means no frame
						// is sent.
						if (!Byte.TryParse(readerIndexTextBox.Text, out outBytes[6]))
						{
								MessageBox.Show("Please enter a reader index (0 - 255)!");
								return;
						}
						// This conversion runs only after the reader index check has passed, so
						// the reader index message always takes precedence over an error in this
						// field.
						outBytes[7] = Convert.ToByte(validTextBox.Text);

						// Encoding.ASCII turns each character outside ASCII into a single '?'
						// byte, so the byte count equals the character count for ordinary text.
						var asciiBytes = System.Text.Encoding.ASCII.GetBytes(nameTextBox.Text);
						// The name field is exactly eight bytes: a longer name is cut to its first
						// eight bytes and a shorter one is padded with zeros. For example, "Lobby"
						// fills bytes 8-12, and bytes 13-15 become 0.
						for (int i = 0; i < 8; i++)
						{
								if (i < asciiBytes.Length)
										outBytes[8 + i] = asciiBytes[i];
								else
										outBytes[8 + i] = 0; //nul padding if needed
						}

						// Bytes 16-21 copy six text boxes unchanged as values from 0 to 255; no
						// range beyond what a byte holds is enforced here.
						outBytes[16] = Convert.ToByte(readerValidTextBox.Text);
						outBytes[17] = Convert.ToByte(clusterIdTextBox.Text);
						outBytes[18] = Convert.ToByte(sameIdLevelTextBox.Text);
						outBytes[19] = Convert.ToByte(sameIdLimitTextBox.Text);
						outBytes[20] = Convert.ToByte(allowOutTextBox.Text);
						outBytes[21] = Convert.ToByte(atLeastOneTextBox.Text);

						// Bytes 22-28 are the seven section flags. Any nonzero value enables the
						// matching block below. For example, with only the daily flag set to 1,
						// bytes 42-77 are filled and the other blocks stay zero.
						outBytes[22] = Convert.ToByte(alwaysValidTextBox.Text);
						outBytes[23] = Convert.ToByte(dateValidTextBox.Text);
						outBytes[24] = Convert.ToByte(dailyValidTextBox.Text);
						outBytes[25] = Convert.ToByte(weekly1ValidTextBox.Text);
						outBytes[26] = Convert.ToByte(weekly2ValidTextBox.Text);
						outBytes[27] = Convert.ToByte(weekly3ValidTextBox.Text);
						outBytes[28] = Convert.ToByte(monthlyValidTextBox.Text);

						// Always section: four bytes at 29-32, read only when its flag is set, so
						// the text boxes for a disabled section are never parsed and cannot throw.
						if (outBytes[22] != 0)
						{
								outBytes[29] = Convert.ToByte(alwaysOppositeTextBox.Text);
								outBytes[30] = Convert.ToByte(alwaysLimitTextBox.Text);
								outBytes[31] = Convert.ToByte(alwaysCreditTextBox.Text);
								outBytes[32] = Convert.ToByte(alwaysTextBox.Text);
						}

						// Date section: bytes 33-35 are converted before the date range is
						// checked. A bad number in one of those boxes therefore throws before the
						// date message can appear.
						if (outBytes[23] != 0)
						{
								outBytes[33] = Convert.ToByte(dateOppositeTextBox.Text);
								outBytes[34] = Convert.ToByte(dateLimitTextBox.Text);
								outBytes[35] = Convert.ToByte(dateCreditTextBox.Text);

								DateTime startDate;
								DateTime endDate;
								// A date range that is incomplete or does not parse gets a message and
								// nothing is sent.
								if (!TryParseDateMask(out startDate, out endDate))
								{
										MessageBox.Show("Please Enter A Valid DateTime!");
										return;
								}

								// Each date is packed as day, month and the year less 2000. For
								// example, 15.03.24 parses as 15 March 2024 and gives the bytes
								// 15, 3 and 24. The end date follows the same layout in bytes
								// 39-41.
								outBytes[36] = (byte)startDate.Day;
								outBytes[37] = (byte)startDate.Month;
								outBytes[38] = (byte)(startDate.Year - 2000);

								outBytes[39] = (byte)endDate.Day;
								outBytes[40] = (byte)endDate.Month;
								outBytes[41] = (byte)(endDate.Year - 2000);
						}

						// Daily section: byte 42, then five slots of seven bytes starting at 43.
						// Each slot holds its flag, limit, credit, start hour, start minute, end
						// hour and end minute. Slot k starts at 43 + 7(k - 1), so slot 3 starts at
						// 57 and slot 5 at 71.
						if (outBytes[24] != 0)
						{
								outBytes[42] = Convert.ToByte(dailyOppositeTextBox.Text);

								outBytes[43] = Convert.ToByte(dailyValid1TextBox.Text);
								// Each slot's own flag gates the six bytes after it. A slot whose
								// flag is 0 leaves them zero and its limit, credit and time boxes
								// are not read.
								if (outBytes[43] != 0)
								{
										DateTime startTime1;
										// The time text is read as two five-character pieces:
										// characters 0-4 for the start and 5 characters from index
										// 8 for the end, with three characters between them. For
										// example, "08:00" and "17:30" in those positions give the
										// bytes 8, 0, 17 and 30. Only Hour and Minute are used, so
										// the date part of the parsed value does not matter.
										DateTime.TryParse(dailyTime1MaskedTextBox.Text.Substring(0, 5), out startTime1);

										DateTime endTime1;
										DateTime.TryParse(dailyTime1MaskedTextBox.Text.Substring(8, 5), out endTime1);

										outBytes[44] = Convert.ToByte(dailyLimit1TextBox.Text);
										outBytes[45] = Convert.ToByte(dailyCredit1TextBox.Text);

										outBytes[46] = (byte)startTime1.Hour;
										outBytes[47] = (byte)startTime1.Minute;

										outBytes[48] = (byte)endTime1.Hour;
										outBytes[49] = (byte)endTime1.Minute;
								}

								// Slot 2 repeats the slot 1 layout seven bytes later, at 50-56.
								outBytes[50] = Convert.ToByte(dailyValid2TextBox.Text);
								if (outBytes[50] != 0)
								{
										DateTime startTime2;
										DateTime.TryParse(dailyTime2MaskedTextBox.Text.Substring(0, 5), out startTime2);

										DateTime endTime2;
										DateTime.TryParse(dailyTime2MaskedTextBox.Text.Substring(8, 5), out endTime2);

										outBytes[51] = Convert.ToByte(dailyLimit2TextBox.Text);
										outBytes[52] = Convert.ToByte(dailyCredit2TextBox.Text);

										outBytes[53] = (byte)startTime2.Hour;
										outBytes[54] = (byte)startTime2.Minute;

										outBytes[55] = (byte)endTime2.Hour;
										outBytes[56] = (byte)endTime2.Minute;
								}

								// Slot 3 uses bytes 57-63.
								outBytes[57] = Convert.ToByte(dailyValid3TextBox.Text);
								if (outBytes[57] != 0)
								{
										DateTime startTime3;
										DateTime.TryParse(dailyTime3MaskedTextBox.Text.Substring(0, 5), out startTime3);

										DateTime endTime3;
										DateTime.TryParse(dailyTime3MaskedTextBox.Text.Substring(8, 5), out endTime3);

										outBytes[58] = Convert.ToByte(dailyLimit3TextBox.Text);
										outBytes[59] = Convert.ToByte(dailyCredit3TextBox.Text);

										outBytes[60] = (byte)startTime3.Hour;
										outBytes[61] = (byte)startTime3.Minute;

										outBytes[62] = (byte)endTime3.Hour;
										outBytes[63] = (byte)endTime3.Minute;
								}

								// Slot 4 uses bytes 64-70.
								outBytes[64] = Convert.ToByte(dailyValid4TextBox.Text);
								if (outBytes[64] != 0)
								{
										DateTime startTime4;
										DateTime.TryParse(dailyTime4MaskedTextBox.Text.Substring(0, 5), out startTime4);

										DateTime endTime4;
										DateTime.TryParse(dailyTime4MaskedTextBox.Text.Substring(8, 5), out endTime4);

										outBytes[65] = Convert.ToByte(dailyLimit4TextBox.Text);
										outBytes[66] = Convert.ToByte(dailyCredit4TextBox.Text);

										outBytes[67] = (byte)startTime4.Hour;
										outBytes[68] = (byte)startTime4.Minute;

										outBytes[69] = (byte)endTime4.Hour;
										outBytes[70] = (byte)endTime4.Minute;
								}

								// Slot 5 uses bytes 71-77, the last bytes of the daily section,
								// just before the first weekly section at 78.
								outBytes[71] = Convert.ToByte(dailyValid5TextBox.Text);
								if (outBytes[71] != 0)
								{
										DateTime startTime5;
										DateTime.TryParse(dailyTime5MaskedTextBox.Text.Substring(0, 5), out startTime5);

										DateTime endTime5;
										DateTime.TryParse(dailyTime5MaskedTextBox.Text.Substring(8, 5), out endTime5);

										outBytes[72] = Convert.ToByte(dailyLimit5TextBox.Text);
										outBytes[73] = Convert.ToByte(dailyCredit5TextBox.Text);

										outBytes[74] = (byte)startTime5.Hour;
										outBytes[75] = (byte)startTime5.Minute;

										outBytes[76] = (byte)endTime5.Hour;
										outBytes[77] = (byte)endTime5.Minute;
								}
						}

						// First weekly section: byte 78, then seven slots in the same seven-byte
						// layout as the daily slots, starting at 79. Slot k starts at 79 + 7(k -
						// 1), so slot 7 starts at 121 and the section ends at 127.
						if (outBytes[25] != 0)
						{
								outBytes[78] = Convert.ToByte(weekly1OppositeTextBox.Text);

								outBytes[79] = Convert.ToByte(weekly1Valid1TextBox.Text);
								if (outBytes[79] != 0)
								{
										DateTime startTime1;
										DateTime.TryParse(weekly1Time1MaskedTextBox.Text.Substring(0, 5), out startTime1);

										DateTime endTime1;
										DateTime.TryParse(weekly1Time1MaskedTextBox.Text.Substring(8, 5), out endTime1);

										outBytes[80] = Convert.ToByte(weekly1Limit1TextBox.Text);
										outBytes[81] = Convert.ToByte(weekly1Credit1TextBox.Text);

										outBytes[82] = (byte)startTime1.Hour;
										outBytes[83] = (byte)startTime1.Minute;

										outBytes[84] = (byte)endTime1.Hour;
										outBytes[85] = (byte)endTime1.Minute;
								}

								outBytes[86] = Convert.ToByte(weekly1Valid2TextBox.Text);
								if (outBytes[86] != 0)
								{
										DateTime startTime2;
										DateTime.TryParse(weekly1Time2MaskedTextBox.Text.Substring(0, 5), out startTime2);

										DateTime endTime2;
										DateTime.TryParse(weekly1Time2MaskedTextBox.Text.Substring(8, 5), out endTime2);

										outBytes[87] = Convert.ToByte(weekly1Limit2TextBox.Text);
										outBytes[88] = Convert.ToByte(weekly1Credit2TextBox.Text);

										outBytes[89] = (byte)startTime2.Hour;
										outBytes[90] = (byte)startTime2.Minute;

										outBytes[91] = (byte)endTime2.Hour;
										outBytes[92] = (byte)endTime2.Minute;
								}

								outBytes[93] = Convert.ToByte(weekly1Valid3TextBox.Text);
								if (outBytes[93] != 0)
								{
										DateTime startTime3;
										DateTime.TryParse(weekly1Time3MaskedTextBox.Text.Substring(0, 5), out startTime3);

										DateTime endTime3;
										DateTime.TryParse(weekly1Time3MaskedTextBox.Text.Substring(8, 5), out endTime3);

										outBytes[94] = Convert.ToByte(weekly1Limit3TextBox.Text);
										outBytes[95] = Convert.ToByte(weekly1Credit3TextBox.Text);

										outBytes[96] = (byte)startTime3.Hour;
										outBytes[97] = (byte)startTime3.Minute;

										outBytes[98] = (byte)endTime3.Hour;
										outBytes[99] = (byte)endTime3.Minute;
								}

								outBytes[100] = Convert.ToByte(weekly1Valid4TextBox.Text);
								if (outBytes[100] != 0)
								{
										DateTime startTime4;
										DateTime.TryParse(weekly1Time4MaskedTextBox.Text.Substring(0, 5), out startTime4);

										DateTime endTime4;
										DateTime.TryParse(weekly1Time4MaskedTextBox.Text.Substring(8, 5), out endTime4);

										outBytes[101] = Convert.ToByte(weekly1Limit4TextBox.Text);
										outBytes[102] = Convert.ToByte(weekly1Credit4TextBox.Text);

										outBytes[103] = (byte)startTime4.Hour;
										outBytes[104] = (byte)startTime4.Minute;

										outBytes[105] = (byte)endTime4.Hour;
										outBytes[106] = (byte)endTime4.Minute;
								}

								outBytes[107] = Convert.ToByte(weekly1Valid5TextBox.Text);
								if (outBytes[107] != 0)
								{
										DateTime startTime5;
										DateTime.TryParse(weekly1Time5MaskedTextBox.Text.Substring(0, 5), out startTime5);

										DateTime endTime5;
										DateTime.TryParse(weekly1Time5MaskedTextBox.Text.Substring(8, 5), out endTime5);

										outBytes[108] = Convert.ToByte(weekly1Limit5TextBox.Text);
										outBytes[109] = Convert.ToByte(weekly1Credit5TextBox.Text);

										outBytes[110] = (byte)startTime5.Hour;
										outBytes[111] = (byte)startTime5.Minute;

										outBytes[112] = (byte)endTime5.Hour;
										outBytes[113] = (byte)endTime5.Minute;
								}

								// Weekly slots 6 and 7 have no daily counterpart. They continue
								// the same stride, at 114-120 and 121-127.
								outBytes[114] = Convert.ToByte(weekly1Valid6TextBox.Text);
								if (outBytes[114] != 0)
								{
										DateTime startTime6;
										DateTime.TryParse(weekly1Time6MaskedTextBox.Text.Substring(0, 5), out startTime6);

										DateTime endTime6;
										DateTime.TryParse(weekly1Time6MaskedTextBox.Text.Substring(8, 5), out endTime6);

										outBytes[115] = Convert.ToByte(weekly1Limit6TextBox.Text);
										outBytes[116] = Convert.ToByte(weekly1Credit6TextBox.Text);

										outBytes[117] = (byte)startTime6.Hour;
										outBytes[118] = (byte)startTime6.Minute;

										outBytes[119] = (byte)endTime6.Hour;
										outBytes[120] = (byte)endTime6.Minute;
								}

								outBytes[121] = Convert.ToByte(weekly1Valid7TextBox.Text);
								if (outBytes[121] != 0)
								{
										DateTime startTime7;
										DateTime.TryParse(weekly1Time7MaskedTextBox.Text.Substring(0, 5), out startTime7);

										DateTime endTime7;
										DateTime.TryParse(weekly1Time7MaskedTextBox.Text.Substring(8, 5), out endTime7);

										outBytes[122] = Convert.ToByte(weekly1Limit7TextBox.Text);
										outBytes[123] = Convert.ToByte(weekly1Credit7TextBox.Text);

										outBytes[124] = (byte)startTime7.Hour;
										outBytes[125] = (byte)startTime7.Minute;

										outBytes[126] = (byte)endTime7.Hour;
										outBytes[127] = (byte)endTime7.Minute;
								}
						}

						// Second weekly section: byte 128, then seven slots from 129. It is laid
						// out exactly like the first one, 50 bytes further on, so slot 4 starts at
						// 150 here against 100 in the first section.
						if (outBytes[26] != 0)
						{
								outBytes[128] = Convert.ToByte(weekly2OppositeTextBox.Text);

								outBytes[129] = Convert.ToByte(weekly2Valid1TextBox.Text);
								if (outBytes[129] != 0)
								{
										DateTime startTime1;
										DateTime.TryParse(weekly2Time1MaskedTextBox.Text.Substring(0, 5), out startTime1);

										DateTime endTime1;
										DateTime.TryParse(weekly2Time1MaskedTextBox.Text.Substring(8, 5), out endTime1);

										outBytes[130] = Convert.ToByte(weekly2Limit1TextBox.Text);
										outBytes[131] = Convert.ToByte(weekly2Credit1TextBox.Text);

										outBytes[132] = (byte)startTime1.Hour;
										outBytes[133] = (byte)startTime1.Minute;

										outBytes[134] = (byte)endTime1.Hour;
										outBytes[135] = (byte)endTime1.Minute;
								}

								outBytes[136] = Convert.ToByte(weekly2Valid2TextBox.Text);
								if (outBytes[136] != 0)
								{
										DateTime startTime2;
										DateTime.TryParse(weekly2Time2MaskedTextBox.Text.Substring(0, 5), out startTime2);

										DateTime endTime2;
										DateTime.TryParse(weekly2Time2MaskedTextBox.Text.Substring(8, 5), out endTime2);

										outBytes[137] = Convert.ToByte(weekly2Limit2TextBox.Text);
										outBytes[138] = Convert.ToByte(weekly2Credit2TextBox.Text);

										outBytes[139] = (byte)startTime2.Hour;
										outBytes[140] = (byte)startTime2.Minute;

										outBytes[141] = (byte)endTime2.Hour;
										outBytes[142] = (byte)endTime2.Minute;
								}

								outBytes[143] = Convert.ToByte(weekly2Valid3TextBox.Text);
								if (outBytes[143] != 0)
								{
										DateTime startTime3;
										DateTime.TryParse(weekly2Time3MaskedTextBox.Text.Substring(0, 5), out startTime3);

										DateTime endTime3;
										DateTime.TryParse(weekly2Time3MaskedTextBox.Text.Substring(8, 5), out endTime3);

										outBytes[144] = Convert.ToByte(weekly2Limit3TextBox.Text);
										outBytes[145] = Convert.ToByte(weekly2Credit3TextBox.Text);

										outBytes[146] = (byte)startTime3.Hour;
										outBytes[147] = (byte)startTime3.Minute;

										outBytes[148] = (byte)endTime3.Hour;
										outBytes[149] = (byte)endTime3.Minute;
								}

								outBytes[150] = Convert.ToByte(weekly2Valid4TextBox.Text);
								if (outBytes[150] != 0)
								{
										DateTime startTime4;
										DateTime.TryParse(weekly2Time4MaskedTextBox.Text.Substring(0, 5), out startTime4);

										DateTime endTime4;
										DateTime.TryParse(weekly2Time4MaskedTextBox.Text.Substring(8, 5), out endTime4);

										outBytes[151] = Convert.ToByte(weekly2Limit4TextBox.Text);
										outBytes[152] = Convert.ToByte(weekly2Credit4TextBox.Text);

										outBytes[153] = (byte)startTime4.Hour;
										outBytes[154] = (byte)startTime4.Minute;

										outBytes[155] = (byte)endTime4.Hour;
										outBytes[156] = (byte)endTime4.Minute;
								}

								outBytes[157] = Convert.ToByte(weekly2Valid5TextBox.Text);
								if (outBytes[157] != 0)
								{
										DateTime startTime5;
										DateTime.TryParse(weekly2Time5MaskedTextBox.Text.Substring(0, 5), out startTime5);

										DateTime endTime5;
										DateTime.TryParse(weekly2Time5MaskedTextBox.Text.Substring(8, 5), out endTime5);

										outBytes[158] = Convert.ToByte(weekly2Limit5TextBox.Text);
										outBytes[159] = Convert.ToByte(weekly2Credit5TextBox.Text);

										outBytes[160] = (byte)startTime5.Hour;
										outBytes[161] = (byte)startTime5.Minute;

										outBytes[162] = (byte)endTime5.Hour;
										outBytes[163] = (byte)endTime5.Minute;
								}

								outBytes[164] = Convert.ToByte(weekly2Valid6TextBox.Text);
								if (outBytes[164] != 0)
								{
										DateTime startTime6;
										DateTime.TryParse(weekly2Time6MaskedTextBox.Text.Substring(0, 5), out startTime6);

										DateTime endTime6;
										DateTime.TryParse(weekly2Time6MaskedTextBox.Text.Substring(8, 5), out endTime6);

										outBytes[165] = Convert.ToByte(weekly2Limit6TextBox.Text);
										outBytes[166] = Convert.ToByte(weekly2Credit6TextBox.Text);

										outBytes[167] = (byte)startTime6.Hour;
										outBytes[168] = (byte)startTime6.Minute;

										outBytes[169] = (byte)endTime6.Hour;
										outBytes[170] = (byte)endTime6.Minute;
								}

								outBytes[171] = Convert.ToByte(weekly2Valid7TextBox.Text);
								if (outBytes[171] != 0)
								{
										DateTime startTime7;
										DateTime.TryParse(weekly2Time7MaskedTextBox.Text.Substring(0, 5), out startTime7);

										DateTime endTime7;
										DateTime.TryParse(weekly2Time7MaskedTextBox.Text.Substring(8, 5), out endTime7);

										outBytes[172] = Convert.ToByte(weekly2Limit7TextBox.Text);
										outBytes[173] = Convert.ToByte(weekly2Credit7TextBox.Text);

										outBytes[174] = (byte)startTime7.Hour;
										outBytes[175] = (byte)startTime7.Minute;

										outBytes[176] = (byte)endTime7.Hour;
										outBytes[177] = (byte)endTime7.Minute;
								}
						}

						// Third weekly section: byte 178, then seven slots from 179, ending at
						// byte 227. Slot 7 starts at 179 + 42 = 221.
						if (outBytes[27] != 0)
						{
								outBytes[178] = Convert.ToByte(weekly3OppositeTextBox.Text);

								outBytes[179] = Convert.ToByte(weekly3Valid1TextBox.Text);
								if (outBytes[179] != 0)
								{
										DateTime startTime1;
										DateTime.TryParse(weekly3Time1MaskedTextBox.Text.Substring(0, 5), out startTime1);

										DateTime endTime1;
										DateTime.TryParse(weekly3Time1MaskedTextBox.Text.Substring(8, 5), out endTime1);

										outBytes[180] = Convert.ToByte(weekly3Limit1TextBox.Text);
										outBytes[181] = Convert.ToByte(weekly3Credit1TextBox.Text);

										outBytes[182] = (byte)startTime1.Hour;
										outBytes[183] = (byte)startTime1.Minute;

										outBytes[184] = (byte)endTime1.Hour;
										outBytes[185] = (byte)endTime1.Minute;
								}

								outBytes[186] = Convert.ToByte(weekly3Valid2TextBox.Text);
								if (outBytes[186] != 0)
								{
										DateTime startTime2;
										DateTime.TryParse(weekly3Time2MaskedTextBox.Text.Substring(0, 5), out startTime2);

										DateTime endTime2;
										DateTime.TryParse(weekly3Time2MaskedTextBox.Text.Substring(8, 5), out endTime2);

										outBytes[187] = Convert.ToByte(weekly3Limit2TextBox.Text);
										outBytes[188] = Convert.ToByte(weekly3Credit2TextBox.Text);

										outBytes[189] = (byte)startTime2.Hour;
										outBytes[190] = (byte)startTime2.Minute;

										outBytes[191] = (byte)endTime2.Hour;
										outBytes[192] = (byte)endTime2.Minute;
								}

								outBytes[193] = Convert.ToByte(weekly3Valid3TextBox.Text);
								if (outBytes[193] != 0)
								{
										DateTime startTime3;
										DateTime.TryParse(weekly3Time3MaskedTextBox.Text.Substring(0, 5), out startTime3);

										DateTime endTime3;
										DateTime.TryParse(weekly3Time3MaskedTextBox.Text.Substring(8, 5), out endTime3);

										outBytes[194] = Convert.ToByte(weekly3Limit3TextBox.Text);
										outBytes[195] = Convert.ToByte(weekly3Credit3TextBox.Text);

										outBytes[196] = (byte)startTime3.Hour;
										outBytes[197] = (byte)startTime3.Minute;

										outBytes[198] = (byte)endTime3.Hour;
										outBytes[199] = (byte)endTime3.Minute;
								}

								outBytes[200] = Convert.ToByte(weekly3Valid4TextBox.Text);
								if (outBytes[200] != 0)
								{
										DateTime startTime4;
										DateTime.TryParse(weekly3Time4MaskedTextBox.Text.Substring(0, 5), out startTime4);

										DateTime endTime4;
										DateTime.TryParse(weekly3Time4MaskedTextBox.Text.Substring(8, 5), out endTime4);

										outBytes[201] = Convert.ToByte(weekly3Limit4TextBox.Text);
										outBytes[202] = Convert.ToByte(weekly3Credit4TextBox.Text);

										outBytes[203] = (byte)startTime4.Hour;
										outBytes[204] = (byte)startTime4.Minute;

										outBytes[205] = (byte)endTime4.Hour;
										outBytes[206] = (byte)endTime4.Minute;
								}

								outBytes[207] = Convert.ToByte(weekly3Valid5TextBox.Text);
								if (outBytes[207] != 0)
								{
										DateTime startTime5;
										DateTime.TryParse(weekly3Time5MaskedTextBox.Text.Substring(0, 5), out startTime5);

										DateTime endTime5;
										DateTime.TryParse(weekly3Time5MaskedTextBox.Text.Substring(8, 5), out endTime5);

										outBytes[208] = Convert.ToByte(weekly3Limit5TextBox.Text);
										outBytes[209] = Convert.ToByte(weekly3Credit5TextBox.Text);

										outBytes[210] = (byte)startTime5.Hour;
										outBytes[211] = (byte)startTime5.Minute;

										outBytes[212] = (byte)endTime5.Hour;
										outBytes[213] = (byte)endTime5.Minute;
								}

								outBytes[214] = Convert.ToByte(weekly3Valid6TextBox.Text);
								if (outBytes[214] != 0)
								{
										DateTime startTime6;
										DateTime.TryParse(weekly3Time6MaskedTextBox.Text.Substring(0, 5), out startTime6);

										DateTime endTime6;
										DateTime.TryParse(weekly3Time6MaskedTextBox.Text.Substring(8, 5), out endTime6);

										outBytes[215] = Convert.ToByte(weekly3Limit6TextBox.Text);
										outBytes[216] = Convert.ToByte(weekly3Credit6TextBox.Text);

										outBytes[217] = (byte)startTime6.Hour;
										outBytes[218] = (byte)startTime6.Minute;

										outBytes[219] = (byte)endTime6.Hour;
										outBytes[220] = (byte)endTime6.Minute;
								}

								outBytes[221] = Convert.ToByte(weekly3Valid7TextBox.Text);
								if (outBytes[221] != 0)
								{
										DateTime startTime7;
										DateTime.TryParse(weekly3Time7MaskedTextBox.Text.Substring(0, 5), out startTime7);

										DateTime endTime7;
										DateTime.TryParse(weekly3Time7MaskedTextBox.Text.Substring(8, 5), out endTime7);

										outBytes[222] = Convert.ToByte(weekly3Limit7TextBox.Text);
										outBytes[223] = Convert.ToByte(weekly3Credit7TextBox.Text);

										outBytes[224] = (byte)startTime7.Hour;
										outBytes[225] = (byte)startTime7.Minute;

										outBytes[226] = (byte)endTime7.Hour;
										outBytes[227] = (byte)endTime7.Minute;
								}
						}

						// Monthly section: three single bytes at 228-230, followed by a bit mask
						// in bytes 231-234 built from the mth boxes.
						if (outBytes[28] != 0)
						{
								outBytes[228] = Convert.ToByte(monthlyOppositeTextBox.Text);
								outBytes[229] = Convert.ToByte(monthlyLimitTextBox.Text);
								outBytes[230] = Convert.ToByte(monthlyCreditTextBox.Text);

								// Each mth box contributes one bit, most significant bit first.
								// Boxes 1-8 fill byte 231 from 0x80 down to 0x01, and the next
								// three bytes continue in the same order. For example, nonzero
								// mth1 and mth10 give 0x80 in byte 231 and 0x40 in byte 232. Every
								// box is still converted, so bad text in any of them throws before
								// the send.
								outBytes[231] = 0;
								if (Convert.ToByte(mth1TextBox.Text) != 0) outBytes[231] |= 0x80;
								if (Convert.ToByte(mth2TextBox.Text) != 0) outBytes[231] |= 0x40;
								if (Convert.ToByte(mth3TextBox.Text) != 0) outBytes[231] |= 0x20;
								if (Convert.ToByte(mth4TextBox.Text) != 0) outBytes[231] |= 0x10;
								if (Convert.ToByte(mth5TextBox.Text) != 0) outBytes[231] |= 0x08;
								if (Convert.ToByte(mth6TextBox.Text) != 0) outBytes[231] |= 0x04;
								if (Convert.ToByte(mth7TextBox.Text) != 0) outBytes[231] |= 0x02;
								if (Convert.ToByte(mth8TextBox.Text) != 0) outBytes[231] |= 0x01;

								// mth9 to mth16 go into byte 232 in the same bit order.
								outBytes[232] = 0;
								if (Convert.ToByte(mth9TextBox.Text) != 0) outBytes[232] |= 0x80;
								if (Convert.ToByte(mth10TextBox.Text) != 0) outBytes[232] |= 0x40;
								if (Convert.ToByte(mth11TextBox.Text) != 0) outBytes[232] |= 0x20;
								if (Convert.ToByte(mth12TextBox.Text) != 0) outBytes[232] |= 0x10;
								if (Convert.ToByte(mth13TextBox.Text) != 0) outBytes[232] |= 0x08;
								if (Convert.ToByte(mth14TextBox.Text) != 0) outBytes[232] |= 0x04;
								if (Convert.ToByte(mth15TextBox.Text) != 0) outBytes[232] |= 0x02;
								if (Convert.ToByte(mth16TextBox.Text) != 0) outBytes[232] |= 0x01;

								// mth17 to mth24 go into byte 233 in the same bit order.
								outBytes[233] = 0;
								if (Convert.ToByte(mth17TextBox.Text) != 0) outBytes[233] |= 0x80;
								if (Convert.ToByte(mth18TextBox.Text) != 0) outBytes[233] |= 0x40;
								if (Convert.ToByte(mth19TextBox.Text) != 0) outBytes[233] |= 0x20;
								if (Convert.ToByte(mth20TextBox.Text) != 0) outBytes[233] |= 0x10;
								if (Convert.ToByte(mth21TextBox.Text) != 0) outBytes[233] |= 0x08;
								if (Convert.ToByte(mth22TextBox.Text) != 0) outBytes[233] |= 0x04;
								if (Convert.ToByte(mth23TextBox.Text) != 0) outBytes[233] |= 0x02;
								if (Convert.ToByte(mth24TextBox.Text) != 0) outBytes[233] |= 0x01;

								// Byte 234 takes the remaining boxes, starting again at 0x80 for
								// mth25.
								outBytes[234] = 0;
								if (Convert.ToByte(mth25TextBox.Text) != 0) outBytes[234] |= 0x80;
								if (Convert.ToByte(mth26TextBox.Text) != 0) outBytes[234] |= 0x40;
								if (Convert.ToByte(mth27TextBox.Text) != 0) outBytes[234] |= 0x20;
								if (Convert.ToByte(mth28TextBox.Text) != 0) outBytes[234] |= 0x10;
								if (Convert.ToByte(mth29TextBox.Text) != 0) outBytes[234] |= 0x08;
								if (Convert.ToByte(mth30TextBox.Text) != 0) outBytes[234] |= 0x04;
								if (Convert.ToByte(mth31TextBox.Text) != 0) outBytes[234] |= 0x02;
						}

						// The whole 235-byte frame goes out in one call. Poll then waits up to
						// 3,000,000 microseconds, which is three seconds, for readable data. If
						// nothing arrives in that time, the timeout message is shown and nothing
						// is read.
						form1.tcpClient.Client.Send(outBytes);

						//wait for response message
						if (form1.tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
						{
								// A single Receive reads whatever has arrived, up to 32 bytes,
								// which covers the 10-byte reply this handler accepts.
								Byte[] inBytes = new byte[32];
								int bytesReceived = form1.tcpClient.Client.Receive(inBytes);
								// The reply must be at least HEADER_SIZE bytes and start with the
								// same four preamble bytes. Anything else is reported as a receive
								// error and its content is not examined.
								if ((bytesReceived >= Definitions.HEADER_SIZE) && (inBytes[0] == Definitions.PREAMBULE_0) && (inBytes[1] == Definitions.PREAMBULE_1) && (inBytes[2] == Definitions.PREAMBULE_2) && (inBytes[3] == Definitions.PREAMBULE_3))
								{
										// The reply code must be 0xB3, and byte 5 must declare a
										// length of 10 with at least that many bytes received.
										// That guarantees offsets 6-9 were actually read before
										// they are used; any other code or length counts as an
										// unknown message.
										if ((inBytes[4] == 0xB3) && (inBytes[5] == 10) && (bytesReceived >= inBytes[5]))
										{
												// BitConverter reads bytes 7-8 in the machine's byte
												// order. On little-endian hardware, 0x05 followed by
												// 0x01 gives 261.
												UInt16 groupIndex = BitConverter.ToUInt16(inBytes, 7);
												byte readerIndex = inBytes[9];

												// Byte 6 is the result status. The values 0 to 3
												// each produce their own message, and any other
												// value produces no message at all.
												if (inBytes[6] == 0)
														MessageBox.Show("Ok. Not effected");
												else if (inBytes[6] == 1)
														MessageBox.Show("Ok. Updated, groupIndex:" + groupIndex.ToString() + ", readerIndex:" + readerIndex.ToString());
												else if (inBytes[6] == 2)
														MessageBox.Show("Ok. Removed, groupIndex:" + groupIndex.ToString() + ", readerIndex:" + readerIndex.ToString());
												else if (inBytes[6] == 3)
														MessageBox.Show("Ok. Added, groupIndex:" + groupIndex.ToString() + ", readerIndex:" + readerIndex.ToString());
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
				/// Reads dateMaskedTextBox as two fixed-width 8-character dates at positions 0 and 11,
				/// with 3 separator characters between them, both day first as the mask shows them. A
				/// mask with a different layout needs both offsets changed. False when the mask is
				/// incomplete or either date does not parse. Used by setGroup and setGroupTimer.
				/// </summary>
				private bool TryParseDateMask(out DateTime startDate, out DateTime endDate)
				{
						// Both out parameters must be assigned on every path. When the method
						// returns false, a caller can see DateTime.MinValue in any date that did
						// not parse.
						startDate = endDate = DateTime.MinValue;
						// The && chain stops at the first failure. An incomplete mask skips both
						// parses, and when the start date fails the end date is never parsed and
						// stays DateTime.MinValue.
						return dateMaskedTextBox.MaskCompleted &&
								DateTime.TryParseExact(dateMaskedTextBox.Text.Substring(0, 8), "dd.MM.yy", CultureInfo.InvariantCulture, DateTimeStyles.None, out startDate) &&
								DateTime.TryParseExact(dateMaskedTextBox.Text.Substring(11, 8), "dd.MM.yy", CultureInfo.InvariantCulture, DateTimeStyles.None, out endDate);
				}

				/// <summary>
				/// Sends a header-only request to reset the groups, then reads one reply and shows
				/// the count it reports. It makes the same connection checks and uses the same
				/// three-second wait as the set handler.
				/// </summary>
				private void resetGroupsButton_Click(object sender, System.EventArgs e)
				{
						if (form1.tcpClient == null) return;
						if (!form1.tcpClient.Connected) return;

						// The request carries no body, so the frame is exactly HEADER_SIZE bytes,
						// and the zeroed array leaves any header bytes past 5 at 0.
						Byte[] outBytes = new byte[Definitions.HEADER_SIZE];

						outBytes[0] = Definitions.PREAMBULE_0;
						outBytes[1] = Definitions.PREAMBULE_1;
						outBytes[2] = Definitions.PREAMBULE_2;
						outBytes[3] = Definitions.PREAMBULE_3;
						// Command byte 0x75, with byte 5 holding the frame's own length, the same
						// convention the set request follows with 235.
						outBytes[4] = 0x75;
						outBytes[5] = Definitions.HEADER_SIZE;

						// Send is followed by the same Poll of 3,000,000 microseconds as the set
						// handler, so the timeout message appears after three seconds without
						// data.
						form1.tcpClient.Client.Send(outBytes);

						//wait for response message
						if (form1.tcpClient.Client.Poll(3000000, SelectMode.SelectRead))
						{
								// One Receive of up to 32 bytes; only the first 8 are used by this
								// reply.
								Byte[] inBytes = new byte[32];
								int bytesReceived = form1.tcpClient.Client.Receive(inBytes);
								// Same acceptance rule as the set reply: at least HEADER_SIZE
								// bytes and the four preamble bytes, otherwise a receive error is
								// shown.
								if ((bytesReceived >= Definitions.HEADER_SIZE) && (inBytes[0] == Definitions.PREAMBULE_0) && (inBytes[1] == Definitions.PREAMBULE_1) && (inBytes[2] == Definitions.PREAMBULE_2) && (inBytes[3] == Definitions.PREAMBULE_3))
								{
										// The reply code must be 0xB5 and the declared length 8,
										// with at least 8 bytes received, so both bytes of the
										// count at offsets 6-7 are present before they are read.
										if ((inBytes[4] == 0xB5) && (inBytes[5] == 8) && (bytesReceived >= inBytes[5]))
										{
												// The count is two bytes in machine byte order. On
												// little-endian hardware, 0x0C followed by 0x00
												// reports 12 groups deleted.
												UInt16 deletedCount = BitConverter.ToUInt16(inBytes, 6);
												MessageBox.Show("Ok. Total groups deleted:" + deletedCount.ToString());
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
		}
}
