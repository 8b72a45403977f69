/*
 * Maintains the integrity of a configuration file and keeps the form's port and system-type
 * controls in step with the data. When a file is saved, a timestamp trailer is appended to it and
 * an MD5 digest of everything after its header line is written over its first bytes; enuCheckFile
 * recomputes that digest with the same header skip to verify the file. A timer polls the serial
 * ports into every port combo box and keeps each box's previous text even when that port
 * disappears. Changing a system type marks the data as modified through m_bAppCommited, which
 * FormClosing reads to decide whether to ask about saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using SWL31_UT;

namespace SWL90_UT3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Scrolls the current tab's grid so that the column numbered in numericUpDown2 is the
        /// first one shown; an index outside the grid's columns makes the setter throw, and the
        /// empty catch then leaves the view unchanged.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            try
            {
                m_DataGridView[tabControl1.SelectedIndex].FirstDisplayedScrollingColumnIndex = (int)numericUpDown2.Value;
            }
            catch
            {
            }
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Appends CRLF, the title, CRLF and the current time to the end of the file, hashes the
        /// file from just past its header line with MD5, and writes the hex digest over the file's
        /// first bytes. It then sets the file's write time to the same moment and makes the file
        /// read-only. A file that does not exist, or that is already read-only, makes one of the
        /// FileStream constructors throw, and the exception goes to the caller.
        /// </summary>
        private void vAddMD5AndTimeStamp(string strFilePath)
        {
            DateTime today = DateTime.Now;                  //更新日時
            // Inside the format string, CR and LF are passed through as literal characters, so
            // nowdate is a line break followed by the formatted time.
            string nowdate = today.ToString("\r\n" + m_strTimeStampFormatString);

            // コンフィグレーションファイルのタイムスタンプを書く
            FileStream fs = new FileStream(strFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Write, FileShare.ReadWrite);
            fs.Seek(0, SeekOrigin.End);                     // ファイルの一番最後に移動
            using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("shift_jis"), 1024)){
                sw.Write("\r\n" + m_TitleString + nowdate);
            }
            fs.Close();

            // コンフィグレーションデータファイルのハッシュ値を求める。
            using (FileStream configfs = new FileStream(strFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite))
            {
                using (System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider())
                {
                    // ハッシュを求める対象から最初のハッシュ値を排除
                    byte[] work = new byte[2];      // 行末を含むバイト数。
                    // Skips at most L+2 bytes, where L is m_strFileHeader.Length. It stops early
                    // after the first LF, or one byte after a CR. For example, with a 10-character
                    // header followed by CRLF, it reads bytes 0 to 11, so hashing starts at offset
                    // 12.
                    for (int j = 0; j < (m_strFileHeader.Length + 2); j++)
                    {   // ファイルヘッダーをリード
                        if ('\r' == work[0] || '\n' == work[1])
                        {
                            break;
                        }
                        work[0] = work[1];
                        work[1] = (byte)configfs.ReadByte();      // 空行を出すまで進める
                    }

                    // ComputeHash reads from the current position to the end of the file, so the
                    // digest covers the body and the timestamp trailer appended above.
                    byte[] byHash = md5.ComputeHash(configfs);
                    m_bHash = byHash;      // ハッシュ値を保存する
                    md5.Clear();
                    configfs.Close();

                    // ハッシュ値をStringに変換する
                    StringBuilder sb = new StringBuilder();
                    // The "x2" format gives two lowercase hex digits per byte, so the 16-byte MD5
                    // digest becomes 32 characters; enuCheckFile builds its string the same way.
                    foreach (byte b in byHash)
                    {
                        sb.Append(b.ToString("x2"));
                    }

                    // 配列に続きの情報を追加する
                    sb.Append("\r\n\"");

                    // 先頭に書き戻す
                    using (FileStream configfs2 = new FileStream(strFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Write, FileShare.ReadWrite))
                    {
                        // Writes a quote, the 32 hex digits, CRLF and another quote: 36
                        // single-byte characters. A write at offset 0 overwrites those bytes in
                        // place and inserts nothing. The digest stays valid only if these 36 bytes
                        // fall inside the skipped header, that is, if L+2 is at least 36.
                        configfs2.Seek(0, SeekOrigin.Begin);      // 冒頭にシーク
                        using (StreamWriter sw = new StreamWriter(configfs2, Encoding.GetEncoding("shift_jis"), 1024))
                        {
                            sw.Write("\"");
                            sw.Write(sb);
                        }
                        configfs.Close();
                        // The same DateTime is used for the trailer text and the file's write
                        // time, so the two agree. Once the file is read-only, a later stamp call
                        // cannot open it for writing until that attribute is cleared.
                        File.SetLastWriteTime(strFilePath, today);
                        File.SetAttributes(strFilePath, System.IO.FileAttributes.ReadOnly);       // 読み取り専用にする
                    }
                }
            }
        }

        /// <summary>
        /// ファイルの整合性チェック
        /// </summary>
        /// <param name="strFilePath">ファイルのパス</param>
        /// <returns>チェック結果</returns>
        private ENUM_FILE_CHECK_RESULT enuCheckFile(string strFilePath)
        {
            // The result stays OK unless the digests differ. Missing files, an empty first line
            // (ReadLine returns null) or I/O errors surface as exceptions, not as a result code.
            ENUM_FILE_CHECK_RESULT enuResult = ENUM_FILE_CHECK_RESULT.ENUM_FILE_CHECK_OK;
            DateTime validationTime;               // ファイルに有る最終更新時刻情報

            validationTime = File.GetLastWriteTime(strFilePath);       // ファイルの最終更新日を取得する。
            validationTime.ToString(m_strTimeStampFormatString);
            string[] strings = new string[2];

            using (FileStream fs = new FileStream(strFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite))
            {
                using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("shift_jis")))
                {
                    // チェック値の部分をリード
                    strings[0] = sr.ReadLine();
                    // The first line is a quote followed by the hex digits, ended by the CRLF that
                    // the stamping step writes. Removing every quote leaves only the 32 digits.
                    strings[0] = strings[0].Replace("\"", "");
                }
                fs.Close();
            }

            // ファイルの末尾に記録されている、書き換え日時情報をリード
            using (FileStream fs = new FileStream(strFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite))
            {
                // Seeks back from the end by the length of the format string, so the read covers
                // the trailing timestamp when each specifier yields as many characters as its
                // pattern. For example, "yyyy/MM/dd HH:mm:ss" is 19 characters and formats to 19
                // ASCII bytes.
                fs.Seek(-m_strTimeStampFormatString.Length, SeekOrigin.End);
                using (StreamReader sr = new StreamReader(fs, Encoding.GetEncoding("shift_jis")))
                {
                    strings[1] = sr.ReadLine();               // リードした先頭行末まで
                }
                fs.Close();
            }

            // ファイルのチェック値格納欄とコンフィグレーションファイルから求めた値を比較
            using (FileStream fs = new FileStream(strFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite))
            {
                using (System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider())
                {
                    // ハッシュを求める対象から最初のハッシュ値を排除
                    byte[] header = new byte[m_strFileHeader.Length + 2];
                    // Skips exactly L+2 bytes. This is the same boundary the stamping loop reaches
                    // for a header line of L characters plus CRLF, so both digests cover the same
                    // bytes.
                    fs.Read(header, 0, header.Length);

                    byte[] hashvalue = md5.ComputeHash(fs);           // チェックサムの値を算出
                    md5.Clear();
                    fs.Close();

                    StringBuilder sb = new StringBuilder();
                    foreach (byte b in hashvalue)
                    {
                        sb.Append(b.ToString("x2"));
                    }

                    String strHashWord = sb.ToString();
                    // Both strings are lowercase hex, so CompareTo returns 0 only on an exact
                    // match. Any change to the body or to the timestamp trailer after stamping
                    // gives ENUM_FILE_MD5_ERROR.
                    if (0 != strings[0].CompareTo(strHashWord))      // 記録されているハッシュ値と比較
                    {
                        enuResult = ENUM_FILE_CHECK_RESULT.ENUM_FILE_MD5_ERROR;
                    }

                    return enuResult;
                }
            }
        }

        /// <summary>
        /// 保存確認をする
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only when m_bAppCommited is set, for example by
            // vSystemTypeChanged.
            String str = ResourcesDat.Instance.GetResource("MESSAGE_5");

            if (m_bAppCommited) // データがアップデートされている場合
            {
                DialogResult result = MessageBox.Show(str, m_TitleString, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                switch (result)
                {
                    // No closes the form without saving, and Cancel keeps it open.
                    case DialogResult.No:
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                    default:
                        // Yes keeps calling the save callback until it succeeds. Each failure asks
                        // the question again. If the user then answers No, the loop ends and the
                        // form closes; if the user answers Cancel, the close is cancelled below.
                        while (DialogResult.Yes == result)
                        {
                            if (button2_ClickCallback(false) == false)
                            {
                                result = MessageBox.Show(str, m_TitleString, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                continue;
                            }
                            break;
                        }
                        if (DialogResult.Cancel == result)
                        {
                            e.Cancel = true;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// ２つのStringの配列が同じ内容かどうかを返す
        /// </summary>
        private Boolean bCompareStringArray(String[] strA, String[] strB)
        {
            // Returns false if either array is null, including when both are, and false if the
            // lengths differ. Otherwise it compares the arrays element by element and stops at the
            // first difference: {"COM1","COM3"} against {"COM1","COM4"} fails at index 1. A null
            // element in strA throws.
            Boolean ret = true;

            if (strA == null || strB == null)
            {
                ret = false;
            }

            if (ret && strA.Length != strB.Length)
            {
                ret = false;
            }

            if (ret)
            {
                for (int i = 0; i < strA.Length && ret != false; i++)
                {
                    if (0 != strA[i].CompareTo(strB[i]))
                    {
                        ret = false;
                    }
                }
            }
            return ret;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Saves each combo box's current text before the lists are rebuilt, so the user's
            // choice can be restored afterwards.
            String[] oldComName = new String[m_ComboBoxPort.Length];
            Boolean[] flg = new Boolean[m_ComboBoxPort.Length];
            for (int i = 0; i < m_ComboBoxPort.Length; i++)
            {
                oldComName[i] = m_ComboBoxPort[i].Text;
                flg[i] = false;
            }

            String[] portNames = null;

            // If listing the ports fails, portNames stays null. The comparison below then reports
            // a change, and every box is emptied.
            try
            {
                portNames = SerialPort.GetPortNames();              // シリアルポート名一覧を取得
                Array.Sort(portNames);                              // シリアルポート名をソート
            }
            catch
            {
            }

            // m_sPortNames persists between ticks. The lists are rebuilt only on the first tick or
            // when the sorted port set changes, which avoids resetting the boxes on every tick.
            if (m_sPortNames == null)
            {
                // 前杯が null であれば必ず変更扱い
                m_sPortNames = portNames;
                for (int i = 0; i < m_ComboBoxPort.Length; i++)
                {
                    m_ComboBoxPort[i].Items.Clear();
                    if (portNames != null)
                    {
                        m_ComboBoxPort[i].Items.AddRange(portNames);     // コンボボックスに格納
                        // Selects the last sorted port; when no ports exist, this is -1, meaning
                        // no selection. The restore loop below overrides the choice with the saved
                        // text.
                        m_ComboBoxPort[i].SelectedIndex = (m_ComboBoxPort[i].Items.Count - 1);
                    }
                }
            }
            else if (!bCompareStringArray(m_sPortNames, portNames))
            {
                //　内容が異なっていたら、画面に反映
                m_sPortNames = portNames;
                for (int i = 0; i < m_ComboBoxPort.Length; i++)
                {
                    m_ComboBoxPort[i].Items.Clear();
                    if (portNames != null)
                    {
                        m_ComboBoxPort[i].Items.AddRange(portNames);     // コンボボックスに格納
                        m_ComboBoxPort[i].SelectedIndex = (m_ComboBoxPort[i].Items.Count - 1);
                    }
                }
            }
            // Puts back each box's earlier text and adds it as an item if it is missing. For
            // example, with "COM3" saved and ports {"COM1","COM4"}, the box lists COM1, COM4 and
            // COM3 and shows COM3.
            for (int i = 0; i < m_ComboBoxPort.Length; i++)
            {
                bool isFound = false;
                for (int j = 0; j < m_ComboBoxPort[i].Items.Count && !isFound; j++)
                {
                    if (oldComName[i] == m_ComboBoxPort[i].Items[j].ToString())
                    {
                        isFound = true;
                    }
                }
                if (!isFound)
                {       //　見つからなかったら登録する。
                    m_ComboBoxPort[i].Items.Add(oldComName[i]);
                }
                m_ComboBoxPort[i].Text = oldComName[i];
            }
        }

        private void numericUpDown2_Leave(object sender, EventArgs e)
        {
            // Rewrites the displayed text from the committed Value when focus leaves the control;
            // the five handlers below do the same for their controls.
            numericUpDown2.Text = numericUpDown2.Value.ToString();
        }

        private void numericUpDown1_Leave(object sender, EventArgs e)
        {
            numericUpDown1.Text = numericUpDown1.Value.ToString();
        }

        private void numericUpDown3_Leave(object sender, EventArgs e)
        {
            numericUpDown3.Text = numericUpDown3.Value.ToString();
        }

        private void numericUpDown4_Leave(object sender, EventArgs e)
        {
            numericUpDown4.Text = numericUpDown4.Value.ToString();
        }

        private void numericUpDown5_Leave(object sender, EventArgs e)
        {
            numericUpDown5.Text = numericUpDown5.Value.ToString();
        }

        private void numericUpDown6_Leave(object sender, EventArgs e)
        {
            numericUpDown6.Text = numericUpDown6.Value.ToString();
        }

        //　システム情報
        //　システムタイプ１

        private void comboBoxSystemType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each of the five system-type combo boxes passes its zero-based slot index to
            // vSystemTypeChanged.
            this.vSystemTypeChanged(0);
        }

        //　システムタイプ２

        private void comboBoxSystemType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.vSystemTypeChanged(1);
        }

        //　システムタイプ３

        private void comboBoxSystemType3_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.vSystemTypeChanged(2);
        }

        //　システムタイプ４

        private void comboBoxSystemType4_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.vSystemTypeChanged(3);
        }

        //　システムタイプ５

        private void comboBoxSystemType5_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.vSystemTypeChanged(4);
        }

        //　システムタイプが変更された場合(0:システムタイプ１, 1:システムタイプ２, 2:システムタイプ３, 3:システムタイプ４, 4:システムタイプ５)

        private void vSystemTypeChanged(int idx)
        {
            // Marks the data as modified so that closing the form prompts for a save, and hides
            // the four pairs of offset controls for this slot.
            m_bAppCommited = true;
            m_labelChildTemparatureOffset[idx].Visible = false;
            m_numericUpDownTemparatureOffset[idx].Visible = false;
            m_labelChildHumidityOffset[idx].Visible = false;
            m_numericUpDownHumidityOffset[idx].Visible = false;
            m_labelRouterTemparatureOffset[idx].Visible = false;
            m_numericUpDownRouterTemparatureOffset[idx].Visible = false;
            m_labelRouterHumidityOffset[idx].Visible = false;
            m_numericUpDownRouterHumidityOffset[idx].Visible = false;

            // For the first sensor type, protocol is forced to "0" and the Ethernet timeout is
            // raised to at least 300. For example, "120" becomes "300", "500" stays, and
            // unparsable text becomes "300".
            if (m_strSensorType == m_comboBoxSystemType[idx].Text)
            {
                //<m0457>返信なしにする
                m_strProtocol[idx] = "0";

                int iTimeOut = 0;
                if (int.TryParse(m_strEthernetTimeOut[idx], out iTimeOut))
                {
                    if (iTimeOut < 300)
                    {
                        m_strEthernetTimeOut[idx] = "300";
                    }
                }
                else
                {
                    m_strEthernetTimeOut[idx] = "300";
                }
            }
            
            if (m_strSensorType == m_comboBoxSystemType[idx].Text || m_strSensorType2 == m_comboBoxSystemType[idx].Text) //<m0445>
            {
                //子機向け
                for (int i = 1; i < m_iMaxChildNumber; i++) 
                {
                    // Replacing the cell discards its value, so the old text is read first and
                    // reassigned to the new cell. Column 0 is skipped because the loop starts at
                    // 1.
                    string str = m_DataGridView[idx][i, m_iRowServiceType].Value.ToString();    //現在の値を取得しておき、リストを再生成して元の値にする
                    DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                    cell.Items.AddRange(new object[] 
                    {
                        m_strR4ML,                //設置形態
                        m_strSN001_RouterSystem,  //<m0445>
                        m_strSN001_EndDeviceSystem,
                        m_strPL3_Router,
                        m_strPL3_EndDevice
                    });
                    m_DataGridView[idx][i, m_iRowServiceType] = cell;
                    m_DataGridView[idx][i, m_iRowServiceType].Value = str;
                }
                //</m0131>
                this.m_LabelParentSendInterval[idx, 0].Visible = this.m_LabelParentSendInterval[idx, 2].Visible = false;
                this.m_NumericUpDownParentSendInterval[idx, 1].Visible = false;
                m_strProtocol[idx] = "0"; //<m0524>

                //運用モードを強制的に端末にする
                for (int i = 1; i < m_iMaxChildNumber; i++)    //<m0445>
                {
                    DataGridViewComboBoxCell cell1 = new DataGridViewComboBoxCell();
                    cell1.Items.AddRange(new object[] 
                    {
                        ResourcesDat.Instance.GetResource("NORMAL_STATION"),
                        ResourcesDat.Instance.GetResource("RESERVED_STATION")
                    });
                    // For sensor types, the operation row offers only normal and reserved, and
                    // every child column is reset to normal.
                    m_DataGridView[idx][i, m_iRowOperation] = cell1;
                    m_DataGridView[idx][i, m_iRowOperation].Value = ResourcesDat.Instance.GetResource("NORMAL_STATION");
                }
                //<m0131>
            }
            else
            {//Pシリーズ設定
                m_ComboBoxMode[idx].Enabled = true;
                // The maximum relay box is enabled only when the mode text equals the MESH_STRING
                // resource.
                m_ComboBoxMaxRelay[idx].Enabled = ResourcesDat.Instance.GetResource("MESH_STRING") == m_ComboBoxMode[idx].Text;
                this.m_LabelParentSendInterval[idx, 0].Visible = this.m_LabelParentSendInterval[idx, 2].Visible = false;
                this.m_NumericUpDownParentSendInterval[idx, 1].Visible = false;
                
                //子機向け
                try
                {
                    for (int i = 1; i < m_iMaxChildNumber; i++)
                    {
                        string strValue = m_DataGridView[idx][i, m_iRowServiceType].Value.ToString();

                            DataGridViewComboBoxCell cell2 = new DataGridViewComboBoxCell();
                            cell2.Items.AddRange(new object[] 
                            {
                                m_strR4ML,                //設置形態
                                m_strPL3_Router,
                            });
                            m_DataGridView[idx][i, m_iRowServiceType] = cell2;
                            // Only R4ML and the PL3 router remain valid here. Any other value
                            // becomes R4ML, and vSetDatagrid is applied to that column. An
                            // exception in any column ends the loop silently, and later columns
                            // keep their old cells.
                            if (strValue == m_strPL3_Router || strValue == m_strR4ML)
                            {
                                m_DataGridView[idx][i, m_iRowServiceType].Value = strValue;
                            }
                            else
                            {
                                m_DataGridView[idx][i, m_iRowServiceType].Value = m_strR4ML;
                                this.vSetDatagrid(m_strR4ML, idx, i);
                            }
                    }
                }
                catch
                {
                }

                try
                {
                    //運用モードを強制的に端末にする
                    for (int i = 1; i < m_iMaxChildNumber; i++)   
                    {
                        DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                        cell.Items.AddRange(new object[] 
                        {
                            ResourcesDat.Instance.GetResource("NORMAL_STATION"),
                            ResourcesDat.Instance.GetResource("RELAY_STATION"),
                            ResourcesDat.Instance.GetResource("RESERVED_STATION")
                        });
                        m_DataGridView[idx][i, m_iRowOperation] = cell;
                        m_DataGridView[idx][i, m_iRowOperation].Value = ResourcesDat.Instance.GetResource("NORMAL_STATION");// 改善項目⑧
                    }
                }
                catch
                {
                }
            }

            // The reply checkbox is enabled only when the relay box is enabled and the slot uses
            // the second sensor type. In the sensor branch, the relay box keeps whatever enabled
            // state it already had.
            m_CheckBoxReplyEnable[idx].Enabled = m_ComboBoxMaxRelay[idx].Enabled && m_strSensorType2 == m_comboBoxSystemType[idx].Text; //<m0445>
        }
        //■ 出力設定(設定)

        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Sends editing events from this grid to the shared handler used by the other grids.
            this.m_dataGridView_EditingControlShowing(sender, e);
        }

        //</m0131>

        private void dataGridViewComboBox_SelectedIndexChanged2(object sender, System.EventArgs e)
        {
            DataGridViewComboBoxEditingControl comboBox = (DataGridViewComboBoxEditingControl)sender;
            Console.WriteLine(comboBox.SelectedItem);

            // Stores the chosen operation in the current column of the selected tab's grid first,
            // so the bit and word counts written next are computed after the new value is in
            // place.
            m_DataGridView[tabControl1.SelectedIndex][m_dgv.CurrentCell.ColumnIndex, m_iRowOperation].Value = comboBox.SelectedItem.ToString();
            m_DataGridView[tabControl1.SelectedIndex][m_dgv.CurrentCell.ColumnIndex, m_iRowBitNumber].Value = this.iNumOfBitEX(tabControl1.SelectedIndex, m_dgv.CurrentCell.ColumnIndex).ToString();
            m_DataGridView[tabControl1.SelectedIndex][m_dgv.CurrentCell.ColumnIndex, m_iRowWordNumber].Value = this.iNumOfWordEX(tabControl1.SelectedIndex, m_dgv.CurrentCell.ColumnIndex).ToString();
        }
    }
}
