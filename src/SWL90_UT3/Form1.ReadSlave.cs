/*
 * Reads a child unit's settings over the serial port chosen for a tab and loads them into that
 * tab's controls and the per-tab, per-column setting arrays. vReadCommandChild sends six fixed
 * command frames and vReadCommandChildPL3 sends three. Each frame gets a checksum stamped into its
 * last byte and is sent in order through iSendRecieve. One shared receive buffer holds each reply,
 * which is converted before the next send. A reply of 3 bytes or fewer on a checked step throws
 * before any control is written. After the port closes, words are range-checked and copied into
 * grid cells, combo boxes and the m_ arrays, and later words are read only when the reply was long
 * enough to hold them.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Management;

namespace SWL90_UT3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 子機の設定を読み出す
        /// </summary>
        /// <param name="iTab">タブ番号</param>
        /// <param name="iColumn">列番号</param>
        private void vReadCommandChild(int iTab, int iColumn)
        {
            // Word arrays large enough for every index read later: usSC01 words 0 to 38, usSC02
            // words 0 and 1, usP198 words 0 to 5, and usC204 the 8 entries of 19 words (152)
            // decoded in the loop at the end.
            ushort[] usSC01 = new ushort[39];
            ushort[] usSC02 = new ushort[4];
            ushort[] usC204 = new ushort[153];
            ushort[] usP198 = new ushort[8];
            // abdata receives the C206 reply; only bytes 0 to 7 are read from it, as two 32-bit
            // values.
            byte[] abdata = new byte[m_iMaxWordNumber];
            byte[] abC208Raw = new byte[920];
            // Each frame is 12 bytes whose last byte starts at 0 and is replaced by the checksum
            // before sending; the six frames differ from each other only within bytes 2 to 4.
            byte[] bySC01 = new byte[] { 0x02, 0x52, 0x50, 0x31, 0x30, 0x43, 0x30, 0x30, 0x30, 0x30, 0x03, 0x00 };
            byte[] bySC02 = new byte[] { 0x02, 0x52, 0x50, 0x32, 0x30, 0x43, 0x30, 0x30, 0x30, 0x30, 0x03, 0x00 };
            byte[] byC204 = new byte[] { 0x02, 0x52, 0x50, 0x35, 0x30, 0x43, 0x30, 0x30, 0x30, 0x30, 0x03, 0x00 };
            byte[] byP198 = new byte[] { 0x02, 0x52, 0x53, 0x43, 0x20, 0x43, 0x30, 0x30, 0x30, 0x30, 0x03, 0x00 };
            byte[] byC206 = new byte[] { 0x02, 0x52, 0x45, 0x45, 0x50, 0x43, 0x30, 0x30, 0x30, 0x30, 0x03, 0x00 };
            byte[] byC208 = new byte[] { 0x02, 0x52, 0x50, 0x45, 0x4E, 0x43, 0x30, 0x30, 0x30, 0x30, 0x03, 0x00 };

            //非常通報機能名称
            string[] strFunctions = new string[] { "1mW", "10mW", "20mW" };
            // These lists are indexed by the raw reply value, so their order is the mapping:
            // strFunctions2 maps word 16 from 0 to 3, strFunctions3 maps word 18 from 0 to 2, and
            // strFunctions maps word 14.
            string[] strFunctions2 = new string[] { SWL31_UT.ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"),
                                                       SWL31_UT.ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"),
                                                       SWL31_UT.ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD"),
                                                       SWL31_UT.ResourcesDat.Instance.GetResource("WORD_CLEAR_BIT_HOLD")};
            string[] strFunctions3 = new string[] { SWL31_UT.ResourcesDat.Instance.GetResource("LIVE_SIGNAL"),
                                                       SWL31_UT.ResourcesDat.Instance.GetResource("A_CONTACT"),
                                                       SWL31_UT.ResourcesDat.Instance.GetResource("B_CONTACT") };
            // One receive buffer serves every exchange, so each reply is converted straight after
            // its iSendRecieve call, before the next call overwrites it.
            byte[] abybuf = new byte[8192];

            //チェックサム算出
            bySC01[bySC01.Length - 1] = b_crc_cal(bySC01.Length, bySC01);
            // b_crc_cal is passed the whole 12-byte frame, including the last byte while it is
            // still 0, and its result becomes that last byte.
            bySC02[bySC02.Length - 1] = b_crc_cal(bySC02.Length, bySC02);
            byC204[byC204.Length - 1] = b_crc_cal(byC204.Length, byC204);
            byP198[byP198.Length - 1] = b_crc_cal(byP198.Length, byP198);
            byC206[byC206.Length - 1] = b_crc_cal(byC206.Length, byC206);
            byC208[byC208.Length - 1] = b_crc_cal(byC208.Length, byC208);

            //シリアルポート接続
            serialPort1.PortName = m_ComboBoxPort[iTab].Text;
            // 50 ms write and read timeouts; vReadCommandChildPL3 uses 10000 ms for the same kind
            // of exchange.
            serialPort1.WriteTimeout = 50;
            serialPort1.ReadTimeout = 50;
            // PortName is set before Open because SerialPort rejects a name change on an open
            // port.
            serialPort1.Open();
            // Drops bytes already buffered so the first reply read is not mixed with earlier
            // traffic.
            serialPort1.DiscardInBuffer();
            //接続

            //無線無信号条件(SC01RPC00000341317CC2）送信
            int i32SendDataSizeSC01 = 0;
            int i32SendDataSizeSC02 = 0;
            int i32SendDataSizeC204 = 0;
            int i32SendDataSizeP198 = 0;
            int i32SendDataSizeC206 = 0;
            int i32SendDataSizeC208 = 0;
            int i32CommandDataSize = 0;
            // i32CommandDataSize is the reply length from iSendRecieve. Each later step runs only
            // if the previous reply was longer than 3, so a short reply on the SC01, SC02, C204 or
            // P198 step throws and leaves every control untouched.
            i32CommandDataSize = iSendRecieve(bySC01, abybuf);
            // The length less 2 is kept per command and turned into a count once the port is
            // closed.
            i32SendDataSizeSC01 = i32CommandDataSize - 2;

            if (3 < i32CommandDataSize) {

                vConvertToUShort(abybuf, usSC01);

                // 無線ユニット基本設定(SC02RPC00000201007F4B)送信
                i32CommandDataSize = iSendRecieve(bySC02, abybuf);
                i32SendDataSizeSC02 = i32CommandDataSize - 2;

                if (3 < i32CommandDataSize) {

                    vConvertToUShort(abybuf, usSC02);

                    // 非常停止連続8步送信
                    i32CommandDataSize = iSendRecieve(byC204, abybuf);
                    i32SendDataSizeC204 = i32CommandDataSize - 2;

                    if (3 < i32CommandDataSize) {

                        vConvertToUShort(abybuf, usC204);

                        // P198送信
                        i32CommandDataSize = iSendRecieve(byP198, abybuf);
                        i32SendDataSizeP198 = i32CommandDataSize - 2;
                        if (3 < i32CommandDataSize) {
                            vConvertToUShort(abybuf, usP198);

                            // B206送信
                            i32CommandDataSize = iSendRecieve(byC206, abybuf);
                            // Unlike the other replies, the C206 reply is converted into abdata
                            // without a length check.
                            i32SendDataSizeC206 = i32CommandDataSize - 2;

                            vConvertTobyte2(abybuf, abdata);

                            // B208送信
                            i32CommandDataSize = iSendRecieve(byC208, abybuf);
                            // A short C208 reply does not throw; abC208Raw and its size simply
                            // keep their initial values.
                            if (3 < i32CommandDataSize) {
                                i32SendDataSizeC208 = i32CommandDataSize - 2;

                                vConvertTobyte2(abybuf, abC208Raw);
                            }
                        } else {
                            // A plain Exception with no message, so it does not say which step
                            // failed.
                            throw new Exception();
                        }
                    }
                    else {
                        throw new Exception();
                    }
                }
                else {
                    throw new Exception();
                }
            }
            else {
                throw new Exception();
            }
            //クローズ
            serialPort1.Close();

            // Turns each stored length into a count: SC01 to P198 are divided by 4, and C206 and
            // C208 by 2. A reply length of 158 gives 156 and then 39, so every guard below up to
            // "37 < count" passes. A length of 98 gives 24, so word 23 is read but words 24 and
            // above are not.
            i32SendDataSizeSC01 = i32SendDataSizeSC01 >> 2;
            i32SendDataSizeSC02 = i32SendDataSizeSC02 >> 2;
            i32SendDataSizeC204 = i32SendDataSizeC204 >> 2;
            i32SendDataSizeP198 = i32SendDataSizeP198 >> 2;
            i32SendDataSizeC206 = i32SendDataSizeC206 >> 1;
            i32SendDataSizeC208 = i32SendDataSizeC208 >> 1;

            //通報先親機グループ番号
            if (usSC01[4] <= 15) {
                // Each value is checked against its accepted range first; out of range, the
                // control keeps its previous content. The group number accepts 0 to 15.
                m_ComboBoxGroupNumber[iTab].Text = usSC01[4].ToString();
            }

            //動作モード
            if (usSC01[7] <= 1) {
                // The word becomes the selected index directly, so the combo's item order must
                // match modes 0 and 1.
                m_ComboBoxMode[iTab].SelectedIndex = usSC01[7];
            }
            //個別専用主機関検索用周波数
            if ((24 <= usSC01[10]) && (usSC01[10] <= 38)) {
                // Words 10, 11 and 12 go to the tab's three frequency combos, each only when it
                // lies between 24 and 38.
                m_ComboBoxUsedFreq[iTab, 0].Text = usSC01[10].ToString();
            }
            //運用節測・休止用周波数
            if ((24 <= usSC01[11]) && (usSC01[11] <= 38)) {
                m_ComboBoxUsedFreq[iTab, 1].Text = usSC01[11].ToString();
            }
            //ビット数
            if ((24 <= usSC01[12]) && (usSC01[12] <= 38)) {
                m_ComboBoxUsedFreq[iTab, 2].Text = usSC01[12].ToString();
            }
            //非常信号入力
            if (usSC01[14] < strFunctions.Length) {
                m_DataGridView[iTab][iColumn, m_iRowOutputErec].Value = strFunctions[usSC01[14]];
            }
            //最大中継台数
            if (usSC01[15] <= 5) {
                m_ComboBoxMaxRelay[iTab].Text = usSC01[15].ToString();
            }
            //非常信号出力機能
            if (usSC01[16] < strFunctions2.Length) {
                m_DataGridView[iTab][iColumn, m_iRowErrorData].Value = strFunctions2[usSC01[16]];
            }
            //非常信号出力時間
            if (usSC01[17] <= 9999) {
                // The value is in tenths, so 125 shows as "12.5" (current-culture separator), and
                // the 9999 limit caps it at "999.9".
                m_DataGridView[iTab][iColumn, m_iRowErrorTimeout].Value = (usSC01[17] / 10.0).ToString("F1");
            }
            //出力接点極性設定：
            if (usSC01[18] < strFunctions3.Length) {
                m_DataGridView[iTab][iColumn, m_iRowErrorOutput].Value = strFunctions3[usSC01[18]];
            }
            //運用節測・休止
            m_DataGridView[iTab][iColumn, m_iRowOperation].Value = (1 == usSC01[19])
                                                                   ? SWL31_UT.ResourcesDat.Instance.GetResource("RELAY_STATION")
                                                                   : SWL31_UT.ResourcesDat.Instance.GetResource("NORMAL_STATION");
            //ビット数
            m_DataGridView[iTab][iColumn, m_iRowBitNumber].Value = usSC01[0].ToString();
            //ワード数
            m_DataGridView[iTab][iColumn, m_iRowWordNumber].Value = usSC01[1].ToString();

            //非常通報リトライ回数
            m_NumericUpDownSendRetry[iTab].Value = (decimal)(usSC01[28]);

            // 送信間隔
            // 温度オフセット
            // 湿度オフセット
            // オフセット３
            // オフセット４
            ushort[] usAddress = new ushort[5] { usSC01[29],
                                                 usSC01[30], 
                                                 usSC01[31],
                                                 usSC01[32],
                                                 usSC01[33] };
            // Words 29 to 33 are relay addresses. usGetRelayCount's result sets how many of them,
            // from slot 0, are passed to strGetChildNumber for this column and tab.
            ushort usRelayCount = usGetRelayCount(usAddress);
            // Slots past the relay count stay empty strings.
            string[] strChildNumber = new string[5] { "", "", "", "", "" };
            for (ushort cnt = 0; cnt < usRelayCount; cnt++) {
                strChildNumber[cnt] = strGetChildNumber(iColumn, usAddress[cnt], iTab);
            }

            bool bCheckChildNumber = true;
            // bCheckChildNumber stays true only if every looked-up child number is non-empty; the
            // loop stops at the first empty one. With a relay count of 0 no lookup runs and it
            // stays true.
            for (ushort cnt = 0; cnt < usRelayCount && bCheckChildNumber != false; cnt++) {
                if ("" == strChildNumber[cnt]) {
                    bCheckChildNumber = false;
                }
            }

            //外部通報回数
            m_usP199[iTab, iColumn] = usSC01[22];

            //無線無信号時出力設定,出力１～６
            m_usSC02[iTab, iColumn, 0] = usP198[0];
            // Slots 0 to 5 of m_usSC02 come from the P198 reply here; vReadCommandChildPL3 fills
            // the same slots from its second reply.
            m_usSC02[iTab, iColumn, 1] = usP198[1];
            m_usSC02[iTab, iColumn, 2] = usP198[2];
            m_usSC02[iTab, iColumn, 3] = usP198[3];
            m_usSC02[iTab, iColumn, 4] = usP198[4];
            m_usSC02[iTab, iColumn, 5] = usP198[5];

            //最大中継台数(親機)
            //通報先親機IPアドレス
            m_DataGridView[iTab][iColumn, 6].Value = usSC01[2].ToString("D4") + usSC01[3].ToString("D4");

            //無線無信号時出力設定,出力１
            m_DataGridView[iTab][iColumn, 8].Value = usSC01[5].ToString();

            // The pulse count is enabled only when word 20 is exactly 1, and the raw word is also
            // kept as text.
            m_bEnablePurseCount[iTab, iColumn] = 1 == usSC01[20];
            m_strConfigPurseCount[iTab, iColumn] = usSC01[20].ToString();
            m_strCountColumn[iTab, iColumn] = usSC01[21].ToString();

            // Words from 23 onward are read only when the reply's word count exceeds the index;
            // otherwise these fields keep their previous values.
            if (23 < i32SendDataSizeSC01) {
                m_strCountColumn2[iTab, iColumn] = usSC01[23].ToString();
            }

            // Bytes 0 to 3 of the C206 reply are read as a little-endian 32-bit number via hex
            // text. Bytes 10 27 00 00 give "00002710" and so "10000". Bytes 4 to 7 give the second
            // value the same way.
            m_strInitialValue[iTab, iColumn] = Convert.ToUInt32(abdata[3].ToString("X2") +
                                                                 abdata[2].ToString("X2") +
                                                                 abdata[1].ToString("X2") +
                                                                 abdata[0].ToString("X2"), 16).ToString();
            m_strInitialValue2[iTab, iColumn] = Convert.ToUInt32(abdata[7].ToString("X2") +
                                                                  abdata[6].ToString("X2") +
                                                                  abdata[5].ToString("X2") +
                                                                  abdata[4].ToString("X2"), 16).ToString();

            // Word 24 picks the system type: 3 and 2 select the two sensor types, 1 the second
            // legacy type, and any other value the first. This must run before the relay check
            // below, which compares this combo's text.
            if (24 < i32SendDataSizeSC01) {
                switch (usSC01[24]) {
                    case 3:
                        m_comboBoxSystemType[iTab].Text = m_strSensorType2;
                        break;
                    case 2:
                        m_comboBoxSystemType[iTab].Text = m_strSensorType;
                        break;
                    case 1:
                        m_comboBoxSystemType[iTab].Text = m_strLegacyType2;
                        break;
                    default:
                        m_comboBoxSystemType[iTab].Text = m_strLegacyType;
                        break;
                }
            }
            //通報送信間隔
            if (25 < i32SendDataSizeSC01) {
                // Word 25 is split into hundreds and remainder, and a remainder above 59 wraps. So
                // 1230 gives "12:30" and 175 gives "01:15".
                string strTime = (usSC01[25] / 100).ToString("D2");
                strTime += ":";
                strTime += (usSC01[25] % 100 % 60).ToString("D2");
                m_DataGridView[iTab][iColumn, m_iRowSendInterval].Value = strTime;
            }

            //通報先親機IPアドレス
            if (27 < i32SendDataSizeSC01) {
                // Any value of 100 or more shows as 60; below that the value itself shows, so 45
                // gives "45" and 150 gives "60".
                ushort usTemp = 0;
                if ((usSC01[27] / 100) != 0) {
                    usTemp = 60;
                }
                else {
                    usTemp = (ushort)(usSC01[27] % 100);
                }
                string strTemp = usTemp.ToString();
                m_DataGridView[iTab][iColumn, m_iRowIODelay].Value = strTemp;
            }
            //無線無信号時出力設定,出力１
            if (m_DataGridView[iTab][0, 6].Value == null) {
                // Column 0 of row 6 is set to the two SC02 words in hex only when it is empty or
                // shorter than 8 characters. When iColumn is 0, the D4 text written to this cell
                // above already has at least 8 characters, so it is kept.
                m_DataGridView[iTab][0, 6].Value = usSC02[0].ToString("X4") +
                                                   usSC02[1].ToString("X4");
            }
            else if (m_DataGridView[iTab][0, 6].Value.ToString().Length < 8) {
                m_DataGridView[iTab][0, 6].Value = usSC02[0].ToString("X4") +
                            usSC02[1].ToString("X4");
            }

            //ツリー型単位局以上は中継回数チェックする
            if (bCheckChildNumber && SWL31_UT.ResourcesDat.Instance.GetResource("TREE_STRING") == m_ComboBoxMode[iTab].Text) {
                // Relay details are stored only when every child number was found, the mode combo
                // shows the tree text and the system type set above is one of the two sensor
                // types. Otherwise the relay fields keep their old values. With a relay count of
                // 2, slots 0 and 1 get child numbers and slots 2 to 4 are cleared.
                if (m_strSensorType == m_comboBoxSystemType[iTab].Text || m_strSensorType2 == m_comboBoxSystemType[iTab].Text) {
                    m_strRelayNumber[iTab, iColumn] = usRelayCount.ToString();
                    for (ushort cnt = 0; cnt < 5; cnt++) {
                        if (cnt < usRelayCount) {
                            m_strRelay15Number[iTab, iColumn, cnt] = strChildNumber[cnt];
                        }
                        else {
                            m_strRelay15Number[iTab, iColumn, cnt] = "";
                        }
                    }
                }
            }

            // Setting a NumericUpDown value outside its Minimum to Maximum range throws. The empty
            // catch drops that and leaves the previous value, whereas the retry count above has no
            // such catch.
            if (35 < i32SendDataSizeSC01) {
                try {
                    m_NumericUpDownDelayTimer[iTab].Value = (decimal)(usSC01[36]);
                }
                catch {
                }
            }
            
            // Words 37 and 38 are stored as raw decimal pulse widths, each only when present in
            // the reply.
            if (36 < i32SendDataSizeSC01) {
                m_strPulseWidth[iTab, iColumn, 0] = usSC01[37].ToString();
            }

            if (37 < i32SendDataSizeSC01) {
                m_strPulseWidth[iTab, iColumn, 1] = usSC01[38].ToString();
            }


            // iUnitCount holds the number of leading unit entries whose type is 1 or 11,
            // stopping at the first entry of type 0. Entries after that are still decoded but not
            // counted.
            int iUnitCount = 0;
            // Once set, the flag stays set. For entry types 1, 11, 5, 1, 0, 1, 0, 0 the count
            // reaches 3: type 5 is skipped without stopping the count, and the 1 after the 0 is
            // not counted.
            bool bTypeZeroFound = false;
            // usC204 holds 8 unit entries of 19 words each. Word 0 of an entry is the
            // unit type, word 1 the reserve flag and word 2 the hold mode.
            for (int i = 0; i < 8; i++) {
                if (bTypeZeroFound == false) {
                    if (usC204[i * 19] == 1 || usC204[i * 19] == 11) {
                        iUnitCount++;
                    }
                }
                // Tested after the count check; a type-0 entry is never counted either way.
                if (usC204[i * 19] == 0) {
                    bTypeZeroFound = true;
                }

                // Only type 11 is shown as the analog unit. Every other type,
                // including 0, is shown as the digital unit.
                switch (usC204[i * 19]) {
                    case 11:
                        m_strIncreaseDetail[iTab, iColumn, i, 0] = SWL31_UT.ResourcesDat.Instance.GetResource("AD4_POINT_UNIT");
                        break;
                    default:
                        m_strIncreaseDetail[iTab, iColumn, i, 0] = SWL31_UT.ResourcesDat.Instance.GetResource("DIO16_POINT_UNIT");
                        break;
                }

                // Word 1 of an entry: 1 means reserved, and any other value means in use.
                switch (usC204[(i * 19) + 1]) {
                    case 1:
                        m_strIncreaseDetail[iTab, iColumn, i, 1] = SWL31_UT.ResourcesDat.Instance.GetResource("RESERVED_STATION");
                        break;
                    default:
                        m_strIncreaseDetail[iTab, iColumn, i, 1] = SWL31_UT.ResourcesDat.Instance.GetResource("USING_STATIONS");
                        break;
                }

                // Word 2: 0 means clear, 1 means hold, and any other value shows the
                // adjusted-to-slave text.
                switch (usC204[i * 19 + 2]) {
                    case 0:
                        m_strIncreaseDetail[iTab, iColumn, i, 2] = SWL31_UT.ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE");
                        break;
                    case 1:
                        m_strIncreaseDetail[iTab, iColumn, i, 2] = SWL31_UT.ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE");
                        break;
                    default:
                        m_strIncreaseDetail[iTab, iColumn, i, 2] = SWL31_UT.ResourcesDat.Instance.GetResource("ADJUSTED_TO_THE_SLAVE_STATION");
                        break;
                }
                // Four channel blocks of 4 words start at word 3 of the entry: enable, range,
                // averaging kind and a number. For entry 2, channel 1, that is 2*19+3+4 = 45. The
                // last word read, entry 7 channel 3 word 3, is 151, inside the 153-word array.
                for (int j = 0; j < 4; j++) {
                    switch (usC204[i * 19 + 3 + j * 4]) {
                        case 1:
                            m_strADSetting[iTab, iColumn, i, j, 0] = "ON";
                            break;
                        default:
                            m_strADSetting[iTab, iColumn, i, j, 0] = "OFF";
                            break;
                    }

                    // Range codes 1 to 6 map to the listed ranges; 0 and every other code show
                    // "0-10V".
                    switch (usC204[i * 19 + 3 + j * 4 + 1]) {
                        case 1:
                            m_strADSetting[iTab, iColumn, i, j, 1] = "0-5V";
                            break;
                        case 2:
                            m_strADSetting[iTab, iColumn, i, j, 1] = "1-5V";
                            break;
                        case 3:
                            m_strADSetting[iTab, iColumn, i, j, 1] = "0-20mA";
                            break;
                        case 4:
                            m_strADSetting[iTab, iColumn, i, j, 1] = "4-20mA";
                            break;
                        case 5:
                            m_strADSetting[iTab, iColumn, i, j, 1] = SWL31_UT.ResourcesDat.Instance.GetResource("USER_RANGE1");
                            break;
                        case 6:
                            m_strADSetting[iTab, iColumn, i, j, 1] = SWL31_UT.ResourcesDat.Instance.GetResource("USER_RANGE2");
                            break;
                        default:
                            m_strADSetting[iTab, iColumn, i, j, 1] = "0-10V";
                            break;
                    }

                    // Codes 1 to 3 pick an averaging kind; any other code shows the sampling text.
                    switch (usC204[i * 19 + 3 + j * 4 + 2]) {
                        case 1:
                            m_strADSetting[iTab, iColumn, i, j, 2] = SWL31_UT.ResourcesDat.Instance.GetResource("NUMBER_OF_TIMES_AVERAGE");
                            break;
                        case 2:
                            m_strADSetting[iTab, iColumn, i, j, 2] = SWL31_UT.ResourcesDat.Instance.GetResource("TIME_AVERAGE");
                            break;
                        case 3:
                            m_strADSetting[iTab, iColumn, i, j, 2] = SWL31_UT.ResourcesDat.Instance.GetResource("MOVING_AVERAGE");
                            break;
                        default:
                            m_strADSetting[iTab, iColumn, i, j, 2] = SWL31_UT.ResourcesDat.Instance.GetResource("SAMPLING_HARF_SIZE");
                            break;
                    }

                    // The fourth word of the block is kept as its decimal number, unchecked.
                    m_strADSetting[iTab, iColumn, i, j, 3] = usC204[i * 19 + 3 + j * 4 + 3].ToString();
                }
            }

            // All 8 entries get details above, even when fewer are counted here.
            m_strIncreaseNumber[iTab, iColumn] = iUnitCount.ToString();
        }

        /// <summary>
        /// 子機(PL3)の設定を読み出す
        /// </summary>
        /// <param name="iTab">タブ番号</param>
        /// <param name="iColumn">列番号</param>
        private void vReadCommandChildPL3(int iTab, int iColumn) {
            // Reads a PL3 unit in the same way, but sends three frames, uses a 41-word SC01 layout
            // with different word positions and skips unit-entry decoding.
            ushort[] usSC01 = new ushort[41];
            ushort[] usSC02 = new ushort[8];
            // Only bytes 0 to 11 are read later, as three 32-bit values.
            byte[] abdata = new byte[64];
            byte[] bySC01 = new byte[] { 0x02, 0x52, 0x50, 0x31, 0x30, 0x43, 0x30, 0x30, 0x30, 0x30, 0x03, 0x00 };
            // This frame has the same bytes as byP198 in vReadCommandChild, and byC206 matches
            // that method's byC206.
            byte[] bySC02 = new byte[] { 0x02, 0x52, 0x53, 0x43, 0x20, 0x43, 0x30, 0x30, 0x30, 0x30, 0x03, 0x00 };
            byte[] byC206 = new byte[] { 0x02, 0x52, 0x45, 0x45, 0x50, 0x43, 0x30, 0x30, 0x30, 0x30, 0x03, 0x00 };

            //非常通報機能名称
            string[] strFunctions = new string[] { "1mW", "10mW", "20mW" };
            string[] strFunctions2 = new string[] { SWL31_UT.ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"),
                                                       SWL31_UT.ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"),
                                                       SWL31_UT.ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD"),
                                                       SWL31_UT.ResourcesDat.Instance.GetResource("WORD_CLEAR_BIT_HOLD")};
            string[] strFunctions3 = new string[] { SWL31_UT.ResourcesDat.Instance.GetResource("LIVE_SIGNAL"),
                                                       SWL31_UT.ResourcesDat.Instance.GetResource("A_CONTACT"),
                                                       SWL31_UT.ResourcesDat.Instance.GetResource("B_CONTACT") };
            byte[] abybuf = new byte[8192];

            //チェックサム算出
            bySC01[bySC01.Length - 1] = b_crc_cal(bySC01.Length, bySC01);
            bySC02[bySC02.Length - 1] = b_crc_cal(bySC02.Length, bySC02);
            byC206[byC206.Length - 1] = b_crc_cal(byC206.Length, byC206);

            //シリアルポート接続
            serialPort1.PortName = m_ComboBoxPort[iTab].Text;
            // 10000 ms timeouts, against 50 ms in vReadCommandChild.
            serialPort1.WriteTimeout = 10000;
            serialPort1.ReadTimeout = 10000;
            serialPort1.Open();
            serialPort1.DiscardInBuffer();
            //接続

            //無線無信号条件(SC01RPC00000341317CC2）送信
            int i32SendDataSizeSC01 = 0;
            int i32SendDataSizeSC02 = 0;
            int i32SendDataSizeC206 = 0;
            int i32CommandDataSize = 0;
            // Only the SC01 and SC02 replies are length-checked, and a short one throws before any
            // control is touched. The C206 reply is converted whatever its length.
            i32CommandDataSize = iSendRecieve(bySC01, abybuf);
            i32SendDataSizeSC01 = i32CommandDataSize - 2;

            if (3 < i32CommandDataSize) {

                vConvertToUShort(abybuf, usSC01);

                //  無線ユニット基本設定(SC02RPC00000201007F4B)送信
                i32CommandDataSize = iSendRecieve(bySC02, abybuf);
                i32SendDataSizeSC02 = i32CommandDataSize - 2;

                if (3 < i32CommandDataSize) {

                    vConvertToUShort(abybuf, usSC02);

                    i32CommandDataSize = iSendRecieve(byC206, abybuf);
                    i32SendDataSizeC206 = i32CommandDataSize - 2;
                    vConvertTobyte2(abybuf, abdata);
                }
                else {
                    throw new Exception();
                }
            }
            else {
                throw new Exception();
            }

            //クローズ
            serialPort1.Close();

            // Same conversion to counts: a reply length of 166 gives 164 and then 41, enough for
            // every guard up to "35 < count".
            i32SendDataSizeSC01 = i32SendDataSizeSC01 >> 2;
            i32SendDataSizeSC02 = i32SendDataSizeSC02 >> 2;
            i32SendDataSizeC206 = i32SendDataSizeC206 >> 1;

            //通報先親機グループ番号
            if (usSC01[4] <= 15) {
                m_ComboBoxGroupNumber[iTab].Text = usSC01[4].ToString();
            }

            //動作モード
            if (usSC01[7] <= 1) {
                m_ComboBoxMode[iTab].SelectedIndex = (int)usSC01[7];
            }
            //個別専用主機関検索用周波数
            if ((24 <= usSC01[10]) && (usSC01[10] <= 38)) {
                // Only the first frequency combo is set for this unit, with the same 24 to 38
                // range.
                m_ComboBoxUsedFreq[iTab, 0].Text = usSC01[10].ToString();
            }
            //非常信号入力
            if (usSC01[14] < strFunctions.Length) {
                m_DataGridView[iTab][iColumn, m_iRowOutputErec].Value = strFunctions[usSC01[14]];
            }

            //最大中継台数
            if (usSC01[15] <= 5) {
                m_ComboBoxMaxRelay[iTab].Text = usSC01[15].ToString();
            }
            //非常信号出力機能
            if (usSC01[16] < strFunctions2.Length) {
                m_DataGridView[iTab][iColumn, m_iRowErrorData].Value = strFunctions2[usSC01[16]];
            }
            //非常信号出力時間
            if (usSC01[17] <= 9999) {
                m_DataGridView[iTab][iColumn, m_iRowErrorTimeout].Value = (usSC01[17] / 10.0).ToString("F1");
            }
            //出力接点極性設定：
            if (usSC01[18] < strFunctions3.Length) {
                m_DataGridView[iTab][iColumn, m_iRowErrorOutput].Value = strFunctions3[usSC01[18]];
            }
            //運用節測・休止
            m_DataGridView[iTab][iColumn, m_iRowOperation].Value = (1 == usSC01[19])
                                                                   ? SWL31_UT.ResourcesDat.Instance.GetResource("RELAY_STATION")
                                                                   : SWL31_UT.ResourcesDat.Instance.GetResource("NORMAL_STATION");
            //ビット数
            m_DataGridView[iTab][iColumn, m_iRowBitNumber].Value = usSC01[0].ToString();
            //ワード数
            m_DataGridView[iTab][iColumn, m_iRowWordNumber].Value = usSC01[1].ToString();

            //非常通報リトライ回数
            m_NumericUpDownSendRetry[iTab].Value = (decimal)(usSC01[22]);

            // Relay addresses are at words 24 to 28 here, against 29 to 33 in vReadCommandChild;
            // the lookup and the all-found check work the same.
            ushort[] usAddress = new ushort[5] { usSC01[24],
                                                 usSC01[25], 
                                                 usSC01[26],
                                                 usSC01[27],
                                                 usSC01[28] };

            ushort usRelayCount = usGetRelayCount(usAddress);
            string[] strChildNumber = new string[5] { "", "", "", "", "" };
            for (ushort cnt = 0; cnt < usRelayCount; cnt++) {
                strChildNumber[cnt] = strGetChildNumber(iColumn, usAddress[cnt], iTab);
            }

            bool bCheckChildNumber = true;
            for (ushort cnt = 0; cnt < usRelayCount && bCheckChildNumber != false; cnt++) {
                if ("" == strChildNumber[cnt]) {
                    bCheckChildNumber = false;
                }
            }

            //外部通報回数(30CH親機用)
            m_usP199[iTab, iColumn] = usSC01[40];

            //無線無信号時出力設定,出力１～６
            m_usSC02[iTab, iColumn, 0] = usSC02[0];
            // Words 0 to 5 of the second reply fill m_usSC02; usSC02 has 8 words, so index 5 is in
            // range.
            m_usSC02[iTab, iColumn, 1] = usSC02[1];
            m_usSC02[iTab, iColumn, 2] = usSC02[2];
            m_usSC02[iTab, iColumn, 3] = usSC02[3];
            m_usSC02[iTab, iColumn, 4] = usSC02[4];
            m_usSC02[iTab, iColumn, 5] = usSC02[5];

            //最大中継台数(親機)
            //通報先親機IPアドレス
            m_DataGridView[iTab][iColumn, 6].Value = usSC01[2].ToString("D4") + usSC01[3].ToString("D4");
            //無線無信号時出力設定,出力１
            m_DataGridView[iTab][iColumn, 8].Value = usSC01[5].ToString();

            // The pulse count settings come from words 29 and 30 here, and the second and third
            // count columns from words 31 and 32 when present.
            m_bEnablePurseCount[iTab, iColumn] = 1 == usSC01[29];
            m_strConfigPurseCount[iTab, iColumn] = usSC01[29].ToString();
            m_strCountColumn[iTab, iColumn] = usSC01[30].ToString();

            if (31 < i32SendDataSizeSC01) {
                m_strCountColumn2[iTab, iColumn] = usSC01[31].ToString();
            }

            if (32 < i32SendDataSizeSC01) {
                m_strCountColumn3[iTab, iColumn] = usSC01[32].ToString();
            }

            // Three little-endian 32-bit values come from bytes 0 to 3, 4 to 7 and 8 to 11. Bytes
            // 00 01 00 00 give hex "00000100" and so "256".
            m_strInitialValue[iTab, iColumn] = Convert.ToUInt32(abdata[3].ToString("X2") +
                                                                 abdata[2].ToString("X2") +
                                                                 abdata[1].ToString("X2") +
                                                                 abdata[0].ToString("X2"), 16).ToString();
            m_strInitialValue2[iTab, iColumn] = Convert.ToUInt32(abdata[7].ToString("X2") +
                                                                  abdata[6].ToString("X2") +
                                                                  abdata[5].ToString("X2") +
                                                                  abdata[4].ToString("X2"), 16).ToString();
            m_strInitialValue3[iTab, iColumn] = Convert.ToUInt32(abdata[11].ToString("X2") +
                                                                  abdata[10].ToString("X2") +
                                                                  abdata[9].ToString("X2") +
                                                                  abdata[8].ToString("X2"), 16).ToString();

            // System type comes from word 20 here, with the same mapping. It is set before the
            // tree-mode relay check below reads the combo.
            if (20 < i32SendDataSizeSC01) {
                switch (usSC01[20]) {
                    case 3:
                        m_comboBoxSystemType[iTab].Text = m_strSensorType2;
                        break;
                    case 2:
                        m_comboBoxSystemType[iTab].Text = m_strSensorType;
                        break;
                    case 1:
                        m_comboBoxSystemType[iTab].Text = m_strLegacyType2;
                        break;
                    default:
                        m_comboBoxSystemType[iTab].Text = m_strLegacyType;
                        break;
                }
            }
            //通報送信間隔
            if (21 < i32SendDataSizeSC01) {
                // Word 21 is split the same way, so 905 gives "09:05".
                string strTime = (usSC01[21] / 100).ToString("D2");
                strTime += ":";
                strTime += (usSC01[21] % 100 % 60).ToString("D2");
                m_DataGridView[iTab][iColumn, m_iRowSendInterval].Value = strTime;
            }

            //通報先親機IPアドレス
            if (23 < i32SendDataSizeSC01) {

                ushort usTemp = 0;
                // Word 23 follows the same rule: 99 gives "99", and anything from 100 up gives
                // "60".
                if ((usSC01[23] / 100) != 0) {
                    usTemp = 60;
                }
                else {
                    usTemp = (ushort)(usSC01[23] % 100);
                }
                string strTemp = usTemp.ToString();
                m_DataGridView[iTab][iColumn, m_iRowIODelay].Value = strTemp;
            }

            //ツリー型単位局以上は中継回数チェックする
            if (bCheckChildNumber && SWL31_UT.ResourcesDat.Instance.GetResource("TREE_STRING") == m_ComboBoxMode[iTab].Text) {
                if (m_strSensorType == m_comboBoxSystemType[iTab].Text || m_strSensorType2 == m_comboBoxSystemType[iTab].Text) {
                    m_strRelayNumber[iTab, iColumn] = usRelayCount.ToString();
                    for (ushort cnt = 0; cnt < 5; cnt++) {
                        if (cnt < usRelayCount) {
                            m_strRelay15Number[iTab, iColumn, cnt] = strChildNumber[cnt];
                        }
                        else {
                            m_strRelay15Number[iTab, iColumn, cnt] = "";
                        }
                    }
                }
            }

            if (33 < i32SendDataSizeSC01) {
                // Every branch stores "30", so whenever word 33 is present the first pulse width
                // becomes "30" whatever the word holds. Words 34 and 35 do the same for slots 1
                // and 2.
                switch (usSC01[33]) {
                    case 0:
                        m_strPulseWidth[iTab, iColumn, 0] = "30";
                        break;
                    case 1:
                        m_strPulseWidth[iTab, iColumn, 0] = "30";
                        break;
                    default:
                        m_strPulseWidth[iTab, iColumn, 0] = "30";
                        break;
                }
            }

            if (34 < i32SendDataSizeSC01) {
                switch (usSC01[34]) {
                    case 0:
                        m_strPulseWidth[iTab, iColumn, 1] = "30";
                        break;
                    case 1:
                        m_strPulseWidth[iTab, iColumn, 1] = "30";
                        break;
                    default:
                        m_strPulseWidth[iTab, iColumn, 1] = "30";
                        break;
                }
            }

            if (35 < i32SendDataSizeSC01) {
                switch (usSC01[35]) {
                    case 0:
                        m_strPulseWidth[iTab, iColumn, 2] = "30";
                        break;
                    case 1:
                        m_strPulseWidth[iTab, iColumn, 2] = "30";
                        break;
                    default:
                        m_strPulseWidth[iTab, iColumn, 2] = "30";
                        break;

                }
            }

            //保持
            lstUnitOperateSet[iTab][iColumn] = usSC01[6];
            // From here the words are read without range or length checks: word 8 goes straight
            // into the channel combo text, and words 6, 36 and 37 go into per-column lists.
            m_ComboBoxUsedFreqCh[iTab].Text = usSC01[8].ToString();
            //電池駆動メッシュシステム
            lstBatteryDriveMeshSystem[iTab][iColumn] = usSC01[36];
            // m_usP198 below is indexed by tab only, so reading another column of the same tab
            // replaces it with that unit's word 39.
            lstOutputFunctionSwich[iTab][iColumn] = usSC01[37];
            //使用デバイス個数
            m_usP198[iTab] = usSC01[39];
        }
    }
}
