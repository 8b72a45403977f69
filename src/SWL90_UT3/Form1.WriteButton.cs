/*
 * Runs the write button: it validates the chosen device on the current tab, then writes its
 * settings and, for the master, also replaces the file given on the command line. The first
 * selected device decides the path. The master gets range checks, automatic filling of missing
 * display frequency numbers, a channel check against the first tab and a duplicate check. The
 * master is written through button2_ClickCallback and bWriteCommandParent, and a child through
 * bWriteCommandChildPL3 or bWriteCommandChild. Any failure restores the device's previous update
 * time. vMeasurementOffset either packs a numeric grid value into a command buffer or, when the
 * value is missing or unreadable, refills the grid value from the buffer.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using SWL31_UT;


namespace SWL90_UT3
{
    public partial class Form1 : Form
    {
        #region 「フォーム1」イベント

        #region Buttonの処理を呼ぶメソッド

        /// <summary>
        /// ボタン：書込み
        /// </summary>
        void button4_Click(object sender, EventArgs e)
        {
            // The handler holds no logic of its own, so the same write path can be started from
            // code by calling vbutton4_Click directly.
            vbutton4_Click();
        }

        #endregion

        #endregion

        #region 本番用処理

        #region 書込みボタンの処理

        /// <summary>
        /// Every check that fails shows a message, puts the offending cell into edit mode and
        /// returns before anything is written. The write itself runs only after the user confirms,
        /// or after the user has already agreed to automatic frequency numbering.
        /// </summary>
        private void vbutton4_Click()
        {
            // The confirmation text holds a station placeholder (SLAVE_STATION_N). The selection
            // loop below swaps it for the master name or for the child name plus its number.
            string strMessage = SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_24");
            int iSelectedRowIndex = 0;       // 選択行（0=親機1以上=子機）
            // This is set once the user answers Yes to automatic numbering, which also counts as
            // consent to write. When it is true, the final OK/Cancel confirmation is skipped.
            bool bMapRouteWrittenWarned = false;
            // 選択行を判断
            for (int i = 0; i < m_iMaxChildNumber; i++)
            {
                // Device index 0 is the master and 1 and up are children. A selected master does
                // not end the loop, but the first selected child ends it with a break. That
                // child's index is then the one that gets written.
                if (m_bSelectedDevice[tabControl1.SelectedIndex, i])
                {
                    iSelectedRowIndex = i;

                    // Only the master gets the bit and word count limit checks. A value that is
                    // empty or not an integer passes these checks unchecked.
                    if (i == 0)
                    {
                        strMessage = strMessage.Replace(SWL31_UT.ResourcesDat.Instance.GetResource("SLAVE_STATION_N"), SWL31_UT.ResourcesDat.Instance.GetResource("MASTER_STATION"));

                        #region 親機ビット、ワード数の範囲チェック
                        if (m_DataGridView[tabControl1.SelectedIndex][iSelectedRowIndex, m_iRowBitNumber].Value != null)
                        {
                            int iValue = 0;
                            if (int.TryParse(m_DataGridView[tabControl1.SelectedIndex][iSelectedRowIndex, m_iRowBitNumber].Value.ToString(), out iValue))
                            {//ビット数の値を対象にした時の正しいアドレス数を検査する
                                // A value equal to m_iMaxBitNumber is allowed, and only a larger
                                // one stops the write.
                                if (m_iMaxBitNumber < iValue)
                                {
                                    MessageBox.Show(SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_22"), m_TitleString, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                        }

                        if (m_DataGridView[tabControl1.SelectedIndex][iSelectedRowIndex, m_iRowWordNumber].Value != null)
                        {
                            int iValue = 0;
                            if (int.TryParse(m_DataGridView[tabControl1.SelectedIndex][iSelectedRowIndex, m_iRowWordNumber].Value.ToString(), out iValue))
                            {//ワード数の値を対象にした時の正しいアドレス数を検査する
                                if (m_iMaxWordNumber < iValue)
                                {
                                    MessageBox.Show(SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_23"), m_TitleString, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                        }
                        #endregion

                    }
                    else
                    {
                        strMessage = strMessage.Replace(SWL31_UT.ResourcesDat.Instance.GetResource("SLAVE_STATION_N"), SWL31_UT.ResourcesDat.Instance.GetResource("SLAVE_STATION") + i.ToString());
                        break;
                    }


                    #region 表示周波数は、未入力の場合、使用周波数から番号を自動設定する
                    // Only the master reaches this block, because the child branch breaks out of
                    // the loop before it.
                    if ((iSelectedRowIndex == 0) || (m_DataGridView[tabControl1.SelectedIndex][iSelectedRowIndex, 6].Value == null))
                    {
                        if (iSelectedRowIndex == 0)
                        {
                            #region 親機
                            // Walks each frequency group: group n (zero-based) is device index n +
                            // 1. Item 8 holds the display frequency number and item 6 holds the
                            // route.
                            for (int i1 = 0; i1 < m_NumericUpDownFreqGroup[tabControl1.SelectedIndex].Value; i1++)
                            {
                                string strFreqNo = m_DataGridView[tabControl1.SelectedIndex][i1 + 1, 8].Value != null ? m_DataGridView[tabControl1.SelectedIndex][i1 + 1, 8].Value.ToString() : "";
                                string strRoute = m_DataGridView[tabControl1.SelectedIndex][i1 + 1, 6].Value != null ? m_DataGridView[tabControl1.SelectedIndex][i1 + 1, 6].Value.ToString() : "";

                                // Rows that already have a display frequency number are left as
                                // they are. The duplicate check below validates them.
                                if (strFreqNo.Length == 0)
                                {
                                    if (bMapRouteWrittenWarned == false)
                                    {
                                        // Only the first empty row asks the user. Answering No
                                        // returns to the route cell without changing anything.
                                        // After a Yes, later empty rows are filled in without
                                        // asking again.
                                        if (DialogResult.Yes != MessageBox.Show(SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_16"), m_DialogCommonTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                        {
                                            m_DataGridView[tabControl1.SelectedIndex][i1 + 1, 6].Selected = true;
                                            m_DataGridView[tabControl1.SelectedIndex].BeginEdit(true);
                                            MessageBox.Show(SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_3"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            return;

                                        }
                                        /* 周波数番号の自動決定 */
                                        if (strRoute.Length > 0)
                                        {
                                            int iRoute = 0;
                                            if (int.TryParse(strRoute, out iRoute))
                                            {
                                                // Integer division takes the digits above the lowest
                                                // five. For example, route 3700123 gives 37, and
                                                // route 99999 gives 0, which falls back to 1.
                                                int iFreqNoByRoute = iRoute / 100000;
                                                // The number must lie in 1 to 254, and anything
                                                // outside that range becomes 1. For example, route
                                                // 30000000 gives 300, which becomes 1.
                                                if ((iFreqNoByRoute == 0) || (iFreqNoByRoute > 254))
                                                {
                                                    iFreqNoByRoute = 1;
                                                }
                                                m_DataGridView[tabControl1.SelectedIndex][i1 + 1, 8].Value = iFreqNoByRoute;
                                                bMapRouteWrittenWarned = true;
                                            }
                                            else
                                            {
                                                m_DataGridView[tabControl1.SelectedIndex][i1 + 1, 6].Selected = true;
                                                m_DataGridView[tabControl1.SelectedIndex].BeginEdit(true);
                                                MessageBox.Show(SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_27"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            // With no route, the group's own position is used, so
                                            // the third group gets "3". This value is stored as a
                                            // string, while the route-derived number above is
                                            // stored as an int.
                                            m_DataGridView[tabControl1.SelectedIndex][i1 + 1, 8].Value = (i1 + 1).ToString();
                                            bMapRouteWrittenWarned = true;
                                        }
                                    }
                                    else if (strRoute.Length > 0)
                                    {
                                        // This is the same derivation as above, applied to later
                                        // empty rows once the user has already agreed.
                                        int iRoute = 0;
                                        if (int.TryParse(strRoute, out iRoute))
                                        {
                                            int iFreqNoByRoute = iRoute / 100000;
                                            if ((iFreqNoByRoute == 0) || (iFreqNoByRoute > 254))
                                            {
                                                iFreqNoByRoute = 1;
                                            }
                                            m_DataGridView[tabControl1.SelectedIndex][i1 + 1, 8].Value = iFreqNoByRoute;
                                        }
                                        else
                                        {
                                            m_DataGridView[tabControl1.SelectedIndex][i1 + 1, 6].Selected = true;
                                            m_DataGridView[tabControl1.SelectedIndex].BeginEdit(true);
                                            MessageBox.Show(SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_27"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        m_DataGridView[tabControl1.SelectedIndex][i1 + 1, 8].Value = (i1 + 1).ToString();
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                    #endregion
                }
            }

            #region 選択されたRouteチャンネルは、選択されていない他のタブで使用されていないかを確認する

            // The loop stops as soon as the user has answered, and bAnswer_No means the write is
            // abandoned.
            bool bAnswer_No = false;
            bool bAnswer_Yes = false;
            // The bound lets only i = 0 run, and the body is skipped when tab 0 itself is
            // selected. The selected tab is therefore compared only against the first tab.
            for (int i = 0; (i < 1) && (!bAnswer_No) && (!bAnswer_Yes); i++)
            {
                if (i != tabControl1.SelectedIndex)
                {
                    try
                    {
                        // int.Parse throws on empty or non-numeric text. The catch below shows the
                        // exception message and the write continues without this check.
                        int iValue1 = int.Parse(m_ComboBoxUsedFreq[tabControl1.SelectedIndex, 0].Text);
                        int iValue2 = int.Parse(m_ComboBoxUsedFreq[i, 0].Text);
                        // Used channels that are equal or one apart trigger the question. For
                        // example, channels 5 and 6 give -1 and ask, while 5 and 7 give -2 and
                        // pass silently.
                        switch (iValue1 - iValue2)
                        {
                            case -1:
                            case 0:
                            case 1:
                                if (DialogResult.Yes != MessageBox.Show(SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_37") + tabControl1.TabPages[i].Text + SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_1") + SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_20") + SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_7") + SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_30"), m_DialogCommonTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                {
                                    bAnswer_No = true;
                                }
                                // Set whatever the answer, so that only one question is ever
                                // asked.
                                bAnswer_Yes = true;
                                break;
                            default:
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                    }
                }
            }

            if (bAnswer_No)
            {
                return;
            }

            #endregion

            #region 表示周波数のダブリチェック
            // Index 0 holds the value being checked and index 1 holds each later value it is
            // compared with.
            string[] aValue = { "", "" };
            int[] aiValue = { 0, 0 };
            // This runs only for the master. Every group must have a numeric display frequency
            // number, and no two groups may share one.
            for (int i1 = 0; (i1 < m_NumericUpDownFreqGroup[tabControl1.SelectedIndex].Value) && (iSelectedRowIndex == 0); i1++)
            {
                aValue[0] = m_DataGridView[tabControl1.SelectedIndex][i1 + 1, 8].Value != null ? m_DataGridView[tabControl1.SelectedIndex][i1 + 1, 8].Value.ToString() : "";
                if (aValue[0].Length > 0)
                {
                    if (int.TryParse(aValue[0], out aiValue[0]))
                    {
                        // Each pair is compared once, by checking only the groups after i1. With
                        // numbers 1, 2, 1, the pair (first, third) matches, so the message names
                        // the third group's item 5 and selects the first group.
                        for (int i2 = i1 + 1; (i2 < (m_NumericUpDownFreqGroup[tabControl1.SelectedIndex].Value)); i2++)
                        {
                            aValue[1] = m_DataGridView[tabControl1.SelectedIndex][i2 + 1, 8].Value != null ? m_DataGridView[tabControl1.SelectedIndex][i2 + 1, 8].Value.ToString() : "";

                            if (aValue[1].Length > 0)
                            {
                                if (int.TryParse(aValue[1], out aiValue[1]))
                                {
                                    if (aiValue[0] == aiValue[1])
                                    {
                                        // The message uses the later group's item 5, and ToString
                                        // is called on it without a null check.
                                        MessageBox.Show(SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_15") + m_DataGridView[tabControl1.SelectedIndex][i2 + 1, 5].Value.ToString() + SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_9"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        m_DataGridView[tabControl1.SelectedIndex][i1 + 1, 8].Selected = true;
                                        m_DataGridView[tabControl1.SelectedIndex].BeginEdit(true);
                                        return;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_31"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    m_DataGridView[tabControl1.SelectedIndex][i1 + 1, 8].Selected = true;
                                    m_DataGridView[tabControl1.SelectedIndex].BeginEdit(true);
                                    return;
                                }
                            }
                            else
                            {
                                // An empty later value is reported here, before the outer loop
                                // reaches that group itself.
                                MessageBox.Show(SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_21"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                m_DataGridView[tabControl1.SelectedIndex][i1 + 1, 8].Selected = true;
                                m_DataGridView[tabControl1.SelectedIndex].BeginEdit(true);
                                return;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_31"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_DataGridView[tabControl1.SelectedIndex][i1 + 1, 8].Selected = true;
                        m_DataGridView[tabControl1.SelectedIndex].BeginEdit(true);
                        return;
                    }
                }
                else
                {
                    // An empty value is reported for the group being checked, including the last
                    // group, which no inner comparison covers.
                    MessageBox.Show(SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_21"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_DataGridView[tabControl1.SelectedIndex][i1 + 1, 8].Selected = true;
                    m_DataGridView[tabControl1.SelectedIndex].BeginEdit(true);
                    return;
                }
            }
            #endregion

            #region 書き込んでいいですか？

            // Asks for confirmation only if automatic numbering has not already obtained consent.
            // Cancel leaves the flag false, so nothing is written.
            if (!bMapRouteWrittenWarned)
            {
                if (DialogResult.OK == MessageBox.Show(strMessage, m_DialogCommonTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                {
                    bMapRouteWrittenWarned = true;
                }
            }
            if (bMapRouteWrittenWarned)
            {


                // WaitCursor stays until a success or error message resets it to Default.
                Cursor.Current = Cursors.WaitCursor;
                // Holds the old update time so the catch can put it back if the write fails. The
                // restored value is the old text rather than a DateTime.
                string strLastWrittenTime = "";
                try
                {
                    bool bWritePass = false;
                    if (m_DataGridView[tabControl1.SelectedIndex][iSelectedRowIndex,m_iRowWrittenTimer].Value != null)/* 親子機設定「更新時間」 */
                    {
                        strLastWrittenTime = m_DataGridView[tabControl1.SelectedIndex][iSelectedRowIndex, m_iRowWrittenTimer].Value.ToString();/* 親子機設定「更新時間」 */
                    }
                    if (iSelectedRowIndex == 0)
                    {
                        // The master's update time is set before the callback and the parent write
                        // run, unlike a child's, which is set after its write.
                        m_DataGridView[tabControl1.SelectedIndex][iSelectedRowIndex, m_iRowWrittenTimer].Value = DateTime.Now;/* 親子機設定「更新時間」 */
                        // The parent command is sent only if button2_ClickCallback(true) returns
                        // true. Otherwise bWritePass stays false and the throw below reports the
                        // failure.
                        if (button2_ClickCallback(true))
                        {
                            bWritePass = bWriteCommandParent(tabControl1.SelectedIndex, iSelectedRowIndex);
                        }
                        if (bWritePass)
                        {
                            // Command-line arguments after the program name are treated as the
                            // open file's path, split wherever it contained spaces.
                            string[] strActiveFiles = Environment.GetCommandLineArgs();
                            if (strActiveFiles.Length > 1)
                            {
                                try
                                {
                                    // Joins the arguments back with single spaces. For example,
                                    // {"app", "My", "Data.x"} becomes "My Data.x".
                                    string strOrigin = strActiveFiles[1] + " ";

                                    for (int i = 2; i < strActiveFiles.Length; i++)
                                    {
                                        strOrigin += strActiveFiles[i] + " ";
                                    }
                                    // The space after the last argument is not part of the path (Windows drops
                                    // it, other systems don't).
                                    strOrigin = strOrigin.TrimEnd();
                                    // Normal attributes are set first so that a read-only original
                                    // can be deleted before the temporary file takes its name.
                                    File.SetAttributes(strOrigin, FileAttributes.Normal);
                                    File.Delete(strOrigin);
                                    try
                                    {
                                        // Moving the temporary file onto the original name makes
                                        // it the saved file. The window title then shows that
                                        // path.
                                        File.Move(m_strTemporary, strOrigin);

                                        this.Text = strOrigin + " - " + m_TitleString;
                                        m_bAppCommited = false;
                                    }
                                    catch
                                    {
                                        throw;
                                    }
                                }
                                catch
                                {
                                    // If rebuilding, deleting or moving to the joined path fails,
                                    // the temporary file is moved to the first argument alone; if
                                    // that fails too, the write reports the error.
                                    File.Move(m_strTemporary, strActiveFiles[1]);

                                    this.Text = strActiveFiles[1] + " - " + m_TitleString;
                                }
                            }
                        }
                    }
                    else
                    {
                        // This is cleared before each child write. Only a write method that sets
                        // it again can suppress the error message in the catch.
                        m_bWriteCancelled = false;
                        // The unit-type row picks the command type: the PL3 router and end-device
                        // types use the PL3 write.
                        if ((m_strPL3_Router == m_DataGridView[tabControl1.SelectedIndex][iSelectedRowIndex, m_iRowServiceType].Value.ToString()) || (m_strPL3_EndDevice == m_DataGridView[tabControl1.SelectedIndex][iSelectedRowIndex, m_iRowServiceType].Value.ToString()))
                        {
                            bWritePass = bWriteCommandChildPL3(tabControl1.SelectedIndex, iSelectedRowIndex);
                        }
                        else
                        {
                            bWritePass = bWriteCommandChild(tabControl1.SelectedIndex, iSelectedRowIndex);
                        }
                        // A child's update time is stamped after its write attempt. If the write
                        // fails, the throw below leads to the catch, which restores the old time.
                        m_DataGridView[tabControl1.SelectedIndex][iSelectedRowIndex, m_iRowWrittenTimer].Value = DateTime.Now;/* 親子機設定「更新時間」 */
                    }
                    // A false result is turned into an exception so that success and failure each
                    // have a single place where they are handled.
                    if (!bWritePass)
                    {
                        throw new System.Exception();
                    }
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_29"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception e1)
                {
                    // Closes the serial port if it was left open, so it is not left open after an
                    // error.
                    if (serialPort1.IsOpen)
                    {
                        serialPort1.Close();
                    }
                    Cursor.Current = Cursors.Default;
                    // m_bWriteCancelled is reset before a child write, so the error message is
                    // suppressed only when the write code sets it again.
                    if (!m_bWriteCancelled)
                    {
                        MessageBox.Show(SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_38") + e1.Message, m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // Puts back the update time from before the write, for the master and for a
                    // child alike.
                    m_DataGridView[tabControl1.SelectedIndex][iSelectedRowIndex, m_iRowWrittenTimer].Value = strLastWrittenTime;/* 親子機設定「更新時間」 */
                }
            }
            #endregion

        }

        /// <summary>
        /// Packs the value at grid index [iChild + 1, iRow] into bParentCommandP2 at position 1490
        /// + iChild × 5 + uiIndex. Each child therefore owns five consecutive slots. For example,
        /// child 2 with uiIndex 3 uses position 1503.
        /// </summary>
        void vMeasurementOffset(int iTab, int iChild, byte[] bParentCommandP2, int iRow, ushort uiIndex)
        {
            bool bInvalid = false;

            if (m_DataGridView[iTab][iChild + 1, iRow].Value != null)
            {
                double dValue;
                if (double.TryParse(m_DataGridView[iTab][iChild + 1, iRow].Value.ToString(), out dValue))
                {
                    ushort uiOffset;

                    // Scales to tenths, and the cast truncates: 3.74 becomes 37.
                    short sValue = (short)(dValue * 10);
                    // Negative values are stored as their magnitude plus 1000. For example, -2.5
                    // becomes -25, then 25, then 1025.
                    if (sValue < 0)
                    {
                        sValue = (short)-sValue;
                        sValue += 1000;
                    }
                    uiOffset = (ushort)sValue;

                    // The encoded value goes to vConvertTobyte at this child's slot.
                    vConvertTobyte(bParentCommandP2, uiOffset, 1490 + iChild * 5 + uiIndex);
                }
                else
                {
                    bInvalid = true;
                }
            }
            else
            {
                bInvalid = true;
            }

            // An empty or unreadable value is not written. Instead, the grid shows the value
            // already held in the buffer at that slot.
            if (bInvalid)
            {
                ushort uiOffset = uiConvertToUShort(bParentCommandP2, 1490 + iChild * 5 + uiIndex);
                // Decodes the stored value as it was written: 1000 and above is a negative
                // magnitude plus 1000, so 1025 shows as -2.5.
                short sOffset = (short)(1000 <= uiOffset ? 1000 - uiOffset : uiOffset);
                float fValue = (float)sOffset; /* 符号付き整数から浮動小数点に変換 */
                // Converts back from tenths to a string, so a stored 37 shows as "3.7".
                m_DataGridView[iTab][iChild + 1, iRow].Value = (fValue / 10d).ToString();
            }
        }
        #endregion 

        #endregion
    }
}
