/*
 * Shows one station's settings as a one-column grid whose rows follow enumRow, and lets the user
 * edit them. The caller sets the public properties and flags (boParent, boSensorType, boMesh,
 * strChildType and the value properties) before the form is shown. The Load handler fills in
 * defaults for empty values, puts combo box cells into chosen rows, sets which rows are visible
 * from the flags and the station type, and then writes the values into the cells. CellValidating
 * checks typed values row by row and shows a warning when a value is rejected. The OK handler
 * copies the cells back into the same properties, so the caller reads the results after the dialog
 * closes with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SWL31_UT
{
/******************************************************************************/
/**
 * @file IndividualSetting.cs
 * @brief Wireless Monitor Ver.3.0 子局個別設定ダイアログ処理
 * @date 2012/07/01 for Wireless Monitor Ver.3.0
*******************************************************************************/

	/******************************************************************************/
	/**
	* @class IndividualSetting 
	* @brief 子局個別設定ダイアログクラス.
	* @date 2012/07/01 for Wireless Monitor Ver.3.0
	*******************************************************************************/
	public partial class IndividualSetting : Form
	{
		#region enum
		/******************************************************************************/
		/**
		* @enum enumRow
		* @brief 行番号
		*******************************************************************************/
		private enum enumRow
		{
			/// <summary>
			/// Each member's numeric value is also its grid row index, so Load, CellValidating and
			/// btnOk_Click all address rows as (int)enumRow.X; inserting or reordering members
			/// moves rows in all three places at once.
			/// </summary>
			EN_OPERATION,                   /*!< 動作               */
			EN_SEND_INTERVAL,               /*!< 無線送信間隔       */
			/// <summary>
			/// This row and EN_ERROR_TIMEOUT_LEGACY both hold strErrorTimeout; boSensorType picks
			/// which one is shown, filled and read back, and each has its own range check (integer
			/// 0 to 250 here, decimal 0 to 999.9 in the legacy row).
			/// </summary>
			EN_ERROR_TIMEOUT_SENSOR,        /*!< 無線伝送タイムアウト時間(単位:分秒)            */
			EN_ERROR_TIMEOUT_LEGACY,        /*!< 無線伝送タイムアウト時間(単位:秒遅延なし監視)  */
			EN_ERROR_DATA,                  /*!< エラー時データ     */
			EN_ERROR_OUTPUT,                /*!< エラー端子の出力   */
			EN_OUTPUT_ELEC,                 /*!< 無線出力電力       */
			EN_PARENT_SEND_INTERVAL,        /*!< マスタ局データ送信待ち時間 */
			EN_DELAY_TIMER,                 /*!< 中継情報更新周期           */
			EN_IO_DELAY,                    /*!< 子局入力感視遅延時間   */
			/// <summary>
			/// The three rows from here to EN_OUTPUT_FUNCTION_SWICH are combo boxes whose choice is
			/// stored as 0 or 1 in an int property, not as text.
			/// </summary>
			EN_UNIT_OPERATE_SET,            /*!< ユニット動作設定       */
			EN_BATTERY_DRIVEMESH_SYSTEM,    /*!< バッテリー駆動時メッシュ方式*/
			EN_OUTPUT_FUNCTION_SWICH,       /*!< 出力機能切り替え           */
			EN_TEMP_OFFSET,                 /*!< 温度オフセット             */
			/// <summary>
			/// The last member, index 14.
			/// </summary>
			EN_HUMID_OFFSET                 /*!< 湿度オフセット             */
		}
		#endregion

		#region 定数
		/******************************************************************************/
		/**
		* @brief 無線伝送タイムアウト時間の最小値.
		*******************************************************************************/
		private const float m_TimeOutMin = 0.0f;

		/******************************************************************************/
		/**
		* @brief 無線伝送タイムアウト時間の最大値.
		*******************************************************************************/
		private const float m_TimeOutMax = 999.9f;
		#endregion

		#region メンバ変数
		/// <summary>
		/// Display text for intUnitOperateSet, built in Load and shown in the EN_UNIT_OPERATE_SET
		/// cell; the two fields below work the same way for their int properties.
		/// </summary>
		public string strUnitOperateSet = null;
		private string strBatteryDriveMeshSystem = null;
		private string strOutputFunctionSwich = null;
		/// <summary>
		/// Caption of every warning box that CellValidating shows.
		/// </summary>
		private string strDialogCommonTitle = ResourcesDat.Instance.GetResource("SWL90_UTILITY");
		/// <summary>
		/// Shown in txtChildType when strChildType is null, which is the case for the master
		/// station.
		/// </summary>
		private string strMaster = ResourcesDat.Instance.GetResource("SWL90_MASTER_STATION");
		/// <summary>
		/// When strChildType equals this text, CellValidating checks the EN_IO_DELAY row; for any
		/// other type that row has no check.
		/// </summary>
		private string strR4ML = ResourcesDat.Instance.GetResource("SWL90_R4ML_SLAVE_RELAY_STATION");
		/// <summary>
		/// The four TH1 names below set boTh1 in Load; only the first two also turn on the
		/// temperature and humidity offset checks in CellValidating.
		/// </summary>
		private string strSN001_Router = ResourcesDat.Instance.GetResource("SWL90_TH1_RELAY_STATION");
		private string strSN001_EndDevice = ResourcesDat.Instance.GetResource("SWL90_TH1E_SLAVE");
		private string strSN001_RouterSystem = ResourcesDat.Instance.GetResource("SWL90_TH1_RELAY_STATION_SYS_INFO");
		private string strSN001_EndDeviceSystem = ResourcesDat.Instance.GetResource("SWL90_TH1_SLAVE_STATION_SYS_INFO");
		/// <summary>
		/// Either PL3 name sets boPL3 in Load; only the router name shows the output function
		/// switch row and keeps the error terminal row.
		/// </summary>
		private string m_strPL3_Router = ResourcesDat.Instance.GetResource("SWL90_PL3_SLAVE_RELAY_STATION");
		private string m_strPL3_EndDevice = ResourcesDat.Instance.GetResource("SWL90_PL3_SLAVE");
		/// <summary>
		/// Both flags are derived from strChildType in Load and then read by the visibility rules;
		/// they start false, and Load only ever sets them to true.
		/// </summary>
		private bool boTh1 = false;
		private bool boPL3 = false;
		#endregion

		#region プロパティ

		/******************************************************************************/
		/**
		* @fn strOperation
		* @brief 動作のアクセサメソッド.
		* @return 動作
		* @date 2012/07/01 for Wireless Monitor Ver.3.0
		*******************************************************************************/
		public string strOperation
		{
			// Only read and written when boParent is false, because the operation row is hidden
			// for the master and holds no combo box.
			get;
			set;
		}
		/******************************************************************************/
		/**
		* @fn strParameter
		* @brief パラメータのアクセサメソッド.
		* @return パラメータ
		* @date 2012/07/01 for Wireless Monitor Ver.3.0
		*******************************************************************************/
		public string strParameter
		{
			// Shown read-only in txtParameter; no code in this class writes it.
			get;
			set;
		}
		/******************************************************************************/
		/**
		* @fn strChildType
		* @brief 子局タイプのアクセサメソッド.
		* @return 子局タイプ
		* @date 2012/07/01 for Wireless Monitor Ver.3.0
		*******************************************************************************/
		public string strChildType
		{
			// Compared against resource strings with ==, so it must hold exactly the localized
			// text for a station type; null makes txtChildType show the master station text.
			get;
			set;
		}
		/******************************************************************************/
		/**
		* @fn strSendInterval
		* @brief 無線送信間隔のアクセサメソッド.
		* @return 無線送信間隔
		* @date 2012/07/01 for Wireless Monitor Ver.3.0
		*******************************************************************************/
		public string strSendInterval
		{
			// Expected as minutes:seconds, checked by bCheckMinute_Second; an empty value becomes
			// "01.00" in Load.
			get;
			set;
		}
		/******************************************************************************/
		/**
		* @fn strErrorTimeout
		* @brief 無線伝送タイムアウト時間のアクセサメソッド.
		* @return 無線伝送タイムアウト時間
		* @date 2012/07/01 for Wireless Monitor Ver.3.0
		*******************************************************************************/
		public string strErrorTimeout
		{
			// Carries either the sensor or the legacy timeout row, depending on boSensorType; an
			// empty value becomes "0".
			get;
			set;
		}

		/******************************************************************************/
		/**
		* @fn strErrorData
		* @brief エラー時データのアクセサメソッド.
		* @return エラー時データ
		* @date 2012/07/01 for Wireless Monitor Ver.3.0
		*******************************************************************************/
		public string strErrorData
		{
			// If empty, Load sets it to BIT_CLEAR_WORD_HOLD text for the master and to
			// CLEAR_STRING_HALF_SIZE text otherwise; each default is an item of that case's combo
			// list.
			get;
			set;
		}

		/******************************************************************************/
		/**
		* @fn strErrorOutput
		* @brief エラー端子の出力のアクセサメソッド.
		* @return エラー端子の出力
		* @date 2012/07/01 for Wireless Monitor Ver.3.0
		*******************************************************************************/
		public string strErrorOutput
		{
			get;
			set;
		}

		/******************************************************************************/
		/**
		* @fn strOutputElec
		* @brief 無線出力電力のアクセサメソッド.
		* @return 無線出力電力
		* @date 2012/07/01 for Wireless Monitor Ver.3.0
		*******************************************************************************/
		public string strOutputElec
		{
			get;
			set;
		}

		/******************************************************************************/
		/**
		* @fn strParentSendInterval
		* @brief マスタ局データ送信待ち時間のアクセサメソッド.
		* @return マスタ局データ送信待ち時間
		* @date 2012/07/01 for Wireless Monitor Ver.3.0
		*******************************************************************************/
		public string strParentSendInterval
		{
			// Validated as an integer from 0 to 60; the row is shown only for a sensor-type master
			// outside TH1.
			get;
			set;
		}

		/******************************************************************************/
		/**
		* @fn strDelayTimer
		* @brief 中継情報更新周期のアクセサメソッド.
		* @return 中継情報更新周期
		* @date 2012/07/01 for Wireless Monitor Ver.3.0
		*******************************************************************************/
		public string strDelayTimer
		{
			// Validated as an integer from 1 to 600; an empty value becomes "1".
			get;
			set;
		}

		/******************************************************************************/
		/**
		* @fn strIODelay
		* @brief 子局入力感視遅延時間のアクセサメソッド.
		* @return 子局入力感視遅延時間
		* @date 2012/07/01 for Wireless Monitor Ver.3.0
		*******************************************************************************/
		public string strIODelay
		{
			get;
			set;
		}

		/******************************************************************************/
		/**
		* @プロパティを追加する.
		* @param	ユニット動作設定の設定値
		* @check2014-3-6 
		*******************************************************************************/
		public int intUnitOperateSet
		{
			// Zero maps to the SLAVE_STATION item and any other value to SLAVE_RELAY_STATION;
			// btnOk_Click writes back only 0 or 1.
			get;
			set;
		}
		/******************************************************************************/
		/**
		* @プロパティを追加する.
		* @param	バッテリー駆動時のメッシュ方式
		* @check2014-3-6 
		*******************************************************************************/
		public int intBatteryDriveMeshSystem
		{
			// Zero maps to the START_UP_MESH item and any other value to MOTION_MESH; written back
			// as 0 or 1.
			get;
			set;
		}
		/******************************************************************************/
		/**
		* @プロパティを追加する.
		* @param	出力機能の切り替え
		* @check2014-3-6 
		*******************************************************************************/
		public int intOutputFunctionSwich
		{
			// Zero maps to the ERROR_OUTPUT item and any other value to ALARM_OUTPUT_TRANSIENT;
			// written back as 0 or 1.
			get;
			set;
		}
		/******************************************************************************/
		/**
		* @プロパティを追加する.
		* @param	温度オフセット
		* @check2014-3-6 
		*******************************************************************************/
		public string strTempOffset
		{
			// Range -99.9 to 99.9, checked only for the two TH1 types named in CellValidating; for
			// sensor types outside TH1 the row is read-only and gray.
			get;
			set;
		}
		/******************************************************************************/
		/**
		* @プロパティを追加する.
		* @param	湿度オフセット
		* @check2014-3-6 
		*******************************************************************************/
		public string strHumidOffset
		{
			get;
			set;
		}
	
		/******************************************************************************/
		/**
		* @プロパティを追加する.
		* @param	マスタ局のプロパティ
		* @check2014-3-6 
		*******************************************************************************/
		public bool boParent
		{
			// Master station flag: hides the operation and error terminal rows, switches the error
			// data list to four choices, and changes that row's default.
			get;
			set;
		}
		/******************************************************************************/
		/**
		* @プロパティを追加する.
		* @check2014-3-6 
		*******************************************************************************/
		public bool boSensorType
		{
			// Chooses between the sensor and legacy timeout rows and governs the send interval, IO
			// delay, unit operation and offset rows.
			get;
			set;
		}
		/******************************************************************************/
		/**
		* @プロパティを追加する.
		* @check2014-3-6 
		*******************************************************************************/
		public bool boMesh
		{
			// Mesh flag: controls the relay update period row and, for PL3, the battery mesh row.
			get;
			set;
		}
		/******************************************************************************/
		/**
		* @プロパティを追加する.
		* @check2014-3-6 
		*******************************************************************************/
		public bool boPulse
		{
			get;
			set;
		}

		#endregion

		#region コンストラクタ
		/******************************************************************************/
		/**
		* @fn IndividualSetting
		* @brief コンストラクタ.
		* @date 2012/07/01 for Wireless Monitor Ver.3.0
		*******************************************************************************/
		public IndividualSetting()
		{
			// InitializeComponent must run first, since SetResource and the row setup below use
			// the controls it creates.
			InitializeComponent();

			// Replaces the designer's fixed label and button texts with localized resource
			// strings.
			SetResource();

			//DataGridViewを行数で初期化
			dgvIndividual.Columns.Add("", "");
			// One row is added per enumRow member, so the enum order is the row order.
			dgvIndividual.Rows.Add(Enum.GetValues(typeof(enumRow)).Length);

			boPulse = false;
		}

		private void SetResource()
		{
			// Only texts the designer sets are replaced here; row headers are filled in Load.
			this.Text = ResourcesDat.Instance.GetResource("PERSONAL_SETTINGS");//個別設定
			lblParameter.Text = ResourcesDat.Instance.GetResource("SLAVE_STATION_NUMBER");//子局番号
			lblChildType.Text = ResourcesDat.Instance.GetResource("UNIT_TYPE");//ユニットタイプ
			btnCancel.Text = ResourcesDat.Instance.GetResource("CANCEL_STRING");//キャンセル
		}

		#endregion

		#region コントロール イベント

		/******************************************************************************/
		/**
		* @fn IndividualSetting_Load
		* @brief フォーム　ロードイベント.
		* @date 2012/07/01 for Wireless Monitor Ver.3.0
		*******************************************************************************/
		private void IndividualSetting_Load(object sender, EventArgs e)
		{
			//行ヘッダー
			dgvIndividual.Rows[(int)enumRow.EN_OPERATION].HeaderCell.Value = ResourcesDat.Instance.GetResource("BEHAVIOR");//動作
			// Every enumRow member gets a header, including rows hidden later, so changing
			// visibility never leaves a row without a label.
			dgvIndividual.Rows[(int)enumRow.EN_SEND_INTERVAL].HeaderCell.Value = ResourcesDat.Instance.GetResource("WIRELESS_TRANSMISSION_INTERVAL_MINSEC");//無線送信間隔(min:sec)
			dgvIndividual.Rows[(int)enumRow.EN_ERROR_TIMEOUT_SENSOR].HeaderCell.Value = ResourcesDat.Instance.GetResource("RADIO_TIME_OUT_PERIOD");//無線伝送タイムアウト時間(秒)
			dgvIndividual.Rows[(int)enumRow.EN_ERROR_TIMEOUT_LEGACY].HeaderCell.Value = ResourcesDat.Instance.GetResource("RADIO_TIME_OUT_PERIOD_SEC_POLLING");//無線伝送タイムアウト時間(秒:遅延なし監視)
			dgvIndividual.Rows[(int)enumRow.EN_ERROR_DATA].HeaderCell.Value = ResourcesDat.Instance.GetResource("ERROR_DATA");//エラー時データ
			dgvIndividual.Rows[(int)enumRow.EN_ERROR_OUTPUT].HeaderCell.Value = ResourcesDat.Instance.GetResource("THE_OUTPUT_OF_THE_ERROR_TERMINAL");//エラー端子の出力
			dgvIndividual.Rows[(int)enumRow.EN_OUTPUT_ELEC].HeaderCell.Value = ResourcesDat.Instance.GetResource("RADIO_OUTPUT_POWER");//無線出力電力
			dgvIndividual.Rows[(int)enumRow.EN_PARENT_SEND_INTERVAL].HeaderCell.Value = ResourcesDat.Instance.GetResource("MASTER_DATA_SEND_WAIT_TIME");//マスタ局データ送信待ち時間
			dgvIndividual.Rows[(int)enumRow.EN_DELAY_TIMER].HeaderCell.Value = ResourcesDat.Instance.GetResource("RELAY_INFO_UPDATE_INTERVAL");//中継情報更新周期
			dgvIndividual.Rows[(int)enumRow.EN_IO_DELAY].HeaderCell.Value = ResourcesDat.Instance.GetResource("SLAVE_INPUT_WATCHING_DELAY_TIME");//子局入力感視遅延時間
			dgvIndividual.Rows[(int)enumRow.EN_UNIT_OPERATE_SET].HeaderCell.Value = ResourcesDat.Instance.GetResource("UNIT_OPERATION_POINT");//ユニット動作設定
			dgvIndividual.Rows[(int)enumRow.EN_BATTERY_DRIVEMESH_SYSTEM].HeaderCell.Value = ResourcesDat.Instance.GetResource("BATTER_MESH_METHOD");//バッテリー駆動時メッシュ方式
			dgvIndividual.Rows[(int)enumRow.EN_OUTPUT_FUNCTION_SWICH].HeaderCell.Value = ResourcesDat.Instance.GetResource("OUTPUT_FUNC_SWITCH");//出力機能切り替え
			dgvIndividual.Rows[(int)enumRow.EN_TEMP_OFFSET].HeaderCell.Value = ResourcesDat.Instance.GetResource("TEMPERATURE_OFFSET");//温度オフセット
			dgvIndividual.Rows[(int)enumRow.EN_HUMID_OFFSET].HeaderCell.Value = ResourcesDat.Instance.GetResource("HUMIDITY_OFFSET");//湿度オフセット

			//行の高さとフォント
			foreach (int i in Enum.GetValues(typeof(enumRow)))
			{
				// 行の高さを15 等分する
				dgvIndividual.Rows[i].Height = dgvIndividual.ClientSize.Height / 15;
				// Every row starts at 14 pt; some combo rows are set back to 11 pt further down to
				// fit their longer item texts.
				dgvIndividual.Rows[i].DefaultCellStyle.Font = new Font(dgvIndividual.Font.Name, 14);
			}
			//行ヘッダーの文字サイズを小さくする
			dgvIndividual.RowHeadersDefaultCellStyle.Font = new Font(dgvIndividual.RowHeadersDefaultCellStyle.Font.FontFamily, 11);
			// Header width 240 plus cell width 239 is 479, just under the grid's designer width of
			// 481, so no horizontal scrollbar is needed.
			dgvIndividual.RowHeadersWidth = 240;
			dgvIndividual.Columns[0].Width = 239;

			//
			// 初期化処理
			//
			strSendInterval = (String.IsNullOrEmpty(strSendInterval)) ? "01.00" : strSendInterval;
			// Empty or null values get defaults here, before any cell is filled, so every cell
			// assigned below receives a non-empty string.
			strErrorTimeout = (String.IsNullOrEmpty(strErrorTimeout)) ? "0" : strErrorTimeout;
			
			// The master default comes from the four-item list built below and the non-master
			// default from the two-item list, so each default is always a valid combo item.
			if (boParent)
			{
				strErrorData = (String.IsNullOrEmpty(strErrorData)) ? ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD") : strErrorData;
			}
			else
			{
				strErrorData = (String.IsNullOrEmpty(strErrorData)) ? ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE") : strErrorData; //半角クリア
			}

			strErrorOutput = (String.IsNullOrEmpty(strErrorOutput)) ? ResourcesDat.Instance.GetResource("B_CONTACT") : strErrorOutput;  //ｂ接点
			strOutputElec = (String.IsNullOrEmpty(strOutputElec)) ? "10mW" : strOutputElec;
			strParentSendInterval = (String.IsNullOrEmpty(strParentSendInterval)) ? "01" : strParentSendInterval;
			strDelayTimer = (String.IsNullOrEmpty(strDelayTimer)) ? "1" : strDelayTimer;
			strIODelay = (String.IsNullOrEmpty(strIODelay)) ? "01" : strIODelay;
			// Maps each int property to the matching combo item text; for example
			// intUnitOperateSet 0 gives the SLAVE_STATION text and 5 gives the SLAVE_RELAY_STATION
			// text.
			strUnitOperateSet = (intUnitOperateSet == 0) ? ResourcesDat.Instance.GetResource("SLAVE_STATION") : ResourcesDat.Instance.GetResource("SLAVE_RELAY_STATION");//"子局"
			strBatteryDriveMeshSystem = (intBatteryDriveMeshSystem == 0) ? ResourcesDat.Instance.GetResource("START_UP_MESH") : ResourcesDat.Instance.GetResource("MOTION_MESH");//"起動メッシュ"
			strOutputFunctionSwich = (intOutputFunctionSwich == 0) ? ResourcesDat.Instance.GetResource("ERROR_OUTPUT") : ResourcesDat.Instance.GetResource("ALARM_OUTPUT_TRANSIENT");//"エラー出力"
			strTempOffset = (String.IsNullOrEmpty(strTempOffset)) ? "0" : strTempOffset; 
			strHumidOffset = (String.IsNullOrEmpty(strHumidOffset)) ? "0" : strHumidOffset; 

			// Type detection compares exact strings, so strChildType must equal the resource text;
			// a null strChildType leaves both flags false.
			if ((strChildType == m_strPL3_Router) || (strChildType == m_strPL3_EndDevice))
			{
				boPL3 = true;
			}
			if ((strChildType == strSN001_Router)
				|| (strChildType == strSN001_EndDevice)
				|| (strChildType == strSN001_RouterSystem)
				|| (strChildType == strSN001_EndDeviceSystem))
			{
				boTh1 = true;
			}

			//コンボボックスの場合
			//0.動作
			if (!boParent)
			{
				// For the master this row stays a plain text cell and is hidden, and strOperation
				// is neither written here nor read back.
				var operation = new DataGridViewComboBoxCell();
				operation.Items.AddRange(ResourcesDat.Instance.GetResource("NORMAL_STATION"), ResourcesDat.Instance.GetResource("RELAY_STATION"), ResourcesDat.Instance.GetResource("RESERVED_STATION"));
				// Each combo cell's Items must contain the value assigned later, because a
				// DataGridViewComboBoxCell reports a data error for a value outside its item list.
				dgvIndividual[0, (int)enumRow.EN_OPERATION] = operation;	//動作(正常局,中継局,予備局)
			}

			//4.行エラー時データ
			DataGridViewComboBoxCell errData = new DataGridViewComboBoxCell();
			// The master gets four choices, including the two mixed bit/word options; other
			// stations get only clear or hold.
			if (boParent)
			{
				errData.Items.AddRange
				(
					ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"), //半角クリア
					ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"), //半角保持
					ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD"), 
					ResourcesDat.Instance.GetResource("WORD_CLEAR_BIT_HOLD")
				);
			}
			else
			{
				errData.Items.AddRange(ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"), ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"));//半角クリア, 半角保持
			}
			dgvIndividual[0, (int)enumRow.EN_ERROR_DATA] = errData; //エラー時データ(ビット消去,保持)
			dgvIndividual.Rows[(int)enumRow.EN_ERROR_DATA].DefaultCellStyle.Font = new Font(dgvIndividual.Font.Name, 11);

			//5.行エラー端子
			if (!boParent)
			{
				// Without this combo box the master's error terminal row stays a text cell, which
				// is fine since the master never shows that row.
				DataGridViewComboBoxCell errOutput = new DataGridViewComboBoxCell();
				errOutput.Items.AddRange(ResourcesDat.Instance.GetResource("LIVE_SIGNAL"), ResourcesDat.Instance.GetResource("A_CONTACT"), ResourcesDat.Instance.GetResource("B_CONTACT"));//無電圧信号//a接点//b接点
				dgvIndividual[0, (int)enumRow.EN_ERROR_OUTPUT] = errOutput; //エラー時IO出力(無電圧信号,a接点,b接点)
			}

			//6.行無線出力電力
			DataGridViewComboBoxCell outElec = new DataGridViewComboBoxCell();
			// Fixed, untranslated power levels; the default "10mW" is the middle item.
			outElec.Items.AddRange("1mW", "10mW", "20mW");
			dgvIndividual[0, (int)enumRow.EN_OUTPUT_ELEC] = outElec; //無線出力電力
			dgvIndividual.Rows[(int)enumRow.EN_OUTPUT_ELEC].DefaultCellStyle.Font = new Font(dgvIndividual.Font.Name, 11);

			//10.行
			DataGridViewComboBoxCell operateSetting = new DataGridViewComboBoxCell();
			// The item order matches the int mapping: index 0 is SLAVE_STATION, so a stored 0
			// selects the first entry and the OK handler stores 0 for it.
			operateSetting.Items.AddRange(ResourcesDat.Instance.GetResource("SLAVE_STATION"), ResourcesDat.Instance.GetResource("SLAVE_RELAY_STATION"));
			dgvIndividual[0, (int)enumRow.EN_UNIT_OPERATE_SET] = operateSetting;  //ユニット動作設定
			dgvIndividual.Rows[(int)enumRow.EN_UNIT_OPERATE_SET].DefaultCellStyle.Font = new Font(dgvIndividual.Font.Name, 11);

			//11.行
			DataGridViewComboBoxCell batteryDriveMeshSystem = new DataGridViewComboBoxCell();
			// Index 0 is START_UP_MESH, matching intBatteryDriveMeshSystem 0.
			batteryDriveMeshSystem.Items.AddRange(ResourcesDat.Instance.GetResource("START_UP_MESH"), ResourcesDat.Instance.GetResource("MOTION_MESH"));
			dgvIndividual[0, (int)enumRow.EN_BATTERY_DRIVEMESH_SYSTEM] = batteryDriveMeshSystem;  //バッテリー駆動時メッシュ方式
			dgvIndividual.Rows[(int)enumRow.EN_BATTERY_DRIVEMESH_SYSTEM].DefaultCellStyle.Font = new Font(dgvIndividual.Font.Name, 11);

			//12行
			DataGridViewComboBoxCell outputFunctionSwich = new DataGridViewComboBoxCell();
			// Index 0 is ERROR_OUTPUT, matching intOutputFunctionSwich 0.
			outputFunctionSwich.Items.AddRange(ResourcesDat.Instance.GetResource("ERROR_OUTPUT"), ResourcesDat.Instance.GetResource("ALARM_OUTPUT_TRANSIENT"));
			dgvIndividual[0, (int)enumRow.EN_OUTPUT_FUNCTION_SWICH] = outputFunctionSwich;   //出力機能切り替え
			dgvIndividual.Rows[(int)enumRow.EN_OUTPUT_FUNCTION_SWICH].DefaultCellStyle.Font = new Font(dgvIndividual.Font.Name, 11);

			//表示/非表示
			dgvIndividual.Rows[(int)enumRow.EN_OPERATION].Visible = !boParent;
			// Send interval shows only for a sensor-type non-master; for example a legacy station
			// (boSensorType false) sees neither this row nor the sensor timeout row.
			dgvIndividual.Rows[(int)enumRow.EN_SEND_INTERVAL].Visible = (boSensorType && !boParent);
			dgvIndividual.Rows[(int)enumRow.EN_ERROR_TIMEOUT_SENSOR].Visible = (boSensorType && !boParent && !boPL3);
			// Legacy timeout shows for every non-sensor station, master included, since boParent
			// is not part of its condition.
			dgvIndividual.Rows[(int)enumRow.EN_ERROR_TIMEOUT_LEGACY].Visible = (!boSensorType);

			// TH1 stations hide every setting below except the relay update period, which depends
			// only on boMesh; the offset rows keep their default visibility in this branch.
			if (boTh1)
			{
				//中継情報更新周期
				dgvIndividual.Rows[(int)enumRow.EN_DELAY_TIMER].Visible = boMesh;
				//エラー時データ
				dgvIndividual.Rows[(int)enumRow.EN_ERROR_DATA].Visible = false;
				//エラー時端子の出力
				dgvIndividual.Rows[(int)enumRow.EN_ERROR_OUTPUT].Visible = false;
				//無線出力電力
				dgvIndividual.Rows[(int)enumRow.EN_OUTPUT_ELEC].Visible = false;
				//マスタ局データ送信時間
				dgvIndividual.Rows[(int)enumRow.EN_PARENT_SEND_INTERVAL].Visible = false;
				//子局入力監視遅延時間
				dgvIndividual.Rows[(int)enumRow.EN_IO_DELAY].Visible = false;
				//ユニット動作設定
				dgvIndividual.Rows[(int)enumRow.EN_UNIT_OPERATE_SET].Visible = false;
				//バッテリー駆動時メッシュ方式
				dgvIndividual.Rows[(int)enumRow.EN_BATTERY_DRIVEMESH_SYSTEM].Visible = false;
				//出力機能切り替え
				dgvIndividual.Rows[(int)enumRow.EN_OUTPUT_FUNCTION_SWICH].Visible = false;
			}
			else
			{
				//マスタ
				dgvIndividual.Rows[(int)enumRow.EN_PARENT_SEND_INTERVAL].Visible = (boSensorType && boParent);
				//中継情報更新周期
				dgvIndividual.Rows[(int)enumRow.EN_DELAY_TIMER].Visible = (boMesh && !boPL3);
				// The IO delay row needs a sensor-type non-master that is not PL3; for example a
				// PL3 end device with boSensorType true still hides it.
				dgvIndividual.Rows[(int)enumRow.EN_IO_DELAY].Visible = (boSensorType && !boParent && !boPL3);
				dgvIndividual.Rows[(int)enumRow.EN_UNIT_OPERATE_SET].Visible = boSensorType;
				//エラー端子の出力
				dgvIndividual.Rows[(int)enumRow.EN_ERROR_OUTPUT].Visible = !boParent;
				//バッテリー駆動時メッシュ方式
				dgvIndividual.Rows[(int)enumRow.EN_BATTERY_DRIVEMESH_SYSTEM].Visible = (boMesh && boPL3);
				// Only the PL3 router shows the output function switch; the PL3 end device and
				// every other type hide it.
				dgvIndividual.Rows[(int)enumRow.EN_OUTPUT_FUNCTION_SWICH].Visible = (strChildType == m_strPL3_Router);

				//温度オフセット
				if (boSensorType)
				{
					// Offsets are visible but locked for sensor types outside TH1 and PL3; the
					// gray selection color keeps the cell from looking editable when selected.
					dgvIndividual.Rows[(int)enumRow.EN_TEMP_OFFSET].Visible = (!boParent && !boPL3);
					dgvIndividual.Rows[(int)enumRow.EN_TEMP_OFFSET].ReadOnly = true;
					dgvIndividual[0, (int)enumRow.EN_TEMP_OFFSET].Style.BackColor = Color.LightGray;//グレー
					dgvIndividual[0, (int)enumRow.EN_TEMP_OFFSET].Style.SelectionBackColor = Color.LightGray;//グレー

					//湿度オフセット
					dgvIndividual.Rows[(int)enumRow.EN_HUMID_OFFSET].Visible = (!boParent && !boPL3);
					dgvIndividual.Rows[(int)enumRow.EN_HUMID_OFFSET].ReadOnly = true;
					dgvIndividual[0, (int)enumRow.EN_HUMID_OFFSET].Style.BackColor = Color.LightGray;//グレー
					dgvIndividual[0, (int)enumRow.EN_HUMID_OFFSET].Style.SelectionBackColor = Color.LightGray;//グレー
				}
				else
				{
					//温度オフセット
					dgvIndividual.Rows[(int)enumRow.EN_TEMP_OFFSET].Visible = false;
					//湿度オフセット
					dgvIndividual.Rows[(int)enumRow.EN_HUMID_OFFSET].Visible = false;
				}

			}


			//テキストボックスのデフォルト値を取得して表示する
			//子局名
			if (strChildType == null)
			{
				// A null type is shown as the master station name.
				txtChildType.Text = strMaster;//"マスタ局"
			}
			else
			{
				txtChildType.Text = strChildType;
			}

			//子局番号
			txtParameter.Text = strParameter;

			//1
			dgvIndividual[0, (int)enumRow.EN_SEND_INTERVAL].Value = strSendInterval;

			//2
			if (boSensorType)
			{
				// The timeout goes only into the row that is visible, matching the row btnOk_Click
				// reads back.
				dgvIndividual[0, (int)enumRow.EN_ERROR_TIMEOUT_SENSOR].Value = strErrorTimeout;
			}
			else
			{
				dgvIndividual[0, (int)enumRow.EN_ERROR_TIMEOUT_LEGACY].Value = strErrorTimeout;
			}

			//0
			if (!boParent)
			{
				// Skipped for the master because that row has no operation combo box and is
				// hidden.
				dgvIndividual[0, (int)enumRow.EN_OPERATION].Value = strOperation;
			}

			//4
			dgvIndividual[0, (int)enumRow.EN_ERROR_DATA].Value = strErrorData;

			//5
			dgvIndividual[0, (int)enumRow.EN_ERROR_OUTPUT].Value = strErrorOutput;

			//6
			dgvIndividual[0, (int)enumRow.EN_OUTPUT_ELEC].Value = strOutputElec;

			//7
			dgvIndividual[0, (int)enumRow.EN_PARENT_SEND_INTERVAL].Value = strParentSendInterval;

			//8
			dgvIndividual[0, (int)enumRow.EN_DELAY_TIMER].Value = strDelayTimer;

			//9
			dgvIndividual[0, (int)enumRow.EN_IO_DELAY].Value = strIODelay;

			//10
			dgvIndividual[0, (int)enumRow.EN_UNIT_OPERATE_SET].Value = strUnitOperateSet;

			//バッテリー駆動時メッシュ方式
			dgvIndividual[0, (int)enumRow.EN_BATTERY_DRIVEMESH_SYSTEM].Value = strBatteryDriveMeshSystem;

			//出力機能の切り替え
			dgvIndividual[0, (int)enumRow.EN_OUTPUT_FUNCTION_SWICH].Value = strOutputFunctionSwich;

			//温度オフセット
			dgvIndividual[0, (int)enumRow.EN_TEMP_OFFSET].Value = strTempOffset;

			//湿度オフセット
			dgvIndividual[0, (int)enumRow.EN_HUMID_OFFSET].Value = strHumidOffset;

			// Runs after the visibility block on purpose, so it overrides the earlier setting: a
			// PL3 end device hides the error terminal row even when it is not a master.
			if (boPL3 && (strChildType != m_strPL3_Router))
			{
				dgvIndividual.Rows[(int)enumRow.EN_ERROR_OUTPUT].Visible = false;
			}
		}


		/******************************************************************************/
		/**
		* @fn m_DataGridView_CellValidating
		* @brief セルデータ チェック処理イベント
		* @param	(in)	sender	未使用
		* @param	(in)	e		セル検証イベントデータ
		* @date 2012/07/01 for Wireless Monitor Ver.3.0
		*******************************************************************************/
		private void m_DataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Rows not listed here, such as the combo rows, error data and output power, are
			// accepted without checks; setting e.Cancel keeps focus in the cell until a valid
			// value is entered.
			switch (e.RowIndex)
			{
				//無線伝送タイムアウト時間(単位:秒遅延なし監視)(0～999.9)
				case (int)enumRow.EN_ERROR_TIMEOUT_LEGACY:
					try
					{
						// FormattedValue is the text the user typed; the parse and each check
						// below fail into the same MESSAGE_6 warning.
						string strTemp = e.FormattedValue.ToString();
						float fTemp = float.Parse(strTemp);
						// Besides the 0 to 999.9 range, any comma is rejected, because float.Parse
						// with default styles treats a comma as a thousands separator, e.g. "1,5"
						// could parse as 15.
						if ((fTemp < m_TimeOutMin) || (m_TimeOutMax < fTemp) || (-1 != strTemp.IndexOf(",")))
						{
							MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_6"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							e.Cancel = true;
						}
					}
					catch
					{
						MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_6"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						e.Cancel = true;
					}
					break;
				//無線伝送タイムアウト時間(単位:分秒)(0～250)
				case (int)enumRow.EN_ERROR_TIMEOUT_SENSOR:
					try
					{
						string strTemp = e.FormattedValue.ToString();
						// int.Parse rejects decimals, so "12.5" ends in the catch and gets the
						// same MESSAGE_26 warning as 251.
						int nTemp = int.Parse(strTemp);

						//2013-02-01 問題リスト[No.3076] 子局個別設定.無線伝送タイムアウト時間(秒)
						if ((nTemp < 0) || (250 < nTemp))
						{
							MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_26"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							e.Cancel = true;
						}
					}
					catch
					{
                        MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_26"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						e.Cancel = true;
					}
					break;
				//マスタ局データ送信待ち時間範囲チェック(0-60秒)
				case (int)enumRow.EN_PARENT_SEND_INTERVAL:
					try
					{
						string strTemp = e.FormattedValue.ToString();
						// Accepts 0 to 60 inclusive; "61" or "abc" both give MESSAGE_57.
						int nTemp = int.Parse(strTemp);
						if ((nTemp < 0) || (60 < nTemp))
						{
                            MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_57"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							e.Cancel = true;
						}
					}
					catch
					{

                        MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_57"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						e.Cancel = true;
					}
					break;

				//中継情報更新周期(1-600秒)
				case (int)enumRow.EN_DELAY_TIMER:
					try
					{
						string strTemp = e.FormattedValue.ToString();
						// The lower bound is 1, not 0: "0" is rejected with MESSAGE_56, and "600"
						// is the largest accepted value.
						int nTemp = int.Parse(strTemp);
						if ((nTemp < 1) || (600 < nTemp))
						{
                            MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_56"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							e.Cancel = true;
						}
					}
					catch
					{
                        MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_56"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						e.Cancel = true;
					}
					break;

				//無線送信間隔処理
				case (int)enumRow.EN_SEND_INTERVAL:
					{
						string strTemp = e.FormattedValue.ToString();
						// Returning here acts like break; e.Cancel stays false, so the cell is
						// accepted.
						if (bCheckMinute_Second(strTemp))
						{
							return;
						}
						else
						{
							//error
							MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_51"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							e.Cancel = true;

							return;
						}
					}

				//子局入力監視遅延時間
				case (int)enumRow.EN_IO_DELAY:
					// The text is read for every station type but checked only for R4ML below;
					// other types leave the switch with the value unchecked.
					string strDelay = e.FormattedValue.ToString();

					// Ver.3.5.1 動作テストエラー対応
					// 子局入力監視遅延時間
					// R4ML子局の場合
					if (strR4ML == strChildType)
					{
						// Accepts whole seconds 0 to 60; for example "60" passes and "61" gets
						// MESSAGE_43.
						if (bCheckSecond(strDelay))
						{
							return;
						}
						else
						{
							//2013-02-01 問題リスト[No.3094] 個別設定の子局入力監視遅延時間(秒)
							MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_43"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							e.Cancel = true;
							return;
						}
					}
					break;

				// Ver.3.5 温度オフセットを追加
				//温度オフセット (-99.9～99.9)
				case (int)enumRow.EN_TEMP_OFFSET:
					// Only the TH1 router and end device are range-checked; for other types,
					// including the TH1 system-info types, any text is accepted.
					if ((strChildType != null) && ((strSN001_Router == strChildType) || (strSN001_EndDevice == strChildType)))
					{
						try
						{
							string strTemp = e.FormattedValue.ToString();
							float fTemp = float.Parse(strTemp);
							// Both ends are inclusive: -99.9 and 99.9 pass, 100 or -100 raise
							// MESSAGE_18, and unparsable text reaches the same warning through the
							// catch.
							if ((fTemp < float.Parse("-99.9")) || (float.Parse("99.9") < fTemp))
							{
								MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_18"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								e.Cancel = true;
							}
						}
						catch
						{
							MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_18"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							e.Cancel = true;
						}
					}
					break;

				// Ver.3.5 湿度オフセットを追加
				//湿度オフセット (-99.9～99.9)
				case (int)enumRow.EN_HUMID_OFFSET:
					// Same type filter and range as the temperature offset, with MESSAGE_28 as its
					// warning.
					if ((strChildType != null) && ((strSN001_Router == strChildType) || (strSN001_EndDevice == strChildType)))
					{
						try
						{
							string strTemp = e.FormattedValue.ToString();
							float fTemp = float.Parse(strTemp);
							if ((fTemp < float.Parse("-99.9")) || (float.Parse("99.9") < fTemp))
							{
								MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_28"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								e.Cancel = true;
							}
						}
						catch
						{
							MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_28"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							e.Cancel = true;
						}
					}
					break;

			} // switch
		} // m_DataGridView_CellValidating




		//Add Start 2014-5-26
		//無線送信間隔(min:sec)
		private bool bCheckMinute_Second(string strTarget)
		{
			bool bResult = false;

			// Exactly one colon is required: "1:30:00" splits into three parts and "90" into one,
			// and both fail the length test below.
			string[] strTime = strTarget.Split(new string[] { ":" }, StringSplitOptions.None);

			int nMinute = 0;
			int nSecond = 0;
			int nTargetSec = 0;

			// TryParse allows leading and trailing white space and a sign, so " 1:30" passes this
			// step, while "-1:00" is stopped by the range test below.
			if (2 == strTime.Length && int.TryParse(strTime[0], out nMinute) && int.TryParse(strTime[1], out nSecond))
			{
				if (0 <= nSecond && nSecond < 60 && 0 <= nMinute && nMinute < 100)
				{
					// Worked example: "01:30" gives 30 + 1*60 = 90 seconds, accepted; "00:59"
					// gives 59, below the one-minute minimum, so it is rejected.
					nTargetSec = nSecond + (nMinute * 60);
					// Since minutes are below 100 and seconds below 60, the largest reachable
					// total is 99*60+59 = 5999, which is exactly the upper bound here.
					if (60 <= nTargetSec && nTargetSec <= 5999)
					{
						bResult = true;
					}
					else
					{
						bResult = false;
					}
				}
				else
				{
					bResult = false;
				}
			}
			else
			{
				bResult = false;
			}
			return bResult;
		}

		//エラー時データ保持時間(s)
		private bool bCheckMinute_Second2(string strTarget)
		{
			// Same parsing rules as bCheckMinute_Second, but the lower limit is 0, so "00:00" is
			// accepted here.
			bool bResult = false;

			string[] strTime = strTarget.Split(new string[] { ":" }, StringSplitOptions.None);

			int nMinute = 0;
			int nSecond = 0;
			int nTargetSec = 0;

			if (2 == strTime.Length && int.TryParse(strTime[0], out nMinute) && int.TryParse(strTime[1], out nSecond))
			{
				if (0 <= nSecond && nSecond < 60 && 0 <= nMinute && nMinute < 100)
				{
					nTargetSec = nSecond + (nMinute * 60);
					// Only the upper bound is tested; a zero total such as "00:00" returns true.
					if (nTargetSec <= 5999)
					{
						bResult = true;
					}
					else
					{
						bResult = false;
					}
				}
				else
				{
					bResult = false;
				}
			}
			else
			{
				bResult = false;
			}
			return bResult;
		}

		//子局入力監視遅延時間(s)
		private bool bCheckSecond(string strTarget)
		{
			int nSecond = 0;
			// Non-numeric text stops here: TryParse returns false, and bResult stays false.
			bool bResult = int.TryParse(strTarget, out nSecond);
			if (bResult)
			{
				// Inclusive range 0 to 60; for example "0" and "60" return true, while "-1" and
				// "61" return false.
				bResult = (0 <= nSecond) && (! (nSecond > 60));
			}
			return bResult;
		}
		//Add End 2014-5-26




		/******************************************************************************/
		/**
		* @fn btnOk_Click
		* @brief セルデータ確定ボタンクリックイベント
		* @param	(in)	sender	未使用
		* @param	(in)	e		未使用
		* @date 2012/07/01 for Wireless Monitor Ver.3.0
		*******************************************************************************/
		private void btnOk_Click(object sender, EventArgs e)
		{
			//動作
			if (!boParent)
			{
				// Runs before the form closes with DialogResult.OK from the button, so the caller
				// sees these values once ShowDialog returns OK.
				strOperation = dgvIndividual[0, (int)enumRow.EN_OPERATION].Value.ToString();
			}

			//無線送信間隔
			strSendInterval = dgvIndividual[0, (int)enumRow.EN_SEND_INTERVAL].Value.ToString();

			//無線伝送タイムアウト時間
			if (boSensorType)
			{
				// Reads the same timeout row that Load filled for this boSensorType value.
				strErrorTimeout = dgvIndividual[0, (int)enumRow.EN_ERROR_TIMEOUT_SENSOR].Value.ToString();
			}
			else
			{
				strErrorTimeout = dgvIndividual[0, (int)enumRow.EN_ERROR_TIMEOUT_LEGACY].Value.ToString();
			}

			//エラー時データ
			strErrorData = dgvIndividual[0, (int)enumRow.EN_ERROR_DATA].Value.ToString();

			//エラー出力
			strErrorOutput = dgvIndividual[0, (int)enumRow.EN_ERROR_OUTPUT].Value.ToString();

			//無線出力電力
			strOutputElec = dgvIndividual[0, (int)enumRow.EN_OUTPUT_ELEC].Value.ToString();

			//マスタ局データ送信待ち時間
			strParentSendInterval = dgvIndividual[0, (int)enumRow.EN_PARENT_SEND_INTERVAL].Value.ToString();

			//中継情報更新周期
			strDelayTimer = dgvIndividual[0, (int)enumRow.EN_DELAY_TIMER].Value.ToString();

			//子局入力監視遅延時間
			strIODelay = dgvIndividual[0, (int)enumRow.EN_IO_DELAY].Value.ToString();

			//ユニット動作設定の確定
			intUnitOperateSet = dgvIndividual[0, (int)enumRow.EN_UNIT_OPERATE_SET].Value.ToString() == ResourcesDat.Instance.GetResource("SLAVE_STATION") ? 0 : 1;//Add 2014-3-6	子局にする //子局中継局
	
			//バッテリー駆動時メッシュ方式の確定
			intBatteryDriveMeshSystem = dgvIndividual[0, (int)enumRow.EN_BATTERY_DRIVEMESH_SYSTEM].Value.ToString() == ResourcesDat.Instance.GetResource("START_UP_MESH")? 0 : 1;//Add 2013-3-6  

			//出力機能の切り替え
			intOutputFunctionSwich = dgvIndividual[0, (int)enumRow.EN_OUTPUT_FUNCTION_SWICH].Value.ToString() == ResourcesDat.Instance.GetResource("ERROR_OUTPUT")? 0 : 1;//Add 2014-3-6

			//温度オフセット
			strTempOffset = dgvIndividual[0, (int)enumRow.EN_TEMP_OFFSET].Value.ToString();

			//湿度オフセット
			strHumidOffset = dgvIndividual[0, (int)enumRow.EN_HUMID_OFFSET].Value.ToString();
		}
		#endregion //コントロール イベント

		#region 関数

		private void dgvIndividual_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Enters edit mode on any click and opens the combo list at once, so one click shows
			// the choices instead of two.
			try
			{
				//子局個別設定ダイアログの"09 ユニット動作設定"の右のリストボックスよりタイプを変更できない不具合の対応
				dgvIndividual.BeginEdit(true);
				DataGridViewComboBoxEditingControl combo = dgvIndividual.EditingControl as DataGridViewComboBoxEditingControl;
				// For a non-combo cell the cast returns null; the exception from setting
				// DroppedDown is caught below and ignored, so such a click just starts normal
				// editing.
				combo.DroppedDown = true;

			}
			catch
			{
			}
		}

		#endregion
	}
}
