/*
 * Reconfigures one column of the current tab's settings grid when a device type is picked in a
 * combo box cell. The handler reads the selected text, the selected tab index and the current
 * column of m_dgv. It then applies one of three layouts to that column of m_DataGridView for the
 * tab: the four SN001 strings grey out and lock the action and output rows, while the two PL3
 * strings and m_strR4ML turn those rows into buttons and drop-down lists. Each layout replaces
 * cells outright, so any value worth keeping is read first and written back into the new cell.
 * Each branch then recomputes the column's bit and word counts and the tab totals in column 0, and
 * every selection, matched or not, ends with setDeviceLayout for the tab.
 */
using System;
using System.Windows.Forms;

namespace SWL90_UT3
{
	#region using
	using System.Drawing;
	using System.IO.Ports;
	using System.Management;
	using SWL31_UT;
	#endregion

	/// <summary>
	/// メインウィンドウ
	/// <note>
	/// history
	/// </note>
	/// <note>
	/// Version 2.0.0.0 2017/09/06
	/// SWL-90-JA用新規作成
	/// </note>
	/// </summary>
	public partial class Form1 : Form
	{
		#region const
		/// <summary>ビット数行番号</summary>
		private const int m_iRowBitNumber = 12;
		/// <summary>ワード数行番号</summary>
		private const int m_iRowWordNumber = 13;
		/// <summary>出力ERECの行番号</summary>
		private const int m_iRowOutputErec = 18;
		/// <summary>エラー時のデータ制御の行番号</summary>
		private const int m_iRowErrorData = 19;
		/// <summary>エラー時の出力制御の行番号</summary>
		private const int m_iRowErrorOutput = 20;
		/// <summary>パルスカウント設定の行番号</summary>
		private const int m_iRowPurseCount = 25;
		/// <summary>温度補正値の行番号</summary>
		private const int m_iRowTempOffset = 30;
		/// <summary>湿度補正値の行番号</summary>
		private const int m_iRowHumidOffset = 31;
		/// <summary>増設台数の行番号</summary>
		private const int m_iRowIncNumber = 28;
		/// <summary>
		/// 入出力信号遅延時間
		/// </summary>
		private const int m_iRowIODelay = 34;
		#endregion
		/// <summary>デバイスタイプ表示文字：SN001ルータ</summary>
		private string m_strSN001_Router;
		/// <summary>デバイスタイプ表示文字：SN001端末</summary>
		private string m_strSN001_EndDevice;
		/// <summary>デバイスタイプ表示文字：SN001ルータ</summary>
		private string m_strSN001_RouterSystem;
		/// <summary>デバイスタイプ表示文字：SN001端末</summary>
		private string m_strSN001_EndDeviceSystem;
		/// <summary>デバイスタイプ表示文字：無線マスタ</summary>
		private string m_strR4ML;
		/// <summary>デバイスタイプ表示文字：単段表示器ルータ</summary>
		private string m_strPL3_Router;
		/// <summary>デバイスタイプ表示文字：単段表示器端末</summary>
		private string m_strPL3_EndDevice;

		#region field

		/// <summary>
		/// One grid per tab, indexed by tabControl1.SelectedIndex. Each grid is addressed as
		/// [column, row] using the row constants above, and column 0 receives the tab-wide bit and
		/// word totals.
		/// </summary>
		private System.Windows.Forms.DataGridView[] m_DataGridView;
		/// <summary>
		/// DataGridView
		/// </summary>
		private System.Windows.Forms.DataGridView m_dgv;
		/// <summary>
		/// ラジオに書込ボタン
		/// </summary>
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// TabControl
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;

		#endregion


		#region 事前番号操作

