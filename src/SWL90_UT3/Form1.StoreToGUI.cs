/*
 * Copies one parsed parameter record into the form's per-tab state: grid cells, combo boxes,
 * numeric controls and a set of parallel arrays, all indexed first by iTabIndex. The record's
 * values start at stArrayData[1]; element 0 is never read. A switch on enu either stores the value
 * at once or records a grid row in iRowPos, and a shared loop after the switch fills that row, one
 * column per child. Parameters with no case of their own are decoded by arithmetic on their
 * position in two enum ranges, which gives a column and an item number. Because the ENUM_P102_id2
 * and ENUM_P201_id2 cases append to a cell, their id1 partner must be stored first for the cell to
 * hold both parts.
 */
using System;
using System.Windows.Forms;

namespace SWL90_UT3
{

    public partial class Form1
    {


    #region PRIVATE_METHOD

        /// <summary>
        /// Stores one record for tab iTabIndex. Single-value cases read stArrayData[1] with no
        /// length check, so the array needs at least two elements for them. Most per-child loops
        /// check the length and stop at the end of the array. Failed parses either leave the target
        /// unchanged (the try/catch cases and ENUM_P399) or store 0 (the TryParse cases).
        /// </summary>
        private void vStoreToGUI(int iTabIndex, ENUM_PARAMETER enu, string[] stArrayData)
        {
            // -1 means the values are not written to a grid row. A case that sets a row here hands
            // the writing to the loop after the switch.
            int iRowPos = -1;

        switch (enu)
        {
        // Only the row is chosen here. The values go into that row, one per column, starting at
        // column 0, in the loop after the switch.
        case ENUM_PARAMETER.ENUM_P101_b:
            iRowPos = m_iRowBitNumber;
            break;

        case ENUM_PARAMETER.ENUM_P101_d:
            iRowPos = m_iRowWordNumber;
            break;

        // Both parts target the ENUM_FTID row. The final loop assigns id1 and appends id2, so id1
        // must come first. For example, id1 "A" followed by id2 "7" leaves "A7" in the cell.
        case ENUM_PARAMETER.ENUM_P102_id1:
        case ENUM_PARAMETER.ENUM_P102_id2:
            iRowPos = (int)DataGridViewRowEnum.ENUM_FTID;
            break;

        case ENUM_PARAMETER.ENUM_P103:
            // Sets the combo box text directly from the first value. No check is made against the
            // box's items.
            m_ComboBoxGroupNumber[iTabIndex].Text = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P104:
            iRowPos = (int)DataGridViewRowEnum.ENUM_ENTRY;
            break;

        case ENUM_PARAMETER.ENUM_P105:
            // Child i takes stArrayData[i + 1], starting from i = 1, so slot 0 and stArrayData[1]
            // are not used here. With 4 elements and m_iMaxChildNumber 8, i runs over 1 and 2 and
            // reads elements 2 and 3.
            for (int i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
            {
                // Convert.ToInt16 throws on text that is not a number or is outside -32768..32767.
                // This switch does not catch it, so the exception goes to the caller and later
                // children are left as they were.
                lstUnitOperateSet[iTabIndex][i] = Convert.ToInt16(stArrayData[i + 1]);
            }
            break;

        case ENUM_PARAMETER.ENUM_P106:
            m_ComboBoxMode[iTabIndex].Text = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P107_C1:
            // All three frequency boxes for the tab get the same text.
            m_ComboBoxUsedFreq[iTabIndex, 0].Text = stArrayData[1];
            m_ComboBoxUsedFreq[iTabIndex, 1].Text = stArrayData[1];
            m_ComboBoxUsedFreq[iTabIndex, 2].Text = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P108:
            iRowPos = m_iRowOutputErec;
            break;

        case ENUM_PARAMETER.ENUM_P109:
            m_ComboBoxMaxRelay[iTabIndex].Text = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P110:
            iRowPos = m_iRowErrorData;
            break;

        case ENUM_PARAMETER.ENUM_P111:
            iRowPos = m_iRowErrorTimeout;
            break;

        case ENUM_PARAMETER.ENUM_P112:
            for (int i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
            {
                // Unlike the row-only cases, this loop starts at column 1, so column 0 of the
                // m_iRowErrorOutput row is not written.
                m_DataGridView[iTabIndex][i, m_iRowErrorOutput].Value = stArrayData[i + 1];
            }
            break;

        case ENUM_PARAMETER.ENUM_P113:
            // The value is accepted but nothing is stored.
            break;

        case ENUM_PARAMETER.ENUM_P114:           // システム種別
            // The value is compared as exact text. "1" gives m_strLegacyType2, "2" gives
            // m_strSensorType, "3" gives m_strSensorType2, and any other text, including "0" or an
            // empty string, gives m_strLegacyType.
            switch (stArrayData[1])
            {
            case "1":
                m_comboBoxSystemType[iTabIndex].Text = m_strLegacyType2;
                break;

            case "3":
                m_comboBoxSystemType[iTabIndex].Text = m_strSensorType2;
                break;

            case "2":
                m_comboBoxSystemType[iTabIndex].Text = m_strSensorType;
                break;

            default:
                m_comboBoxSystemType[iTabIndex].Text = m_strLegacyType;
                break;
            }
            break;

        case ENUM_PARAMETER.ENUM_P115:
            for (int i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
            {
                m_DataGridView[iTabIndex][i, m_iRowSendInterval].Value = stArrayData[i + 1];
            }
            break;

        case ENUM_PARAMETER.ENUM_P116:
            {
                // The starting value has no effect on the result, because decimal.TryParse writes
                // 0 to dRetry when parsing fails.
                decimal dRetry = m_NumericUpDownSendRetry[iTabIndex].Value;
                decimal.TryParse(stArrayData[1], out dRetry);
                // A NumericUpDown throws ArgumentOutOfRangeException when Value is set outside
                // Minimum..Maximum. Nothing here catches it.
                m_NumericUpDownSendRetry[iTabIndex].Value = dRetry;
            }
            break;

        case ENUM_PARAMETER.ENUM_P117:
            for (int i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
            {
                // Children marked "NOT_USE" are skipped, so their cells keep the value they had.
                if ("NOT_USE" != stArrayData[i + 1])
                {
                    m_DataGridView[iTabIndex][i, m_iRowIODelay].Value = stArrayData[i + 1];
                }
            }
            break;

        case ENUM_PARAMETER.ENUM_P119:
            try
            {
                // The text is expected in "a:b" form. For example, "5:30" sets the first control
                // to 5 and the second to 30.
                string[] stTime = stArrayData[1].Split(new char[] { ':' });
                m_NumericUpDownParentSendInterval[iTabIndex, 0].Value = decimal.Parse(stTime[0]);
                // When the text has no colon, this index throws and the catch ignores it, but the
                // first control already holds the new value. Parse errors and out-of-range values
                // are also swallowed by the catch.
                m_NumericUpDownParentSendInterval[iTabIndex, 1].Value = decimal.Parse(stTime[1]);
            }
            catch
            {
            }
            break;

        case ENUM_PARAMETER.ENUM_P121_Ad12:
        case ENUM_PARAMETER.ENUM_P121_Ad34:
        case ENUM_PARAMETER.ENUM_P121_Ad56:
            // The array slot is the offset from ENUM_P121_Ad12: 0 to 2 for Ad12 to Ad56. If
            // parsing fails, TryParse writes 0 into the slot.
            ushort.TryParse(stArrayData[1], out m_usP121_Ad[iTabIndex, enu - ENUM_PARAMETER.ENUM_P121_Ad12]);
            break;

        case ENUM_PARAMETER.ENUM_P122_iP1:
        case ENUM_PARAMETER.ENUM_P122_iP2:
        case ENUM_PARAMETER.ENUM_P122_iP3:
        case ENUM_PARAMETER.ENUM_P122_iP4:
            // The index is the offset from ENUM_P122_iP1: 0 to 3 for
            // iP1 to iP4.
            m_strSelfIPAddress[iTabIndex, enu - ENUM_PARAMETER.ENUM_P122_iP1] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P122_Pt:
            m_strSelfPortNumber[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P123_Sb1:
        case ENUM_PARAMETER.ENUM_P123_Sb2:
        case ENUM_PARAMETER.ENUM_P123_Sb3:
        case ENUM_PARAMETER.ENUM_P123_Sb4:
            // The index is the offset from ENUM_P123_Sb1: 0 to 3 for Sb1
            // to Sb4.
            m_strSubnetMask[iTabIndex, enu - ENUM_PARAMETER.ENUM_P123_Sb1] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P131:
            for (int i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
            {
                // The flag is true only when the text is exactly "1". The raw text is kept as
                // well, so other values such as "0" or "2" are preserved.
                m_bEnablePurseCount[iTabIndex, i] = (0 == stArrayData[i + 1].CompareTo("1"));
                m_strConfigPurseCount[iTabIndex, i] = stArrayData[i + 1];
            }
            break;

        case ENUM_PARAMETER.ENUM_P132:
            for (int i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
            {
                m_strCountColumn[iTabIndex, i] = stArrayData[i + 1];
            }
            break;

        case ENUM_PARAMETER.ENUM_P132_PL2:
            for (int i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
            {
                m_strCountColumn2[iTabIndex, i] = stArrayData[i + 1];
            }
            break;

        case ENUM_PARAMETER.ENUM_P132_PL3:
            for (int i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
            {
                m_strCountColumn3[iTabIndex, i] = stArrayData[i + 1];
            }
            break;

        case ENUM_PARAMETER.ENUM_P132_Ti1:
            for (int i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
            {
                // The third index selects the width slot: 0, 1 and 2 for Ti1, Ti2 and Ti3.
                m_strPulseWidth[iTabIndex, i, 0] = stArrayData[i + 1];
            }
            break;

        case ENUM_PARAMETER.ENUM_P132_Ti2:
            for (int i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
            {
                m_strPulseWidth[iTabIndex, i, 1] = stArrayData[i + 1];
            }
            break;

        case ENUM_PARAMETER.ENUM_P132_Ti3:
            for (int i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
            {
                m_strPulseWidth[iTabIndex, i, 2] = stArrayData[i + 1];
            }
            break;

        case ENUM_PARAMETER.ENUM_P161:
            for (int i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
            {
                // This uses the same Int16 conversion and the same uncaught throw as ENUM_P105.
                lstBatteryDriveMeshSystem[iTabIndex][i] = Convert.ToInt16(stArrayData[i + 1]);
            }
            break;

        case ENUM_PARAMETER.ENUM_P162:
            for (int i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
            {
                lstOutputFunctionSwich[iTabIndex][i] = Convert.ToInt16(stArrayData[i + 1]);
            }
            break;

        case ENUM_PARAMETER.ENUM_PL1:
            for (int i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
            {
                m_strInitialValue[iTabIndex, i] = stArrayData[i + 1];
            }
            break;

        case ENUM_PARAMETER.ENUM_PL2:
            for (int i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
            {
                m_strInitialValue2[iTabIndex, i] = stArrayData[i + 1];
            }
            break;

        case ENUM_PARAMETER.ENUM_P198:
            // When parsing fails, TryParse stores 0 in the tab's slot.
            ushort.TryParse(stArrayData[1], out m_usP198[iTabIndex]);
            break;

        case ENUM_PARAMETER.ENUM_P199:
            // This loop starts at 0, unlike most per-child loops, so slot 0 receives
            // stArrayData[1].
            for (int i = 0; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
            {
                ushort.TryParse(stArrayData[i + 1], out m_usP199[iTabIndex, i]);
            }
            break;

        case ENUM_PARAMETER.ENUM_P398:
            ushort.TryParse(stArrayData[1], out m_usP398[iTabIndex]);
            break;

        case ENUM_PARAMETER.ENUM_P399:
            {
                int iFreqGroup = 0;
                // When parsing fails, iFreqGroup becomes 0, and 0 is applied only if it lies
                // within the control's range.
                int.TryParse(stArrayData[1], out iFreqGroup);
                if ((m_NumericUpDownFreqGroup[iTabIndex].Minimum <= iFreqGroup)
                &&  (iFreqGroup <= m_NumericUpDownFreqGroup[iTabIndex].Maximum))
                {
                    // The range check above stops NumericUpDown from throwing. A value outside the
                    // range is dropped, and the control keeps its current value.
                    m_NumericUpDownFreqGroup[iTabIndex].Value = iFreqGroup;
                }
            }
            break;

        case ENUM_PARAMETER.ENUM_P401_iP1:
        case ENUM_PARAMETER.ENUM_P401_iP2:
        case ENUM_PARAMETER.ENUM_P401_iP3:
        case ENUM_PARAMETER.ENUM_P401_iP4:
            // The offset from ENUM_P401_iP1 gives 0 to 3 for iP1 to iP4, one part of the partner
            // address array.
            m_strPartnerIPAddress[iTabIndex, enu - ENUM_PARAMETER.ENUM_P401_iP1] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P401_Pt:
            m_strPartnerPortNumber[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P402:
            m_strNetworkNumber[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P403:
            m_strPCNumber[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P404:
            m_strRequestIONumber[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P405:
            m_strRequestUnitNumber[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P406:
            m_strCPUManageTimer[iTabIndex] = stArrayData[1];
            break;

        // The _dv and _st cases from ENUM_P407 through ENUM_P415 fill separate Kind and No arrays
        // with the raw text. No parsing or validation happens here.
        case ENUM_PARAMETER.ENUM_P407_dv:
            m_strBitInputKind[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P407_st:
            m_strBitInputNo[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P408_dv:
            m_strBitOutputKind[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P408_st:
            m_strBitOutputNo[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P409_dv:
            m_strWordInputKind[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P409_st:
            m_strWordInputNo[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P410_dv:
            m_strWordOutputKind[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P410_st:
            m_strWordOutputNo[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P411:
            m_strEthernetTimeOut[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P412:
            m_strProtocol[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P413_dv:
            m_strRouteOutputKind[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P413_st:
            m_strRouteOutputNo[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P414_dv:
            m_strSystemRegionOutputKind[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P414_st:
            m_strSystemRegionOutputNo[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P415_dv:
            m_strSystemRegionInputKind[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P415_st:
            m_strSystemRegionInputNo[iTabIndex] = stArrayData[1];
            break;

        case ENUM_PARAMETER.ENUM_P416:
            try
            {
                // When parsing fails, the catch leaves the tab's previous period in place.
                m_dCommunicationPeriod[iTabIndex] = decimal.Parse(stArrayData[1]);
            }
            catch
            {
            }
            break;

        case ENUM_PARAMETER.ENUM_P417:
            try
            {
                // The text is split as minutes:seconds. For example, "2:15" stores 2 and 15; with
                // no colon, the minute is set and the second is left unchanged.
                string[] stInterval = stArrayData[1].Split(new char[] { ':' });
                m_dCommunicationIntervalMinute[iTabIndex] = decimal.Parse(stInterval[0]);
                m_dCommunicationIntervalSecond[iTabIndex] = decimal.Parse(stInterval[1]);
            }
            catch
            {
            }
            break;

        case ENUM_PARAMETER.ENUM_P510:
            for (int i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
            {
                m_strIncreaseNumber[iTabIndex, i] = stArrayData[i + 1];
            }
            break;

        case ENUM_PARAMETER.ENUM_SC02_Lv_T:
        case ENUM_PARAMETER.ENUM_SC02_Lv_n:
        case ENUM_PARAMETER.ENUM_SC02_Sn_A:
        case ENUM_PARAMETER.ENUM_SC02_Ti_U:
        case ENUM_PARAMETER.ENUM_SC02_Sn_T:
        case ENUM_PARAMETER.ENUM_SC02_Sn_n:
            for (int i = 0; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
            {
                ushort usValue = 0;
                ushort.TryParse(stArrayData[i + 1], out usValue);
                // The third index counts from ENUM_SC02_Lv_T, one slot for each of the six SC02
                // items. An entry that does not parse is stored as 0.
                m_usSC02[iTabIndex, i, enu - ENUM_PARAMETER.ENUM_SC02_Lv_T] = usValue;
            }
            break;

        case ENUM_PARAMETER.ENUM_WRITTEN_TIME:
            // This loop starts at 0, so column 0 of the row receives stArrayData[1].
            for (int i = 0; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
            {
                m_DataGridView[iTabIndex][i, m_iRowWrittenTimer].Value = stArrayData[i + 1];
            }
            break;

        case ENUM_PARAMETER.ENUM_PSENSORNAME:
            for (int i = 0; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
            {
                m_DataGridView[iTabIndex][i, (int)DataGridViewRowEnum.ENUM_SENSOR_NAME].Value = stArrayData[i + 1];
            }
            break;

        // Hop values under ENUM_P118 are accepted and ignored. Hops are stored only through the
        // ENUM_P201_HoP cases below.
        case ENUM_PARAMETER.ENUM_P118_HoP1:
        case ENUM_PARAMETER.ENUM_P118_HoP2:
        case ENUM_PARAMETER.ENUM_P118_HoP3:
        case ENUM_PARAMETER.ENUM_P118_HoP4:
        case ENUM_PARAMETER.ENUM_P118_HoP5:
            break;

        // These two values have no handling of their own. They are decoded only if they fall in
        // one of the two ranges tested below, and otherwise they are ignored.
        case ENUM_PARAMETER.ENUM_P107_F:
        case ENUM_PARAMETER.ENUM_PL3:
        default:
#region 拡張計測単位に検索
        // Only values between ENUM_P201_Unid and ENUM_P264_ET are decoded as extended-unit settings.
        // Values outside both this range and the detail range are ignored.
        if (((int)ENUM_PARAMETER.ENUM_P201_Unid <= (int)enu)
        &&  ((int)enu <= (int)ENUM_PARAMETER.ENUM_P264_ET))
        {
            //-----------------------------------------------------------------
            // 行列番号の算出
            //-----------------------------------------------------------------
            int iColPos;

            // Extended-unit parameters are laid out in blocks of 20 values, one
            // block per column, and columns start at 1. For example, if enu is
            // ENUM_P201_Unid + 43, then iColPos = 43 / 20 + 1 = 3 and iMod = 3.
            iColPos = (((int)enu - (int)ENUM_PARAMETER.ENUM_P201_Unid) / 20)+1;

            // 拡張計測単位の機能番号を取得
            int iMod = ((int)enu - (int)ENUM_PARAMETER.ENUM_P201_Unid) % 20;

            // This maps any block back to its matching item in the first block, so one case list
            // serves every column. With iMod 3, enuP201 is ENUM_P201_Unid + 3.
            ENUM_PARAMETER enuP201 = (ENUM_PARAMETER)(iMod + (int)ENUM_PARAMETER.ENUM_P201_Unid);

            //-----------------------------------------------------------------
            // 値の取得
            //-----------------------------------------------------------------
            switch (enuP201)
            {
            case ENUM_PARAMETER.ENUM_P201_Unid:           // 機器番号が格納されいる
                // Each extended-unit value fills one cell, in column iColPos of a fixed or
                // field-held row.
                m_DataGridView[iTabIndex][iColPos, (int)DataGridViewRowEnum.ENUM_ERROR1SYSTEM_NAME].Value = stArrayData[1];
                break;

            case ENUM_PARAMETER.ENUM_P201_id1:           // 通信方式
                // The id1 value replaces the cell text, and the id2 case below appends to it.
                // Sending id1 "B" and then id2 "05" leaves "B05". If id2 arrives without id1, it
                // is appended to whatever the cell already holds.
                m_DataGridView[iTabIndex][iColPos, (int)DataGridViewRowEnum.ENUM_FTID].Value = stArrayData[1];
                break;

            case ENUM_PARAMETER.ENUM_P201_id2:           // 機器番号(アドレス)
                m_DataGridView[iTabIndex][iColPos, (int)DataGridViewRowEnum.ENUM_FTID].Value += stArrayData[1];
                break;

            case ENUM_PARAMETER.ENUM_P201_b:           // 物理ビット操作数
                m_DataGridView[iTabIndex][iColPos, m_iRowBitNumber].Value = stArrayData[1];
                break;

            case ENUM_PARAMETER.ENUM_P201_d:           // 物理ワード操作数
                m_DataGridView[iTabIndex][iColPos, m_iRowWordNumber].Value = stArrayData[1];
                break;

            case ENUM_PARAMETER.ENUM_P201_C:           // 無線中継器
                // The cell is set only when the value equals the resource text. Any other value
                // leaves the cell unchanged rather than clearing it.
                if (stArrayData[1].CompareTo(SWL31_UT.ResourcesDat.Instance.GetResource("RELAY_STATION")) == 0)
                {
                    m_DataGridView[iTabIndex][iColPos, m_iRowOperation].Value = SWL31_UT.ResourcesDat.Instance.GetResource("RELAY_STATION");
                }
                break;

            case ENUM_PARAMETER.ENUM_P201_HoP1:           // 無線中継に使用するGIDとRIDの記録
            case ENUM_PARAMETER.ENUM_P201_HoP2:
            case ENUM_PARAMETER.ENUM_P201_HoP3:
            case ENUM_PARAMETER.ENUM_P201_HoP4:
            case ENUM_PARAMETER.ENUM_P201_HoP5:
                // The last index is the hop position, 0 to 4 for HoP1 to HoP5, and every hop's raw
                // text is stored.
                m_strRelay15Number[iTabIndex, iColPos, enuP201 - ENUM_PARAMETER.ENUM_P201_HoP1] = stArrayData[1];

                int iHop = 0;
                // Only a hop that parses as a positive integer updates the count, which is stored
                // as its position from 1 to 5. If HoP1 "12", HoP2 "7" and HoP3 "0" arrive in that
                // order, the count ends as "2".
                if (int.TryParse(stArrayData[1], out iHop) && iHop > 0)
                {
                    m_strRelayNumber[iTabIndex, iColPos] = (enuP201 - ENUM_PARAMETER.ENUM_P201_HoP1 + 1).ToString();
                }
                break;

            case ENUM_PARAMETER.ENUM_P201_r:           // 予約局
                // The same rule as the relay case applies: the cell is set only on an exact match
                // with the resource.
                if (stArrayData[1].CompareTo(SWL31_UT.ResourcesDat.Instance.GetResource("RESERVED_STATION")) == 0)
                {
                    m_DataGridView[iTabIndex][iColPos, m_iRowOperation].Value = SWL31_UT.ResourcesDat.Instance.GetResource("RESERVED_STATION");
                }
                break;

            case ENUM_PARAMETER.ENUM_P201_rT:
                // When parsing fails, TryParse stores 0 in this column's slot.
                ushort.TryParse(stArrayData[1], out m_usP2nn_rT[iTabIndex, iColPos]);
                break;

            case ENUM_PARAMETER.ENUM_P201TP:           // 機種
                // Three resource texts are replaced by display strings held in fields. Any other
                // value is shown as it was received.
                if (stArrayData[1] == SWL31_UT.ResourcesDat.Instance.GetResource("SWL90_R4ML_SLAVE_RELAY_STATION"))
                {
                    m_DataGridView[iTabIndex][iColPos, (int)DataGridViewRowEnum.ENUM_SENSOR_NO].Value = m_strR4ML;
                }
                else if (stArrayData[1] == SWL31_UT.ResourcesDat.Instance.GetResource("SWL90_TH1_SLAVE_RELAY_STATION"))
                {
                    m_DataGridView[iTabIndex][iColPos, (int)DataGridViewRowEnum.ENUM_SENSOR_NO].Value = m_strSN001_Router;
                }
                else if (stArrayData[1] == SWL31_UT.ResourcesDat.Instance.GetResource("SWL90_TH1_SLAVE"))
                {
                    m_DataGridView[iTabIndex][iColPos, (int)DataGridViewRowEnum.ENUM_SENSOR_NO].Value = m_strSN001_EndDevice;
                }
                else
                {
                    m_DataGridView[iTabIndex][iColPos, (int)DataGridViewRowEnum.ENUM_SENSOR_NO].Value = stArrayData[1];
                }
                break;

            case ENUM_PARAMETER.ENUM_P201oF1:           // 温度オフセット
                // The four offset items go to four separate rows held in fields.
                m_DataGridView[iTabIndex][iColPos, m_iRowTempOffset].Value = stArrayData[1];
                break;

            case ENUM_PARAMETER.ENUM_P201oF2:          // 湿度オフセット
                m_DataGridView[iTabIndex][iColPos, m_iRowHumidOffset].Value = stArrayData[1];
                break;

            case ENUM_PARAMETER.ENUM_P201oF3:           // オフセット3
                m_DataGridView[iTabIndex][iColPos, m_iRowOffset3].Value = stArrayData[1];
                break;

            case ENUM_PARAMETER.ENUM_P201oF4:           // オフセット4
                m_DataGridView[iTabIndex][iColPos, m_iRowOffset4].Value = stArrayData[1];
                break;

            case ENUM_PARAMETER.ENUM_P201_ET:           // 異常タイムアウト2
                // Items in the block with no case here, if any, leave every target unchanged.
                m_DataGridView[iTabIndex][iColPos, m_iRowError2Timeout].Value = stArrayData[1];
                break;
            }
        }
#endregion

#region 拡張計測詳細設定
        else if (((int)ENUM_PARAMETER.ENUM_P3n3_no <= (int)enu)
             &&  ((int)enu <= (int)ENUM_PARAMETER.ENUM_P508_ch4_oG))
        {
            //-----------------------------------------------------------------
            // 番号、行列番号の算出
            //-----------------------------------------------------------------
            // 拡張計測単位の機能番号を取得
            int iDevice = ((int)enu - (int)ENUM_PARAMETER.ENUM_P3n3_no) / 23;

            // 拡張計測単位の詳細番号
            int iDetail = ((int)enu - (int)ENUM_PARAMETER.ENUM_P3n3_no) - (iDevice*23);

            // 拡張計測表示行列用の数値
            int iColPos = iDevice;

            //-----------------------------------------------------------------
            // 値の取得
            //-----------------------------------------------------------------
            switch(iDetail + (int)ENUM_PARAMETER.ENUM_P3n3_no)
            {
            // The detail block is split into groups of 23 values: the quotient gives
            // the column and the remainder gives the detail item. For example, if
            // the offset from ENUM_P3n3_no is 51, the column is 2 and the item is 5.
            // Unlike the ENUM_P201 block, the column here starts at 0.
            case (int)ENUM_PARAMETER.ENUM_P3n3_no:
                // Here the loop goes over the children while the length check sits inside, so
                // children past the array end are skipped. This gives the same result as the
                // bounded loops above.
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        // A value equal to the "UNREGISTERED" resource is replaced by the
                        // "DIO16_POINT_UNIT" resource. Any other value is stored as received.
                        m_strIncreaseDetail[iTabIndex, i, iColPos, 0] = (SWL31_UT.ResourcesDat.Instance.GetResource("UNREGISTERED") == stArrayData[i+1]) ? SWL31_UT.ResourcesDat.Instance.GetResource("DIO16_POINT_UNIT") : stArrayData[i+1];
                    }
                }
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_ev:
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        // The last index of m_strIncreaseDetail is 0, 1 and 2 for _no, _ev and
                        // _Av.
                        m_strIncreaseDetail[iTabIndex, i, iColPos, 1] = stArrayData[i+1];
                    }
                }
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_Av:
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        m_strIncreaseDetail[iTabIndex, i, iColPos, 2] =stArrayData[i+1];
                    }
                }
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_U1:
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        // m_strADSetting uses a group index and an item index. Group 0 holds U1,
                        // Dg, U2, E2 and U3 as items 0 to 4.
                        m_strADSetting[iTabIndex, i, iColPos, 0, 0] = stArrayData[i+1];
                    }
                }
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_Dg:
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        m_strADSetting[iTabIndex, i, iColPos, 0, 1] = stArrayData[i+1];
                    }
                }
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_U2:
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        m_strADSetting[iTabIndex, i, iColPos, 0, 2] = stArrayData[i+1];
                    }
                }
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_E2:
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        m_strADSetting[iTabIndex, i, iColPos, 0, 3] = stArrayData[i+1];
                    }
                }
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_U3:
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        m_strADSetting[iTabIndex, i, iColPos, 0, 4] = stArrayData[i+1];
                    }
                }
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_I1:
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        // Group 1 holds I1, Jg, I2, F2 and I3 as items 0 to 4.
                        m_strADSetting[iTabIndex, i, iColPos, 1, 0] = stArrayData[i+1];
                    }
                }
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_Jg:
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        m_strADSetting[iTabIndex, i, iColPos, 1, 1] = stArrayData[i+1];
                    }
                }
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_I2:
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        m_strADSetting[iTabIndex, i, iColPos, 1, 2] = stArrayData[i+1];
                    }
                }
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_F2:
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        m_strADSetting[iTabIndex, i, iColPos, 1, 3] = stArrayData[i+1];
                    }
                }
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_I3:
                for (int i = 1; i < m_iMaxChildNumber; i++)
				{
					if (i+1 < stArrayData.Length)
                    {
                        m_strADSetting[iTabIndex, i, iColPos, 1, 4] = stArrayData[i+1];
                    }
				}
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_GC:
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        // Group 2 holds GC, H1, H2, E3 and H3 as items 0 to 4.
                        m_strADSetting[iTabIndex, i, iColPos, 2, 0] = stArrayData[i+1];
                    }
                }
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_H1:
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        m_strADSetting[iTabIndex, i, iColPos, 2, 1] = stArrayData[i+1];
                    }
                }
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_H2:
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        m_strADSetting[iTabIndex, i, iColPos, 2, 2] = stArrayData[i+1];
                    }
                }
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_E3:
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        m_strADSetting[iTabIndex, i, iColPos, 2, 3] = stArrayData[i+1];
                    }
                }
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_H3:
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        m_strADSetting[iTabIndex, i, iColPos, 2, 4] = stArrayData[i+1];
                    }
                }
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_OC:
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        // Group 3 holds OC, O1, O2, E4 and O3 as items 0 to 4.
                        m_strADSetting[iTabIndex, i, iColPos, 3, 0] = stArrayData[i+1];
                    }
                }
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_O1:
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        m_strADSetting[iTabIndex, i, iColPos, 3, 1] = stArrayData[i+1];
                    }
                }
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_O2:
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        m_strADSetting[iTabIndex, i, iColPos, 3, 2] = stArrayData[i+1];
                    }
                }
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_E4:
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        m_strADSetting[iTabIndex, i, iColPos, 3, 3] = stArrayData[i+1];
                    }
                }
                break;

            case (int)ENUM_PARAMETER.ENUM_P3n3_O3:
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    if (i+1 < stArrayData.Length)
                    {
                        m_strADSetting[iTabIndex, i, iColPos, 3, 4] = stArrayData[i+1];
                    }
                }
                break;
            }
        }
#endregion
            // An enum value outside both ranges falls through here without any change.
            break;
        }

        // その他
        if (iRowPos != -1)
        {
            // This loop starts at column 0, so column i receives stArrayData[i + 1] and column 0
            // gets stArrayData[1]. With 3 elements, columns 0 and 1 are filled.
            for (int i = 0; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
            {
                if (ENUM_PARAMETER.ENUM_P102_id2 == enu)
                {
                        // For the second ID part, += on the cell's object Value joins the strings.
                        // A null cell simply becomes the new text.
                        m_DataGridView[iTabIndex][i, iRowPos].Value += stArrayData[i + 1];
                }
                else
                {
                        m_DataGridView[iTabIndex][i, iRowPos].Value = stArrayData[i + 1];
                }
            }
        }
    }


    #endregion

	}
}
