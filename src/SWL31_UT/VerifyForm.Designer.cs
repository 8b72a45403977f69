using System;
using System.Windows.Forms;
using System.Drawing;

namespace SWL31_UT
{
    public class VerifyForm : Form
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private enum enumParameterKind : int
        {
            EN_P100 = 0,
            EN_P200,
            EN_P400,
            EN_P500,
            EN_PL
        };
        private ushort[] m_usTargetP100;
        private ushort[] m_usTargetP200;
        private ushort[] m_usTargetP400;
        private ushort[] m_usTargetP500;
        private byte[] m_byTargetPL;
        private ushort[] m_usUtilityP100;
        private ushort[] m_usUtilityP200;
        private ushort[] m_usUtilityP400;
        private ushort[] m_usUtilityP500;
        private byte[] m_byUtilityPL;
        private bool m_bParent;
        public bool bPL3
        {
            get;
            set;
        }

        public VerifyForm()
        {
            InitializeComponent();
            SetResource();

            this.dataGridView1.RowHeadersWidth = 100; // ← 行見出しの幅を更新
            dataGridView1.Columns[0].Width = 200;
            dataGridView1.Columns[1].Width = 100;
            dataGridView1.Columns[2].Width = 100;
            // ヘッダーの中央位置調整
            dataGridView1.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // セルの中央位置調整
            dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // セル内改行
            dataGridView1.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // 並べ替えなし
            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        private void SetResource()
        {
            this.Text = ResourcesDat.Instance.GetResource("COLLATION_RESULT");
            this.Column1.HeaderText = ResourcesDat.Instance.GetResource("CONTENT");
            this.Column2.HeaderText = ResourcesDat.Instance.GetResource("UTILITY_STRING");
            this.Column3.HeaderText = ResourcesDat.Instance.GetResource("WIRELESS_UNIT_STRING");
        }
        public int iSetTitle{
            set { 
                if(value == 0){
                    this.Text += ResourcesDat.Instance.GetResource("MASTER");
                    m_bParent = true;
                }else{
                    this.Text += ResourcesDat.Instance.GetResource("SLAVE") + value.ToString();
                    m_bParent = false;
                }
            }
        }
        public ushort[] usTargetP100
        {
            set{
                m_usTargetP100 = value;
            }
        }
        public ushort[] usTargetP200{
            set{
                m_usTargetP200 = value;
            }
        }
        public ushort[] usTargetP400{
            set{
                m_usTargetP400 = value;
            }
        }
        public ushort[] usTargetP500{
            set{
                m_usTargetP500 = value;
            }
        }
        public byte[] byTargetPL{
            set{
                m_byTargetPL = value;
            }
        }
        public ushort[] usUtilityP100{
            set{
                m_usUtilityP100 = value;
            }
        }
        public ushort[] usUtilityP200{
            set{
                m_usUtilityP200 = value;
            }
        }
        public ushort[] usUtilityP400{
            set{
                m_usUtilityP400 = value;
            }
        }
        public ushort[] usUtilityP500{
            set{
                m_usUtilityP500 = value;
            }
        }
        public byte[] byUtilityPL{
            set{
                m_byUtilityPL = value;
            }
        }
        public void vVerify(){
            if (m_bParent == true)
            {
                vParentVerify();
            }
            else
            {
                vChildVerify();
            }

            dataGridView1.Visible = (dataGridView1.RowCount > 0);
            label1.Visible = !dataGridView1.Visible;
        }
        
        private String[] strP100Label(int iOffset){
            string[] strLable = null;
            string[] strOut = new string[2] {"","",};
            if(bPL3){
                switch(iOffset){
                case 0:
                    strOut[0] = "P101_b";
                    strOut[1] = ResourcesDat.Instance.GetResource("BIT_TOTAL_POINT");
                    strLable = strOut;
                    break;
                case 1:
                    strOut[0] = "P101_d";
                    strOut[1] = ResourcesDat.Instance.GetResource("WORD_TOTAL_POINT");
                    strLable = strOut;
                    break;
                case 2:
                    strOut[0] = "P102_id1";
                    strOut[1] = ResourcesDat.Instance.GetResource("MAKER_ID1");
                    strLable = strOut;
                    break;
                case 3:
                    strOut[0] = "P102_id2";
                    strOut[1] = ResourcesDat.Instance.GetResource("MAKER_ID2");
                    strLable = strOut;
                    break;
                case 4:
                    strOut[0] = "P103";
                    strOut[1] = ResourcesDat.Instance.GetResource("GROUP_ID");
                    strLable = strOut;
                    break;
                case 5:
                    strOut[0] = "P104";
                    strOut[1] = ResourcesDat.Instance.GetResource("UNIT_ID_HALF_SIZE");
                    strLable = strOut;
                    break;
                case 6:
                    strOut[0] = "P105";
                    strOut[1] = ResourcesDat.Instance.GetResource("UNIT_OPERATION_POINT_HALF_SIZE");
                    strLable = strOut;
                    break;
                case 7:
                    strOut[0] = "P106";
                    strOut[1] = ResourcesDat.Instance.GetResource("WIRELESS_COMMUNICATION_TOPOLOGY_MODE");
                    strLable = strOut;
                    break;
                case 8:
                    strOut[0] = "P107_F";
                    strOut[1] = ResourcesDat.Instance.GetResource("USE_FREQUENCY");
                    strLable = strOut;
                    break;
                case 10:
                    strOut[0] = "P107_C1";
                    strOut[1] = ResourcesDat.Instance.GetResource("USE_FREQUENCY1");
                    strLable = strOut;
                    break;
                case 14:
                    strOut[0] = "P108";
                    strOut[1] = ResourcesDat.Instance.GetResource("OUTPUT_POWER");
                    strLable = strOut;
                    break;
                case 15:
                    strOut[0] = "P109";
                    strOut[1] = ResourcesDat.Instance.GetResource("ADHOC_MAX_RELAY_COUNT");
                    strLable = strOut;
                    break;
                case 16:
                    strOut[0] = "P110";
                    strOut[1] = ResourcesDat.Instance.GetResource("ERROR_DATA_HALF_SIZE");
                    strLable = strOut;
                    break;
                case 17:
                    strOut[0] = "P111";
                    strOut[1] = ResourcesDat.Instance.GetResource("ERROR_DELAY_TIME_SEC");
                    strLable = strOut;
                    break;
                case 18:
                    strOut[0] = "P112";
                    strOut[1] = ResourcesDat.Instance.GetResource("ERROR_OUTPUT_HALF_SIZE");
                    strLable = strOut;
                    break;
                case 19:
                    strOut[0] = "P113";
                    strOut[1] = ResourcesDat.Instance.GetResource("RELAY_ONLY_STATION_SETTING");
                    strLable = strOut;
                    break;
                case 20:
                    strOut[0] = "P114";
                    strOut[1] = ResourcesDat.Instance.GetResource("COM_MODE_SETTING");
                    strLable = strOut;
                    break;
                case 21:
                    strOut[0] = "P115";
                    strOut[1] = ResourcesDat.Instance.GetResource("TRANSIENT_PERIOD_MINSEC");
                    strLable = strOut;
                    break;
                case 22:
                    strOut[0] = "P116";
                    strOut[1] = ResourcesDat.Instance.GetResource("RETRY_COUNT_SETTING");
                    strLable = strOut;
                    break;
                case 23:
                    strOut[0] = "P117";
                    strOut[1] = ResourcesDat.Instance.GetResource("SLAVE_INPUT_WATCHING_DELAY_TIME");
                    strLable = strOut;
                    break;
                case 24:
                    strOut[0] = "P118_HOP1";
                    strOut[1] = ResourcesDat.Instance.GetResource("TREE_MODE_RELAY_STATION_SETTING1");
                    strLable = strOut;
                    break;
                case 25:
                    strOut[0] = "P118_HOP2";
                    strOut[1] = ResourcesDat.Instance.GetResource("TREE_MODE_RELAY_STATION_SETTING2");
                    strLable = strOut;
                    break;
                case 26:
                    strOut[0] = "P118_HOP3";
                    strOut[1] = ResourcesDat.Instance.GetResource("TREE_MODE_RELAY_STATION_SETTING3");
                    strLable = strOut;
                    break;
                case 27:
                    strOut[0] = "P118_HOP4";
                    strOut[1] = ResourcesDat.Instance.GetResource("TREE_MODE_RELAY_STATION_SETTING4");
                    strLable = strOut;
                    break;
                case 28:
                    strOut[0] = "P118_HOP5";
                    strOut[1] = ResourcesDat.Instance.GetResource("TREE_MODE_RELAY_STATION_SETTING5");
                    strLable = strOut;
                    break;
                case 29:
                    strOut[0] = "P131";
                    strOut[1] = ResourcesDat.Instance.GetResource("PULSE_COUNT_ENABLE_SETTING_HALF_SIZE");
                    strLable = strOut;
                    break;
                case 30:
                    strOut[0] = "P132_PL1";
                    strOut[1] = ResourcesDat.Instance.GetResource("PULSE_COUNT_DIGIT_SETTING1");
                    strLable = strOut;
                    break;
                case 31:
                    strOut[0] = "P132_PL2";
                    strOut[1] = ResourcesDat.Instance.GetResource("PULSE_COUNT_DIGIT_SETTING2");
                    strLable = strOut;
                    break;
                case 32:
                    strOut[0] = "P132_PL3";
                    strOut[1] = ResourcesDat.Instance.GetResource("PULSE_COUNT_DIGIT_SETTING3");
                    strLable = strOut;
                    break;
                case 33:
                    strOut[0] = "P133_Ti1";
                    strOut[1] = ResourcesDat.Instance.GetResource("PULSE_COUNT_INPUT_MIN1");
                    strLable = strOut;
                    break;
                case 34:
                    strOut[0] = "P133_Ti2";
                    strOut[1] = ResourcesDat.Instance.GetResource("PULSE_COUNT_INPUT_MIN2");
                    strLable = strOut;
                    break;
                case 35:
                    strOut[0] = "P133_Ti3";
                    strOut[1] = ResourcesDat.Instance.GetResource("PULSE_COUNT_INPUT_MIN3");
                    strLable = strOut;
                    break;
                case 36:
                    strOut[0] = "P161";
                    strOut[1] = ResourcesDat.Instance.GetResource("BATTER_MESH_METHOD");
                    strLable = strOut;
                    break;
                case 37:
                    strOut[0] = "P162";
                    strOut[1] = ResourcesDat.Instance.GetResource("OUTPUT_FUNC_SWITCH");
                    strLable = strOut;
                    break;
                case 38:
                    strOut[0] = "P181";
                    strOut[1] = ResourcesDat.Instance.GetResource("ENCRYPTION_KEY_SETTING");
                    strLable = strOut;
                    break;
                case 39:
                    strOut[0] = "P198";
                    strOut[1] = ResourcesDat.Instance.GetResource("TEST_MODE_SETTING");
                    strLable = strOut;
                    break;
                case 40:
                    strOut[0] = "P199";
                    strOut[1] = ResourcesDat.Instance.GetResource("SW_VERSION");
                    strLable = strOut;
                    break;
                }
            }else if(m_bParent){
                switch(iOffset){
                case 0:
                    strOut[0] = "P101_b";
                    strOut[1] = ResourcesDat.Instance.GetResource("BIT_TOTAL_POINT");
                    strLable = strOut;
                    break;
                case 1:
                    strOut[0] = "P101_d";
                    strOut[1] = ResourcesDat.Instance.GetResource("WORD_TOTAL_POINT");
                    strLable = strOut;
                    break;
                case 2:
                    strOut[0] = "P102_id1";
                    strOut[1] = ResourcesDat.Instance.GetResource("MAKER_ID1");
                    strLable = strOut;
                    break;
                case 3:
                    strOut[0] = "P102_id2";
                    strOut[1] = ResourcesDat.Instance.GetResource("MAKER_ID2");
                    strLable = strOut;
                    break;
                case 4:
                    strOut[0] = "P103";
                    strOut[1] = ResourcesDat.Instance.GetResource("GROUP_ID");
                    strLable = strOut;
                    break;
                case 5:
                    strOut[0] = "P104";
                    strOut[1] = ResourcesDat.Instance.GetResource("UNIT_ID");
                    strLable = strOut;
                    break;
                case 7:
                    strOut[0] = "P106";
                    strOut[1] = ResourcesDat.Instance.GetResource("WIRELESS_COMMUNICATION_TOPOLOGY_SETTING");
                    strLable = strOut;
                    break;
                case 8:
                    strOut[0] = "P107_F";
                    strOut[1] = ResourcesDat.Instance.GetResource("USE_FREQUENCY");
                    strLable = strOut;
                    break;
                case 10:
                    strOut[0] = "P107_C1";
                    strOut[1] = ResourcesDat.Instance.GetResource("USE_FREQUENCY1");
                    strLable = strOut;
                    break;
                case 11:
                    strOut[0] = "P107_C2";
                    strOut[1] = ResourcesDat.Instance.GetResource("USE_FREQUENCY2");
                    strLable = strOut;
                    break;
                case 12:
                    strOut[0] = "P107_C3";
                    strOut[1] = ResourcesDat.Instance.GetResource("USE_FREQUENCY3");
                    strLable = strOut;
                    break;
                case 14:
                    strOut[0] = "P108";
                    strOut[1] = ResourcesDat.Instance.GetResource("OUTPUT_POWER");
                    strLable = strOut;
                    break;
                case 15:
                    strOut[0] = "P109";
                    strOut[1] = ResourcesDat.Instance.GetResource("MESH_MAX_RELAY_COUNT");
                    strLable = strOut;
                    break;
                case 16:
                    strOut[0] = "P110";
                    strOut[1] = ResourcesDat.Instance.GetResource("ERROR_DATA_HALF_SIZE");
                    strLable = strOut;
                    break;
                case 17:
                    strOut[0] = "P111";
                    strOut[1] = ResourcesDat.Instance.GetResource("ERROR_DELAY_TIME_HALF_SIZE");
                    strLable = strOut;
                    break;
                case 18:
                    strOut[0] = "P121_Ad1";
                    strOut[1] = ResourcesDat.Instance.GetResource("MAC_ADDRESS1");
                    strLable = strOut;
                    break;
                case 19:
                    strOut[0] = "P121_Ad2";
                    strOut[1] = ResourcesDat.Instance.GetResource("MAC_ADDRESS2");
                    strLable = strOut;
                    break;
                case 20:
                    strOut[0] = "P121_Ad3";
                    strOut[1] = ResourcesDat.Instance.GetResource("MAC_ADDRESS3");
                    strLable = strOut;
                    break;
                case 21:
                    strOut[0] = "P122_iP1";
                    strOut[1] = ResourcesDat.Instance.GetResource("IP1");
                    break;
                case 22:
                    strOut[0] = "P122_iP2";
                    strOut[1] = ResourcesDat.Instance.GetResource("IP2");
                    break;
                case 23:
                    strOut[0] = "P122_iP3";
                    strOut[1] = ResourcesDat.Instance.GetResource("IP3");
                    break;
                case 24:
                    strOut[0] = "P122_iP4";
                    strOut[1] = ResourcesDat.Instance.GetResource("IP4");
                    break;
                case 25:
                    strOut[0] = "P123_Sb1";
                    strOut[1] = ResourcesDat.Instance.GetResource("SUB_NET1");
                    break;
                case 26:
                    strOut[0] = "P123_Sb2";
                    strOut[1] = ResourcesDat.Instance.GetResource("SUB_NET2");
                    break;
                case 27:
                    strOut[0] = "P123_Sb3";
                    strOut[1] = ResourcesDat.Instance.GetResource("SUB_NET3");
                    break;
                case 28:
                    strOut[0] = "P123_Sb4";
                    strOut[1] = ResourcesDat.Instance.GetResource("SUB_NET4");
                    break;
                case 29:
                    strOut[0] = "P199";
                    strOut[1] = ResourcesDat.Instance.GetResource("SOFTWARE_VARSION");
                    break;
                case 30:
                    strOut[0] = "P122_Pt";
                    strOut[1] = ResourcesDat.Instance.GetResource("PORT_NO_HALF_SIZE");
                    break;
                case 31:
                    strOut[0] = "P198";
                    strOut[1] = ResourcesDat.Instance.GetResource("TEST_MODE");
                    strLable = strOut;
                    break;
                case 32:
                    strOut[0] = "P114";
                    strOut[1] = ResourcesDat.Instance.GetResource("WIRELESS_COMMUNICATION_CONFIGURATION");
                    strLable = strOut;
                    break;
                case 33:
                    strOut[0] = "P116";
                    strOut[1] = ResourcesDat.Instance.GetResource("COMMUNITCATION_PATH_SETTING");
                    strLable = strOut;
                    break;
                case 34:
                    strOut[0] = "P119";
                    strOut[1] = ResourcesDat.Instance.GetResource("MASTER_DATA_SEND_WAIT_TIME");
                    strLable = strOut;
                    break;
                case 35:
                    strOut[0] = "P151";
                    strOut[1] = ResourcesDat.Instance.GetResource("RELAY_INFO_UPDATE_INTERVAL");
                    strLable = strOut;
                    break;
                }
            }else{
                switch(iOffset){
                case 0:
                    strOut[0] = "P101_b";
                    strOut[1] = ResourcesDat.Instance.GetResource("BIT_TOTAL_POINT");
                    strLable = strOut;
                    break;
                case 1:
                    strOut[0] = "P101_d";
                    strOut[1] = ResourcesDat.Instance.GetResource("WORD_TOTAL_POINT");
                    strLable = strOut;
                    break;
                case 2:
                    strOut[0] = "P102_id1";
                    strOut[1] = ResourcesDat.Instance.GetResource("MAKER_ID1");
                    strLable = strOut;
                    break;
                case 3:
                    strOut[0] = "P102_id2";
                    strOut[1] = ResourcesDat.Instance.GetResource("MAKER_ID2");
                    strLable = strOut;
                    break;
                case 4:
                    strOut[0] = "P103";
                    strOut[1] = ResourcesDat.Instance.GetResource("GROUP_ID");
                    strLable = strOut;
                    break;
                case 5:
                    strOut[0] = "P104";
                    strOut[1] = ResourcesDat.Instance.GetResource("UNIT_ID_HALF_SIZE");
                    strLable = strOut;
                    break;
                case 6:
                    strOut[0] = "P105";
                    strOut[1] = ResourcesDat.Instance.GetResource("RESERVATION_UNIT_SETTING");
                    strLable = strOut;
                    break;
                case 7:
                    strOut[0] = "P106";
                    strOut[1] = ResourcesDat.Instance.GetResource("ACTION_MODE_SETTING");
                    strLable = strOut;
                    break;
                case 8:
                    strOut[0] = "P107_F";
                    strOut[1] = ResourcesDat.Instance.GetResource("USE_FREQUENCY");
                    strLable = strOut;
                    break;
                case 10:
                    strOut[0] = "P107_C1";
                    strOut[1] = ResourcesDat.Instance.GetResource("USE_FREQUENCY1");
                    strLable = strOut;
                    break;
                case 14:
                    strOut[0] = "P108";
                    strOut[1] = ResourcesDat.Instance.GetResource("OUTPUT_POWER");
                    strLable = strOut;
                    break;
                case 15:
                    strOut[0] = "P109";
                    strOut[1] = ResourcesDat.Instance.GetResource("ADHOC_MAX_RELAY_COUNT");
                    strLable = strOut;
                    break;
                case 16:
                    strOut[0] = "P110";
                    strOut[1] = ResourcesDat.Instance.GetResource("ERROR_DATA_HALF_SIZE");
                    strLable = strOut;
                    break;
                case 17:
                    strOut[0] = "P111";
                    strOut[1] = ResourcesDat.Instance.GetResource("ERROR_DELAY_TIME_HALF_SIZE");
                    strLable = strOut;
                    break;
                case 18:
                    strOut[0] = "P112";
                    strOut[1] = ResourcesDat.Instance.GetResource("ERROR_OUTPUT_HALF_SIZE");
                    strLable = strOut;
                    break;
                case 19:
                    strOut[0] = "P113";
                    strOut[1] = ResourcesDat.Instance.GetResource("RELAY_ONLY_STATION_SETTING");
                    strLable = strOut;
                    break;
                case 24:
                    strOut[0] = "P114";
                    strOut[1] = ResourcesDat.Instance.GetResource("COM_MODE_SETTING");
                    strLable = strOut;
                    break;
                case 25:
                    strOut[0] = "P115";
                    strOut[1] = ResourcesDat.Instance.GetResource("TRANSIENT_PERIOD");
                    strLable = strOut;
                    break;
                case 28:
                    strOut[0] = "P116";
                    strOut[1] = ResourcesDat.Instance.GetResource("RETRY_COUNT");
                    strLable = strOut;
                    break;
                case 27:
                    strOut[0] = "P117";
                    strOut[1] = ResourcesDat.Instance.GetResource("WIRELESS_DISP_TOOL_USE_SETTING");
                    strLable = strOut;
                    break;
                case 29:
                    strOut[0] = "P118_HOP1";
                    strOut[1] = ResourcesDat.Instance.GetResource("TREE_MODE_RELAY_STATION_SETTING1");
                    strLable = strOut;
                    break;
                case 30:                                  
                    strOut[0] = "P118_HOP2";              
                    strOut[1] = ResourcesDat.Instance.GetResource("TREE_MODE_RELAY_STATION_SETTING2");
                    strLable = strOut;
                    break;
                case 31:                                  
                    strOut[0] = "P118_HOP3";              
                    strOut[1] = ResourcesDat.Instance.GetResource("TREE_MODE_RELAY_STATION_SETTING3");
                    strLable = strOut;
                    break;
                case 32:                                  
                    strOut[0] = "P118_HOP4";              
                    strOut[1] = ResourcesDat.Instance.GetResource("TREE_MODE_RELAY_STATION_SETTING4");
                    strLable = strOut;
                    break;
                case 33:                                  
                    strOut[0] = "P118_HOP5";              
                    strOut[1] = ResourcesDat.Instance.GetResource("TREE_MODE_RELAY_STATION_SETTING5");
                    strLable = strOut;
                    break;
                case 20:
                    strOut[0] = "P131";
                    strOut[1] = ResourcesDat.Instance.GetResource("PULSE_COUNT_ENABLE_SETTING_HALF_SIZE");
                    strLable = strOut;
                    break;
                case 21:
                    strOut[0] = "P132_PL1";
                    strOut[1] = ResourcesDat.Instance.GetResource("PULSE_COUNT_DIGIT_SETTING1");
                    strLable = strOut;
                    break;
                case 23:
                    strOut[0] = "P132_PL2";
                    strOut[1] = ResourcesDat.Instance.GetResource("PULSE_COUNT_DIGIT_SETTING2");
                    strLable = strOut;
                    break;
                case 37:
                    strOut[0] = "P133_Ti1";
                    strOut[1] = ResourcesDat.Instance.GetResource("PULSE_COUNT_INPUT_MIN1");
                    strLable = strOut;
                    break;
                case 38:
                    strOut[0] = "P133_Ti2";
                    strOut[1] = ResourcesDat.Instance.GetResource("PULSE_COUNT_INPUT_MIN2");
                    strLable = strOut;
                    break;
                case 36:
                    strOut[0] = "P151";
                    strOut[1] = ResourcesDat.Instance.GetResource("RELAY_INFO_UPDATE_INTERVAL");
                    strLable = strOut;
                    break;
                case 26:
                    strOut[0] = "P198";
                    strOut[1] = ResourcesDat.Instance.GetResource("TEST_MODE_SETTING");
                    strLable = strOut;
                    break;
                case 22:
                    strOut[0] = "P199";
                    strOut[1] = ResourcesDat.Instance.GetResource("SW_VERSION");
                    strLable = strOut;
                    break;
                }
            }
            return strLable;
        }

        private String[] strP200Label(int iOffset){
            string[] strLable = null;
            string[] strOut = new string[2] {"","",};
            int iChild;
            string strIndex;
            int iRegNum;
            string strRegNum;

            if(iOffset < 960){
                iChild = iOffset / 15 + 1;
                strIndex = "P2"+ iChild.ToString("D2");
                switch(iOffset % 15){
                case 0:
                    strOut[0] = strIndex + "_Unid";
                    strOut[1] = ResourcesDat.Instance.GetResource("SLAVE_STATION") + iChild.ToString() + "ID";
                    strLable = strOut;
                    break;
                case 1:
                    strOut[0] = strIndex + "_id1";
                    strOut[1] = ResourcesDat.Instance.GetResource("SLAVE_STATION") + iChild.ToString() + ResourcesDat.Instance.GetResource("SERIAL_STRING");
                    strLable = strOut;
                    break;
                case 2:
                    strOut[0] = strIndex + "_id2";
                    strOut[1] = ResourcesDat.Instance.GetResource("SLAVE_STATION") + iChild.ToString() + ResourcesDat.Instance.GetResource("SERIAL_STRING");
                    strLable = strOut;
                    break;
                case 3:
                    strOut[0] = strIndex + "_b";
                    strOut[1] = ResourcesDat.Instance.GetResource("SLAVE_STATION") +  iChild.ToString() + ResourcesDat.Instance.GetResource("BIT_NUMBER");
                    strLable = strOut;
                    break;
                case 4:
                    strOut[0] = strIndex + "_d";
                    strOut[1] = ResourcesDat.Instance.GetResource("SLAVE_STATION") +  iChild.ToString() + ResourcesDat.Instance.GetResource("WORD_NUMBER");
                    strLable = strOut;
                    break;
                case 5:
                    strOut[0] = strIndex + "_C";
                    strOut[1] = ResourcesDat.Instance.GetResource("SLAVE_STATION") +  iChild.ToString() + ResourcesDat.Instance.GetResource("RELAY_SETTING");
                    strLable = strOut;
                    break;
                case 6:
                    strOut[0] = strIndex + "_HoP1";
                    strOut[1] = ResourcesDat.Instance.GetResource("SLAVE_STATION") +  iChild.ToString() + ResourcesDat.Instance.GetResource("TREE_MODE_ROUTING");
                    strLable = strOut;
                    break;
                case 7:
                    strOut[0] = strIndex + "_HoP2";
                    strOut[1] = ResourcesDat.Instance.GetResource("SLAVE_STATION") +  iChild.ToString() + ResourcesDat.Instance.GetResource("TREE_MODE_ROUTING");
                    strLable = strOut;
                    break;
                case 8:
                    strOut[0] = strIndex + "_HoP3";
                    strOut[1] = ResourcesDat.Instance.GetResource("SLAVE_STATION") +  iChild.ToString() + ResourcesDat.Instance.GetResource("TREE_MODE_ROUTING");
                    strLable = strOut;
                    break;
                case 9:
                    strOut[0] = strIndex + "_HoP4";
                    strOut[1] = ResourcesDat.Instance.GetResource("SLAVE_STATION") +  iChild.ToString() + ResourcesDat.Instance.GetResource("TREE_MODE_ROUTING");
                    strLable = strOut;
                    break;
                case 10:
                    strOut[0] = strIndex + "_HoP5";
                    strOut[1] = ResourcesDat.Instance.GetResource("SLAVE_STATION") +  iChild.ToString() + ResourcesDat.Instance.GetResource("TREE_MODE_ROUTING");
                    strLable = strOut;
                    break;
                case 11:
                    strOut[0] = strIndex + "_r";
                    strOut[1] = ResourcesDat.Instance.GetResource("SLAVE_STATION") +  iChild.ToString() + ResourcesDat.Instance.GetResource("RESERVATION_SETTING");
                    strLable = strOut;
                    break;
                case 12:
                    strOut[0] = strIndex + "_rT";
                    strOut[1] = ResourcesDat.Instance.GetResource("SLAVE_STATION") + iChild.ToString() + ResourcesDat.Instance.GetResource("UNUSED");
                    strLable = strOut;
                    break;
                case 13:
                    strOut[0] = strIndex + "_SA";
                    strOut[1] = ResourcesDat.Instance.GetResource("SLAVE_STATION") +  iChild.ToString() + ResourcesDat.Instance.GetResource("WIRELESS_TRANSMISSION_INTERVAL");
                    strLable = strOut;
                    break;
                case 14:
                    strOut[0] = strIndex + "_TP";
                    strOut[1] = ResourcesDat.Instance.GetResource("SLAVE_STATION") +  iChild.ToString() + ResourcesDat.Instance.GetResource("UNIT_TYPE");
                    strLable = strOut;
                    break;
                }
            }else if(1485 <= iOffset){
                if(1490 <= iOffset && iOffset <= 1985){
                    iOffset -= 1490;
                    iChild = iOffset / 5 + 1;
                    if(iChild <= 64){
                        strIndex = "P2" + iChild.ToString("D2");
                        switch(iOffset % 5){
                        case 0:
                            strOut[0] = strIndex + "_oF1";
                            strOut[1] = ResourcesDat.Instance.GetResource("SLAVE_STATION")+  iChild.ToString() + ResourcesDat.Instance.GetResource("TEMPERATURE_OFFSET");
                            strLable = strOut;
                            break;
                        case 1:
                            strOut[0] = strIndex + "_oF2";
                            strOut[1] = ResourcesDat.Instance.GetResource("SLAVE_STATION") +  iChild.ToString() + ResourcesDat.Instance.GetResource("HUMIDITY_OFFSET");
                            strLable = strOut;
                            break;
                        }
                    }
                }else if(1985 < iOffset){
                    iOffset -= 1985;
                    iRegNum = iOffset + 1;
                    if(iRegNum <= 64){
                        strRegNum = "P2" + iRegNum.ToString("D2");
                        strOut[0] = strRegNum + "_ET";
                        strOut[1] = ResourcesDat.Instance.GetResource("SLAVE_STATION") + iRegNum.ToString() + ResourcesDat.Instance.GetResource("TRANSIENT_ERROR_DELAY_TIME");
                        strLable = strOut;
                    }
                }else{
                    switch(iOffset){
                    case 1485:
                        strOut[0] = "P398";
                        strOut[1] = ResourcesDat.Instance.GetResource("MANUFACTURER_SETTING");
                        strLable = strOut;
                        break;
                    case 1486:
                        strOut[0] = "P399";
                        strOut[1] = ResourcesDat.Instance.GetResource("SLAVE_STATION_REGISTRATION_NUMBER");
                        strLable = strOut;
                        break;
                    }
                }
            }
            return strLable;
        }
        
        private String[] strP400Label(int iOffset){
            string[] strOut = new string[2] {"","",};
            string[] strLable = null;
            switch(iOffset){
            case 0:
                strOut[0] = "P401_iP1";
                strOut[1] = ResourcesDat.Instance.GetResource("PARTNER_IP1");
                strLable = strOut;
                break;
            case 1:
                strOut[0] = "P401_iP2";
                strOut[1] = ResourcesDat.Instance.GetResource("PARTNER_IP2");
                strLable = strOut;
                break;
            case 2:
                strOut[0] = "P401_iP3";
                strOut[1] = ResourcesDat.Instance.GetResource("PARTNER_IP3");
                strLable = strOut;
                break;
            case 3:
                strOut[0] = "P401_iP4";
                strOut[1] = ResourcesDat.Instance.GetResource("PARTNER_IP4");
                strLable = strOut;
                break;
            case 4:
                strOut[0] = "P401_Pt";
                strOut[1] = ResourcesDat.Instance.GetResource("PARTNER_PORT");
                strLable = strOut;
                break;
            case 5:
                strOut[0] = "P401";
                strOut[1] = ResourcesDat.Instance.GetResource("RESERVE1");
                strLable = strOut;
                break;  
            case 6:
                strOut[0] = "P401";
                strOut[1] = ResourcesDat.Instance.GetResource("RESERVE2");
                strLable = strOut;
                break;  
            case 7:                
                strOut[0] = "P402";
                strOut[1] = ResourcesDat.Instance.GetResource("NETWORK_NUMBER");
                strLable = strOut;
                break;
            case 8:
                strOut[0] = "P403";
                strOut[1] = ResourcesDat.Instance.GetResource("PC_NUMBER");
                strLable = strOut;
                break;                
            case 9:
                strOut[0] = "P404";                
                strOut[1] = ResourcesDat.Instance.GetResource("REQUEST_DESTINATION_IO_CODE");
                strLable = strOut;
                break;                
            case 10:
                strOut[0] = "P405";
                strOut[1] = ResourcesDat.Instance.GetResource("REQUEST_UNIT_STATION");
                strLable = strOut;
                break;
            case 11:
                strOut[0] = "P406";
                strOut[1] = ResourcesDat.Instance.GetResource("CPU_WATHING_TIMER");
                strLable = strOut;
                break;               
            case 12:
                strOut[0] = "P407_dv";
                strOut[1] = ResourcesDat.Instance.GetResource("BIT_INPUT_DEVICE_TYPE");
                strLable = strOut;
                break;               
            case 13:
                strOut[0] = "P407_St";
                strOut[1] = ResourcesDat.Instance.GetResource("BIT_INPUT_DEVICE_NO");
                strLable = strOut;
                break;             
            case 14:
                strOut[0] = "P408_dv";
                strOut[1] = ResourcesDat.Instance.GetResource("BIT_OUTPUT_DEVICE_TYPE");
                strLable = strOut;
                break;               
            case 15:
                strOut[0] = "P408_St";
                strOut[1] = ResourcesDat.Instance.GetResource("BIT_OUTPUT_DEVICE_NO");
                strLable = strOut;
                break;               
            case 16:
                strOut[0] = "P409_dv";
                strOut[1] = ResourcesDat.Instance.GetResource("WORD_INPUT_DEVICE_TYPE");
                strLable = strOut;
                break;               
            case 17:
                strOut[0] = "P409_St";
                strOut[1] = ResourcesDat.Instance.GetResource("WORD_INPUT_DEVICE_NO");
                strLable = strOut;
                break;
            case 18:
                strOut[0] = "P410_dv";
                strOut[1] = ResourcesDat.Instance.GetResource("WORD_OUTPUT_DEVICE_TYPE");
                strLable = strOut;
                break;               
            case 19:
                strOut[0] = "P410_St";
                strOut[1] = ResourcesDat.Instance.GetResource("WORD_OUTPUT_DEVICE_NO");
                strLable = strOut;
                break;
            case 21:
                strOut[0] = "P411";
                strOut[1] = ResourcesDat.Instance.GetResource("ETHERNET_TIMEOUT");
                strLable = strOut;
                break;
            case 22:
                strOut[0] = "P412";
                strOut[1] = ResourcesDat.Instance.GetResource("PROTOCOL_SETTING");
                strLable = strOut;
                break;
            case 23:
                strOut[0] = "P413_dv";
                strOut[1] = ResourcesDat.Instance.GetResource("ROUTE_WRITE_DEVICE_TYPE");
                strLable = strOut;
                break;      
            case 24:
                strOut[0] = "P413_St";
                strOut[1] = ResourcesDat.Instance.GetResource("ROUTE_WRITE_DEVICE_NO");
                strLable = strOut;
                break; 
            case 25:
                strOut[0] = "P414_dv";
                strOut[1] = ResourcesDat.Instance.GetResource("SYSTEM_WRITE_DEVICE_TYPE");
                strLable = strOut;
                break;      
            case 26:
                strOut[0] = "P414_St";
                strOut[1] = ResourcesDat.Instance.GetResource("SYSTEM_WRITE_DEVICE_NO");
                strLable = strOut;
                break; 
            case 27:
                strOut[0] = "P415_dv";
                strOut[1] = ResourcesDat.Instance.GetResource("SYSTEM_READ_DEVICE_TYPE");
                strLable = strOut;
                break;      
            case 28:
                strOut[0] = "P415_St";
                strOut[1] = ResourcesDat.Instance.GetResource("SYSTEM_READ_DEVICE_NO");
                strLable = strOut;
                break; 
            case 29:
                strOut[0] = "P416";
                strOut[1] = ResourcesDat.Instance.GetResource("ETHERNET_TRANS_CYCLE");
                strLable = strOut;
                break;      
            case 30:
                strOut[0] = "P417";
                strOut[1] = ResourcesDat.Instance.GetResource("CLIENT_REQUEST_TRANS_INTERVAL");
                strLable = strOut;
                break;      
            }
            return strLable;
        }
        private String[] strP500Label(int iOffset){
            string[] strLable = null;
            string[] strOut = new string[2] {"","",};
            int iParamNo;
            string strIndex;
            int iCH;
            string strCh;
            
            iParamNo = iOffset / 19 + 501;
            strIndex = "P" + iParamNo.ToString("D3");
            iCH = (iOffset%19-3) / 4 + 1;
            strCh = "_CH" + iCH.ToString();
            if(iParamNo <= 508){
                switch(iOffset % 19){
                case 0:
                    strOut[0] = strIndex + "_Un";
                    strOut[1] = ResourcesDat.Instance.GetResource("UNIT_REGISTRATION");
                    strLable = strOut;
                    break;
                case 1:
                    strOut[0] = strIndex + "_r";
                    strOut[1] = ResourcesDat.Instance.GetResource("RESERVATION_SETTING");
                    strLable = strOut;
                    break;
                case 2:
                    strOut[0] = strIndex + "_o";
                    strOut[1] = ResourcesDat.Instance.GetResource("ERROR_WHEN_THE_OUTPUT_DATA_HOLD_CLEAR_SELECTION");
                    strLable = strOut;
                    break;
                case 3:
                case 7:
                case 11:
                case 15:
                    strOut[0] = strIndex + strCh + "_US";
                    strOut[1] = ResourcesDat.Instance.GetResource("AD_CONVERSION_ENABLE");
                    strLable = strOut;
                    break;
                case 4:
                case 8:
                case 12:
                case 16:
                    strOut[0] = strIndex + strCh + "_rA";
                    strOut[1] = ResourcesDat.Instance.GetResource("INPUT_RANGE");
                    strLable = strOut;
                    break;
                case 5:
                case 9:
                case 13:
                case 17:
                    strOut[0] = strIndex + strCh + "_Av";
                    strOut[1] = ResourcesDat.Instance.GetResource("SAMPLING_AVERAGE_SETTING");
                    strLable = strOut;
                    break;
                case 6:
                case 10:
                case 14:
                case 18:
                    strOut[0] = strIndex + strCh + "_Ti";
                    strOut[1] = ResourcesDat.Instance.GetResource("THE_AVERAGE_TIME_AND_NUMBER_OF_TIMES_SET");
                    strLable = strOut;
                    break;
                }
            }else{
                strOut[0] = "P510";
                strOut[1] = ResourcesDat.Instance.GetResource("EXPANSION_REGISTRATION_NUMBER");
                strLable = strOut;
            }
            return strLable;
        }
        
        private String[] strPLLabel(int iOffset){
            string[] strLable = null;

            return strLable;
        }
        private void vAddParameterDiffernce(enumParameterKind enKind, int iOffset, ushort usUtility, ushort usTarget, bool bOldFirmware){
            String[] strLabel = null;
            
            switch(enKind){
            case enumParameterKind.EN_P100:
                strLabel = strP100Label(iOffset);
                break;
            case enumParameterKind.EN_P200:
                strLabel = strP200Label(iOffset);
                break;
            case enumParameterKind.EN_P400:
                strLabel = strP400Label(iOffset);
                break;
            case enumParameterKind.EN_P500:
                strLabel = strP500Label(iOffset);
                break;
            case enumParameterKind.EN_PL:
                strLabel = strPLLabel(iOffset);
                break;
            }
            if(strLabel != null){
                if(bOldFirmware){
                    vAddRow(strLabel,
                        usUtility.ToString(),
                        ResourcesDat.Instance.GetResource("NOT_DEFINED")
                    );
                }else{
                    vAddRow(strLabel,
                        usUtility.ToString(), 
                        usTarget.ToString()
                    );
                }
            }
        }
        private void vVerifyParameter(ushort[] usTarget, ushort[] usUtility, enumParameterKind enKind){
            int iIndex;

            if(usTarget == null){
                for(iIndex=0; iIndex<usUtility.Length; iIndex++){
                    vAddParameterDiffernce(enKind, iIndex,
                                           usUtility[iIndex], 0, true);
                }
            }else{
                for(iIndex=0; iIndex<usTarget.Length && iIndex<usUtility.Length; iIndex++){
                    if(usTarget[iIndex] != usUtility[iIndex]){
                        vAddParameterDiffernce(enKind,  iIndex, 
                                               usUtility[iIndex],
                                               usTarget[iIndex], false);
                    }
                }
                for(iIndex=usTarget.Length; iIndex<usUtility.Length; iIndex++){
                    vAddParameterDiffernce(enKind, iIndex,
                                           usUtility[iIndex], 0, true);
                }
            }
        }
        private void vAddRow(String[] strLabel, String strUtility, String strTarget){
            dataGridView1.Rows.Add();
            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Height = 40;
            dataGridView1.Rows[dataGridView1.Rows.Count - 1].HeaderCell.Value = strLabel[0];
            dataGridView1[0, dataGridView1.Rows.Count - 1].Value = strLabel[1];
            dataGridView1[1, dataGridView1.Rows.Count - 1].Value = strUtility;
            dataGridView1[2, dataGridView1.Rows.Count - 1].Value = strTarget;
        }
        private ulong ulByte2ulong(byte b0, byte b1, byte b2, byte b3)
        {
            ulong ulValue = b3;
            ulValue <<= 8;
            ulValue += b2;
            ulValue <<= 8;
            ulValue += b1;
            ulValue <<= 8;
            ulValue += b0;
            return ulValue;
        }
        private ulong ulByte2ulong(byte b0, byte b1)
        {
            ulong ulValue = b1;
            ulValue <<= 8;
            ulValue += b0;
            return ulValue;
        }
        private void vVerifyParameter2(byte[] byTarget, byte[] byUtility)
        {
            ulong[] ulUtility = new ulong[2];
            ulong[] ulTarget = new ulong[2];

            ulUtility[0] = ulByte2ulong(byUtility[0], byUtility[1], byUtility[2], byUtility[3]);
            ulTarget[0] = ulByte2ulong(byTarget[0], byTarget[1], byTarget[2], byTarget[3]);
            ulUtility[1] = ulByte2ulong(byUtility[4], byUtility[5], byUtility[6], byUtility[7]);
            ulTarget[1] = ulByte2ulong(byTarget[4], byTarget[5], byTarget[6], byTarget[7]);
            if (ulUtility[0] != ulTarget[0])
            {
                String[] strLabel = new string[2];
                strLabel[0] = "PL1";
                strLabel[1] = ResourcesDat.Instance.GetResource("PULSE_COUNT_CH1");
                vAddRow(strLabel, ulUtility[0].ToString(), ulTarget[0].ToString());
            }
            if (ulUtility[1] != ulTarget[1])
            {
                String[] strLabel = new string[2];
                strLabel[0] = "PL2";
                strLabel[1] = ResourcesDat.Instance.GetResource("PULSE_COUNT_CH2");
                vAddRow(strLabel, ulUtility[1].ToString(), ulTarget[1].ToString());
            }
        }
        private void vVerifyParameterPL3(byte[] byTarget, byte[] byUtility)
        {
            ulong[] ulUtility = new ulong[3];
            ulong[] ulTarget = new ulong[3];

            ulUtility[0] = ulByte2ulong(byUtility[0], byUtility[1]);
            ulTarget[0] = ulByte2ulong(byTarget[0], byTarget[1]);
            ulUtility[1] = ulByte2ulong(byUtility[2], byUtility[3]);
            ulTarget[1] = ulByte2ulong(byTarget[2], byTarget[3]);
            ulUtility[2] = ulByte2ulong(byUtility[4], byUtility[5]);
            ulTarget[2] = ulByte2ulong(byTarget[4], byTarget[5]);
            if (ulUtility[0] != ulTarget[0])
            {
                String[] strLabel = new string[2];
                strLabel[0] = "PL1";
                strLabel[1] = ResourcesDat.Instance.GetResource("PULSE_COUNT_CH1");
                vAddRow(strLabel, ulUtility[0].ToString(), ulTarget[0].ToString());
            }
            if (ulUtility[1] != ulTarget[1])
            {
                String[] strLabel = new string[2];
                strLabel[0] = "PL2";
                strLabel[1] = ResourcesDat.Instance.GetResource("PULSE_COUNT_CH2");
                vAddRow(strLabel, ulUtility[1].ToString(), ulTarget[1].ToString());
            }
            if (ulUtility[2] != ulTarget[2])
            {
                String[] strLabel = new string[2];
                strLabel[0] = "PL3";
                strLabel[1] = ResourcesDat.Instance.GetResource("PULSE_COUNT_CH3");
                vAddRow(strLabel, ulUtility[2].ToString(), ulTarget[2].ToString());
            }
        }
        private void vParentVerify(){
            vVerifyParameter(m_usTargetP100, m_usUtilityP100, enumParameterKind.EN_P100);
            vVerifyParameter(m_usTargetP200, m_usUtilityP200, enumParameterKind.EN_P200);
            vVerifyParameter(m_usTargetP400, m_usUtilityP400, enumParameterKind.EN_P400);
        }
        private void vChildVerify(){
            vVerifyParameter(m_usTargetP100, m_usUtilityP100, enumParameterKind.EN_P100);
            if (!bPL3){
                vVerifyParameter(m_usTargetP500, m_usUtilityP500, enumParameterKind.EN_P500);
            }
            if (bPL3)
            {
                vVerifyParameterPL3(m_byTargetPL, m_byUtilityPL);
            }
        }

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(457, 649);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(520, 630);
            this.dataGridView1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 50F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(134, 300);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(268, 67);
            this.label1.TabIndex = 2;
            this.label1.Text = "相違なし";
            // 
            // Column1
            // 
            this.Column1.HeaderText = "内容";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "ユーティリティ";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "無線ユニット";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // VerifyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 684);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VerifyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "照合結果";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private DataGridView dataGridView1;
        private Label label1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
    }
}
