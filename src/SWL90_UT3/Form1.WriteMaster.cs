/*
 * Reads four parameter blocks from the base unit over the serial port, overwrites chosen words in
 * each reply with values from this tab's controls, grid and stored strings, and sends each block
 * back as a write frame. The reply buffers also serve as the write frames, so any word the form
 * does not set goes back exactly as it was read. The writes go out in a fixed order, and each
 * write after the first is sent only if the one before it was acknowledged. The method returns the
 * last acknowledgement state. ui16GetStoreHash turns one hash byte into two hex-digit characters
 * for the last block, and some read values are copied into per-tab fields along the way.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Management;

namespace SWL90_UT3
{
	/// <summary>
	/// 無線機設定ツール
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// 親機書き込み
		/// </summary>
		/// <param name="iTab">ワークタブ番号</param>
		private bool bWriteCommandParent(int iTab, int iColumn)
		{
			//親機無線パラメータ⑷・書き込みコマンド
			bool bWrite = false;
			//ｐ１２１＋０～３８
			ushort[] usBaseAddress = new ushort[38];
			//ｐ２００＋０～２０８３
			ushort[] usIndividualSetting = new ushort[2084];
			//ｐ３４６～３４８
			ushort[] usOffsetAdjustment = new ushort[32];
			//ｐ３９８～４１２
			ushort[] usSEC = new ushort[16];
			//読出コマンド（STX R P 1 0 P 0000 ETX）
			byte[] command1 = new byte[] { 0x02, 0x52, 0x50, 0x31, 0x30, 0x50, 0x30, 0x30, 0x30, 0x30, 0x03, 0x00 };
			//読出コマンド（STX R P 2 0 P 0000 ETX）
			byte[] command2 = new byte[] { 0x02, 0x52, 0x50, 0x32, 0x30, 0x50, 0x30, 0x30, 0x30, 0x30, 0x03, 0x00 };
			//読出コマンド（STX R P 4 0 P 0000 ETX）
			byte[] command4 = new byte[] { 0x02, 0x52, 0x50, 0x34, 0x30, 0x50, 0x30, 0x30, 0x30, 0x30, 0x03, 0x00 };
			//読出コマンド（STX R S C 空白 P 0000 ETX）
			byte[] command5 = new byte[] { 0x02, 0x52, 0x53, 0x43, 0x20, 0x50, 0x30, 0x30, 0x30, 0x30, 0x03, 0x00 };
			//受信用
			byte[] rbuf1 = new byte[12 + (usBaseAddress.Length * 4)];
			// Each buffer holds a 10-byte header, four bytes per parameter word, and two trailing
			// bytes for the end marker and the check byte. For example, rbuf2 is 12 + 2084*4 =
			// 8348 bytes.
			byte[] rbuf2 = new byte[12 + (usIndividualSetting.Length * 4)];
			byte[] rbuf3 = new byte[12 + (usOffsetAdjustment.Length * 4)];
			byte[] rbuf4 = new byte[12 + (usSEC.Length * 4)];
			//16進数変換用
			byte[] hex = new byte[] {
				0x30, 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39, 0x41, 0x42, 0x43, 0x44, 0x45, 0x46
			};
			//計算用
			command1[command1.Length - 1] = b_crc_cal(command1.Length, command1);
			// The last byte of each read command is left free, and b_crc_cal fills it from the
			// rest of the frame before the command is sent.
			command2[command2.Length - 1] = b_crc_cal(command2.Length, command2);
			command4[command4.Length - 1] = b_crc_cal(command4.Length, command4);
			command5[command5.Length - 1] = b_crc_cal(command5.Length, command5);

			// These are the payload lengths in bytes that later go into the write headers: 38
			// words give 152, 2084 give 8336, 32 give 128 and 16 give 64.
			int iLength1 = usBaseAddress.Length * 4;
			int iLength2 = usIndividualSetting.Length * 4;
			int iLength3 = usOffsetAdjustment.Length * 4;
			int iLength4 = usSEC.Length * 4;

			//ポートを開く
			serialPort1.PortName = m_ComboBoxPort[iTab].Text;
			// The timeouts are set before Open so that they apply to the whole exchange. The short
			// read timeout governs how long each read waits for bytes.
			serialPort1.WriteTimeout = 3000;
			serialPort1.ReadTimeout = 50;
			serialPort1.Open();
			// Leftover input is dropped so the first reply is not mixed with bytes that arrived
			// earlier.
			serialPort1.DiscardInBuffer();

			//読出
			iSendRecieve2(command1, rbuf1);

			//読出
			iSendRecieve2(command2, rbuf2);

			//読出
			iSendRecieve2(command4, rbuf3);

			//読出
			iSendRecieve2(command5, rbuf4);

			//下位からｐ１２１，ｐ１２３，ｐ１２５
			m_usP121_Ad[iTab, 0] = uiConvertToUShort(rbuf1, 18);
			// These values are captured before any edits, so the fields hold the unit's current
			// settings rather than the values about to be written.
			m_usP121_Ad[iTab, 1] = uiConvertToUShort(rbuf1, 19);
			m_usP121_Ad[iTab, 2] = uiConvertToUShort(rbuf1, 20);

			//補正設定有効化・下位からｐ１９８，ｐ１９９
			m_usP198[iTab] = uiConvertToUShort(rbuf1, 31);
			m_usP199[iTab, 0] = uiConvertToUShort(rbuf1, 29);
			// This check runs before any write frame is sent, so an interval value below 512
			// raises an exception and nothing on the unit is changed.
			if (m_usP199[iTab, 0] < 512)
			{
				//送信間隔が８．５３秒より小さい設定の時
				throw new System.Exception(SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_48"));
			}

			//極限値データ
			for (int i = 0; i < 6; i++)
			{
				//ｐＳＣ０２＋０から６
				m_usSC02[iTab, 0, i] = uiConvertToUShort(rbuf4, i);
			}

			ushort usValue;

			//指定グループ・送信する
			if (ushort.TryParse(m_ComboBoxGroupNumber[iTab].Text, out usValue))
			{
				//上位には存在しない
				if (usValue <= 15)
				{
					// A group number above 15, or text that does not parse, leaves word 4 as it
					// was read.
					vConvertTobyte(rbuf1, usValue, 4);
				}
			}

			//モード・受信もする
			if (0 <= m_ComboBoxMode[iTab].SelectedIndex && m_ComboBoxMode[iTab].SelectedIndex <= 1)
			{
				// When nothing is selected, SelectedIndex is -1, so the mode word keeps its read
				// value.
				vConvertTobyte(rbuf1, ((ushort)m_ComboBoxMode[iTab].SelectedIndex), 7);
			}

			//使用周波数情報
			if (ushort.TryParse(m_ComboBoxUsedFreq[iTab, 0].Text, out usValue))
			{
				// Only 24 to 38 are accepted. The same value goes into words 10, 11 and 12, and
				// anything else leaves all three unchanged.
				if ((24 <= usValue) && (usValue <= 38))
				{
					//ｐＳＥＣ＋３・受信する・送信する
					vConvertTobyte(rbuf1, usValue, 10);
					vConvertTobyte(rbuf1, usValue, 11);
					vConvertTobyte(rbuf1, usValue, 12);
				}
			}

			//電力
			switch (m_DataGridView[iTab][0, m_iRowOutputErec].Value.ToString())
			{
				// Any power text other than these three leaves word 14 as read.
				case "1mW":
					vConvertTobyte(rbuf1, 0, 14);
					break;
				case "10mW":
					vConvertTobyte(rbuf1, 1, 14);
					break;
				case "20mW":
					vConvertTobyte(rbuf1, 2, 14);
					break;
			}

			//最大中継台数・送信する
			if (ushort.TryParse(m_ComboBoxMaxRelay[iTab].Text, out usValue))
			{
				// Only 0 to 5 relays are accepted, and anything else keeps the unit's value.
				if (usValue <= 5)
				{
					vConvertTobyte(rbuf1, usValue, 15);
				}
			}
			//エラー時のデータ
			if (m_DataGridView[iTab][0, m_iRowErrorData].Value.ToString() == SWL31_UT.ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"))
			{
				// The four resource strings map to 0 to 3 in word 16. Text matching none of them
				// leaves the word unchanged.
				vConvertTobyte(rbuf1, 0, 16);
			}
			else if (m_DataGridView[iTab][0, m_iRowErrorData].Value.ToString() == SWL31_UT.ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"))
			{
				vConvertTobyte(rbuf1, 1, 16);
			}
			else if (m_DataGridView[iTab][0, m_iRowErrorData].Value.ToString() == SWL31_UT.ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD"))
			{
				vConvertTobyte(rbuf1, 2, 16);
			}
			else if (m_DataGridView[iTab][0, m_iRowErrorData].Value.ToString() == SWL31_UT.ResourcesDat.Instance.GetResource("WORD_CLEAR_BIT_HOLD"))
			{
				vConvertTobyte(rbuf1, 3, 16);
			}
			//エラー時タイムアウト
			double dTimeout;
			if (double.TryParse(m_DataGridView[iTab][0, m_iRowErrorTimeout].Value.ToString(), out dTimeout))
			{
				// The timeout is entered in seconds and stored in tenths. 2.5 becomes 25, and
				// values above 999.9 are not written. The cast truncates.
				dTimeout = dTimeout * 10;

				ushort usTimeout = (ushort)dTimeout;
				// Testing dTimeout as well rejects inputs whose scaled value is 10000 or more,
				// whatever the ushort cast produced. For example, 7000 seconds scales to 70000.
				if (usTimeout <= 9999 && dTimeout < 10000)
				{
					vConvertTobyte(rbuf1, usTimeout, 17);
				}
			}
			//ＩＰアドレス
			ushort[] usIPAddress = new ushort[4];
			// bTemp stays true only if all four octets parse and are at most 255. The loop stops
			// at the first bad octet, and then none of words 21 to 24 are written.
			bool bTemp = true;
			for (int i = 0; (i < usIPAddress.Length) && (bTemp != false); i++)
			{
				//有効かチェック
				if (ushort.TryParse(m_strSelfIPAddress[iTab, i], out usIPAddress[i]))
				{
					//ＯＫ
					if (255 < usIPAddress[i])
					{
						bTemp = false;
					}
				}
				else
				{
					bTemp = false;
				}
			}
			if (bTemp)
			{
				//有効な４バイトすべてレベルシフト
				vConvertTobyte(rbuf1, usIPAddress[0], 21);
				vConvertTobyte(rbuf1, usIPAddress[1], 22);
				vConvertTobyte(rbuf1, usIPAddress[2], 23);
				vConvertTobyte(rbuf1, usIPAddress[3], 24);
			}
			//ポート番号
			ushort usPort = System.Convert.ToUInt16(m_strSelfPortNumber[iTab], 10);
			// The port string is converted without a try block, so a non-decimal or out-of-range
			// value throws here, before any block has been written.
			vConvertTobyte(rbuf1, usPort, 30);
			//サブネットマスク
			ushort[] usSubnetMask = new ushort[4];
			bTemp = true;
			for (int i = 0; (i < usSubnetMask.Length) && (bTemp != false); i++)
			{
				//有効かチェック
				if (ushort.TryParse(m_strSubnetMask[iTab, i], out usSubnetMask[i]))
				{
					//ＯＫ
					if (255 < usSubnetMask[i])
					{
						bTemp = false;
					}
					switch (i)
					{
						case 0:
							if (usSubnetMask[i] < 128)
							{
								bTemp = false;
							}
							break;
						case 3:
							if (254 < usSubnetMask[i])
							{
								bTemp = false;
							}
							break;
					}
				}
				else
				{
					bTemp = false;
				}
			}
			if (bTemp)
			{
				//有効な４バイトすべてレベルシフト
				vConvertTobyte(rbuf1, usSubnetMask[0], 25);
				vConvertTobyte(rbuf1, usSubnetMask[1], 26);
				vConvertTobyte(rbuf1, usSubnetMask[2], 27);
				vConvertTobyte(rbuf1, usSubnetMask[3], 28);
			}
			//系統切替え設定
			if (m_comboBoxSystemType[iTab].Text == m_strLegacyType)
			{
				// The four system types map to 0 to 3. Unlike the other settings, unmatched text
				// writes 0 instead of keeping the read value.
				vConvertTobyte(rbuf1, 0, 32);
			}
			else if (m_comboBoxSystemType[iTab].Text == m_strLegacyType2)
			{
				vConvertTobyte(rbuf1, 1, 32);
			}
			else if (m_comboBoxSystemType[iTab].Text == m_strSensorType)
			{
				vConvertTobyte(rbuf1, 2, 32);
			}
			else if (m_comboBoxSystemType[iTab].Text == m_strSensorType2)
			{
				vConvertTobyte(rbuf1, 3, 32);
			}
			else
			{
				vConvertTobyte(rbuf1, 0, 32);
			}

			//通信回線数
			vConvertTobyte(rbuf1, (ushort)m_numericUpDownConnectCount[iTab].Value, 33);

			//転送待ち機数
			vConvertTobyte(rbuf1, (ushort)m_NumericUpDownSendRetry[iTab].Value, 34);

			//親機通信間隔（送信）（通信間隔の基準値）
			vConvertTobyte(rbuf1, (ushort)(int)m_NumericUpDownParentSendInterval[iTab, 1].Value, 35);

			//遅延送信
			vConvertTobyte(rbuf1, (ushort)(int)m_NumericUpDownDelayTimer[iTab].Value, 37);

			//書き込みコマンドにする
			rbuf1[1] = 0x57;
			//データ長
			rbuf1[6] = hex[iLength1 >> 12 & 0x0F];
			// The length goes into bytes 6 to 9 as hex digits, most significant first. 152 is
			// 0x0098, which gives the digits 0, 0, 9, 8.
			rbuf1[7] = hex[iLength1 >> 8 & 0x0F];
			rbuf1[8] = hex[iLength1 >> 4 & 0x0F];
			rbuf1[9] = hex[iLength1 & 0x0F];
			//最後の２バイト
			rbuf1[rbuf1.Length - 2] = 0x03;
			//ＣＲＣ計算
			rbuf1[rbuf1.Length - 1] = b_crc_cal(rbuf1.Length, rbuf1);
			//送信する
			bWrite = bSendAckRecieve(rbuf1, 500);

			// Each of the 64 stations owns 15 consecutive words starting at i*15 in rbuf2, so
			// station 2 uses words 30 to 44. Grid column i+1 holds that station's settings.
			for (int i = 0; i < 64; i++)
			{

				// The station whose number equals the frequency group setting has words +3 to +5
				// cleared instead of taking values from the grid.
				if (m_NumericUpDownFreqGroup[iTab].Value == i)
				{
					//自局の列はクリアする
					vConvertTobyte(rbuf2, 0, ((i * 15) + 3));
					vConvertTobyte(rbuf2, 0, ((i * 15) + 4));
					vConvertTobyte(rbuf2, 0, ((i * 15) + 5));
				}
				else
				{
					//指定使用周波数（ビット用）
					if (m_DataGridView[iTab][i + 1, m_iRowBitNumber].Value != null)
					{
						//格納番号にすでに入っていれば、変換する
						if (ushort.TryParse(m_DataGridView[iTab][i + 1, m_iRowBitNumber].Value.ToString(), out usValue))
						{
							// A cell that does not parse leaves the word as read.
							vConvertTobyte(rbuf2, usValue, ((i * 15) + 3));
						}
					}
					//指定使用周波数（ワード用・バイト指定）
					if (m_DataGridView[iTab][i + 1, m_iRowWordNumber].Value != null)
					{
						//格納番号にすでに入っていれば、変換する
						if (ushort.TryParse(m_DataGridView[iTab][i + 1, m_iRowWordNumber].Value.ToString(), out usValue))
						{
							vConvertTobyte(rbuf2, usValue, ((i * 15) + 4));
						}
					}
					//動作
					if (m_DataGridView[iTab][i + 1, m_iRowOperation].Value != null)
					{
						// The flags in words +5 and +11 are 1/0 for relay, 0/1 for reserved and
						// 0/0 for normal. Any other text leaves both words unchanged.
						if (m_DataGridView[iTab][i + 1, m_iRowOperation].Value.ToString() == SWL31_UT.ResourcesDat.Instance.GetResource("RELAY_STATION"))
						{
							vConvertTobyte(rbuf2, 1, ((i * 15) + 5));
							vConvertTobyte(rbuf2, 0, ((i * 15) + 11));
						}
						else if (m_DataGridView[iTab][i + 1, m_iRowOperation].Value.ToString() == SWL31_UT.ResourcesDat.Instance.GetResource("RESERVED_STATION"))
						{
							vConvertTobyte(rbuf2, 0, ((i * 15) + 5));
							vConvertTobyte(rbuf2, 1, ((i * 15) + 11));
						}
						else if (m_DataGridView[iTab][i + 1, m_iRowOperation].Value.ToString() == SWL31_UT.ResourcesDat.Instance.GetResource("NORMAL_STATION"))
						{
							vConvertTobyte(rbuf2, 0, ((i * 15) + 5));
							vConvertTobyte(rbuf2, 0, ((i * 15) + 11));
						}
					}
				}
				//SＮ・016データ
				ushort usSx016 = 0;
				// Row 8 values from 0 to 254 are written at word i*15. An empty cell, unparsable
				// text or a value above 254 all become 0.
				if (m_DataGridView[iTab][i + 1, 8].Value != null)
				{
					if (ushort.TryParse(m_DataGridView[iTab][i + 1, 8].Value.ToString(), out usSx016))
					{
						if (254 < usSx016)
						{
							usSx016 = 0;
						}
					}
					else
					{
						usSx016 = 0;
					}
				}
				vConvertTobyte(rbuf2, usSx016, (i * 15));
				//リンク
				UInt32 uiLink = 0;
				if (m_DataGridView[iTab][i + 1, 6].Value != null)
				{
					try
					{
						// The link is entered as hex text. If the conversion fails, uiLink stays
						// 0.
						uiLink = System.Convert.ToUInt32(m_DataGridView[iTab][i + 1, 6].Value.ToString(), 16);
					}
					catch
					{
					}
				}
				// The 32-bit link is split across two words, high word first. "12345678" puts
				// 0x1234 at +1 and 0x5678 at +2.
				vConvertTobyte(rbuf2, (ushort)((uiLink >> 16) & 0xFFFF), ((i * 15) + 1));
				vConvertTobyte(rbuf2, (ushort)(uiLink & 0xFFFF), ((i * 15) + 2));

				//中継数
				int iRelayNumber = 0;
				// A relay count outside 0 to 5, or one that does not parse, leaves words +6 to +10
				// as they were read.
				if ((int.TryParse(m_strRelayNumber[iTab, i + 1], out iRelayNumber)) &&
					(0 <= iRelayNumber) && (iRelayNumber <= 5))
				{
					for (int k = 0; k < 5; k++)
					{
						// Slots beyond the relay count are zeroed. With a count of 2, words +6 and
						// +7 get relay data and +8 to +10 become 0.
						if (k < iRelayNumber)
						{
							//中継局が数値がおかしくないか・初期値から変わっているのをチェック
							if (ushort.TryParse(m_strRelay15Number[iTab, i + 1, k], out ushort usRelayNumber))
							{
								// The relay number must not exceed the frequency group setting. It
								// is then used directly as a grid column, and that column's row 8
								// value is written.
								if (usRelayNumber <= m_NumericUpDownFreqGroup[iTab].Value)
								{
									//中継局のチャンネルのみ参照
									//格納先が表示ＯＫ
									if (m_DataGridView[iTab][usRelayNumber, 8].Value != null)
									{
										//空白では無かった・数値チェック OK
										if (ushort.TryParse(m_DataGridView[iTab][usRelayNumber, 8].Value.ToString(), out ushort usSx00))
										{
											//ここは格納番号
											vConvertTobyte(rbuf2, usSx00, (i * 15) + 6 + k);
										}
										else
										{
											//空白だった
											vConvertTobyte(rbuf2, 0, (i * 15) + 6 + k);
										}
									}
									else
									{
										//格納先が無い
										vConvertTobyte(rbuf2, 0, (i * 15) + 6 + k);
									}
								}
								else
								{
									//格納先が異常
									vConvertTobyte(rbuf2, 0, (i * 15) + 6 + k);
								}
							}
							else
							{
								//空白OR数値非対応
								vConvertTobyte(rbuf2, 0, (i * 15) + 6 + k);
							}
						}
						else
						{
							//iRelayNumberで表示される中継数以降なので空白
							vConvertTobyte(rbuf2, 0, (i * 15) + 6 + k);
						}
					}
				}
				//転送間隔
				m_usP2nn_rT[iTab, i] = uiConvertToUShort(rbuf2, ((i * 15) + 12));

				//通信間隔
				if (m_DataGridView[iTab][i + 1, m_iRowSendInterval].Value != null)
				{
					string[] strSeparator = new string[] { ":" };
					// The interval cell is expected as minutes:seconds. Parse is used here rather
					// than TryParse, so a cell in another form throws out of the method.
					string[] strMinSec = m_DataGridView[iTab][i + 1, m_iRowSendInterval].Value.ToString().Split(strSeparator, StringSplitOptions.None);
					ushort usMin = ushort.Parse(strMinSec[0]);
					// Seconds are taken modulo 60, so "2:30" gives 150 and "1:75" gives 60 + 15 =
					// 75.
					ushort usSec = (ushort)(ushort.Parse(strMinSec[1]) % 60);
					ushort usTim = (ushort)((usMin * 60) + usSec);
					vConvertTobyte(rbuf2, usTim, ((i * 15) + 13));
				}
				else
				{
					//時刻を表示
					ushort usTim = uiConvertToUShort(rbuf2, ((i * 15) + 13));
					// An empty cell is filled from the unit's stored value with no zero padding,
					// so 125 is shown as "2:5".
					ushort usMin = (ushort)(usTim / 60);
					ushort usSec = (ushort)(usTim % 60);

					m_DataGridView[iTab][i + 1, m_iRowSendInterval].Value = usMin.ToString() + ":" + usSec.ToString();

				}
				//機能識別コード
				ushort usIndex = 90;
				// 90 is written when the cell is empty or matches none of the six service-type
				// strings.
				if (m_DataGridView[iTab][i + 1, m_iRowServiceType].Value != null)
				{
					if (m_DataGridView[iTab][i + 1, m_iRowServiceType].Value.ToString() == m_strSN001_Router)
					{
						usIndex = 1;
					}
					else if (m_DataGridView[iTab][i + 1, m_iRowServiceType].Value.ToString() == m_strSN001_EndDevice)
					{
						usIndex = 0;
					}
					else if (m_DataGridView[iTab][i + 1, m_iRowServiceType].Value.ToString() == m_strSN001_EndDeviceSystem)
					{
						usIndex = 2;
					}
					else if (m_DataGridView[iTab][i + 1, m_iRowServiceType].Value.ToString() == m_strSN001_RouterSystem)
					{
						usIndex = 3;
					}
					else if (m_DataGridView[iTab][i + 1, m_iRowServiceType].Value.ToString() == m_strPL3_Router)
					{
						usIndex = 11;
					}
					else if (m_DataGridView[iTab][i + 1, m_iRowServiceType].Value.ToString() == m_strPL3_EndDevice)
					{
						usIndex = 10;
					}
				}
				vConvertTobyte(rbuf2, usIndex, ((i * 15) + 14));

				//異常
				if (m_DataGridView[iTab][i + 1, m_iRowError2Timeout].Value != null)
				{
					ushort usError2Timeout = 0;
					if (ushort.TryParse(m_DataGridView[iTab][i + 1, m_iRowError2Timeout].Value.ToString(), out usError2Timeout))
					{
						// This timeout lives in a separate per-station range from word 1985
						// onward, outside the 64 blocks of 15 words.
						vConvertTobyte(rbuf2, usError2Timeout, (1985 + i));
					}
				}
				//"温度補正";
				vMeasurementOffset(iTab, i, rbuf2, m_iRowTempOffset, 0);
				//"湿度補正";
				vMeasurementOffset(iTab, i, rbuf2, m_iRowHumidOffset, 1);
				//系統切替え時間
				vMeasurementOffset(iTab, i, rbuf2, m_iRowOffset3, 2);
			}
			//局の状態機能記憶エリア
			m_usP398[iTab] = uiConvertToUShort(rbuf2, 1486);

			//親機パラメータ設定３・書き込み１
			//書き込みコマンドにする
			rbuf2[1] = 0x57;
			//データ長
			rbuf2[6] = hex[iLength2 >> 12 & 0x0F];
			rbuf2[7] = hex[iLength2 >> 8 & 0x0F];
			rbuf2[8] = hex[iLength2 >> 4 & 0x0F];
			rbuf2[9] = hex[iLength2 & 0x0F];
			//最後の２バイト
			rbuf2[rbuf2.Length - 2] = 0x03;
			//ＣＲＣ計算
			rbuf2[rbuf2.Length - 1] = b_crc_cal(rbuf2.Length, rbuf2);
			//送信する
			if (bWrite)
			{
				// The second block is sent only if the first write was acknowledged.
				bWrite = bSendAckRecieve(rbuf2, 300);
			}
			//ｐ３４６から３４８
			//ＩＰアドレス
			for (int i = 0; i < 4; i++)
			{
				// Each partner octet is written on its own and without a 255 limit. An octet that
				// does not parse keeps its read value.
				if (ushort.TryParse(m_strPartnerIPAddress[iTab, i], out ushort usTemp))
				{
					vConvertTobyte(rbuf3, usTemp, i);
				}
			}

			//相手ポート番号
			try
			{
				// Each of the following conversions is wrapped in its own try block, so a value
				// that Convert rejects simply leaves its word as read.
				ushort usPort2 = System.Convert.ToUInt16(m_strPartnerPortNumber[iTab], 10);
				vConvertTobyte(rbuf3, usPort2, 4);
			}
			catch
			{
			}

			//ネットワーク番号（１６進数）
			try
			{
				// The value is parsed as hex, so "1F" becomes 31.
				ushort usTemp = System.Convert.ToUInt16(m_strNetworkNumber[iTab], 16);
				vConvertTobyte(rbuf3, usTemp, 7);
			}
			catch
			{
			}

			//ＰＣ番号（１６進数）
			try
			{
				ushort usTemp = System.Convert.ToUInt16(m_strPCNumber[iTab], 16);
				vConvertTobyte(rbuf3, usTemp, 8);
			}
			catch
			{
			}

			//要求先ＩＯ番号（１６進数）
			try
			{
				ushort usTemp = System.Convert.ToUInt16(m_strRequestIONumber[iTab], 16);
				vConvertTobyte(rbuf3, usTemp, 9);
			}
			catch
			{
			}

			//要求先ユニット番号（１６進数）
			try
			{
				ushort usTemp = System.Convert.ToUInt16(m_strRequestUnitNumber[iTab], 16);
				vConvertTobyte(rbuf3, usTemp, 10);
			}
			catch
			{
			}

			//ＣＰＵ監視タイマ
			try
			{
				ushort usTemp = System.Convert.ToUInt16(m_strCPUManageTimer[iTab], 10);
				vConvertTobyte(rbuf3, usTemp, 11);
			}
			catch
			{
			}

			//要求タイムアウト
			try
			{
				ushort usTemp = System.Convert.ToUInt16(m_strEthernetTimeOut[iTab], 10);
				vConvertTobyte(rbuf3, usTemp, 21);
			}
			catch
			{
			}

			//プロトコル
			try
			{
				ushort usTemp = System.Convert.ToUInt16(m_strProtocol[iTab], 10);
				vConvertTobyte(rbuf3, usTemp, 22);
			}
			catch
			{
			}

			//ビット入力の開始アドレス
			switch (m_strBitInputKind[iTab])
			{
				//デバイスがＤ・Ｍならば１０進数
				case "D":
					// For device kinds D and M, the kind word gets 10 and the number is read as
					// decimal. Any other kind writes 0 and reads the number as hex, so "1A0"
					// becomes 416.
					vConvertTobyte(rbuf3, 10, 12);
					try
					{
						ushort usTemp = System.Convert.ToUInt16(m_strBitInputNo[iTab], 10);
						vConvertTobyte(rbuf3, usTemp, 13);
					}
					catch
					{
					}
					break;
				case "M":
					vConvertTobyte(rbuf3, 10, 12);
					try
					{
						ushort usTemp = System.Convert.ToUInt16(m_strBitInputNo[iTab], 10);
						vConvertTobyte(rbuf3, usTemp, 13);
					}
					catch
					{
					}
					break;
				default:
					vConvertTobyte(rbuf3, 0, 12);
					try
					{
						ushort usTemp = System.Convert.ToUInt16(m_strBitInputNo[iTab], 16);
						vConvertTobyte(rbuf3, usTemp, 13);
					}
					catch
					{
					}
					break;
			}
			//ビット出力の開始アドレス
			switch (m_strBitOutputKind[iTab])
			{
				//デバイスがＤ・Ｍならば１０進数
				case "D":
					// Output follows the same rule as input, using words 14 and 15.
					vConvertTobyte(rbuf3, 10, 14);
					try
					{
						ushort usTemp = System.Convert.ToUInt16(m_strBitOutputNo[iTab], 10);
						vConvertTobyte(rbuf3, usTemp, 15);
					}
					catch
					{
					}
					break;
				case "M":
					vConvertTobyte(rbuf3, 10, 14);
					try
					{
						ushort usTemp = System.Convert.ToUInt16(m_strBitOutputNo[iTab], 10);
						vConvertTobyte(rbuf3, usTemp, 15);
					}
					catch
					{
					}
					break;
				default:
					vConvertTobyte(rbuf3, 0, 14);
					try
					{
						ushort usTemp = System.Convert.ToUInt16(m_strBitOutputNo[iTab], 16);
						vConvertTobyte(rbuf3, usTemp, 15);
					}
					catch
					{
					}
					break;
			}
			//ワード入力の開始アドレス
			try
			{
				ushort usTemp = System.Convert.ToUInt16(m_strWordInputNo[iTab], 10);
				vConvertTobyte(rbuf3, usTemp, 17);
			}
			catch
			{
			}
			//ワード出力の開始アドレス
			try
			{
				ushort usTemp = System.Convert.ToUInt16(m_strWordOutputNo[iTab], 10);
				vConvertTobyte(rbuf3, usTemp, 19);
			}
			catch
			{
			}

			//ルート情報の開始アドレス
			try
			{
				ushort usTemp = System.Convert.ToUInt16(m_strRouteOutputNo[iTab], 10);
				vConvertTobyte(rbuf3, usTemp, 24);
			}
			catch
			{
			}

			//システム領域下層出力情報の開始アドレス
			try
			{
				ushort usTemp = System.Convert.ToUInt16(m_strSystemRegionOutputNo[iTab], 10);
				vConvertTobyte(rbuf3, usTemp, 28);
			}
			catch
			{
			}

			//システム上層入力情報の開始アドレス
			try
			{
				ushort usTemp = System.Convert.ToUInt16(m_strSystemRegionInputNo[iTab], 10);
				vConvertTobyte(rbuf3, usTemp, 26);
			}
			catch
			{
			}

			//通信時間
			try
			{
				// The cast from the stored double truncates any fraction.
				ushort usTemp = (ushort)m_dCommunicationPeriod[iTab];
				vConvertTobyte(rbuf3, usTemp, 29);
			}
			catch
			{
			}

			//分
			//秒
			try
			{
				ushort usTemp1 = (ushort)m_dCommunicationIntervalMinute[iTab];
				ushort usTemp2 = (ushort)m_dCommunicationIntervalSecond[iTab];
				// The interval is stored in seconds, so 1 minute 30 seconds is written as 90.
				vConvertTobyte(rbuf3, (ushort)((usTemp1 * 60) + usTemp2), 30);
			}
			catch
			{
			}


			//親機パラメータ⑶・親機パラメータ設定⑷・書き込み２
			//書き込みコマンドにする
			rbuf3[1] = 0x57;
			//データ長
			rbuf3[6] = hex[iLength3 >> 12 & 0x0F];
			rbuf3[7] = hex[iLength3 >> 8 & 0x0F];
			rbuf3[8] = hex[iLength3 >> 4 & 0x0F];
			rbuf3[9] = hex[iLength3 & 0x0F];
			//最後の２バイト
			rbuf3[rbuf3.Length - 2] = 0x03;
			//ＣＲＣ計算
			rbuf3[rbuf3.Length - 1] = b_crc_cal(rbuf3.Length, rbuf3);

			//送信する
			if (bWrite)
			{
				// The third block is sent only if both earlier writes were acknowledged.
				bWrite = bSendAckRecieve(rbuf3, 30);
			}
			//ｐ３９８から４１２
			rbuf4[1] = 0x57;
			//データ長
			rbuf4[6] = hex[iLength4 >> 12 & 0x0F];
			rbuf4[7] = hex[iLength4 >> 8 & 0x0F];
			rbuf4[8] = hex[iLength4 >> 4 & 0x0F];
			rbuf4[9] = hex[iLength4 & 0x0F];

			//ハッシュ値を書く
			if ((m_bHash != null) && (4 <= m_bHash.Length))
			{
				//ハッシュ値の下位４バイト
				for (int i = 1; i <= 4; i++)
				{
					// The loop writes the last four hash bytes. i=1 puts the final byte into word
					// 10 and i=4 puts the fourth-from-last byte into word 7. If m_bHash is null or
					// shorter than 4 bytes, the read words stay as they are.
					vConvertTobyte(rbuf4, ui16GetStoreHash(m_bHash[m_bHash.Length - i]), (11 - i));
				}
			}

			//最後の２バイト
			rbuf4[rbuf4.Length - 2] = 0x03;
			//ＣＲＣ計算
			rbuf4[rbuf4.Length - 1] = b_crc_cal(rbuf4.Length, rbuf4);
			//送信する
			if (bWrite)
			{
				// This is the last write. The port is then closed whatever the result was.
				bWrite = bSendAckRecieve(rbuf4, 500);
			}
			//ポートを閉じる
			serialPort1.Close();
			//結果を返す
			return bWrite;
		}
		/// <summary>
		/// ハッシュ値の１バイト分を、
		/// １６進数の文字に変換する
		/// </summary>
		/// <param name="bData">ハッシュ値の１バイト分を指定する</param>
		/// <returns>１６進数の２文字を上位byte,下位byteにして返答する</returns>
		private ushort ui16GetStoreHash(byte bData)
		{
			// usHex maps a nibble to its hex-digit character. For 0x3C the high byte gets 0x33 and
			// the low byte gets 0x63, so the result is 0x3363.
			ushort usResult = 0;
			ushort[] usHex = new ushort[] {
				0x30, 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37,
				0x38, 0x39, 0x61, 0x62, 0x63, 0x64, 0x65,
				0x66
			};
			//上位byte
			usResult = usHex[bData >> 4 & 0x0F];
			usResult <<= 8;
			//下位byte
			usResult += usHex[bData & 0x0F];
			//結果を返答
			return usResult;
		}
	}
}
