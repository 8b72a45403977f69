/*
 * Declares the enumerations nested in Form1 that map grid rows, read/write access kinds and
 * error-record fields to integer indexes. enumRow and enumSC02 number their members from zero and
 * end with a count member. DataGridViewRowEnum fixes its row numbers explicitly.
 * ENUM_SIZE_ERROR_RECORD borrows its values from ENUM_PARAMETER.
 */
using System.Windows.Forms;
using System.Security.Cryptography;
using SWL31_UT;

namespace SWL90_UT3
{
    public partial class Form1 : Form
    {
        enum enumBitWord
        {
            EN_BIT_READ = 0,
            EN_BIT_WRITE,
            EN_WORD_READ,
            EN_WORD_WRITE,
        }
        /// <summary>
        /// Members number implicitly from 0, so each row index is its position in this list.
        /// Inserting a member shifts every later value; for example, EN_SERIAL is 6.
        /// </summary>
        enum enumRow
        {
            EN_WRITE_SELECT = 0,    //書き込みチェックボタン
            EN_READ_SELECT,         //読み出しチェックボタン
            EN_VERIFY_SELECT,       //照合チェックボタン

            EN_RESET,               //リセットボタン
            EN_COMM_TEST,           //通信テストボタン
            EN_PARAMETER,           //個別設定ボタン

            EN_SERIAL,              //シリアルNo
            EN_SENSORNAME,          //センサ名称
            EN_MAKERID,             //メーカーID
            EN_UNIT_TYPE,           //機種名
            EN_INDIVIDUAL_SET,      //個体設定
            EN_OPRATION,            //動作設定
            EN_BIT_NUMBER,          //接点数Bit
            EN_WORD_NUMBER,         //接点数Word

            EN_BIT_INPUT_ADDRESS,   //Hbit入力アドレス

            EN_BIT_OUTPUT_ADDRESS,  //Hbit出力アドレス

            EN_WORD_INPUT_ADDRESS,  //Hレジ入力アドレス
            EN_WORD_OUTPUT_ADDRESS, //Hレジ出力アドレス
            EN_OUTPUT_ELEC,         //故障出力タイミング
            EN_ERROR_DATA,          //異常時送信データ
            EN_ERROR_OUTPUT,        //異常時出力状態
            EN_ERROR_TIMEOUT,       //受信タイムアウト

            EN_ERROR_TIME2OUT,
            EN_ETHER_NET,           //イーサネットモード
            EN_ROOT_SET,            //ルート切り替え
            EN_PURSE_COUNT,         //パルスカウント
            EN_DEVICE_LAYOUT,       //品品構成
            EN_GPS_SET,             //GPS機能設定 20130318
            EN_INC_NUMBER,          //シリアル番号加算 20130710

            EN_SEND_INTERVAL,       //20131029 add 送信間隔設定
            EN_TEMP_OFFSET,         //温度補正値設定
            EN_HUMID_OFFSET,        //湿度補正値設定
            EN_OFFSET3,             //補正値３（補正してません）
            EN_OFFSET4,             //補正値４（補正してません）

            EN_IO_DELAY,            //20130805 I/O遅延設定
            EN_WRITTEN_TIME,

            /// <summary>
            /// Must stay last so its value, 36, equals the number of rows declared above it.
            /// </summary>
            EN_ROW_COUNT,
        }
        /// <summary>
        /// The six items take 0 to 5, so EN_SC02_NUM is 6 and works as the item count; it must
        /// remain last.
        /// </summary>
        enum enumSC02
        {
            EN_Lv_T = 0,
            EN_Lv_n,
    	    EN_Sn_A,
            EN_Ti_U,

            EN_Sn_T,
            EN_Sn_n,

            EN_SC02_NUM
        }
        /// <summary>
        /// CSVの項目を読み書きするグリッドの行番号
        /// </summary>
        enum DataGridViewRowEnum
        {
            /// <summary>
            /// These fixed numbers equal enumRow's 6 = EN_SERIAL, 7 = EN_SENSORNAME, 8 = EN_MAKERID
            /// and 9 = EN_UNIT_TYPE, but they do not move if enumRow is reordered.
            /// </summary>
            ENUM_FTID = 6,                  //シリアルNo
            ENUM_SENSOR_NAME = 7,           //センサ名称
            ENUM_ENTRY = 8,                 //ユニットID
            /// <summary>
            /// Shares the value 8 with ENUM_ENTRY, so the two compare equal, cannot both be case
            /// labels in one switch, and ToString of 8 may give either name.
            /// </summary>
            ENUM_ERROR1SYSTEM_NAME = 8,     //ユニットID（異常記録）
            ENUM_SENSOR_NO = 9,             //機種名
        }
        /// <summary>
        /// 異常記録ブロックの1件目（P201）の項目
        /// </summary>
        enum ENUM_SIZE_ERROR_RECORD
        {
            /// <summary>
            /// Each member takes the numeric value of its ENUM_PARAMETER counterpart, so
            /// renumbering ENUM_PARAMETER changes these values too.
            /// </summary>
            ENUM_1ER_TITLE = ENUM_PARAMETER.ENUM_P201_Unid,
            ENUM_1ER_ADDRESS = ENUM_PARAMETER.ENUM_P201_id1,
            ENUM_1ER_GROUP = ENUM_PARAMETER.ENUM_P201_id2,
            ENUM_1ER_BITDATA = ENUM_PARAMETER.ENUM_P201_b,
            ENUM_1ER_WORDDATA = ENUM_PARAMETER.ENUM_P201_d,
            ENUM_1ER_OPERATION = ENUM_PARAMETER.ENUM_P201_C,
            ENUM_1ER_REMOTE01 = ENUM_PARAMETER.ENUM_P201_HoP1,
            ENUM_1ER_REMOTE02 = ENUM_PARAMETER.ENUM_P201_HoP2,
            ENUM_1ER_REMOTE03 = ENUM_PARAMETER.ENUM_P201_HoP3,
            ENUM_1ER_REMOTE04 = ENUM_PARAMETER.ENUM_P201_HoP4,
            ENUM_1ER_REMOTE05 = ENUM_PARAMETER.ENUM_P201_HoP5,
            ENUM_1ER_RESERVED = ENUM_PARAMETER.ENUM_P201_r,
            ENUM_1ER_AMOUNT = ENUM_PARAMETER.ENUM_P201_rT,
            ENUM_1ER_TRANS_INTERVAL = ENUM_PARAMETER.ENUM_P201SA,
            ENUM_1ER_SENSOR_NO = ENUM_PARAMETER.ENUM_P201TP,
            ENUM_1ER_OFFSET1 = ENUM_PARAMETER.ENUM_P201oF1,
            ENUM_1ER_OFFSET2 = ENUM_PARAMETER.ENUM_P201oF2,
            ENUM_1ER_OFFSET3 = ENUM_PARAMETER.ENUM_P201oF3,
            ENUM_1ER_OFFSET4 = ENUM_PARAMETER.ENUM_P201oF4,
            ENUM_1ER_TIMEOUT = ENUM_PARAMETER.ENUM_P201_ET,
        }
    }
}
