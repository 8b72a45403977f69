using System;
using System.Drawing;
using System.Windows.Forms;
using SWL31_UT;

namespace SWL90_UT3
{
    /// <summary>
    /// 機器構成（子機のビット・ワードの割付）表示ウィンドウ
    /// </summary>
    public class DeviceLayout : Form
    {
        public int ChildUseCount;
        public int iMaxMemoryBit;
        public int iMaxMemoryWord;
        public string[] strUnitName;
        public string[] strUnitNumber;
        public string[] strPurseCount;
        public string[] strChildType;
        public int[] intBitNumber;
        public int[] intWordNumber;
        public int[] intOperation;
        public int[] intActionInfo;
        public int[] intIncreaseConnectCount;
        public string[,,] strIncreaseDetail;
        public string BitInputKind;
        public string BitInputDevNo;
        public string BitOutputKind;
        public string BitOutputDevNo;
        public string WordInputKind;
        public string WordInputDevNo;
        public string WordOutputKind;
        public string WordOutputDevNo;

        /// <summary>デバイス割付表示（アドレスマップ）ボタン</summary>
        public Button btnAddressMap;
        private ListView listView1;
        private Label labelTotal;

        public DeviceLayout()
        {
            listView1 = new ListView();
            listView1.Dock = DockStyle.Fill;
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            foreach (string strKey in new string[] { "HANDSET_NUMBER", "SLAVE_STATION_NUMBER", "UNIT_NAME", "UNIT_TYPE", "BEHAVIOR", "PULSE_COUNT_SETTING", "EXPANSION",
                                                     "BIT_NUMBER_INFORMATION", "BIT_INPUT", "BIT_OUTPUT", "WORD_NUMBER_INFORMATION", "WORD_INPUT", "WORD_OUTPUT" })
            {
                listView1.Columns.Add(ResourcesDat.Instance.GetResource(strKey), 90);
            }
            listView1.Columns[3].Width = 180;
            labelTotal = new Label();
            labelTotal.Dock = DockStyle.Bottom;
            labelTotal.Height = 24;
            labelTotal.TextAlign = ContentAlignment.MiddleLeft;
            btnAddressMap = new Button();
            btnAddressMap.Dock = DockStyle.Bottom;
            btnAddressMap.Text = ResourcesDat.Instance.GetResource("DEVICE_ALLOCATION_DISPLAY");
            Controls.Add(listView1);
            Controls.Add(labelTotal);
            Controls.Add(btnAddressMap);
            Text = ResourcesDat.Instance.GetResource("DEVICE_ALLOCATION");
            ClientSize = new Size(1300, 400);
        }

        /// <summary>
        /// 表示の更新（子機ごとのビット・ワード数と先頭アドレス、使用数／上限）
        /// </summary>
        public void RefeshDisp()
        {
            // 先頭アドレス（X/Yは16進、それ以外は10進）
            int iBitIn = iStartNo(BitInputKind, BitInputDevNo);
            int iBitOut = iStartNo(BitOutputKind, BitOutputDevNo);
            int iWordIn = iStartNo(WordInputKind, WordInputDevNo);
            int iWordOut = iStartNo(WordOutputKind, WordOutputDevNo);
            int iBit = 0;
            int iWord = 0;
            listView1.Items.Clear();
            for (int i = 0; i < ChildUseCount; i++)
            {
                string strOperation = ResourcesDat.Instance.GetResource(1 == intOperation[i] ? "RELAY_STATION" : 1 == intActionInfo[i] ? "RESERVED_STATION" : "NORMAL_STATION");
                string strExpansion = "";
                for (int j = 0; j < intIncreaseConnectCount[i]; j++)
                {
                    strExpansion += (0 < j ? " / " : "") + strIncreaseDetail[i, j, 0];
                }
                listView1.Items.Add(new ListViewItem(new string[] {
                    ResourcesDat.Instance.GetResource("SLAVE_STATION") + (i + 1).ToString(), strUnitNumber[i], strUnitName[i], strChildType[i], strOperation, strPurseCount[i], strExpansion,
                    intBitNumber[i].ToString(), strAddress(BitInputKind, ref iBitIn, intBitNumber[i], i, true), strAddress(BitOutputKind, ref iBitOut, intBitNumber[i], i, true),
                    intWordNumber[i].ToString(), strAddress(WordInputKind, ref iWordIn, intWordNumber[i], i, false), strAddress(WordOutputKind, ref iWordOut, intWordNumber[i], i, false) }));
                iBit += intBitNumber[i];
                iWord += intWordNumber[i];
            }
            labelTotal.Text = ResourcesDat.Instance.GetResource("BIT_TOTAL_POINT") + " " + iBit.ToString() + " / " + iMaxMemoryBit.ToString() + "    "
                            + ResourcesDat.Instance.GetResource("WORD_TOTAL_POINT") + " " + iWord.ToString() + " / " + iMaxMemoryWord.ToString();
        }

        private int iStartNo(string strKind, string strNo)
        {
            try
            {
                return Convert.ToInt32(strNo, ("X" == strKind || "Y" == strKind) ? 16 : 10);
            }
            catch
            {
                return 0;
            }
        }

        // 子機の先頭アドレス（点数が0か、アドレスマップが何も割り付けなければ空欄）、アドレスを割付分進める
        private string strAddress(string strKind, ref int x, int iCount, int iChild, bool bBit)
        {
            int iSize = iMapSize(strKind, iChild, bBit);
            if (iCount <= 0 || iSize <= 0)
            {
                return "";
            }
            string s = strKind + x.ToString(("X" == strKind || "Y" == strKind) ? "X4" : "D4");
            x += iSize;
            return s;
        }

        // アドレスマップ（Form1.strMakeAddressMap）が子機に割り付けるアドレス数
        private int iMapSize(string strKind, int iChild, bool bBit)
        {
            if (bIsType(strChildType[iChild], "SWL90_TH1_RELAY_STATION", "SWL90_TH1E_SLAVE", "SWL90_TH1_RELAY_STATION_SYS_INFO", "SWL90_TH1_SLAVE_STATION_SYS_INFO"))
            {
                // 温度・湿度の2点（X/Yは1点ごとに16進める）
                return ("X" == strKind || "Y" == strKind) ? 32 : 2;
            }
            if (!bIsType(strChildType[iChild], "SWL90_R4ML_SLAVE_RELAY_STATION", "SWL90_PL3_SLAVE_RELAY_STATION", "SWL90_PL3_SLAVE"))
            {
                return 0;
            }
            // ビットは基本16点＋DIO16点ユニット、ワードはパルスカウント（1ch:2、2ch:4）＋AD4点ユニット
            int iSize = bBit ? 16 : "1" == strPurseCount[iChild] ? 2 : "2" == strPurseCount[iChild] ? 4 : 0;
            for (int j = 0; j < intIncreaseConnectCount[iChild]; j++)
            {
                if (ResourcesDat.Instance.GetResource(bBit ? "DIO16_POINT_UNIT" : "AD4_POINT_UNIT") == strIncreaseDetail[iChild, j, 0])
                {
                    iSize += bBit ? 16 : 4;
                }
            }
            return iSize;
        }

        private static bool bIsType(string strType, params string[] strKeys)
        {
            foreach (string strKey in strKeys)
            {
                if (ResourcesDat.Instance.GetResource(strKey) == strType)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
