/*
 * Opens the station and sheet settings dialogs and copies values between each dialog and the
 * form's grid cells and per-tab arrays. Every handler builds a new dialog and fills it from the
 * values for the tab and, where there is one, the column. It then shows the dialog modally and
 * returns with nothing changed unless the result is OK. On OK it writes the dialog's values back
 * and calls vSettingChanged. That call marks the form as changed, recounts bits and words, and
 * refreshes the device layout. Column 0 is the master station throughout; the other columns are
 * child stations.
 */
using System;
using System.Windows.Forms;
using SWL31_UT;

namespace SWL90_UT3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 個別設定ボタン：局（列）の個別設定ダイアログを開き、OKなら設定を戻す
        /// </summary>
        private void vIndividualSetting(int iTab, int iColumn)
        {
            DataGridView dgv = m_DataGridView[iTab];
            // Column 0 is the master, so bParent decides which rows are shown as editable and
            // which are written back later.
            bool bParent = (0 == iColumn);
            // The sheet counts as a sensor system when the system type combo text equals either of
            // the two sensor strings.
            bool bSensorType = (m_strSensorType == m_comboBoxSystemType[iTab].Text) || (m_strSensorType2 == m_comboBoxSystemType[iTab].Text);
            // センサ系の子局は受信異常検出時間２（マスタ局はグレーで使わない）、それ以外は受信異常検出時間
            int iRowTimeout = (bSensorType && !bParent) ? m_iRowError2Timeout : m_iRowErrorTimeout;

            IndividualSetting dlg = new IndividualSetting();
            dlg.boParent = bParent;
            dlg.boSensorType = bSensorType;
            dlg.boMesh = (ResourcesDat.Instance.GetResource("MESH_STRING") == m_ComboBoxMode[iTab].Text);
            // Grid rows 5 and 9 are only read here to inform the dialog; they are never written
            // back.
            dlg.strParameter = Convert.ToString(dgv[iColumn, 5].Value);
            // マスタ局はユニットタイプなし（ダイアログはマスタ局と表示する）
            dlg.strChildType = bParent ? null : Convert.ToString(dgv[iColumn, 9].Value);
            // For the master, strOperation is left at the dialog's default.
            if (!bParent)
            {
                dlg.strOperation = Convert.ToString(dgv[iColumn, m_iRowOperation].Value);
            }
            dlg.strSendInterval = Convert.ToString(dgv[iColumn, m_iRowSendInterval].Value);
            dlg.strErrorTimeout = Convert.ToString(dgv[iColumn, iRowTimeout].Value);
            dlg.strErrorData = Convert.ToString(dgv[iColumn, m_iRowErrorData].Value);
            dlg.strErrorOutput = Convert.ToString(dgv[iColumn, m_iRowErrorOutput].Value);
            dlg.strOutputElec = Convert.ToString(dgv[iColumn, m_iRowOutputErec].Value);
            // The parent send interval is a sheet-wide value taken from element 1 of this tab's
            // NumericUpDown pair, not from the grid.
            dlg.strParentSendInterval = m_NumericUpDownParentSendInterval[iTab, 1].Value.ToString();
            dlg.strDelayTimer = m_NumericUpDownDelayTimer[iTab].Value.ToString();
            dlg.strIODelay = Convert.ToString(dgv[iColumn, m_iRowIODelay].Value);
            // These three integer settings live in per-tab lists indexed by column, parallel to
            // the grid columns, rather than in grid cells.
            dlg.intUnitOperateSet = lstUnitOperateSet[iTab][iColumn];
            dlg.intBatteryDriveMeshSystem = lstBatteryDriveMeshSystem[iTab][iColumn];
            dlg.intOutputFunctionSwich = lstOutputFunctionSwich[iTab][iColumn];
            dlg.strTempOffset = Convert.ToString(dgv[iColumn, m_iRowTempOffset].Value);
            dlg.strHumidOffset = Convert.ToString(dgv[iColumn, m_iRowHumidOffset].Value);
            // Cancel or close returns here, so the grid, the lists and the sheet controls stay
            // exactly as they were.
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }

            // 子局だけの設定
            if (!bParent)
            {
                // Only children write these back, so the master's cells and list entries keep
                // their old values even if the dialog holds others.
                dgv[iColumn, m_iRowOperation].Value = dlg.strOperation;
                dgv[iColumn, m_iRowSendInterval].Value = dlg.strSendInterval;
                dgv[iColumn, m_iRowErrorOutput].Value = dlg.strErrorOutput;
                dgv[iColumn, m_iRowIODelay].Value = dlg.strIODelay;
                dgv[iColumn, m_iRowTempOffset].Value = dlg.strTempOffset;
                dgv[iColumn, m_iRowHumidOffset].Value = dlg.strHumidOffset;
                lstUnitOperateSet[iTab][iColumn] = dlg.intUnitOperateSet;
                lstBatteryDriveMeshSystem[iTab][iColumn] = dlg.intBatteryDriveMeshSystem;
                lstOutputFunctionSwich[iTab][iColumn] = dlg.intOutputFunctionSwich;
            }
            // The timeout goes back to the same row it was read from, so a sensor child updates
            // the timeout 2 row and every other station updates the normal timeout row.
            dgv[iColumn, iRowTimeout].Value = dlg.strErrorTimeout;
            dgv[iColumn, m_iRowErrorData].Value = dlg.strErrorData;
            dgv[iColumn, m_iRowOutputErec].Value = dlg.strOutputElec;
            // シート共通の設定（ダイアログが範囲を確認済み）
            m_NumericUpDownParentSendInterval[iTab, 1].Value = decimal.Parse(dlg.strParentSendInterval);
            m_NumericUpDownDelayTimer[iTab].Value = decimal.Parse(dlg.strDelayTimer);
            vSettingChanged(iTab, iColumn);
        }

        /// <summary>
        /// イーサネット設定ボタン（マスタ局のみ）：ダイアログを開き、OKなら設定を戻す
        /// </summary>
        private void vEthernetSetting(int iTab)
        {
            // デバイスの種類と先頭番号（ダイアログの並びと同じ順）
            string[][] strKind = { m_strBitInputKind, m_strBitOutputKind, m_strWordInputKind, m_strWordOutputKind,
                                   m_strRouteOutputKind, m_strSystemRegionOutputKind, m_strSystemRegionInputKind };
            // strKind and strNo hold references to the field arrays themselves, so writing
            // strKind[i][iTab] later updates the fields directly; index i must match the dialog's
            // cmbKind[i] and txtNo[i].
            string[][] strNo = { m_strBitInputNo, m_strBitOutputNo, m_strWordInputNo, m_strWordOutputNo,
                                 m_strRouteOutputNo, m_strSystemRegionOutputNo, m_strSystemRegionInputNo };

            EthernetSetting dlg = new EthernetSetting();
            // Addresses and masks are stored as four separate octet strings per tab.
            for (int i = 0; i < 4; i++)
            {
                dlg.txtSelfIPAddress[i].Text = m_strSelfIPAddress[iTab, i];
                dlg.txtSubnetMask[i].Text = m_strSubnetMask[iTab, i];
                dlg.txtPartnerIPAddress[i].Text = m_strPartnerIPAddress[iTab, i];
            }
            dlg.txtSelfPortNumber.Text = m_strSelfPortNumber[iTab];
            int iProtocol;
            // The protocol is stored as a combo index in text form. "1" selects the second item,
            // while an empty string, a non-number or an index past the item count leaves the
            // dialog's default selection.
            if (int.TryParse(m_strProtocol[iTab], out iProtocol) && 0 <= iProtocol && iProtocol < dlg.cmbProtocol.Items.Count)
            {
                dlg.cmbProtocol.SelectedIndex = iProtocol;
            }
            dlg.txtPartnerPortNumber.Text = m_strPartnerPortNumber[iTab];
            dlg.txtNetworkNumber.Text = m_strNetworkNumber[iTab];
            dlg.txtPCNumber.Text = m_strPCNumber[iTab];
            dlg.txtRequestIONumber.Text = m_strRequestIONumber[iTab];
            dlg.txtRequestUnitNumber.Text = m_strRequestUnitNumber[iTab];
            dlg.txtCPUManageTimer.Text = m_strCPUManageTimer[iTab];
            dlg.txtEthernetTimeOut.Text = m_strEthernetTimeOut[iTab];
            for (int i = 0; i < 7; i++)
            {
                dlg.cmbKind[i].Text = strKind[i][iTab];
                dlg.txtNo[i].Text = strNo[i][iTab];
            }
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside the control's
            // Minimum..Maximum, so the stored decimals must already be in range.
            dlg.nudCommunicationPeriod.Value = m_dCommunicationPeriod[iTab];
            dlg.nudCommunicationIntervalMinute.Value = m_dCommunicationIntervalMinute[iTab];
            dlg.nudCommunicationIntervalSecond.Value = m_dCommunicationIntervalSecond[iTab];
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }

            for (int i = 0; i < 4; i++)
            {
                m_strSelfIPAddress[iTab, i] = dlg.txtSelfIPAddress[i].Text;
                m_strSubnetMask[iTab, i] = dlg.txtSubnetMask[i].Text;
                m_strPartnerIPAddress[iTab, i] = dlg.txtPartnerIPAddress[i].Text;
            }
            m_strSelfPortNumber[iTab] = dlg.txtSelfPortNumber.Text;
            // SelectedIndex is -1 when nothing is selected; the old protocol is then kept instead
            // of storing "-1".
            if (0 <= dlg.cmbProtocol.SelectedIndex)
            {
                m_strProtocol[iTab] = dlg.cmbProtocol.SelectedIndex.ToString();
            }
            m_strPartnerPortNumber[iTab] = dlg.txtPartnerPortNumber.Text;
            m_strNetworkNumber[iTab] = dlg.txtNetworkNumber.Text;
            m_strPCNumber[iTab] = dlg.txtPCNumber.Text;
            m_strRequestIONumber[iTab] = dlg.txtRequestIONumber.Text;
            m_strRequestUnitNumber[iTab] = dlg.txtRequestUnitNumber.Text;
            m_strCPUManageTimer[iTab] = dlg.txtCPUManageTimer.Text;
            m_strEthernetTimeOut[iTab] = dlg.txtEthernetTimeOut.Text;
            for (int i = 0; i < 7; i++)
            {
                // These writes go through the shared array references built above and so land in
                // the m_str...Kind and m_str...No fields.
                strKind[i][iTab] = dlg.cmbKind[i].Text;
                strNo[i][iTab] = dlg.txtNo[i].Text;
            }
            m_dCommunicationPeriod[iTab] = dlg.nudCommunicationPeriod.Value;
            m_dCommunicationIntervalMinute[iTab] = dlg.nudCommunicationIntervalMinute.Value;
            m_dCommunicationIntervalSecond[iTab] = dlg.nudCommunicationIntervalSecond.Value;
            // Column 0 is passed, so vSettingChanged only recomputes the master's totals.
            vSettingChanged(iTab, 0);
        }

        /// <summary>
        /// ルーティングボタン（子局）：中継段数と中継局のダイアログを開き、OKなら設定を戻す
        /// </summary>
        private void vRoutingSetting(int iTab, int iColumn)
        {
            RoutingSetting dlg = new RoutingSetting();
            // The relay count is carried as combo text. All five relay slots are copied in both
            // directions whatever that count is.
            dlg.cmbRelayNumber.Text = m_strRelayNumber[iTab, iColumn];
            for (int i = 0; i < 5; i++)
            {
                dlg.txtRelay[i].Text = m_strRelay15Number[iTab, iColumn, i];
            }
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }

            m_strRelayNumber[iTab, iColumn] = dlg.cmbRelayNumber.Text;
            for (int i = 0; i < 5; i++)
            {
                m_strRelay15Number[iTab, iColumn, i] = dlg.txtRelay[i].Text;
            }
            vSettingChanged(iTab, iColumn);
        }

        /// <summary>
        /// パルスカウント設定ボタン（子局）：ダイアログを開き、OKなら設定を戻す
        /// </summary>
        private void vPulseCountSetting(int iTab, int iColumn)
        {
            // The service type row of this column decides how many pulse channels the dialog
            // shows.
            string strType = Convert.ToString(m_DataGridView[iTab][iColumn, m_iRowServiceType].Value);
            // PL3は3チャンネル、それ以外（R4ML）は2チャンネル
            PulseCountSetting dlg = new PulseCountSetting((m_strPL3_Router == strType || m_strPL3_EndDevice == strType) ? 3 : 2);
            dlg.cmbConfigPurseCount.Text = m_strConfigPurseCount[iTab, iColumn];
            // The three channels are kept in separate fields, so they are gathered into local
            // arrays to fill the dialog in one loop. All three are filled even when the dialog has
            // two channels.
            string[] strCountColumn = { m_strCountColumn[iTab, iColumn], m_strCountColumn2[iTab, iColumn], m_strCountColumn3[iTab, iColumn] };
            string[] strInitialValue = { m_strInitialValue[iTab, iColumn], m_strInitialValue2[iTab, iColumn], m_strInitialValue3[iTab, iColumn] };
            for (int i = 0; i < 3; i++)
            {
                dlg.txtCountColumn[i].Text = strCountColumn[i];
                dlg.txtInitialValue[i].Text = strInitialValue[i];
                dlg.txtPulseWidth[i].Text = m_strPulseWidth[iTab, iColumn, i];
            }
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }

            // The enable flag is derived from the stored text: "1" enables counting, and any other
            // value, including empty, disables it.
            m_strConfigPurseCount[iTab, iColumn] = dlg.cmbConfigPurseCount.Text;
            // ファイル・ラジオからの読込と同じく、設定値が1のときに有効
            m_bEnablePurseCount[iTab, iColumn] = ("1" == m_strConfigPurseCount[iTab, iColumn]);
            // Written back field by field, because the local arrays above hold copies of the
            // strings rather than references to the fields.
            m_strCountColumn[iTab, iColumn] = dlg.txtCountColumn[0].Text;
            m_strCountColumn2[iTab, iColumn] = dlg.txtCountColumn[1].Text;
            m_strCountColumn3[iTab, iColumn] = dlg.txtCountColumn[2].Text;
            m_strInitialValue[iTab, iColumn] = dlg.txtInitialValue[0].Text;
            m_strInitialValue2[iTab, iColumn] = dlg.txtInitialValue[1].Text;
            m_strInitialValue3[iTab, iColumn] = dlg.txtInitialValue[2].Text;
            for (int i = 0; i < 3; i++)
            {
                m_strPulseWidth[iTab, iColumn, i] = dlg.txtPulseWidth[i].Text;
            }
            vSettingChanged(iTab, iColumn);
        }

        /// <summary>
        /// 拡張局設定ボタン（R4ML子局）：ダイアログを開き、OKなら設定を戻す
        /// </summary>
        private void vExpansionSetting(int iTab, int iColumn)
        {
            ExpansionSetting dlg = new ExpansionSetting();
            dlg.cmbIncreaseNumber.Text = m_strIncreaseNumber[iTab, iColumn];
            // There are eight expansion entries, each with three detail columns and four AD rows
            // of four columns each.
            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    // The DataGridView indexer is [column, row], so j selects the column and i the
                    // row.
                    dlg.dgvIncreaseDetail[j, i].Value = m_strIncreaseDetail[iTab, iColumn, i, j];
                }
                for (int k = 0; k < 4; k++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        // The AD grid is flat with four rows per entry: entry i, sub-row k sits at
                        // row i*4+k, so i=2, k=1 gives row 9.
                        dlg.dgvADSetting[j, i * 4 + k].Value = m_strADSetting[iTab, iColumn, i, k, j];
                    }
                }
            }
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }

            m_strIncreaseNumber[iTab, iColumn] = dlg.cmbIncreaseNumber.Text;
            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    // Convert.ToString returns an empty string for a null cell, so blank cells are
                    // stored as "" rather than null.
                    m_strIncreaseDetail[iTab, iColumn, i, j] = Convert.ToString(dlg.dgvIncreaseDetail[j, i].Value);
                }
                for (int k = 0; k < 4; k++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        m_strADSetting[iTab, iColumn, i, k, j] = Convert.ToString(dlg.dgvADSetting[j, i * 4 + k].Value);
                    }
                }
            }
            vSettingChanged(iTab, iColumn);
        }

        /// <summary>
        /// 設定変更後：変更ありにして、ビット数・ワード数を数え直し、機器一覧を更新する
        /// </summary>
        private void vSettingChanged(int iTab, int iColumn)
        {
            // Marks the settings as changed whenever any dialog is accepted.
            m_bAppCommited = true;
            // マスタ局の列は合計
            if (0 != iColumn)
            {
                // A child's own bit and word counts are recomputed from its current settings
                // before the totals are refreshed.
                m_DataGridView[iTab][iColumn, m_iRowBitNumber].Value = iNumOfBitEX(iTab, iColumn).ToString();
                m_DataGridView[iTab][iColumn, m_iRowWordNumber].Value = iNumOfWordEX(iTab, iColumn).ToString();
            }
            // The master's totals are refreshed on every change, including changes made through
            // master-only dialogs.
            m_DataGridView[iTab][0, m_iRowBitNumber].Value = strNumOfTotalBit(iTab);
            m_DataGridView[iTab][0, m_iRowWordNumber].Value = strNumOfTotalWord(iTab);
            // The device layout is rebuilt last, after the counts above have been updated.
            setDeviceLayout(iTab);
        }
    }
}
