using System.Windows.Forms;
using SWL31_UT;

namespace SWL90_UT3
{
    /// <summary>
    /// パルスカウント設定ダイアログ（使用チャンネル数と、チャンネルごとのカウント桁数・初期値・最小入力パルス幅）
    /// </summary>
    public class PulseCountSetting : SettingDialog
    {
        internal ComboBox cmbConfigPurseCount = new ComboBox();
        internal TextBox[] txtCountColumn = new TextBox[3];
        internal TextBox[] txtInitialValue = new TextBox[3];
        internal TextBox[] txtPulseWidth = new TextBox[3];

        /// <summary>
        /// iChannelCount: 使えるチャンネル数（PL3は3、R4MLは2）
        /// </summary>
        public PulseCountSetting(int iChannelCount)
        {
            Text = ResourcesDat.Instance.GetResource("PULSE_COUNT_SETTING");
            for (int i = 0; i <= iChannelCount; i++)
            {
                cmbConfigPurseCount.Items.Add(i.ToString());
            }
            vAddRow(ResourcesDat.Instance.GetResource("PULSE_COUNT_SETTING"), cmbConfigPurseCount);

            Label[] lblChannel = new Label[3];
            for (int i = 0; i < 3; i++)
            {
                lblChannel[i] = new Label();
                lblChannel[i].Text = ResourcesDat.Instance.GetResource("PULSE_COUNT_CH" + (i + 1));
                txtCountColumn[i] = new TextBox();
                txtInitialValue[i] = new TextBox();
                txtPulseWidth[i] = new TextBox();
                // 使えないチャンネルは入力不可
                txtCountColumn[i].Enabled = txtInitialValue[i].Enabled = txtPulseWidth[i].Enabled = (i < iChannelCount);
            }
            vAddRow("", lblChannel);
            vAddRow(ResourcesDat.Instance.GetResource("COUNT_NUMBER_OF_DIGITS"), txtCountColumn);
            vAddRow(ResourcesDat.Instance.GetResource("INITIAL_VALUE"), txtInitialValue);
            vAddRow(ResourcesDat.Instance.GetResource("MINIMUM_INPUT_PULSE_WIDTH_HZ"), txtPulseWidth);
            vAddButtons();
        }
    }
}
