using System;
using System.Windows.Forms;
using SWL31_UT;

namespace SWL90_UT3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 子機(PL3)設定書き込み
        /// </summary>
        /// <param name="iTab">タブ</param>
        /// <param name="iColumn">選択項数</param>
        /// <returns>成功時：TRUE</returns>
        private bool bWriteCommandChildPL3(int iTab, int iColumn)
        {
            Boolean bResult = false;
            // The initial values go into the EEP block, which is read at the size of the utility
            // block.
            byte[] abyUtilityPL = bGetUtilityPL3(iColumn);
            byte[] bySC01 = new byte[] { 0x02, 0x52, 0x50, 0x31, 0x30, 0x43, 0x30, 0x30, 0x30, 0x30, 0x03, 0x00 };
            byte[] bySC02 = new byte[] { 0x02, 0x52, 0x53, 0x43, 0x20, 0x43, 0x30, 0x30, 0x30, 0x30, 0x03, 0x00 };
            byte[] byC206 = new byte[] { 0x02, 0x52, 0x45, 0x45, 0x50, 0x43, 0x30, 0x30, 0x30, 0x30, 0x03, 0x00 };
            byte[] abySC01 = new byte[12 + 41 * 4];   // 書き込みデータバッファ
            byte[] abySC02 = new byte[12 + 8 * 4];
            byte[] abyC206 = new byte[12 + abyUtilityPL.Length * 2];

            //チェックサム算出
            bySC01[bySC01.Length - 1] = b_crc_cal(bySC01.Length, bySC01);
            bySC02[bySC02.Length - 1] = b_crc_cal(bySC02.Length, bySC02);
            byC206[byC206.Length - 1] = b_crc_cal(byC206.Length, byC206);

            // Same timeouts as the PL3 read.
            serialPort1.PortName = m_ComboBoxPort[iTab].Text;
            serialPort1.WriteTimeout = 10000;
            serialPort1.ReadTimeout = 10000;
            serialPort1.Open();
            serialPort1.DiscardInBuffer();

            // Each reply is edited in place and sent back, so words not set below keep the unit's
            // values.
            iSendRecieve2(bySC01, abySC01);
            iSendRecieve2(bySC02, abySC02);
            iSendRecieve2(byC206, abyC206);

            // Word 40 is P199 in the PL3 layout; below 512 nothing is written.
            m_usP199[iTab, iColumn] = uiConvertToUShort(abySC01, 40);
            if (m_usP199[iTab, iColumn] < 512)
            {
                throw new Exception(ResourcesDat.Instance.GetResource("MESSAGE_48"));
            }

            // An empty or non-numeric unit ID takes the unit's value, as in bWriteCommandChild.
            UInt16 usUnitID;
            if ((m_DataGridView[iTab][iColumn, 8].Value == null) || !UInt16.TryParse(m_DataGridView[iTab][iColumn, 8].Value.ToString(), out usUnitID))
            {
                m_DataGridView[iTab][iColumn, 8].Value = uiConvertToUShort(abySC01, 5).ToString();
            }
            // The product number is the unit's: an empty cell takes it, a different one is asked
            // about, and on cancel nothing is sent.
            String strProdectNo = uiConvertToUShort(abySC01, 2).ToString("D4") + uiConvertToUShort(abySC01, 3).ToString("D4");
            bResult = true;
            if ((m_DataGridView[iTab][iColumn, 6].Value == null) || ("" == m_DataGridView[iTab][iColumn, 6].Value.ToString()))
            {
                m_DataGridView[iTab][iColumn, 6].Value = strProdectNo;
            }
            else if (strProdectNo.CompareTo(m_DataGridView[iTab][iColumn, 6].Value.ToString()) != 0)
            {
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

            // The words come from the block verify compares (usGetUtilityP100ChildPL3). The bit
            // and word counts and the three pulse-width words, which verify takes from the unit,
            // and the words no setting maps (9, 13, 38, 39) stay as the unit has them.
            ushort[] usUtilityP100 = usGetUtilityP100ChildPL3(iColumn);
            int[] aiKeep = new int[] { 0, 1, 9, 13, 33, 34, 35, 38, 39 };
            for (int i = 0; i < usUtilityP100.Length; i++)
            {
                if (Array.IndexOf(aiKeep, i) < 0)
                {
                    vConvertTobyte(abySC01, usUtilityP100[i], i);
                }
            }
            // The three 32-bit initial values are bytes 0 to 11, low byte first; vConvertTobyte3
            // writes each pair of bytes in that order.
            for (int i = 0; i < 6; i++)
            {
                vConvertTobyte3(abyC206, (UInt16)(abyUtilityPL[i * 2] | (abyUtilityPL[i * 2 + 1] << 8)), i);
            }

            // Sent in the order of bWriteCommandChild, each only if the one before was
            // acknowledged.
            byte[][] abyFrames = new byte[][] { abySC02, abySC01, abyC206 };
            int[] aiInterval = new int[] { 500, 500, 30 };
            for (int i = 0; i < abyFrames.Length && bResult; i++)
            {
                // 'R' becomes 'W', then the length, ETX and check byte are rewritten.
                byte[] abyFrame = abyFrames[i];
                abyFrame[1] = 0x57;
                Array.Copy(System.Text.Encoding.ASCII.GetBytes((abyFrame.Length - 12).ToString("X4")), 0, abyFrame, 6, 4);
                abyFrame[abyFrame.Length - 2] = 0x03;
                abyFrame[abyFrame.Length - 1] = b_crc_cal(abyFrame.Length, abyFrame);
                bResult = bSendAckRecieve(abyFrame, aiInterval[i]);
            }

            //クローズ
            serialPort1.Close();

            return bResult;
        }
    }
}
