using System.Windows.Forms;
using SWL31_UT;

namespace SWL90_UT3
{
    /// <summary>
    /// ルーティング設定ダイアログ（ツリー型の子局の中継段数と中継局の子局番号）
    /// </summary>
    public class RoutingSetting : SettingDialog
    {
        internal ComboBox cmbRelayNumber = new ComboBox();
        internal TextBox[] txtRelay = new TextBox[5];

        public RoutingSetting()
        {
            Text = ResourcesDat.Instance.GetResource("ROUTING");
            cmbRelayNumber.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5" });
            vAddRow(ResourcesDat.Instance.GetResource("RELAY_NUMBER_OF_STAGES"), cmbRelayNumber);
            for (int i = 0; i < 5; i++)
            {
                txtRelay[i] = new TextBox();
                vAddRow(ResourcesDat.Instance.GetResource("RELAY_" + (i + 1)), txtRelay[i]);
            }
            vAddButtons();
        }
    }
}
