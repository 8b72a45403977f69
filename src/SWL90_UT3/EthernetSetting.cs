using System.Windows.Forms;
using SWL31_UT;

namespace SWL90_UT3
{
    /// <summary>
    /// イーサネット設定ダイアログ（マスタ局の自局・相手局の設定とシーケンサのデバイス割付）
    /// </summary>
    public class EthernetSetting : SettingDialog
    {
        internal TextBox[] txtSelfIPAddress = new TextBox[4];
        internal TextBox[] txtSubnetMask = new TextBox[4];
        internal TextBox txtSelfPortNumber = new TextBox();
        internal ComboBox cmbProtocol = new ComboBox();
        internal TextBox[] txtPartnerIPAddress = new TextBox[4];
        internal TextBox txtPartnerPortNumber = new TextBox();
        internal TextBox txtNetworkNumber = new TextBox();
        internal TextBox txtPCNumber = new TextBox();
        internal TextBox txtRequestIONumber = new TextBox();
        internal TextBox txtRequestUnitNumber = new TextBox();
        internal TextBox txtCPUManageTimer = new TextBox();
        internal TextBox txtEthernetTimeOut = new TextBox();
        /// <summary>
        /// デバイスの種類と先頭番号（ビット入力、ビット出力、ワード入力、ワード出力、ルート情報、システム領域書込、システム領域読出の順）
        /// </summary>
        internal ComboBox[] cmbKind = new ComboBox[7];
        internal TextBox[] txtNo = new TextBox[7];
        internal NumericUpDown nudCommunicationPeriod = new NumericUpDown();
        internal NumericUpDown nudCommunicationIntervalMinute = new NumericUpDown();
        internal NumericUpDown nudCommunicationIntervalSecond = new NumericUpDown();

        public EthernetSetting()
        {
            Text = ResourcesDat.Instance.GetResource("ETHERNET_SETTINGS");
            for (int i = 0; i < 4; i++)
            {
                txtSelfIPAddress[i] = new TextBox();
                txtSubnetMask[i] = new TextBox();
                txtPartnerIPAddress[i] = new TextBox();
                txtSelfIPAddress[i].Width = txtSubnetMask[i].Width = txtPartnerIPAddress[i].Width = 40;
            }
            cmbProtocol.DropDownStyle = ComboBoxStyle.DropDownList;
            // 項目の順番がプロトコルの設定値（0,1,2）
            cmbProtocol.Items.AddRange(new object[] {
                ResourcesDat.Instance.GetResource("PROTCOL_1E_FRAME"),
                ResourcesDat.Instance.GetResource("PROTCOL_3E_FRAME"),
                ResourcesDat.Instance.GetResource("PROTCOL_3E_FRAME_SERVER") });
            nudCommunicationPeriod.Maximum = ushort.MaxValue;
            nudCommunicationIntervalMinute.Maximum = ushort.MaxValue;
            nudCommunicationIntervalSecond.Maximum = ushort.MaxValue;

            string strPartner = ResourcesDat.Instance.GetResource("PARTNER_STATION_SETTING") + " ";
            string strHex = ResourcesDat.Instance.GetResource("HEXADECIMAL");
            vAddRow(ResourcesDat.Instance.GetResource("IP_ADDRESS"), txtSelfIPAddress);
            vAddRow(ResourcesDat.Instance.GetResource("SUBNET_MASK"), txtSubnetMask);
            vAddRow(ResourcesDat.Instance.GetResource("PORT_NUMBER_DECIMAL"), txtSelfPortNumber);
            vAddRow(ResourcesDat.Instance.GetResource("PROTOCOL_SELECTION"), cmbProtocol);
            vAddRow(strPartner + ResourcesDat.Instance.GetResource("IP_ADDRESS"), txtPartnerIPAddress);
            vAddRow(strPartner + ResourcesDat.Instance.GetResource("PORT_NUMBER_DECIMAL"), txtPartnerPortNumber);
            vAddRow(ResourcesDat.Instance.GetResource("NETWORK_NUMBER") + strHex, txtNetworkNumber);
            vAddRow(ResourcesDat.Instance.GetResource("PC_NUMBER") + strHex, txtPCNumber);
            vAddRow(ResourcesDat.Instance.GetResource("REQUEST_DESTINATION_IO_CODE") + strHex, txtRequestIONumber);
            vAddRow(ResourcesDat.Instance.GetResource("REQUEST_DESTINATION_UNIT_NUMBER") + strHex, txtRequestUnitNumber);
            vAddRow(ResourcesDat.Instance.GetResource("CPU_MONITORING_TIMER"), txtCPUManageTimer);
            vAddRow(ResourcesDat.Instance.GetResource("ETHERNET_TIMEOUT_PERIOD"), txtEthernetTimeOut);

            Label lblKind = new Label();
            lblKind.Text = ResourcesDat.Instance.GetResource("DEVICE_TYPE");
            Label lblNo = new Label();
            lblNo.Text = ResourcesDat.Instance.GetResource("START_NUMBER");
            vAddRow("", lblKind, lblNo);
            string[] strLabel = { "BIT_INPUT", "BIT_OUTPUT", "WORD_INPUT", "WORD_OUTPUT",
                                  "ROUTE_INFORMATION_DECIMAL", "SYSTEM_AREA_WRITE_DECIMAL", "SYSTEM_AREA_READ_DECIMAL" };
            for (int i = 0; i < 7; i++)
            {
                cmbKind[i] = new ComboBox();
                cmbKind[i].Width = 100;
                txtNo[i] = new TextBox();
                vAddRow(ResourcesDat.Instance.GetResource(strLabel[i]), cmbKind[i], txtNo[i]);
            }
            // ビットのデバイスはX(Y)なら16進、M・Dなら10進の番号
            cmbKind[0].Items.AddRange(new object[] { "X", "M", "D" });
            cmbKind[1].Items.AddRange(new object[] { "Y", "M", "D" });
            for (int i = 2; i < 7; i++)
            {
                cmbKind[i].Items.Add("D");
            }

            vAddRow(ResourcesDat.Instance.GetResource("TRANSMISSION_CYCLE_MS"), nudCommunicationPeriod);
            Label lblMinute = new Label();
            lblMinute.Text = ResourcesDat.Instance.GetResource("MINUTE_STRING");
            lblMinute.Width = 30;
            Label lblSecond = new Label();
            lblSecond.Text = ResourcesDat.Instance.GetResource("SECOND_STRING");
            lblSecond.Width = 30;
            nudCommunicationIntervalMinute.Width = nudCommunicationIntervalSecond.Width = 60;
            vAddRow(ResourcesDat.Instance.GetResource("CLIENT_REQUEST_TRANSMISSION_INTERVAL"),
                    nudCommunicationIntervalMinute, lblMinute, nudCommunicationIntervalSecond, lblSecond);
            vAddButtons();
        }
    }
}