		/// <summary>
		/// セル内の変更（コンボボックス変更可）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The sender is the editing control the grid shows while a combo cell is being edited,
			// so the cast assumes the handler is attached only to such controls. SelectedItem must
			// be non-null, or the ToString call below throws.
			DataGridViewComboBoxEditingControl dgvComboTemp = (DataGridViewComboBoxEditingControl)sender;
			Console.WriteLine(dgvComboTemp.SelectedItem);
			string strSelectedItem = dgvComboTemp.SelectedItem.ToString();
			// The tab index selects which grid to change, while the column comes from m_dgv's
			// current cell. Both must refer to the column being edited, or the changes land in
			// another column.
			int iTabNumber = tabControl1.SelectedIndex;
			int iColumnNumber = m_dgv.CurrentCell.ColumnIndex;
			// Scratch cells for the replacements below. Each branch uses only some of them, and
			// dgvButtonCellTemp5 is reused for two separate new cells in the m_strR4ML branch.
			DataGridViewTextBoxCell dgvTextBoxCellTemp;
			DataGridViewButtonCell dgvButtonCellTemp;
			DataGridViewButtonCell dgvButtonCellTemp1;
			DataGridViewButtonCell dgvButtonCellTemp2;
			DataGridViewButtonCell dgvButtonCellTemp3;
			string strTemp;
			DataGridViewComboBoxCell dgvComboTemp2;
			DataGridViewComboBoxCell dgvComboTemp3;
			DataGridViewComboBoxCell dgvComboTemp4;
			DataGridViewTextBoxCell dgvTextBoxCellTemp2;
			DataGridViewTextBoxCell dgvTextBoxCellTemp3;
			DataGridViewTextBoxCell dgvTextBoxCellTemp4;
			DataGridViewTextBoxCell dgvTextBoxCellTemp5;
			DataGridViewTextBoxCell dgvTextBoxCellTemp6;
			DataGridViewTextBoxCell dgvTextBoxCellTemp7;
			DataGridViewTextBoxCell dgvTextBoxCellTemp8;
			DataGridViewTextBoxCell dgvTextBoxCellTemp9;
			DataGridViewButtonCell dgvButtonCellTemp5;

