using System;

namespace SWL90_UT3
{
    public partial class Form1
    {
        /// <summary>
        /// 機器構成ウィンドウのデバイス割付表示ボタン：アドレスマップを作成して表示する
        /// </summary>
        private void btnAddressMap_Click(object sender, EventArgs e)
        {
            int t = tabControl1.SelectedIndex;
            using (AddressMap dlgAddressMap = new AddressMap())
            {
                strMakeAddressMap(dlgAddressMap, m_strBitInputKind[t], m_strBitInputNo[t], m_iRowBitNumber, enumBitWord.EN_BIT_READ, 0);
                strMakeAddressMap(dlgAddressMap, m_strBitOutputKind[t], m_strBitOutputNo[t], m_iRowBitNumber, enumBitWord.EN_BIT_WRITE, 0);
                strMakeAddressMap(dlgAddressMap, m_strWordInputKind[t], m_strWordInputNo[t], m_iRowWordNumber, enumBitWord.EN_WORD_READ, 0);
                strMakeAddressMap(dlgAddressMap, m_strWordOutputKind[t], m_strWordOutputNo[t], m_iRowWordNumber, enumBitWord.EN_WORD_WRITE, 0);
                dlgAddressMap.ShowDialog();
            }
        }
    }
}
