/*
 * Builds the configuration blocks that the verify dialog compares against blocks read from a unit,
 * and pushes device-layout data into the layout dialog. vVerify picks a path by grid row: row 0
 * takes the P100, P200 and P400 path, PL3 service types take P100 and PL, and every other type
 * takes P100, P500 and PL. For each path it fetches the target blocks, builds matching utility
 * blocks from the form's grid, combo boxes and per-tab arrays, and hands both sets to VerifyForm.
 * Most builders index their per-tab state with tabControl1.SelectedIndex, so the result depends on
 * which tab is selected when they run.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using SWL31_UT;

namespace SWL90_UT3
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// デバイスレイアウトの更新
        /// </summary>
        /// <param name="iIndex"></param>
        private void setDeviceLayout(int iIndex)
        {
            // Without an open layout dialog there is nothing to refresh, so the method ends before
            // reading any grid cells.
            if (dlgDeviceLayout == null)
            {
                return;
            }
            //配置情報を算出する
            int[] nBitNumber = new int[64];
            // One slot per child station: array index ichild holds grid row ichild + 1, because
            // row 0 is not part of the layout.
            int[] nWordNumber = new int[64];
            string[,,] strIncreaseDetail = new string[64, 8, 2];
            string[] strPurseCount = new string[64];
            string[] strChildType = new string[64];
            int[] intOperation = new int[64];
            int[] intActionInfo = new int[64];
            string[] strUnitName = new string[64];
            string[] strUnitNumber = new string[64];
            int[] intIov = new int[64];
            // Running totals of bit and word points over all 64 children, checked against the
            // memory limits after the loop.
            int intBit = 0;
            int intWord = 0;
            //各デバイス情報を配列化する
            for (int ichild = 0; ichild < 64; ichild++)
            {
                // getObjectValue turns an empty cell into an empty string, but the column 5 and
                // service-type reads below call Value.ToString() directly and throw if those cells
                // are empty.
                strUnitName[ichild] = getObjectValue(m_DataGridView[iIndex][ichild + 1, 7]);
                strUnitNumber[ichild] = m_DataGridView[iIndex][ichild + 1, 5].Value.ToString();
                // Convert.ToInt16 on a null cell value gives 0, so an empty bit or word cell
                // counts as zero points; non-numeric text throws.
                nWordNumber[ichild] = Convert.ToInt16(m_DataGridView[iIndex][ichild + 1, Form1.m_iRowWordNumber].Value);
                nBitNumber[ichild] = Convert.ToInt16(m_DataGridView[iIndex][ichild + 1, Form1.m_iRowBitNumber].Value);
                // The pulse-count and extension-count arrays are indexed like the grid, with 1 to
                // 64 for the children.
                strPurseCount[ichild] = m_strConfigPurseCount[iIndex, ichild + 1];
                strChildType[ichild] = m_DataGridView[iIndex][ichild + 1, m_iRowServiceType].Value.ToString();
                intIov[ichild] = Convert.ToInt16(m_strIncreaseNumber[iIndex, ichild + 1]);

                //デバイス配置をカウント
                intBit += Convert.ToInt16(m_DataGridView[iIndex][ichild + 1, Form1.m_iRowBitNumber].Value);
                // Each child's bit and word cells are added to the totals, for example three
                // children with 16 bits each give intBit = 48.
                intWord += Convert.ToInt16(m_DataGridView[iIndex][ichild + 1, Form1.m_iRowWordNumber].Value);

                //子機動作・通信情報
                if (getObjectValue(m_DataGridView[iIndex][ichild + 1, Form1.m_iRowOperation]) == ResourcesDat.Instance.GetResource("RELAY_STATION"))
                {
                    // A relay station is sent as operation 1 and action info 0.
                    intOperation[ichild] = 1;
                    intActionInfo[ichild] = 0;
                }
                else if (getObjectValue(m_DataGridView[iIndex][ichild + 1, Form1.m_iRowOperation]) == ResourcesDat.Instance.GetResource("RESERVED_STATION"))
                {
                    intOperation[ichild] = 0;
                    // A reserved station is sent as operation 0 and action info 1.
                    intActionInfo[ichild] = 1;
                }
                else if (getObjectValue(m_DataGridView[iIndex][ichild + 1, Form1.m_iRowOperation]) == ResourcesDat.Instance.GetResource("NORMAL_STATION"))
                {
                    intOperation[ichild] = 0;
                    // A normal station sends 0 and 0; text matching none of the three resources
                    // also leaves both at their default 0.
                    intActionInfo[ichild] = 0;
                }

                //増設収録条件取得(各配列番目内の8分割機能の詳細を8行2列の配列で格納)
                for (int ichild_2 = 0; ichild_2 < 8; ichild_2++)
                {
                    // Only the first two detail columns of each of the 8 extension slots are
                    // copied, and the tab comes from tabControl1.SelectedIndex rather than iIndex.
                    strIncreaseDetail[ichild, ichild_2, 0] = m_strIncreaseDetail[tabControl1.SelectedIndex, ichild + 1, ichild_2, 0];
                    strIncreaseDetail[ichild, ichild_2, 1] = m_strIncreaseDetail[tabControl1.SelectedIndex, ichild + 1, ichild_2, 1];
                }
            }
            // If either total exceeds its limit, the dialog is left showing whatever data it was
            // last given.
            if (intBit > Form1.m_iMaxBitNumber || intWord > Form1.m_iMaxWordNumber)
            {
                //デバイス配置数オーバー
                return;
            }

            // The child-use count comes from the frequency-group control of the selected tab.
            dlgDeviceLayout.ChildUseCount = Convert.ToInt16(m_NumericUpDownFreqGroup[tabControl1.SelectedIndex].Value);
            dlgDeviceLayout.iMaxMemoryBit = m_iMaxBitNumber;
            dlgDeviceLayout.iMaxMemoryWord = m_iMaxWordNumber;
            dlgDeviceLayout.strUnitName = strUnitName;
            dlgDeviceLayout.strUnitNumber = strUnitNumber;
            dlgDeviceLayout.intBitNumber = nBitNumber;
            dlgDeviceLayout.intWordNumber = nWordNumber;
            dlgDeviceLayout.strIncreaseDetail = strIncreaseDetail;
            dlgDeviceLayout.strPurseCount = strPurseCount;
            dlgDeviceLayout.strChildType = strChildType;
            dlgDeviceLayout.intOperation = intOperation;
            dlgDeviceLayout.intActionInfo = intActionInfo;
            dlgDeviceLayout.intIncreaseConnectCount = intIov;

            // Device kinds and start numbers for bit and word input and output come from the
            // selected tab's arrays.
            dlgDeviceLayout.BitInputKind = m_strBitInputKind[tabControl1.SelectedIndex];
            dlgDeviceLayout.BitInputDevNo = m_strBitInputNo[tabControl1.SelectedIndex];
            dlgDeviceLayout.BitOutputKind = m_strBitOutputKind[tabControl1.SelectedIndex];
            dlgDeviceLayout.BitOutputDevNo = m_strBitOutputNo[tabControl1.SelectedIndex];
            dlgDeviceLayout.WordInputKind = m_strWordInputKind[tabControl1.SelectedIndex];
            dlgDeviceLayout.WordInputDevNo = m_strWordInputNo[tabControl1.SelectedIndex];
            dlgDeviceLayout.WordOutputKind = m_strWordOutputKind[tabControl1.SelectedIndex];
            dlgDeviceLayout.WordOutputDevNo = m_strWordOutputNo[tabControl1.SelectedIndex];
            // Called last, so the redraw sees every property assigned above.
            dlgDeviceLayout.RefeshDisp();
        }

        private DataGridViewButtonCell btnGetSpecialColor(string strText, Color clrConf)
        {
            // Creates a stand-alone button cell showing strText on clrConf.
            DataGridViewButtonCell btn = new DataGridViewButtonCell();
            btn.Value = strText;
            btn.Style.BackColor = clrConf;
            // Setting the selection colour to the same back colour keeps the cell's look unchanged
            // when it is selected.
            btn.Style.SelectionBackColor = btn.Style.BackColor;

            return btn;
        }

        /// <summary>
        /// DataGridVuewの値をstringとして反映する
        /// </summary>
        /// <param name="obj">DataGridViewCell</param>
        /// <returns></returns>
        private string getObjectValue(DataGridViewCell obj)
        {
            try
            {
                // A null cell or a null Value throws inside the try, so the caller gets
                // string.Empty instead of an exception.
                return obj.Value.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// ベリファイ
        /// </summary>
        /// <param name="iChild"></param>
        private void vVerify(int iChild)
        {
            // Target blocks stay null until read; each later read runs only when the earlier one
            // returned data, and bVerify is set only when the whole chain succeeded.
            ushort[] usTargetP100 = null;
            ushort[] usTargetP200 = null;
            ushort[] usTargetP400 = null;
            ushort[] usTargetP500 = null;
            byte[] byTargetPL = null;
            ushort[] usUtilityP100 = null;
            ushort[] usUtilityP200 = null;
            ushort[] usUtilityP400 = null;
            ushort[] usUtilityP500 = null;
            byte[] byUtilityPL = null;
            bool bVerify = false;
            bool bChild = false;

            // Row 0 is the parent station and uses the P100, P200 and P400 blocks.
            if (iChild == 0)
            {
                //親機
                usTargetP100 = usGetTargetP100Parent(iChild);
                // Each read depends on the one before it, so a null P100 leaves P200 and P400 null
                // and bVerify false.
                if (usTargetP100 != null)
                {
                    usTargetP200 = usGetTargetP200Parent(iChild);
                }
                if (usTargetP200 != null)
                {
                    usTargetP400 = usGetTargetP400Parent(iChild);
                }
                if (usTargetP400 != null)
                {
                    bVerify = true;
                }

                // Utility blocks are built even when the target read failed, but they are used
                // only when bVerify is true.
                usUtilityP100 = usGetUtilityP100(iChild);
                usUtilityP200 = usGetUtilityP200(iChild);
                usUtilityP400 = usGetUtilityP400(iChild);
            }
            else if (m_DataGridView[tabControl1.SelectedIndex][iChild, m_iRowServiceType].Value.ToString() == m_strPL3_Router ||
                m_DataGridView[tabControl1.SelectedIndex][iChild, m_iRowServiceType].Value.ToString() == m_strPL3_EndDevice)
            {
                //子機(PL3)
                bChild = true;
                // PL3 stations are compared on P100 and the PL byte block only; bChild marks this
                // path for the dialog.
                usTargetP100 = usGetTargetP100Child(iChild);
                if (usTargetP100 != null)
                {
                    byTargetPL = bGetTargetPLChild(iChild);
                }
                if (byTargetPL != null)
                {
                    bVerify = true;
                }
                usUtilityP100 = usGetUtilityP100ChildPL3(iChild);
                byUtilityPL = bGetUtilityPL3(iChild);

                if (usTargetP100 != null)
                {
                    // Words 0, 1 and 33 to 35 are copied from the target into the utility block,
                    // so those words always match in the comparison. This needs usUtilityP100 to
                    // be non-null and at least 36 words long.
                    usUtilityP100[0] = usTargetP100[0];
                    usUtilityP100[1] = usTargetP100[1];
                    usUtilityP100[33] = usTargetP100[33];
                    usUtilityP100[34] = usTargetP100[34];
                    usUtilityP100[35] = usTargetP100[35];
                }
            }
            else
            {
                //子機(GT2,SN001
                usTargetP100 = usGetTargetP100Child(iChild);
                // Other child types need P100, P500 and PL to all be read before verification goes
                // ahead.
                if (usTargetP100 != null)
                {
                    usTargetP500 = usGetTargetP500Child(iChild);
                }
                if (usTargetP500 != null)
                {
                    byTargetPL = bGetTargetPLChild(iChild);
                }
                if (byTargetPL != null)
                {
                    bVerify = true;
                }

                // Child utility blocks come from the child-specific builders, not from
                // usGetUtilityP100 or usGetUtilityP500.
                usUtilityP100 = usGetUtilityP100Child(iChild);
                usUtilityP500 = usGetUtilityP500Child(iChild);
                byUtilityPL = bGetUtilityPL(iChild);

            }
            // When any target read failed, no dialog is shown and the method returns quietly.
            if (bVerify)
            {
                VerifyForm f = new VerifyForm();
                f.iSetTitle = iChild;
                f.usTargetP100 = usTargetP100;
                f.usUtilityP100 = usUtilityP100;
                // Row 0 gets the P200 and P400 pairs; every child row gets the P500 and PL pairs.
                // On the PL3 path the P500 pair is null.
                switch (iChild)
                {
                    case 0:
                        {
                            f.usTargetP200 = usTargetP200;
                            f.usUtilityP200 = usUtilityP200;
                            f.usTargetP400 = usTargetP400;
                            f.usUtilityP400 = usUtilityP400;
                        }
                        break;
                    default:
                        {
                            f.usUtilityP500 = usUtilityP500;
                            f.usTargetP500 = usTargetP500;
                            f.byUtilityPL = byUtilityPL;
                            f.byTargetPL = byTargetPL;
                        }
                        break;
                }

                f.bPL3 = bChild;
                // The dialog's comparison runs before the modal dialog is shown.
                f.vVerify();
                f.ShowDialog();
            }
        }

        /// <summary>
        /// 文字列を数値に変換する
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private ushort us_string2ushort(string strValue)
        {
            ushort usValue = 0;

            // TryParse leaves 0 on failure, so null, empty, non-numeric, negative or too-large
            // text all give 0; for example "70000" and "-1" both return 0.
            ushort.TryParse(strValue, out usValue);
            return usValue;
        }

        private ulong ul_string2ulong(string strValue)
        {
            ulong usValue = 0;

            // Same rule as us_string2ushort, with ulong as the target type.
            ulong.TryParse(strValue, out usValue);
            return usValue;
        }

        private byte[] byConvertTobyte4(byte[] bRecieveBuffer, int iLen)
        {
            // Reads 2 × iLen ASCII characters as hexadecimal pairs, turning each pair into one
            // byte; for example the bytes '1','A','0','F' with iLen 2 give {0x1A, 0x0F}.
            byte[] szText = new byte[iLen];
            int i = 0;
            int j = 0;

            for (i = 0; i < iLen; i++)
            {
                string strData;

                // The buffer reads sit outside the try, so a buffer shorter than 2 × iLen bytes
                // throws IndexOutOfRangeException to the caller.
                strData = ((char)bRecieveBuffer[j++]).ToString();
                strData += ((char)bRecieveBuffer[j++]).ToString();
                try
                {
                    szText[i] = Convert.ToByte(strData, 16);
                }
                catch
                {
                    Console.WriteLine(strData);
                    // Any pair that is not valid hexadecimal is written to the console, and the
                    // whole result is discarded as null.
                    return null;
                }
            }
            return szText;
        }

        private ushort[] usGetUtilityP100(int iChild)
        {
            // A 38-word P100 block for the parent row. Words that no line below assigns, such as
            // 6, 9, 13 and 36, stay 0.
            ushort[] iValue = new ushort[38];
            int iCh;
            iCh = tabControl1.SelectedIndex;
            for (int i = 0; i < iValue.Length; i++)
            {
                iValue[i] = 0;
            }
            // Words 0 and 1 are the row's bit and word counts; text that does not parse gives 0.
            iValue[0] = us_string2ushort(m_DataGridView[iCh][iChild, m_iRowBitNumber].Value.ToString());
            iValue[1] = us_string2ushort(m_DataGridView[iCh][iChild, m_iRowWordNumber].Value.ToString());
            // Word 4 is the group number and word 7 the raw mode index. Word 8 is the
            // frequency-channel index plus one, so the first entry is sent as 1.
            iValue[4] = us_string2ushort(m_ComboBoxGroupNumber[iCh].Text);
            iValue[7] = (ushort)m_ComboBoxMode[iCh].SelectedIndex;
            iValue[8] = (ushort)(m_ComboBoxUsedFreqCh[iCh].SelectedIndex + 1);
            // Words 10, 11 and 12 all come from the same first used-frequency combo box, so they
            // always hold the same value.
            iValue[10] = us_string2ushort(m_ComboBoxUsedFreq[iCh, 0].Text);
            iValue[11] = us_string2ushort(m_ComboBoxUsedFreq[iCh, 0].Text);
            iValue[12] = us_string2ushort(m_ComboBoxUsedFreq[iCh, 0].Text);
            // Word 29 is per row, while the three P121 AD values and word 31 are per tab.
            iValue[29] = m_usP199[iCh, iChild];
            iValue[18] = m_usP121_Ad[iCh, 0];
            iValue[19] = m_usP121_Ad[iCh, 1];
            iValue[20] = m_usP121_Ad[iCh, 2];
            iValue[31] = m_usP198[iCh];

            //小中継機
            switch (m_DataGridView[iCh][iChild, m_iRowOutputErec].Value.ToString())
            {
                // Power text is mapped 1mW→0, 10mW→1, 20mW→2; any other text leaves word 14 at 0.
                case "1mW":
                    iValue[14] = 0;
                    break;
                case "10mW":
                    iValue[14] = 1;
                    break;
                case "20mW":
                    iValue[14] = 2;
                    break;
            }

            // The maximum-relay text becomes word 15 and is 0 when not numeric.
            iValue[15] = us_string2ushort(m_ComboBoxMaxRelay[iCh].Text);

            //格納異常動作
            if (m_DataGridView[iCh][iChild, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"))
            {
                // Error-data handling is coded as clear 0, hold 1, bit clear/word hold 2 and word
                // clear/bit hold 3; unmatched text also gives 0.
                iValue[16] = 0;
            }
            else if (m_DataGridView[iCh][iChild, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"))
            {
                iValue[16] = 1;
            }
            else if (m_DataGridView[iCh][iChild, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD"))
            {
                iValue[16] = 2;
            }
            else if (m_DataGridView[iCh][iChild, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("WORD_CLEAR_BIT_HOLD"))
            {
                iValue[16] = 3;
            }

            double dData = 0;
            if (double.TryParse(m_DataGridView[iCh][iChild, m_iRowErrorTimeout].Value.ToString(), out dData))
            {
                // The timeout is stored in tenths and truncated, for example "2.34" gives 23. Text
                // that does not parse leaves word 17 at 0.
                iValue[17] = (ushort)(dData * 10);
            }

            //自局IPアドレス
            ushort[] usSelfIpAddress = new ushort[4];
            // The own IP address is taken all or nothing: the loop stops at the first octet that
            // does not parse or is above 255, and then none of words 21 to 24 is written.
            bool bRet1 = true;
            for (int i = 0; i < usSelfIpAddress.Length && bRet1 != false; i++)
            {
                if (ushort.TryParse(m_strSelfIPAddress[iCh, i], out usSelfIpAddress[i]))
                {
                    if (255 < usSelfIpAddress[i])
                    {
                        bRet1 = false;
                    }
                }
                else
                {
                    bRet1 = false;
                }
            }
            if (bRet1)
            {
                iValue[21] = usSelfIpAddress[0];
                iValue[22] = usSelfIpAddress[1];
                iValue[23] = usSelfIpAddress[2];
                iValue[24] = usSelfIpAddress[3];
            }

            //自局ポート番号
            ushort usSelfPort = 0;
            // Convert.ToUInt16 with base 10 throws on text that is not an in-range decimal number,
            // and nothing here catches it.
            usSelfPort = Convert.ToUInt16(m_strSelfPortNumber[iCh], 10);
            iValue[30] = usSelfPort;

            ushort[] usSubNetMask = new ushort[4];
            bool bRet2 = true;
            for (int i = 0; i < usSelfIpAddress.Length && bRet2 != false; i++)
            {
                if (ushort.TryParse(m_strSubnetMask[iCh, i], out usSubNetMask[i]))
                {
                    if (255 < usSubNetMask[i])
                    {
                        bRet2 = false;
                    }
                    switch (i)
                    {
                        case 0:
                            // A first octet below 128 fails the mask.
                            if (128 > usSubNetMask[i])
                            {
                                bRet2 = false;
                            }
                            break;
                        case 3:
                            // A last octet of 255 fails the mask.
                            if (254 < usSubNetMask[i])
                            {
                                bRet2 = false;
                            }
                            break;
                    }
                }
                else
                {
                    bRet2 = false;
                }
            }
            // As with the IP address, words 25 to 28 are written only when all four octets pass.
            if (bRet2)
            {
                iValue[25] = usSubNetMask[0];
                iValue[26] = usSubNetMask[1];
                iValue[27] = usSubNetMask[2];
                iValue[28] = usSubNetMask[3];
            }

            //伝送方式
            if (m_comboBoxSystemType[iCh].Text == m_strLegacyType)
            {
                // The transmission type is coded by which of the four type strings the combo text
                // equals, giving 0 to 3.
                iValue[32] = 0;
            }
            else if (m_comboBoxSystemType[iCh].Text == m_strLegacyType2)
            {
                iValue[32] = 1;
            }
            else if (m_comboBoxSystemType[iCh].Text == m_strSensorType)
            {
                iValue[32] = 2;
            }
            else if (m_comboBoxSystemType[iCh].Text == m_strSensorType2)
            {
                iValue[32] = 3;
            }
            else
            {
                // Unknown text uses the same code, 0, as the first legacy type.
                iValue[32] = 0;
            }

            // Word 35 reads the second parent send-interval control; word 36 is never set.
            iValue[33] = (ushort)m_numericUpDownConnectCount[iCh].Value;
            iValue[34] = (ushort)m_NumericUpDownSendRetry[iCh].Value;
            iValue[35] = (ushort)m_NumericUpDownParentSendInterval[iCh, 1].Value;
            iValue[37] = (ushort)m_NumericUpDownDelayTimer[iCh].Value;

            try
            {
                // Column 6 is split into two decimal 4-character pieces, for example "12345678"
                // gives 1234 and 5678. Text of 4 to 7 characters sets word 2 and then throws on
                // the second Substring, which is caught, so word 3 stays 0.
                iValue[2] = us_string2ushort(m_DataGridView[iCh][iChild, 6].Value.ToString().Substring(0, 4));
                iValue[3] = us_string2ushort(m_DataGridView[iCh][iChild, 6].Value.ToString().Substring(4, 4));
            }
            catch
            {

            }

            try
            {
                // Word 5 is column 8; an empty cell throws on ToString and is caught, leaving 0.
                iValue[5] = us_string2ushort(m_DataGridView[iCh][iChild, 8].Value.ToString());
            }
            catch
            {

            }

            return iValue;
        }

        private ushort[] usGetUtilityP200(int iDammy)
        {
            // The P200 block has 64 child records of stride 15, followed by
            // fixed words such as 1486 and 1985 + i, all inside 2084 words.
            ushort[] iValue = new ushort[2084];
            // Every record field comes from grid row i + 1; the word at 1985 + i and the three
            // offset calls also depend on i.
            int iCh;
            iCh = tabControl1.SelectedIndex;

            for (int i = 0; i < 64; i++)
            {
                // The record whose index i equals the frequency-group value gets zeros in words 0,
                // 3, 4 and 5 instead of grid data. For example, a group value of 10 clears record
                // 10, which holds grid row 11.
                if (m_NumericUpDownFreqGroup[iCh].Value == i)
                {
                    iValue[i * 15] = 0;
                    iValue[i * 15 + 3] = 0;
                    iValue[i * 15 + 4] = 0;
                    iValue[i * 15 + 5] = 0;
                }
                else
                {
                    ushort usInput;

                    // Bit and word counts are written only when the cell holds a value that parses
                    // as ushort; otherwise they stay 0.
                    if (m_DataGridView[iCh][i + 1, m_iRowBitNumber].Value != null)
                    {
                        if (ushort.TryParse(m_DataGridView[iCh][i + 1, Form1.m_iRowBitNumber].Value.ToString(), out usInput))
                        {
                            iValue[i * 15 + 3] = usInput;
                        }
                    }
                    if (m_DataGridView[iCh][i + 1, m_iRowWordNumber].Value != null)
                    {
                        if (ushort.TryParse(m_DataGridView[iCh][i + 1, Form1.m_iRowWordNumber].Value.ToString(), out usInput))
                        {
                            iValue[i * 15 + 4] = usInput;
                        }
                    }

                    if (m_DataGridView[iCh][i + 1, Form1.m_iRowOperation].Value != null)
                    {
                        if (m_DataGridView[iCh][i + 1, Form1.m_iRowOperation].Value.ToString() == ResourcesDat.Instance.GetResource("RESERVED_STATION"))
                        {
                            iValue[i * 15 + 5] = 0;
                            // Word 5 is always 0 here; word 11 is 1 only for a reserved station.
                            iValue[i * 15 + 11] = 1;
                        }
                        else
                        {
                            iValue[i * 15 + 5] = 0;
                            iValue[i * 15 + 11] = 0;
                        }
                    }

                    //使用周波数Ch
                    ushort usFreqCh;
                    usFreqCh = 0;
                    if (m_DataGridView[iCh][i + 1, 8].Value != null)
                    {
                        if (ushort.TryParse(m_DataGridView[iCh][i + 1, 8].Value.ToString(), out usFreqCh))
                        {
                            // Channels above 254 and text that does not parse are stored as 0.
                            if (usFreqCh > 254)
                            {
                                usFreqCh = 0;
                            }
                        }
                        else
                        {
                            usFreqCh = 0;
                        }
                    }
                    iValue[i * 15] = usFreqCh;
                }

                //データ間欠
                uint ulData = 0;
                if (m_DataGridView[iCh][i + 1, 6].Value != null)
                {
                    try
                    {
                        // Column 6 is read as a 32-bit hexadecimal number; text that does not
                        // parse leaves 0.
                        ulData = Convert.ToUInt32(m_DataGridView[iCh][i + 1, 6].Value.ToString(), 16);
                    }
                    catch
                    {
                    }

                }
                // The high half goes to word 1 and the low half to word 2, for example "0001000A"
                // gives 0x0001 and 0x000A.
                iValue[i * 15 + 1] = (ushort)((ulData >> 16) & 0xffff);
                iValue[i * 15 + 2] = (ushort)(ulData & 0xffff);


                //----------使用ch
                int iOtherChNum = 0;
                // Up to five relay channels are filled in words 6 to 10. A relay count that does
                // not parse, or that lies outside 0 to 5, leaves all five words at 0.
                if (int.TryParse(m_strRelayNumber[iCh, i + 1], out iOtherChNum) && 0 <= iOtherChNum && iOtherChNum <= 5)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        if (j < iOtherChNum)
                        {
                            ushort usGetOtherCh;
                            ushort usFreqCh;
                            if (ushort.TryParse(m_strRelay15Number[iCh, i + 1, j], out usGetOtherCh))
                            {
                                // A listed station number is looked up only when it does not
                                // exceed the frequency-group value. For example, with a group
                                // value of 5 and stations "3" and "7", word 6 gets row 3's channel
                                // and word 7 gets 0.
                                if (usGetOtherCh <= m_NumericUpDownFreqGroup[iCh].Value)
                                {
                                    usFreqCh = 0;
                                    if (m_DataGridView[iCh][usGetOtherCh, 8].Value != null)
                                    {
                                        if (ushort.TryParse(m_DataGridView[iCh][usGetOtherCh, 8].Value.ToString(), out usFreqCh))
                                        {
                                            iValue[i * 15 + 6 + j] = usFreqCh;
                                        }
                                        else
                                        {
                                            iValue[i * 15 + 6 + j] = 0;
                                        }
                                    }
                                    else
                                    {
                                        iValue[i * 15 + 6 + j] = 0;
                                    }
                                }
                                else
                                {
                                    iValue[i * 15 + 6 + j] = 0;
                                }

                            }
                            else
                            {
                                iValue[i * 15 + 6 + j] = 0;
                            }
                        }
                        else
                        {
                            iValue[i * 15 + 6 + j] = 0;
                        }
                    }
                }
                //----------

                //送信間隔
                string[] strSplit;
                string[] strSplit2 = new string[] { ":" };
                strSplit = null;
                if (m_DataGridView[iCh][i + 1, m_iRowSendInterval].Value != null)
                {
                    strSplit = m_DataGridView[iCh][i + 1, m_iRowSendInterval].Value.ToString().Split(strSplit2, StringSplitOptions.None);
                }
                else
                {
                    strSplit = new string[] { "" };
                }

                // Only text with at least two colon-separated parts is converted, and any extra
                // parts are ignored.
                if (2 <= strSplit.Length)
                {
                    ushort usSetValue1;
                    ushort usSetValue2;
                    usSetValue1 = 0;
                    usSetValue2 = 0;
                    if (m_DataGridView[iCh][i + 1, m_iRowSendInterval].Value != null && (ushort.TryParse(strSplit[0], out usSetValue1) == true) && (ushort.TryParse(strSplit[1], out usSetValue2) == true))
                    {
                        ushort usTotalSeconds;
                        // Minutes and seconds become total seconds, for example "2:30" gives 150.
                        // The int result is cast to ushort, so totals above 65535 wrap.
                        usTotalSeconds = (ushort)(usSetValue1 * 60 + usSetValue2);
                        iValue[i * 15 + 13] = usTotalSeconds;
                    }
                }

                //端末種別
                ushort usPhisicalType;
                // This default stays when the cell is empty or matches none of the six
                // service-type strings below.
                usPhisicalType = 0x5a;
                if (m_DataGridView[iCh][i + 1, m_iRowServiceType].Value != null)
                {
                    if (m_DataGridView[iCh][i + 1, m_iRowServiceType].Value.ToString() == m_strSN001_Router)
                    {
                        usPhisicalType = 0x01;
                    }
                    else if (m_DataGridView[iCh][i + 1, m_iRowServiceType].Value.ToString() == m_strSN001_EndDevice)
                    {
                        usPhisicalType = 0x00;
                    }
                    else if (m_DataGridView[iCh][i + 1, m_iRowServiceType].Value.ToString() == m_strSN001_EndDeviceSystem)
                    {
                        usPhisicalType = 0x02;
                    }
                    else if (m_DataGridView[iCh][i + 1, m_iRowServiceType].Value.ToString() == m_strSN001_RouterSystem)
                    {
                        usPhisicalType = 0x03;
                    }
                    else if (m_DataGridView[iCh][i + 1, m_iRowServiceType].Value.ToString() == m_strPL3_Router)
                    {
                        usPhisicalType = 11;
                    }
                    else if (m_DataGridView[iCh][i + 1, m_iRowServiceType].Value.ToString() == m_strPL3_EndDevice)
                    {
                        usPhisicalType = 10;
                    }
                }
                // Word 14 of each record holds the chosen station type code.
                iValue[i * 15 + 14] = usPhisicalType;

                //ランクタイムアウト
                if (m_DataGridView[iCh][i + 1, m_iRowError2Timeout].Value != null)
                {
                    ushort usTimeout;
                    usTimeout = 0;
                    if (ushort.TryParse(m_DataGridView[iCh][i + 1, Form1.m_iRowError2Timeout].Value.ToString(), out usTimeout))
                    {
                        // Rank timeouts sit in a separate table after the records, with child i at
                        // word 1985 + i (1985 to 2048).
                        iValue[1985 + i] = usTimeout;
                    }
                }

                //温度湿度気圧オフセット
                vMeasurementOffset2(iCh, i, iValue, m_iRowTempOffset, 0);
                // The same buffer is passed three times with slot numbers 0, 1 and 2 and a
                // different offset column each time.
                vMeasurementOffset2(iCh, i, iValue, m_iRowHumidOffset, 1);
                vMeasurementOffset2(iCh, i, iValue, m_iRowOffset3, 2);
            }

            //周波数グループ番号
            iValue[1486] = (ushort)m_NumericUpDownFreqGroup[iCh].Value;

            // Word 1486 already holds the frequency-group value, written once after the loop.
            return iValue;
        }

        private ushort[] usGetUtilityP400(int iDammy)
        {
            // The P400 block has 32 words, and every index written below must be smaller
            // than that.
            ushort[] iValue = new ushort[32];
            // Each field is parsed in its own try, so one bad text field leaves only its own word
            // at 0 and the rest still fill.
            int iCh = tabControl1.SelectedIndex;

            for (int i = 0; i < 4; i++)
            {
                // Partner IP words are parsed without a 0 to 255 check; unparsable octets give 0.
                iValue[i] = us_string2ushort(m_strPartnerIPAddress[iCh, i]);
            }

            ushort uValue;
            try
            {
                // Port, CPU timer, Ethernet timeout and protocol are read as decimal; network, PC,
                // request I/O and request unit numbers are read as hexadecimal.
                uValue = Convert.ToUInt16(m_strPartnerPortNumber[iCh], 10);
                iValue[4] = uValue;
            }
            catch
            {

            }
            try
            {
                uValue = Convert.ToUInt16(m_strNetworkNumber[iCh], 16);
                iValue[7] = uValue;
            }
            catch
            {

            }
            try
            {
                uValue = Convert.ToUInt16(m_strPCNumber[iCh], 16);
                iValue[8] = uValue;
            }
            catch
            {

            }
            try
            {
                uValue = Convert.ToUInt16(m_strRequestIONumber[iCh], 16);
                iValue[9] = uValue;
            }
            catch
            {

            }
            try
            {
                uValue = Convert.ToUInt16(m_strRequestUnitNumber[iCh], 16);
                iValue[10] = uValue;
            }
            catch
            {

            }
            try
            {
                uValue = Convert.ToUInt16(m_strCPUManageTimer[iCh], 10);
                iValue[11] = uValue;
            }
            catch
            {

            }
            try
            {
                uValue = Convert.ToUInt16(m_strEthernetTimeOut[iCh], 10);
                iValue[21] = uValue;
            }
            catch
            {

            }
            try
            {
                uValue = Convert.ToUInt16(m_strProtocol[iCh], 10);
                iValue[22] = uValue;
            }
            catch
            {

            }
            // Kind "D" or "M" sets type word 10 and reads the device number as decimal; any other
            // kind sets 0 and reads it as hexadecimal. For example "M","100" gives 100, while
            // "X","100" gives 0x100 = 256.
            switch (m_strBitInputKind[iCh])
            {
                case "D":
                case "M":
                    iValue[12] = 10;
                    try
                    {
                        uValue = Convert.ToUInt16(m_strBitInputNo[iCh], 10);
                        iValue[13] = uValue;
                    }
                    catch
                    {

                    }
                    break;
                default:
                    iValue[12] = 0;
                    try
                    {
                        uValue = Convert.ToUInt16(m_strBitInputNo[iCh], 16);
                        iValue[13] = uValue;
                    }
                    catch
                    {

                    }
                    break;
            }
            // Bit output follows the same kind rule in words 14 and 15.
            switch (m_strBitOutputKind[iCh])
            {
                case "D":
                case "M":
                    iValue[14] = 10;
                    try
                    {
                        uValue = Convert.ToUInt16(m_strBitOutputNo[iCh], 10);
                        iValue[15] = uValue;
                    }
                    catch
                    {

                    }
                    break;
                default:
                    iValue[14] = 0;
                    try
                    {
                        uValue = Convert.ToUInt16(m_strBitOutputNo[iCh], 16);
                        iValue[15] = uValue;
                    }
                    catch
                    {

                    }
                    break;
            }
            try
            {
                // Word input and output always use type 10 and decimal numbers. The type word is
                // set before the parse, so it stays 10 even when the number fails.
                iValue[16] = 10;
                uValue = Convert.ToUInt16(m_strWordInputNo[iCh], 10);
                iValue[17] = uValue;
            }
            catch
            {

            }
            try
            {
                iValue[18] = 10;
                uValue = Convert.ToUInt16(m_strWordOutputNo[iCh], 10);
                iValue[19] = uValue;
            }
            catch
            {

            }
            try
            {
                // Route output, system-region output and system-region input follow the same
                // pattern in words 23–24, 27–28 and 25–26.
                iValue[23] = 10;
                uValue = Convert.ToUInt16(m_strRouteOutputNo[iCh], 10);
                iValue[24] = uValue;
            }
            catch
            {

            }
            try
            {
                iValue[27] = 10;
                uValue = Convert.ToUInt16(m_strSystemRegionOutputNo[iCh], 10);
                iValue[28] = uValue;
            }
            catch
            {

            }
            try
            {
                iValue[25] = 10;
                uValue = Convert.ToUInt16(m_strSystemRegionInputNo[iCh], 10);
                iValue[26] = uValue;
            }
            catch
            {

            }
            try
            {
                //定周期通信周期
                uValue = (ushort)m_dCommunicationPeriod[iCh];
                // The period is cast from double to ushort, dropping any fraction.
                iValue[29] = uValue;
            }
            catch
            {

            }
            try
            {
                //定周期通信設定周期(分)
                uValue = (ushort)m_dCommunicationIntervalMinute[iCh];
                //定周期通信設定周期(秒)
                ushort usSecond = (ushort)m_dCommunicationIntervalSecond[iCh];
                // The interval is stored in seconds, for example 1 minute 30 seconds gives 90.
                iValue[30] = (ushort)(uValue * 60 + usSecond);
            }
            catch
            {

            }
            return iValue;
        }

        private ushort[] usGetUtilityP500(int iColumn)
        {
            // The P500 block holds 8 extension slots of stride 19, with the used-slot
            // count at word 152.
            ushort[] iValue = new ushort[153];
            int iCh;
            iCh = tabControl1.SelectedIndex;
            // Slots from the extension count on are marked unused (0), and every other slot is
            // counted in usUseCount.
            int iNum = Convert.ToInt32(m_strIncreaseNumber[iCh, iColumn]);
            // Convert.ToInt32 throws on non-numeric text, and that is not caught. A count of 8 or
            // more fills all 8 slots, and a count of 0 or less leaves every type word 0 and word
            // 152 at 0.
            ushort usUseCount = 0;
            for (int i = 0; i < 8; i++)
            {
                if (i >= iNum)
                {
                    iValue[i * 19] = 0;
                }
                else
                {
                    usUseCount++;

                    // Used slots also add to usUseCount, which ends as min(max(count, 0), 8).
                    if (m_strIncreaseDetail[iCh, iColumn, i, 0] == ResourcesDat.Instance.GetResource("AD4_POINT_UNIT"))
                    {
                        // AD 4-point units are coded as 11; every
                        // other unit type is coded as 1.
                        iValue[i * 19] = 11;
                    }
                    else
                    {
                        iValue[i * 19] = 1;
                    }
                }
                //収録条件
                if (m_strIncreaseDetail[iCh, iColumn, i, 1] == ResourcesDat.Instance.GetResource("RESERVED_STATION"))
                {
                    // Condition, error handling and the analog settings below are written for all
                    // 8 slots, including those marked unused.
                    iValue[i * 19 + 1] = 1;
                }
                else
                {
                    iValue[i * 19 + 1] = 0;
                }

                // Error handling is coded as clear 0 and hold 1; any other text, including empty,
                // gives 2.
                if (m_strIncreaseDetail[iCh, iColumn, i, 2] == ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"))
                {
                    iValue[i * 19 + 2] = 0;
                }
                else if (m_strIncreaseDetail[iCh, iColumn, i, 2] == ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"))
                {
                    iValue[i * 19 + 2] = 1;
                }
                else
                {
                    iValue[i * 19 + 2] = 2;
                }

                //アナログ設定
                for (int iloop = 0; iloop < 4; iloop++)
                {
                    // Channel iloop of slot i starts at i × 19 + 3 + iloop × 4 and holds the
                    // enable flag, range, averaging and value words. For example, slot 2, channel
                    // 3 starts at 53.
                    switch (m_strADSetting[iCh, iColumn, i, iloop, 0])
                    {
                        case "ON":
                            iValue[i * 19 + 3 + iloop * 4] = 1;
                            break;
                        default:
                            iValue[i * 19 + 3 + iloop * 4] = 0;
                            break;
                    }
                    // Ranges 0-5V, 1-5V, 0-20mA and 4-20mA map to 1 to 4, and the two user ranges
                    // to 5 and 6; anything else is 0.
                    if (m_strADSetting[iCh, iColumn, i, iloop, 1] == "0-5V")
                    {
                        iValue[i * 19 + 3 + iloop * 4 + 1] = 1;
                    }
                    else if (m_strADSetting[iCh, iColumn, i, iloop, 1] == "1-5V")
                    {
                        iValue[i * 19 + 3 + iloop * 4 + 1] = 2;
                    }
                    else if (m_strADSetting[iCh, iColumn, i, iloop, 1] == "0-20mA")
                    {
                        iValue[i * 19 + 3 + iloop * 4 + 1] = 3;
                    }
                    else if (m_strADSetting[iCh, iColumn, i, iloop, 1] == "4-20mA")
                    {
                        iValue[i * 19 + 3 + iloop * 4 + 1] = 4;
                    }
                    else if (m_strADSetting[iCh, iColumn, i, iloop, 1] == ResourcesDat.Instance.GetResource("USER_RANGE1"))
                    {
                        iValue[i * 19 + 3 + iloop * 4 + 1] = 5;
                    }
                    else if (m_strADSetting[iCh, iColumn, i, iloop, 1] == ResourcesDat.Instance.GetResource("USER_RANGE2"))
                    {
                        iValue[i * 19 + 3 + iloop * 4 + 1] = 6;
                    }
                    else
                    {
                        iValue[i * 19 + 3 + iloop * 4 + 1] = 0;
                    }
                    // Averaging is coded as count 1, time 2 and moving 3, with 0 otherwise.
                    if (m_strADSetting[iCh, iColumn, i, iloop, 2] == ResourcesDat.Instance.GetResource("NUMBER_OF_TIMES_AVERAGE"))
                    {
                        iValue[i * 19 + 3 + iloop * 4 + 2] = 1;
                    }
                    else if (m_strADSetting[iCh, iColumn, i, iloop, 2] == ResourcesDat.Instance.GetResource("TIME_AVERAGE"))
                    {
                        iValue[i * 19 + 3 + iloop * 4 + 2] = 2;
                    }
                    else if (m_strADSetting[iCh, iColumn, i, iloop, 2] == ResourcesDat.Instance.GetResource("MOVING_AVERAGE"))
                    {
                        iValue[i * 19 + 3 + iloop * 4 + 2] = 3;
                    }
                    else
                    {
                        iValue[i * 19 + 3 + iloop * 4 + 2] = 0;
                    }
                    ushort usSetValue;
                    // Convert.ToUInt16 throws on non-numeric or out-of-range text, and nothing in
                    // this method catches it.
                    usSetValue = Convert.ToUInt16(m_strADSetting[iCh, iColumn, i, iloop, 3]);
                    iValue[i * 19 + 3 + iloop * 4 + 3] = usSetValue;
                }
            }
            //使用数
            iValue[152] = usUseCount;
            return iValue;
        }

        private byte[] bGetUtilityPL(int iColumn)
        {
            // The array length is the word-point maximum, and it must be at least 8. Bytes past
            // index 7 stay 0.
            byte[] bValue = new byte[Form1.m_iMaxWordNumber];
            int iCh;
            iCh = tabControl1.SelectedIndex;

            // The first initial value is stored little-endian in bytes 0 to 3, for example 258
            // gives 02 01 00 00. Negative or non-numeric text throws.
            uint ulData = Convert.ToUInt32(m_strInitialValue[iCh, iColumn]);
            bValue[0] = (byte)(ulData & 0xff);
            bValue[1] = (byte)((ulData >> 8) & 0xff);
            bValue[2] = (byte)((ulData >> 16) & 0xff);
            bValue[3] = (byte)((ulData >> 24) & 0xff);

            // The second initial value goes into bytes 4 to 7 in the same byte order.
            ulData = Convert.ToUInt32(m_strInitialValue2[iCh, iColumn]);
            bValue[4] = (byte)(ulData & 0xff);
            bValue[5] = (byte)((ulData >> 8) & 0xff);
            bValue[6] = (byte)((ulData >> 16) & 0xff);
            bValue[7] = (byte)((ulData >> 24) & 0xff);

            return bValue;
        }
    }
}
