/*
 * Reads five setting blocks from a YN31 slave unit over `serialPort1`, overwrites selected words
 * with values taken from one grid column and the controls of one tab, and sends the blocks back.
 * Each fixed 12-byte read command gets its checksum byte. Each reply lands in a buffer sized as a
 * full frame, so any field the code does not touch is sent back with the value the unit reported.
 * Grid cells that are empty or unparsable are refilled from the unit's values instead of being
 * written. The method returns true only when the user did not cancel and every frame was
 * acknowledged in turn.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using SWL31_UT;

namespace SWL90_UT3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// YN31子機設定書き込み
        /// </summary>
        /// <param name="iTab">タブ</param>
        /// <param name="iColumn">選択項数</param>
        /// <returns>成功時：TRUE</returns>
        private bool bWriteCommandChild(int iTab, int iColumn)
        {
            // Return value
            Boolean bResult = false;
            // These word arrays are only used for their lengths, which size the frames and their
            // length fields: 6 + 32 + 1 = 39 words here.
            ushort[] usDataWrite = new ushort[6 + 32 + 1];
            // Four words; the network id is packed into indexes 0 and 1 of this block further
            // down.
            ushort[] usRFChannel = new ushort[4];
            // 6 * 25 + 3 = 153 words; the output-contact loop uses 8 blocks of 19, which is 152 of
            // them.
            ushort[] usOutputContact = new ushort[6 * 25 + 3];
            ushort[] usOutChannelFreq = new ushort[8];
            // Length comes from `m_iMaxWordNumber`, and only that length is used: it sizes the
            // last reply and write frame at 2 bytes per entry rather than 4.
            byte[] YN31_Read = new byte[m_iMaxWordNumber];

            // YN31定義
            byte[] YN31_boRPP10C0000 = { 0x02, 0x52, 0x50, 0x31, 0x30, 0x43, 0x30, 0x30, 0x30, 0x30, 0x03, 0 };  // Ver.
            // Each command is 11 fixed bytes plus a trailing 0 byte that is replaced by the
            // checksum further down.
            byte[] YN31_RPP20C0000 = { 0x02, 0x52, 0x50, 0x32, 0x30, 0x43, 0x30, 0x30, 0x30, 0x30, 0x03, 0 };  // RF CH
            byte[] YN31_RPP50C0000 = { 0x02, 0x52, 0x50, 0x35, 0x30, 0x43, 0x30, 0x30, 0x30, 0x30, 0x03, 0 };  // RF Out CH
            byte[] YN31_RSCC0000 = { 0x02, 0x52, 0x53, 0x43, 0x20, 0x43, 0x30, 0x30, 0x30, 0x30, 0x03, 0 };
            byte[] YN31_REEPC0000 = { 0x02, 0x52, 0x45, 0x45, 0x50, 0x43, 0x30, 0x30, 0x30, 0x30, 0x03, 0 };
            // Frame size is 12 bytes of framing plus 4 bytes per word: 12 + 39 * 4 = 168 bytes for
            // this block.
            byte[] YN31_DataWrite = new byte[12 + usDataWrite.Length * 4];   // 書き込みデータバッファ
            byte[] YN31_RFChannel = new byte[12 + usRFChannel.Length * 4];
            byte[] YN31_OutputContact = new byte[12 + usOutputContact.Length * 4];
            byte[] YN31_OutChannelFreq = new byte[12 + usOutChannelFreq.Length * 4];
            // Unlike the other frames, this one uses 2 bytes per entry, so its size is 12 + 2 *
            // `m_iMaxWordNumber`.
            byte[] YN31_DataWriteArray = new byte[12 + YN31_Read.Length * 2];

            // Lookup table indexed by a 4-bit nibble (0 to 15), used to spell the payload length
            // as four characters in bytes 6 to 9 of each outgoing frame.
            byte[] ASCIIBuffer = { 0x30, 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39, 0x41, 0x42, 0x43, 0x44, 0x45, 0x46 };
            // Payload byte counts, placed into the frame headers before sending: 39 * 4 = 156,
            // which is 0x009C, gives the nibbles 0, 0, 9 and C.
            Int32 YN31_iDataWrite = usDataWrite.Length * 4;
            Int32 YN31_RFChannelLength = usRFChannel.Length * 4;
            Int32 YN31_OutputContactLength = usOutputContact.Length * 4;
            Int32 YN31_OutChannelFreqLength = usOutChannelFreq.Length * 4;
            Int32 YN31_DataWriteArrayLength = YN31_Read.Length * 2;

            // The checksum covers the whole array and is stored in the last byte; it must be
            // computed before the command is sent.
            YN31_boRPP10C0000[YN31_boRPP10C0000.Length - 1] = b_crc_cal(YN31_boRPP10C0000.Length, YN31_boRPP10C0000);
            YN31_RPP20C0000[YN31_RPP20C0000.Length - 1] = b_crc_cal(YN31_RPP20C0000.Length, YN31_RPP20C0000);
            YN31_RPP50C0000[YN31_RPP50C0000.Length - 1] = b_crc_cal(YN31_RPP50C0000.Length, YN31_RPP50C0000);
            YN31_RSCC0000[YN31_RSCC0000.Length - 1] = b_crc_cal(YN31_RSCC0000.Length, YN31_RSCC0000);
            YN31_REEPC0000[YN31_REEPC0000.Length - 1] = b_crc_cal(YN31_REEPC0000.Length, YN31_REEPC0000);

            // The port name comes from the tab's port combo box, so each tab can talk to a
            // different COM port.
            serialPort1.PortName = m_ComboBoxPort[iTab].Text;
            serialPort1.WriteTimeout = 3000;
            // `SerialPort` timeouts are in milliseconds: sending may block up to 3 s, while a
            // single read gives up after 50 ms.
            serialPort1.ReadTimeout = 50;
            serialPort1.Open();
            // Stale bytes already in the receive buffer are dropped so the first reply is not
            // mixed with earlier traffic.
            serialPort1.DiscardInBuffer();

            // Each read command is paired with the buffer that later becomes its write frame. The
            // RSCC reply fills `YN31_OutChannelFreq`, and the REEP reply fills
            // `YN31_DataWriteArray`.
            iSendRecieve2(YN31_boRPP10C0000, YN31_DataWrite);
            iSendRecieve2(YN31_RPP20C0000, YN31_RFChannel);
            iSendRecieve2(YN31_RPP50C0000, YN31_OutputContact);
            iSendRecieve2(YN31_RSCC0000, YN31_OutChannelFreq);
            iSendRecieve2(YN31_REEPC0000, YN31_DataWriteArray);

            // A value is decoded from the first reply at position 22 and stored per tab and
            // column. Below 512 the method aborts with an exception before anything is written.
            m_usP199[iTab, iColumn] = uiConvertToUShort(YN31_DataWrite, 22);
            if (m_usP199[iTab, iColumn] < 512)
            {
                throw new Exception(ResourcesDat.Instance.GetResource("MESSAGE_48"));
            }

            UInt16 iNodeID = 0;
            UInt16 iPanID = 0;
            // `TryParse` leaves 0 when the cell text is not a number, so an invalid node id or
            // PanID is written as 0.
            UInt16.TryParse(m_DataGridView[iTab][iColumn, m_iRowBitNumber].Value.ToString(), out iNodeID);             // ノードID
            UInt16.TryParse(m_DataGridView[iTab][iColumn, m_iRowWordNumber].Value.ToString(), out iPanID);             // PanID
            vConvertTobyte(YN31_DataWrite, iNodeID, 0);
            vConvertTobyte(YN31_DataWrite, iPanID, 1);     //use自局ネットワーク
            UInt16 iGroupNumber;
            // Group numbers are written only when the text parses and is 15 or less; otherwise
            // word 4 keeps the value read from the unit.
            if (UInt16.TryParse(m_ComboBoxGroupNumber[iTab].Text, out iGroupNumber))   //selected周波数
            {
                if (iGroupNumber <= 15)
                {
                    vConvertTobyte(YN31_DataWrite, iGroupNumber, 4);
                }
            }
            // Only selected indexes up to 1 are written into word 7; higher indexes leave the read
            // value in place.
            if (m_ComboBoxMode[iTab].SelectedIndex <= 1)
            {
                vConvertTobyte(YN31_DataWrite, (ushort)m_ComboBoxMode[iTab].SelectedIndex, 7);
            }
            UInt16 iRFChannelChange;
            // The channel is written only inside the range 24 to 38.
            // Outside that range, the unit's channel words stay unchanged.
            if (UInt16.TryParse(m_ComboBoxUsedFreq[iTab, 0].Text, out iRFChannelChange))
            {
                if ((24 <= iRFChannelChange) && (iRFChannelChange <= 38))
                {
                    // The same channel goes into three consecutive words, 10, 11 and 12.
                    vConvertTobyte(YN31_DataWrite, iRFChannelChange, 10);
                    vConvertTobyte(YN31_DataWrite, iRFChannelChange, 11);
                    vConvertTobyte(YN31_DataWrite, iRFChannelChange, 12);
                }
            }
            // Only the three listed texts set word 14, to codes 0, 1 or 2. Any other cell text
            // leaves the unit's value unchanged.
            switch (m_DataGridView[iTab][iColumn, m_iRowOutputErec].Value.ToString())  //出力感度  output sensitivity
            {
                case "1mW":
                    vConvertTobyte(YN31_DataWrite, 0x00, 14);
                    break;
                case "10mW":
                    vConvertTobyte(YN31_DataWrite, 1, 14);
                    break;
                case "20mW":
                    vConvertTobyte(YN31_DataWrite, 2, 14);
                    break;
            }
            UInt16 iMaxRelay;
            if (UInt16.TryParse(m_ComboBoxMaxRelay[iTab].Text, out iMaxRelay))     // マルチ返送最大値
            {
                if (iMaxRelay <= 5)
                {
                    vConvertTobyte(YN31_DataWrite, iMaxRelay, 15);
                }
            }
            // The four resource strings map to codes 0 to 3 in word 0x10 (16). A cell matching
            // none of them leaves the read value.
            if (m_DataGridView[iTab][iColumn, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"))    // 拡張エラーデータ
            {
                vConvertTobyte(YN31_DataWrite, 0, 0x10);
            }
            else if (m_DataGridView[iTab][iColumn, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"))
            {
                vConvertTobyte(YN31_DataWrite, 1, 0x10);
            }
            else if (m_DataGridView[iTab][iColumn, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD"))
            {
                vConvertTobyte(YN31_DataWrite, 2, 0x10);
            }
            else if (m_DataGridView[iTab][iColumn, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("WORD_CLEAR_BIT_HOLD"))
            {
                vConvertTobyte(YN31_DataWrite, 3, 0x10);
            }
            if (Double.TryParse(m_DataGridView[iTab][iColumn, m_iRowErrorTimeout].Value.ToString(), out Double dDataTimer))// Data timer
            {
                // The cell holds the timer with one decimal place, so it is scaled to tenths:
                // "2.5" becomes 25.
                dDataTimer *= 10;
                // The cast truncates.
                UInt16 iDataTimer2 = (UInt16)dDataTimer;
                // Both checks must pass for word 17 to be written. For example, "1000" scales to
                // 10000 and is rejected, so the unit keeps its old timer.
                if (iDataTimer2 <= 9999 && dDataTimer < 10000)
                {
                    vConvertTobyte(YN31_DataWrite, iDataTimer2, 17);
                }
            }
            // When row 8 is empty or unparsable, it is filled with the unit's current value. Bytes
            // 0x1E to 0x21 are read as four hex digit characters, so "00FF" shows as "255".
            if (m_DataGridView[iTab][iColumn, 8].Value == null)  // null時保持させてあげる為
            {
                m_DataGridView[iTab][iColumn, 8].Value =            // ADステータスと温湿度コンペンセーション
                    Convert.ToUInt16(
                    ((Char)YN31_DataWrite[0x1E]).ToString() +
                    ((Char)YN31_DataWrite[0x1F]).ToString() +
                    ((Char)YN31_DataWrite[0x20]).ToString() +
                    ((Char)YN31_DataWrite[0x21]).ToString(), 16).ToString();
            }
            else if (UInt16.TryParse(m_DataGridView[iTab][iColumn, 8].Value.ToString(), out UInt16 iTemperatureOffset))
            {
                // A valid number in row 8 is written into word 5. Row 8 of other columns is also
                // read by the relay loop further down.
                vConvertTobyte(YN31_DataWrite, iTemperatureOffset, 5);
            }
            else
            {
                m_DataGridView[iTab][iColumn, 8].Value =
                    Convert.ToUInt16(
                    ((Char)YN31_DataWrite[0x1E]).ToString() +
                    ((Char)YN31_DataWrite[0x1F]).ToString() +
                    ((Char)YN31_DataWrite[0x20]).ToString() +
                    ((Char)YN31_DataWrite[0x21]).ToString(), 16).ToString();
            }
            // The product number is two 4-hex-digit groups, each shown as 4 decimal digits. For
            // example, "0012" and "0034" become 18 and 52, giving "00180052".
            String strProdectNo =
                Convert.ToUInt16(
                    ((Char)YN31_DataWrite[18]).ToString() +
                    ((Char)YN31_DataWrite[19]).ToString() +
                    ((Char)YN31_DataWrite[20]).ToString() +
                    ((Char)YN31_DataWrite[21]).ToString(), 16).ToString("D4") +
                    Convert.ToUInt16(
                    ((Char)YN31_DataWrite[22]).ToString() +
                    ((Char)YN31_DataWrite[23]).ToString() +
                    ((Char)YN31_DataWrite[24]).ToString() +
                    ((Char)YN31_DataWrite[25]).ToString(), 16).ToString("D4");

            // Success is set here, before the product-number check, which may turn it back to
            // false.
            bResult = true;
            // An empty product-number cell, whether null or "", simply takes the unit's number
            // without asking.
            if (m_DataGridView[iTab][iColumn, 6].Value == null)
            {
                m_DataGridView[iTab][iColumn, 6].Value = strProdectNo;
            }
            else if ("" == m_DataGridView[iTab][iColumn, 6].Value.ToString())
            {
                m_DataGridView[iTab][iColumn, 6].Value = strProdectNo;
            }
            else if (strProdectNo.CompareTo(m_DataGridView[iTab][iColumn, 6].Value.ToString()) != 0)
            {
                // A different number asks for confirmation. OK stores the unit's number. Cancel
                // sets `m_bWriteCancelled` and clears `bResult`, which skips every send at the end
                // while the buffers are still filled in.
                if (DialogResult.OK ==
                    MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_19"), m_DialogCommonTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    m_DataGridView[iTab][iColumn, 6].Value = strProdectNo;
                }
                else
                {
                    m_bWriteCancelled = true;
                    bResult = false;
                }
            }
            // Error output mapping to word 18: live signal is 0, A contact is 1, B contact is 2.
            // Other texts keep the read value.
            if (m_DataGridView[iTab][iColumn, m_iRowErrorOutput].Value.ToString() == ResourcesDat.Instance.GetResource("LIVE_SIGNAL"))   // エラー時出力
            {
                vConvertTobyte(YN31_DataWrite, 0, 18);
            }
            else if (m_DataGridView[iTab][iColumn, m_iRowErrorOutput].Value.ToString() == ResourcesDat.Instance.GetResource("A_CONTACT"))
            {
                vConvertTobyte(YN31_DataWrite, 1, 18);
            }
            else if (m_DataGridView[iTab][iColumn, m_iRowErrorOutput].Value.ToString() == ResourcesDat.Instance.GetResource("B_CONTACT"))
            {
                vConvertTobyte(YN31_DataWrite, 2, 18);
            }
            if (m_DataGridView[iTab][iColumn, m_iRowOperation].Value.ToString() == ResourcesDat.Instance.GetResource("NORMAL_STATION"))           // 動作と品番情報
            {
                vConvertTobyte(YN31_DataWrite, 0, 19);
            }
            else if (m_DataGridView[iTab][iColumn, m_iRowOperation].Value.ToString() == ResourcesDat.Instance.GetResource("RELAY_STATION"))
            {
                vConvertTobyte(YN31_DataWrite, 1, 19);
            }
            // System type mapping to word 24: `m_strSensorType2` is 3, `m_strSensorType` is 2,
            // `m_strLegacyType2` is 1, and anything else is 0. Unlike the other mappings, this one
            // always writes a value.
            if (m_comboBoxSystemType[iTab].Text == m_strSensorType2)                                        // センサー型番
            {
                vConvertTobyte(YN31_DataWrite, 3, 24);
            }
            else if (m_comboBoxSystemType[iTab].Text == m_strSensorType)
            {
                vConvertTobyte(YN31_DataWrite, 2, 24);
            }
            else if (m_comboBoxSystemType[iTab].Text == m_strLegacyType2)
            {
                vConvertTobyte(YN31_DataWrite, 1, 24);
            }
            else
            {
                vConvertTobyte(YN31_DataWrite, 0, 24);
            }
            try                                                                          // 送信間隔
            {
                String[] strSeparator = { ":" };
                // The send interval is expected as "h:mm" and is packed as hour * 100 + minute.
                // Minutes are reduced modulo 60, so "1:75" becomes 1 * 100 + 15 = 115.
                String[] strHourMin = m_DataGridView[iTab][iColumn, m_iRowSendInterval].Value.ToString().Split(strSeparator, StringSplitOptions.None);
                UInt16 hour = UInt16.Parse(strHourMin[0]);
                UInt16 min = (UInt16)(UInt16.Parse(strHourMin[1]) % 60);
                UInt16 usHourMin = (UInt16)(hour * 100 + min);
                // The parts are parsed before this length check. "1:30:00" parses, but then throws
                // here because it has three parts.
                if (2 == strHourMin.Length)
                {
                    vConvertTobyte(YN31_DataWrite, usHourMin, 25);
                }
                else
                {
                    throw new Exception();
                }
            }
            catch
            {
                // On any parse failure, the cell is rewritten from the unit's value. Minutes are
                // not zero-padded, so 105 is shown as "1:5".
                UInt16 usInterval = uiConvertToUShort(YN31_DataWrite, 25);
                UInt16 hour = (UInt16)(usInterval / 100);
                UInt16 min = (UInt16)(usInterval % 100);
                m_DataGridView[iTab][iColumn, m_iRowSendInterval].Value = (hour.ToString() + ":" + min.ToString());
            }
            try              // IO遅れ計測時間 min-> 
            {
                // The IO delay cell is in minutes and is packed as hours * 100 + minutes. For
                // example, 75 gives 75 % 60 = 15 plus (75 / 60) * 100 = 100, so 115.
                UInt16 iTimeDelay = Convert.ToUInt16(m_DataGridView[iTab][iColumn, m_iRowIODelay].Value.ToString(), 10);
                UInt16 iTimeDelay2 = (UInt16)(iTimeDelay % 60);
                if (0 != (iTimeDelay / 60))
                {
                    iTimeDelay2 += (UInt16)((iTimeDelay / 60) * 100);
                }
                vConvertTobyte(YN31_DataWrite, iTimeDelay2, 27);
            }
            catch
            {
                // The reverse conversion rewrites the cell when its text is invalid: 115 becomes 1
                // * 60 + 15 = 75 minutes.
                UInt16 iTimeDelay = uiConvertToUShort(YN31_DataWrite, 27);
                UInt16 hour = (UInt16)(iTimeDelay / 100);
                UInt16 min = (UInt16)(iTimeDelay % 100);
                m_DataGridView[iTab][iColumn, m_iRowIODelay].Value = (hour * 60 + min).ToString();
            }
            // Only "1" and "2" are kept; any other string, including an empty one, writes 0 into
            // word 20.
            switch (m_strConfigPurseCount[iTab, iColumn])        // 親機パケット設定
            {
                case "1":
                    vConvertTobyte(YN31_DataWrite, 1, 20);
                    break;
                case "2":
                    vConvertTobyte(YN31_DataWrite, 2, 20);
                    break;
                default:
                    vConvertTobyte(YN31_DataWrite, 0, 20);
                    break;
            }

            // These two counts are converted without a guard, so a non-numeric string throws out
            // of the method with the port still open.
            vConvertTobyte(YN31_DataWrite, Convert.ToUInt16(m_strCountColumn[iTab, iColumn]), 21);     // カウント数
            vConvertTobyte(YN31_DataWrite, Convert.ToUInt16(m_strCountColumn2[iTab, iColumn]), 0x17);

            // Each 32-bit initial value is split into low and high 16-bit halves in the REEP
            // buffer. For example, 70000 = 0x00011170 gives low 0x1170 and high 0x0001.
            UInt32 iInitValue = Convert.ToUInt32(m_strInitialValue[iTab, iColumn]);
            vConvertTobyte3(YN31_DataWriteArray, (UInt16)((iInitValue) & 0xFFFF), 0);
            vConvertTobyte3(YN31_DataWriteArray, (UInt16)((iInitValue) >> 16), 1);
            iInitValue = Convert.ToUInt32(m_strInitialValue2[iTab, iColumn]);
            vConvertTobyte3(YN31_DataWriteArray, (UInt16)((iInitValue) & 0xFFFF), 2);
            vConvertTobyte3(YN31_DataWriteArray, (UInt16)((iInitValue) >> 16), 3);
            // The retry count from the tab's numeric control goes into word 0x1C (28).
            vConvertTobyte(YN31_DataWrite, Convert.ToUInt16(m_NumericUpDownSendRetry[iTab].Value.ToString()), 0x1c);

            UInt16[] aUsed = new UInt16[5];
            // Relay data is built only in tree mode, and only for the two sensor system types.
            // Otherwise words 0x1D to 0x21 keep the values read from the unit.
            if (ResourcesDat.Instance.GetResource("TREE_STRING") == m_ComboBoxMode[iTab].Text)
            {
                if (
                    (m_strSensorType == m_comboBoxSystemType[iTab].Text) || (m_strSensorType2 == m_comboBoxSystemType[iTab].Text))
                {
                    // For each of up to 5 relays, the relay's column number is looked up, and that
                    // column's row 8 value is used. Slots at or beyond the relay count are zeroed.
                    Int32 iRelayNumber = Int32.Parse(m_strRelayNumber[iTab, iColumn]);
                    for (Int32 i = 0; i < 5; i++)
                    {
                        if (i < iRelayNumber)
                        {
                            Int32 iIncNumber = 0;
                            try
                            {
                                iIncNumber = Int32.Parse(m_strRelay15Number[iTab, iColumn, i]);
                                aUsed[i] = UInt16.Parse(m_DataGridView[iTab][iIncNumber, 8].Value.ToString());
                            }
                            catch
                            {
                                // A failed lookup aborts the write with a message naming the slave
                                // station. If the column number itself failed to parse,
                                // `iIncNumber` is still 0 and the message shows 0.
                                throw new Exception(ResourcesDat.Instance.GetResource("SLAVE_STATION") + iIncNumber.ToString() + ResourcesDat.Instance.GetResource("MESSAGE_10"));
                            }
                        }
                        else
                        {
                            aUsed[i] = 0;
                        }
                    }
                    for (Int32 i = 0; i < 5; i++)
                    {
                        // The five relay values fill words 0x1D to 0x21 (29 to 33), directly after
                        // the retry count.
                        vConvertTobyte(YN31_DataWrite, aUsed[i], i + 0x1d);
                    }
                }
            }
            // The tab's delay timer control is cast straight to `ushort` and written into word 36.
            vConvertTobyte(YN31_DataWrite, (ushort)m_NumericUpDownDelayTimer[iTab].Value, 36);
            try                  // Out1パルス幅
            {
                // Empty or invalid pulse widths throw here, and the empty `catch` keeps the unit's
                // value in words 0x25 and 0x26.
                UInt16 iPulseWidth1 = Convert.ToUInt16(m_strPulseWidth[iTab, iColumn, 0], 10);
                vConvertTobyte(YN31_DataWrite, iPulseWidth1, 0x25);
            }
            catch
            {

            }

            try                 // Out2パルス幅
            {
                UInt16 iPulseWidth2 = Convert.ToUInt16(m_strPulseWidth[iTab, iColumn, 1], 10);
                vConvertTobyte(YN31_DataWrite, iPulseWidth2, 0x26);
            }
            catch
            {

            }
            // The network id always comes from column 0, row 6, whatever the selected column is.
            // It is parsed as hex: "12345678" gives high word 0x1234 and low word 0x5678.
            if (m_DataGridView[iTab][0, 6].Value != null)    // WID1データ
            {
                if (0 < m_DataGridView[iTab][0, 6].Value.ToString().Length)
                {
                    UInt32 iNetId = 0;
                    if (UInt32.TryParse(m_DataGridView[iTab][0, 6].Value.ToString(), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out iNetId))
                    {
                        vConvertTobyte(YN31_RFChannel, (UInt16)(iNetId >> 16), 0);
                        vConvertTobyte(YN31_RFChannel, (UInt16)(iNetId & 0xFFFF), 1);
                    }
                }
            }
            {
                // The output-contact block is laid out as 8 units of 19 words each. Word 0 of a
                // unit is 0 beyond the increase count, 11 for the 4-point AD unit, and 1
                // otherwise.
                Int32 iIncreaseNumber = Convert.ToInt32(m_strIncreaseNumber[iTab, iColumn]);
                for (Int32 jj = 0; jj < 8; jj++)
                {
                    if (iIncreaseNumber <= jj)
                    {
                        vConvertTobyte(YN31_OutputContact, 0, jj * 19);
                    }
                    else if (m_strIncreaseDetail[iTab, iColumn, jj, 0] == ResourcesDat.Instance.GetResource("AD4_POINT_UNIT"))
                    {
                        vConvertTobyte(YN31_OutputContact, 11, jj * 19);
                    }
                    else
                    {
                        vConvertTobyte(YN31_OutputContact, 1, jj * 19);
                    }
                    // Word 1 of each unit is 1 only for the reserved-station text and 0 for
                    // anything else.
                    if (m_strIncreaseDetail[iTab, iColumn, jj, 1] == ResourcesDat.Instance.GetResource("RESERVED_STATION"))
                    {
                        vConvertTobyte(YN31_OutputContact, 1, jj * 19 + 1);
                    }
                    else
                    {
                        vConvertTobyte(YN31_OutputContact, 0, jj * 19 + 1);
                    }

                    // Word 2 of each unit is 0 for clear, 1 for hold, and 2 for any other text.
                    if (m_strIncreaseDetail[iTab, iColumn, jj, 2] == ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"))
                    {
                        vConvertTobyte(YN31_OutputContact, 0, jj * 19 + 2);
                    }
                    else if (m_strIncreaseDetail[iTab, iColumn, jj, 2] == ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"))
                    {
                        vConvertTobyte(YN31_OutputContact, 1, jj * 19 + 2);
                    }
                    else
                    {
                        vConvertTobyte(YN31_OutputContact, 2, jj * 19 + 2);
                    }

                    // Each unit carries four channels of 4 words: enable, range, averaging and
                    // count. For example, jj = 2, kk = 3 puts enable at 2 * 19 + 3 + 12 = 53 and
                    // range at 54.
                    for (Int32 kk = 0; kk < 4; kk++)
                    {
                        if (m_strADSetting[iTab, iColumn, jj, kk, 0] == "ON")
                        {
                            vConvertTobyte(YN31_OutputContact, 1, jj * 19 + 3 + kk * 4);
                        }
                        else
                        {
                            vConvertTobyte(YN31_OutputContact, 0, jj * 19 + 3 + kk * 4);
                        }
                        // Range codes are 1 to 6 for the four fixed ranges and the two user
                        // ranges. An unknown text writes 0.
                        if (m_strADSetting[iTab, iColumn, jj, kk, 1] == "0-5V")
                        {
                            vConvertTobyte(YN31_OutputContact, 1, jj * 19 + 3 + kk * 4 + 1);
                        }
                        else if (m_strADSetting[iTab, iColumn, jj, kk, 1] == "1-5V")
                        {
                            vConvertTobyte(YN31_OutputContact, 2, jj * 19 + 3 + kk * 4 + 1);
                        }
                        else if (m_strADSetting[iTab, iColumn, jj, kk, 1] == "0-20mA")
                        {
                            vConvertTobyte(YN31_OutputContact, 3, jj * 19 + 3 + kk * 4 + 1);
                        }
                        else if (m_strADSetting[iTab, iColumn, jj, kk, 1] == "4-20mA")
                        {
                            vConvertTobyte(YN31_OutputContact, 4, jj * 19 + 3 + kk * 4 + 1);
                        }
                        else if (m_strADSetting[iTab, iColumn, jj, kk, 1] == ResourcesDat.Instance.GetResource("USER_RANGE1"))
                        {
                            vConvertTobyte(YN31_OutputContact, 5, jj * 19 + 3 + kk * 4 + 1);
                        }
                        else if (m_strADSetting[iTab, iColumn, jj, kk, 1] == ResourcesDat.Instance.GetResource("USER_RANGE2"))
                        {
                            vConvertTobyte(YN31_OutputContact, 6, jj * 19 + 3 + kk * 4 + 1);
                        }
                        else
                        {
                            vConvertTobyte(YN31_OutputContact, 0, jj * 19 + 3 + kk * 4 + 1);
                        }

                        // Averaging codes are 1 to 3 for count-based, time-based and moving
                        // average, and 0 otherwise.
                        if (m_strADSetting[iTab, iColumn, jj, kk, 2] == ResourcesDat.Instance.GetResource("NUMBER_OF_TIMES_AVERAGE"))
                        {
                            vConvertTobyte(YN31_OutputContact, 1, jj * 19 + 3 + kk * 4 + 2);
                        }
                        else if (m_strADSetting[iTab, iColumn, jj, kk, 2] == ResourcesDat.Instance.GetResource("TIME_AVERAGE"))
                        {
                            vConvertTobyte(YN31_OutputContact, 2, jj * 19 + 3 + kk * 4 + 2);
                        }
                        else if (m_strADSetting[iTab, iColumn, jj, kk, 2] == ResourcesDat.Instance.GetResource("MOVING_AVERAGE"))
                        {
                            vConvertTobyte(YN31_OutputContact, 3, jj * 19 + 3 + kk * 4 + 2);
                        }
                        else
                        {
                            vConvertTobyte(YN31_OutputContact, 0, jj * 19 + 3 + kk * 4 + 2);
                        }

                        // The count is converted without a `try`, so a non-numeric string here
                        // aborts the whole method.
                        UInt16 uiCountNumber = Convert.ToUInt16(m_strADSetting[iTab, iColumn, jj, kk, 3]);
                        vConvertTobyte(YN31_OutputContact, uiCountNumber, jj * 19 + 3 + kk * 4 + 3);
                    }
                }
            }
            // The sends run only if the product-number check was not cancelled. Each one runs only
            // while every earlier send has succeeded, so the first failure skips the rest.
            if (bResult)
            {
                // Each reply buffer becomes a write frame in the same way: byte 1 is set to 0x57
                // in place of the 0x52 used by the read commands, and bytes 6 to 9 receive the
                // payload length.
                YN31_OutChannelFreq[1] = 0x57;
                // For this 8-word block the length is 32, which is 0x0020, giving the nibbles 0,
                // 0, 2 and 0.
                YN31_OutChannelFreq[6] = ASCIIBuffer[(YN31_OutChannelFreqLength >> 12) & 0x0F];
                YN31_OutChannelFreq[7] = ASCIIBuffer[(YN31_OutChannelFreqLength >> 8) & 0x0F];
                YN31_OutChannelFreq[8] = ASCIIBuffer[(YN31_OutChannelFreqLength >> 4) & 0x0F];
                YN31_OutChannelFreq[9] = ASCIIBuffer[(YN31_OutChannelFreqLength) & 0x0F];
                // The 0x03 byte and the checksum are placed last, after all data words are final,
                // because the checksum is computed over the whole frame.
                YN31_OutChannelFreq[YN31_OutChannelFreq.Length - 2] = 0x03;
                YN31_OutChannelFreq[YN31_OutChannelFreq.Length - 1] = b_crc_cal(YN31_OutChannelFreq.Length, YN31_OutChannelFreq);
                if (bResult)
                {
                    // This block goes first. The first two frames pass 500 to `bSendAckRecieve`,
                    // and the later three pass 30.
                    bResult = bSendAckRecieve(YN31_OutChannelFreq, 500);
                }

                YN31_DataWrite[1] = 0x57;
                YN31_DataWrite[6] = ASCIIBuffer[(YN31_iDataWrite >> 12) & 0x0F];
                YN31_DataWrite[7] = ASCIIBuffer[(YN31_iDataWrite >> 8) & 0x0F];
                YN31_DataWrite[8] = ASCIIBuffer[(YN31_iDataWrite >> 4) & 0x0F];
                YN31_DataWrite[9] = ASCIIBuffer[(YN31_iDataWrite) & 0x0F];
                YN31_DataWrite[YN31_DataWrite.Length - 2] = 0x03;
                YN31_DataWrite[YN31_DataWrite.Length - 1] = b_crc_cal(YN31_DataWrite.Length, YN31_DataWrite);
                if (bResult)
                {
                    bResult = bSendAckRecieve(YN31_DataWrite, 500);
                }

                YN31_RFChannel[1] = 0x57;
                YN31_RFChannel[6] = ASCIIBuffer[(YN31_RFChannelLength >> 12) & 0x0F];
                YN31_RFChannel[7] = ASCIIBuffer[(YN31_RFChannelLength >> 8) & 0x0F];
                YN31_RFChannel[8] = ASCIIBuffer[(YN31_RFChannelLength >> 4) & 0x0F];
                YN31_RFChannel[9] = ASCIIBuffer[(YN31_RFChannelLength) & 0x0F];
                YN31_RFChannel[YN31_RFChannel.Length - 2] = 0x03;
                YN31_RFChannel[YN31_RFChannel.Length - 1] = b_crc_cal(YN31_RFChannel.Length, YN31_RFChannel);
                if (bResult)
                {
                    // The network id patched into this buffer earlier is sent here.
                    bResult = bSendAckRecieve(YN31_RFChannel, 30);
                }

                YN31_OutputContact[1] = 0x57;
                YN31_OutputContact[6] = ASCIIBuffer[(YN31_OutputContactLength >> 12) & 0x0F];
                YN31_OutputContact[7] = ASCIIBuffer[(YN31_OutputContactLength >> 8) & 0x0F];
                YN31_OutputContact[8] = ASCIIBuffer[(YN31_OutputContactLength >> 4) & 0x0F];
                YN31_OutputContact[9] = ASCIIBuffer[(YN31_OutputContactLength) & 0x0F];
                YN31_OutputContact[YN31_OutputContact.Length - 2] = 0x03;
                YN31_OutputContact[YN31_OutputContact.Length - 1] = b_crc_cal(YN31_OutputContact.Length, YN31_OutputContact);
                if (bResult)
                {
                    bResult = bSendAckRecieve(YN31_OutputContact, 30);
                }

                // This frame's length field uses the 2-bytes-per-entry size, 2 *
                // `m_iMaxWordNumber`, unlike the 4-bytes-per-word frames before it.
                YN31_DataWriteArray[1] = 0x57;
                YN31_DataWriteArray[6] = ASCIIBuffer[(YN31_DataWriteArrayLength >> 12) & 0x0F];
                YN31_DataWriteArray[7] = ASCIIBuffer[(YN31_DataWriteArrayLength >> 8) & 0x0F];
                YN31_DataWriteArray[8] = ASCIIBuffer[(YN31_DataWriteArrayLength >> 4) & 0x0F];
                YN31_DataWriteArray[9] = ASCIIBuffer[(YN31_DataWriteArrayLength) & 0x0F];
                YN31_DataWriteArray[YN31_DataWriteArray.Length - 2] = 0x03;
                YN31_DataWriteArray[YN31_DataWriteArray.Length - 1] = b_crc_cal(YN31_DataWriteArray.Length, YN31_DataWriteArray);
                if (bResult)
                {
                    bResult = bSendAckRecieve(YN31_DataWriteArray, 30);
                }
            }
            // The port is closed on the normal return path, whether the sends succeeded or were
            // skipped.
            serialPort1.Close();

            // True only when the user did not cancel and every frame was acknowledged.
            return bResult;
        }
    }
}
