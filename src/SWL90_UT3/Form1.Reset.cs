/*
 * Resets one sheet of the settings form to its defaults, sends a reset frame to a radio over the
 * serial port, and fills an address map dialog with the entries for the selected sheet's children.
 * Each sheet has its own slot in many parallel arrays and its own grid, all indexed by
 * tabControl1.SelectedIndex, so the selected tab must not change while these methods run. The
 * reset writes the grid cells and per-child arrays first and only then computes the bit and word
 * counts. The address map threads one running address through the children in column order, so
 * each child's entries start where the previous child's ended. bRadioMachineReset opens, writes,
 * reads and closes serialPort1 within one call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Management;
using System.Drawing;

namespace SWL90_UT3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Restores every default of the selected sheet after the user confirms: the tab title, the
        /// radio setting controls, the parent column and every child column of the grid, the parent
        /// radio button position, and the per-child relay, pulse count, expansion and address-map
        /// arrays. Pressing Cancel leaves all of them untouched. Other sheets are never read or
        /// changed.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {

            // Only the tab selected now is reset. Every array below is indexed by this sheet
            // number.
            int i = this.tabControl1.SelectedIndex;

            String[] sPort = SerialPort.GetPortNames();

            // Nothing is changed unless the user confirms with OK.
            if (DialogResult.OK == MessageBox.Show(SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_34"), m_DialogCommonTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
            {
                // The title is one-based, so tab index 0 becomes Sheet1 and index 2 becomes
                // Sheet3.
                this.tabControl1.SelectedTab.Text = "Sheet" + (i + 1).ToString();
                // strMakeAddressMap uses this control's value as the upper bound of its child
                // loop, so after a reset only child 1 can get addresses.
                this.m_NumericUpDownFreqGroup[i].Value = 1;
                // Setting SelectedIndex to 1 needs at least two items in the combo box, or it
                // throws.
                this.m_ComboBoxGroupNumber[i].SelectedIndex = 1;
                this.m_ComboBoxCommunicationSpeed[i].SelectedIndex = 0;
                // The speed combo is reset and then hidden, so it keeps a value even though the
                // user cannot see it.
                this.m_ComboBoxCommunicationSpeed[i].Visible = false;
                this.m_ComboBoxUsedFreqCh[i].SelectedIndex = 0;
                this.m_ComboBoxUsedFreqCh[i].Visible = false;
                // Index 15 needs at least sixteen items in this combo box, or the assignment
                // throws.
                this.m_ComboBoxFreqGroup[i].SelectedIndex = 15;
                this.m_NumericUpDownSendRetry[i].Value = 2;
                this.m_ComboBoxFreqGroup[i].Visible = false;
                // The parent send interval is kept in two numeric controls per sheet, and both are
                // reset.
                this.m_NumericUpDownParentSendInterval[i, 0].Value = 0;
                this.m_NumericUpDownParentSendInterval[i, 1].Value = 1;
                // All three used-frequency combos get the same text, but only the first stays
                // enabled and visible.
                this.m_ComboBoxUsedFreq[i, 0].Text = "33";
                this.m_ComboBoxUsedFreq[i, 0].Enabled = true;
                this.m_ComboBoxUsedFreq[i, 1].Text = "33";
                this.m_ComboBoxUsedFreq[i, 1].Enabled = false;
                // The second and third combos are disabled as well as hidden, so they stay
                // unusable even if another handler shows them again.
                this.m_ComboBoxUsedFreq[i, 1].Visible = false;
                this.m_ComboBoxUsedFreq[i, 2].Text = "33";
                this.m_ComboBoxUsedFreq[i, 2].Enabled = false;
                this.m_ComboBoxUsedFreq[i, 2].Visible = false;
                // This runs only after the frequency count and frequency combos above hold their
                // defaults, so it sees the reset values.
                this.vSetFrequencyGroup(i);
                this.m_ComboBoxMode[i].Text = SWL31_UT.ResourcesDat.Instance.GetResource("TREE_STRING");
                // The relay limit is set to 5 and then locked for editing on the next line.
                this.m_ComboBoxMaxRelay[i].Text = "5";

                this.m_ComboBoxMaxRelay[i].Enabled = false;

                // Only these rows of the parent column get defaults. Parent rows not named in this
                // method keep what they held.
                this.m_DataGridView[i][0, m_iRowOutputErec].Value = "20mW";
                this.m_DataGridView[i][0, m_iRowErrorData].Value = SWL31_UT.ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD");   //クリア
                this.m_DataGridView[i][0, m_iRowErrorTimeout].Value = "0.0";

                // 機種名
                this.m_DataGridView[i][0, 6].Value = ""; 
                // Rows 6 and 8 are cleared for the parent here and for each child in the loop
                // below.
                this.m_DataGridView[i][0, 8].Value = "";
                this.m_DataGridView[i][0, m_iRowWrittenTimer].Value = "";

                this.m_DataGridView[i][0, 7].Value = "";

                // The system type goes back to its first entry.
                this.m_comboBoxSystemType[i].SelectedIndex = 0;
                // This overwrites the empty value set just above, so column 0 ends up labelled as
                // the parent.
                this.m_DataGridView[i][0, 7].Value = SWL31_UT.ResourcesDat.Instance.GetResource("MASTER");

                // The grid indexer is [column, row]. Column 0 is the parent and columns 1 to
                // m_iMaxChildNumber-1 are the children, while rows are the settings.
                for (int l = 1; l < m_iMaxChildNumber; l++)
                {
                    // Each child column is first given plain values on its existing cells. Several
                    // of those cells are then replaced further down by new combo or button cells
                    // and given their values again, so the later assignment is the one that stays.
                    this.m_DataGridView[i][l, 6].Value = "";
                    this.m_DataGridView[i][l, 8].Value = "";
                    // This value goes onto the old cell. The combo cell built below replaces it
                    // and gets the same text.
                    this.m_DataGridView[i][l, m_iRowOperation].Value = SWL31_UT.ResourcesDat.Instance.GetResource("NORMAL_STATION");
                    this.m_DataGridView[i][l, m_iRowOutputErec].Value = "20mW";
                    this.m_DataGridView[i][l, m_iRowErrorData].Value = SWL31_UT.ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE");       //'「クリア」
                    this.m_DataGridView[i][l, m_iRowErrorOutput].Value = SWL31_UT.ResourcesDat.Instance.GetResource("B_CONTACT");     //'「Bａ接点」
                    this.m_DataGridView[i][l, m_iRowErrorTimeout].Value = "0.0";
                    this.m_DataGridView[i][l, m_iRowError2Timeout].Value = "0";
                    this.m_DataGridView[i][l, m_iRowWrittenTimer].Value = "";
                    this.m_DataGridView[i][l, m_iRowSendInterval].Value = "01:00"; //'ノード間通信設定
                    // The label is the station word followed by the column number, so column 3 is
                    // labelled as child 3.
                    this.m_DataGridView[i][l, 7].Value = SWL31_UT.ResourcesDat.Instance.GetResource("SLAVE_STATION") + l.ToString();        //'「子機」
                    // m_strR4ML is one of the three service types that strMakeAddressMap sends
                    // down its first branch. A freshly reset child therefore gets the 16-entry bit
                    // read layout there.
                    this.m_DataGridView[i][l, m_iRowServiceType].Value = m_strR4ML;

                    // The offsets are text with one decimal place, matching how the other numeric
                    // grid cells are stored.
                    this.m_DataGridView[i][l, m_iRowTempOffset].Value = "0.0";      //'温度オフセット（初期化ファイル作成時に合わせた）
                    this.m_DataGridView[i][l, m_iRowHumidOffset].Value = "0.0";     //'湿度オフセット（初期化ファイル作成時に合わせた）

                    // ---------- 子機設定 -------------------
                    {   //リレー設定
                        //機能選択
                        DataGridViewComboBoxCell cmbOperation = new DataGridViewComboBoxCell();
                        // The three operation choices come from the resource table, so the list
                        // follows the current language.
                        cmbOperation.Items.AddRange(SWL31_UT.ResourcesDat.Instance.GetResource("NORMAL_STATION"), SWL31_UT.ResourcesDat.Instance.GetResource("RELAY_STATION"), SWL31_UT.ResourcesDat.Instance.GetResource("RESERVED_STATION"));   //'追加
                        // The new combo cell replaces the old one, so its Value has to be one of
                        // the Items just added, or the grid raises DataError when it draws the
                        // cell.
                        this.m_DataGridView[i][l, m_iRowOperation] = cmbOperation;
                        // The default is the first of the three items just added.
                        this.m_DataGridView[i][l, m_iRowOperation].Value = SWL31_UT.ResourcesDat.Instance.GetResource("NORMAL_STATION");

                        //'出力増幅器   
                        DataGridViewComboBoxCell OutputErec = new DataGridViewComboBoxCell();
                        // These three texts are the only values this cell can hold without a
                        // DataError.
                        OutputErec.Items.AddRange("1mW", "10mW", "20mW");
                        this.m_DataGridView[i][l, m_iRowOutputErec] = OutputErec;
                        // "20mW" is in the item list, which keeps the cell drawable.
                        this.m_DataGridView[i][l, m_iRowOutputErec].Value = "20mW"; //'デフォルト

                        DataGridViewComboBoxCell ErrorData = new DataGridViewComboBoxCell();
                        // Error data offers two choices, and the first one is the default on the
                        // next lines.
                        ErrorData.Items.AddRange(SWL31_UT.ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"), SWL31_UT.ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"));
                        this.m_DataGridView[i][l, m_iRowErrorData] = ErrorData;
                        this.m_DataGridView[i][l, m_iRowErrorData].Value = SWL31_UT.ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"); //'デフォルト

                        DataGridViewComboBoxCell ErrorOutput = new DataGridViewComboBoxCell();
                        // Three choices for the error output. The default is the third one,
                        // written on the next lines.
                        ErrorOutput.Items.AddRange(SWL31_UT.ResourcesDat.Instance.GetResource("LIVE_SIGNAL"),SWL31_UT.ResourcesDat.Instance.GetResource("A_CONTACT"),SWL31_UT.ResourcesDat.Instance.GetResource("B_CONTACT"));
                        this.m_DataGridView[i][l, m_iRowErrorOutput] = ErrorOutput;
                        this.m_DataGridView[i][l, m_iRowErrorOutput].Value = SWL31_UT.ResourcesDat.Instance.GetResource("B_CONTACT"); //'デフォルト

                        DataGridViewButtonCell btnExpansion = new DataGridViewButtonCell();
                        btnExpansion.Value = SWL31_UT.ResourcesDat.Instance.GetResource("EXPANSION_STATION_SETTING");      //'「拡張局設定」
                        // The button takes button1's back color so grid buttons match the form's
                        // buttons, and its selection color equals its back color so a selected
                        // button does not change color.
                        btnExpansion.Style.BackColor = button1.BackColor;
                        btnExpansion.Style.SelectionBackColor = btnExpansion.Style.BackColor;
                        // This cell is replaced again further down by btnExpansion2, so the last
                        // assignment wins.
                        this.m_DataGridView[i][l, m_iRowIncNumber] = btnExpansion;

                        // This passes the same m_strR4ML value that was just written to the
                        // service type row, so the two agree for this child.
                        vSetSensorTypeEnable(i, l, m_strR4ML);

                        DataGridViewButtonCell btnWrite = new DataGridViewButtonCell();
                        btnWrite.Value = SWL31_UT.ResourcesDat.Instance.GetResource("WRITE_TO_THE_RADIO");     //'「無線機に書き込み」
                        btnWrite.Style.BackColor = button1.BackColor;
                        btnWrite.Style.SelectionBackColor = btnWrite.Style.BackColor;
                        // Rows 0 and 1 of every child column become write and read buttons. The
                        // parent column is not given these buttons here.
                        this.m_DataGridView[i][l, 0] = btnWrite;

                        DataGridViewButtonCell btnRead = new DataGridViewButtonCell();
                        btnRead.Value = SWL31_UT.ResourcesDat.Instance.GetResource("READ_FROM_THE_RADIO");    //'「無線機から読出し」
                        btnRead.Style.BackColor = button1.BackColor;
                        btnRead.Style.SelectionBackColor = btnRead.Style.BackColor;
                        this.m_DataGridView[i][l, 1] = btnRead;

                        // The child label is written a second time, with the same text as before,
                        // after the cells above were replaced.
                        this.m_DataGridView[i][l, 7].Value = SWL31_UT.ResourcesDat.Instance.GetResource("SLAVE_STATION") + l.ToString();    //'「子機」＋「n」

                        DataGridViewButtonCell btnPulseCount = new DataGridViewButtonCell();
                        btnPulseCount.Value = SWL31_UT.ResourcesDat.Instance.GetResource("PULSE_COUNT_SETTING");        //'「パルスカウント設定」
                        btnPulseCount.Style.BackColor = button1.BackColor;
                        btnPulseCount.Style.SelectionBackColor = btnPulseCount.Style.BackColor;
                        // The pulse count button sits in its own row. The counts it leads to are
                        // reset in the arrays further down.
                        this.m_DataGridView[i][l, m_iRowPurseCount] = btnPulseCount;

                        this.m_DataGridView[i][l, m_iRowSendInterval].Value = "01:00"; //'ノード間通信設定

                        // The service type is written again with the value used earlier in this
                        // iteration, so it still matches vSetSensorTypeEnable.
                        this.m_DataGridView[i][l, m_iRowServiceType].Value = m_strR4ML;

                        this.m_DataGridView[i][l, m_iRowTempOffset].Value = "0.0";      //'温度オフセット（初期化ファイル作成時に合わせた）
                        this.m_DataGridView[i][l, m_iRowHumidOffset].Value = "0.0";     //'湿度オフセット（初期化ファイル作成時に合わせた）

                        DataGridViewButtonCell btnExpansion2 = new DataGridViewButtonCell();
                        btnExpansion2.Value = SWL31_UT.ResourcesDat.Instance.GetResource("EXPANSION_STATION_SETTING");         //'「拡張局設定」
                        btnExpansion2.Style.BackColor = button1.BackColor;
                        // This takes btnExpansion's back color, which matches button1's, so it looks
                        // the same as the other buttons.
                        btnExpansion2.Style.SelectionBackColor = btnExpansion.Style.BackColor;
                        // This second expansion button replaces the first one in the same row, so
                        // btnExpansion's only lasting use is as the color source above.
                        this.m_DataGridView[i][l, m_iRowIncNumber] = btnExpansion2;

                        //'機種追加２
                        this.m_DataGridView[i][l, m_iRowOffset3].Value = "0.0";
                        // Both extra offsets default to "0.0", the same as the temperature and
                        // humidity offsets.
                        this.m_DataGridView[i][l, m_iRowOffset4].Value = "0.0";

                        // The I/O delay restarts at 1.
                        this.m_DataGridView[i][l, m_iRowIODelay].Value = "1";

                        //試験用
                        DataGridViewButtonCell btnTest = new DataGridViewButtonCell();
                        btnTest.Value = "TEST";
                        btnTest.Style.BackColor = button1.BackColor;
                        btnTest.Style.SelectionBackColor = btnTest.Style.BackColor;
                        // Every child column gets a TEST button in row 4.
                        this.m_DataGridView[i][l, 4] = btnTest;

                    }
                }
                {
                    //-------- ラジオボタン位置設定 -------------
                    Point location = this.m_DataGridView[i].Location;
                    // The parent radio button is centred over column 0, using the height of row 1.
                    Point point = new Point(location.X + this.m_DataGridView[i].RowHeadersWidth + this.m_DataGridView[i].Columns[0].Width / 2 - this.m_radioButtonArray[i, 0].Width / 2,  //'No.
                                    this.m_DataGridView[i].Location.Y + this.m_DataGridView[i].Rows[1].Height / 2 - this.m_radioButtonArray[i, 0].Height / 2);        //'親機行
                    // Only the parent's radio button is placed here. Children's buttons are left
                    // to the child-number handler that runs next.
                    this.m_radioButtonArray[i, 0].Location = point;
                    //'子機数のChange処理を実行する
                    vChildNumber_ChangedEx(i);
                    //'親機ラジオボタンはチェック状態にする
                    this.m_radioButtonArray[i, 0].Checked = true;

                    // These two values are written after the child-number handler has run, so they
                    // are what stays when the reset ends, whatever that handler stored.
                    this.m_radioButtonIndex[i, 0] = 0;  //'親機の行番号は0
                    this.m_radioButtonIndex[i, 1] = 1;  //'少なくとも子機１の行だけは有効

                    //'各子機の設定・パルスカウント設定・拡張局設定を初期化する
                    for (int j = 0; j < m_iMaxChildNumber; j++)
                    {
                        // j starts at 0, so the parent column's entries are cleared along with
                        // every child's. The relay number becomes "0" and all five relay slots
                        // become empty.
                        this.m_strRelayNumber[i, j] = "0";
                        this.m_strRelay15Number[i, j, 0] = "";
                        this.m_strRelay15Number[i, j, 1] = "";
                        this.m_strRelay15Number[i, j, 2] = "";
                        this.m_strRelay15Number[i, j, 3] = "";
                        this.m_strRelay15Number[i, j, 4] = "";

                        //'パルスカウント
                        this.m_bEnablePurseCount[i, j] = false;
                        // A pulse count setting of "0" matches neither "1" nor "2" in
                        // strMakeAddressMap, so a reset child adds no pulse count words to the
                        // word maps.
                        this.m_strConfigPurseCount[i, j] = "0";
                        // Each of the three counters gets the same digit count and a start value
                        // of "0".
                        this.m_strCountColumn[i, j] = "8";
                        this.m_strCountColumn2[i, j] = "8";
                        this.m_strCountColumn3[i, j] = "8";
                        this.m_strInitialValue[i, j] = "0";
                        this.m_strInitialValue2[i, j] = "0";
                        this.m_strInitialValue3[i, j] = "0";

                        // With "0" expansion units, the expansion loop in strMakeAddressMap runs
                        // zero times for this child.
                        this.m_strIncreaseNumber[i, j] = "0";       //拡張局の箇所数
                        //'最大箇所数は８
                        for (int k = 0; k < 8; k++)
                        {
                            // All eight units are set to the DIU16 type. None is mapped while the
                            // count is 0, but raising the count makes each of these units take 16
                            // bit addresses unless its type is changed.
                            this.m_strIncreaseDetail[i, j, k, 0] = SWL31_UT.ResourcesDat.Instance.GetResource("DIO16_POINT_UNIT");         //'DIU16点ユニット
                            this.m_strIncreaseDetail[i, j, k, 1] = SWL31_UT.ResourcesDat.Instance.GetResource("USING_STATIONS");           //'使用局id
                            this.m_strIncreaseDetail[i, j, k, 2] = SWL31_UT.ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE");    //'クリア
                            // Each unit holds four AD entries with four fields each, all reset
                            // even though the unit type is DIU16.
                            for (int l = 0; l < 4; l++)
                            {
                                // Each AD entry starts as OFF, 0-10V, sampling and 0.
                                this.m_strADSetting[i, j, k, l, 0] = "OFF";
                                this.m_strADSetting[i, j, k, l, 1] = "0-10V";
                                this.m_strADSetting[i, j, k, l, 2] = SWL31_UT.ResourcesDat.Instance.GetResource("SAMPLING_HARF_SIZE");     //'サンプリング
                                this.m_strADSetting[i, j, k, l, 3] = "0";
                            }
                        }
                        //'出力・入力ビット数と出力・入力ワード数を計算して代入する
                        this.m_DataGridView[i][j, m_iRowBitNumber].Value = iNumOfBitEX(i, j).ToString();      //'ビット数
                        // The counts are computed only after this column's arrays hold their
                        // defaults. For j = 0 the values written here are replaced by the totals
                        // set after the loop.
                        this.m_DataGridView[i][j, m_iRowWordNumber].Value = iNumOfWordEX(i, j).ToString();    //'ワード数
                    }
                    //'合計値を入れる
                    this.m_DataGridView[i][0, m_iRowBitNumber].Value = strNumOfTotalBit(i);
                    // The parent column shows the sheet totals instead of its own counts.
                    this.m_DataGridView[i][0, m_iRowWordNumber].Value = strNumOfTotalWord(i);

                    //'アドレスマップの初期化
                    this.m_strNetworkNumber[i] = "00";

                    // The PC, request I/O and request unit numbers are stored as hex-looking text.
                    this.m_strPCNumber[i] = "FF";

                    this.m_strRequestIONumber[i] = "3FF";
                    this.m_strRequestUnitNumber[i] = "00";

                    // The CPU watch timer is reset to "16".
                    this.m_strCPUManageTimer[i] = "16";

                    this.m_strBitInputKind[i] = "X";
                    // X/Y numbers are hex text: strMakeAddressMap parses them in base 16.
                    this.m_strBitInputNo[i] = "1000";

                    // Y numbers are parsed as hex as well, so "1000" is 4096 and is shown as
                    // Y1000.
                    this.m_strBitOutputKind[i] = "Y";
                    this.m_strBitOutputNo[i] = "1000";

                    this.m_strWordInputKind[i] = "D";
                    // Word kinds are not X or Y, so strMakeAddressMap reads these numbers as
                    // decimal.
                    this.m_strWordInputNo[i] = "300";

                    this.m_strWordOutputKind[i] = "D";
                    this.m_strWordOutputNo[i] = "600";

                    this.m_strRouteOutputKind[i] = "D";
                    // The route and system region areas are word areas, and their numbers are
                    // decimal text.
                    this.m_strRouteOutputNo[i] = "5000";

                    this.m_strSystemRegionOutputKind[i] = "D";
                    this.m_strSystemRegionOutputNo[i] = "1000";

                    this.m_strSystemRegionInputKind[i] = "D";
                    // The system region input starts at 1050, 50 words after the output area at
                    // 1000.
                    this.m_strSystemRegionInputNo[i] = "1050";

                    // Each IP address is kept as four decimal octet strings, one per array
                    // element.
                    this.m_strSelfIPAddress[i, 0] = "192";
                    this.m_strSelfIPAddress[i, 1] = "168";
                    this.m_strSelfIPAddress[i, 2] = "0";
                    this.m_strSelfIPAddress[i, 3] = "10";

                    // The mask is stored the same way, one octet per element.
                    this.m_strSubnetMask[i, 0] = "255";
                    this.m_strSubnetMask[i, 1] = "255";
                    this.m_strSubnetMask[i, 2] = "255";
                    this.m_strSubnetMask[i, 3] = "0";

                    this.m_strPartnerIPAddress[i, 0] = "192";
                    this.m_strPartnerIPAddress[i, 1] = "168";
                    this.m_strPartnerIPAddress[i, 2] = "0";
                    this.m_strPartnerIPAddress[i, 3] = "20";

                    // Port numbers are decimal text.
                    this.m_strPartnerPortNumber[i] = "49408";

                    this.m_strSelfPortNumber[i] = "49152";

                    // The Ethernet timeout becomes "100" and the protocol setting becomes "0".
                    this.m_strEthernetTimeOut[i] = "100";
                    this.m_strProtocol[i] = "0";

                }
            }

        }

        //-------------------------------------------------------------
        private void vSetSelectedDevice(Int32 iColumn)
        {
            //'選択したデバイスを設定する
            for (int i = 0; i < m_iMaxChildNumber; i++)
            {
                // Exactly the matching column becomes true and all others false. An iColumn
                // outside 0 to m_iMaxChildNumber-1 clears every entry.
                this.m_bSelectedDevice[this.tabControl1.SelectedIndex, i] = (iColumn == i);
            }
        }

        //-------------------------------------------------------------
        private DataGridViewButtonCell cButtonGet(Color cColor, String sText)
        {
            // The selection color is set to the same color as the background, so the button does
            // not change color when it is selected.
            DataGridViewButtonCell cButton = new DataGridViewButtonCell();
            cButton.Value = sText;
            cButton.Style.BackColor = cColor;
            cButton.Style.SelectionBackColor = cColor;
            // A new cell is built on each call. A DataGridView cell can belong to only one grid
            // position, so each replaced cell needs its own.
            return cButton;
        }

        //----------------------------------------------------------------------
        //  機能：子機の無線機に機器情報リセットを送る
        //----------------------------------------------------------------------
        private Boolean bRadioMachineReset(Int32 iColumn)
        {
            // This stays false unless a full reply of the expected shape is read.
            Boolean bRETURN = false;

            //  有線の場合のリセットコマンド
            byte[] btReset = new byte[12];
            // btReset and btReset2 differ only in byte 5, and iColumn decides which one is sent.
            btReset[0] = 0x02;                //'STX
            btReset[1] = 0x52;                //'R
            btReset[2] = 0x45;                //'E
            btReset[3] = 0x53;                //'S
            btReset[4] = 0x45;                //'E
            btReset[5] = 0x50;                //'P
            btReset[6] = 0x30;                //'0
            btReset[7] = 0x30;                //'0
            btReset[8] = 0x30;                //'0
            btReset[9] = 0x30;                //'0
            btReset[10] = 0x03;               //'ETX
            // The placeholder byte is included in the checksum input before it is replaced.
            btReset[11] = 0x5D;
            // The last byte is overwritten with the result of b_crc_cal over all 12 bytes, so
            // whatever the placeholder holds is replaced before sending.
            btReset[btReset.Length - 1] = b_crc_cal(btReset.Length, btReset);   //'チェックサム

            //  無線の場合のリセットコマンド
            byte[] btReset2 = new byte[12];
            btReset2[0] = 0x02;                //'STX
            btReset2[1] = 0x52;                //'R
            btReset2[2] = 0x45;                //'E
            btReset2[3] = 0x53;                //'S
            btReset2[4] = 0x45;                //'E
            btReset2[5] = 0x43;                //'C
            btReset2[6] = 0x30;                //'0
            btReset2[7] = 0x30;                //'0
            btReset2[8] = 0x30;                //'0
            btReset2[9] = 0x30;                //'0
            btReset2[10] = 0x03;               //'ETX
            btReset2[11] = 0x5D;
            // The second frame gets its checksum the same way, over all 12 bytes including its
            // placeholder.
            btReset2[btReset2.Length - 1] = b_crc_cal(btReset2.Length, btReset2);   //'チェックサム						

            // The reply read below fills 10 bytes of this buffer, so its length must be at
            // least 10 or Read throws, and that exception is swallowed below.
            byte[] btReceive = new byte[12];                                     //　btReceive：受信バッファ

            //  Ｓｔｅｐ１　シリアルポートを開く
            //  シリアルポートの設定
            serialPort1.PortName = m_ComboBoxPort[this.tabControl1.SelectedIndex].Text;      // ポート名
            // Both timeouts are in milliseconds. A silent radio therefore blocks this call for up
            // to 10 seconds on the read.
            serialPort1.WriteTimeout = 10000;                   // 10秒
            serialPort1.ReadTimeout = 10000;                    // 10秒

            // The port name comes from the selected sheet's port combo box, so another sheet's
            // port is never used here.
            serialPort1.Open();                                 // 開く

            //  Ｓｔｅｐ２：受信バッファを破棄する
            serialPort1.DiscardInBuffer();

            //  Ｓｔｅｐ３：書き込みコマンド送信
            if (iColumn == 0)           //'有線の場合
            {
                // Column 0 is the parent. Every other column sends the second frame.
                serialPort1.Write(btReset, 0, btReset.Length);
            }
            else                        //'無線の場合
            {
                // The whole 12-byte frame, checksum included, goes out in one write.
                serialPort1.Write(btReset2, 0, btReset2.Length);
            }

            //  Ｓｔｅｐ４：受信データの読出し
            Int32 n = 0;
            // A read timeout (10 s) or any other read error is swallowed here, so n stays 0 or
            // short and the method returns false, while the port is still closed below. Open and
            // Write sit outside the try, so a missing or busy port throws to the caller.
            try
            {
                // The first byte is read and thrown away without being checked.
                serialPort1.ReadByte();				// STX
                while (n < 10) n += serialPort1.Read(btReceive, n, 10 - n);
                // The trailing byte is read and discarded as well. If it never arrives, the
                // timeout is caught after n has already reached 10, so the reply can still count
                // as success.
                serialPort1.ReadByte();				// ETX
            }
            catch
            {
            }

            //  Ｓｔｅｐ５：シリアルポートの解放
            serialPort1.Close();

            //CK という返信
            {
                // Success needs all three checks: exactly 10 bytes read, byte 1 equal to 0x41,
                // and bytes 2 and 3 equal to 0x43 and 0x4B. The
                // indexes count from the first byte after the STX already consumed above.
                if (10 == n)
                {
                    if (0x41 == btReceive[1])
                    {
                        if (0x43 == btReceive[2] && 0x4b == btReceive[3])
                        {
                            bRETURN = true;
                        }
                    }
                }
            }

            // A false result cannot tell a timeout apart from a reply with the wrong content.
            return bRETURN;
        }

        //----------------------------------------------------------------------
        //  機能：アドレスマップを作成します。
        //  引数：AddressMap,ビット・ワード入出力,アドレス,行番号
        //  戻値：読込局の最初のアドレス
        //----------------------------------------------------------------------
        private String strMakeAddressMap(AddressMap dlgAddressMap, String strKind, String strNo, Int32 iRowCount, enumBitWord enKind, Int32 iChildCalled)
        {
            // Holds the first address of child iChildCalled. All other output goes into
            // dlgAddressMap through vAddAddress as a side effect.
            String strRETURN = "";
            // x is the running address as an integer, and s below is its text form built from
            // strKind and strBaseNo.
            int x = 0;
            String strBaseNo;
            Int32 iBaseID;
            Int32 iBitID = 0;               //'増加ビット数
            // Only "X" and "Y" count as bit kinds. Any other kind, including an empty one, is
            // handled as a word kind.
            switch (strKind)
            {
                case "X":
                case "Y":
                    // Bit addresses are parsed as hex and printed as 4 uppercase hex digits. For
                    // example, "1000" is 4096, and after two steps it is shown as X1002.
                    strBaseNo = "X4";
                    iBaseID = 16;
                    // iBitID is the step the SN001 branch uses per entry: a whole 16-bit block for
                    // bit maps and one word for word maps.
                    iBitID = 16;
                    break;
                default:
                    // Word addresses are printed as at least 4 decimal digits, so 300 is shown as
                    // D0300.
                    strBaseNo = "D4";
                    iBaseID = 10;
                    // Word maps step by one address per entry.
                    iBitID = 1;
                    break;
            }
            try
            {
                // Convert.ToInt32 only accepts base 2, 8, 10 or 16. Any other base,
                // or text that is not a number in that base, throws, and the catch leaves x at 0,
                // so the map starts at address 0.
                x = Convert.ToInt32(strNo, iBaseID);
            }
            catch
            {
            }
            // Stays empty until the first bit case runs, so on word maps it is never read.
            String sExpansion = "";
            // Children are numbered 1 up to the sheet's child count. A child whose cell in
            // iRowCount is empty, not an integer, or not above 0 takes no addresses, and x does
            // not move for it.
            for (Int32 i = 1; i <= this.m_NumericUpDownFreqGroup[this.tabControl1.SelectedIndex].Value; i++)
            {
                // A child with a null cell in iRowCount is skipped without moving x.
                if (this.m_DataGridView[this.tabControl1.SelectedIndex][i, iRowCount].Value!= null)
                {
                    Int32 iValue = 0;
                    // For example "2" parses to 2 and the child is mapped, while "" or "abc" fails
                    // and the child is skipped.
                    if (Int32.TryParse(this.m_DataGridView[this.tabControl1.SelectedIndex][i, iRowCount].Value.ToString(), out iValue))
                    {
                        if (0< iValue)
                        {
                            // For example, x = 4096 with format "X4" gives "1000", so s is X1000,
                            // and x = 300 with "D4" gives D0300.
                            String s = strKind + x.ToString(strBaseNo);
                            // The child label is the station word plus the child number. All
                            // entries for this child carry it.
                            String sSlave = SWL31_UT.ResourcesDat.Instance.GetResource("SLAVE_STATION") + i.ToString();
                            // This captures the child's first address before its entries advance
                            // x. If iChildCalled takes no addresses, the result stays "".
                            if (iChildCalled == i)
                            {
                                // This happens before the service type is checked, so a child of
                                // any other type still returns an address even though it adds no
                                // entries.
                                strRETURN = s;
                            }

                            //' PL3/SN001EndDev
                            if (this.m_DataGridView[this.tabControl1.SelectedIndex][i, m_iRowServiceType].Value.ToString() == m_strR4ML || this.m_DataGridView[this.tabControl1.SelectedIndex][i, m_iRowServiceType].Value.ToString() == m_strPL3_Router || this.m_DataGridView[this.tabControl1.SelectedIndex][i, m_iRowServiceType].Value.ToString()  == m_strPL3_EndDevice)
                            {
                                // Each case adds entries at consecutive addresses and leaves x and
                                // s pointing at the next free address, so the next child follows
                                // directly.
                                switch (enKind)
                                {
                                    // Bit read entries for a child: two numbered inputs, five
                                    // system entries, a timeout flag and eight expansion error
                                    // flags.
                                    case enumBitWord.EN_BIT_READ:
                                        dlgAddressMap.vAddAddress(s, sSlave, "X0");
                                        x = x + 1;
                                        s = strKind + x.ToString(strBaseNo);
                                        // Each entry is added before x advances, so every call
                                        // uses the address the previous step left in s.
                                        dlgAddressMap.vAddAddress(s, sSlave, "X1");
                                        x = x + 1;
                                        s = strKind + x.ToString(strBaseNo);
                                        // With X0 and X1, this makes 2 + 5 + 1 + 8 = 16 read
                                        // entries per child. From X1000 that is X1000 to X100F.
                                        for (Int32 j = 2; j <= 6; j++)
                                        {
                                            dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("SYSTEM_AREA"));
                                            x = x + 1;
                                            s = strKind + x.ToString(strBaseNo);
                                        }
                                        // The timeout flag sits right after the five system
                                        // entries, at the eighth address of the child's block.
                                        dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("TIME_OUT_FLAG"));
                                        x = x + 1;
                                        s = strKind + x.ToString(strBaseNo);
                                        for (Int32 j = 1; j <= 8; j++)
                                        {
                                            // The flag labels count expansion units from 1 to 8,
                                            // so the loop variable j is used directly.
                                            dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("EXPANSION_STRING") + j.ToString() + SWL31_UT.ResourcesDat.Instance.GetResource("COMMUNICATION_ERROR_FLAG"));    //機能追加
                                            x = x + 1;
                                            s = strKind + x.ToString(strBaseNo);
                                        }
                                        // sExpansion is set only in the bit cases and is only read
                                        // by the bit expansion labels below. It keeps its value
                                        // from child to child.
                                        sExpansion = "X";
                                        break;
                                    // Bit write entries for a child: two numbered outputs and
                                    // fourteen system entries, sixteen in all, for example Y1000
                                    // to Y100F.
                                    case enumBitWord.EN_BIT_WRITE:
                                        dlgAddressMap.vAddAddress(s, sSlave, "Y0");
                                        x = x + 1;
                                        s = strKind + x.ToString(strBaseNo);
                                        dlgAddressMap.vAddAddress(s, sSlave, "Y1");
                                        x = x + 1;
                                        s = strKind + x.ToString(strBaseNo);
                                        // The write map gets Y0, Y1 and then one system entry for
                                        // each index from 2 to 15.
                                        for (Int32 j = 2; j <= 15; j++)
                                        {
                                            dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("SYSTEM_AREA"));
                                            x = x + 1;
                                            s = strKind + x.ToString(strBaseNo);
                                        }
                                        sExpansion = "Y";
                                        break;
                                    // The word read layout depends on the child's pulse count
                                    // setting: "1" adds two words, "2" adds four, and any other
                                    // value adds none.
                                    case enumBitWord.EN_WORD_READ:
                                        //'パルスカウント設定値で場合分けする
                                        switch (this.m_strConfigPurseCount[this.tabControl1.SelectedIndex, i])
                                        {
                                            // For example, a child at D0300 with setting "2" takes
                                            // D0300 to D0303, and the next child starts at D0304.
                                            case "1":
                                                dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("PULSE_COUNT_1CH_LOW"));        //'パルスカウント
                                                x = x + 1;
                                                s = strKind + x.ToString(strBaseNo);
                                                dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("PULSE_COUNT_1CH_HIGH"));       //'パルスカウント
                                                x = x + 1;
                                                s = strKind + x.ToString(strBaseNo);
                                                break;
                                            case "2":
                                                {
                                                    dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("PULSE_COUNT_1CH_LOW"));        //'パルスカウント
                                                    x = x + 1;
                                                    s = strKind + x.ToString(strBaseNo);
                                                    dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("PULSE_COUNT_1CH_HIGH"));       //'パルスカウント
                                                    x = x + 1;
                                                    s = strKind + x.ToString(strBaseNo);
                                                    dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("PULSE_COUNT_2CH_LOW"));        //'パルスカウント
                                                    x = x + 1;
                                                    s = strKind + x.ToString(strBaseNo);
                                                    dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("PULSE_COUNT_2CH_HIGH"));       //'パルスカウント
                                                    x = x + 1;
                                                    s = strKind + x.ToString(strBaseNo);
                                                }
                                                break;
                                        }

                                        break;
                                    // The write side follows the same counts as the read side,
                                    // with a blank after each channel's control word, so read and
                                    // write use the same number of words per child.
                                    case enumBitWord.EN_WORD_WRITE:
                                        //'パルスカウント設定値で場合分けする
                                        switch (this.m_strConfigPurseCount[this.tabControl1.SelectedIndex, i])
                                        {
                                            case "1":
                                                // Channel 1 takes one control word followed by a
                                                // blank.
                                                dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("PULSE_COUNT_VALUE_1CH_INTERNAL_RESET_CONTROL"));        //'パルスカウント
                                                x = x + 1;
                                                s = strKind + x.ToString(strBaseNo);
                                                dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("BLANK"));
                                                x = x + 1;
                                                s = strKind + x.ToString(strBaseNo);
                                                break;
                                            case "2":
                                                {
                                                    dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("PULSE_COUNT_VALUE_1CH_INTERNAL_RESET_CONTROL"));        //'パルスカウント
                                                    x = x + 1;
                                                    s = strKind + x.ToString(strBaseNo);
                                                    dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("BLANK"));
                                                    x = x + 1;
                                                    s = strKind + x.ToString(strBaseNo);
                                                    // Channel 2 repeats the channel 1 pattern on the
                                                    // next two words.
                                                    dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("PULSE_COUNT_VALUE_2CH_INTERNAL_RESET_CONTROL"));        //'パルスカウント
                                                    x = x + 1;
                                                    s = strKind + x.ToString(strBaseNo);
                                                    dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("BLANK"));
                                                    x = x + 1;
                                                    s = strKind + x.ToString(strBaseNo);
                                                }
                                                break;
                                        }
                                        break;
                                }

                                {   //機能追加 INもOUTも同じ文字列
                                    //'拡張局設定値で場合分けする
                                    Int32 iIncreaseNumber = 0;
                                    // Text that does not parse gives 0 expansion units.
                                    // m_strIncreaseDetail holds 8 units per child, so the count
                                    // should stay between 0 and 8.
                                    Int32.TryParse(this.m_strIncreaseNumber[this.tabControl1.SelectedIndex, i], out iIncreaseNumber);
                                    // Expansion units are numbered from j + 1 in the labels, so
                                    // the first unit shows as 1.
                                    for (Int32 j = 0; j < iIncreaseNumber; j++)
                                    {
                                        switch (enKind)
                                        {
                                            case enumBitWord.EN_BIT_READ:
                                            case enumBitWord.EN_BIT_WRITE:
                                                //DIU16点ユニットの場合
                                                if (SWL31_UT.ResourcesDat.Instance.GetResource("DIO16_POINT_UNIT") == this.m_strIncreaseDetail[this.tabControl1.SelectedIndex, i, j, 0])
                                                {
                                                    // A DIU16 unit takes 16 bit addresses, labelled with
                                                    // k in hex from 0 to F. Other unit types add nothing
                                                    // on the bit maps.
                                                    for (Int32 k = 0; k < 16; k++)
                                                    {
                                                        // k.ToString("X") gives one hex digit, so k = 10
                                                        // ends the label with A. sExpansion adds X or Y
                                                        // depending on which bit map was built last.
                                                        dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("EXPANSION_STRING") + (j + 1).ToString() + SWL31_UT.ResourcesDat.Instance.GetResource("IO_EXPANSION_UNIT_SWLEX_XY16") + sExpansion + k.ToString("X"));   //'「拡張局」＋ｎ＋１＋入出力＋ｋというようなアドレス(16進数で表現)
                                                        x = x + 1;
                                                        s = strKind + x.ToString(strBaseNo);
                                                    }
                                                }
                                                break;
                                            case enumBitWord.EN_WORD_READ:
                                                //AD4点ユニットの場合
                                                if (SWL31_UT.ResourcesDat.Instance.GetResource("AD4_POINT_UNIT") == this.m_strIncreaseDetail[this.tabControl1.SelectedIndex, i, j, 0])
                                                {
                                                    // An AD4 unit takes 4 words on read, and the write
                                                    // map reserves 4 blanks to match. Other unit types
                                                    // add nothing on the word maps.
                                                    for (Int32 k = 1; k <= 4; k++)
                                                    {
                                                        // The four AD values are numbered 1 to 4 in their
                                                        // labels.
                                                        dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("EXPANSION_STRING") + (j + 1).ToString() + SWL31_UT.ResourcesDat.Instance.GetResource("AD_EXPANSION_UNIT") + k.ToString());  //'「拡張局」＋ｎ＋１＋「AD値」＋ｋ
                                                        x = x + 1;
                                                        s = strKind + x.ToString(strBaseNo);
                                                    }
                                                }
                                                break;
                                            case enumBitWord.EN_WORD_WRITE:
                                                //AD4点ユニットの場合
                                                if (SWL31_UT.ResourcesDat.Instance.GetResource("AD4_POINT_UNIT") == this.m_strIncreaseDetail[this.tabControl1.SelectedIndex, i, j, 0])
                                                {
                                                    for (Int32 k = 1; k <= 4; k++)
                                                    {
                                                        // The blanks keep the word write map's addresses in
                                                        // step with the AD words on the read map.
                                                        dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("BLANK"));
                                                        x = x + 1;
                                                        s = strKind + x.ToString(strBaseNo);
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }       //'機能追加ここまで
                            }       //'PL3/SN001のアドレス登録ここまで

                            else if (this.m_DataGridView[this.tabControl1.SelectedIndex][i, m_iRowServiceType].Value.ToString() == m_strSN001_Router || this.m_DataGridView[this.tabControl1.SelectedIndex][i, m_iRowServiceType].Value.ToString() == m_strSN001_EndDevice || this.m_DataGridView[this.tabControl1.SelectedIndex][i, m_iRowServiceType].Value.ToString() == m_strSN001_RouterSystem || this.m_DataGridView[this.tabControl1.SelectedIndex][i, m_iRowServiceType].Value.ToString() == m_strSN001_EndDeviceSystem)
                            {
                                // SN001 children always take two slots, whatever map is built, and
                                // never any pulse count or expansion entries.
                                switch (enKind)
                                {
                                    case enumBitWord.EN_WORD_READ:
                                        //温度・湿度用（温度の後に湿度が続いている）
                                        dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("TEMPERATURE"));      //'「温度」
                                        // This branch steps by iBitID: 16 for X/Y and 1 for words.
                                        // A bit map therefore moves a whole 16-bit block per
                                        // entry, for example X1000 to X1010.
                                        x = x + iBitID; //'増加ビット数
                                        s = strKind + x.ToString(strBaseNo);
                                        // Humidity follows temperature directly, one step of
                                        // iBitID later.
                                        dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("HUMIDITY"));        //'「湿度」
                                        x = x + iBitID; //'増加ビット数
                                        s = strKind + x.ToString(strBaseNo);
                                        break;
                                    // Bit maps and the word write map still reserve two slots
                                    // here, so addresses stay aligned with the read map.
                                    default:
                                        //温度・湿度用（温度の後に湿度は使われない）
                                        dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("BLANK"));
                                        x = x + iBitID; //'増加ビット数
                                        s = strKind + x.ToString(strBaseNo);
                                        dlgAddressMap.vAddAddress(s, sSlave, SWL31_UT.ResourcesDat.Instance.GetResource("BLANK"));
                                        x = x + iBitID; //'増加ビット数
                                        s = strKind + x.ToString(strBaseNo);
                                        break;
                                }
                            }
                        }       //'アドレス登録ここまで					
                    }
                }
            }
            // Returns "" when iChildCalled is out of range or took no addresses.
            return strRETURN;
        }

        /// <summary>
        /// Clicks on grid 1 are forwarded to the shared handler as sheet 0, so this handler belongs
        /// to the first sheet's grid only.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The event arguments are passed on unchanged, so the shared handler sees the clicked
            // row and column as they are.
            this.m_DataGridView_CellContentClick(0, e);
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }
    }
}
