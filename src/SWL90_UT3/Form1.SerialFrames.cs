/*
 * Exchanges framed messages over serialPort1, converts between ASCII-hex text and numbers, and
 * totals the bit and word points set up in the per-page grids. bSendTestComand opens the port,
 * sends one of two fixed frames with their b_crc_cal checksum filled in, and closes the port
 * again. iSendRecieve, iSendRecieve2 and bSendAckRecieve never open the port, so it must already
 * be open; each clears the input buffer, writes, and then reads the reply. vConvertTobyte,
 * vConvertTobyte3 and uiConvertToUShort place or read four hex characters per word after the same
 * ten header bytes that iSendRecieve2 reads first, while the other decoders start at index 0. The
 * counting methods read m_DataGridView cells and per-page string arrays, and the totals show a
 * warning box when they exceed m_iMaxBitNumber or m_iMaxWordNumber.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;

using System.IO.Ports;
using System.Resources;
using System.Management;
using SWL31_UT;

namespace SWL90_UT3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns true when the reply to the selected test frame carries 0x41 0x43 0x4b; iSelect 0
        /// sends the first frame and any other value sends the second. Both frames are 12 bytes:
        /// 0x02, nine data bytes, 0x03 and a checksum slot, and they differ only at index 5.
        /// </summary>
        private bool bSendTestComand(int iSelect)
        {
            byte[] bTestComandSend ={
                0x02, 0x54, 0x45, 0x53, 0x54, 0x50, 0x30, 0x30, 0x30,0x30,
                0x03, 0x5D
            };

            byte[]  bTestComandChild = {
                0x02, 0x54, 0x45, 0x53, 0x54, 0x43, 0x30, 0x30, 0x30, 0x30,
                0x03, 0x5D
            };
            byte[] bRecieveBuffer = new byte[12];

            bool    bRet = false;

            // Return EC
            bTestComandSend[bTestComandSend.Length - 1] = b_crc_cal(bTestComandSend.Length, bTestComandSend);
            // The checksum is the XOR of indexes 1 to 10, so it covers the 0x03 at index 10 but
            // not the leading 0x02; it must be filled in before the frame is written.
            bTestComandChild[bTestComandChild.Length - 1]= b_crc_cal(bTestComandChild.Length, bTestComandChild);

            // Timeouts are in milliseconds: a reply that stalls for 10 seconds makes Write or Read
            // throw TimeoutException, so the method leaves by exception instead of returning
            // false.
            serialPort1.WriteTimeout = 10000;
            serialPort1.ReadTimeout = 10000;

            serialPort1.Open();
            serialPort1.DiscardInBuffer();  // cause 422 receive error

            if (0 == iSelect)
            {
                serialPort1.Write(bTestComandSend, 0, bTestComandSend.Length);
            }
            else
            {
                serialPort1.Write(bTestComandChild, 0, bTestComandChild.Length);
            }

            // The first reply byte is dropped, so bRecieveBuffer[0] holds reply byte 1 and the
            // test below looks at reply bytes 2 to 4, the same positions bSendAckRecieve checks.
            // Read may return fewer bytes than asked for, so the loop keeps reading until all ten
            // are in.
            serialPort1.ReadByte();
            int iLen = 0;
            while (iLen < 10) iLen += serialPort1.Read(bRecieveBuffer, iLen, 10 - iLen);

            // Consumes the one byte that follows the ten, so nothing of this reply is left in the
            // port.
            serialPort1.ReadByte();
            serialPort1.Close();

            if (10 == iLen &&
                0x41 == bRecieveBuffer[1] && 0x43 == bRecieveBuffer[2] && 0x4b == bRecieveBuffer[3])
            {
                bRet = true;
            }
            return (bRet);
        }

        // CRC Calculation
        private ushort ui_crc_cal(byte[] strInput)
        {
            // Standard CRC-16 with the reflected polynomial 0xA001 and start value 0xFFFF (the
            // Modbus variant), with no final XOR; an empty array returns 0xFFFF. Each byte is
            // XORed into the low byte, then eight right shifts follow, each one XORed with 0xA001
            // when the bit shifted out was 1.
            ushort us_crc = 0xFFFF;
            for (int i = 0; i < strInput.Length; i++)
            {
                us_crc ^= strInput[i];
                for (int j = 1; j <= 8; j++)
                {
                    if ((us_crc & 0x0001) != 0)
                    {
                        us_crc >>= 1;
                        us_crc ^= 0xA001;
                    }
                    else
                    {
                        us_crc >>= 1;
                    }
                }
            }
            return us_crc;
        }

        // 20190628 増設ユニットのワード数取得
        // ビット数取得
        private int iNumOfBitEX(int iSelectedPage,int iChildNum)
        {
            // Every station starts at 16 bits. If the service-type cell names one of the six SN001
            // or PL3 types, the count becomes 0. Otherwise each expansion slot whose first detail
            // string equals the DIO16 resource adds 16, so two such slots give 48. An empty
            // service-type cell keeps 16 without looking at the slots.
            int iBitNum = 16;
            int iMaxNumberOfPoint;

            // A missing or non-numeric count leaves iMaxNumberOfPoint at 0, so no expansion slots
            // are examined; iNumOfWordEX does the same.
            int.TryParse(m_strIncreaseNumber[iSelectedPage,iChildNum],out iMaxNumberOfPoint);

            // DataGridView is indexed [column, row], so each child station is a column of the
            // page's grid.
            if (m_DataGridView[iSelectedPage][iChildNum, m_iRowServiceType].Value != null)
            {
                if (m_strSN001_Router == m_DataGridView[iSelectedPage][iChildNum, m_iRowServiceType].Value.ToString() ||
                    m_strSN001_EndDevice == m_DataGridView[iSelectedPage][iChildNum, m_iRowServiceType].Value.ToString() ||
                    m_strSN001_EndDeviceSystem == m_DataGridView[iSelectedPage][iChildNum, m_iRowServiceType].Value.ToString() ||
                    m_strSN001_RouterSystem == m_DataGridView[iSelectedPage][iChildNum, m_iRowServiceType].Value.ToString() ||
                    m_strPL3_EndDevice == m_DataGridView[iSelectedPage][iChildNum, m_iRowServiceType].Value.ToString() ||
                    m_strPL3_Router == m_DataGridView[iSelectedPage][iChildNum, m_iRowServiceType].Value.ToString())
                {
                    iBitNum = 0;
                }
                else
                {
                    // 増設の子局
                    for (int i = 0; i < iMaxNumberOfPoint; i++)
                    {
                        if (m_strIncreaseDetail[iSelectedPage, iChildNum, i, 0].CompareTo(ResourcesDat.Instance.GetResource( "DIO16_POINT_UNIT" )) == 0)
                        {
                            // DIO16
                            iBitNum += 16;
                        }
                    }
                }
            }

            // A relay station overrides everything above and gets no bits, even when its service
            // type would have given some.
            if (m_DataGridView[iSelectedPage][iChildNum, m_iRowOperation].Value != null)
            {
                if (ResourcesDat.Instance.GetResource( "RELAY_STATION" ) == m_DataGridView[iSelectedPage][iChildNum, m_iRowOperation].Value.ToString())
                {
                    iBitNum = 0;
                }
            }
            return iBitNum;
        }

        // ワード数取得
        private int iNumOfWordEX(int iSelectedPage,int iChildNum)
        {
            // Word counts by service type: SN001 Router or EndDevice give 2, the SN001 system
            // types 4, and PL3 types 4, 6 or 8 for a pulse count of 1, 2 or 3, with other values
            // keeping 4. Any other type gets 2 for count 1 or 4 for count 2, plus 4 per AD4
            // expansion slot, so count 2 with one AD4 slot gives 8.
            int iWordNum    = 0;
            int iMaxNumberOfPoint;

            int.TryParse(m_strIncreaseNumber[iSelectedPage,iChildNum],out iMaxNumberOfPoint);

            if (m_DataGridView[iSelectedPage][iChildNum, m_iRowServiceType].Value != null)
            {
                if (m_strSN001_Router == m_DataGridView[iSelectedPage][iChildNum, m_iRowServiceType].Value.ToString() ||
                    m_strSN001_EndDevice == m_DataGridView[iSelectedPage][iChildNum, m_iRowServiceType].Value.ToString())
                {
                    iWordNum = 2;
                }
                else if (m_strSN001_RouterSystem == m_DataGridView[iSelectedPage][iChildNum, m_iRowServiceType].Value.ToString() ||
                         m_strSN001_EndDeviceSystem == m_DataGridView[iSelectedPage][iChildNum, m_iRowServiceType].Value.ToString())
                {
                    iWordNum = 4;
                }
                else if (m_strPL3_Router == m_DataGridView[iSelectedPage][iChildNum, m_iRowServiceType].Value.ToString() ||
                         m_strPL3_EndDevice == m_DataGridView[iSelectedPage][iChildNum, m_iRowServiceType].Value.ToString())
                {
                    iWordNum = 4;
                    // Unlike the general branch, AD4 expansion slots are not counted for PL3
                    // types.
                    if ("1" == m_strConfigPurseCount[iSelectedPage, iChildNum])
                    {
                        iWordNum = 4;
                    }
                    else if ("2" == m_strConfigPurseCount[iSelectedPage, iChildNum])
                    {
                        iWordNum = 6;
                    }
                    else if ("3" == m_strConfigPurseCount[iSelectedPage, iChildNum])
                    {
                        iWordNum = 8;
                    }
                }
                else
                {
                    if ("1" == m_strConfigPurseCount[iSelectedPage, iChildNum])
                    {
                        iWordNum += 2;

                    }
                    else if ("2" == m_strConfigPurseCount[iSelectedPage, iChildNum])
                    {
                        iWordNum += 2;
                        iWordNum += 2;

                    }

                    // 増設の子局
                    for (int i = 0; i < iMaxNumberOfPoint; i++)
                    {
                        if (m_strIncreaseDetail[iSelectedPage, iChildNum, i, 0].CompareTo(ResourcesDat.Instance.GetResource( "AD4_POINT_UNIT" )) == 0)
                        {
                            // AD4
                            iWordNum += 4;
                        }
                    }
                }
            }
            else
            {
                // An empty service-type cell is counted the same way as an unlisted type.
                if ("1" == m_strConfigPurseCount[iSelectedPage, iChildNum])
                {
                    iWordNum += 2;

                }
                else if ("2" == m_strConfigPurseCount[iSelectedPage, iChildNum])
                {
                    iWordNum += 2;
                    iWordNum += 2;

                }

                // 増設の子局
                for (int i = 0; i < iMaxNumberOfPoint; i++)
                {
                    if (m_strIncreaseDetail[iSelectedPage, iChildNum, i, 0].CompareTo(ResourcesDat.Instance.GetResource( "AD4_POINT_UNIT" )) == 0)
                    {
                        // AD4
                        iWordNum += 4;
                    }
                }

            }

            // Relay stations end with 0 words, as in iNumOfBitEX.
            if (m_DataGridView[iSelectedPage][iChildNum, m_iRowOperation].Value != null)
            {
                if (ResourcesDat.Instance.GetResource( "RELAY_STATION" ) == m_DataGridView[iSelectedPage][iChildNum, m_iRowOperation].Value.ToString())
                {
                    iWordNum = 0;
                }
            }
            return iWordNum;
        }

        private DataGridViewButtonCell cMakeButton()
        {
            DataGridViewButtonCell cell = new DataGridViewButtonCell();
            // 20190123 Modified for GUI
            cell.Style.BackColor = button1.BackColor;
            // Copying the back colour into SelectionBackColor keeps the button looking the same
            // when its cell is selected.
            cell.Style.SelectionBackColor = cell.Style.BackColor;

            cell.Value = ResourcesDat.Instance.GetResource( "DEVICE_ALLOCATION_DISPLAY" );
            return (cell);
        }

        // ビット総数
        private string strNumOfTotalBit(int iSelectedPage)
        {
            // Sums the positive bit counts in columns 1 through the page's group count and returns
            // the sum as a decimal string; blank or non-numeric cells count as 0. Column 0 is not
            // summed because it receives the formatted start address.
            int iTotalBit = 0;

            int iNumOfInputBit = 0;
            int iNumOfOutputBit = 0;

            // X and Y start addresses are hexadecimal and other kinds are decimal. A bad digit
            // string throws here; the exception is caught and the start stays 0.
            try
            {
                // For example, input kind X with number "a0" parses to 160 and is shown as X00A0,
                // while any other kind with "100" is shown as that kind followed by 0100.
                switch (m_strBitInputKind[iSelectedPage])
                {
                    case "X":
                    case "Y":
                        iNumOfInputBit = Convert.ToInt32(m_strBitInputNo[iSelectedPage], 16);
                        m_DataGridView[iSelectedPage][0, m_iRowBitInputAddress].Value = m_strBitInputKind[iSelectedPage] + iNumOfInputBit.ToString("X4");
                        break;
                    default:
                        iNumOfInputBit = Convert.ToInt32(m_strBitInputNo[iSelectedPage], 10);
                        m_DataGridView[iSelectedPage][0, m_iRowBitInputAddress].Value = m_strBitInputKind[iSelectedPage] + iNumOfInputBit.ToString("D4");
                        break;
                }
            }
            catch { }

            try
            {
                switch (m_strBitOutputKind[iSelectedPage])
                {
                    case "X":
                    case "Y":
                        iNumOfOutputBit = Convert.ToInt32(m_strBitOutputNo[iSelectedPage], 16);
                        break;
                    default:
                        iNumOfOutputBit = Convert.ToInt32(m_strBitOutputNo[iSelectedPage], 10);
                        break;
                }
            }
            catch
            {
            }

            // NumericUpDown.Value is a decimal, so the loop covers columns 1 up to that value
            // inclusive.
            for (int i = 1; i <= m_NumericUpDownFreqGroup[iSelectedPage].Value; i++)
            {
                int iTemp;
                int.TryParse(m_DataGridView[iSelectedPage][i, m_iRowBitNumber].Value.ToString(), out iTemp);
                // For X or Y kinds the running address advances by the bit count, and for other
                // kinds by whole 16-bit words: 40 bits adds 40 to an X address but only 2 to a
                // decimal one, dropping the 8 bits left over.
                if (0 < iTemp)
                {
                    switch (m_strBitInputKind[iSelectedPage])
                    {
                        case "X":
                        case "Y":
                            iNumOfInputBit += iTemp;
                            break;
                        default:
                            iNumOfInputBit += iTemp / 16;
                            break;
                    }

                    switch (m_strBitOutputKind[iSelectedPage])
                    {
                        case "X":
                        case "Y":
                            iNumOfOutputBit += iTemp;
                            break;
                        default:
                            iNumOfOutputBit += iTemp / 16;
                            break;
                    }
                    iTotalBit += iTemp;
                }
            }

            // The warning only informs; the total is returned even when it exceeds
            // m_iMaxBitNumber.
            if (m_iMaxBitNumber < iTotalBit)
            {
                MessageBox.Show(ResourcesDat.Instance.GetResource( "MESSAGE_22" ), m_TitleString,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return iTotalBit.ToString();
        }

        // ワード総数
        private string strNumOfTotalWord(int iSelectedPage)
        {
            // Follows the same steps as strNumOfTotalBit over the word-number row, but the start
            // address is not written to the grid and every kind advances by the word count
            // unchanged.
            int iTotalWord = 0;

            int iNumOfInputWord = 0;
            int iNumOfOutputWord = 0;

            try
            {
                switch (m_strWordInputKind[iSelectedPage])
                {
                    case "X":
                    case "Y":
                        iNumOfInputWord = Convert.ToInt32(m_strWordInputNo[iSelectedPage], 16);
                        break;
                    default:
                        iNumOfInputWord = Convert.ToInt32(m_strWordInputNo[iSelectedPage], 10);
                        break;
                }

            }
            catch
            {
            }

            try
            {
                switch (m_strWordOutputKind[iSelectedPage])
                {
                    case "X":
                    case "Y":
                        iNumOfOutputWord = Convert.ToInt32(m_strWordOutputNo[iSelectedPage], 16);
                        break;
                    default:
                        iNumOfOutputWord = Convert.ToInt32(m_strWordOutputNo[iSelectedPage], 10);
                        break;
                }
            }
            catch
            {
            }

            for (int i = 1; i <= m_NumericUpDownFreqGroup[iSelectedPage].Value; i++)
            {
                int iTemp;
                int.TryParse(m_DataGridView[iSelectedPage][i, m_iRowWordNumber].Value.ToString(), out iTemp);
                if (0 < iTemp)
                {
                    // Both branches add the same amount, so the kind only affects how the start
                    // number is parsed.
                    switch (m_strWordInputKind[iSelectedPage])
                    {
                        case "X":
                        case "Y":
                            iNumOfInputWord += iTemp;
                            break;
                        default:
                            iNumOfInputWord += iTemp;
                            break;
                    }

                    switch (m_strWordOutputKind[iSelectedPage])
                    {
                        case "X":
                        case "Y":
                            iNumOfOutputWord += iTemp;
                            break;
                        default:
                            iNumOfOutputWord += iTemp;
                            break;
                    }
                    iTotalWord += iTemp;
                }
            }

            // Warns with MESSAGE_23 when the total exceeds m_iMaxWordNumber, and still returns it.
            if (m_iMaxWordNumber < iTotalWord)
            {
                MessageBox.Show(ResourcesDat.Instance.GetResource( "MESSAGE_23" ), m_TitleString,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return iTotalWord.ToString();
        }

        private byte b_crc_cal(int lng, byte[] str)
        {
            // Returns the XOR of str[1] through str[lng-2], skipping the first byte and the last
            // one, which is where the result is stored; lng must be between 2 and str.Length. For
            // a 12-byte frame that covers indexes 1 to 10.
            byte b_x_or;
            b_x_or = str[1];
            for (int i = 2; i < (lng - 1); i++)
                b_x_or ^= str[i];
            return b_x_or;
        }

        private int iSendRecieve(byte[] bSendBuffer,byte[] bRecieveBuffer)
        {
            // Returns the expected reply length, not the count actually read, and returns 0 when
            // the header test below fails.
            int iRet = 0;
            // パージ
            serialPort1.DiscardInBuffer();
            // 送信
            serialPort1.Write(bSendBuffer, 0, bSendBuffer.Length);
            // Reading starts only after a fixed 500 ms, whatever the port's ReadTimeout is.
            System.Threading.Thread.Sleep(500);
            // 受信
            serialPort1.ReadByte();     // 最初のSTXは除く
            // A single Read may return fewer than nine bytes; the header bytes tested below come
            // only from this call.
            serialPort1.Read(bRecieveBuffer, 0, 9);
            iRet = 0;
            // The block runs only when all three positions differ from 0x4e, 0x41 and 0x4b
            // respectively; a match at any one of them skips it and the method returns 0.
            if (0x4e != bRecieveBuffer[1] && 0x41 != bRecieveBuffer[2] && 0x4b != bRecieveBuffer[3])
            {
                String strWork;
                strWork = ((char)(bRecieveBuffer[5])).ToString();
                strWork += ((char)(bRecieveBuffer[6])).ToString();
                strWork += ((char)(bRecieveBuffer[7])).ToString();
                strWork += ((char)(bRecieveBuffer[8])).ToString();

                // Bytes 5 to 8 are four ASCII hex digits, and that value plus 2 is the number of
                // bytes still expected, so "0010" gives 18. Non-hex digits throw FormatException
                // out of the method.
                iRet = Convert.ToInt32(strWork, 16) + 2;

                int iTemp = 0;
                // The remaining bytes are read into the buffer from index 0, overwriting the
                // header, over at most three attempts with 500 ms between them; bRecieveBuffer
                // must hold at least iRet bytes. A read error only prints the attempt number.
                for (int i = 0;i < 3 && iTemp < iRet ; i++)
                {
                    try
                    {
                        iTemp += serialPort1.Read(bRecieveBuffer, iTemp, iRet - iTemp);
                    }
                    catch
                    {
                        Console.Write(i.ToString() + "\r\n");
                    }
                    if (iTemp < iRet)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                }
                Console.Write(iTemp.ToString() + "\r\n");
            }
            return iRet;
        }

        private int iSendRecieve2(byte[] bSendBuffer, byte[] bRecieveBuffer)
        {
            // Clearing the buffer first means any bytes never received stay 0. Unlike
            // iSendRecieve, the first byte is kept at index 0, so the length digits sit at indexes
            // 6 to 9 and the reply's first five bytes can be compared with the sent frame.
            for (int i = 0; i < bRecieveBuffer.Length; i++)
            {
                bRecieveBuffer[i] = 0;
            }
            // パージ
            serialPort1.DiscardInBuffer();
            // 送信
            serialPort1.Write(bSendBuffer, 0, bSendBuffer.Length);
            System.Threading.Thread.Sleep(500);
            // 受信
            bRecieveBuffer[0] = (byte)serialPort1.ReadByte();
            serialPort1.Read(bRecieveBuffer, 1, 9);
            int iTotalLen = 0;
            String strWork;

            strWork = ((char)(bRecieveBuffer[6])).ToString();
            strWork += ((char)(bRecieveBuffer[7])).ToString();
            strWork += ((char)(bRecieveBuffer[8])).ToString();
            strWork += ((char)(bRecieveBuffer[9])).ToString();

            // The length field plus 12 gives the full reply size, capped at the buffer size:
            // "0020" gives 44, and a 40-byte buffer lowers that to 40.
            iTotalLen = Convert.ToInt32(strWork, 16) + 12;
            if (bRecieveBuffer.Length < iTotalLen)
            {
                iTotalLen = bRecieveBuffer.Length;
            }

            // Starting at 10 counts the header read above as already present.
            int iLen = 10;
            // A reply whose first five bytes differ from the sent frame throws a plain Exception
            // before any data bytes are read.
            for (int i = 0; i < 5; i++)
            {
                if (bSendBuffer[i] != bRecieveBuffer[i])
                {
                    throw new Exception();
                }
            }
            // Filling resumes at index 10, with at most 10 attempts.
            // Read errors are swallowed, so a short reply returns a smaller count.
            for (int i = 0; i < 10 && iLen < iTotalLen; i++)
            {
                try
                {
                    iLen += serialPort1.Read(bRecieveBuffer, iLen, iTotalLen - iLen);
                }
                catch
                {
                }
                if (iLen < iTotalLen)
                {
                    System.Threading.Thread.Sleep(500);
                }
            }
            return iLen;
        }

        /// <summary>
        /// Sends a frame and polls for a start byte (0x02) up to 20 times, sleeping
        /// iInterval ms between attempts. Returns true only when bytes 2 to 4 of the reply match.
        /// No start byte means false.
        /// </summary>
        private bool bSendAckRecieve(byte[] bSendBuffer, int iInterval)
        {
            bool bRet = false;
            int iTimes;
            // Index 0 starts at 0, which is never 0x02, so the polling loop always runs at least
            // once.
            byte[] bRecieveBuffer = new byte[12];

            // パージ
            serialPort1.DiscardInBuffer();

            // 送信
            serialPort1.Write(bSendBuffer, 0, bSendBuffer.Length);

            for (iTimes = 0; iTimes < 20 && 0x02 != bRecieveBuffer[0]; iTimes++)
            {
                // 受信
                try
                {
                    // A failed read such as a timeout is logged and leaves index 0 unchanged, so
                    // it uses up one attempt and is followed by a sleep. Each non-0x02 byte read
                    // here is discarded; with iInterval 100 the loop sleeps for at most 2 seconds
                    // in total, plus the time spent waiting on reads.
                    bRecieveBuffer[0] = (byte)serialPort1.ReadByte();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
                if (0x02 != bRecieveBuffer[0])
                {
                    System.Threading.Thread.Sleep(iInterval);
                }
            }

            if (0x02 == bRecieveBuffer[0])
            {
                // After the start byte, the remaining 11 bytes are read with no attempt limit; a
                // read timeout here throws out of the method.
                int iLen = 1;
                while (iLen < bRecieveBuffer.Length) iLen += serialPort1.Read(bRecieveBuffer, iLen, bRecieveBuffer.Length - iLen);
                if (0x41 == bRecieveBuffer[2] && 0x43 == bRecieveBuffer[3] && 0x4b == bRecieveBuffer[4])
                {
                    bRet = true;
                }
            }
            return bRet;
        }

        private void vConvertToUShort(byte[] bRecieveBuffer, ushort[] usValue)
        {
            // Fills each element of usValue from four ASCII hex characters taken in order from
            // index 0 of bRecieveBuffer, so "00FF" gives 255; the buffer needs at least four bytes
            // per element. A group that is not valid hex leaves that element as it was.
            int iCnt = 0;
            int iTemp = 0;

            iCnt = 0;
            for (; iCnt < usValue.Length; iCnt++)
            {
                String strWork;
                strWork = ((char)(bRecieveBuffer[iTemp++])).ToString();
                strWork += ((char)(bRecieveBuffer[iTemp++])).ToString();
                strWork += ((char)(bRecieveBuffer[iTemp++])).ToString();
                strWork += ((char)(bRecieveBuffer[iTemp++])).ToString();
                try
                {
                    usValue[iCnt] = Convert.ToUInt16(strWork, 16);
                }
                catch
                {
                }
            }
        }
        // for RAM Write Read Command
        private ushort[] usConvertToUShort3(byte[] bRecieveBuffer, int iLen)
        {
            // Decodes the same way as vConvertToUShort into a new array of iLen words, but one bad
            // group prints its text and returns null, discarding the words already decoded; iLen 0
            // returns an empty array.
            ushort[] usValue = new ushort[iLen];
            int iCnt = 0;
            int iTemp = 0;

            iCnt = 0;
            for (; iCnt < usValue.Length; iCnt++)
            {
                String strWork;
                strWork = ((char)(bRecieveBuffer[iTemp++])).ToString();
                strWork += ((char)(bRecieveBuffer[iTemp++])).ToString();
                strWork += ((char)(bRecieveBuffer[iTemp++])).ToString();
                strWork += ((char)(bRecieveBuffer[iTemp++])).ToString();
                try
                {
                    usValue[iCnt] = Convert.ToUInt16(strWork, 16);
                }
                catch
                {
                    Console.WriteLine(strWork);
                    return null;
                }
            }
            return usValue;
        }


        private void vConvertTobyte2(byte[] bRecieveBuffer, byte[] byValue)
        {
            // Uses two ASCII hex characters per byte from index 0, so "A5" becomes 0xA5. A bad
            // pair is printed and leaves that byte unchanged.
            int iCnt = 0;
            int iTemp = 0;

            iCnt = 0;
            for (; iCnt < byValue.Length; iCnt++)
            {
                String strWork;
                strWork = ((char)(bRecieveBuffer[iTemp++])).ToString();
                strWork += ((char)(bRecieveBuffer[iTemp++])).ToString();
                try
                {
                    byValue[iCnt] = Convert.ToByte(strWork, 16);
                }
                catch
                {
                    Console.WriteLine(strWork);
                }
            }
        }

        /// <summary>
        /// Writes the word as four hex characters with its two bytes swapped. For example, 0x1234
        /// is written as "3412". The position is iOffset*4 + 10.
        /// </summary>
        private void vConvertTobyte3(byte[] bRecieveBuffer, ushort usValue, int iOffset)
        {
            String strWork;
            byte[] bTemp;

            // X4 always gives four upper-case hex digits for a ushort, so bTemp has exactly four
            // bytes.
            strWork = usValue.ToString("X4");
            bTemp = Encoding.ASCII.GetBytes(strWork);

            // iOffset counts words: each takes four characters after the ten-byte header, so word
            // 3 lands at indexes 22 to 25.
            iOffset <<= 2;
            iOffset += 10;

            bRecieveBuffer[iOffset++] = bTemp[2];
            bRecieveBuffer[iOffset++] = bTemp[3];
            bRecieveBuffer[iOffset++] = bTemp[0];
            bRecieveBuffer[iOffset++] = bTemp[1];
        }

        /// <summary>
        /// Writes the word's four hex digits in normal order, so 0x1234 at iOffset 2 fills indexes
        /// 18 to 21 with "1234"; the buffer needs at least iOffset*4 + 14 bytes.
        /// </summary>
        private void vConvertTobyte(byte[] bRecieveBuffer, ushort usValue, int iOffset)
        {
            String strWork;
            byte[] bTemp;

            strWork = usValue.ToString("X4");
            bTemp = Encoding.ASCII.GetBytes(strWork);

            iOffset <<= 2;
            iOffset += 10;

            bRecieveBuffer[iOffset++] = bTemp[0];
            bRecieveBuffer[iOffset++] = bTemp[1];
            bRecieveBuffer[iOffset++] = bTemp[2];
            bRecieveBuffer[iOffset++] = bTemp[3];
        }

        private ushort uiConvertToUShort(byte[] bRecieveBuffer, int iOffset)
        {
            // Reads a word from the position vConvertTobyte writes to, iOffset*4 + 10, so word 0
            // comes from indexes 10 to 13. Text that is not hex prints the four characters and
            // returns 0. A word written by vConvertTobyte3 reads back with its bytes swapped, so
            // 0x1234 returns as 0x3412.
            ushort us_Ret = 0;

            iOffset <<= 2;
            iOffset += 10;

            String strWork;

            strWork = ((char)(bRecieveBuffer[iOffset++])).ToString();
            strWork += ((char)(bRecieveBuffer[iOffset++])).ToString();
            strWork += ((char)(bRecieveBuffer[iOffset++])).ToString();
            strWork += ((char)(bRecieveBuffer[iOffset++])).ToString();
            try
            {
                us_Ret = Convert.ToUInt16(strWork, 16);
            }
            catch
            {
                Console.WriteLine(strWork);
            }
            return us_Ret;
        }



    }
}
