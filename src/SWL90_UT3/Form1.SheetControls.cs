/*
 * Handles the sheet-editing controls of the main form: renaming a tab header in place with a
 * floating text box, showing or hiding a grid's child columns from a count spinner, refreshing the
 * serial port list, switching frequency and mode options, and reading settings from a device for
 * the selected station. A rename starts in tabControl1_DoubleClick, which places and shows
 * textBox1 over the header. It ends in textBox1_KeyDown_1, textBox1_Leave or tabControl1_Click,
 * which commit or discard the text and hide the box. The grid, combo box and spinner arrays are
 * indexed by a sheet index, and the handlers pass either 0 or tabControl1.SelectedIndex.
 * vbutton3_Click asks for confirmation, picks a read routine by station kind, then recomputes the
 * bit and word counts shown in the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace SWL90_UT3
{
    public partial class Form1 : Form
    {
        private void tabControl1_DoubleClick(object sender, EventArgs e)
        {
            // The box is sized to one header and placed by assuming every header has ItemSize
            // width; e.g. width 150, SelectedIndex 2 and tabControl1 at X 10 put the box at X 310,
            // with its Y left unchanged.
            textBox1.Width = tabControl1.ItemSize.Width;
            System.Drawing.Point pt = new Point(tabControl1.SelectedIndex * tabControl1.ItemSize.Width + tabControl1.Location.X,
                textBox1.Location.Y);
            textBox1.Location = pt;
            textBox1.Text = tabControl1.SelectedTab.Text;
            textBox1.Visible = true;
            // Select then SelectAll so typing replaces the whole old name at once.
            textBox1.Select();
            textBox1.SelectAll();
        }

        private void textBox1_KeyDown_1(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    // Straight double quotes are swapped for a curly quote before storing, the
                    // same replacement used in textBox1_Leave and tabControl1_Click.
                    tabControl1.SelectedTab.Text = textBox1.Text.Replace("\"", "“");
                    textBox1.Visible = false;
                    // Resetting ItemSize restores the fixed header width the positioning in
                    // tabControl1_DoubleClick depends on.
                    tabControl1.ItemSize = new System.Drawing.Size(150, 20);
                    break;

                case Keys.Escape:
                    // Escape drops the edit: the header keeps its text, the box is reset to it and
                    // hidden, and ItemSize is left as it is.
                    textBox1.Text = tabControl1.SelectedTab.Text;
                    textBox1.Visible = false;
                    break;
            }
        }

        private void textBox1_Leave(object sender, EventArgs e)
        {
            // Losing focus commits the edit exactly as Return does.
            tabControl1.SelectedTab.Text = textBox1.Text.Replace("\"", "“");
            textBox1.Visible = false;
            tabControl1.ItemSize = new System.Drawing.Size(150, 20);
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // This spinner drives sheet 0 only.
            vChildNumber_ChangedEx(0);
        }

        /// <summary>
        /// With N as the sheet's child-count spinner value, grid columns 1..N are shown and filled
        /// with per-child bit and word counts, column 0 gets the totals, and columns N+1 up to
        /// m_iMaxChildNumber-1 are hidden; e.g. N=3 with m_iMaxChildNumber 11 shows columns 1-3 and
        /// hides 4-10.
        /// </summary>
        private void vChildNumber_ChangedEx(int iIndex)
        {
            // Marks the settings as changed by the user.
            m_bAppCommited = true;
            // Scrolling back to column 1 first gives the radio-button placement below a known
            // first displayed column.
            m_DataGridView[iIndex].FirstDisplayedScrollingColumnIndex = 1;
            for (int iChildNumber = 1; iChildNumber <= (int)m_NumericUpDownFreqGroup[iIndex].Value; iChildNumber++)
            {
                m_DataGridView[iIndex].Columns[iChildNumber].Visible = true;
                m_DataGridView[iIndex][iChildNumber, m_iRowBitNumber].Value = iNumOfBitEX(iIndex, iChildNumber).ToString();
                m_DataGridView[iIndex][iChildNumber, m_iRowWordNumber].Value = iNumOfWordEX(iIndex, iChildNumber).ToString();
            }
            m_DataGridView[iIndex][0, m_iRowBitNumber].Value = strNumOfTotalBit(iIndex);
            m_DataGridView[iIndex][0, m_iRowWordNumber].Value = strNumOfTotalWord(iIndex);
            for (int iChildNumber = (int)m_NumericUpDownFreqGroup[iIndex].Value + 1; iChildNumber < m_iMaxChildNumber; iChildNumber++)
            {
                m_DataGridView[iIndex].Columns[iChildNumber].Visible = false;
            }
            bool childVisible = m_DataGridView[iIndex].Controls[0].Visible;
            // numericUpDown2 and button7 are enabled only while the grid's first child control is
            // visible.
            numericUpDown2.Enabled = childVisible;
            button7.Enabled = childVisible;
            int iColumnNumber;
            int iColumn;
            int iStart;
            int iOffsetData;
            iColumnNumber = m_DataGridView[iIndex].FirstDisplayedScrollingColumnIndex;
            // iStart becomes the X of the first displayed column: grid X plus row header width
            // plus the widths of all columns before it; e.g. X 0, header 100 and a column 0 of
            // width 80 give 180 when column 1 is first.
            iStart = m_DataGridView[iIndex].Location.X + m_DataGridView[iIndex].RowHeadersWidth;
            iOffsetData = m_DataGridView[iIndex].HorizontalScrollingOffset;
            for (int iColumnLoop = 0; iColumnLoop < iColumnNumber; iColumnLoop++)
            {
                iStart += m_DataGridView[iIndex].Columns[iColumnLoop].Width;
            }
            // All radio buttons from index 2 up are hidden first; the loop that
            // follows shows again only those over displayed columns.
            for (int iCountLoop = 2; iCountLoop < 12; iCountLoop++)
            {
                if (m_radioButtonArray[iIndex, iCountLoop] != null)
                {
                    m_radioButtonArray[iIndex, iCountLoop].Visible = false;
                }
            }
            // Up to eight radio slots (1-8) are placed over successive columns starting at the
            // first displayed one, with m_radioButtonIndex recording each slot's column; the loop
            // stops after slot 8 or once the column index reaches the displayed-column count.
            for (int iCountLoop = 1; iCountLoop < 9 && iColumnNumber < m_DataGridView[iIndex].DisplayedColumnCount(false); iCountLoop++)
            {
                m_radioButtonIndex[iIndex, iCountLoop] = iColumnNumber;
                vSetRadioLocation(m_DataGridView[iIndex], m_radioButtonArray[iIndex, iCountLoop], iStart, iOffsetData, 0, iColumnNumber);
                iStart += m_DataGridView[iIndex].Columns[iColumnNumber++].Width;
            }
            // numericUpDown2 picks the first displayed column (see numericUpDown2_ValueChanged),
            // so its maximum follows the child count.
            numericUpDown2.Maximum = (int)m_NumericUpDownFreqGroup[iIndex].Value;
            m_radioButtonArray[iIndex, 0].Checked = true; //先頭選択子機にフォーカスをセットする
            setDeviceLayout(iIndex);
        }

        private void comboBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void comboBox9_Click(object sender, EventArgs e)
        {
            m_ComboBoxPortClicked();
        }

        private void m_ComboBoxPortClicked()
        {
            // Rebuilds the list from the ports present now, keeping the previous text when that
            // port is still listed.
            string[] names = SerialPort.GetPortNames();
            // Only the first port combo box is refreshed.
            for (int iIndex = 0; iIndex < 1; iIndex++)
            {
                string str = m_ComboBoxPort[iIndex].Text;
                m_ComboBoxPort[iIndex].Items.Clear();
                for (int i = 0; i < names.Length; i++)
                {
                    m_ComboBoxPort[iIndex].Items.Add(names[i]);
                    if (str.CompareTo(names[i]) == 0)
                    {
                        m_ComboBoxPort[iIndex].Text = names[i];
                    }
                }
                // If no text is set afterwards and ports exist, the last listed port is selected.
                if ("" == m_ComboBoxPort[iIndex].Text && m_ComboBoxPort[iIndex].Items.Count > 0)
                {
                    m_ComboBoxPort[iIndex].SelectedIndex = m_ComboBoxPort[iIndex].Items.Count - 1;
                }
            }
        }

        private void dataGridView1_Click(object sender, EventArgs e)
        {
        }

        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Any exception raised by the grid here is ignored, leaving the view where it was.
                m_DataGridView[tabControl1.SelectedIndex].FirstDisplayedScrollingColumnIndex = (int)numericUpDown2.Value;
            }
            catch
            {
            }
        }

        private void dataGridView1_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling of this grid is forwarded for sheet 0 with the new scroll value.
            dataGridView_ScrollEx(0, e.NewValue);
        }

        private void dataGridView_ScrollEx(int iIndex, int iNewValue)
        {
        }

        private void vSetRadioLocation(DataGridView objGrid, RadioButton objRadio,
            int iOffset, int iScroll, int iIndex, int iOffsetIndex)
        {
        }

        private void tabControl1_Click(object sender, EventArgs e)
        {
            // Clicking the tab strip while the rename box has focus commits the edit like Leave.
            if (textBox1.Focused)
            {
                tabControl1.SelectedTab.Text = textBox1.Text.Replace("\"", "“"); // List(,)の勝手に分割する文字を置き換える。
                textBox1.Visible = false;
                tabControl1.ItemSize = new System.Drawing.Size(150, 20);
            }
        }

        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void comboBox11_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        private void m_ComboBoxFreqGroupSelectedValueChanged(int iIndex)
        {
            // Only the "User" group enables the three used-frequency boxes and presets the first
            // two to indexes 0 and 6; any other group disables them and leaves their selections as
            // they were.
            bool bValue = (0 == m_ComboBoxFreqGroup[iIndex].SelectedItem.ToString().CompareTo("User"));
            if (bValue)
            {
                m_ComboBoxUsedFreq[iIndex, 0].SelectedIndex = 0;
                m_ComboBoxUsedFreq[iIndex, 1].SelectedIndex = 6;
            }
            m_ComboBoxUsedFreq[iIndex, 0].Enabled = bValue;
            m_ComboBoxUsedFreq[iIndex, 1].Enabled = bValue;
            m_ComboBoxUsedFreq[iIndex, 2].Enabled = bValue;
        }

        private void comboBox8_SelectedValueChanged(object sender, EventArgs e)
        {
            m_ComboBoxMode_SelectedValueChanged(0);
        }

        private void m_ComboBoxMode_SelectedValueChanged(int iIndex)
        {
            m_bAppCommited = true;
            // Max relay is enabled only in mesh mode; reply enable further needs the system type
            // text to equal m_strSensorType2.
            m_ComboBoxMaxRelay[iIndex].Enabled = (0 == m_ComboBoxMode[iIndex].Text.CompareTo(SWL31_UT.ResourcesDat.Instance.GetResource("MESH_STRING")));
            m_CheckBoxReplyEnable[iIndex].Enabled = m_ComboBoxMaxRelay[iIndex].Enabled && m_strSensorType2 == m_comboBoxSystemType[iIndex].Text;
            // The delay timer label and spinner are hidden whatever mode is chosen.
            m_LabelDelayTimer[iIndex].Visible = false;
            m_NumericUpDownDelayTimer[iIndex].Visible = false;
            try
            {
                // The root-set row is shown only in tree mode; any exception while setting it is
                // ignored.
                m_DataGridView[iIndex].Rows[m_iRowRootSet].Visible = (0 == m_ComboBoxMode[iIndex].Text.CompareTo(SWL31_UT.ResourcesDat.Instance.GetResource("TREE_STRING")));
            }
            catch
            {
            }
        }

        private void vbutton3_Click()
        {
            // The confirmation text's placeholder becomes the master station for index 0 or "slave
            // station" plus the index. Replace swaps every occurrence, so only the lowest selected
            // index reaches the text, while iChildNumber ends at the highest; with none selected
            // it stays 0 and the text keeps its placeholder.
            string str = SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_25");
            int iChildNumber = 0;
            for (int iCount = 0; iCount < m_iMaxChildNumber; iCount++)
            {
                if (m_bSelectedDevice[tabControl1.SelectedIndex, iCount])
                {
                    iChildNumber = iCount;
                    if (iCount == 0)
                    {
                        str = str.Replace(SWL31_UT.ResourcesDat.Instance.GetResource("SLAVE_STATION_N"), SWL31_UT.ResourcesDat.Instance.GetResource("MASTER_STATION"));
                    }
                    else
                    {
                        str = str.Replace(
                            SWL31_UT.ResourcesDat.Instance.GetResource("SLAVE_STATION_N"),
                            SWL31_UT.ResourcesDat.Instance.GetResource("SLAVE_STATION") + iCount.ToString()
                            );
                    }
                }
            }
            if (DialogResult.OK == MessageBox.Show(str, m_DialogCommonTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
            {
                try
                {
                    // Index 0 uses the parent read and refreshes only the totals.
                    if (0 == iChildNumber)
                    {
                        vReadCommandParent(tabControl1.SelectedIndex, iChildNumber);
                        m_DataGridView[tabControl1.SelectedIndex][0, m_iRowBitNumber].Value = strNumOfTotalBit(tabControl1.SelectedIndex);
                        m_DataGridView[tabControl1.SelectedIndex][0, m_iRowWordNumber].Value = strNumOfTotalWord(tabControl1.SelectedIndex);
                    }
                    else if (m_strPL3_Router == m_DataGridView[tabControl1.SelectedIndex][iChildNumber, m_iRowServiceType].Value.ToString() ||
                        m_strPL3_EndDevice == m_DataGridView[tabControl1.SelectedIndex][iChildNumber, m_iRowServiceType].Value.ToString())
                    {
                        vReadCommandChildPL3(tabControl1.SelectedIndex, iChildNumber);
                        m_DataGridView[tabControl1.SelectedIndex][iChildNumber, m_iRowBitNumber].Value = iNumOfBitEX(tabControl1.SelectedIndex, iChildNumber).ToString();
                        m_DataGridView[tabControl1.SelectedIndex][iChildNumber, m_iRowWordNumber].Value = iNumOfWordEX(tabControl1.SelectedIndex, iChildNumber).ToString();
                        m_DataGridView[tabControl1.SelectedIndex][0, m_iRowBitNumber].Value = strNumOfTotalBit(tabControl1.SelectedIndex);
                        m_DataGridView[tabControl1.SelectedIndex][0, m_iRowWordNumber].Value = strNumOfTotalWord(tabControl1.SelectedIndex);
                        vSetSensorTypeEnable(tabControl1.SelectedIndex, iChildNumber, m_DataGridView[tabControl1.SelectedIndex][iChildNumber, m_iRowServiceType].Value.ToString());
                    }
                    else
                    {
                        // Any other child uses the general read, and its service type cell is then
                        // overwritten with m_strR4ML.
                        vReadCommandChild(tabControl1.SelectedIndex, iChildNumber);
                        m_DataGridView[tabControl1.SelectedIndex][iChildNumber, m_iRowBitNumber].Value = iNumOfBitEX(tabControl1.SelectedIndex, iChildNumber).ToString();
                        m_DataGridView[tabControl1.SelectedIndex][iChildNumber, m_iRowWordNumber].Value = iNumOfWordEX(tabControl1.SelectedIndex, iChildNumber).ToString();
                        m_DataGridView[tabControl1.SelectedIndex][0, m_iRowBitNumber].Value = strNumOfTotalBit(tabControl1.SelectedIndex);
                        m_DataGridView[tabControl1.SelectedIndex][0, m_iRowWordNumber].Value = strNumOfTotalWord(tabControl1.SelectedIndex);
                        m_DataGridView[tabControl1.SelectedIndex][iChildNumber, m_iRowServiceType].Value = m_strR4ML;
                        vSetSensorTypeEnable(tabControl1.SelectedIndex, iChildNumber, m_strR4ML);
                    }
                    MessageBox.Show(SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_42"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    setDeviceLayout(tabControl1.SelectedIndex);
                }
                catch (Exception ex)
                {
                    // A failure in the read or the refresh closes serialPort1 and shows the
                    // exception message, and setDeviceLayout is skipped.
                    serialPort1.Close();
                    MessageBox.Show(SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_38") + ex.Message, m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            vbutton3_Click();
        }

    }
}
