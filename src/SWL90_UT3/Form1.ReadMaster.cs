/*
 * Reads a device's stored settings over the serial port and spreads them into one tab's controls,
 * grid cells and per-tab string arrays. vReadCommandParent sends four fixed request frames in a
 * set order through iSendRecieve and turns each reply into a ushort array with vConvertToUShort.
 * Any reply of three bytes or fewer throws before a single control is changed. It then maps the
 * first block onto tab-level controls, walks 64 slots of 15 words each to rebuild grid columns and
 * the unit and relay tables, and maps the third block onto network and device strings.
 * strGetChildNumber finds a grid column by the ID in row 8, and usGetRelayCount counts the leading
 * nonzero words of an array.
 */
using System;
using System.Windows.Forms;

namespace SWL90_UT3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// iTab selects the port combo box and every control and array slot that receives data.
        /// Exceptions from the serial port or from a short reply pass straight to the caller.
        /// </summary>
        private void vReadCommandParent(int iTab, int iColumn)
        {
            // Each array receives the words of one reply. usIndividualSetting must reach index
            // 2048 (1985 + 63, read near the end), and its length of 2084 covers that.
            ushort[] usBaseAddress = new ushort[38];
            ushort[] usIndividualSetting = new ushort[2084];
            ushort[] usOffsetAdjustment = new ushort[32];
            ushort[] usSEC = new ushort[16];
            // Four request frames. The last byte of each is a placeholder that is overwritten
            // below with the b_crc_cal result for that frame.
            byte[] byP10 = new byte[]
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
            byte[] byP20 = new byte[]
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
            byte[] byP40 = new byte[]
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
            byte[] bySC = new byte[]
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
            // Display text picked by base word 14. A value of 3 or more is skipped below.
            string[] strFunctions = new string[]
            {
                "1mW",
                "10mW",
                "20mW"
            };
            // Localized texts picked by base word 16.
            string[] strFunctions2 = new string[]
            {
                SWL31_UT.ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"),
                SWL31_UT.ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"),
                SWL31_UT.ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD"),
                SWL31_UT.ResourcesDat.Instance.GetResource("WORD_CLEAR_BIT_HOLD")
            };
            // A single reply buffer serves all four exchanges. Each reply is converted before the
            // next send overwrites the buffer, so the convert call must stay between sends.
            byte[] abybuf = new byte[16384];
            // b_crc_cal is given the full frame length, placeholder byte included. The check byte
            // must be set before the frame is sent.
            byP10[byP10.Length - 1] = this.b_crc_cal(byP10.Length, byP10);
            byP20[byP20.Length - 1] = this.b_crc_cal(byP20.Length, byP20);
            byP40[byP40.Length - 1] = this.b_crc_cal(byP40.Length, byP40);
            bySC[bySC.Length - 1] = this.b_crc_cal(bySC.Length, bySC);
            // The port name comes from the tab's combo box. With 50 ms read and write timeouts, a
            // slow device makes the exchange fail quickly instead of blocking the form.
            this.serialPort1.PortName = this.m_ComboBoxPort[iTab].Text;
            this.serialPort1.WriteTimeout = 50;
            this.serialPort1.ReadTimeout = 50;
            this.serialPort1.Open();
            // Clearing the input buffer keeps bytes left over from earlier traffic out of the
            // first reply.
            this.serialPort1.DiscardInBuffer();
            // The return value is treated as the reply length. Each of the four exchanges must
            // return more than 3, in the order base, slot, third block, then the last block.
            int i32CommandDataSize = this.iSendRecieve(byP10, abybuf);
            if (3 < i32CommandDataSize)
            {
                this.vConvertToUShort(abybuf, usBaseAddress);
                i32CommandDataSize = this.iSendRecieve(byP20, abybuf);
                if (3 < i32CommandDataSize)
                {
                    this.vConvertToUShort(abybuf, usIndividualSetting);
                    i32CommandDataSize = this.iSendRecieve(byP40, abybuf);
                    if (3 < i32CommandDataSize)
                    {
                        this.vConvertToUShort(abybuf, usOffsetAdjustment);
                        if (3 < i32CommandDataSize)
                        {
                            i32CommandDataSize = this.iSendRecieve(bySC, abybuf);
                            if (3 < i32CommandDataSize)
                            {
                                this.vConvertToUShort(abybuf, usSEC);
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
            // The port is closed after all four replies are in hand and before any control is
            // written.
            this.serialPort1.Close();
            // Each range check leaves the control unchanged when the word is out of range. For
            // example, a group word of 16 keeps the old group number.
            if (usBaseAddress[4] <= 15)
            {
                this.m_ComboBoxGroupNumber[iTab].Text = usBaseAddress[4].ToString();
            }
            if (usBaseAddress[7] <= 1)
            {
                this.m_ComboBoxMode[iTab].SelectedIndex = usBaseAddress[7];
            }
            // Words 10 to 12 are accepted only between 24 and 38 inclusive.
            if (24 <= usBaseAddress[10] && usBaseAddress[10] <= 38)
            {
                this.m_ComboBoxUsedFreq[iTab, 0].Text = usBaseAddress[10].ToString();
            }
            if (24 <= usBaseAddress[11] && usBaseAddress[11] <= 38)
            {
                this.m_ComboBoxUsedFreq[iTab, 1].Text = usBaseAddress[11].ToString();
            }
            if (24 <= usBaseAddress[12] && usBaseAddress[12] <= 38)
            {
                this.m_ComboBoxUsedFreq[iTab, 2].Text = usBaseAddress[12].ToString();
            }
            if (usBaseAddress[14] < strFunctions.Length)
            {
                this.m_DataGridView[iTab][0, m_iRowOutputErec].Value = strFunctions[usBaseAddress[14]];
            }
            if (usBaseAddress[15] <= 5)
            {
                this.m_ComboBoxMaxRelay[iTab].Text = usBaseAddress[15].ToString();
            }
            if (usBaseAddress[16] < strFunctions2.Length)
            {
                this.m_DataGridView[iTab][0, m_iRowErrorData].Value = strFunctions2[usBaseAddress[16]];
            }
            // Word 17 is shown in tenths: 125 becomes "12.5", and the cap of 9999 gives at most
            // "999.9".
            if (usBaseAddress[17] <= 9999)
            {
                this.m_DataGridView[iTab][0, m_iRowErrorTimeout].Value = (usBaseAddress[17] / 10.0).ToString("F1");
            }
            // Address octets (words 21-24), port (word 30) and mask (words 25-28) are stored as
            // decimal strings without range checks.
            this.m_strSelfIPAddress[iTab, 0] = usBaseAddress[21].ToString();
            this.m_strSelfIPAddress[iTab, 1] = usBaseAddress[22].ToString();
            this.m_strSelfIPAddress[iTab, 2] = usBaseAddress[23].ToString();
            this.m_strSelfIPAddress[iTab, 3] = usBaseAddress[24].ToString();
            this.m_strSelfPortNumber[iTab] = usBaseAddress[30].ToString();
            this.m_strSubnetMask[iTab, 0] = usBaseAddress[25].ToString();
            this.m_strSubnetMask[iTab, 1] = usBaseAddress[26].ToString();
            this.m_strSubnetMask[iTab, 2] = usBaseAddress[27].ToString();
            this.m_strSubnetMask[iTab, 3] = usBaseAddress[28].ToString();
            this.m_usP121_Ad[iTab, 0] = usBaseAddress[18];
            this.m_usP121_Ad[iTab, 1] = usBaseAddress[19];
            this.m_usP121_Ad[iTab, 2] = usBaseAddress[20];
            // These NumericUpDown assignments have no range check, and setting Value outside a
            // control's Minimum..Maximum throws ArgumentOutOfRangeException.
            this.m_NumericUpDownSendRetry[iTab].Value = (decimal)usBaseAddress[34];
            this.m_NumericUpDownParentSendInterval[iTab, 1].Value = (decimal)usBaseAddress[35];
            this.m_usP198[iTab] = usBaseAddress[31];
            this.m_usP199[iTab, 0] = usBaseAddress[29];
            // Word 32 picks the system type. 0 and any value above 3 fall to the default, and the
            // same word decides how each slot's service type is decoded below.
            switch (usBaseAddress[32])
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
            this.m_numericUpDownConnectCount[iTab].Value = (decimal)usBaseAddress[33];
            // Only the first six words of the last reply are kept, in plane 0 of m_usSC02.
            this.m_usSC02[iTab, 0, 0] = usSEC[0];
            this.m_usSC02[iTab, 0, 1] = usSEC[1];
            this.m_usSC02[iTab, 0, 2] = usSEC[2];
            this.m_usSC02[iTab, 0, 3] = usSEC[3];
            this.m_usSC02[iTab, 0, 4] = usSEC[4];
            this.m_usSC02[iTab, 0, 5] = usSEC[5];
            // Words 2 and 3 are joined as eight hex digits. For example, 0x0012 and 0xABCD give
            // "0012ABCD".
            this.m_DataGridView[iTab][0, 6].Value = usBaseAddress[2].ToString("X4") + usBaseAddress[3].ToString("X4");
            this.m_DataGridView[iTab][0, 8].Value = usBaseAddress[5].ToString();
            // A stored zero is shown as 1.
            if (usBaseAddress[37] != 0)
            {
                this.m_NumericUpDownDelayTimer[iTab].Value = (decimal)usBaseAddress[37];
            }
            else
            {
                this.m_NumericUpDownDelayTimer[iTab].Value = 1m;
            }
            // Slot i uses words i*15 to i*15+14 of usIndividualSetting and is shown in grid column
            // i+1. Column 0 holds the tab-level values.
            int iEmptySlot = -1;
            for (int i = 0; i < 64; i++)
            {
                // iEmptySlot ends as the index of the first child slot whose word counts 3, 4 and 5 are
                // all zero, or stays -1 when every one of the 64 slots has at least one of them
                // set.
                if (usIndividualSetting[i * 15 + 3] == 0 && usIndividualSetting[i * 15 + 4] == 0 && usIndividualSetting[i * 15 + 5] == 0 && -1 == iEmptySlot)
                {
                    iEmptySlot = i;
                }
                // A zero ID word leaves the cell's earlier text in place.
                if (usIndividualSetting[i * 15] != 0)
                {
                    this.m_DataGridView[iTab][i + 1, 8].Value = usIndividualSetting[i * 15].ToString();
                }
                if (usIndividualSetting[i * 15 + 1] != 0)
                {
                    // Words 1 and 2 are joined as eight hex digits, but only when word 1 is
                    // nonzero.
                    this.m_DataGridView[iTab][i + 1, 6].Value = usIndividualSetting[i * 15 + 1].ToString("X4") + usIndividualSetting[i * 15 + 2].ToString("X4");
                }
                // Row 12 gets "0" when empty so that the comparison below can call ToString.
                if (this.m_DataGridView[iTab][i + 1, 12].Value == null)
                {
                    this.m_DataGridView[iTab][i + 1, 12].Value = "0";
                }
                // The unit list is rebuilt only when word 3 differs from the value shown from the
                // last read. The new count is (word3 - 16) / 16 above 16, and 0 otherwise. For
                // example, 48 gives 2 and 16 gives 0.
                if (this.m_DataGridView[iTab][i + 1, 12].Value.ToString() != usIndividualSetting[i * 15 + 3].ToString())
                {
                    int iDioUnitCount = 0;
                    int iUnitCount = 0;
                    iUnitCount = Convert.ToInt32(this.m_strIncreaseNumber[iTab, i + 1]);
                    if (16 < usIndividualSetting[i * 15 + 3])
                    {
                        iDioUnitCount = (usIndividualSetting[i * 15 + 3] - 16) / 16;
                    }
                    // Growing fills each entry from the old count up to the new count with the
                    // 16-point unit texts.
                    if (iUnitCount < iDioUnitCount)
                    {
                        int iUnit = iUnitCount;
                        while (iUnit < iDioUnitCount)
                        {
                            this.m_strIncreaseDetail[iTab, i + 1, iUnit, 0] = SWL31_UT.ResourcesDat.Instance.GetResource("DIO16_POINT_UNIT");
                            this.m_strIncreaseDetail[iTab, i + 1, iUnit, 1] = SWL31_UT.ResourcesDat.Instance.GetResource("USING_STATIONS");
                            this.m_strIncreaseDetail[iTab, i + 1, iUnit, 2] = SWL31_UT.ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE");
                            iUnit++;
                        }
                    }
                    else
                    {
                        // Shrinking scans down from the last old entry. At each entry of the
                        // 16-point type, entries from j+2 onward move down by one, together with
                        // their four AD setting rows. The stored count is then set to the new
                        // count either way.
                        int j;
                        for (j = iUnitCount - 1; 0 <= j; j--)
                        {
                            if (SWL31_UT.ResourcesDat.Instance.GetResource("DIO16_POINT_UNIT") == this.m_strIncreaseDetail[iTab, i + 1, j, 0])
                            {
                                for (int iMove = j + 2; iMove < iUnitCount; iMove++)
                                {
                                    this.m_strIncreaseDetail[iTab, i + 1, iMove - 1, 0] = this.m_strIncreaseDetail[iTab, i + 1, iMove, 0];
                                    this.m_strIncreaseDetail[iTab, i + 1, iMove - 1, 1] = this.m_strIncreaseDetail[iTab, i + 1, iMove, 1];
                                    this.m_strIncreaseDetail[iTab, i + 1, iMove - 1, 2] = this.m_strIncreaseDetail[iTab, i + 1, iMove, 2];
                                    for (int k = 0; k < 4; k++)
                                    {
                                        this.m_strADSetting[iTab, i + 1, iMove - 1, k, 0] = this.m_strADSetting[iTab, i + 1, iMove, k, 0];
                                        this.m_strADSetting[iTab, i + 1, iMove - 1, k, 1] = this.m_strADSetting[iTab, i + 1, iMove, k, 1];
                                        this.m_strADSetting[iTab, i + 1, iMove - 1, k, 2] = this.m_strADSetting[iTab, i + 1, iMove, k, 2];
                                        this.m_strADSetting[iTab, i + 1, iMove - 1, k, 3] = this.m_strADSetting[iTab, i + 1, iMove, k, 3];
                                    }
                                }
                            }
                        }
                    }
                    this.m_strIncreaseNumber[iTab, i + 1] = iDioUnitCount.ToString();
                }
                if (this.m_DataGridView[iTab][i + 1, 13].Value == null)
                {
                    this.m_DataGridView[iTab][i + 1, 13].Value = "0";
                }
                // Same rebuild for word 4. The target is word4 / 4 (for example, 12 gives 3),
                // compared against the stored unit count plus twice the stored purse count.
                if (this.m_DataGridView[iTab][i + 1, 13].Value.ToString() != usIndividualSetting[i * 15 + 4].ToString())
                {
                    int iAdUnitCount = 0;
                    int iSlotCount = 0;
                    int iOldUnitCount = 0;
                    int iPurseCount = 0;
                    int iNewPurseCount = 0;
                    iSlotCount = Convert.ToInt32(this.m_strIncreaseNumber[iTab, i + 1]);
                    iOldUnitCount = iSlotCount;
                    iAdUnitCount = usIndividualSetting[i * 15 + 4] / 4;
                    iPurseCount = Convert.ToInt32(this.m_strConfigPurseCount[iTab, i + 1]);
                    iSlotCount += iPurseCount * 2;
                    // Growth adjusts for the stored purse count, traced case by case. Count 1 with
                    // iAddCount % 4 == 2 adds two fewer units and keeps 1. Count 0 with % 4 == 2
                    // keeps the add and sets 1. Count 0 in any other case adds one fewer, lowers
                    // the target by one and sets 2. For example, count 0 with slots 1 and target 4
                    // gives add 2, target 3 and count 2.
                    if (iSlotCount < iAdUnitCount)
                    {
                        int iAddCount = iAdUnitCount - iSlotCount;
                        if (iPurseCount != 0)
                        {
                            if (iPurseCount == 1)
                            {
                                if (2 == iAddCount % 4)
                                {
                                    iAddCount -= 2;
                                    iNewPurseCount = 1;
                                }
                            }
                        }
                        else if (2 == iAddCount % 4)
                        {
                            iNewPurseCount = 1;
                        }
                        else
                        {
                            iAddCount -= 1;
                            iAdUnitCount -= 1;
                            iNewPurseCount = 2;
                        }
                        // New 4-point entries are appended after the existing units, starting at
                        // the old count iOldUnitCount.
                        for (int l = 0; l < iAddCount; l++)
                        {
                            this.m_strIncreaseDetail[iTab, i + 1, l + iOldUnitCount, 0] = SWL31_UT.ResourcesDat.Instance.GetResource("AD4_POINT_UNIT");
                            this.m_strIncreaseDetail[iTab, i + 1, l + iOldUnitCount, 1] = SWL31_UT.ResourcesDat.Instance.GetResource("USING_STATIONS");
                            this.m_strIncreaseDetail[iTab, i + 1, l + iOldUnitCount, 2] = SWL31_UT.ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE");
                        }
                    }
                    else
                    {
                        // Shrinking scans n from iSlotCount down to 0. At each entry of the
                        // 4-point type, entries from n+2 below iSlotCount move down by one, and
                        // iSurplus drops by 4 per move.
                        int iSurplus = iSlotCount - iAdUnitCount;
                        for (int n = iSlotCount; iAdUnitCount >= 0 && n >= 0; n--)
                        {
                            if (SWL31_UT.ResourcesDat.Instance.GetResource("AD4_POINT_UNIT") == this.m_strIncreaseDetail[iTab, i + 1, n, 0])
                            {
                                for (int iMove = n + 2; iMove < iSlotCount; iMove++)
                                {
                                    this.m_strIncreaseDetail[iTab, i + 1, iMove - 1, 0] = this.m_strIncreaseDetail[iTab, i + 1, iMove, 0];
                                    this.m_strIncreaseDetail[iTab, i + 1, iMove - 1, 1] = this.m_strIncreaseDetail[iTab, i + 1, iMove, 1];
                                    this.m_strIncreaseDetail[iTab, i + 1, iMove - 1, 2] = this.m_strIncreaseDetail[iTab, i + 1, iMove, 2];
                                    iSurplus -= 4;
                                }
                            }
                        }
                        iPurseCount = Convert.ToInt32(this.m_strConfigPurseCount[iTab, i + 1]);
                        if (0 < iSurplus && 0 < iPurseCount)
                        {
                            iPurseCount -= 2;
                            iSurplus -= 2;
                            if (0 < iPurseCount)
                            {
                                iPurseCount -= 2;
                                iSurplus -= 2;
                            }
                        }
                    }
                    // The stored count becomes the target, possibly lowered by one above. The
                    // purse count becomes iNewPurseCount, which stays 0 on the shrink path.
                    this.m_strIncreaseNumber[iTab, i + 1] = iAdUnitCount.ToString();
                    this.m_strConfigPurseCount[iTab, i + 1] = iNewPurseCount.ToString();
                }
                // These rows are written only after the comparisons above, so the next read
                // compares against this reply.
                this.m_DataGridView[iTab][i + 1, 12].Value = usIndividualSetting[i * 15 + 3].ToString();
                this.m_DataGridView[iTab][i + 1, 13].Value = usIndividualSetting[i * 15 + 4].ToString();
                // Word 5 equal to 1 wins over word 11 equal to 1. Any other combination gives the
                // normal station text.
                if (1 == usIndividualSetting[i * 15 + 5])
                {
                    this.m_DataGridView[iTab][i + 1, 11].Value = SWL31_UT.ResourcesDat.Instance.GetResource("RELAY_STATION");
                }
                else if (1 == usIndividualSetting[i * 15 + 11])
                {
                    this.m_DataGridView[iTab][i + 1, 11].Value = SWL31_UT.ResourcesDat.Instance.GetResource("RESERVED_STATION");
                }
                else
                {
                    this.m_DataGridView[iTab][i + 1, 11].Value = SWL31_UT.ResourcesDat.Instance.GetResource("NORMAL_STATION");
                }
                // Word 13 is split by 60 into two 2-digit fields. For example, 125 gives "02:05".
                this.m_DataGridView[iTab][i + 1, 29].Value = (usIndividualSetting[i * 15 + 13] / 60).ToString("D2") + ":" + (usIndividualSetting[i * 15 + 13] % 60).ToString("D2");
                // For system types 0 and 1, only code 11 is told apart, and every other code maps
                // to m_strR4ML. Other types map the full set, with unknown codes also falling back
                // to m_strR4ML.
                if (usBaseAddress[32] == 0 || 1 == usBaseAddress[32])
                {
                    if (usIndividualSetting[i * 15 + 14] == 11)
                    {
                        this.m_DataGridView[iTab][i + 1, m_iRowServiceType].Value = this.m_strPL3_Router;
                    }
                    else
                    {
                        this.m_DataGridView[iTab][i + 1, m_iRowServiceType].Value = this.m_strR4ML;
                    }
                }
                else
                {
                    switch (usIndividualSetting[i * 15 + 14])
                    {
                        case 0:
                            this.m_DataGridView[iTab][i + 1, m_iRowServiceType].Value = this.m_strSN001_EndDevice;
                            break;
                        case 1:
                            this.m_DataGridView[iTab][i + 1, m_iRowServiceType].Value = this.m_strSN001_Router;
                            break;
                        case 2:
                            this.m_DataGridView[iTab][i + 1, m_iRowServiceType].Value = this.m_strSN001_EndDeviceSystem;
                            break;
                        case 3:
                            this.m_DataGridView[iTab][i + 1, m_iRowServiceType].Value = this.m_strSN001_RouterSystem;
                            break;
                        case 10:
                            this.m_DataGridView[iTab][i + 1, m_iRowServiceType].Value = this.m_strPL3_EndDevice;
                            break;
                        case 11:
                            this.m_DataGridView[iTab][i + 1, m_iRowServiceType].Value = this.m_strPL3_Router;
                            break;
                        default:
                            this.m_DataGridView[iTab][i + 1, m_iRowServiceType].Value = this.m_strR4ML;
                            break;
                    }
                }
                // Three offset words start at 1490 + i*5, and they are shown only when the row's
                // type is not m_strR4ML. A value of 1000 or more means the negative of (value -
                // 1000), and the result is then divided by 10. For example, 1025 gives "-2.5" and
                // 37 gives "3.7". Words above 32767 turn negative in the short cast and skip the
                // 1000 branch: 40000 gives -2553.6.
                if (this.m_strR4ML != this.m_DataGridView[iTab][i + 1, m_iRowServiceType].Value.ToString())
                {
                    short sOffset1 = (short)usIndividualSetting[i * 5 + 1490];
                    double dOffset1 = (double)sOffset1;
                    if (double.Parse("1000") <= dOffset1)
                    {
                        dOffset1 -= double.Parse("1000");
                        dOffset1 = -dOffset1;
                    }
                    dOffset1 /= double.Parse("10");
                    this.m_DataGridView[iTab][i + 1, 30].Value = dOffset1.ToString("F1");
                    short sOffset2 = (short)usIndividualSetting[i * 5 + 1 + 1490];
                    double dOffset2 = (double)sOffset2;
                    if (double.Parse("1000") <= dOffset2)
                    {
                        dOffset2 -= double.Parse("1000");
                        dOffset2 = -dOffset2;
                    }
                    dOffset2 /= double.Parse("10");
                    this.m_DataGridView[iTab][i + 1, 31].Value = dOffset2.ToString("F1");
                    short sOffset3 = (short)usIndividualSetting[i * 5 + 2 + 1490];
                    double dOffset3 = (double)sOffset3;
                    if (double.Parse("1000") <= dOffset3)
                    {
                        dOffset3 -= double.Parse("1000");
                        dOffset3 = -dOffset3;
                    }
                    dOffset3 /= double.Parse("10");
                    this.m_DataGridView[iTab][i + 1, 32].Value = dOffset3.ToString("F1");
                }
                // vSetDatagrid is called once per column with the final service type text, after
                // every cell of that column has been set.
                this.vSetDatagrid(this.m_DataGridView[iTab][i + 1, m_iRowServiceType].Value.ToString(), iTab, i + 1);
            }
            // This second pass runs after all 64 IDs are in row 8, so the lookups see every ID
            // from this reply. Words 6 to 10 of each slot hold up to five IDs, and each one is
            // matched against rows 1 to 64. The last matching column wins, and with no match the
            // entry stays "".
            for (int iChild = 0; iChild < 64; iChild++)
            {
                int iRelayCount = 0;
                for (int iRelay = 0; iRelay < 5; iRelay++)
                {
                    if (usIndividualSetting[iChild * 15 + 6 + iRelay] != 0)
                    {
                        // The count is the position of the last nonzero word plus one. For
                        // example, nonzero words 6 and 8 with word 7 zero give 3.
                        iRelayCount = iRelay + 1;
                        this.m_strRelay15Number[iTab, iChild + 1, iRelay] = "";
                        for (int iRow = 0; iRow < 64; iRow++)
                        {
                            if (this.m_DataGridView[iTab][iRow + 1, 8].Value != null)
                            {
                                ushort usID = 0;
                                if (ushort.TryParse(this.m_DataGridView[iTab][iRow + 1, 8].Value.ToString(), out usID) && usID == usIndividualSetting[iChild * 15 + 6 + iRelay])
                                {
                                    this.m_strRelay15Number[iTab, iChild + 1, iRelay] = (iRow + 1).ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        this.m_strRelay15Number[iTab, iChild + 1, iRelay] = "";
                    }
                }
                this.m_strRelayNumber[iTab, iChild + 1] = iRelayCount.ToString();
            }
            for (int iChild = 0; iChild < 64; iChild++)
            {
                // Row 22 receives the raw ushort rather than a string.
                this.m_DataGridView[iTab][iChild + 1, 22].Value = usIndividualSetting[1985 + iChild];
            }
            // The first slot with words 3-5 all zero sets the value: none gives 64, slot 0 gives
            // 1, and slot 5 gives 5.
            this.m_NumericUpDownFreqGroup[iTab].Value = (decimal)((-1 != iEmptySlot) ? ((0 < iEmptySlot) ? iEmptySlot : 1) : 64);
            // The third reply supplies the partner address, port and request fields. Some of these
            // are formatted as fixed-width hex: X2 turns 10 into "0A", and X3 turns 10 into "00A".
            this.m_strPartnerIPAddress[iTab, 0] = usOffsetAdjustment[0].ToString();
            this.m_strPartnerIPAddress[iTab, 1] = usOffsetAdjustment[1].ToString();
            this.m_strPartnerIPAddress[iTab, 2] = usOffsetAdjustment[2].ToString();
            this.m_strPartnerIPAddress[iTab, 3] = usOffsetAdjustment[3].ToString();
            this.m_strPartnerPortNumber[iTab] = usOffsetAdjustment[4].ToString();
            this.m_strNetworkNumber[iTab] = usOffsetAdjustment[7].ToString("X2");
            this.m_strPCNumber[iTab] = usOffsetAdjustment[8].ToString("X2");
            this.m_strRequestIONumber[iTab] = usOffsetAdjustment[9].ToString("X3");
            this.m_strRequestUnitNumber[iTab] = usOffsetAdjustment[10].ToString("X2");
            this.m_strCPUManageTimer[iTab] = usOffsetAdjustment[11].ToString();
            this.m_strEthernetTimeOut[iTab] = usOffsetAdjustment[21].ToString();
            this.m_strProtocol[iTab] = usOffsetAdjustment[22].ToString();
            // Words 12 and 14 choose the device letter. A value of 1 gives "M" with a decimal
            // number, 10 gives "D" with a decimal number, and any other value gives "X" or "Y"
            // with four hex digits.
            ushort usDeviceKind = usOffsetAdjustment[12];
            if (usDeviceKind != 1)
            {
                if (usDeviceKind != 10)
                {
                    this.m_strBitInputKind[iTab] = "X";
                    this.m_strBitInputNo[iTab] = usOffsetAdjustment[13].ToString("X4");
                }
                else
                {
                    this.m_strBitInputKind[iTab] = "D";
                    this.m_strBitInputNo[iTab] = usOffsetAdjustment[13].ToString();
                }
            }
            else
            {
                this.m_strBitInputKind[iTab] = "M";
                this.m_strBitInputNo[iTab] = usOffsetAdjustment[13].ToString();
            }
            usDeviceKind = usOffsetAdjustment[14];
            if (usDeviceKind != 1)
            {
                if (usDeviceKind != 10)
                {
                    this.m_strBitOutputKind[iTab] = "Y";
                    this.m_strBitOutputNo[iTab] = usOffsetAdjustment[15].ToString("X4");
                }
                else
                {
                    this.m_strBitOutputKind[iTab] = "D";
                    this.m_strBitOutputNo[iTab] = usOffsetAdjustment[15].ToString();
                }
            }
            else
            {
                this.m_strBitOutputKind[iTab] = "M";
                this.m_strBitOutputNo[iTab] = usOffsetAdjustment[15].ToString();
            }
            this.m_strWordInputNo[iTab] = usOffsetAdjustment[17].ToString();
            this.m_strWordOutputNo[iTab] = usOffsetAdjustment[19].ToString();
            this.m_strRouteOutputNo[iTab] = usOffsetAdjustment[24].ToString();
            this.m_strSystemRegionOutputNo[iTab] = usOffsetAdjustment[28].ToString();
            this.m_strSystemRegionInputNo[iTab] = usOffsetAdjustment[26].ToString();
            // Word 30 is split into minutes and seconds by integer division before the decimal
            // cast. For example, 125 gives 2 and 5.
            this.m_dCommunicationPeriod[iTab] = (decimal)usOffsetAdjustment[29];
            this.m_dCommunicationIntervalMinute[iTab] = (decimal)(usOffsetAdjustment[30] / 60);
            this.m_dCommunicationIntervalSecond[iTab] = (decimal)(usOffsetAdjustment[30] % 60);
        }

        /// <summary>
        /// Returns the grid column number, as text, whose row-8 ID equals usID. Columns 1 up to the
        /// frequency-group value are searched, skipping iSelf. It returns "" when usID is 0, when
        /// no column matches, or when a cell does not parse as a ushort.
        /// </summary>
        private string strGetChildNumber(int iSelf, ushort usID, int iTab)
        {
            string strChildNumber = "";
            if (usID != 0)
            {
                // The upper bound is read again from the control on every pass, by parsing its
                // Value text as a decimal.
                int i = 1;
                // The loop stops at the first match because strChildNumber is no longer empty.
                while (i <= (int)decimal.Parse(this.m_NumericUpDownFreqGroup[iTab].Value.ToString()) && "" == strChildNumber)
                {
                    if (iSelf != i && this.m_DataGridView[iTab][i, 8].Value != null)
                    {
                        ushort usValue = 0;
                        if (ushort.TryParse(this.m_DataGridView[iTab][i, 8].Value.ToString(), out usValue) && usValue == usID)
                        {
                            strChildNumber = i.ToString();
                        }
                    }
                    i++;
                }
            }
            return strChildNumber;
        }

        /// <summary>
        /// Returns the index of the first zero word, or the array length when there is none. For
        /// example, {5, 9, 0, 7} gives 2, and an empty array gives 0.
        /// </summary>
        private ushort usGetRelayCount(ushort[] usHoP)
        {
            for (ushort usCnt = 0; usCnt < usHoP.Length; usCnt++)
            {
                if (usHoP[usCnt] == 0)
                {
                    return usCnt;
                }
            }
            return (ushort)usHoP.Length;
        }
    }
}