			// Selections are matched against the display strings by plain string equality. A value
			// that matches none of the three groups changes no cell and only reaches
			// setDeviceLayout at the end.
			if (strSelectedItem == m_strSN001_Router ||
				strSelectedItem == m_strSN001_EndDevice ||
				strSelectedItem == m_strSN001_RouterSystem ||
				strSelectedItem == m_strSN001_EndDeviceSystem)
			{
				// デバイスタイプ
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowServiceType].Value = strSelectedItem;
				// The two system variants preset 0 bits and 4 words, and the other two SN001 types
				// preset 0 bits and 2 words. These presets are overwritten at the end of this
				// branch by the results of iNumOfBitEX and iNumOfWordEX.
				if (strSelectedItem == m_strSN001_RouterSystem ||
					strSelectedItem == m_strSN001_EndDeviceSystem)
				{
					// ビット数/ワード数行番号
					m_DataGridView[iTabNumber][iColumnNumber, m_iRowBitNumber].Value = "0";
					m_DataGridView[iTabNumber][iColumnNumber, m_iRowWordNumber].Value = "4";
				}
				else
				{
					// ビット数/ワード数行番号
					m_DataGridView[iTabNumber][iColumnNumber, m_iRowBitNumber].Value = "0";
					m_DataGridView[iTabNumber][iColumnNumber, m_iRowWordNumber].Value = "2";
				}
				// 増設局数
				dgvTextBoxCellTemp = new DataGridViewTextBoxCell();
				// The colours are set on the cell currently in the grid. That cell is then
				// replaced on the next lines: the new cell's own grey style is what remains on
				// screen, and it is made read-only once it is in the grid.
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowIncNumber].Style.BackColor = Color.LightGray;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowIncNumber].Style.SelectionBackColor = Color.LightGray;
				dgvTextBoxCellTemp.Style.BackColor = Color.LightGray;
				dgvTextBoxCellTemp.Style.SelectionBackColor = Color.LightGray;
				// A new text cell starts with no value, so whatever button label or setting this
				// row held before is dropped from the grid.
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowIncNumber] = dgvTextBoxCellTemp;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowIncNumber].ReadOnly = true;
				// パルスカウント設定
				dgvTextBoxCellTemp2 = new DataGridViewTextBoxCell();
				// Same replacement pattern, applied to the pulse count row. A button placed here
				// by a PL3 or m_strR4ML layout becomes a blank, locked text cell.
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowPurseCount].Style.BackColor = Color.LightGray;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowPurseCount].Style.SelectionBackColor = Color.LightGray;
				dgvTextBoxCellTemp2.Style.BackColor = Color.LightGray;
				dgvTextBoxCellTemp2.Style.SelectionBackColor = Color.LightGray;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowPurseCount] = dgvTextBoxCellTemp2;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowPurseCount].ReadOnly = true;
				// ラジオに書込
				dgvTextBoxCellTemp3 = new DataGridViewTextBoxCell();
				// Rows 0, 1, 2 and 4 are addressed by literal indices rather than constants. Under
				// an SN001 type they lose their action buttons in the same way.
				m_DataGridView[iTabNumber][iColumnNumber, 0].Style.BackColor = Color.LightGray;
				m_DataGridView[iTabNumber][iColumnNumber, 0].Style.SelectionBackColor = Color.LightGray;
				dgvTextBoxCellTemp3.Style.BackColor = Color.LightGray;
				dgvTextBoxCellTemp3.Style.SelectionBackColor = Color.LightGray;
				m_DataGridView[iTabNumber][iColumnNumber, 0] = dgvTextBoxCellTemp3;
				m_DataGridView[iTabNumber][iColumnNumber, 0].ReadOnly = true;
				// ラジオから読出
				dgvTextBoxCellTemp4 = new DataGridViewTextBoxCell();
				m_DataGridView[iTabNumber][iColumnNumber, 1].Style.BackColor = Color.LightGray;
				m_DataGridView[iTabNumber][iColumnNumber, 1].Style.SelectionBackColor = Color.LightGray;
				dgvTextBoxCellTemp4.Style.BackColor = Color.LightGray;
				dgvTextBoxCellTemp4.Style.SelectionBackColor = Color.LightGray;
				m_DataGridView[iTabNumber][iColumnNumber, 1] = dgvTextBoxCellTemp4;
				m_DataGridView[iTabNumber][iColumnNumber, 1].ReadOnly = true;
				// 照合
				dgvTextBoxCellTemp5 = new DataGridViewTextBoxCell();
				m_DataGridView[iTabNumber][iColumnNumber, 2].Style.BackColor = Color.LightGray;
				m_DataGridView[iTabNumber][iColumnNumber, 2].Style.SelectionBackColor = Color.LightGray;
				dgvTextBoxCellTemp5.Style.BackColor = Color.LightGray;
				dgvTextBoxCellTemp5.Style.SelectionBackColor = Color.LightGray;
				m_DataGridView[iTabNumber][iColumnNumber, 2] = dgvTextBoxCellTemp5;
				m_DataGridView[iTabNumber][iColumnNumber, 2].ReadOnly = true;
				// 出力ERECの行番号
				dgvTextBoxCellTemp6 = new DataGridViewTextBoxCell();
				// The three output rows 18, 19 and 20 are blanked too, which discards any
				// drop-down list and its chosen value. Switching later to a PL3 or m_strR4ML type
				// therefore falls back to the defaults used there.
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowOutputErec].Style.BackColor = Color.LightGray;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowOutputErec].Style.SelectionBackColor = Color.LightGray;
				dgvTextBoxCellTemp6.Style.BackColor = Color.LightGray;
				dgvTextBoxCellTemp6.Style.SelectionBackColor = Color.LightGray;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowOutputErec] = dgvTextBoxCellTemp6;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowOutputErec].ReadOnly = true;
				// エラー時のデータ制御の行番号
				dgvTextBoxCellTemp7 = new DataGridViewTextBoxCell();
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowErrorData].Style.BackColor = Color.LightGray;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowErrorData].Style.SelectionBackColor = Color.LightGray;
				dgvTextBoxCellTemp7.Style.BackColor = Color.LightGray;
				dgvTextBoxCellTemp7.Style.SelectionBackColor = Color.LightGray;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowErrorData] = dgvTextBoxCellTemp7;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowErrorData].ReadOnly = true;
				// エラー時の出力制御の行番号
				dgvTextBoxCellTemp8 = new DataGridViewTextBoxCell();
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowErrorOutput].Style.BackColor = Color.LightGray;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowErrorOutput].Style.SelectionBackColor = Color.LightGray;
				dgvTextBoxCellTemp8.Style.BackColor = Color.LightGray;
				dgvTextBoxCellTemp8.Style.SelectionBackColor = Color.LightGray;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowErrorOutput] = dgvTextBoxCellTemp8;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowErrorOutput].ReadOnly = true;
				// 信号線テスト
				dgvTextBoxCellTemp9 = new DataGridViewTextBoxCell();
				// Row 4 is locked as well. In the PL3 and m_strR4ML layouts it holds the TEST
				// button instead.
				m_DataGridView[iTabNumber][iColumnNumber, 4].Style.BackColor = Color.LightGray;
				m_DataGridView[iTabNumber][iColumnNumber, 4].Style.SelectionBackColor = Color.LightGray;
				dgvTextBoxCellTemp9.Style.BackColor = Color.LightGray;
				dgvTextBoxCellTemp9.Style.SelectionBackColor = Color.LightGray;
				m_DataGridView[iTabNumber][iColumnNumber, 4] = dgvTextBoxCellTemp9;
				m_DataGridView[iTabNumber][iColumnNumber, 4].ReadOnly = true;
				// 入出力信号遅延時間
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowIODelay].Value = "";
				// パルスカウント設定ボタン
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowDeviceAddress].Value = "";
				// 温度補正値の設定
				if (m_DataGridView[iTabNumber][iColumnNumber, m_iRowTempOffset].Value == null)
				{
					// セルの値がnull（初期状態）
					m_DataGridView[iTabNumber][iColumnNumber, m_iRowTempOffset].Value = "0.0";
				}
				else
				{
					// Reached only for a non-null value. An empty string is treated like null and
					// set to "0.0", and any other text is kept, so an offset entered earlier
					// survives a switch between SN001 types.
					if ("" == m_DataGridView[iTabNumber][iColumnNumber, m_iRowTempOffset].Value.ToString())
					{
						m_DataGridView[iTabNumber][iColumnNumber, m_iRowTempOffset].Value = "0.0";
					}
				}
				// 湿度補正値の設定
				if (m_DataGridView[iTabNumber][iColumnNumber, m_iRowHumidOffset].Value == null)
				{
					// セルの値がnull（初期状態）
					m_DataGridView[iTabNumber][iColumnNumber, m_iRowHumidOffset].Value = "0.0";
				}
				else
				{
					// Same rule for the humidity offset: null or an empty string becomes "0.0",
					// and any other text stays as it is.
					if ("" == m_DataGridView[iTabNumber][iColumnNumber, m_iRowHumidOffset].Value.ToString())
					{
						m_DataGridView[iTabNumber][iColumnNumber, m_iRowHumidOffset].Value = "0.0";
					}
				}
				// センサタイプの行のみ有効
				vSetSensorTypeEnable(iTabNumber, iColumnNumber, strSelectedItem);
				// 入出力数を取得
				// ビット数の行番号
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowBitNumber].Value = this.iNumOfBitEX(iTabNumber, iColumnNumber).ToString();
				// ワード数の行番号
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowWordNumber].Value = this.iNumOfWordEX(iTabNumber, iColumnNumber).ToString();
				// 入出力数を取得される
				// ビット数の行番号
				m_DataGridView[iTabNumber][0, m_iRowBitNumber].Value = this.strNumOfTotalBit(iTabNumber);
				// ワード数の行番号
				m_DataGridView[iTabNumber][0, m_iRowWordNumber].Value = this.strNumOfTotalWord(iTabNumber);
			}
			else if (strSelectedItem == m_strPL3_Router ||
				strSelectedItem == m_strPL3_EndDevice)
			{
				// デバイスタイプ
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowServiceType].Value = strSelectedItem;
				// 増設局数
				dgvTextBoxCellTemp = new DataGridViewTextBoxCell();
				// PL3 types lock the expansion count row the same way the SN001 branch does.
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowIncNumber].Style.BackColor = Color.LightGray;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowIncNumber].Style.SelectionBackColor = Color.LightGray;
				dgvTextBoxCellTemp.Style.BackColor = Color.LightGray;
				dgvTextBoxCellTemp.Style.SelectionBackColor = Color.LightGray;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowIncNumber] = dgvTextBoxCellTemp;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowIncNumber].ReadOnly = true;
				// パルスカウント設定
				dgvButtonCellTemp = new DataGridViewButtonCell();
				// The action rows become buttons labelled from the resource table and coloured
				// like button1. Unlike the locked text cells, they are not set read-only here.
				dgvButtonCellTemp.Value = ResourcesDat.Instance.GetResource("PULSE_COUNT_SETTING");
				dgvButtonCellTemp.Style.BackColor = this.button1.BackColor;
				dgvButtonCellTemp.Style.SelectionBackColor = dgvButtonCellTemp.Style.BackColor;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowPurseCount] = dgvButtonCellTemp;
				// ラジオに書込
				dgvButtonCellTemp1 = new DataGridViewButtonCell();
				dgvButtonCellTemp1.Value = ResourcesDat.Instance.GetResource("WRITE_TO_THE_RADIO");
				dgvButtonCellTemp1.Style.BackColor = this.button1.BackColor;
				dgvButtonCellTemp1.Style.SelectionBackColor = dgvButtonCellTemp1.Style.BackColor;
				m_DataGridView[iTabNumber][iColumnNumber, 0] = dgvButtonCellTemp1;
				// ラジオから読出
				dgvButtonCellTemp2 = new DataGridViewButtonCell();
				dgvButtonCellTemp2.Value = ResourcesDat.Instance.GetResource("READ_FROM_THE_RADIO");
				dgvButtonCellTemp2.Style.BackColor = this.button1.BackColor;
				dgvButtonCellTemp2.Style.SelectionBackColor = dgvButtonCellTemp2.Style.BackColor;
				m_DataGridView[iTabNumber][iColumnNumber, 1] = dgvButtonCellTemp2;
				// 照合
				dgvButtonCellTemp3 = new DataGridViewButtonCell();
				dgvButtonCellTemp3.Value = ResourcesDat.Instance.GetResource("COLLATION_RADIO");
				dgvButtonCellTemp3.Style.BackColor = this.button1.BackColor;
				dgvButtonCellTemp3.Style.SelectionBackColor = dgvButtonCellTemp3.Style.BackColor;
				m_DataGridView[iTabNumber][iColumnNumber, 2] = dgvButtonCellTemp3;
				// 温度補正値の設定
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowTempOffset].Value = "";
				// 湿度補正値の設定
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowHumidOffset].Value = "";
				// 出力ER値
				strTemp = "";
				// The output row's current text is saved before the row is replaced.
				// Value.ToString() throws when the cell has no value, as after an SN001 layout or
				// on a fresh grid, and the catch then supplies "20mW"; an empty string gets the
				// same default. Example: SN001 followed by PL3 gives "20mW", while "10mW" chosen
				// under m_strR4ML and then PL3 keeps "10mW".
				try
				{
					strTemp = m_DataGridView[iTabNumber][iColumnNumber, m_iRowOutputErec].Value.ToString();
					if ("" == strTemp)
					{
						strTemp = "20mW";
					}
				}
				catch
				{
					strTemp = "20mW";
				}
				// The saved text is written back into the new combo cell, so it should be one of
				// these three items. The grid raises its DataError event for a combo cell value
				// that is not in the cell's Items.
				dgvComboTemp2 = new DataGridViewComboBoxCell();
				dgvComboTemp2.Items.AddRange(new Object[] { "1mW", "10mW", "20mW" });
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowOutputErec] = dgvComboTemp2;
				// Writing through the grid after the replacement targets the new combo cell, not
				// the one just removed.
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowOutputErec].Value = strTemp;
				// エラー時のデータ値
				strTemp = "";
				// The error data row follows the same save-then-replace pattern, defaulting to the
				// CLEAR_STRING_HALF_SIZE resource for a null or empty value.
				try
				{
					strTemp = m_DataGridView[iTabNumber][iColumnNumber, m_iRowErrorData].Value.ToString();
					if ("" == strTemp)
					{
						strTemp = ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE");
					}
				}
				catch
				{
					strTemp = ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE");
				}
				dgvComboTemp3 = new DataGridViewComboBoxCell();
				// The item texts come from the same resource keys as the default, so the default
				// matches an item as long as each lookup returns the same text.
				dgvComboTemp3.Items.AddRange(new Object[] {
					ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"),
					ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE")
				});
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowErrorData] = dgvComboTemp3;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowErrorData].Value = strTemp;
				// エラー時のリレー値
				strTemp = "";
				// The relay-on-error row defaults to B_CONTACT and offers three resource-labelled
				// items.
				try
				{
					strTemp = m_DataGridView[iTabNumber][iColumnNumber, m_iRowErrorOutput].Value.ToString();
					if ("" == strTemp)
					{
						strTemp = ResourcesDat.Instance.GetResource("B_CONTACT");
					}
				}
				catch
				{
					strTemp = ResourcesDat.Instance.GetResource("B_CONTACT");
				}
				dgvComboTemp4 = new DataGridViewComboBoxCell();
				dgvComboTemp4.Items.AddRange(new Object[] {
					ResourcesDat.Instance.GetResource("LIVE_SIGNAL"),
					ResourcesDat.Instance.GetResource("A_CONTACT"),
					ResourcesDat.Instance.GetResource("B_CONTACT")
				});
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowErrorOutput] = dgvComboTemp4;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowErrorOutput].Value = strTemp;
				//入出力信号遅延時間
				strTemp = "";
				// The I/O delay row is not replaced; its text is only normalised, with null or
				// empty becoming "00:05". Under an SN001 type this row was set to "", so switching
				// to PL3 yields "00:05".
				try
				{
					strTemp = m_DataGridView[iTabNumber][iColumnNumber, m_iRowIODelay].Value.ToString();
					if ("" == strTemp)
					{
						strTemp = "00:05";
					}
				}
				catch
				{
					strTemp = "00:05";
				}
				// Written back even when unchanged, so that a previously empty cell ends up
				// showing the default.
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowIODelay].Value = strTemp;
				// 信号線テスト
				dgvButtonCellTemp5 = new DataGridViewButtonCell();
				// The signal test button has a fixed "TEST" label rather than a resource text.
				dgvButtonCellTemp5.Value = "TEST";
				dgvButtonCellTemp5.Style.BackColor = this.button1.BackColor;
				dgvButtonCellTemp5.Style.SelectionBackColor = dgvButtonCellTemp5.Style.BackColor;
				m_DataGridView[iTabNumber][iColumnNumber, 4] = dgvButtonCellTemp5;
				// センサタイプの行のみ有効
				vSetSensorTypeEnable(iTabNumber, iColumnNumber, strSelectedItem);
				// 入出力数を取得
				// ビット数の行番号
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowBitNumber].Value = this.iNumOfBitEX(iTabNumber, iColumnNumber).ToString();
				// ワード数の行番号
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowWordNumber].Value = this.iNumOfWordEX(iTabNumber, iColumnNumber).ToString();
				// 入出力数を取得される
				// ビット数の行番号
				m_DataGridView[iTabNumber][0, m_iRowBitNumber].Value = this.strNumOfTotalBit(iTabNumber);
				// ワード数の行番号
				m_DataGridView[iTabNumber][0, m_iRowWordNumber].Value = this.strNumOfTotalWord(iTabNumber);
			}
			else if (strSelectedItem == m_strR4ML)
			{
				// デバイスタイプ
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowServiceType].Value = this.m_strR4ML;
				// 増設局数
				dgvButtonCellTemp5 = new DataGridViewButtonCell();
				// Unlike the other two groups, m_strR4ML turns the expansion count row into a
				// button labelled from EXPANSION_STATION_SETTING instead of locking it.
				dgvButtonCellTemp5.Value = ResourcesDat.Instance.GetResource("EXPANSION_STATION_SETTING");
				dgvButtonCellTemp5.Style.BackColor = this.button1.BackColor;
				dgvButtonCellTemp5.Style.SelectionBackColor = dgvButtonCellTemp5.Style.BackColor;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowIncNumber] = dgvButtonCellTemp5;
				// パルスカウント設定
				dgvButtonCellTemp = new DataGridViewButtonCell();
				dgvButtonCellTemp.Value = ResourcesDat.Instance.GetResource("PULSE_COUNT_SETTING");
				dgvButtonCellTemp.Style.BackColor = this.button1.BackColor;
				dgvButtonCellTemp.Style.SelectionBackColor = dgvButtonCellTemp.Style.BackColor;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowPurseCount] = dgvButtonCellTemp;
				// ラジオに書込
				dgvButtonCellTemp1 = new DataGridViewButtonCell();
				dgvButtonCellTemp1.Value = ResourcesDat.Instance.GetResource("WRITE_TO_THE_RADIO");
				dgvButtonCellTemp1.Style.BackColor = this.button1.BackColor;
				dgvButtonCellTemp1.Style.SelectionBackColor = dgvButtonCellTemp1.Style.BackColor;
				m_DataGridView[iTabNumber][iColumnNumber, 0] = dgvButtonCellTemp1;
				// ラジオから読出
				dgvButtonCellTemp2 = new DataGridViewButtonCell();
				dgvButtonCellTemp2.Value = ResourcesDat.Instance.GetResource("READ_FROM_THE_RADIO");
				dgvButtonCellTemp2.Style.BackColor = this.button1.BackColor;
				dgvButtonCellTemp2.Style.SelectionBackColor = dgvButtonCellTemp2.Style.BackColor;
				m_DataGridView[iTabNumber][iColumnNumber, 1] = dgvButtonCellTemp2;
				// 照合
				dgvButtonCellTemp3 = new DataGridViewButtonCell();
				dgvButtonCellTemp3.Value = ResourcesDat.Instance.GetResource("COLLATION_RADIO");
				dgvButtonCellTemp3.Style.BackColor = this.button1.BackColor;
				dgvButtonCellTemp3.Style.SelectionBackColor = dgvButtonCellTemp3.Style.BackColor;
				m_DataGridView[iTabNumber][iColumnNumber, 2] = dgvButtonCellTemp3;
				// 温度補正値の設定
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowTempOffset].Value = "";
				// 湿度補正値の設定
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowHumidOffset].Value = "";
				// 出力ER値
				strTemp = "";
				// From here the branch repeats the PL3 steps: the saved output, error data, relay
				// and delay values are kept or defaulted in the same way.
				try
				{
					strTemp = m_DataGridView[iTabNumber][iColumnNumber, m_iRowOutputErec].Value.ToString();
					if ("" == strTemp)
					{
						strTemp = "20mW";
					}
				}
				catch
				{
					strTemp = "20mW";
				}
				dgvComboTemp2 = new DataGridViewComboBoxCell();
				dgvComboTemp2.Items.AddRange(new Object[] { "1mW", "10mW", "20mW" });
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowOutputErec] = dgvComboTemp2;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowOutputErec].Value = strTemp;
				// エラー時のデータ値
				strTemp = "";
				try
				{
					strTemp = m_DataGridView[iTabNumber][iColumnNumber, m_iRowErrorData].Value.ToString();
					if ("" == strTemp)
					{
						strTemp = ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE");
					}
				}
				catch
				{
					strTemp = ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE");
				}
				dgvComboTemp3 = new DataGridViewComboBoxCell();
				dgvComboTemp3.Items.AddRange(new Object[] {
					ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"),
					ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE")
				});
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowErrorData] = dgvComboTemp3;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowErrorData].Value = strTemp;
				// エラー時のリレー値
				strTemp = "";
				try
				{
					strTemp = m_DataGridView[iTabNumber][iColumnNumber, m_iRowErrorOutput].Value.ToString();
					if ("" == strTemp)
					{
						strTemp = ResourcesDat.Instance.GetResource("B_CONTACT");
					}
				}
				catch
				{
					strTemp = ResourcesDat.Instance.GetResource("B_CONTACT");
				}
				dgvComboTemp4 = new DataGridViewComboBoxCell();
				dgvComboTemp4.Items.AddRange(new Object[] {
					ResourcesDat.Instance.GetResource("LIVE_SIGNAL"),
					ResourcesDat.Instance.GetResource("A_CONTACT"),
					ResourcesDat.Instance.GetResource("B_CONTACT")
				});
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowErrorOutput] = dgvComboTemp4;
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowErrorOutput].Value = strTemp;
				// 入出力信号遅延時間
				strTemp = "";
				try
				{
					strTemp = m_DataGridView[iTabNumber][iColumnNumber, m_iRowIODelay].Value.ToString();
					if ("" == strTemp)
					{
						strTemp = "00:05";
					}
				}
				catch
				{
					strTemp = "00:05";
				}
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowIODelay].Value = strTemp;
				// 信号線テスト
				dgvButtonCellTemp5 = new DataGridViewButtonCell();
				dgvButtonCellTemp5.Value = "TEST";
				dgvButtonCellTemp5.Style.BackColor = this.button1.BackColor;
				dgvButtonCellTemp5.Style.SelectionBackColor = dgvButtonCellTemp5.Style.BackColor;
				m_DataGridView[iTabNumber][iColumnNumber, 4] = dgvButtonCellTemp5;
				// センサタイプの行のみ有効
				vSetSensorTypeEnable(iTabNumber, iColumnNumber, strSelectedItem);
				// 入出力数を取得
				// ビット数の行番号
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowBitNumber].Value = this.iNumOfBitEX(iTabNumber, iColumnNumber).ToString();
				// ワード数の行番号
				m_DataGridView[iTabNumber][iColumnNumber, m_iRowWordNumber].Value = this.iNumOfWordEX(iTabNumber, iColumnNumber).ToString();
				// 入出力数を取得される
				// ビット数の行番号
				m_DataGridView[iTabNumber][0, m_iRowBitNumber].Value = this.strNumOfTotalBit(iTabNumber);
				// ワード数の行番号
				m_DataGridView[iTabNumber][0, m_iRowWordNumber].Value = this.strNumOfTotalWord(iTabNumber);
			}
			// Runs for every selection, including text that matched no branch, and only after all
			// the cell changes above.
			setDeviceLayout(iTabNumber);
		}
		#endregion
	}
}
