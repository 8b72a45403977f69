using System.Windows.Forms;
using SWL31_UT;

namespace SWL90_UT3
{
    /// <summary>
    /// 拡張局設定ダイアログ（拡張ユニットの台数、ユニットごとの種類・使用/予備・エラー時データ、AD4点ユニットのチャンネル設定）
    /// </summary>
    public class ExpansionSetting : SettingDialog
    {
        internal ComboBox cmbIncreaseNumber = new ComboBox();
        /// <summary>
        /// 行＝拡張1～8、列＝ユニットの種類、使用/予備、エラー時データ
        /// </summary>
        internal DataGridView dgvIncreaseDetail = new DataGridView();
        /// <summary>
        /// 行＝拡張1～8の各チャンネル1～4、列＝AD変換ON/OFF、入力レンジ、平均方法、平均時間・回数
        /// </summary>
        internal DataGridView dgvADSetting = new DataGridView();

        public ExpansionSetting()
        {
            Text = ResourcesDat.Instance.GetResource("EXPANSION_STATION_SETTING");
            cmbIncreaseNumber.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8" });
            vAddRow(ResourcesDat.Instance.GetResource("EXPANSION_REGISTRATION_NUMBER"), cmbIncreaseNumber);

            vSetupGrid(dgvIncreaseDetail);
            vAddColumn(dgvIncreaseDetail, "UNIT_KIND", ResourcesDat.Instance.GetResource("DIO16_POINT_UNIT"), ResourcesDat.Instance.GetResource("AD4_POINT_UNIT"));
            vAddColumn(dgvIncreaseDetail, "RESERVATION_SETTING", ResourcesDat.Instance.GetResource("USING_STATIONS"), ResourcesDat.Instance.GetResource("RESERVED_STATION"));
            vAddColumn(dgvIncreaseDetail, "DATA_AT_THE_TIME_OF_ERROR", ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"), ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"));
            dgvIncreaseDetail.Rows.Add(8);
            for (int i = 0; i < 8; i++)
            {
                dgvIncreaseDetail.Rows[i].HeaderCell.Value = ResourcesDat.Instance.GetResource("EXPANSION_" + (i + 1));
            }
            vAddRow("", dgvIncreaseDetail);

            vSetupGrid(dgvADSetting);
            vAddColumn(dgvADSetting, "AD_CONVERSION_ENABLE", "OFF", "ON");
            vAddColumn(dgvADSetting, "INPUT_RANGE", "0-10V", "0-5V", "1-5V", "0-20mA", "4-20mA",
                       ResourcesDat.Instance.GetResource("USER_RANGE1"), ResourcesDat.Instance.GetResource("USER_RANGE2"));
            vAddColumn(dgvADSetting, "AVERAGE_METHOD", ResourcesDat.Instance.GetResource("SAMPLING_HARF_SIZE"),
                       ResourcesDat.Instance.GetResource("NUMBER_OF_TIMES_AVERAGE"), ResourcesDat.Instance.GetResource("TIME_AVERAGE"),
                       ResourcesDat.Instance.GetResource("MOVING_AVERAGE"));
            dgvADSetting.Columns.Add("", ResourcesDat.Instance.GetResource("THE_AVERAGE_TIME_AND_NUMBER_OF_TIMES_SET"));
            dgvADSetting.Rows.Add(32);
            for (int i = 0; i < 32; i++)
            {
                dgvADSetting.Rows[i].HeaderCell.Value = ResourcesDat.Instance.GetResource("EXPANSION_" + (i / 4 + 1)) + "-" + (i % 4 + 1);
            }
            vAddRow(ResourcesDat.Instance.GetResource("ANALOG_CH_SETTING"), dgvADSetting);
            vAddButtons();
        }

        private void vSetupGrid(DataGridView dgv)
        {
            dgv.AllowUserToAddRows = false;
            dgv.RowHeadersWidth = 120;
            dgv.Size = new System.Drawing.Size(680, 200);
            // 選択肢にない値（ファイルの値など）は表示の誤りを出さずにそのまま持つ
            dgv.DataError += dgv_DataError;
        }

        /// <summary>
        /// 選択肢の列を追加する
        /// </summary>
        private void vAddColumn(DataGridView dgv, string strHeader, params string[] strItems)
        {
            DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn();
            column.HeaderText = ResourcesDat.Instance.GetResource(strHeader);
            column.Items.AddRange(strItems);
            column.Width = 140;
            dgv.Columns.Add(column);
        }

        private void dgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
    }
}
