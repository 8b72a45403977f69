/*
 * Validates cell edits in the per-tab settings grids and routes the events of the numbered grids,
 * combo boxes, radio buttons, spinners and scroll bars to shared handlers that take a tab index.
 * Grid events from dataGridView1 to dataGridView5 pass 0 to 4, and the other controls pass 1 to 4.
 * The validating handler picks a check by row. On a bad value it shows a resource message and sets
 * e.Cancel, which keeps focus in the cell. It also sets m_bAppCommited to record that settings
 * were edited. The file also covers tab switching, frequency-group list building and sending a
 * test command over serialPort1.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Timers;
using System.Management;
using SWL31_UT;


namespace SWL90_UT3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Chooses a check by e.RowIndex. The row constants must be compile-time constants to serve
        /// as case labels. Every cell lookup goes through tabControl1.SelectedIndex, so this
        /// assumes the grid being edited belongs to the selected tab. Rows 0, 1 and 3 do nothing
        /// and leave m_bAppCommited unchanged. Any row with no case of its own sets the flag
        /// without checking the value. The order of the case labels does not matter, even though
        /// default sits before the last three.
        /// </summary>
        private void m_DataGridView_CellValidating(int iIndex, DataGridViewCellValidatingEventArgs e)
        {
            switch (e.RowIndex)
            {
                // Accepts whole numbers from 0 to 250 inclusive. For example, "250" passes, while
                // "251" and "-1" are rejected. Empty or non-numeric text makes int.Parse throw,
                // and the catch shows the same message.
                case m_iRowError2Timeout:
                    m_bAppCommited = true;
                    #region ErrorTimeout2
                    // Any exception in this block ends in the catch below, including ToString on a
                    // null formatted value.
                    try
                    {
                        string strTestInt = e.FormattedValue.ToString();
                        int iTemp = int.Parse(strTestInt);
                        if (iTemp < 0 || 250 < iTemp)
                        {
                            MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_26"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                        }
                    }
                    catch
                    {
                        MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_26"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cancel = true;
                    }
                    #endregion
                    break;
                // Accepts a number from 0 up to m_TimeOutMax inclusive.
                case m_iRowErrorTimeout:
                    m_bAppCommited = true;
                    #region ErrorTimeout
                    try
                    {
                        string strTestInt = e.FormattedValue.ToString();
                        float fTemp = float.Parse(strTestInt);
                        // float.Parse follows the current culture, so a comma could be read as a
                        // group or decimal separator. The IndexOf test rejects any text with a
                        // comma regardless. For example, "1,5" is refused even in a culture that
                        // would parse it as 15 or 1.5.
                        if (fTemp < 0 || m_TimeOutMax < fTemp || -1 != strTestInt.IndexOf(","))
                        {
                            MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_6"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                        }
                    }
                    catch
                    {
                        MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_6"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cancel = true;
                    }
                    #endregion
                    break;
                // Column 0 is skipped. The address must be exactly 8 characters of text and parse
                // to a non-negative int, so "00012345" passes and "-1234567", which is 8
                // characters long, is refused by iTemp < 0.
                case m_iRowDeviceAddress:
                    m_bAppCommited = true;
                    #region DeviceAdress
                    try
                    {
                        if (0 != e.ColumnIndex)
                        {
                            string strTestInt = e.FormattedValue.ToString();
                            int iTemp = int.Parse(strTestInt);
                            // The length test counts the characters typed, not the digits of the
                            // value. Leading zeros therefore count toward the 8.
                            if ((8 != strTestInt.Length) || (iTemp < 0))
                            {
                                MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_4"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                e.Cancel = true;
                            }
                            else if (false == e.Cancel)
                            {
                                // Takes the address divided by 100000 as a network number and
                                // falls back to 1 outside 1..254. For example, "01234567" gives
                                // 1234567 / 100000 = 12. "25512345" gives 255, which becomes 1,
                                // and "00012345" gives 0, which also becomes 1.
                                int i = iTemp / 100000;
                                if ((0 == i) || (254 < i))
                                {
                                    i = 1;
                                }
                                // Reads the network-number cell in the same column. A null value
                                // counts as empty.
                                string strNetwork = (null == m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowNetworkNumber].Value) ? "" : m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowNetworkNumber].Value.ToString();
                                // The derived number is written only into an empty network cell,
                                // so a number the user already entered is never overwritten.
                                if (0 == strNetwork.Length)
                                {
                                    m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowNetworkNumber].Value = i;
                                }
                            }
                        }
                    }
                    catch
                    {
                        // Reached when parsing fails. Empty text makes int.Parse throw but is not
                        // reported, so clearing the address cell is accepted.
                        string strTestInt = e.FormattedValue.ToString();
                        if (0 != strTestInt.Length)
                        {
                            MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_4"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                        }
                    }
                    #endregion
                    break;
                // Column 0 is skipped. The number must be 1 to 254 with at most 3 characters. It
                // must also differ from every other network number in the columns in use on this
                // tab.
                case m_iRowNetworkNumber:
                    m_bAppCommited = true;
                    #region NetworkNumber
                    try
                    {
                        if (0 != e.ColumnIndex)
                        {
                            string strTestInt = e.FormattedValue.ToString();
                            int iTemp = int.Parse(strTestInt);
                            // The length test rejects padded text such as "0001" even though its
                            // value, 1, is in range.
                            if (3 < strTestInt.Length || (iTemp <= 0) || (254 < iTemp))
                            {
                                MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_17"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                e.Cancel = true;
                            }
                            else
                            {
                                // Scans columns 1 to N, where N is the tab's group count from
                                // m_NumericUpDownFreqGroup. The e.Cancel condition stops the scan
                                // at the first clash, so only one message appears.
                                for (int i = 0; i < m_NumericUpDownFreqGroup[tabControl1.SelectedIndex].Value && false == e.Cancel; i++)
                                {
                                    // Skips the column being edited and empty cells. Cells whose
                                    // text does not parse as an int are also ignored by TryParse
                                    // below.
                                    if (((i + 1) != e.ColumnIndex) && (null != m_DataGridView[tabControl1.SelectedIndex][(i + 1), m_iRowNetworkNumber].Value))
                                    {
                                        string strNetwork = m_DataGridView[tabControl1.SelectedIndex][(i + 1), m_iRowNetworkNumber].Value.ToString();
                                        int iNetworkNum = 0;
                                        // A clash means the same value in another column. For
                                        // example, with N = 3, typing 5 in column 2 while column 3
                                        // holds "5" is refused. The message includes column 3's
                                        // frequency channel.
                                        if ((int.TryParse(strNetwork, out iNetworkNum)) && (iNetworkNum == iTemp))
                                        {
                                            MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_15") + m_DataGridView[tabControl1.SelectedIndex][(i + 1), m_iRowFrequencyChannel].Value.ToString() + ResourcesDat.Instance.GetResource("MESSAGE_9"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            e.Cancel = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        // As with the device address, an empty entry is accepted without a
                        // message, so the cell can be cleared.
                        string strTestInt = e.FormattedValue.ToString();
                        if (0 != strTestInt.Length)
                        {
                            MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_17"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                        }
                    }
                    #endregion
                    break;
                // Only columns after 0 are checked, and only they set m_bAppCommited. The value
                // must be minutes and seconds as checked by bCheckMinute_Second.
                case m_iRowSendInterval:
                    #region Time
                    if (0 < e.ColumnIndex)
                    {
                        string strTestInt = e.FormattedValue.ToString();
                        // For example, "1:30" passes as 90 seconds and "0:59" fails because it is
                        // under a minute.
                        if (!(bCheckMinute_Second(strTestInt)))
                        {
                            MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_51"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                        }
                        m_bAppCommited = true;
                    }
                    #endregion
                    break;
                case m_iRowIODelay:
                    #region IODelay
                    if (0 < e.ColumnIndex)
                    {
                        string strTestInt = e.FormattedValue.ToString();
                        // The IO delay is checked only when the column's service type equals
                        // m_strR4ML. For any other service type, an empty one included, the value
                        // is not checked and the form is not marked as changed.
                        if (m_strR4ML == Convert.ToString(m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowServiceType].Value))
                        {
                            if (!(bCheckMinute_Second2(strTestInt)))
                            {
                                MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_43"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                e.Cancel = true;
                            }
                            m_bAppCommited = true;
                        }
                    }
                    #endregion
                    break;
                case m_iRowTempOffset:
                    #region TempOffset
                    // Checks and flags the edit only for columns after 0 whose service-type cell
                    // holds one of the six listed types. For any other type, or an empty one, the
                    // offset is neither checked nor marked as changed.
                    if ((0 < e.ColumnIndex) &&
                        (null != m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowServiceType].Value) &&
                        ((m_strSN001_Router == m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowServiceType].Value.ToString()) ||
                            (m_strSN001_EndDevice == m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowServiceType].Value.ToString()) ||
                            (m_strSN001_EndDeviceSystem == m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowServiceType].Value.ToString()) ||
                            (m_strSN001_RouterSystem == m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowServiceType].Value.ToString()) ||
                            (m_strPL3_Router == m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowServiceType].Value.ToString()) ||
                            (m_strPL3_EndDevice == m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowServiceType].Value.ToString())))
                    {
                        // Accepts -99.9 to 99.9 inclusive. Text that fails to parse shows the same
                        // message through the catch.
                        try
                        {
                            string strTestInt = e.FormattedValue.ToString();
                            float fTempOffset = float.Parse(strTestInt);
                            // The bounds are parsed from text, so they follow the same culture
                            // rules as the input.
                            if (fTempOffset < float.Parse("-99.9") || float.Parse("99.9") < fTempOffset)
                            {
                                MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_18"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                e.Cancel = true;
                            }
                        }
                        catch
                        {
                            MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_18"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                        }
                        // Set even when the value was rejected, so any checked edit attempt on
                        // this row marks the form as changed.
                        m_bAppCommited = true;
                    }
                    #endregion
                    break;
                case m_iRowHumidOffset:
                    #region HumidOffset
                    // Uses the same six service types and the same column gate as the
                    // temperature-offset row above.
                    if ((0 < e.ColumnIndex) &&
                        (null != m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowServiceType].Value) &&
                        ((m_strSN001_Router == m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowServiceType].Value.ToString()) ||
                            (m_strSN001_EndDevice == m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowServiceType].Value.ToString()) ||
                            (m_strSN001_EndDeviceSystem == m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowServiceType].Value.ToString()) ||
                            (m_strSN001_RouterSystem == m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowServiceType].Value.ToString()) ||
                            (m_strPL3_Router == m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowServiceType].Value.ToString()) ||
                            (m_strPL3_EndDevice == m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowServiceType].Value.ToString())))
                    {
                        try
                        {
                            string strTestInt = e.FormattedValue.ToString();
                            float fHumidOffset = float.Parse(strTestInt);
                            // Same -99.9 to 99.9 range as the temperature row, but with a different
                            // message.
                            if (fHumidOffset < float.Parse("-99.9") || float.Parse("99.9") < fHumidOffset)
                            {
                                MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_28"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                e.Cancel = true;
                            }
                        }
                        catch
                        {
                            MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_28"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                        }
                        // As with the temperature row, the flag is set whether or not the value
                        // passed.
                        m_bAppCommited = true;
                    }
                    #endregion
                    break;
                // Rows not handled above are accepted as typed and only mark the form as changed.
                default:
                    m_bAppCommited = true;
                    break;
                case 0:
                    break;
                case 1:
                    break;
                case 3:
                    break;
            }
        }
        /// <summary>
        /// Returns true only for "minutes:seconds" with minutes 0..99, seconds 0..59 and a total of
        /// 60 to 5999 seconds. For example, "1:00" gives 60 and passes, "99:59" gives 99*60+59 =
        /// 5999 and passes, and "0:45" gives 45 and fails.
        /// </summary>
        private bool bCheckMinute_Second(string strTarget)
        {
            bool bRet = false;
            string[] splitChar;
            // StringSplitOptions.None keeps empty parts. ":30" splits into "" and "30", and the
            // empty part then fails TryParse. "1:2:3" gives three parts and fails the count check.
            splitChar = strTarget.Split(new string[] { ":" }, StringSplitOptions.None);
            int iMinute = 0;
            int iSecond = 0;
            int iSecond2 = 0;
            if (2 == splitChar.Length)
            {
                if (int.TryParse(splitChar[0], out iMinute) &&
                    int.TryParse(splitChar[1], out iSecond))
                {
                    // Seconds above 59 are refused even if the total would be in range, so "0:90"
                    // fails rather than being read as 1:30.
                    if ((0 <= iSecond) && (iSecond < 60) && 
                        (0 <= iMinute) && (iMinute < 100))
                    {
                        iSecond2 = iSecond + iMinute * 60;
                        if ((60 <= iSecond2) && (iSecond2 <= 5999))
                        {
                            bRet = true;
                        }
                        else
                        {
                            bRet = false;
                        }
                    }
                    else
                    {
                        bRet = false;
                    }
                }
                else
                {
                    bRet = false;
                }
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// Returns true only for a whole number of seconds from 0 to 60 inclusive. "60" passes,
        /// "61" fails, and "1:00" fails because it does not parse as an int.
        /// </summary>
        private bool bCheckMinute_Second2(string strTarget)
        {
            int iSecond = 0;
            bool bRet = int.TryParse(strTarget, out iSecond);
            if (bRet)
            {
                bRet = ((0 <= iSecond) && (60 >= iSecond) ? true : false);
            }
            return bRet;
        }
        /// <summary>
        /// The first grid passes index 0. The other four validating handlers below pass 1 to 4.
        /// </summary>
        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            m_DataGridView_CellValidating(0, e);
        }
        /// <summary>
        /// Starts editing with the text selected, then opens the drop-down list. When the clicked
        /// cell is not a combo-box cell, the as cast yields null. Setting DroppedDown then throws,
        /// and the empty catch swallows it, so the cell still enters edit mode without a list.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                dataGridView1.BeginEdit(true);
                DataGridViewComboBoxEditingControl combo = dataGridView1.EditingControl as DataGridViewComboBoxEditingControl;
                combo.DroppedDown = true;
            }
            catch
            { }
        }
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The four spinners pass tab indexes 1 to 4 to one shared handler.
        /// </summary>
        private void numericUpDown3_ValueChanged(object sender, EventArgs e)
        {
            vChildNumber_ChangedEx(1);
        }
        private void numericUpDown4_ValueChanged(object sender, EventArgs e)
        {
            vChildNumber_ChangedEx(2);
        }
        private void numericUpDown5_ValueChanged(object sender, EventArgs e)
        {
            vChildNumber_ChangedEx(3);
        }
        private void numericUpDown6_ValueChanged(object sender, EventArgs e)
        {
            vChildNumber_ChangedEx(4);
        }
        /// <summary>
        /// Shows radioButton15 and nothing else.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            radioButton15.Visible = true;
        }
        /// <summary>
        /// Each grid passes its tab index, 1 to 4, and the new scroll position to one shared
        /// handler.
        /// </summary>
        private void dataGridView2_Scroll(object sender, ScrollEventArgs e)
        {
            dataGridView_ScrollEx(1, e.NewValue);
        }
        private void dataGridView3_Scroll(object sender, ScrollEventArgs e)
        {
            dataGridView_ScrollEx(2, e.NewValue);
        }
        private void dataGridView4_Scroll(object sender, ScrollEventArgs e)
        {
            dataGridView_ScrollEx(3, e.NewValue);
        }
        private void dataGridView5_Scroll(object sender, ScrollEventArgs e)
        {
            dataGridView_ScrollEx(4, e.NewValue);
        }
        /// <summary>
        /// Does nothing when raised.
        /// </summary>
        private void comboBox13_SelectedValueChanged(object sender, EventArgs e)
        {
            
        }
        private void comboBox22_SelectedValueChanged(object sender, EventArgs e)
        {
            
        }
        private void comboBox31_SelectedValueChanged(object sender, EventArgs e)
        {
            
        }
        private void comboBox40_SelectedValueChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// The four mode combo boxes pass tab indexes 1 to 4 to one shared handler.
        /// </summary>
        private void comboBox14_SelectedValueChanged(object sender, EventArgs e)
        {
            m_ComboBoxMode_SelectedValueChanged(1);
        }

        private void comboBox23_SelectedValueChanged(object sender, EventArgs e)
        {
            m_ComboBoxMode_SelectedValueChanged(2);
        }

        private void comboBox32_SelectedValueChanged(object sender, EventArgs e)
        {
            m_ComboBoxMode_SelectedValueChanged(3);
        }

        private void comboBox41_SelectedValueChanged(object sender, EventArgs e)
        {
            m_ComboBoxMode_SelectedValueChanged(4);
        }
        private void dataGridView5_SelectionChanged(object sender, EventArgs e)
        {
            
        }
        private void dataGridView4_SelectionChanged(object sender, EventArgs e)
        {
            
        }
        private void dataGridView3_SelectionChanged(object sender, EventArgs e)
        {
            
        }
        private void dataGridView2_SelectionChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// CheckedChanged fires both for the button being checked and for the one being unchecked
        /// in its group. The Checked test makes only the newly checked button call
        /// vCheckRadioState. The first index of m_radioButtonIndex is the tab and the second is the
        /// button's position: 0 to 6 on tab 1, and 0 to 9 on tabs 2 to 4.
        /// </summary>
        private void radioButton13_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton13.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[1, 0], 1);
            }
        }
        private void radioButton14_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton14.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[1, 1], 1);
            }
        }
        private void radioButton15_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton15.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[1, 2], 1);
            }
        }
        private void radioButton16_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton16.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[1, 3], 1);
            }
        }
        private void radioButton17_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton17.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[1, 4], 1);
            }
        }
        private void radioButton18_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton18.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[1, 5], 1);
            }
        }
        private void radioButton19_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton19.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[1, 6], 1);
            }
        }
        /// <summary>
        /// Tab 2 uses row 2 of m_radioButtonIndex, with positions 0 to 9.
        /// </summary>
        private void radioButton25_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton25.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[2, 0], 2);
            }
        }

        private void radioButton26_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton26.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[2, 1], 2);
            }
        }

        private void radioButton27_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton27.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[2, 2], 2);
            }
        }

        private void radioButton28_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton28.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[2, 3], 2);
            }
        }

        private void radioButton29_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton29.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[2, 4], 2);
            }
        }

        private void radioButton30_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton30.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[2, 5], 2);
            }
        }

        private void radioButton31_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton31.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[2, 6], 2);
            }
        }

        private void radioButton32_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton32.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[2, 7], 2);
            }
        }

        private void radioButton33_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton33.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[2, 8], 2);
            }
        }

        private void radioButton34_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton34.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[2, 9], 2);
            }
        }
        /// <summary>
        /// Tab 3 uses row 3 of m_radioButtonIndex, with positions 0 to 9.
        /// </summary>
        private void radioButton37_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton37.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[3, 0], 3);
            }
        }

        private void radioButton38_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton38.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[3, 1], 3);
            }
        }

        private void radioButton39_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton39.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[3, 2], 3);
            }
        }

        private void radioButton40_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton40.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[3, 3], 3);
            }
        }

        private void radioButton41_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton41.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[3, 4], 3);
            }
        }

        private void radioButton42_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton42.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[3, 5], 3);
            }
        }

        private void radioButton43_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton43.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[3, 6], 3);
            }
        }

        private void radioButton44_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton44.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[3, 7], 3);
            }
        }

        private void radioButton45_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton45.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[3, 8], 3);
            }
        }

        private void radioButton46_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton46.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[3, 9], 3);
            }
        }
        /// <summary>
        /// Tab 4 uses row 4 of m_radioButtonIndex, with positions 0 to 9.
        /// </summary>
        private void radioButton49_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton49.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[4, 0], 4);
            }
        }

        private void radioButton50_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton50.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[4, 1], 4);
            }
        }

        private void radioButton51_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton51.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[4, 2], 4);
            }
        }

        private void radioButton52_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton52.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[4, 3], 4);
            }
        }

        private void radioButton53_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton53.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[4, 4], 4);
            }
        }

        private void radioButton54_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton54.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[4, 5], 4);
            }
        }

        private void radioButton55_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton55.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[4, 6], 4);
            }
        }

        private void radioButton56_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton56.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[4, 7], 4);
            }
        }

        private void radioButton57_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton57.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[4, 8], 4);
            }
        }

        private void radioButton58_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton58.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[4, 9], 4);
            }
        }
        /// <summary>
        /// All four port combo boxes call the same handler with no tab index.
        /// </summary>
        private void comboBox48_Click(object sender, EventArgs e)
        {
            m_ComboBoxPortClicked();
        }
        private void comboBox49_Click(object sender, EventArgs e)
        {
            m_ComboBoxPortClicked();
        }
        private void comboBox50_Click(object sender, EventArgs e)
        {
            m_ComboBoxPortClicked();
        }
        private void comboBox51_Click(object sender, EventArgs e)
        {
            m_ComboBoxPortClicked();
        }
        /// <summary>
        /// Grids 2 to 5 pass tab indexes 1 to 4 to the shared content-click handler.
        /// </summary>
        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            m_DataGridView_CellContentClick(1, e);
        }
        private void dataGridView3_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            m_DataGridView_CellContentClick(2, e);
        }


        private void dataGridView4_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            m_DataGridView_CellContentClick(3, e);
        }



        private void dataGridView5_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            m_DataGridView_CellContentClick(4, e);
        }
        private void dataGridView5_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            m_DataGridView_CellValidating(4, e);
        }
        private void dataGridView4_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            m_DataGridView_CellValidating(3, e);
        }
        private void dataGridView3_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            m_DataGridView_CellValidating(2, e);
        }
        private void dataGridView2_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            m_DataGridView_CellValidating(1, e);
        }
        /// <summary>
        /// Runs on every tab switch. It refreshes the group-count limit, the enabled state of two
        /// controls and the per-column bit and word counts for the selected tab.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Limit Mode 
            // GetCommandLineArgs includes the program path as its first element, so a length above
            // 1 means at least one argument was given. In that case any tab other than 0 is
            // switched straight back.
            if (0 != tabControl1.SelectedIndex)
            {
                string[] commands = Environment.GetCommandLineArgs();
                if (1 < commands.Length)
                {
                    // Setting SelectedIndex back to 0 raises this event again, and that second
                    // call does the refresh for tab 0. The return stops the refresh for the
                    // refused tab.
                    tabControl1.SelectedIndex = 0;
                    return;
                }
            }
            #endregion
            // Caps numericUpDown2 at the selected tab's group count. For example, with a count of
            // 3 it cannot go above 3.
            numericUpDown2.Maximum = (int)m_NumericUpDownFreqGroup[tabControl1.SelectedIndex].Value;

            // numericUpDown2 and button7 are enabled only while the grid's first child control is
            // visible.
            bool bVisible = m_DataGridView[tabControl1.SelectedIndex].Controls[0].Visible;
            numericUpDown2.Enabled = bVisible;
            button7.Enabled = bVisible;

            #region Enable & Disable
            int idx = tabControl1.SelectedIndex;
            // Columns 1 to N, where N is the tab's group count, are made visible and get bit and
            // word counts written as text. Columns beyond N are not hidden here.
            for (int i = 1; i <= (int)m_NumericUpDownFreqGroup[idx].Value; i++)
            {
                m_DataGridView[idx].Columns[i].Visible = true;
                m_DataGridView[idx][i, m_iRowBitNumber].Value = iNumOfBitEX(idx, i).ToString();
                m_DataGridView[idx][i, m_iRowWordNumber].Value = iNumOfWordEX(idx, i).ToString();
            }
            // Column 0 holds the totals for the tab after the per-column counts have been written.
            m_DataGridView[idx][0, m_iRowBitNumber].Value = strNumOfTotalBit(idx);
            m_DataGridView[idx][0, m_iRowWordNumber].Value = strNumOfTotalWord(idx);
            #endregion
        }
        private void comboBox6_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Rebuilds the frequency-group list for tab iIndex. The number of "Gr." entries is the
        /// speed's maximum level divided by the used channel count, using integer division. "User"
        /// is always added last and selected.
        /// </summary>
        private void vSetFrequencyGroup(int iIndex)
        {
            try
            {
                // Indexed by the communication-speed combo's SelectedIndex, so only indexes 0 to 2
                // are valid.
                int[] maxLevel = { 15, 7, 5 };
                m_ComboBoxFreqGroup[iIndex].Items.Clear();
                // For example, speed index 0 gives 15, and with "2" channels 15 / 2 = 7 entries,
                // "Gr.1" to "Gr.7". Speed index 2 gives 5, and with 3 channels 5 / 3 = 1 entry.
                // The limit is re-evaluated on every pass but does not change during the loop.
                for (int i = 0; i < maxLevel[m_ComboBoxCommunicationSpeed[iIndex].SelectedIndex] / int.Parse(m_ComboBoxUsedFreqCh[iIndex].Text); i++)
                {
                    m_ComboBoxFreqGroup[iIndex].Items.Add("Gr." + (i + 1).ToString());
                }
                m_ComboBoxFreqGroup[iIndex].Items.Add("User");
                m_ComboBoxFreqGroup[iIndex].Text = "User";
                // With "User" selected, only the first used-frequency combo is enabled and the
                // other two are disabled.
                m_ComboBoxUsedFreq[iIndex, 0].Enabled = true;
                m_ComboBoxUsedFreq[iIndex, 1].Enabled = false;
                m_ComboBoxUsedFreq[iIndex, 2].Enabled = false;
            }
            catch
            { } // pass
        }
        private void comboBox19_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        private void comboBox15_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        private void comboBox28_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        private void comboBox24_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        private void comboBox37_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        private void comboBox33_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        private void comboBox46_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        private void comboBox42_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Same edit-and-drop-down behaviour as the first grid. Clicks on cells without a combo box
        /// are swallowed by the empty catch.
        /// </summary>
        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                dataGridView2.BeginEdit(true);
                DataGridViewComboBoxEditingControl combo = dataGridView2.EditingControl as DataGridViewComboBoxEditingControl;
                combo.DroppedDown = true;
            }
            catch
            { }
        }
        private void dataGridView3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                dataGridView3.BeginEdit(true);
                DataGridViewComboBoxEditingControl combo = dataGridView3.EditingControl as DataGridViewComboBoxEditingControl;
                combo.DroppedDown = true;
            }
            catch
            { }
        }
        private void dataGridView4_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                dataGridView4.BeginEdit(true);
                DataGridViewComboBoxEditingControl combo = dataGridView4.EditingControl as DataGridViewComboBoxEditingControl;
                combo.DroppedDown = true;
            }
            catch
            { }
        }
        private void dataGridView5_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                dataGridView5.BeginEdit(true);
                DataGridViewComboBoxEditingControl combo = dataGridView5.EditingControl as DataGridViewComboBoxEditingControl;
                combo.DroppedDown = true;
            }
            catch
            { }
        }
        /// <summary>
        /// Does nothing when raised.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
        }
        private void button10_Click(object sender, EventArgs e)
        {
        }
        private void button11_Click(object sender, EventArgs e)
        {
        }
        private void button12_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Sends test command iSelect through serialPort1 on the port chosen on tab iIndex, and
        /// reports the outcome in a message box.
        /// </summary>
        private void vTestButtonClicked(int iIndex, int iSelect)
        {
            // Set outside the try, so an exception here reaches the caller. SerialPort refuses a
            // new PortName while the port is open, so the port must be closed when this runs.
            serialPort1.PortName = m_ComboBoxPort[iIndex].Text;
            try
            {
                // On success the port is left as bSendTestComand left it. Only the failure and
                // exception paths close it here.
                if (bSendTestComand(iSelect))
                {
                    MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_41"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // A false result closes the port if it is open, so the next call can set
                    // PortName again.
                    MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_39"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (serialPort1.IsOpen)
                    {
                        serialPort1.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is appended to the resource message. The port is then closed
                // if it is open, as on the failure path.
                MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_40") + ex.Message, m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (serialPort1.IsOpen)
                {
                    serialPort1.Close();
                }
            }
        }
    }
}
