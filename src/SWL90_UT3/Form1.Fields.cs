/*
 * Holds the state that the rest of the partial Form1 class shares. It has fixed row positions in a
 * settings grid, size limits for bit and word totals, the CSV header and timestamp format, and
 * per-device arrays of values and control references. No field has an initializer, so every array,
 * list and control reference starts null and every flag starts false. Each one must be assigned
 * before it is read, and arrays that are meant to line up index by index must be allocated with
 * matching bounds.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SWL90_UT3
{
    public partial class Form1 : Form
    {
        #region const
        /// <summary>個別設定の行番号</summary>
        private const int m_iRowIndividualSet = 10;
        /// <summary>動作設定の行番号</summary>
        private const int m_iRowOperation = 11;
        /// <summary>ビット入力アドレスの行番号</summary>
        private const int m_iRowBitInputAddress = 14;
        /// <summary>ビット出力アドレスの行番号</summary>
        private const int m_iRowBitOutputAddress = 15;
        /// <summary>ワード出力アドレスの行番号</summary>
        private const int m_iRowWordOutputAddress = 17;
        /// <summary>受信タイムアウトの行番号</summary>
        private const int m_iRowErrorTimeout = 21;
        /// <summary>受信タイムアウト（分）の行番号</summary>
        private const int m_iRowError2Timeout = 22;
        /// <summary>イーサネット設定の行番号</summary>
        private const int m_iRowEtherNet = 23;
        /// <summary>ルート設定の行番号</summary>
        private const int m_iRowRootSet = 24;
        /// <summary>機器構成の行番号</summary>
        private const int m_iRowDeviceLayout = 26;
        /// <summary>GPS機能設定の行番号</summary>
        private const int m_iRowGPS_Set = 27;
        /// <summary>送信間隔設定の行番号</summary>
        private const int m_iRowSendInterval = 29;
        /// <summary>補正値３の行番号</summary>
        private const int m_iRowOffset3 = 32;
        /// <summary>補正値４の行番号</summary>
        private const int m_iRowOffset4 = 33;
        /// <summary>書込み日時の行番号</summary>
        private const int m_iRowWrittenTimer = 35;
        /// <summary>行数</summary>
        private const int m_iRowNumber = 36;

        // 入力チェック用の行番号
        private const int m_iRowFrequencyChannel = 5;
        /// <summary>
        /// The input-check rows 5, 6, 8 and 9 sit above m_iRowIndividualSet at 10 in the same row
        /// numbering, and row 7 has no constant. Each row number is a plain literal, so moving a
        /// row in the grid means editing its constant by hand. All row constants, 5 to 35, stay
        /// below m_iRowNumber at 36.
        /// </summary>
        private const int m_iRowDeviceAddress = 6;
        private const int m_iRowNetworkNumber = 8;
        private const int m_iRowServiceType = 9;

        /// <summary>親機＋子機の列数</summary>
        private const int m_iMaxChildNumber = 65;
        /// <summary>ビット総数の上限：子機64台 ×（基本16点 ＋ DIO16点ユニット16点 × 増設8台）</summary>
        private const int m_iMaxBitNumber = 64 * (16 + 16 * 8);
        /// <summary>ワード総数の上限（子機のEEPブロックのバイト数）</summary>
        private const int m_iMaxWordNumber = 64;
        /// <summary>受信タイムアウトの上限</summary>
        private const float m_TimeOutMax = 999.9f;

        /// <summary>CSVファイルの1行目（MD5値で上書きされる33文字）</summary>
        private const string m_strFileHeader = "\"00000000000000000000000000000000";
        /// <summary>CSVファイル末尾のタイムスタンプ書式</summary>
        private const string m_strTimeStampFormatString = "yyyy/MM/dd HH:mm:ss";
        #endregion

        #region field
        /// <summary>
        /// These strings start null. Concatenating a null string yields an empty part, but calling
        /// a member such as Length on one throws NullReferenceException.
        /// </summary>
        private string m_TitleString;
        private string m_DialogCommonTitle;
        private string m_strLegacyType;
        private string m_strLegacyType2;
        private string m_strSensorType;
        private string m_strSensorType2;
        /// <summary>
        /// Array fields here declare only their element type and rank. Their lengths are fixed when
        /// they are created, and an index at or past that length throws IndexOutOfRangeException.
        /// </summary>
        private string[] m_strParameterList;
        private string[] strTypeSelection;
        private string[] m_sPortNames;

        /// <summary>
        /// The radio-button grid, the selection flags and the index table are three separate
        /// two-dimensional arrays. A pair of indexes is only valid across all three if they are
        /// allocated with the same bounds.
        /// </summary>
        private RadioButton[,] m_radioButtonArray;
        private bool[,] m_bSelectedDevice;
        private int[,] m_radioButtonIndex;

        private string[,] m_strSelfIPAddress;
        private string[,] m_strSubnetMask;
        private string[] m_strSelfPortNumber;
        private string[] m_strProtocol;
        private string[,] m_strPartnerIPAddress;
        private string[] m_strPartnerPortNumber;
        private string[] m_strNetworkNumber;
        private string[] m_strPCNumber;
        private string[] m_strRequestIONumber;
        private string[] m_strRequestUnitNumber;
        private string[] m_strCPUManageTimer;
        private string[] m_strEthernetTimeOut;
        private string[] m_strBitInputKind;
        private string[] m_strBitInputNo;
        private string[] m_strBitOutputKind;
        private string[] m_strBitOutputNo;
        private string[] m_strWordInputKind;
        private string[] m_strWordInputNo;
        private string[] m_strWordOutputKind;
        private string[] m_strWordOutputNo;
        private string[] m_strRouteOutputKind;
        private string[] m_strRouteOutputNo;
        private string[] m_strSystemRegionOutputKind;
        private string[] m_strSystemRegionOutputNo;
        private string[] m_strSystemRegionInputKind;
        private string[] m_strSystemRegionInputNo;

        private string[,] m_strRelayNumber;
        /// <summary>
        /// m_strRelay15Number has three dimensions while m_strRelayNumber has two, so the two
        /// cannot share index code. Each rectangular array needs exactly as many indexes as its
        /// rank.
        /// </summary>
        private string[,,] m_strRelay15Number;
        private bool[,] m_bEnablePurseCount;
        private string[,] m_strConfigPurseCount;
        private string[,] m_strCountColumn;
        private string[,] m_strInitialValue;
        private string[,] m_strCountColumn2;
        private string[,] m_strInitialValue2;
        private string[,,] m_strPulseWidth;
        private string[,] m_strCountColumn3;
        private string[,] m_strInitialValue3;

        private ComboBox[] m_ComboBoxGroupNumber;
        private ComboBox[] m_ComboBoxCommunicationSpeed;
        private ComboBox[] m_ComboBoxUsedFreqCh;
        private ComboBox[] m_ComboBoxFreqGroup;
        private Label[,] m_LabelUsedFreq;
        private ComboBox[,] m_ComboBoxUsedFreq;
        private NumericUpDown[] m_NumericUpDownFreqGroup;
        private Label[] m_LabelChildNum;
        private ComboBox[] m_ComboBoxMode;
        private ComboBox[] m_ComboBoxMaxRelay;
        private ComboBox[] m_ComboBoxPort;
        private Label[] m_LabelSendRetry;
        private NumericUpDown[] m_NumericUpDownSendRetry;
        private CheckBox[] m_checkBoxEncryption;
        private Label[] m_LabelEncryptionKey;
        private NumericUpDown[] m_NumericUpDownEncryptionKey;
        private CheckBox[] m_CheckBoxReplyEnable;
        private decimal[] m_dCommunicationPeriod;
        private decimal[] m_dCommunicationIntervalMinute;
        private decimal[] m_dCommunicationIntervalSecond;
        private bool[] m_bClientServer;
        private Label[] m_LabelDelayTimer;
        private NumericUpDown[] m_NumericUpDownDelayTimer;
        private Label[,] m_LabelParentSendInterval;
        private NumericUpDown[,] m_NumericUpDownParentSendInterval;
        private string[,] m_strIncreaseNumber;
        /// <summary>
        /// m_strIncreaseDetail has four dimensions and m_strADSetting has five. GetLength(d)
        /// returns the bound of dimension d, counted from 0, and should be used instead of Length,
        /// which gives the product of all bounds.
        /// </summary>
        private string[,,,] m_strIncreaseDetail;
        private string[,,,,] m_strADSetting;
        /// <summary>
        /// The totals in m_iTotalBitNumber and m_iTotalWordNumber have upper limits in the
        /// constants above. The bit limit is 64 × (16 + 16 × 8) = 64 × 144 = 9216, and the word
        /// limit is 64.
        /// </summary>
        private int[,] m_iBitNumber;
        private int[,] m_iWordNumber;
        private int[] m_iTotalBitNumber;
        private int[] m_iTotalWordNumber;
        /// <summary>
        /// These ushort arrays share name stems with ENUM_PARAMETER members such as ENUM_P198 at 49
        /// and ENUM_P398 at 1331. A ushort holds 0 to 65535, so storing an int here needs an
        /// explicit cast, and in an unchecked context a value outside that range wraps.
        /// </summary>
        private ushort[,] m_usP121_Ad;
        private ushort[] m_usP198;
        private ushort[,] m_usP199;
        private ushort[,] m_usP2nn_rT;
        private ushort[] m_usP398;
        private Label[] m_labelSystemType;
        private ComboBox[] m_comboBoxSystemType;
        private Label[] m_labelRetryCount;
        private NumericUpDown[] m_numericUpDownRetryCount;
        private Label[] m_labelConnectCount;
        private NumericUpDown[] m_numericUpDownConnectCount;
        private Label[] m_labelChildTemparatureOffset;
        private NumericUpDown[] m_numericUpDownTemparatureOffset;
        private Label[] m_labelChildHumidityOffset;
        private NumericUpDown[] m_numericUpDownHumidityOffset;
        private Label[] m_labelRouterTemparatureOffset;
        private NumericUpDown[] m_numericUpDownRouterTemparatureOffset;
        private Label[] m_labelRouterHumidityOffset;
        private NumericUpDown[] m_numericUpDownRouterHumidityOffset;
        private Label[] m_labelCommToporogy;
        /// <summary>
        /// m_usSC02 is a three-dimensional ushort array. Its stem matches the six ENUM_SC02
        /// members, which take 1549 to 1554.
        /// </summary>
        private ushort[,,] m_usSC02;
        /// <summary>
        /// Each List&lt;List&lt;int&gt;&gt; is jagged, so its inner lists grow on their own and can
        /// differ in length, unlike the rectangular arrays above. Both the outer list and every
        /// inner list must be created before Add is called.
        /// </summary>
        private List<List<int>> lstUnitOperateSet;
        private List<List<int>> lstBatteryDriveMeshSystem;
        private List<List<int>> lstOutputFunctionSwich;
        private string m_strTemporary;
        private string m_strUserFile;
        private string m_strOperation;

        /// <summary>未保存の変更あり</summary>
        private bool m_bAppCommited;
        /// <summary>書込みエラーを表示済み</summary>
        private bool m_bWriteCancelled;
        /// <summary>最後に保存したファイルのMD5値</summary>
        private byte[] m_bHash;

        /// <summary>機器構成ウィンドウ（開いていないときnull）</summary>
        private DeviceLayout dlgDeviceLayout;
        /// <summary>
        /// The DataGridView creates its editing controls itself. This field starts null and holds
        /// whichever editing control was last assigned to it.
        /// </summary>
        private DataGridViewComboBoxEditingControl dataGridViewComboBox;
        /// <summary>
        /// The type is written as System.Windows.Forms.Timer so that the name stays unambiguous if
        /// System.Threading or System.Timers is ever imported, since both of those also define a
        /// Timer.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        #endregion
    }
}
