/*
 * Builds the form's whole start-up state when it loads: the window title from the assembly's
 * product version, then one fully set-up settings page for each index j of the parallel control
 * arrays, then form-wide controls and a periodic timer. On each page the controls at index 0 are
 * the layout template, and every other page copies their location, size and text before getting
 * its own ranges, defaults and visibility. Each page's grid holds one row per setting and one
 * column per station. Column 0 is the master station and columns 1 to m_iMaxChildNumber - 1 are
 * the slaves. Display text is looked up by key through SWL31_UT.ResourcesDat.Instance, and the
 * per-station setting arrays are reset before the bit and word counts are computed for each slave.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SWL90_UT3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Form1のLoadイベント
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Reads the version resource of the running executable's own file. The title then
            // reports the product version that is stamped on the built file.
            System.Diagnostics.FileVersionInfo appinfo =
                System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);

            m_TitleString = SWL31_UT.ResourcesDat.Instance.GetResource("SWL90_UTILITY_VERSION") 
                            + appinfo.ProductMajorPart.ToString() + "." + appinfo.ProductMinorPart.ToString() + "." + appinfo.ProductBuildPart.ToString();
            // The same string goes into m_DialogCommonTitle and the window caption, so message
            // boxes that use m_DialogCommonTitle show the same version as the main window.
            m_DialogCommonTitle = m_TitleString;
            Text = m_TitleString;

            // A single buffer of one entry per station is reused for several rows and all pages.
            // Row 5 gets station names, the error-timeout row gets "0.0" everywhere, and the
            // second timeout row gets "0" for slaves. Index 0 keeps whatever the last fill left
            // there until it is overwritten.
            string[] stationNumberData = new string[m_iMaxChildNumber];

            // 使えるシリアルポートの名前配列の取得
            string[] portnameList = System.IO.Ports.SerialPort.GetPortNames();

            // The four system-type strings, in this order, become the items of every page's
            // system-type combo. Each combo is cleared first, so running this again does not add
            // duplicates.
            strTypeSelection = new string[] {
                m_strLegacyType ,
                m_strLegacyType2,
                m_strSensorType ,
                m_strSensorType2};

            // Each j selects one page across all the parallel control arrays, and the count comes
            // from the length of m_ComboBoxGroupNumber. Every array indexed by j below must
            // therefore have at least that many entries.
            for (int j = 0; j < m_ComboBoxGroupNumber.Length; j++)
            {
                /*-------------------子機数------------------------*/
                m_labelSystemType[j].Visible = true;
                m_comboBoxSystemType[j].Visible = true;
                // Copying from index 0 lines every page up with the first one. When j is 0 these
                // assignments copy a control onto itself and change nothing.
                m_labelSystemType[j].Location = m_labelSystemType[0].Location;
                m_labelSystemType[j].Text = m_labelSystemType[0].Text;
                m_comboBoxSystemType[j].Location = m_comboBoxSystemType[0].Location;
                m_comboBoxSystemType[j].Size = m_comboBoxSystemType[0].Size;

                // The items are cleared before AddRange, so the combo ends up holding exactly the
                // four type strings.
                m_comboBoxSystemType[j].Items.Clear();
                m_comboBoxSystemType[j].Items.AddRange(strTypeSelection);

                // 子機台数変更Label
                m_LabelChildNum[j].Location = m_LabelChildNum[0].Location;

                /*-------------------周波数グループ番号------------------------*/
                m_NumericUpDownFreqGroup[j].Location = m_NumericUpDownFreqGroup[0].Location;

                /*-------------------再送回数------------------------*/
                m_LabelSendRetry[j].Location = m_LabelSendRetry[0].Location;
                m_NumericUpDownSendRetry[j].Location = m_NumericUpDownSendRetry[0].Location;

                /*-------------------暗号化------------------------*/
                m_checkBoxEncryption[j].Location = m_checkBoxEncryption[0].Location;
                m_LabelEncryptionKey[j].Location = m_LabelEncryptionKey[0].Location;
                m_NumericUpDownEncryptionKey[j].Location = m_NumericUpDownEncryptionKey[0].Location;

                /*-------------------配信返信------------------------*/
                m_CheckBoxReplyEnable[j].Location = m_CheckBoxReplyEnable[0].Location;

                // Encryption, encryption key and reply controls start hidden on every page. Their
                // values below are still set, so the defaults are in place if they are shown
                // later.
                m_checkBoxEncryption[j].Visible = false;
                m_NumericUpDownEncryptionKey[j].Visible = false;
                m_CheckBoxReplyEnable[j].Visible = false;

                m_CheckBoxReplyEnable[j].Visible = false;
                m_LabelEncryptionKey[j].Visible = false;

                // Defaults: two send retries, encryption off, key 1 with its box disabled, and
                // reply unchecked and disabled. NumericUpDown throws if Value is outside
                // Minimum..Maximum, so these values depend on the ranges already held by the
                // controls.
                m_NumericUpDownSendRetry[j].Value = 2;
                m_checkBoxEncryption[j].Checked = false;
                m_NumericUpDownEncryptionKey[j].Value = 1;
                m_NumericUpDownEncryptionKey[j].Enabled = false;
                m_CheckBoxReplyEnable[j].Checked = false;
                m_CheckBoxReplyEnable[j].Enabled = false;

                //親機送信間隔：時
                m_NumericUpDownParentSendInterval[j, 0].Location = m_NumericUpDownParentSendInterval[0, 0].Location;
                //親機送信間隔：分   
                m_NumericUpDownParentSendInterval[j, 1].Location = m_NumericUpDownParentSendInterval[0, 1].Location;
                //１分未満は出来ない
                m_NumericUpDownParentSendInterval[j, 1].Maximum = 60;
                // The minute field is limited to 0..60 before its value is set to 1 below. The
                // range comes first because NumericUpDown rejects a Value outside its current
                // limits.
                m_NumericUpDownParentSendInterval[j, 1].Minimum = 0;

                // 文字列
                m_LabelParentSendInterval[j, 0].Location = m_LabelParentSendInterval[0, 0].Location;
                m_LabelParentSendInterval[j, 1].Location = m_LabelParentSendInterval[0, 1].Location;
                m_LabelParentSendInterval[j, 2].Location = m_LabelParentSendInterval[0, 2].Location;
                m_LabelParentSendInterval[j, 0].Text = m_LabelParentSendInterval[0, 0].Text;
                m_LabelParentSendInterval[j, 1].Text = m_LabelParentSendInterval[0, 1].Text;
                m_LabelParentSendInterval[j, 2].Text = m_LabelParentSendInterval[0, 2].Text;

                m_NumericUpDownParentSendInterval[j, 0].Visible = false;
                m_NumericUpDownParentSendInterval[j, 1].Visible = false;

                // The parent send interval starts at 0 hours and 1 minute, and its controls and
                // labels stay hidden.
                m_NumericUpDownParentSendInterval[j, 0].Value = 0;
                m_NumericUpDownParentSendInterval[j, 1].Value = 1;

                m_LabelParentSendInterval[j, 0].Visible = false;
                m_LabelParentSendInterval[j, 1].Visible = false;
                m_LabelParentSendInterval[j, 2].Visible = false;

                // The page starts as m_strLegacyType. The sensor-only visibility tests below and
                // the service-type branch further down both compare against this Text, so changing
                // this default changes which rows and choices appear.
                m_comboBoxSystemType[j].Text = m_strLegacyType;

                //----------リトライ回数  -------------------------------

                // センサー再試行回数Label
                m_labelRetryCount[j].Location = m_labelRetryCount[0].Location;

                //センサー再試行回数Numeric
                m_numericUpDownRetryCount[j].Location = m_numericUpDownRetryCount[0].Location;
                // Only the template's position and size are copied. Ranges and decimals for these
                // numeric boxes are set further down in the same pass.
                m_numericUpDownRetryCount[j].Size = m_numericUpDownRetryCount[0].Size;

                m_numericUpDownRetryCount[j].Visible = false;
                m_labelRetryCount[j].Visible = false;

                //----------センサ接続台数------------------------------
                //センサ接続台数Label
                m_labelConnectCount[j].Location = m_labelConnectCount[0].Location;

                //センサ接続台数Numeric
                m_numericUpDownConnectCount[j].Location = m_numericUpDownConnectCount[0].Location;
                m_numericUpDownConnectCount[j].Size = m_numericUpDownConnectCount[0].Size;

                // SensorLabel表示
                m_labelConnectCount[j].Visible = false;

                // numericUpDowSensorn表示
                m_numericUpDownConnectCount[j].Visible = false;

                //----------子機温度補正--------------------------------
                // LavelChildTempOffset
                m_labelChildTemparatureOffset[j].Location = m_labelChildTemparatureOffset[0].Location;
                //numericUpDownTempOffset
                m_numericUpDownTemparatureOffset[j].Location = m_numericUpDownTemparatureOffset[0].Location;
                m_numericUpDownTemparatureOffset[j].Size = m_numericUpDownTemparatureOffset[0].Size;

                //----------子機湿度補正--------------------------------
                // LavelHumidOffset
                m_labelChildHumidityOffset[j].Location = m_labelChildHumidityOffset[0].Location;
                //numericUpDownHumiddOffset
                m_numericUpDownHumidityOffset[j].Location = m_numericUpDownHumidityOffset[0].Location;
                m_numericUpDownHumidityOffset[j].Size = m_numericUpDownHumidityOffset[0].Size;

                //----------親機温度補正--------------------------------
                // LabelRouterTempOffset
                m_labelRouterTemparatureOffset[j].Location = m_labelRouterTemparatureOffset[0].Location;
                //numericUpDownRouterTempOffset
                m_numericUpDownRouterTemparatureOffset[j].Location = m_numericUpDownRouterTemparatureOffset[0].Location;
                m_numericUpDownRouterTemparatureOffset[j].Size = m_numericUpDownRouterTemparatureOffset[0].Size;

                //----------親機湿度補正--------------------------------
                // LavelHumidOffset
                m_labelRouterHumidityOffset[j].Location = m_labelRouterHumidityOffset[0].Location;
                //numericUpDownHumiddOffset
                m_numericUpDownRouterHumidityOffset[j].Location = m_numericUpDownRouterHumidityOffset[0].Location;
                m_numericUpDownRouterHumidityOffset[j].Size = m_numericUpDownRouterHumidityOffset[0].Size;

                //----------使用周波数------------------------------
                // 使用周波数Combo

                m_ComboBoxUsedFreq[j, 0].Location = m_ComboBoxUsedFreq[0, 0].Location;
                m_ComboBoxUsedFreq[j, 1].Location = m_ComboBoxUsedFreq[0, 1].Location;
                m_ComboBoxUsedFreq[j, 2].Location = m_ComboBoxUsedFreq[0, 2].Location;

                //// 使用周波数Label
                m_LabelUsedFreq[j, 0].Location = m_LabelUsedFreq[0, 0].Location;
                m_LabelUsedFreq[j, 1].Location = m_LabelUsedFreq[0, 1].Location;
                m_LabelUsedFreq[j, 2].Location = m_LabelUsedFreq[0, 2].Location;

                //----------システム情報------------------------------

                //// 通信方法
                m_labelCommToporogy[j].Location = m_labelCommToporogy[0].Location;
                m_labelCommToporogy[j].Text = m_labelCommToporogy[0].Text;

                //// 遅延設定
                m_LabelDelayTimer[j].Location = m_LabelDelayTimer[0].Location;
                m_LabelDelayTimer[j].Text = m_LabelDelayTimer[0].Text;

                //// 遅延タイム
                m_NumericUpDownDelayTimer[j].Location = m_NumericUpDownDelayTimer[0].Location;
                // The delay timer accepts 1..600, and both its label and its box are hidden at
                // start.
                m_NumericUpDownDelayTimer[j].Minimum = 1;
                m_NumericUpDownDelayTimer[j].Maximum = 600;

                m_LabelDelayTimer[j].Visible = false;
                m_NumericUpDownDelayTimer[j].Visible = false;

                // Retry count and connection count are whole numbers from 0 to 99.
                m_numericUpDownRetryCount[j].Maximum = 99;
                m_numericUpDownRetryCount[j].Minimum = 0;
                m_numericUpDownRetryCount[j].DecimalPlaces = 0;

                m_numericUpDownConnectCount[j].Maximum = 99;
                m_numericUpDownConnectCount[j].Minimum = 0;
                m_numericUpDownConnectCount[j].DecimalPlaces = 0;

                // The four offset boxes (child and router, temperature and humidity) take
                // -99.99..99.99 with two decimals. The ranges are set before the zero values
                // below, so Value = 0 is always inside the limits.
                m_numericUpDownTemparatureOffset[j].Maximum = 99.99m;
                m_numericUpDownTemparatureOffset[j].Minimum = -99.99m;
                m_numericUpDownTemparatureOffset[j].DecimalPlaces = 2;

                m_numericUpDownHumidityOffset[j].Maximum = 99.99m;
                m_numericUpDownHumidityOffset[j].Minimum = -99.99m;
                m_numericUpDownHumidityOffset[j].DecimalPlaces = 2;

                m_numericUpDownRouterTemparatureOffset[j].Maximum = 99.99m;
                m_numericUpDownRouterTemparatureOffset[j].Minimum = -99.99m;
                m_numericUpDownRouterTemparatureOffset[j].DecimalPlaces = 2;

                m_numericUpDownRouterHumidityOffset[j].Maximum = 99.99m;
                m_numericUpDownRouterHumidityOffset[j].Minimum = -99.99m;
                m_numericUpDownRouterHumidityOffset[j].DecimalPlaces = 2;

                // With Minimum at -99.99, zero lies inside the range, so these assignments cannot
                // throw.
                m_numericUpDownTemparatureOffset[j].Value = 0;
                m_numericUpDownHumidityOffset[j].Value = 0;
                m_numericUpDownRouterTemparatureOffset[j].Value = 0;
                m_numericUpDownRouterHumidityOffset[j].Value = 0;

                // Each sensor-only control is visible only when the page's type is m_strSensorType
                // or m_strSensorType2. With the legacy default set above, all of them start
                // hidden.
                m_labelRetryCount[j].Visible         = (m_strSensorType == m_comboBoxSystemType[j].Text || m_strSensorType2 == m_comboBoxSystemType[j].Text);
                m_numericUpDownRetryCount[j].Visible = (m_strSensorType == m_comboBoxSystemType[j].Text || m_strSensorType2 == m_comboBoxSystemType[j].Text);
                m_labelConnectCount[j].Visible       = (m_strSensorType == m_comboBoxSystemType[j].Text || m_strSensorType2 == m_comboBoxSystemType[j].Text);
                m_numericUpDownConnectCount[j].Visible = (m_strSensorType == m_comboBoxSystemType[j].Text || m_strSensorType2 == m_comboBoxSystemType[j].Text);
                m_labelChildTemparatureOffset[j].Visible = (m_strSensorType == m_comboBoxSystemType[j].Text || m_strSensorType2 == m_comboBoxSystemType[j].Text);
                m_numericUpDownTemparatureOffset[j].Visible = (m_strSensorType == m_comboBoxSystemType[j].Text || m_strSensorType2 == m_comboBoxSystemType[j].Text);
                // The child and router humidity controls are hidden whatever the type, unlike
                // their temperature counterparts above.
                m_labelChildHumidityOffset[j].Visible = false;
                m_numericUpDownHumidityOffset[j].Visible = false;
                m_labelRouterTemparatureOffset[j].Visible = (m_strSensorType == m_comboBoxSystemType[j].Text || m_strSensorType2 == m_comboBoxSystemType[j].Text);
                m_numericUpDownRouterTemparatureOffset[j].Visible = (m_strSensorType == m_comboBoxSystemType[j].Text || m_strSensorType2 == m_comboBoxSystemType[j].Text);
                m_labelRouterHumidityOffset[j].Visible = false;
                m_numericUpDownRouterHumidityOffset[j].Visible = false;

                // Caps the frequency group number at 64. The combos that follow are set by
                // SelectedIndex, which throws unless the index exists, so m_ComboBoxGroupNumber
                // must already hold at least two items.
                m_NumericUpDownFreqGroup[j].Maximum = 64;

                // 周波数グループ番号用Combo
                m_ComboBoxGroupNumber[j].SelectedIndex = 1;

                // 通信速度
                m_ComboBoxCommunicationSpeed[j].SelectedIndex = 0;
                // The communication speed combo is set to its first item and then hidden.
                m_ComboBoxCommunicationSpeed[j].Visible = false;

                // 使用周波数Ch用Combo
                m_ComboBoxUsedFreqCh[j].SelectedIndex = 0;
                // The channel combo is set to its first item and then hidden.
                m_ComboBoxUsedFreqCh[j].Visible = false;

                // 周波数グループ番号用Combo
                m_ComboBoxFreqGroup[j].SelectedIndex = 15;
                // SelectedIndex 15 is the sixteenth entry, so this combo must already list at
                // least sixteen items or the assignment throws.
                m_ComboBoxFreqGroup[j].Visible = false;     // チャンネル表記

                // 使用周波数1行目
                m_ComboBoxUsedFreq[j, 0].Text = "33";
                m_ComboBoxUsedFreq[j, 0].Enabled = true;

                // 使用周波数2行目
                m_ComboBoxUsedFreq[j, 1].Text = "33";
                // The second and third used-frequency combos take the same text as the first but
                // are disabled and hidden. vSetFrequencyGroup(j) is called only after all of this
                // page's frequency, group, channel and speed controls hold these defaults.
                m_ComboBoxUsedFreq[j, 1].Enabled = false;   // 周波数グループ番号
                m_ComboBoxUsedFreq[j, 1].Visible = false;

                // 使用周波数3行目
                m_ComboBoxUsedFreq[j, 2].Text = "33";
                m_ComboBoxUsedFreq[j, 2].Enabled = false;   // 周波数グループ
                m_ComboBoxUsedFreq[j, 2].Visible = false;   // チャンネル表記

                //// 使用周波数初期化
                vSetFrequencyGroup(j);

                // 通信方式
                m_ComboBoxMode[j].Items.Clear();
                // The mode combo is rebuilt with exactly two items, and the tree string is then
                // chosen as the starting text.
                m_ComboBoxMode[j].Items.Add(SWL31_UT.ResourcesDat.Instance.GetResource("MESH_STRING"));
                m_ComboBoxMode[j].Items.Add(SWL31_UT.ResourcesDat.Instance.GetResource("TREE_STRING"));
                m_ComboBoxMode[j].Text = SWL31_UT.ResourcesDat.Instance.GetResource("TREE_STRING");
                // Mesh時リレー段数最大値
                m_ComboBoxMaxRelay[j].Text = "5";
                // The maximum relay count shows "5" and is disabled, so the user cannot change it
                // at start.
                m_ComboBoxMaxRelay[j].Enabled = false;   // 使用不可

                // add rows to the datagridview
                m_DataGridView[j].Rows.Add(m_iRowNumber);

                // scroll barを縦横表示
                m_DataGridView[j].ScrollBars = System.Windows.Forms.ScrollBars.Both;

                // 表示しない行の設定
                // 17行目
                m_DataGridView[j].Rows[m_iRowGPS_Set].Visible = false;
                // 送信間隔
                m_DataGridView[j].Rows[m_iRowSendInterval].Visible = false;

                // All row indices from here on, both the named m_iRow constants and literals such
                // as 3, 5 to 9 and 16, refer to the rows created by Rows.Add(m_iRowNumber). Each
                // must be below m_iRowNumber or the indexer throws.
                m_DataGridView[j].Rows[m_iRowIODelay].Visible = false;
                // 動作
                m_DataGridView[j].Rows[m_iRowOperation].Visible = false;
                // 送信間隔非表示
                m_DataGridView[j].Rows[m_iRowSendInterval].Visible = false;
                // 受信異常検出時間２
                m_DataGridView[j].Rows[m_iRowError2Timeout].Visible = false;
                // 受信異常検出時間
                m_DataGridView[j].Rows[m_iRowErrorTimeout].Visible = false;
                // 受信異常検出時のデータ出力
                m_DataGridView[j].Rows[m_iRowErrorData].Visible = false;
                // 受信異常検出時の出力(端子出力)
                m_DataGridView[j].Rows[m_iRowErrorOutput].Visible = false;
                // 出力方法
                m_DataGridView[j].Rows[m_iRowOutputErec].Visible = false;
                // IO待ち時間
                m_DataGridView[j].Rows[m_iRowIODelay].Visible = false;
                // センサー補正データ
                m_DataGridView[j].Rows[m_iRowTempOffset].Visible = false;
                // Hidden rows still exist and are still filled with cells and values below.
                // Visible only controls whether they are drawn.
                m_DataGridView[j].Rows[m_iRowHumidOffset].Visible = false;


                // This checkbox belongs to the form, not the page, so setting it on every pass of
                // the loop leaves the same final state.
                checkBoxAutoSelect.Checked = true;

                //入力デバイス番号表示と出力デバイス番号表示
                m_DataGridView[j].Rows[m_iRowBitInputAddress].Visible = false;
                m_DataGridView[j].Rows[m_iRowBitOutputAddress].Visible = false;
                // Row 16 is addressed by a literal rather than a named index. It is later titled
                // as the word input device number row and handled together with the three address
                // rows.
                m_DataGridView[j].Rows[16].Visible = false;
                m_DataGridView[j].Rows[m_iRowWordOutputAddress].Visible = false;

                //脱調保護復旧時間
                m_DataGridView[j].Rows[3].Visible = false;

                // 行フォント設定データ
                int[,] aiFontSetting = new int[,] {
                            {0,9},
                            {5,14},
                            {8,14},
                            {6,14},
                            {m_iRowOperation,14},
                            {m_iRowBitNumber,14},
                            {m_iRowWordNumber,14},
                            {m_iRowOutputErec,14},
                            {m_iRowErrorData,10},
                            {m_iRowErrorOutput,14},
                            {m_iRowErrorTimeout,14},
                            {m_iRowError2Timeout,14},
                            {m_iRowTempOffset,14},
                            {m_iRowHumidOffset,14},
                            {m_iRowIODelay,14},
                            {m_iRowSendInterval,14},
                            {7,14},
                            {m_iRowEtherNet,9},
                            {m_iRowRootSet,11},
                            {m_iRowPurseCount,9},
                            {m_iRowGPS_Set,14},
                            {m_iRowIODelay,8},
                            {m_iRowIncNumber,11},
                            {m_iRowWrittenTimer,9},
                            {9,9},
                            {7,9},
                            {m_iRowNumber,9},
                            {m_iRowBitInputAddress,14},
                            {m_iRowBitOutputAddress,14},
                            {16,14},
                            {m_iRowWordOutputAddress,14},
                        };

                // 行の高さ調整
                for (int i = 0; i < m_iRowNumber; i++)
                {
                    // 高さ
                    m_DataGridView[j].Rows[i].Height = m_DataGridView[j].ClientSize.Height / 15;

                    // フォント
                    m_DataGridView[j].Rows[i].DefaultCellStyle.Font = new Font(m_DataGridView[j].Font.Name, 9f);

                    // フォントサイズ
                    for (int k = 0; k < aiFontSetting.Length / 2; k++)
                    {
                        // Each row of aiFontSetting is a pair of row index and point size. Length
                        // counts every element of the 2D array, so Length / 2 is the number of
                        // pairs. The break keeps the first match, so for a row listed twice, such
                        // as m_iRowIODelay at 14 and then 8, size 14 is used.
                        if (i == aiFontSetting[k, 0])
                        {
                            // Before this, every row got a height of ClientSize.Height / 15 using
                            // integer division (a 300-pixel client area gives 20) and a 9-point
                            // font. A matching row keeps that font's family and only changes the
                            // size.
                            m_DataGridView[j].Rows[i].DefaultCellStyle.Font = new Font(m_DataGridView[j].Rows[i].DefaultCellStyle.Font.FontFamily, aiFontSetting[k, 1]);
                            break;
                        }
                    }
                }

                // データグリッドのヘッダ部のフォント変更
                m_DataGridView[j].RowHeadersDefaultCellStyle.Font = new Font(m_DataGridView[j].RowHeadersDefaultCellStyle.Font.FontFamily, 12);

                // 行ヘッダの幅変更（行名が隠れないように大きくした）
                m_DataGridView[j].RowHeadersWidth = 200;
                // add columns to the DataGridView
                for (int i = 0; i < 64; i++)
                {
                    // カラム追加
                    m_DataGridView[j].Columns.Add(
                        "",
                        ""
                    );
                    // 幅調整:20130312 VS2010対応
                    m_DataGridView[j].Columns[i].Width = (m_DataGridView[j].Width - m_DataGridView[j].RowHeadersWidth) / 5 + 20;
                }

                // Each of the 64 columns added above is (Width - RowHeadersWidth) / 5 + 20 wide,
                // so a 1200-pixel grid with 200-pixel headers gives 220. Index 64 is the 65th
                // column, which exists only if the grid already had a column before those 64 were
                // added, and it gets 200 with no +20.
                m_DataGridView[j].Columns[64].Width = (m_DataGridView[j].Width - m_DataGridView[j].RowHeadersWidth) / 5;

                // Data Grid Viewのフォントを小さくした
                m_DataGridView[j].Font = new Font(m_DataGridView[j].Font.Name, 9f);

                // *********************************************
                // データグリッドの編集可否の設定
                // *********************************************

                // 0-0 
                m_DataGridView[j].Rows[0].ReadOnly = true;

                // 0-1
                m_DataGridView[j][0, m_iRowSendInterval].ReadOnly = true;
                // A cell that is not editable is made ReadOnly and painted LightGray for both its
                // normal and selected background. Setting both keeps a greyed cell looking the
                // same when it is selected. The same three steps repeat for each master cell
                // below.
                m_DataGridView[j][0, m_iRowSendInterval].Style.BackColor = Color.LightGray;
                m_DataGridView[j][0, m_iRowSendInterval].Style.SelectionBackColor = Color.LightGray;

                // 0-8
                m_DataGridView[j][0, m_iRowServiceType].ReadOnly = true;
                // The master's service-type cell is greyed here. Slaves get combo cells for the
                // same row further down.
                m_DataGridView[j][0, m_iRowServiceType].Style.BackColor = Color.LightGray;
                m_DataGridView[j][0, m_iRowServiceType].Style.SelectionBackColor = Color.LightGray;

                // 0-13
                m_DataGridView[j][0, m_iRowHumidOffset].ReadOnly = true;
                // The master's humidity-offset cell is greyed. Slave cells in this row are greyed
                // later as well.
                m_DataGridView[j][0, m_iRowHumidOffset].Style.BackColor = Color.LightGray;
                m_DataGridView[j][0, m_iRowHumidOffset].Style.SelectionBackColor = Color.LightGray;

                // 0-12
                m_DataGridView[j][0, m_iRowTempOffset].ReadOnly = true;
                // The master's temperature-offset cell is greyed.
                m_DataGridView[j][0, m_iRowTempOffset].Style.BackColor = Color.LightGray;
                m_DataGridView[j][0, m_iRowTempOffset].Style.SelectionBackColor = Color.LightGray;

                // 0-14
                m_DataGridView[j][0, m_iRowIODelay].ReadOnly = true;
                // The master's IO-delay cell is greyed, while slave IO-delay cells stay editable
                // with a default of "1".
                m_DataGridView[j][0, m_iRowIODelay].Style.BackColor = Color.LightGray;
                m_DataGridView[j][0, m_iRowIODelay].Style.SelectionBackColor = Color.LightGray;

                // slave
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    // 送信間隔
                    m_DataGridView[j][i, m_iRowSendInterval].Value = "1:00";
                    // Slave defaults: a send interval of "1:00" that can be edited. The value is
                    // stored as plain text, so other code that reads it must parse that format.
                    m_DataGridView[j][i, m_iRowSendInterval].ReadOnly = false;

                    // 温度補正
                    m_DataGridView[j][i, m_iRowTempOffset].Value = "0.0";
                    // Slave temperature and humidity offsets start at "0.0" but are read-only and
                    // grey, so they can change only through code.
                    m_DataGridView[j][i, m_iRowTempOffset].ReadOnly = true;

                    // 湿度補正
                    m_DataGridView[j][i, m_iRowHumidOffset].Value = "0.0";
                    m_DataGridView[j][i, m_iRowHumidOffset].ReadOnly = true;

                    // The grey back colours match the ReadOnly flags set just above on the same
                    // two cells.
                    m_DataGridView[j][i, m_iRowTempOffset].Style.BackColor = Color.LightGray;
                    m_DataGridView[j][i, m_iRowTempOffset].Style.SelectionBackColor = Color.LightGray;
                    m_DataGridView[j][i, m_iRowHumidOffset].Style.BackColor = Color.LightGray;
                    m_DataGridView[j][i, m_iRowHumidOffset].Style.SelectionBackColor = Color.LightGray;

                    // IO遅延時間
                    m_DataGridView[j][i, m_iRowIODelay].Value = "1";
                    // IO delay is the only per-slave numeric cell here that stays editable. It
                    // starts at "1".
                    m_DataGridView[j][i, m_iRowIODelay].ReadOnly = false;
                }

                // The choices for the service-type combo depend on the page's system type. The two
                // legacy types get two entries, and any other type gets five.
                if (m_comboBoxSystemType[j].Text == m_strLegacyType || m_comboBoxSystemType[j].Text == m_strLegacyType2)
                {
                    // Each slave column gets its own new combo cell. A cell instance cannot sit in
                    // two grid positions at once, so one cell cannot be shared across columns.
                    for (int i = 1; i < m_iMaxChildNumber; i++)
                    {
                        //---------------------------------
                        DataGridViewComboBoxCell cmbcol1 = new DataGridViewComboBoxCell();
                        // Legacy choices are m_strR4ML and m_strPL3_Router.
                        cmbcol1.Items.AddRange(new object[] {
                                                m_strR4ML ,
                                                m_strPL3_Router 
                                                                               });
                        // The cell is put into the grid first and then given a value. The value is
                        // one of its own items, which the grid requires to show it without a data
                        // error.
                        m_DataGridView[j][i, m_iRowServiceType] = cmbcol1;
                        m_DataGridView[j][i, m_iRowServiceType].Value = m_strR4ML;
                    }
                }
                else
                {
                    // For the sensor types the same row offers five entries, with m_strR4ML again
                    // as the default.
                    for (int i = 1; i < m_iMaxChildNumber; i++)
                    {
                        //---------------------------------
                        DataGridViewComboBoxCell cmbcol1 = new DataGridViewComboBoxCell();
                        // The list contains the two legacy entries plus the SN001 router, the
                        // SN001 end device and the PL3 end device.
                        cmbcol1.Items.AddRange(new object[] {
                                                m_strR4ML ,
                                                m_strSN001_RouterSystem , 
                                                m_strSN001_EndDeviceSystem , 
                                                m_strPL3_Router ,
                                                m_strPL3_EndDevice
                                                                               });
                        // The cell is placed and then given a value, in the same order as in the
                        // legacy branch.
                        m_DataGridView[j][i, m_iRowServiceType] = cmbcol1;
                        m_DataGridView[j][i, m_iRowServiceType].Value = m_strR4ML;
                    }
                }

                // 2-1  general setting
                stationNumberData[0] = SWL31_UT.ResourcesDat.Instance.GetResource("MASTER_STATION");
                // Slave names add the station number to the SLAVE_STATION text. Column 3, for
                // example, gets that text followed by "3". Index 0 was set to MASTER_STATION just
                // before.
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    stationNumberData[i] = SWL31_UT.ResourcesDat.Instance.GetResource("SLAVE_STATION") + i.ToString();
                }
                // SetValues writes the buffer into the first m_iMaxChildNumber cells of row 5 from
                // left to right, and the whole row is then made read-only.
                m_DataGridView[j].Rows[5].SetValues(stationNumberData);
                m_DataGridView[j].Rows[5].ReadOnly = true;

                // 2-2  general setting
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    // The operation row offers normal, relay and reserved stations for each slave,
                    // with normal as the default. The master cell in this row is greyed later.
                    DataGridViewComboBoxCell cmbcol2 = new DataGridViewComboBoxCell();
                    cmbcol2.Items.AddRange(new object[] { 
                                                SWL31_UT.ResourcesDat.Instance.GetResource("NORMAL_STATION") ,
                                                SWL31_UT.ResourcesDat.Instance.GetResource("RELAY_STATION") ,
                                                SWL31_UT.ResourcesDat.Instance.GetResource("RESERVED_STATION")
                                                                               });
                    m_DataGridView[j][i, m_iRowOperation] = cmbcol2;
                    m_DataGridView[j][i, m_iRowOperation].Value = SWL31_UT.ResourcesDat.Instance.GetResource("NORMAL_STATION");
                }

                //出力
                for (int i = 0; i < m_iMaxChildNumber; ++i)
                {
                    DataGridViewComboBoxCell cmbcol = new DataGridViewComboBoxCell();
                    // Every station, the master included, gets output power choices of 1mW, 10mW
                    // and 20mW, and 20mW is selected.
                    cmbcol.Items.AddRange(new object[] {
                        "1mW" , "10mW" , "20mW"
                    });

                    m_DataGridView[j][i, m_iRowOutputErec] = cmbcol;
                    m_DataGridView[j][i, m_iRowOutputErec].Value = "20mW";
                }

                // 4-1
                for (int i = 0; i < m_iMaxChildNumber; ++i)
                {
                    DataGridViewComboBoxCell cmbcol = new DataGridViewComboBoxCell();
                    // The master column offers four choices for data on error and defaults to
                    // BIT_CLEAR_WORD_HOLD.
                    if (i == 0)
                    {
                        cmbcol.Items.AddRange(new object[] { 
                            SWL31_UT.ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE") ,
                            SWL31_UT.ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE") ,
                            SWL31_UT.ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD")  ,
                            SWL31_UT.ResourcesDat.Instance.GetResource("WORD_CLEAR_BIT_HOLD") 
                                                                               });
                        m_DataGridView[j][i, m_iRowErrorData] = cmbcol;
                        m_DataGridView[j][i, m_iRowErrorData].Value = SWL31_UT.ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD");
                    }
                    else
                    {
                        // Slaves get only the clear and hold choices and default to clear.
                        cmbcol.Items.AddRange(new object[] { 
                                SWL31_UT.ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE") ,
                                SWL31_UT.ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE") 
                                                                               });
                        m_DataGridView[j][i, m_iRowErrorData] = cmbcol;
                        m_DataGridView[j][i, m_iRowErrorData].Value = SWL31_UT.ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE");
                    }
                }

                // 0-54 行は編集不可能とした
                m_DataGridView[j][0, m_iRowErrorOutput].ReadOnly = true;
                // The master's error-output cell is greyed. Slaves get a three-way combo below.
                m_DataGridView[j][0, m_iRowErrorOutput].Style.BackColor = Color.LightGray;
                m_DataGridView[j][0, m_iRowErrorOutput].Style.SelectionBackColor = Color.LightGray;

                // slave
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    DataGridViewComboBoxCell cmbcol4 = new DataGridViewComboBoxCell();
                    // The error output choices are live signal, A contact and B contact, and every
                    // slave defaults to B contact.
                    cmbcol4.Items.AddRange(new object[] {
                                                SWL31_UT.ResourcesDat.Instance.GetResource("LIVE_SIGNAL") ,        // 生信号
                    SWL31_UT.ResourcesDat.Instance.GetResource("A_CONTACT") ,          // Ａ接点
                    SWL31_UT.ResourcesDat.Instance.GetResource("B_CONTACT") 
                                                                               });
                    m_DataGridView[j][i, m_iRowErrorOutput] = cmbcol4;
                    m_DataGridView[j][i, m_iRowErrorOutput].Value = SWL31_UT.ResourcesDat.Instance.GetResource("B_CONTACT");
                }

                // 5-1 general setting
                for (int i = 0; i < m_iMaxChildNumber; i++)
                {
                    // Every buffer entry, index 0 included, is overwritten with "0.0" before it is
                    // written to the first timeout row.
                    stationNumberData[i] = "0.0";
                }
                m_DataGridView[j].Rows[m_iRowErrorTimeout].SetValues(stationNumberData);

                // 5-2 general setting
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    // Only the slave entries become "0". Index 0 still holds "0.0" from the
                    // previous fill until the master cell is cleared to an empty string just
                    // below.
                    stationNumberData[i] = "0";
                }
                m_DataGridView[j].Rows[m_iRowError2Timeout].SetValues(stationNumberData);

                // 0-52 行は編集不可能とした
                m_DataGridView[j][0, m_iRowError2Timeout].Value = "";
                // The master's second timeout cell is emptied, locked and greyed.
                m_DataGridView[j][0, m_iRowError2Timeout].ReadOnly = true;
                m_DataGridView[j][0, m_iRowError2Timeout].Style.BackColor = Color.LightGray;
                m_DataGridView[j][0, m_iRowError2Timeout].Style.SelectionBackColor = Color.LightGray;

                // The row stays hidden, the same as earlier in this pass.
                m_DataGridView[j].Rows[m_iRowError2Timeout].Visible = false;

                // Only the master column gets the Ethernet settings button, and its colours follow
                // button1 so it looks like a normal form button.
                DataGridViewButtonCell btneth = new DataGridViewButtonCell();
                btneth.Value = SWL31_UT.ResourcesDat.Instance.GetResource("ETHERNET_SETTINGS");
                btneth.Style.BackColor = button1.BackColor;
                // The selection colour is copied from the back colour, so the button does not
                // change colour when it is selected.
                btneth.Style.SelectionBackColor = btneth.Style.BackColor;
                // Assigning a new cell replaces whatever cell was at column 0 of the Ethernet row.
                m_DataGridView[j][0, m_iRowEtherNet] = btneth;

                // The device list button goes into the master column, but it is locked and greyed
                // right away.
                DataGridViewButtonCell btndevice = new DataGridViewButtonCell();
                btndevice.Value = SWL31_UT.ResourcesDat.Instance.GetResource("DEVICE_LIST");
                btndevice.Style.BackColor = button1.BackColor;
                btndevice.Style.SelectionBackColor = btndevice.Style.BackColor;
                m_DataGridView[j][0, m_iRowDeviceLayout] = btndevice;

                //親局選択＝グレーアウト
                m_DataGridView[j][0, m_iRowDeviceLayout].ReadOnly = true;
                // The master device-list cell is locked and greyed.
                m_DataGridView[j][0, m_iRowDeviceLayout].Style.BackColor = Color.LightGray;
                m_DataGridView[j][0, m_iRowDeviceLayout].Style.SelectionBackColor = Color.LightGray;
                // Every slave device-list cell is also locked and greyed, so the whole row starts
                // disabled.
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    m_DataGridView[j][i, m_iRowDeviceLayout].ReadOnly = true;
                    m_DataGridView[j][i, m_iRowDeviceLayout].Style.BackColor = Color.LightGray;
                    m_DataGridView[j][i, m_iRowDeviceLayout].Style.SelectionBackColor = Color.LightGray;
                }

                // Rows 0 to 4 hold action buttons for every station, master included: write, read,
                // collation, reset and TEST.
                for (int i = 0; i < m_iMaxChildNumber; i++)
                {
                    DataGridViewButtonCell btnTest = new DataGridViewButtonCell();
                    // Row 0 gets a write button for every station.
                    btnTest.Value = SWL31_UT.ResourcesDat.Instance.GetResource("WRITE_TO_THE_RADIO");
                    btnTest.Style.BackColor = button1.BackColor;
                    btnTest.Style.SelectionBackColor = btnTest.Style.BackColor;
                    m_DataGridView[j][i, 0] = btnTest;
                }

                // Row 1 gets a read button for every station.
                for (int i = 0; i < m_iMaxChildNumber; i++)
                {
                    DataGridViewButtonCell btnTest = new DataGridViewButtonCell();
                    btnTest.Value = SWL31_UT.ResourcesDat.Instance.GetResource("READ_FROM_THE_RADIO");
                    btnTest.Style.BackColor = button1.BackColor;
                    btnTest.Style.SelectionBackColor = btnTest.Style.BackColor;
                    m_DataGridView[j][i, 1] = btnTest;
                }

                // The collation buttons in row 2 are created and then greyed and read-only for
                // every station.
                for (int i = 0; i < m_iMaxChildNumber; i++)
                {
                    DataGridViewButtonCell btnTest = new DataGridViewButtonCell();
                    btnTest.Value = SWL31_UT.ResourcesDat.Instance.GetResource("COLLATION_RADIO");
                    btnTest.Style.BackColor = button1.BackColor;
                    btnTest.Style.SelectionBackColor = btnTest.Style.BackColor;
                    m_DataGridView[j][i, 2] = btnTest;
                    // ボタングレーアウト
                    m_DataGridView[j][i, 2].ReadOnly = true;
                    m_DataGridView[j][i, 2].Style.BackColor = Color.LightGray;
                    m_DataGridView[j][i, 2].Style.SelectionBackColor = Color.LightGray;
                }

                // Row 3 gets a reset button for every station, even though that row was hidden
                // earlier.
                for (int i = 0; i < m_iMaxChildNumber; ++i)
                {
                    DataGridViewButtonCell btnTest = new DataGridViewButtonCell();
                    btnTest.Value = SWL31_UT.ResourcesDat.Instance.GetResource("RESET_STRING");
                    btnTest.Style.BackColor = button1.BackColor;
                    btnTest.Style.SelectionBackColor = btnTest.Style.BackColor;
                    m_DataGridView[j][i, 3] = btnTest;
                }

                // Row 4's buttons show the literal "TEST" and do not use a resource lookup.
                for (int i = 0; i < m_iMaxChildNumber; ++i)
                {
                    DataGridViewButtonCell btnTest = new DataGridViewButtonCell();
                    btnTest.Value = "TEST";
                    btnTest.Style.BackColor = button1.BackColor;
                    btnTest.Style.SelectionBackColor = btnTest.Style.BackColor;
                    m_DataGridView[j][i, 4] = btnTest;
                }

                // The individual settings row has a button for every station, and every one starts
                // greyed and read-only.
                for (int i = 0; i < m_iMaxChildNumber; ++i)
                {
                    DataGridViewButtonCell btnTest = new DataGridViewButtonCell();
                    btnTest.Value = SWL31_UT.ResourcesDat.Instance.GetResource("PERSONAL_SETTINGS");
                    btnTest.Style.BackColor = button1.BackColor;
                    btnTest.Style.SelectionBackColor = btnTest.Style.BackColor;
                    m_DataGridView[j][i, m_iRowIndividualSet] = btnTest;
                    m_DataGridView[j][i, m_iRowIndividualSet].ReadOnly = true;
                    m_DataGridView[j][i, m_iRowIndividualSet].Style.BackColor = Color.LightGray;
                    m_DataGridView[j][i, m_iRowIndividualSet].Style.SelectionBackColor = Color.LightGray;
                }

                // 12-3
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    // The routing, pulse count and expansion buttons are added only for slaves.
                    // The master cells in those rows stay plain and are greyed further down.
                    DataGridViewButtonCell btnTest = new DataGridViewButtonCell();
                    btnTest.Value = SWL31_UT.ResourcesDat.Instance.GetResource("ROUTING");
                    btnTest.Style.BackColor = button1.BackColor;
                    btnTest.Style.SelectionBackColor = btnTest.Style.BackColor;
                    m_DataGridView[j][i, m_iRowRootSet] = btnTest;
                    // This loop also greys the Ethernet cells of the slaves, leaving the master's
                    // Ethernet button as the only active-looking one in that row.
                    m_DataGridView[j][i, m_iRowEtherNet].ReadOnly = true;
                    m_DataGridView[j][i, m_iRowEtherNet].Style.BackColor = Color.LightGray;
                    m_DataGridView[j][i, m_iRowEtherNet].Style.SelectionBackColor = Color.LightGray;
                }

                // Each slave gets a pulse count button.
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    DataGridViewButtonCell btnTest = new DataGridViewButtonCell();
                    btnTest.Value = SWL31_UT.ResourcesDat.Instance.GetResource("PULSE_COUNT_SETTING");
                    btnTest.Style.BackColor = button1.BackColor;
                    btnTest.Style.SelectionBackColor = btnTest.Style.BackColor;
                    m_DataGridView[j][i, m_iRowPurseCount] = btnTest;
                }

                // 0-57
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    // Each slave gets an expansion station button.
                    DataGridViewButtonCell btnTest = new DataGridViewButtonCell();
                    btnTest.Value = SWL31_UT.ResourcesDat.Instance.GetResource("EXPANSION_STATION_SETTING");
                    btnTest.Style.BackColor = button1.BackColor;
                    btnTest.Style.SelectionBackColor = btnTest.Style.BackColor;
                    m_DataGridView[j][i, m_iRowIncNumber] = btnTest;
                }

                // GPS is a two-choice combo for each slave that defaults to invalid. The whole row
                // is later made read-only.
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    DataGridViewComboBoxCell cmbcol1 = new DataGridViewComboBoxCell();
                    cmbcol1.Items.AddRange(new object[] {
                                                SWL31_UT.ResourcesDat.Instance.GetResource("VALID_STRING") ,SWL31_UT.ResourcesDat.Instance.GetResource("INVALID_STRING") 
                                                                               });
                    m_DataGridView[j][i, m_iRowGPS_Set] = cmbcol1;
                    m_DataGridView[j][i, m_iRowGPS_Set].Value = SWL31_UT.ResourcesDat.Instance.GetResource("INVALID_STRING");
                }

                // The write-time row is greyed and read-only for every station.
                for (int i = 0; i < m_iMaxChildNumber; i++)
                {
                    // 書込時間
                    m_DataGridView[j][i, m_iRowWrittenTimer].ReadOnly = true;
                    m_DataGridView[j][i, m_iRowWrittenTimer].Style.BackColor = Color.LightGray;
                    m_DataGridView[j][i, m_iRowWrittenTimer].Style.SelectionBackColor = Color.LightGray;

                    // 子局番号表示
                    if (i != 0)
                    {
                        // Row 7 gets the same station names as row 5: MASTER_STATION for column 0
                        // and SLAVE_STATION plus the number for the others.
                        m_DataGridView[j][i, 7].Value = SWL31_UT.ResourcesDat.Instance.GetResource("SLAVE_STATION") + i.ToString();
                    }
                    else
                    {
                        m_DataGridView[j][i, 7].Value = SWL31_UT.ResourcesDat.Instance.GetResource("MASTER_STATION");
                    }
                }

                // 0行目
                m_DataGridView[j].Rows[0].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("WRITE_SELECTION");

                // 1行目
                m_DataGridView[j].Rows[1].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("READ_SELECTION");

                // 2行目
                m_DataGridView[j].Rows[2].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("COLLATION_SELECTION");

                // 3行目
                m_DataGridView[j].Rows[3].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("RESET_STRING");

                // 4行目
                m_DataGridView[j].Rows[4].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("COMMUNICATION_TEST");

                // 5行目
                m_DataGridView[j].Rows[5].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("SLAVE_STATION_NUMBER");

                // 8行目
                m_DataGridView[j].Rows[8].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("UNIT_ID");

                // 0-16
                m_DataGridView[j].Rows[m_iRowIndividualSet].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("PERSONAL_SETTINGS");

                //  6行目
                m_DataGridView[j].Rows[6].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("SERIAL_STRING");

                // 7行目
                m_DataGridView[j].Rows[m_iRowOperation].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("BEHAVIOR");

                // 15行目
                m_DataGridView[j].Rows[m_iRowBitNumber].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("BIT_NUMBER_INFORMATION");

                // 16行目
                m_DataGridView[j].Rows[m_iRowWordNumber].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("WORD_NUMBER_INFORMATION");

                // **************************************************
                // //2種
                //  行名の追加
                // 2種に合わせて整形
                // **************************************************

                m_DataGridView[j].Rows[m_iRowOutputErec].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("RADIO_OUTPUT_POWER");

                // The row titles for the error and timeout rows come from resources like the
                // others.
                m_DataGridView[j].Rows[m_iRowErrorData].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("DATA_AT_THE_TIME_OF_ERROR");

                m_DataGridView[j].Rows[m_iRowErrorOutput].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("THE_OUTPUT_OF_THE_ERROR_TERMINAL_HALF_SIZE");

                m_DataGridView[j].Rows[m_iRowErrorTimeout].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("RADIO_TIME_OUT_PERIOD_HALF_TIME");

                m_DataGridView[j].Rows[m_iRowError2Timeout].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("RADIO_TIME_OUT_PERIOD_MINUTE");

                m_DataGridView[j].Rows[m_iRowEtherNet].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("ETHERNET_SETTINGS");

                m_DataGridView[j].Rows[m_iRowRootSet].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("ROUTING");

                m_DataGridView[j].Rows[m_iRowPurseCount].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("PULSE_COUNT_SETTING_HALF_SIZE");

                //10
                m_DataGridView[j].Rows[9].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("UNIT_TYPE");

                // The GPS row gets its title here.
                m_DataGridView[j].Rows[m_iRowGPS_Set].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("GPS_EXISTENCE"); //　2種追加

                m_DataGridView[j].Rows[m_iRowIncNumber].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("EXPANSION_STATION_SETTING");

                m_DataGridView[j].Rows[m_iRowDeviceLayout].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("DEVICE_LIST");

                m_DataGridView[j].Rows[m_iRowTempOffset].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("TEMPERATURE_DATA_OFFSET");

                m_DataGridView[j].Rows[m_iRowHumidOffset].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("HUMIDITY_DATA_OFFSET");

                m_DataGridView[j].Rows[m_iRowSendInterval].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("WIRELESS_TRANSMISSION_INTERVAL_MINSEC");

                m_DataGridView[j].Rows[m_iRowOffset3].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("OFFSET3");

                m_DataGridView[j].Rows[m_iRowOffset4].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("OFFSET4");

                // 20130305:書込み時刻の２行追加
                m_DataGridView[j].Rows[m_iRowWrittenTimer].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("WRITE_TIME");

                // Row 7 is titled UNIT_NAME and row 9 UNIT_TYPE, both by literal index.
                m_DataGridView[j].Rows[7].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("UNIT_NAME");

                // 20130306:GD2への入力待ち時間の変数
                m_DataGridView[j].Rows[m_iRowIODelay].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_44");

                // The four device address rows get their titles. Row 16 is handled as the word
                // input row.
                m_DataGridView[j].Rows[m_iRowBitInputAddress].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("BIT_INPUT_DEVICE_NUMBER");
                m_DataGridView[j].Rows[m_iRowBitOutputAddress].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("BIT_OUTPUT_DEVICE_NUMBER");
                m_DataGridView[j].Rows[16].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("WORD_INPUT_DEVICE_NUMBER");
                m_DataGridView[j].Rows[m_iRowWordOutputAddress].HeaderCell.Value = SWL31_UT.ResourcesDat.Instance.GetResource("WORD_OUTPUT_DEVICE_NUMBER");

                // 固定
                m_DataGridView[j].Rows[m_iRowBitInputAddress].ReadOnly = true;
                // All four device address rows are fixed as read-only.
                m_DataGridView[j].Rows[m_iRowBitOutputAddress].ReadOnly = true;
                m_DataGridView[j].Rows[16].ReadOnly = true;
                m_DataGridView[j].Rows[m_iRowWordOutputAddress].ReadOnly = true;

                // 動かさないカラム設定
                m_DataGridView[j].Columns[0].Frozen = true;

                // Freezing row 8 also freezes every row above it, so rows 0 to 8 stay in place
                // during vertical scrolling. Column 0 was frozen just before, so the master column
                // stays during horizontal scrolling.
                m_DataGridView[j].Rows[8].Frozen = true;
                // The two offset rows get titles above but are hidden.
                m_DataGridView[j].Rows[m_iRowOffset3].Visible = false;
                m_DataGridView[j].Rows[m_iRowOffset4].Visible = false;


                // Clearing CurrentCell leaves no cell focused or highlighted when the page first
                // appears.
                m_DataGridView[j].CurrentCell = null;

                // A selected cell is drawn with the normal colours of dataGridView1's first cell,
                // so selection does not stand out. Cells given their own SelectionBackColor, such
                // as the grey ones, keep that colour.
                m_DataGridView[j].DefaultCellStyle.SelectionBackColor = dataGridView1.Rows[0].Cells[0].InheritedStyle.BackColor;
                m_DataGridView[j].DefaultCellStyle.SelectionForeColor = dataGridView1.Rows[0].Cells[0].InheritedStyle.ForeColor;

                // 0-9
                m_DataGridView[j][0, 8].ReadOnly = true;
                // The master cells in rows 8 and 6 and in the operation row are locked and greyed.
                m_DataGridView[j][0, 8].Style.BackColor = Color.LightGray;
                m_DataGridView[j][0, 8].Style.SelectionBackColor = Color.LightGray;

                // 0-7
                m_DataGridView[j][0, 6].ReadOnly = true;
                m_DataGridView[j][0, 6].Style.BackColor = Color.LightGray;
                m_DataGridView[j][0, 6].Style.SelectionBackColor = Color.LightGray;

                // 0-8
                m_DataGridView[j][0, m_iRowOperation].ReadOnly = true;
                m_DataGridView[j][0, m_iRowOperation].Style.BackColor = Color.LightGray;
                m_DataGridView[j][0, m_iRowOperation].Style.SelectionBackColor = Color.LightGray;

                m_DataGridView[j].Rows[m_iRowBitNumber].ReadOnly = true;
                // Greying runs across every column, including any beyond m_iMaxChildNumber. The
                // four address rows get only BackColor, so when selected they use the default
                // selection colour set above.
                for (int i = 0; i < m_DataGridView[j].ColumnCount; i++)
                {
                    m_DataGridView[j][i, m_iRowBitNumber].Style.BackColor = Color.LightGray;
                    m_DataGridView[j][i, m_iRowBitNumber].Style.SelectionBackColor = Color.LightGray;

                    m_DataGridView[j][i, m_iRowWordNumber].Style.BackColor = Color.LightGray;
                    m_DataGridView[j][i, m_iRowWordNumber].Style.SelectionBackColor = Color.LightGray;

                    m_DataGridView[j][i, m_iRowBitInputAddress].Style.BackColor = Color.LightGray;
                    m_DataGridView[j][i, m_iRowBitOutputAddress].Style.BackColor = Color.LightGray;
                    m_DataGridView[j][i, 16].Style.BackColor = Color.LightGray;
                    m_DataGridView[j][i, m_iRowWordOutputAddress].Style.BackColor = Color.LightGray;
                }

                // The master cells of the routing, pulse count and expansion rows hold plain cells
                // rather than buttons, so they are only greyed here.
                m_DataGridView[j][0, m_iRowRootSet].Style.BackColor = Color.LightGray;
                m_DataGridView[j][0, m_iRowRootSet].Style.SelectionBackColor = Color.LightGray;

                m_DataGridView[j][0, m_iRowPurseCount].Style.BackColor = Color.LightGray;
                m_DataGridView[j][0, m_iRowPurseCount].Style.SelectionBackColor = Color.LightGray;

                m_DataGridView[j][0, m_iRowIncNumber].Style.BackColor = Color.LightGray;
                m_DataGridView[j][0, m_iRowIncNumber].Style.SelectionBackColor = Color.LightGray;

                // トグル設定
                m_DataGridView[j].Rows[m_iRowWordNumber].ReadOnly = true;
                // The word number, routing, pulse count, GPS and expansion rows are locked as
                // whole rows. Their buttons are still drawn.
                m_DataGridView[j].Rows[m_iRowRootSet].ReadOnly = true;
                m_DataGridView[j].Rows[m_iRowPurseCount].ReadOnly = true;
                m_DataGridView[j].Rows[m_iRowGPS_Set].ReadOnly = true;
                m_DataGridView[j][0, m_iRowIncNumber].ReadOnly = true;
                m_DataGridView[j].Rows[m_iRowIncNumber].ReadOnly = true;


                // The offset rows are hidden once more after they get their titles. The radio
                // placement that follows reads RowHeadersWidth, column 0's width and row 1's
                // height, so it must run after all three are set above.
                m_DataGridView[j].Rows[m_iRowTempOffset].Visible = false;
                m_DataGridView[j].Rows[m_iRowHumidOffset].Visible = false;

                // GUP部分にラジオボタンを配置させる
                Point top = new Point(
                    m_DataGridView[j].Location.X + m_DataGridView[j].RowHeadersWidth + m_DataGridView[j].Columns[0].Width / 2 - m_radioButtonArray[j, 0].Width / 2,
                    m_DataGridView[j].Location.Y + m_DataGridView[j].Rows[1].Height / 2 - m_radioButtonArray[j, 0].Height / 2);

                // 親局ボタンの初期化
                m_radioButtonArray[j, 0].Location = top;

                //子局情報の初期化
                vChildNumber_ChangedEx(j);

                // 親局箇所をtrue
                m_radioButtonArray[j, 0].Checked = true;
                // The master radio was centred on column 0: X is the grid X plus RowHeadersWidth
                // plus half of column 0 minus half the radio width, and Y is the grid Y plus half
                // the row 1 height minus half the radio height. For a grid at (10,50) with
                // 200-pixel headers, a 220-pixel column, 20-pixel rows and a 16×16 radio, that
                // gives (312,52). vChildNumber_ChangedEx(j) runs before the radio is checked and
                // these index slots are set.
                m_radioButtonIndex[j, 0] = 0;

                m_radioButtonIndex[j, 1] = 1;

                // The two timeout row titles get a 10-point header font in place of the 12-point
                // default set earlier.
                m_DataGridView[j].Rows[m_iRowErrorTimeout].HeaderCell.Style.Font = new Font(m_DataGridView[j].Font.Name, 10);
                m_DataGridView[j].Rows[m_iRowError2Timeout].HeaderCell.Style.Font = new Font(m_DataGridView[j].Font.Name, 10);

                // ポート名をコンボボックスにいれる
                m_ComboBoxPort[j].Items.Clear();
                // The port names come from one GetPortNames call made before the loop, so every
                // page lists the same ports.
                for (int i = 0; i < portnameList.Length; i++)
                {
                    m_ComboBoxPort[j].Items.Add(portnameList[i]);
                    // SelectedIndex follows each Add, so after the loop the last port listed is
                    // selected. With no ports the combo stays empty and nothing is selected.
                    m_ComboBoxPort[j].SelectedIndex = i;
                }
                // Every station slot from 0 to m_iMaxChildNumber - 1 is reset, including slots
                // whose columns may not be shown.
                for (int iIndex = 0; iIndex < m_iMaxChildNumber; iIndex++)
                {
                    m_strRelayNumber[j, iIndex] = "0";

                    // 確認：パルスカウント 20130219
                    m_bEnablePurseCount[j, iIndex] = false;
                    // Pulse count defaults: disabled, count "0", column values "8", initial values
                    // "0", increase number "0", and a width of "30" for all three pulse entries.
                    m_strConfigPurseCount[j, iIndex] = "0";
                    m_strCountColumn[j, iIndex] = "8";
                    m_strCountColumn2[j, iIndex] = "8";
                    m_strCountColumn3[j, iIndex] = "8";
                    m_strInitialValue[j, iIndex] = "0";
                    m_strInitialValue2[j, iIndex] = "0";
                    m_strInitialValue3[j, iIndex] = "0";
                    m_strIncreaseNumber[j, iIndex] = "0";
                    m_strPulseWidth[j, iIndex, 0] = "30";
                    m_strPulseWidth[j, iIndex, 1] = "30";
                    m_strPulseWidth[j, iIndex, 2] = "30";

                    // 確認：増設局
                    for (int iLoop = 0; iLoop < 8; iLoop++)
                    {
                        // Each station has 8 expansion slots. Each starts as a DIO16 point unit
                        // that is in use and set to clear.
                        m_strIncreaseDetail[j, iIndex, iLoop, 0] = SWL31_UT.ResourcesDat.Instance.GetResource("DIO16_POINT_UNIT");
                        m_strIncreaseDetail[j, iIndex, iLoop, 1] = SWL31_UT.ResourcesDat.Instance.GetResource("USING_STATIONS");
                        m_strIncreaseDetail[j, iIndex, iLoop, 2] = SWL31_UT.ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE");

                        for(int iAD =0;iAD<4;iAD++)
                        {
                            // Each expansion slot has 4 AD entries, each off, 0-10V, with sampling
                            // from resources and a value of "0".
                            m_strADSetting[j, iIndex, iLoop, iAD, 0] = "OFF";
                            m_strADSetting[j, iIndex, iLoop, iAD, 1] = "0-10V";
                            m_strADSetting[j, iIndex, iLoop, iAD, 2] = SWL31_UT.ResourcesDat.Instance.GetResource("SAMPLING_HARF_SIZE");
                            m_strADSetting[j, iIndex, iLoop, iAD, 3] = "0";
                        }
                    }
                    // 出力・入力ビット数とワード数（表示していない子機も、設定の初期化と同じく）
                    if (0 < iIndex)
                    {
                        // Only slaves get bit and word counts. The calls run after this station's
                        // pulse and expansion defaults have been written in the same pass.
                        m_DataGridView[j][iIndex, m_iRowBitNumber].Value = iNumOfBitEX(j, iIndex).ToString();
                        m_DataGridView[j][iIndex, m_iRowWordNumber].Value = iNumOfWordEX(j, iIndex).ToString();
                    }
                }
            }
            // ItemSize sets tab width only when SizeMode is Fixed, so this line must come first.
            // Each tab is 150 wide and 20 high.
            tabControl1.SizeMode = TabSizeMode.Fixed;
            tabControl1.ItemSize = new Size(150, 20);

            // 2種追加
            numericUpDown2.Enabled = false;
            // Once every page is built, numericUpDown2 and button7 start disabled. The method then
            // opens the initial screen through vbutton1_Click(true), clears m_bAppCommited, and
            // starts a Windows Forms timer of 5000 ms whose Tick runs OnTick_FormsTimer on the UI
            // thread. The timer starts last, so no tick can arrive while pages are still being set
            // up, and the first tick comes five seconds after Start.
            button7.Enabled = false;

            // 初期画面を装置情報に設定
            vbutton1_Click(true);

            // 確認：期限切れの判定、初めて
            m_bAppCommited = false;

            // Windowsフォームタイマー初期化
            timer = new System.Windows.Forms.Timer();

            // イベントハンドラのセット
            timer.Tick += new System.EventHandler(OnTick_FormsTimer);

            // 　　　5sにセット
            timer.Interval = 5000;

            // 開始
            timer.Start();
        }
    }
}
