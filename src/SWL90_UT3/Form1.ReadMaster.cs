using System;
using System.Windows.Forms;

namespace SWL90_UT3
{
    public partial class Form1 : Form
    {
        private void vReadCommandParent(int iTab, int iColumn)
        {
            ushort[] array = new ushort[38];
            ushort[] array2 = new ushort[2084];
            ushort[] array3 = new ushort[32];
            ushort[] array4 = new ushort[16];
            byte[] array5 = new byte[]
            {
                2,
                82,
                80,
                49,
                48,
                80,
                48,
                48,
                48,
                48,
                3,
                0
            };
            byte[] array6 = new byte[]
            {
                2,
                82,
                80,
                50,
                48,
                80,
                48,
                48,
                48,
                48,
                3,
                0
            };
            byte[] array7 = new byte[]
            {
                2,
                82,
                80,
                52,
                48,
                80,
                48,
                48,
                48,
                48,
                3,
                0
            };
            byte[] array8 = new byte[]
            {
                2,
                82,
                83,
                67,
                32,
                80,
                48,
                48,
                48,
                48,
                3,
                0
            };
            string[] source = new string[]
            {
                "1mW",
                "10mW",
                "20mW"
            };
            string[] source2 = new string[]
            {
                SWL31_UT.ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"),
                SWL31_UT.ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"),
                SWL31_UT.ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD"),
                SWL31_UT.ResourcesDat.Instance.GetResource("WORD_CLEAR_BIT_HOLD")
            };
            byte[] array9 = new byte[16384];
            array5[array5.Length - 1] = this.b_crc_cal(array5.Length, array5);
            array6[array6.Length - 1] = this.b_crc_cal(array6.Length, array6);
            array7[array7.Length - 1] = this.b_crc_cal(array7.Length, array7);
            // The trailing byte of array8 is written through array7.Length; this only lands on
            // array8's last byte because all four frames have the same length of 12.
            array8[array7.Length - 1] = this.b_crc_cal(array8.Length, array8);
            // The port is taken from the tab's combo box, so the read fails on Open if no port is
            // selected or it is already in use.
            this.serialPort1.PortName = this.m_ComboBoxPort[iTab].Text;
            // The 50 ms timeouts apply to each read and write in iSendRecieve, so a slow unit
            // shows up as a short or empty reply.
            this.serialPort1.WriteTimeout = 50;
            this.serialPort1.ReadTimeout = 50;
            this.serialPort1.Open();
            this.serialPort1.DiscardInBuffer();
            // Each reply must be longer than 3 bytes to count as data; a short reply from any of
            // the four requests throws before the port is closed, leaving it open.
            int num = this.iSendRecieve(array5, array9);
            if (3 < num)
            {
                this.vConvertToUShort(array9, array);
                num = this.iSendRecieve(array6, array9);
                if (3 < num)
                {
                    this.vConvertToUShort(array9, array2);
                    num = this.iSendRecieve(array7, array9);
                    if (3 < num)
                    {
                        this.vConvertToUShort(array9, array3);
                        if (3 < num)
                        {
                            num = this.iSendRecieve(array8, array9);
                            if (3 < num)
                            {
                                this.vConvertToUShort(array9, array4);
                            }
                            else
                            {
                                throw new Exception();
                            }
                        }
                        else
                        {
                            throw new Exception();
                        }
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
                else
                {
                    throw new Exception();
                }
            }
            else
            {
                throw new Exception();
            }
            this.serialPort1.Close();
            // Values out of range are skipped, so the control keeps its previous content instead
            // of showing an invalid value.
            if (array[4] <= 15)
            {
                this.m_ComboBoxGroupNumber[iTab].Text = array[4].ToString();
            }
            if (array[7] <= 1)
            {
                this.m_ComboBoxMode[iTab].SelectedIndex = (int)array[7];
            }
            // Channels outside 24 to 38 are left as they are in the combo box.
            if (24 <= array[m_iRowIndividualSet] && array[m_iRowIndividualSet] <= 38)
            {
                this.m_ComboBoxUsedFreq[iTab, 0].Text = array[m_iRowIndividualSet].ToString();
            }
            if (24 <= array[m_iRowOperation] && array[m_iRowOperation] <= 38)
            {
                this.m_ComboBoxUsedFreq[iTab, 1].Text = array[m_iRowOperation].ToString();
            }
            if (24 <= array[m_iRowBitNumber] && array[m_iRowBitNumber] <= 38)
            {
                this.m_ComboBoxUsedFreq[iTab, 2].Text = array[m_iRowBitNumber].ToString();
            }
            // The power level word is used as an index into the 1mW, 10mW and 20mW list, so only 0
            // to 2 are shown.
            if (array[m_iRowBitInputAddress] < (ushort)source.Length)
            {
                this.m_DataGridView[iTab][0, m_iRowOutputErec].Value = source[(int)array[m_iRowBitInputAddress]];
            }
            if (array[m_iRowBitOutputAddress] <= 5)
            {
                this.m_ComboBoxMaxRelay[iTab].Text = array[m_iRowBitOutputAddress].ToString();
            }
            if (array[16] < (ushort)source2.Length)
            {
                this.m_DataGridView[iTab][0, m_iRowErrorData].Value = source2[(int)array[16]];
            }
            if (array[m_iRowWordOutputAddress] <= 9999)
            {
                // The timeout is stored in tenths of a second, so 125 shows as 12.5.
                this.m_DataGridView[iTab][0, m_iRowErrorTimeout].Value = ((double)array[m_iRowWordOutputAddress] / 10.0).ToString("F1");
            }
            this.m_strSelfIPAddress[iTab, 0] = array[m_iRowErrorTimeout].ToString();
            this.m_strSelfIPAddress[iTab, 1] = array[m_iRowError2Timeout].ToString();
            this.m_strSelfIPAddress[iTab, 2] = array[m_iRowEtherNet].ToString();
            this.m_strSelfIPAddress[iTab, 3] = array[m_iRowRootSet].ToString();
            this.m_strSelfPortNumber[iTab] = array[m_iRowTempOffset].ToString();
            this.m_strSubnetMask[iTab, 0] = array[m_iRowPurseCount].ToString();
            this.m_strSubnetMask[iTab, 1] = array[m_iRowDeviceLayout].ToString();
            this.m_strSubnetMask[iTab, 2] = array[m_iRowGPS_Set].ToString();
            this.m_strSubnetMask[iTab, 3] = array[m_iRowIncNumber].ToString();
            this.m_usP121_Ad[iTab, 0] = array[m_iRowOutputErec];
            this.m_usP121_Ad[iTab, 1] = array[m_iRowErrorData];
            this.m_usP121_Ad[iTab, 2] = array[m_iRowErrorOutput];
            this.m_NumericUpDownSendRetry[iTab].Value = (decimal)array[m_iRowIODelay];
            this.m_NumericUpDownParentSendInterval[iTab, 1].Value = (decimal)array[m_iRowWrittenTimer];
            this.m_usP198[iTab] = array[m_iRowHumidOffset];
            this.m_usP199[iTab, 0] = array[m_iRowSendInterval];
            // System type 1 to 3 picks a named type; 0 and any unknown value fall back to the
            // legacy type.
            ushort num2 = array[m_iRowOffset3];
            switch (num2)
            {
                case 1:
                    this.m_comboBoxSystemType[iTab].Text = this.m_strLegacyType2;
                    break;
                case 2:
                    this.m_comboBoxSystemType[iTab].Text = this.m_strSensorType;
                    break;
                case 3:
                    this.m_comboBoxSystemType[iTab].Text = this.m_strSensorType2;
                    break;
                default:
                    this.m_comboBoxSystemType[iTab].Text = this.m_strLegacyType;
                    break;
            }
            this.m_numericUpDownConnectCount[iTab].Value = (decimal)array[m_iRowOffset4];
            this.m_usSC02[iTab, 0, 0] = array4[0];
            this.m_usSC02[iTab, 0, 1] = array4[1];
            this.m_usSC02[iTab, 0, 2] = array4[2];
            this.m_usSC02[iTab, 0, 3] = array4[3];
            this.m_usSC02[iTab, 0, 4] = array4[4];
            this.m_usSC02[iTab, 0, 5] = array4[5];
            // The 32-bit ID is shown as eight hex digits, high word first, so words 0x0012 and
            // 0xABCD show as 0012ABCD.
            this.m_DataGridView[iTab][0, 6].Value = array[2].ToString("X4") + array[3].ToString("X4");
            this.m_DataGridView[iTab][0, 8].Value = array[5].ToString();
            // A stored delay of 0 is shown as 1, since the control is never given zero from here.
            if (array[37] != 0)
            {
                this.m_NumericUpDownDelayTimer[iTab].Value = (decimal)array[37];
            }
            else
            {
                this.m_NumericUpDownDelayTimer[iTab].Value = 1m;
            }
            int num3 = -1;
            for (int i = 0; i < 64; i++)
            {
                // num3 ends as the index of the first child slot whose word counts 3, 4 and 5 are
                // all zero, or stays -1 when every one of the 64 slots has at least one of them
                // set.
                if (array2[i * 15 + 3] == 0 && array2[i * 15 + 4] == 0 && array2[i * 15 + 5] == 0 && -1 == num3)
                {
                    num3 = i;
                }
                if (array2[i * 15] != 0)
                {
                    this.m_DataGridView[iTab][i + 1, 8].Value = array2[i * 15].ToString();
                }
                if (array2[i * 15 + 1] != 0)
                {
                    this.m_DataGridView[iTab][i + 1, 6].Value = array2[i * 15 + 1].ToString("X4") + array2[i * 15 + 2].ToString("X4");
                }
                // A blank cell is set to "0" first so that the ToString comparison below never
                // runs on null.
                if (this.m_DataGridView[iTab][i + 1, 12].Value == null)
                {
                    this.m_DataGridView[iTab][i + 1, 12].Value = "0";
                }
                // Unit details are rebuilt only when the count read differs from what the grid
                // already shows, so reading the same parent twice leaves any edits to the detail
                // list in place.
                if (this.m_DataGridView[iTab][i + 1, 12].Value.ToString() != array2[i * 15 + 3].ToString())
                {
                    int num4 = 0;
                    int num5 = 0;
                    // m_strIncreaseNumber holds how many extension units this child currently has;
                    // Convert.ToInt32 throws if it is not numeric, and null converts to 0.
                    num5 = Convert.ToInt32(this.m_strIncreaseNumber[iTab, i + 1]);
                    if (16 < (int)array2[i * 15 + 3])
                    {
                        // One 16-point unit is counted for each 16 points above the first 16, so
                        // 48 points give (48-16)/16 = 2 units and 16 or fewer give 0.
                        num4 = ((int)array2[i * 15 + 3] - 16) / 16;
                    }
                    if (num5 < num4)
                    {
                        int num6 = num5;
                        while (num6 < num4)
                        {
                            this.m_strIncreaseDetail[iTab, i + 1, num6, 0] = SWL31_UT.ResourcesDat.Instance.GetResource("DIO16_POINT_UNIT");
                            this.m_strIncreaseDetail[iTab, i + 1, num6, 1] = SWL31_UT.ResourcesDat.Instance.GetResource("USING_STATIONS");
                            this.m_strIncreaseDetail[iTab, i + 1, num6, 2] = SWL31_UT.ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE");
                            num6++;
                        }
                    }
                    else
                    {
                        int j;
                        for (j = num5 - 1; 0 <= j; j--)
                        {
                            if (SWL31_UT.ResourcesDat.Instance.GetResource("DIO16_POINT_UNIT") == this.m_strIncreaseDetail[iTab, i + 1, j, 0])
                            {
                                for (int num7 = j + 2; num7 < num5; num7++)
                                {
                                    this.m_strIncreaseDetail[iTab, i + 1, num7 - 1, 0] = this.m_strIncreaseDetail[iTab, i + 1, num7, 0];
                                    this.m_strIncreaseDetail[iTab, i + 1, num7 - 1, 1] = this.m_strIncreaseDetail[iTab, i + 1, num7, 1];
                                    this.m_strIncreaseDetail[iTab, i + 1, num7 - 1, 2] = this.m_strIncreaseDetail[iTab, i + 1, num7, 2];
                                    for (int k = 0; k < 4; k++)
                                    {
                                        this.m_strADSetting[iTab, i + 1, num7 - 1, k, 0] = this.m_strADSetting[iTab, i + 1, num7, k, 0];
                                        this.m_strADSetting[iTab, i + 1, num7 - 1, k, 1] = this.m_strADSetting[iTab, i + 1, num7, k, 1];
                                        this.m_strADSetting[iTab, i + 1, num7 - 1, k, 2] = this.m_strADSetting[iTab, i + 1, num7, k, 2];
                                        this.m_strADSetting[iTab, i + 1, num7 - 1, k, 3] = this.m_strADSetting[iTab, i + 1, num7, k, 3];
                                    }
                                }
                            }
                        }
                    }
                    this.m_strIncreaseNumber[iTab, i + 1] = num4.ToString();
                }
                if (this.m_DataGridView[iTab][i + 1, 13].Value == null)
                {
                    this.m_DataGridView[iTab][i + 1, 13].Value = "0";
                }
                if (this.m_DataGridView[iTab][i + 1, 13].Value.ToString() != array2[i * 15 + 4].ToString())
                {
                    int num8 = 0;
                    int num9 = 0;
                    int num10 = 0;
                    int num11 = 0;
                    int num12 = 0;
                    num9 = Convert.ToInt32(this.m_strIncreaseNumber[iTab, i + 1]);
                    num10 = num9;
                    // One 4-point unit per 4 points, so 12 points give 3 units, counted on top of
                    // the 16-point units already in place.
                    num8 = (int)array2[i * 15 + 4] / 4;
                    num11 = Convert.ToInt32(this.m_strConfigPurseCount[iTab, i + 1]);
                    // Each configured pulse unit takes two slots in the unit list, so their slots
                    // are added before comparing against the wanted count.
                    num9 += num11 * 2;
                    if (num9 < num8)
                    {
                        int num13 = num8 - num9;
                        int num14 = num11;
                        if (num14 != 0)
                        {
                            if (num14 == 1)
                            {
                                if (2 == num13 % 4)
                                {
                                    num13 -= 2;
                                    num12 = 1;
                                }
                            }
                        }
                        else if (2 == num13 % 4)
                        {
                            num12 = 1;
                        }
                        else
                        {
                            num13 -= 1;
                            num8 -= 1;
                            num12 = 2;
                        }
                        // New 4-point entries are appended after the existing units, starting at
                        // the old count num10.
                        for (int l = 0; l < num13; l++)
                        {
                            this.m_strIncreaseDetail[iTab, i + 1, l + num10, 0] = SWL31_UT.ResourcesDat.Instance.GetResource("AD4_POINT_UNIT");
                            this.m_strIncreaseDetail[iTab, i + 1, l + num10, 1] = SWL31_UT.ResourcesDat.Instance.GetResource("USING_STATIONS");
                            this.m_strIncreaseDetail[iTab, i + 1, l + num10, 2] = SWL31_UT.ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE");
                        }
                    }
                    else
                    {
                        int num15 = num9 - num8;
                        for (int n = num9; num8 >= 0 && n >= 0; n--)
                        {
                            if (SWL31_UT.ResourcesDat.Instance.GetResource("AD4_POINT_UNIT") == this.m_strIncreaseDetail[iTab, i + 1, n, 0])
                            {
                                for (int num16 = n + 2; num16 < num9; num16++)
                                {
                                    this.m_strIncreaseDetail[iTab, i + 1, num16 - 1, 0] = this.m_strIncreaseDetail[iTab, i + 1, num16, 0];
                                    this.m_strIncreaseDetail[iTab, i + 1, num16 - 1, 1] = this.m_strIncreaseDetail[iTab, i + 1, num16, 1];
                                    this.m_strIncreaseDetail[iTab, i + 1, num16 - 1, 2] = this.m_strIncreaseDetail[iTab, i + 1, num16, 2];
                                    num15 -= 4;
                                }
                            }
                        }
                        num11 = Convert.ToInt32(this.m_strConfigPurseCount[iTab, i + 1]);
                        if (0 < num15 && 0 < num11)
                        {
                            num11 -= 2;
                            num15 -= 2;
                            if (0 < num11)
                            {
                                num11 -= 2;
                                num15 -= 2;
                            }
                        }
                    }
                    // The stored unit count and pulse count are overwritten together so both
                    // describe the same layout on the next read.
                    this.m_strIncreaseNumber[iTab, i + 1] = num8.ToString();
                    this.m_strConfigPurseCount[iTab, i + 1] = num12.ToString();
                }
                // Writing the counts back only after the comparisons above keeps those comparisons
                // against the previous grid values.
                this.m_DataGridView[iTab][i + 1, 12].Value = array2[i * 15 + 3].ToString();
                this.m_DataGridView[iTab][i + 1, 13].Value = array2[i * 15 + 4].ToString();
                // A relay flag in word 5 wins over the reserve flag in word 11; with neither set
                // the child is a normal station.
                if (1 == array2[i * 15 + 5])
                {
                    this.m_DataGridView[iTab][i + 1, 11].Value = SWL31_UT.ResourcesDat.Instance.GetResource("RELAY_STATION");
                }
                else if (1 == array2[i * 15 + 11])
                {
                    this.m_DataGridView[iTab][i + 1, 11].Value = SWL31_UT.ResourcesDat.Instance.GetResource("RESERVED_STATION");
                }
                else
                {
                    this.m_DataGridView[iTab][i + 1, 11].Value = SWL31_UT.ResourcesDat.Instance.GetResource("NORMAL_STATION");
                }
                // Word 13 holds minutes and is shown as hh:mm, so 135 shows as 02:15.
                this.m_DataGridView[iTab][i + 1, 29].Value = (array2[i * 15 + 13] / 60).ToString("D2") + ":" + (array2[i * 15 + 13] % 60).ToString("D2");
                // Parent system type 0 or 1 allows only two child types: code 11 is a PL3 router
                // and every other code is R4ML.
                if (array[32] == 0 || 1 == array[32])
                {
                    if (array2[i * 15 + 14] == 11)
                    {
                        this.m_DataGridView[iTab][i + 1, 9].Value = this.m_strPL3_Router;
                    }
                    else
                    {
                        this.m_DataGridView[iTab][i + 1, 9].Value = this.m_strR4ML;
                    }
                }
                else
                {
                    switch (array2[i * 15 + 14])
                    {
                        case 0:
                            this.m_DataGridView[iTab][i + 1, 9].Value = this.m_strSN001_EndDevice;
                            break;
                        case 1:
                            this.m_DataGridView[iTab][i + 1, 9].Value = this.m_strSN001_Router;
                            break;
                        case 2:
                            this.m_DataGridView[iTab][i + 1, 9].Value = this.m_strSN001_EndDeviceSystem;
                            break;
                        case 3:
                            this.m_DataGridView[iTab][i + 1, 9].Value = this.m_strSN001_RouterSystem;
                            break;
                        case 10:
                            this.m_DataGridView[iTab][i + 1, 9].Value = this.m_strPL3_EndDevice;
                            break;
                        case 11:
                            this.m_DataGridView[iTab][i + 1, 9].Value = this.m_strPL3_Router;
                            break;
                        default:
                            this.m_DataGridView[iTab][i + 1, 9].Value = this.m_strR4ML;
                            break;
                    }
                }
                // Offsets are only shown for children whose type is not m_strR4ML; R4ML rows keep
                // whatever the grid already held.
                if (this.m_strR4ML != this.m_DataGridView[iTab][i + 1, 9].Value.ToString())
                {
                    // Offsets for child i start at word 1490 + i*5, a separate block from the
                    // 15-word child records. Raw values of 1000 or more are read as negative after
                    // dropping 1000, then divided by 10, so 1025 shows as -2.5 and 25 as 2.5.
                    short num17 = (short)array2[i * 5 + 1490];
                    double num18 = (double)num17;
                    if (double.Parse("1000") <= num18)
                    {
                        num18 -= double.Parse("1000");
                        num18 = -num18;
                    }
                    num18 /= double.Parse("10");
                    this.m_DataGridView[iTab][i + 1, 30].Value = num18.ToString("F1");
                    short num19 = (short)array2[i * 5 + 1 + 1490];
                    double num20 = (double)num19;
                    if (double.Parse("1000") <= num20)
                    {
                        num20 -= double.Parse("1000");
                        num20 = -num20;
                    }
                    num20 /= double.Parse("10");
                    this.m_DataGridView[iTab][i + 1, 31].Value = num20.ToString("F1");
                    short num21 = (short)array2[i * 5 + 2 + 1490];
                    double num22 = (double)num21;
                    if (double.Parse("1000") <= num22)
                    {
                        num22 -= double.Parse("1000");
                        num22 = -num22;
                    }
                    num22 /= double.Parse("10");
                    this.m_DataGridView[iTab][i + 1, 32].Value = num22.ToString("F1");
                }
                // vSetDatagrid runs after the type cell is set because it is keyed on that type
                // text.
                this.vSetDatagrid(this.m_DataGridView[iTab][i + 1, 9].Value.ToString(), iTab, i + 1);
            }
            // This pass runs after all 64 rows have their IDs in column 8, since relay IDs are
            // matched against every row's ID.
            for (int num23 = 0; num23 < 64; num23++)
            {
                int num24 = 0;
                for (int num25 = 0; num25 < 5; num25++)
                {
                    if (array2[num23 * 15 + 6 + num25] != 0)
                    {
                        // The relay count is the position of the last non-zero relay ID plus one,
                        // so a gap at an earlier position still counts.
                        num24 = num25 + 1;
                        this.m_strRelay15Number[iTab, num23 + 1, num25] = "";
                        for (int num26 = 0; num26 < 64; num26++)
                        {
                            if (this.m_DataGridView[iTab][num26 + 1, 8].Value != null)
                            {
                                ushort num27 = 0;
                                // When several rows carry the same ID, the last matching row
                                // number is the one kept.
                                if (ushort.TryParse(this.m_DataGridView[iTab][num26 + 1, 8].Value.ToString(), out num27) && num27 == array2[num23 * 15 + 6 + num25])
                                {
                                    this.m_strRelay15Number[iTab, num23 + 1, num25] = (num26 + 1).ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        this.m_strRelay15Number[iTab, num23 + 1, num25] = "";
                    }
                }
                this.m_strRelayNumber[iTab, num23 + 1] = num24.ToString();
            }
            for (int num28 = 0; num28 < 64; num28++)
            {
                this.m_DataGridView[iTab][num28 + 1, 22].Value = array2[1985 + num28];
            }
            // The group count follows the first empty slot: no empty slot gives 64, empty slot 0
            // is raised to 1, otherwise the index itself, so with slots 0 to 4 used and slot 5
            // empty the count is 5.
            this.m_NumericUpDownFreqGroup[iTab].Value = (decimal)((-1 != num3) ? ((0 < num3) ? num3 : 1) : 64);
            this.m_strPartnerIPAddress[iTab, 0] = array3[0].ToString();
            this.m_strPartnerIPAddress[iTab, 1] = array3[1].ToString();
            this.m_strPartnerIPAddress[iTab, 2] = array3[2].ToString();
            this.m_strPartnerIPAddress[iTab, 3] = array3[3].ToString();
            this.m_strPartnerPortNumber[iTab] = array3[4].ToString();
            this.m_strNetworkNumber[iTab] = array3[7].ToString("X2");
            this.m_strPCNumber[iTab] = array3[8].ToString("X2");
            // I/O number is shown as three hex digits and network, PC and unit numbers as two, so
            // 0x3E0 shows as 3E0.
            this.m_strRequestIONumber[iTab] = array3[9].ToString("X3");
            this.m_strRequestUnitNumber[iTab] = array3[m_iRowIndividualSet].ToString("X2");
            this.m_strCPUManageTimer[iTab] = array3[m_iRowOperation].ToString();
            this.m_strEthernetTimeOut[iTab] = array3[m_iRowErrorTimeout].ToString();
            this.m_strProtocol[iTab] = array3[m_iRowError2Timeout].ToString();
            ushort num29 = array3[m_iRowBitNumber];
            // Device kind code 1 means M and 10 means D, both with a decimal number; any other
            // code means X or Y with a four-digit hex number.
            if (num29 != 1)
            {
                if (num29 != 10)
                {
                    this.m_strBitInputKind[iTab] = "X";
                    this.m_strBitInputNo[iTab] = array3[m_iRowWordNumber].ToString("X4");
                }
                else
                {
                    this.m_strBitInputKind[iTab] = "D";
                    this.m_strBitInputNo[iTab] = array3[m_iRowWordNumber].ToString();
                }
            }
            else
            {
                this.m_strBitInputKind[iTab] = "M";
                this.m_strBitInputNo[iTab] = array3[m_iRowWordNumber].ToString();
            }
            num29 = array3[m_iRowBitInputAddress];
            if (num29 != 1)
            {
                if (num29 != 10)
                {
                    this.m_strBitOutputKind[iTab] = "Y";
                    this.m_strBitOutputNo[iTab] = array3[m_iRowBitOutputAddress].ToString("X4");
                }
                else
                {
                    this.m_strBitOutputKind[iTab] = "D";
                    this.m_strBitOutputNo[iTab] = array3[m_iRowBitOutputAddress].ToString();
                }
            }
            else
            {
                this.m_strBitOutputKind[iTab] = "M";
                this.m_strBitOutputNo[iTab] = array3[m_iRowBitOutputAddress].ToString();
            }
            this.m_strWordInputNo[iTab] = array3[m_iRowWordOutputAddress].ToString();
            this.m_strWordOutputNo[iTab] = array3[m_iRowErrorData].ToString();
            this.m_strRouteOutputNo[iTab] = array3[m_iRowRootSet].ToString();
            this.m_strSystemRegionOutputNo[iTab] = array3[m_iRowIncNumber].ToString();
            this.m_strSystemRegionInputNo[iTab] = array3[m_iRowDeviceLayout].ToString();
            this.m_dCommunicationPeriod[iTab] = (decimal)array3[m_iRowSendInterval];
            // The interval is stored in seconds and split into minutes and seconds, so 135 gives 2
            // and 15.
            this.m_dCommunicationIntervalMinute[iTab] = (decimal)(array3[m_iRowTempOffset] / 60);
            this.m_dCommunicationIntervalSecond[iTab] = (decimal)(array3[m_iRowTempOffset] % 60);
        }

        /// <summary>
        /// Returns the row number of the first row other than iSelf whose ID in column 8 equals
        /// usID, searching only rows 1 up to the group count, or an empty string when usID is 0 or
        /// nothing matches.
        /// </summary>
        private string strGetChildNumber(int iSelf, ushort usID, int iTab)
        {
            string text = "";
            if (usID != 0)
            {
                int i = 1;
                // The loop stops at the first match because text is no longer empty.
                while (i <= (int)decimal.Parse(this.m_NumericUpDownFreqGroup[iTab].Value.ToString()) && "" == text)
                {
                    if (iSelf != i && this.m_DataGridView[iTab][i, 8].Value != null)
                    {
                        ushort num = 0;
                        if (ushort.TryParse(this.m_DataGridView[iTab][i, 8].Value.ToString(), out num) && num == usID)
                        {
                            text = i.ToString();
                        }
                    }
                    i++;
                }
            }
            return text;
        }

        /// <summary>
        /// Counts relay IDs up to the first zero, so {5, 9, 0, 7} gives 2, and an array with no
        /// zero gives its full length.
        /// </summary>
        private ushort usGetRelayCount(ushort[] usHoP)
        {
            for (ushort num = 0; num < (ushort)usHoP.Length; num += 1)
            {
                if (usHoP[(int)num] == 0)
                {
                    return num;
                }
            }
            return (ushort)usHoP.Length;
        }
    }
}
