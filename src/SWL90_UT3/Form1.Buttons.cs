using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SWL31_UT;

namespace SWL90_UT3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// CSVの1項目（ダブルクォートで囲み、区切りのカンマを付ける）
        /// </summary>
        private string strForCsv(string s)
        {
            return "\"" + s + "\",";
        }

        /// <summary>
        /// ボタン：ファイルから読込み
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            vbutton1_Click(false);
        }

        /// <summary>
        /// ボタン：ファイルに書込み
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            button2_ClickCallback(false);
        }

        /// <summary>
        /// 設定ファイル（CSV）を読み込む。
        /// bStartUp = true のときはコマンドラインのファイルをダイアログなしで読み込む（無ければ何もしない）。
        /// </summary>
        private void vbutton1_Click(bool bStartUp)
        {
            string strPath;
            if (bStartUp)
            {
                string[] strArgs = Environment.GetCommandLineArgs();
                if (strArgs.Length <= 1)
                {
                    return;
                }
                strPath = string.Join(" ", strArgs, 1, strArgs.Length - 1);
            }
            else
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = ResourcesDat.Instance.GetResource("CONMMA_SEPARATED");
                if (DialogResult.OK != ofd.ShowDialog())
                {
                    return;
                }
                strPath = ofd.FileName;
            }

            try
            {
                // 改ざんされたファイルは読み込まない
                if (ENUM_FILE_CHECK_RESULT.ENUM_FILE_CHECK_OK != enuCheckFile(strPath))
                {
                    MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_12"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string[] strLines = File.ReadAllLines(strPath, Encoding.GetEncoding("shift_jis"));
                // 1行目はMD5値、シート名の行が2回目に現れたらシートの終わり
                for (int iLine = 1; iLine < strLines.Length; iLine++)
                {
                    // 各項目は "値", の形（シート名はカンマを含むことがある）
                    string[] strCells = strLines[iLine].Split(new string[] { "\"," }, StringSplitOptions.None);
                    for (int i = 0; i < strCells.Length; i++)
                    {
                        strCells[i] = strCells[i].Replace("\"", "");
                    }
                    if (strCells[0].StartsWith("SheetName="))
                    {
                        if (1 < iLine)
                        {
                            break;
                        }
                        tabControl1.TabPages[0].Text = strCells[0].Substring("SheetName=".Length);
                        continue;
                    }
                    int iParameter = Array.IndexOf(m_strParameterList, strCells[0], 1);
                    if (0 < iParameter && (int)ENUM_PARAMETER.ENUM_PARAMETER_NUMBER > iParameter)
                    {
                        vStoreToGUI(0, (ENUM_PARAMETER)iParameter, strCells);
                    }
                }

                // 表示列、ビット数、ワード数を更新
                tabControl1_SelectedIndexChanged(this, EventArgs.Empty);
                setDeviceLayout(0);

                this.Text = strPath + " - " + m_TitleString;
                m_strUserFile = strPath;
                m_bAppCommited = false;
                if (!bStartUp)
                {
                    MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_11"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 選択した局（列）を設定する
        /// </summary>
        private void vCheckRadioState(int iColumn, int iTab)
        {
            for (int i = 0; i < m_iMaxChildNumber; i++)
            {
                m_bSelectedDevice[iTab, i] = (iColumn == i);
            }
        }

        /// <summary>
        /// グリッドのボタンセルの処理（列＝局）
        /// </summary>
        private void m_DataGridView_CellContentClick(int iTab, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            DataGridViewCell cell = m_DataGridView[iTab][e.ColumnIndex, e.RowIndex];
            // セルごとにグレーアウトしたボタンは無効（個別設定と機器一覧は常にグレー表示）
            if (!(cell is DataGridViewButtonCell) ||
                ((cell.State & DataGridViewElementStates.ReadOnly) != 0 && e.RowIndex != m_iRowIndividualSet && e.RowIndex != m_iRowDeviceLayout))
            {
                return;
            }

            switch (e.RowIndex)
            {
                case 0:
                    vSetSelectedDevice(e.ColumnIndex);
                    vbutton4_Click();
                    break;
                case 1:
                    vSetSelectedDevice(e.ColumnIndex);
                    vbutton3_Click();
                    break;
                case 2:
                    vVerify(e.ColumnIndex);
                    break;
                case 3:
                    try
                    {
                        MessageBox.Show(ResourcesDat.Instance.GetResource(bRadioMachineReset(e.ColumnIndex) ? "MESSAGE_41" : "MESSAGE_39"), m_DialogCommonTitle);
                    }
                    catch (Exception ex)
                    {
                        serialPort1.Close();
                        MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_40") + ex.Message, m_DialogCommonTitle);
                    }
                    break;
                case 4:
                    vTestButtonClicked(iTab, e.ColumnIndex);
                    break;
                case m_iRowIndividualSet:
                    vIndividualSetting(iTab, e.ColumnIndex);
                    break;
                case m_iRowEtherNet:
                    vEthernetSetting(iTab);
                    break;
                case m_iRowRootSet:
                    vRoutingSetting(iTab, e.ColumnIndex);
                    break;
                case m_iRowPurseCount:
                    vPulseCountSetting(iTab, e.ColumnIndex);
                    break;
                case m_iRowIncNumber:
                    vExpansionSetting(iTab, e.ColumnIndex);
                    break;
                case m_iRowDeviceLayout:
                    if (dlgDeviceLayout == null)
                    {
                        dlgDeviceLayout = new DeviceLayout();
                        dlgDeviceLayout.FormClosed += DeviceLayout_FormClosed;
                        dlgDeviceLayout.btnAddressMap.Click += btnAddressMap_Click;
                    }
                    setDeviceLayout(iTab);
                    dlgDeviceLayout.Show();
                    break;
            }
        }

        /// <summary>
        /// 5秒ごとにポート一覧を更新し、自動選択がオンならユーティリティのUSBデバイスのポートを選ぶ
        /// </summary>
        private void OnTick_FormsTimer(object sender, EventArgs e)
        {
            timer1_Tick(sender, e);
            if (checkBoxAutoSelect.Checked)
            {
                foreach (string strDevice in UtilFunction.GetDeviceNames())
                {
                    // デバイス名の末尾の括弧内がポート名
                    int iStart = strDevice.LastIndexOf('(') + 1;
                    string strPort = strDevice.Substring(iStart).TrimEnd(')');
                    if (0 < iStart && m_ComboBoxPort[0].Items.Contains(strPort))
                    {
                        m_ComboBoxPort[0].Text = strPort;
                        break;
                    }
                }
            }
        }
    }
}
