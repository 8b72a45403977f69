using System.Windows.Forms;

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

        public void RefeshDisp()
        {
        }
    }
}
