/*
 * Loads a UTF-8 text file of key/value lines into a dictionary held by one shared instance, then
 * serves values by key and reports which keys from a fixed list the file lacks. Initialize stores
 * the path and calls ReadResources, which splits each line with SplitLine, takes the first field
 * as the key and the second as the value, and rebuilds the dictionary. GetResource and
 * ResourceCount read that dictionary, and CheckResourceKeys compares it with the built-in key
 * list. Until Initialize succeeds, the dictionary is the empty one made by the constructor, so
 * lookups return an empty string and every listed key counts as missing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SWL31_UT
{
    /// <summary>
    /// リソースキーの確認処理。
    /// </summary>
    internal class ResourcesDat
    {
        /// <summary>
        /// The static initializer creates this when the class is first used, and the private
        /// constructor keeps it the only instance; calling Initialize on it again replaces its
        /// contents.
        /// </summary>
        private static ResourcesDat m_MyInstance = new ResourcesDat();

        /// <summary>
        /// シングルトンインスタンスを取得します。
        /// </summary>
        public static ResourcesDat Instance
        {
            get
            {
                return m_MyInstance;
            }
        }

        /// <summary>
        /// 保持しているデータ数を取得します。
        /// </summary>
        public int ResourceCount
        {
            get
            {
                // Counts distinct keys, because a key repeated in the file overwrites its earlier
                // entry instead of adding a new one.
                return m_Resorces.Count;
            }
        }

        /// <summary>待機文字。</summary>
        private enum WaitChar
        {
            /// <summary>
            /// At the start of a field, the next character decides whether the field is quoted.
            /// </summary>
            None = 0,
            /// <summary>
            /// Inside an unquoted field, or just after a closing quote, the next comma ends the
            /// field.
            /// </summary>
            Comma,
            /// <summary>
            /// Inside a quoted field, commas are kept as text until the next double quote.
            /// </summary>
            DQuate
        }

        /// <summary>
        /// ファイルパス
        /// </summary>
        private string m_FilePath = string.Empty;

        /// <summary>
        /// リソースのディクショナリ
        /// </summary>
        private Dictionary<string, string> m_Resorces;

        /// <summary>
        /// 形式チェック用のリソースキーの定義。
        /// </summary>
        private readonly string[] ResourceKeys = new string[]
        {
            "A_CONTACT",
            "AD_EXPANSION_UNIT",
            "AD4_POINT_UNIT",
            "ADJUSTED_TO_THE_SLAVE_STATION",
            "ANALOG_CH_SETTING",
            "ANALOG_CH_SETTING_HARF_SIZE",
            "AVERAGE_METHOD",
            "AVERAGE_NUMBER_OF_TIMES",
            "AVERAGE_NUMBER_OF_TIMES_EQUAL",
            "B_CONTACT",
            "B_CONTACT",
            "BEHAVIOR",
            "BIT_CLEAR_WORD_HOLD",
            "BIT_CLEAR_WORD_HOLD",
            "BIT_INPUT",
            "BIT_INPUT_DEVICE_NUMBER",
            "BIT_NUMBER_INFORMATION",
            "BIT_OUTPUT",
            "BIT_OUTPUT_DEVICE_NUMBER",
            "BLANK",
            "CANCEL_STRING",
            "CHANGE_PERMISSION",
            "CLEAR_STRING",
            "CLEAR_STRING",
            "CLIENT_REQUEST_TRANSMISSION_INTERVAL",
            "CLOSE_STRING",
            "COMMON_SETTING",
            "COMMUNICATION_DEVICE_SETTINGS",
            "COMMUNICATION_ERROR_FLAG",
            "COMMUNICATION_TEST",
            "CONMMA_SEPARATED",
            "CONTENT",
            "COUNT_NUMBER_OF_DIGITS",
            "CPU_MONITORING_TIMER",
            "DATA_AT_THE_TIME_OF_ERROR",
            "DATA_AT_THE_TIME_OF_ERROR",
            "DECIMAL_NUM",
            "DEVICE_ALLOCATION",
            "DEVICE_ALLOCATION_DISPLAY",
            "DEVICE_ALLOCATION_DISPLAY_SCREEN",
            "DEVICE_NUMBER",
            "DEVICE_TYPE",
            "DIO16_POINT_UNIT",
            "END_STRING",
            "ETHERNET_SETTINGS",
            "ETHERNET_TIMEOUT_PERIOD",
            "EXPANSION",
            "EXPANSION_1",
            "EXPANSION_2",
            "EXPANSION_3",
            "EXPANSION_4",
            "EXPANSION_5",
            "EXPANSION_6",
            "EXPANSION_7",
            "EXPANSION_8",
            "EXPANSION_SET",
            "EXPANSION_STATION_SETTING",
            "EXPANSION_STRING",
            "GPS_EXISTENCE",
            "GROUP_NO",
            "HANDSET_NUMBER",
            "HEXADECIMAL",
            "HOLD_STRING",
            "HOLD_STRING_HALF_SIZE",
            "HUMIDITY",
            "HUMIDITY_DATA_OFFSET",
            "INITIAL_VALUE",
            "INPUT_RANGE",
            "INVALID_STRING",
            "IO_EXPANSION_UNIT_SWLEX_XY16",
            "IP_ADDRESS",
            "LIVE_SIGNAL",
            "MASTER_STATION",
            "MESH_STRING",
            "MESSAGE_1",
            "MESSAGE_2",
            "MESSAGE_3",
            "MESSAGE_4",
            "MESSAGE_5",
            "MESSAGE_6",
            "MESSAGE_7",
            "MESSAGE_8",
            "MESSAGE_9",
            "MESSAGE_10",
            "MESSAGE_11",
            "MESSAGE_12",
            "MESSAGE_13",
            "MESSAGE_14",
            "MESSAGE_14",
            "MESSAGE_15",
            "MESSAGE_16",
            "MESSAGE_17",
            "MESSAGE_18",
            "MESSAGE_19",
            "MESSAGE_20",
            "MESSAGE_21",
            "MESSAGE_22",
            "MESSAGE_23",
            "MESSAGE_24",
            "MESSAGE_25",
            "MESSAGE_26",
            "MESSAGE_27",
            "MESSAGE_28",
            "MESSAGE_29",
            "MESSAGE_30",
            "MESSAGE_31",
            "MESSAGE_32",
            "MESSAGE_33",
            "MESSAGE_34",
            "MESSAGE_35",
            "MESSAGE_36",
            "MESSAGE_37",
            "MESSAGE_38",
            "MESSAGE_39",
            "MESSAGE_40",
            "MESSAGE_41",
            "MESSAGE_42",
            "MESSAGE_43",
            "MESSAGE_44",
            "MESSAGE_45",
            "MESSAGE_46",
            "MESSAGE_47",
            "MESSAGE_48",
            "MESSAGE_49",
            "MESSAGE_50",
            "MESSAGE_51",
            "MESSAGE_52",
            "MESSAGE_53",
            "MESSAGE_54",
            "MESSAGE_55",
            "MINIMUM_INPUT_PULSE_WIDTH_HZ",
            "MINUTE_STRING",
            "MOVING_AVERAGE",
            "NETWORK_NUMBER",
            "NORMAL_STATION",
            "NUMBER_OF_TIMES_AVERAGE",
            "OFFSET3",
            "OFFSET4",
            "PARTNER_STATION_SETTING",
            "PC_NUMBER",
            "POLLING_COMMUNICATION_NO_PATH_INFORMATION",
            "POLLING_COMMUNICATION_WITH_ROUTE_INFORMATION",
            "PORT_NUMBER_DECIMAL",
            "PROTCOL_1E_FRAME",
            "PROTCOL_3E_FRAME",
            "PROTCOL_3E_FRAME_SERVER",
            "PROTOCOL_SELECTION",
            "PULSE_COUNT_1CH_HIGH",
            "PULSE_COUNT_1CH_LOW",
            "PULSE_COUNT_2CH_HIGH",
            "PULSE_COUNT_2CH_LOW",
            "PULSE_COUNT_SETTING",
            "PULSE_COUNT_SETTING",
            "PULSE_COUNT_VALUE_1CH_INTERNAL_RESET_CONTROL",
            "PULSE_COUNT_VALUE_2CH_INTERNAL_RESET_CONTROL",
            "RADIO_MASTER_STATION_SETTING",
            "RADIO_OUTPUT_POWER",
            "RADIO_TIME_OUT_PERIOD",
            "RADIO_TIME_OUT_PERIOD",
            "RADIO_TIME_OUT_PERIOD_MINUTE",
            "READ_FROM_THE_FILE",
            "READ_FROM_THE_RADIO",
            "READ_SELECTION",
            "RELAY_1",
            "RELAY_2",
            "RELAY_3",
            "RELAY_4",
            "RELAY_5",
            "RELAY_NUMBER_OF_STAGES",
            "RELAY_ONLY_STATION",
            "RELAY_STATION",
            "REQUEST_DESTINATION_IO_CODE",
            "REQUEST_DESTINATION_UNIT_NUMBER",
            "RESERVATION_SETTING",
            "RESERVED_STATION",
            "RESET_STRING",
            "ROUTE_INFORMATION_DECIMAL",
            "ROUTING",
            "SAMPLING",
            "SAMPLING_HARF_SIZE",
            "SECOND_STRING",
            "SELECTED_FREQUENCY",
            "SEQUENCER_LINK_SET",
            "SERIAL_STRING",
            "SERVER_FUNCTION",
            "SETTING_INITIALIZATION",
            "SLAVE",
            "SLAVE_STATION",
            "SLAVE_STATION_1",
            "SLAVE_STATION_2",
            "SLAVE_STATION_N",
            "SLAVE_STATION_NUMBER",
            "SLAVE_STATION_ROUTING",
            "START_NUMBER",
            "SUBNET_MASK",
            "SWL90_R4ML_SLAVE_RELAY_STATION",
            "SWL90_TH1_RELAY_STATION",
            "SWL90_TH1_RELAY_STATION_SYS_INFO",
            "SWL90_TH1_SLAVE",
            "SWL90_TH1_SLAVE_RELAY_STATION",
            "SWL90_TH1_SLAVE_STATION_SYS_INFO",
            "SWL90_TH1E_SLAVE",
            "SWL90_UTILITY",
            "SWL90_UTILITY_VERSION",
            "SYSTEM_AREA",
            "SYSTEM_AREA_READ_DECIMAL",
            "SYSTEM_AREA_WRITE_DECIMAL",
            "TEMPERATURE",
            "TEMPERATURE_DATA_OFFSET",
            "THE_CONNECTION_PORT",
            "THE_MAXIMUM_NUMBER_OF_RELAY",
            "THE_OUTPUT_OF_THE_ERROR_TERMINAL",
            "THE_OUTPUT_OF_THE_ERROR_TERMINAL",
            "TIME_AVERAGE",
            "TIME_OUT_FLAG",
            "TRANSIENT_COMMUNICATION_NO_PATH_INFORMATION",
            "TRANSIENT_COMMUNICATION_WITH_ROUTE INFORMATION",
            "TRANSMISSION_CYCLE_MS",
            "TREE_STRING",
            "UNIT_ID",
            "UNIT_KIND",
            "UNIT_NAME",
            "UNIT_TYPE",
            "UNREGISTERED",
            "UNUSED",
            "USER_RANGE1",
            "USER_RANGE2",
            "USING_STATIONS",
            "VALID_STRING",
            "WIRELESS_COMMUNICATION_CONFIGURATION",
            "WIRELESS_COMMUNICATION_TOPOLOGY",
            "WIRELESS_TRANSMISSION_INTERVAL",
            "WORD_CLEAR_BIT_HOLD",
            "WORD_CLEAR_BIT_HOLD",
            "WORD_INPUT",
            "WORD_INPUT_DEVICE_NUMBER",
            "WORD_NUMBER_INFORMATION",
            "WORD_OUTPUT",
            "WORD_OUTPUT_DEVICE_NUMBER",
            "WRITE_SELECTION",
            "WRITE_TIME",
            "WRITE_TO_FILE",
            "WRITE_TO_THE_RADIO",
        };

        /// <summary>
        /// 外部から new しないように private のコンストラクタのみ使用。
        /// </summary>
        private ResourcesDat()
        {
            // Starting empty lets GetResource and CheckResourceKeys run before any file is loaded.
            m_Resorces = new Dictionary<string, string>();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool Initialize(string filePath)
        {
            bool ret = false;
            // Any exception from storing the path or reading the file makes the result false
            // instead of reaching the caller.
            try
            {
                m_FilePath = filePath;
                ret = ReadResources();
            }
            catch (Exception)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// キーを設定して値を取得します。
        /// 値がない場合は "" が返却されます。
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetResource(string key)
        {
            string value = string.Empty;
            // When the key is absent, TryGetValue leaves value null, and the next line turns that
            // into an empty string. A null key makes the dictionary throw ArgumentNullException,
            // which is not caught here.
            m_Resorces.TryGetValue(key, out value);

            return value ?? string.Empty;
        }

        /// <summary>
        /// リソースを読み込みます。
        /// </summary>
        /// <returns></returns>
        private bool ReadResources()
        {
            // If the file is missing or unreadable, ReadAllLines throws before the dictionary is
            // replaced, so the previous contents stay and false is returned. An exception raised
            // inside the loop would instead leave a partly filled new dictionary.
            try
            {
                // ファイル読み込み
                string[] lines = System.IO.File.ReadAllLines(m_FilePath, System.Text.Encoding.UTF8);

                // ディクショナリ初期化
                m_Resorces = new Dictionary<string, string>();

                // 行解析
                string key, value;
                string[] values;
                // Each line is parsed on its own, and any fields after the second are ignored.
                foreach (var line in lines)
                {
                    // 初期化
                    key = string.Empty;
                    value = string.Empty;

                    // 分割
                    values = SplitLine(line);

                    // データがなければ次の行へ
                    if (values.Length == 0 || values[0].Length == 0)
                    {
                        // Blank lines and lines whose first field is empty, such as ",value", are
                        // skipped.
                        continue;
                    }

                    // 値を設定
                    key = values[0];
                    // A line with only a key, such as "KEY", stores an empty string as its value;
                    // "KEY," does the same, because SplitLine returns an empty second field.
                    if (values.Length > 1)
                    {
                        // The two-character sequences backslash-r and backslash-n written in the
                        // file become real carriage return and line feed characters, so A\nB in
                        // the file yields a value on two lines.
                        value = values[1];
                        // 両端の " を削除
                        value = value.TrimStart('"').TrimEnd('"');

                        // 改行コードを置換(混在しないように最初に実施)
                        value = value.Replace("\\r", "\r").Replace("\\n", "\n");
                    }

                    // ディクショナリに登録
                    if (m_Resorces.TryGetValue(key, out string tmp))
                    {
                        // A key seen again is shown in a message box, and the later line's value
                        // replaces the earlier one.
                        MessageBox.Show(key);
                        m_Resorces[key] = value;
                    }
                    else
                    {
                        m_Resorces.Add(key, value);
                    }
                }
            }
            catch (Exception)
            {
                // The exception is not passed on; Initialize returns this false to its caller.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 行解析（""の中はカンマにならない）
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        private string[] SplitLine(string line)
        {
            // An empty line gives no fields, which ReadResources treats as nothing to register.
            if (line.Length == 0) return new string[0];

            List<string> ret = new List<string>();

            // This state is kept per field and goes back to None after each separating comma.
            WaitChar waitChar = WaitChar.None;
            string data = "";

            // Trace of KEY,"a,b": K sets Comma and is appended, then E and Y are appended, and the
            // comma ends "KEY". The opening quote sets DQuate and is dropped, a, the comma and b
            // are appended as text, and the closing quote sets Comma and is dropped, giving
            // ["KEY", "a,b"]. Double quotes are never copied into a field.
            foreach (char c in line)
            {
                // 閉じる " でカンマ待ちに戻す
                if (waitChar == WaitChar.DQuate && c == '"') waitChar = WaitChar.Comma;

                // カンマで区切る
                if (waitChar == WaitChar.Comma && c == ',')
                {
                    waitChar = WaitChar.None;
                    ret.Add(data);
                    data = "";
                }
                else
                {
                    // 項目の先頭文字で待機文字を決める
                    if (waitChar == WaitChar.None) waitChar = c == '"' ? WaitChar.DQuate : WaitChar.Comma;

                    // 連結
                    if (c != '"') data += c;
                }
            }

            // The last field is added even when it is empty, so a trailing comma yields an extra
            // empty field.
            ret.Add(data);

            return ret.ToArray();
        }

        /// <summary>
        /// リソースデータの形式が問題ないことを確認します。
        /// </summary>
        /// <returns>true:成功  false:失敗</returns>
        public bool CheckResourceKeys(ref List<string> notFoundKeys)
        {
            // The ref argument is replaced with a new list, so anything the caller passed in is
            // discarded.
            notFoundKeys = new List<string>();

            // Missing keys are collected in the order of ResourceKeys; keys in the file that are
            // not on this list are not checked.
            foreach (var key in ResourceKeys)
            {
                if (!m_Resorces.ContainsKey(key))
                {
                    notFoundKeys.Add(key);
                }
            }

            // True only when every listed key was found in the loaded file.
            return (notFoundKeys.Count == 0);
        }
    }
}
