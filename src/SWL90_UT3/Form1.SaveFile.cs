/*
 * Writes the first tab's parent and child configuration into a Shift-JIS CSV file. The target is
 * either a path the user picks in a save dialog or a new temporary file. The method walks every
 * ENUM_PARAMETER row in enum order and writes a label cell, then one cell per unit. For each row
 * it picks one value source: a combo or numeric value repeated across all units, a grid cell per
 * unit, a per-tab array for the parent, or per-unit arrays for the children. After the writer is
 * closed, vAddMD5AndTimeStamp stamps the finished file and the window title is set to its path.
 * The method reads the form's grids, combo boxes, numeric controls and many m_str arrays, and
 * changes m_strUserFile, m_strTemporary, the title and m_bAppCommited.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using SWL31_UT;

namespace SWL90_UT3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Writes the first tab's parent/child settings to a Shift-JIS CSV file and returns true
        /// only when writing, stamping and retitling all complete. When bMsgMask is true, no dialog
        /// or success message is shown and the output goes to a new temporary file. Any exception
        /// is caught here and shown in a message box, so the caller only sees false.
        /// </summary>
        private bool button2_ClickCallback(bool bMsgMask) // SWL-90-UT3_Program
        {
            // CSVファイルに出力
            DialogResult result = DialogResult.Cancel;
            // bResult is set to true in only one place, the last statement of the write block.
            // Every earlier exit leaves it at false.
            bool bResult = false;

            // SaveFileDialogクラスのインスタンスを作成
            SaveFileDialog sfd = new SaveFileDialog();

            // [ファイルの種類]ボックスに表示される選択肢を指定する
            sfd.Filter = ResourcesDat.Instance.GetResource("CONMMA_SEPARATED");

            // This if/else only decides where the file goes and sets result. The code after it
            // reads only result and sfd.FileName, so both modes share the same writer, stamping
            // and title code.
            if (bMsgMask == true)
            {
                // Temporary saves skip the dialog but take the same write path as a confirmed
                // dialog.
                result = System.Windows.Forms.DialogResult.OK;
                // GetTempFileName creates a new empty file and returns its path. The path is kept
                // in m_strTemporary for later use.
                m_strTemporary = System.IO.Path.GetTempFileName();
                // Because the temp path is stored in sfd.FileName, the shared code below writes to
                // it, stamps it and puts it in the window title, exactly as it does for a
                // user-chosen path. The dialog is never shown in this branch, and m_strUserFile is
                // left unchanged.
                sfd.FileName = m_strTemporary;
            }
            else
            {
                // This attribute reset runs before the dialog opens, so it happens even when the
                // user then cancels. Only m_strUserFile is touched here; the temporary path is not
                // used in this branch.
                try
                {
                    // This clears attributes such as read-only on the last user file, so the file
                    // can be overwritten. Failures are ignored, for example when the path is not
                    // set or the file is missing.
                    File.SetAttributes(m_strUserFile, FileAttributes.Normal);
                }
                catch (Exception)
                {
                }

                // ダイアログを表示する
                result = sfd.ShowDialog();
                // Any result other than OK, such as Cancel or closing the dialog, leaves
                // m_strUserFile unchanged and never reaches the reset or path update inside this
                // block.
                if (System.Windows.Forms.DialogResult.OK == result)
                {
                    // When a different file is chosen, its attributes (e.g. read-only from an
                    // earlier save) are reset too, so it can be overwritten.
                    if (sfd.FileName != m_strUserFile)
                    {
                        // The reset is skipped when the chosen path equals m_strUserFile, because
                        // that file was already reset before the dialog opened. The != test is an
                        // ordinal string comparison, so a path that differs only in letter case is
                        // treated as a different file and is reset again.
                        try
                        {
                            // A newly typed file name that does not exist yet makes SetAttributes
                            // throw, and the empty catch lets the save continue to create the
                            // file.
                            File.SetAttributes(sfd.FileName, FileAttributes.Normal);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // The stored user path is updated only on OK. Cancel keeps the earlier path
                    // and writes nothing.
                    m_strUserFile = sfd.FileName;
                }
            }

            // Cancel skips all writing and returns false.
            if (System.Windows.Forms.DialogResult.OK == result)
            {
                // One try covers everything from opening the writer to setting bResult. A failure
                // at any point, whether in a cell conversion, the writer, the stamping call or the
                // title update, jumps to the single catch below. In that case the success message
                // is skipped and m_bAppCommited is left as it was.
                try
                {
                    // append is false, so an existing file, or the empty temp file, is
                    // overwritten. The using block closes the file before it is stamped, so the
                    // checksum covers the full content.
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(
                        sfd.FileName, false, Encoding.GetEncoding("shift_jis")))
                    {
                        // The header line comes before everything else, and each row follows in
                        // enum order. The CRLF is written explicitly (WriteLine gives LF only
                        // under Mono), as the stamp overwrites exactly the header, CRLF and one byte.
                        sw.Write(m_strFileHeader + "\r\n");
                        // Only tab 0 is exported, and every per-tab array below is indexed with
                        // this value.
                        for (int iTabNo = 0; iTabNo < 1; iTabNo++)
                        {
                            // The sheet-name cell has no line break after it, so it becomes the
                            // label cell of the ENUM_PSTART header row.
                            sw.Write(strForCsv("SheetName=" + tabControl1.TabPages[iTabNo].Text));
                            // The loop runs from ENUM_PSTART up to row 1555. Each row holds one
                            // label cell, then one cell per unit, then CRLF.
                            for (Form1.ENUM_PARAMETER iRow = Form1.ENUM_PARAMETER.ENUM_PSTART;
                                 iRow < Form1.ENUM_PARAMETER.ENUM_PARAMETER_NUMBER;
                                 iRow++)
                            {
                                // iGridRow 0 means the value comes from the per-row tables in the
                                // branch below. m_iRowNumber sends it to the P199/SC02 arrays. Any
                                // other value is a grid row read per unit. A non-empty strList
                                // overrides all of these and repeats one value in every unit
                                // column.
                                int iGridRow = 0;
                                // strList is reset to empty on every row. A combo value picked for
                                // one row therefore never carries into the next, and rows that set
                                // nothing fall through to the iGridRow tests.
                                String strList = "";
                                // パラメータ
                                switch (iRow)
                                {
                                    // Each case writes only the row's label cell. The unit cells
                                    // are written by the loop after this switch, so the label
                                    // always comes first on the line. P101_b reads the grid row
                                    // whose index is held in m_iRowBitNumber for each unit, and
                                    // the error-record BITDATA field reads the same row.
                                    case Form1.ENUM_PARAMETER.ENUM_P101_b:
                                        sw.Write(strForCsv(m_ConstString_P101_b));
                                        iGridRow = m_iRowBitNumber;
                                        break;
                                    // P101_d works the same way with m_iRowWordNumber, which is
                                    // also the row the error-record WORDDATA field reads.
                                    case Form1.ENUM_PARAMETER.ENUM_P101_d:
                                        sw.Write(strForCsv(m_ConstString_P101_d));
                                        iGridRow = m_iRowWordNumber;
                                        break;
                                    case Form1.ENUM_PARAMETER.ENUM_P102_id1:
                                        sw.Write(strForCsv(m_ConstString_P102_id1));
                                        // P102 reads the ID column and splits it into two
                                        // 4-character halves below.
                                        iGridRow = (int)DataGridViewRowEnum.ENUM_FTID;
                                        break;
                                    // P102_id2 points at the same ID grid row as id1. Which half
                                    // of the ID gets written is decided later, in the iRow switch
                                    // inside the grid-read branch.
                                    case Form1.ENUM_PARAMETER.ENUM_P102_id2:
                                        sw.Write(strForCsv(m_ConstString_P102_id2));
                                        iGridRow = (int)DataGridViewRowEnum.ENUM_FTID;
                                        break;
                                    case Form1.ENUM_PARAMETER.ENUM_P103:
                                        sw.Write(strForCsv(m_ConstString_P103));
                                        // The combo text is repeated in every unit column. An
                                        // empty combo instead falls through to the iGridRow/table
                                        // branches.
                                        strList = m_ComboBoxGroupNumber[iTabNo].Text;
                                        break;
                                    // P104 sets neither iGridRow nor strList, so its unit cells
                                    // come from the iGridRow 0 branch. The parent gets a fixed
                                    // value there and each child gets its own ENUM_ENTRY grid
                                    // cell.
                                    case Form1.ENUM_PARAMETER.ENUM_P104:
                                        sw.Write(strForCsv(m_ConstString_P104));
                                        break;
                                    // P105 is not listed in the parent switch, so its parent cell
                                    // is decided by that switch's default branch. Each child reads
                                    // its entry in lstUnitOperateSet.
                                    case Form1.ENUM_PARAMETER.ENUM_P105:
                                        sw.Write(strForCsv(m_ConstString_P105));
                                        break;
                                    // P106 repeats the mode combo text in every unit column. If
                                    // the combo is empty, the row falls to the iGridRow 0 branch,
                                    // and since neither the parent nor the child switch names
                                    // P106, their default branches fill the cells.
                                    case Form1.ENUM_PARAMETER.ENUM_P106:
                                        sw.Write(strForCsv(m_ConstString_P106));
                                        strList = m_ComboBoxMode[iTabNo].Text;
                                        break;
                                    // P107_F repeats the used frequency channel combo text, with
                                    // the same empty-combo fallback as the other strList rows.
                                    case Form1.ENUM_PARAMETER.ENUM_P107_F:
                                        sw.Write(strForCsv(m_ConstString_P107_F));
                                        strList = m_ComboBoxUsedFreqCh[iTabNo].Text;
                                        break;
                                    // P107_C1 reads only the first used-frequency combo of the
                                    // tab, second index 0, and repeats it for every unit.
                                    case Form1.ENUM_PARAMETER.ENUM_P107_C1:
                                        sw.Write(strForCsv(m_ConstString_P107_C1));
                                        strList = m_ComboBoxUsedFreq[iTabNo, 0].Text;
                                        break;
                                    // P108 is a plain per-unit grid read from the row held in
                                    // m_iRowOutputErec. A null cell becomes an empty field in the
                                    // grid branch.
                                    case Form1.ENUM_PARAMETER.ENUM_P108:
                                        sw.Write(strForCsv(m_ConstString_P108));
                                        iGridRow = m_iRowOutputErec;
                                        break;
                                    // P109 repeats the maximum relay combo text across all unit
                                    // columns.
                                    case Form1.ENUM_PARAMETER.ENUM_P109:
                                        sw.Write(strForCsv(m_ConstString_P109));
                                        strList = m_ComboBoxMaxRelay[iTabNo].Text;
                                        break;
                                    // P110 and P111 are per-unit grid reads from m_iRowErrorData
                                    // and m_iRowErrorTimeout, handled by the generic default case
                                    // of the grid branch.
                                    case Form1.ENUM_PARAMETER.ENUM_P110:
                                        sw.Write(strForCsv(m_ConstString_P110));
                                        iGridRow = m_iRowErrorData;
                                        break;
                                    case Form1.ENUM_PARAMETER.ENUM_P111:
                                        sw.Write(strForCsv(m_ConstString_P111));
                                        iGridRow = m_iRowErrorTimeout;
                                        break;
                                    // P112 and P113 set no source here. In the iGridRow 0 branch,
                                    // each child reads its error output cell for P112 or its
                                    // operation cell for P113, and the parent goes through the
                                    // parent switch default.
                                    case Form1.ENUM_PARAMETER.ENUM_P112:
                                        sw.Write(strForCsv(m_ConstString_P112));
                                        break;
                                    case Form1.ENUM_PARAMETER.ENUM_P113:
                                        sw.Write(strForCsv(m_ConstString_P113));
                                        break;
                                    case Form1.ENUM_PARAMETER.ENUM_P114:
                                        sw.Write(strForCsv(m_ConstString_P114));
                                        // The system type combo text is mapped to 1, 2 or 3 for
                                        // the three named types. Any other text, including an
                                        // empty one, is saved as 0.
                                        if (m_comboBoxSystemType[iTabNo].Text == m_strLegacyType2)
                                        {
                                            // The three tests run in order and stop at the first
                                            // match. If two of the compared strings held the same
                                            // text, the earlier test would decide the code that
                                            // gets written.
                                            strList = "1";
                                        }
                                        else if (m_comboBoxSystemType[iTabNo].Text == m_strSensorType)
                                        {
                                            strList = "2";
                                        }
                                        else if (m_comboBoxSystemType[iTabNo].Text == m_strSensorType2)
                                        {
                                            strList = "3";
                                        }
                                        else
                                        {
                                            strList = "0";
                                        }
                                        // strList is never empty after this case, so P114 never
                                        // reaches the per-unit branches. The same number appears
                                        // in every unit column.
                                        break;
                                    // P115 takes each child's send interval grid cell in the child
                                    // branch. The parent column goes through the parent switch
                                    // default.
                                    case Form1.ENUM_PARAMETER.ENUM_P115:
                                        sw.Write(strForCsv(m_ConstString_P115));
                                        break;
                                    case Form1.ENUM_PARAMETER.ENUM_P116:
                                        sw.Write(strForCsv(m_ConstString_P116));
                                        // The numeric value is never empty, so every unit column
                                        // always gets the retry count.
                                        strList = m_NumericUpDownSendRetry[iTabNo].Value.ToString();
                                        break;
                                    // The five P118 rows all draw from m_strRelay15Number in the
                                    // child branch. The unit index comes from the loop and the
                                    // slot index from the row's offset.
                                    case Form1.ENUM_PARAMETER.ENUM_P118_HoP1:
                                        sw.Write(strForCsv(m_ConstString_P118_HoP1));
                                        break;
                                    case Form1.ENUM_PARAMETER.ENUM_P118_HoP2:
                                        sw.Write(strForCsv(m_ConstString_P118_HoP2));
                                        break;
                                    case Form1.ENUM_PARAMETER.ENUM_P118_HoP3:
                                        sw.Write(strForCsv(m_ConstString_P118_HoP3));
                                        break;
                                    case Form1.ENUM_PARAMETER.ENUM_P118_HoP4:
                                        sw.Write(strForCsv(m_ConstString_P118_HoP4));
                                        break;
                                    case Form1.ENUM_PARAMETER.ENUM_P118_HoP5:
                                        sw.Write(strForCsv(m_ConstString_P118_HoP5));
                                        break;
                                    // P117 reads each child's I/O delay from the grid row held in
                                    // m_iRowIODelay.
                                    case Form1.ENUM_PARAMETER.ENUM_P117:
                                        sw.Write(strForCsv(m_ConstString_P117));
                                        break;
                                    // The three P121 rows share one label array here and one
                                    // per-tab array, m_usP121_Ad, for the parent. The local array
                                    // is created anew each time this case runs.
                                    case Form1.ENUM_PARAMETER.ENUM_P121_Ad12:
                                    case Form1.ENUM_PARAMETER.ENUM_P121_Ad34:
                                    case Form1.ENUM_PARAMETER.ENUM_P121_Ad56:
                                        String[] strP121 = {
                                                m_ConstString_P121_Ad12,
                                                m_ConstString_P121_Ad34,
                                                m_ConstString_P121_Ad56
                                            };
                                        // The offset maps ENUM_P121_Ad12..Ad56 onto 0..2.
                                        sw.Write(strForCsv(strP121[iRow - Form1.ENUM_PARAMETER.ENUM_P121_Ad12]));
                                        break;
                                    // The P122 rows label the parent's own IP address parts and
                                    // port. Only the parent column reads them, from
                                    // m_strSelfIPAddress and m_strSelfPortNumber.
                                    case Form1.ENUM_PARAMETER.ENUM_P122_iP1:
                                    case Form1.ENUM_PARAMETER.ENUM_P122_iP2:
                                    case Form1.ENUM_PARAMETER.ENUM_P122_iP3:
                                    case Form1.ENUM_PARAMETER.ENUM_P122_iP4:
                                    case Form1.ENUM_PARAMETER.ENUM_P122_Pt:
                                        String[] strP122 = {
                                                m_ConstString_P122_iP1,
                                                m_ConstString_P122_iP2,
                                                m_ConstString_P122_iP3,
                                                m_ConstString_P122_iP4,
                                                m_ConstString_P122_Pt
                                            };
                                        // The offset maps ENUM_P122_iP1..Pt onto 0..4.
                                        sw.Write(strForCsv(strP122[iRow - Form1.ENUM_PARAMETER.ENUM_P122_iP1]));
                                        break;
                                    // The P123 rows label the four subnet mask parts. The parent
                                    // column reads them from m_strSubnetMask, using the same
                                    // offset from ENUM_P123_Sb1.
                                    case Form1.ENUM_PARAMETER.ENUM_P123_Sb1:
                                    case Form1.ENUM_PARAMETER.ENUM_P123_Sb2:
                                    case Form1.ENUM_PARAMETER.ENUM_P123_Sb3:
                                    case Form1.ENUM_PARAMETER.ENUM_P123_Sb4:
                                        String[] strP123 = {
                                                m_ConstString_P123_Sb1,
                                                m_ConstString_P123_Sb2,
                                                m_ConstString_P123_Sb3,
                                                m_ConstString_P123_Sb4
                                            };
                                        // The offset maps ENUM_P123_Sb1..Sb4 onto 0..3.
                                        sw.Write(strForCsv(strP123[iRow - Form1.ENUM_PARAMETER.ENUM_P123_Sb1]));
                                        break;
                                    // P131 and P132 take their child values from two-dimensional
                                    // per-unit arrays, m_strConfigPurseCount and m_strCountColumn.
                                    case Form1.ENUM_PARAMETER.ENUM_P131:
                                        sw.Write(strForCsv(m_ConstString_P131));
                                        break;
                                    case Form1.ENUM_PARAMETER.ENUM_P132:
                                        sw.Write(strForCsv(m_ConstString_P132));
                                        break;
                                    // PL2, PL3 and the three Ti rows follow the same
                                    // label-then-array pattern. Ti1 to Ti3 select slots 0, 1 and 2
                                    // of the last dimension of m_strPulseWidth.
                                    case Form1.ENUM_PARAMETER.ENUM_P132_PL2:
                                        sw.Write(strForCsv(m_ConstString_P132_PL2));
                                        break;
                                    case Form1.ENUM_PARAMETER.ENUM_P132_PL3:
                                        sw.Write(strForCsv(m_ConstString_P132_PL3));
                                        break;
                                    case Form1.ENUM_PARAMETER.ENUM_P132_Ti1:
                                        sw.Write(strForCsv(m_ConstString_P132_Ti1));
                                        break;
                                    case Form1.ENUM_PARAMETER.ENUM_P132_Ti2:
                                        sw.Write(strForCsv(m_ConstString_P132_Ti2));
                                        break;
                                    case Form1.ENUM_PARAMETER.ENUM_P132_Ti3:
                                        sw.Write(strForCsv(m_ConstString_P132_Ti3));
                                        break;
                                    // P161 and P162 read per-tab lists indexed by unit number in
                                    // the child branch.
                                    case Form1.ENUM_PARAMETER.ENUM_P161:
                                        sw.Write(strForCsv(m_ConstString_P161));
                                        break;
                                    case Form1.ENUM_PARAMETER.ENUM_P162:
                                        sw.Write(strForCsv(m_ConstString_P162));
                                        break;
                                    // The PL1 child values come from m_strInitialValue, and PL2
                                    // from m_strInitialValue2.
                                    case Form1.ENUM_PARAMETER.ENUM_PL1:
                                        sw.Write(strForCsv(m_ConstString_PL1));
                                        break;
                                    case Form1.ENUM_PARAMETER.ENUM_PL2:
                                        sw.Write(strForCsv(m_ConstString_PL2));
                                        break;
                                    // P198 has a value only in the parent column, taken from
                                    // m_usP198 for the tab.
                                    case Form1.ENUM_PARAMETER.ENUM_P198:
                                        sw.Write(strForCsv(m_ConstString_P198));
                                        break;
                                    case Form1.ENUM_PARAMETER.ENUM_P199:
                                        sw.Write(strForCsv(m_ConstString_P199));
                                        // Setting iGridRow to m_iRowNumber sends P199 to the
                                        // m_usP199 branch instead of a grid read.
                                        iGridRow = m_iRowNumber;
                                        break;
                                    // The six SC02 rows get their labels from m_strParameterList
                                    // by enum value and their unit values from m_usSC02 in the
                                    // m_iRowNumber branch. This includes the parent at unit index
                                    // 0.
                                    case Form1.ENUM_PARAMETER.ENUM_SC02_Lv_T:
                                    case Form1.ENUM_PARAMETER.ENUM_SC02_Lv_n:
                                    case Form1.ENUM_PARAMETER.ENUM_SC02_Sn_A:
                                    case Form1.ENUM_PARAMETER.ENUM_SC02_Ti_U:
                                    case Form1.ENUM_PARAMETER.ENUM_SC02_Sn_T:
                                    case Form1.ENUM_PARAMETER.ENUM_SC02_Sn_n:
                                        // Casting iRow to int indexes m_strParameterList directly.
                                        // The list therefore needs an entry at every enum value
                                        // that reaches one of these lookups.
                                        sw.Write(strForCsv(m_strParameterList[(int)iRow]));
                                        iGridRow = m_iRowNumber;
                                        break;
                                    // WRITTEN_TIME is a per-unit read of the grid row held in
                                    // m_iRowWrittenTimer, done by the generic grid branch.
                                    case Form1.ENUM_PARAMETER.ENUM_WRITTEN_TIME:
                                        sw.Write(strForCsv(m_strParameterList[(int)iRow]));
                                        iGridRow = m_iRowWrittenTimer;
                                        break;
                                    // The sensor name row reads the grid's ENUM_SENSOR_NAME row
                                    // for each unit. Its commas and double quotes are replaced in
                                    // the grid branch before the cell is written.
                                    case Form1.ENUM_PARAMETER.ENUM_PSENSORNAME:
                                        sw.Write(strForCsv(m_strParameterList[(int)iRow]));
                                        iGridRow = (int)DataGridViewRowEnum.ENUM_SENSOR_NAME;
                                        break;
                                    // No label is written for this row. The "SheetName=..." cell
                                    // written before the loop becomes its first cell, so this row
                                    // reads: SheetName, Parent, Child1, and so on.
                                    case Form1.ENUM_PARAMETER.ENUM_PSTART:
                                        break;
                                    // P119, PL3 and every row without its own case, including the
                                    // P4xx, P510, P201, error-record and register-device rows, get
                                    // their label from m_strParameterList. Their values are chosen
                                    // in the iGridRow 0 branch.
                                    case Form1.ENUM_PARAMETER.ENUM_P119:
                                    case Form1.ENUM_PARAMETER.ENUM_PL3:
                                    default:
                                        sw.Write(strForCsv(m_strParameterList[(int)iRow]));
                                        break;
                                }
                                // Each row always gets m_iMaxChildNumber value cells. Index 0 is
                                // the parent, and 1 up to m_iMaxChildNumber - 1 are children. The
                                // same index also selects the grid column, so grid column 0 holds the
                                // parent's values.
                                for (int iGroupCnt = 0; iGroupCnt < m_iMaxChildNumber; iGroupCnt++)
                                {
                                    // ComboBox１（グループ選択）
                                    if (0 != strList.Length)
                                    {
                                        // With strList set, the same text is written
                                        // m_iMaxChildNumber times, parent included. For example,
                                        // P116 with a retry value of 3 and four units writes 3
                                        // four times after the label.
                                        sw.Write(strForCsv(strList));
                                    }
                                    else
                                    {
                                        // The first unit column holds the parent's value and the
                                        // rest hold the children's values, each taken from a
                                        // different source.
                                        if (0 == iGridRow)
                                        {
                                            // 親データ
                                            if (0 == iGroupCnt)
                                            {
                                                // Parent-only rows are listed here. Any other row is
                                                // either an error-record field or "NOT_USE".
                                                switch (iRow)
                                                {
                                                    case Form1.ENUM_PARAMETER.ENUM_PSTART:
                                                        sw.Write(strForCsv("Parent"));
                                                        break;
                                                    // P104 gives the parent a constant value instead of
                                                    // reading the grid, while the children read their
                                                    // ENUM_ENTRY cells.
                                                    case Form1.ENUM_PARAMETER.ENUM_P104:
                                                        // The parent's entry cell is always 0.
                                                        sw.Write(strForCsv("0"));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P119:
                                                        // The parent send interval is written as two parts
                                                        // joined by ":", for example 5:30.
                                                        sw.Write(strForCsv((m_NumericUpDownParentSendInterval[iTabNo, 0].Value).ToString() +
                                                                            ":" +
                                                                            (m_NumericUpDownParentSendInterval[iTabNo, 1].Value).ToString()));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P121_Ad12:
                                                    case Form1.ENUM_PARAMETER.ENUM_P121_Ad34:
                                                    case Form1.ENUM_PARAMETER.ENUM_P121_Ad56:
                                                        // The parent's P121 values use the same 0..2 offset
                                                        // as the label lookup above.
                                                        sw.Write(strForCsv(m_usP121_Ad[iTabNo, iRow - Form1.ENUM_PARAMETER.ENUM_P121_Ad12].ToString()));
                                                        break;
                                                    // The four parent IP parts come from
                                                    // m_strSelfIPAddress, using the same 0..3 offset
                                                    // from ENUM_P122_iP1 as the label lookup.
                                                    case Form1.ENUM_PARAMETER.ENUM_P122_iP1:
                                                    case Form1.ENUM_PARAMETER.ENUM_P122_iP2:
                                                    case Form1.ENUM_PARAMETER.ENUM_P122_iP3:
                                                    case Form1.ENUM_PARAMETER.ENUM_P122_iP4:
                                                        sw.Write(strForCsv(m_strSelfIPAddress[iTabNo, iRow - Form1.ENUM_PARAMETER.ENUM_P122_iP1].ToString()));
                                                        break;
                                                    // The port is a single value per tab, so no offset
                                                    // is needed.
                                                    case Form1.ENUM_PARAMETER.ENUM_P122_Pt:
                                                        sw.Write(strForCsv(m_strSelfPortNumber[iTabNo].ToString()));
                                                        break;
                                                    // The subnet parts use the offset from
                                                    // ENUM_P123_Sb1, which gives indices 0..3 into
                                                    // m_strSubnetMask.
                                                    case Form1.ENUM_PARAMETER.ENUM_P123_Sb1:
                                                    case Form1.ENUM_PARAMETER.ENUM_P123_Sb2:
                                                    case Form1.ENUM_PARAMETER.ENUM_P123_Sb3:
                                                    case Form1.ENUM_PARAMETER.ENUM_P123_Sb4:
                                                        sw.Write(strForCsv(m_strSubnetMask[iTabNo, iRow - Form1.ENUM_PARAMETER.ENUM_P123_Sb1].ToString()));
                                                        break;
                                                    // P198 and P398 each write one stored per-tab number
                                                    // for the parent.
                                                    case Form1.ENUM_PARAMETER.ENUM_P198:
                                                        sw.Write(strForCsv(m_usP198[iTabNo].ToString()));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P398:
                                                        sw.Write(strForCsv(m_usP398[iTabNo].ToString()));
                                                        break;
                                                    // P399 reads the tab's frequency group numeric
                                                    // control at save time rather than a stored array.
                                                    case Form1.ENUM_PARAMETER.ENUM_P399:
                                                        sw.Write(strForCsv(m_NumericUpDownFreqGroup[iTabNo].Value.ToString()));
                                                        break;
                                                    // The four partner IP parts map to second indices 0
                                                    // to 3 of m_strPartnerIPAddress through explicit
                                                    // cases, not offset arithmetic.
                                                    case Form1.ENUM_PARAMETER.ENUM_P401_iP1:
                                                        sw.Write(strForCsv(m_strPartnerIPAddress[iTabNo, 0]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P401_iP2:
                                                        sw.Write(strForCsv(m_strPartnerIPAddress[iTabNo, 1]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P401_iP3:
                                                        sw.Write(strForCsv(m_strPartnerIPAddress[iTabNo, 2]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P401_iP4:
                                                        sw.Write(strForCsv(m_strPartnerIPAddress[iTabNo, 3]));
                                                        break;
                                                    // From P401_Pt to P417, each row is a parent-only
                                                    // setting held in a per-tab array. Children fall to
                                                    // the child default, so they get NOT_USE unless the
                                                    // row lies inside the register-device range.
                                                    case Form1.ENUM_PARAMETER.ENUM_P401_Pt:
                                                        sw.Write(strForCsv(m_strPartnerPortNumber[iTabNo]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P402:
                                                        sw.Write(strForCsv(m_strNetworkNumber[iTabNo]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P403:
                                                        sw.Write(strForCsv(m_strPCNumber[iTabNo]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P404:
                                                        sw.Write(strForCsv(m_strRequestIONumber[iTabNo]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P405:
                                                        sw.Write(strForCsv(m_strRequestUnitNumber[iTabNo]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P406:
                                                        sw.Write(strForCsv(m_strCPUManageTimer[iTabNo]));
                                                        break;
                                                    // Each _dv/_st pair writes a kind and a number from
                                                    // two separate per-tab arrays. For P407 these are
                                                    // m_strBitInputKind and m_strBitInputNo.
                                                    case Form1.ENUM_PARAMETER.ENUM_P407_dv:
                                                        sw.Write(strForCsv(m_strBitInputKind[iTabNo]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P407_st:
                                                        sw.Write(strForCsv(m_strBitInputNo[iTabNo]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P408_dv:
                                                        sw.Write(strForCsv(m_strBitOutputKind[iTabNo]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P408_st:
                                                        sw.Write(strForCsv(m_strBitOutputNo[iTabNo]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P409_dv:
                                                        sw.Write(strForCsv(m_strWordInputKind[iTabNo]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P409_st:
                                                        sw.Write(strForCsv(m_strWordInputNo[iTabNo]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P410_dv:
                                                        sw.Write(strForCsv(m_strWordOutputKind[iTabNo]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P410_st:
                                                        sw.Write(strForCsv(m_strWordOutputNo[iTabNo]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P411:
                                                        sw.Write(strForCsv(m_strEthernetTimeOut[iTabNo]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P412:
                                                        sw.Write(strForCsv(m_strProtocol[iTabNo]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P413_dv:
                                                        sw.Write(strForCsv(m_strRouteOutputKind[iTabNo]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P413_st:
                                                        sw.Write(strForCsv(m_strRouteOutputNo[iTabNo]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P414_dv:
                                                        sw.Write(strForCsv(m_strSystemRegionOutputKind[iTabNo]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P414_st:
                                                        sw.Write(strForCsv(m_strSystemRegionOutputNo[iTabNo]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P415_dv:
                                                        sw.Write(strForCsv(m_strSystemRegionInputKind[iTabNo]));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P415_st:
                                                        sw.Write(strForCsv(m_strSystemRegionInputNo[iTabNo]));
                                                        break;
                                                    // P416 writes the ToString text of
                                                    // m_dCommunicationPeriod for the tab.
                                                    case Form1.ENUM_PARAMETER.ENUM_P416:
                                                        sw.Write(strForCsv(m_dCommunicationPeriod[iTabNo].ToString()));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P417:
                                                        // The communication interval is written as
                                                        // minute:second, for example 2:15.
                                                        sw.Write(strForCsv(m_dCommunicationIntervalMinute[iTabNo].ToString() +
                                                                            ":" +
                                                                            m_dCommunicationIntervalSecond[iTabNo].ToString())
                                                                        );
                                                        break;
                                                    default:
                                                        // The error-record block spans from
                                                        // ENUM_SIZE_ERROR_FIRST to ENUM_SIZE_ERROR_END +
                                                        // 20, and 20 rows make
                                                        // up one record. Rows outside this span that reach
                                                        // here get "NOT_USE" in the parent column.
                                                        if (((int)(Form1.ENUM_PARAMETER.ENUM_SIZE_ERROR_FIRST) <= (int)iRow) &&
                                                             ((int)iRow <= ((int)(Form1.ENUM_PARAMETER.ENUM_SIZE_ERROR_END) +
                                                                              20)))
                                                        {
                                                            // iRec is the 1-based record number and selects the
                                                            // grid column. For example, with
                                                            // iRow = FIRST + 45, iRec = 45 / 20 + 1 = 3.
                                                            int iRec = (((int)iRow - (int)(Form1.ENUM_PARAMETER.ENUM_SIZE_ERROR_FIRST))
                                                                           / 20) + 1;
                                                            // This folds the row back into the first record's
                                                            // numbering so it can be matched against
                                                            // ENUM_SIZE_ERROR_RECORD. In the same example,
                                                            // iErrorRow = iRow - 2 * 20 = FIRST + 5.
                                                            int iErrorRow = (int)iRow - ((iRec - 1) * 20);
                                                            // iErrorRow is compared with ENUM_SIZE_ERROR_RECORD
                                                            // values. That enum must therefore hold the same
                                                            // integers as the first record's rows in
                                                            // ENUM_PARAMETER, or no field would match.
                                                            switch (iErrorRow)
                                                            {
                                                                // The record number iRec doubles as the grid column.
                                                                // Record 1 reads column 1, and column 0, the
                                                                // parent's own data, is never read by this block.
                                                                case (int)ENUM_SIZE_ERROR_RECORD.ENUM_1ER_TITLE:
                                                                    vNullCheckAndWrite(m_DataGridView[iTabNo][iRec, (int)DataGridViewRowEnum.ENUM_ERROR1SYSTEM_NAME].Value, sw);
                                                                    break;
                                                                // ADDRESS and GROUP split the record's ID the same
                                                                // way the P102 rows split a unit's ID: the first 4
                                                                // characters, then up to the next 4.
                                                                case (int)ENUM_SIZE_ERROR_RECORD.ENUM_1ER_ADDRESS:
                                                                    string strAddr1 = "";
                                                                    // A null ID cell leaves strAddr1 as an empty string,
                                                                    // and that empty string is what gets written.
                                                                    if (null != m_DataGridView[iTabNo][iRec, (int)DataGridViewRowEnum.ENUM_FTID].Value)
                                                                    {
                                                                        strAddr1 = m_DataGridView[iTabNo][iRec, (int)DataGridViewRowEnum.ENUM_FTID].Value.ToString();
                                                                        // The first 4 characters of the ID are kept. Shorter
                                                                        // IDs are written whole.
                                                                        if (4 < strAddr1.Length)
                                                                        {
                                                                            strAddr1 = strAddr1.Substring(0, 4);
                                                                        }
                                                                    }
                                                                    vNullCheckAndWrite(strAddr1, sw);
                                                                    break;
                                                                case (int)ENUM_SIZE_ERROR_RECORD.ENUM_1ER_GROUP:
                                                                    string strAddr2 = "";
                                                                    if (null != m_DataGridView[iTabNo][iRec, (int)DataGridViewRowEnum.ENUM_FTID].Value)
                                                                    {
                                                                        strAddr2 = m_DataGridView[iTabNo][iRec, (int)DataGridViewRowEnum.ENUM_FTID].Value.ToString();
                                                                        // Characters 4 to 7 of the ID, as many as a shorter
                                                                        // ID has; the read appends them to the first 4.
                                                                        strAddr2 = (4 < strAddr2.Length) ? strAddr2.Substring(4, Math.Min(4, strAddr2.Length - 4)) : "";
                                                                    }
                                                                    vNullCheckAndWrite(strAddr2, sw);
                                                                    break;
                                                                // BITDATA and WORDDATA read the same grid rows as
                                                                // the P101_b and P101_d rows, but for column iRec.
                                                                case (int)ENUM_SIZE_ERROR_RECORD.ENUM_1ER_BITDATA:
                                                                    vNullCheckAndWrite(m_DataGridView[iTabNo][iRec, m_iRowBitNumber].Value, sw);
                                                                    break;
                                                                case (int)ENUM_SIZE_ERROR_RECORD.ENUM_1ER_WORDDATA:
                                                                    vNullCheckAndWrite(m_DataGridView[iTabNo][iRec, m_iRowWordNumber].Value, sw);
                                                                    break;
                                                                case (int)ENUM_SIZE_ERROR_RECORD.ENUM_1ER_REMOTE01:
                                                                case (int)ENUM_SIZE_ERROR_RECORD.ENUM_1ER_REMOTE02:
                                                                case (int)ENUM_SIZE_ERROR_RECORD.ENUM_1ER_REMOTE03:
                                                                case (int)ENUM_SIZE_ERROR_RECORD.ENUM_1ER_REMOTE04:
                                                                case (int)ENUM_SIZE_ERROR_RECORD.ENUM_1ER_REMOTE05:
                                                                    // The remote slot is 0..4, counted from
                                                                    // ENUM_1ER_REMOTE01.
                                                                    sw.Write(strForCsv(m_strRelay15Number[iTabNo, iRec, (iErrorRow - (int)ENUM_SIZE_ERROR_RECORD.ENUM_1ER_REMOTE01)]));
                                                                    break;
                                                                case (int)ENUM_SIZE_ERROR_RECORD.ENUM_1ER_OPERATION:
                                                                    // A null Operation cell throws here, and the catch
                                                                    // ends the save. Only an exact RELAY_STATION match
                                                                    // is kept; every other value is saved as
                                                                    // NORMAL_STATION.
                                                                    string strOperation = m_DataGridView[iTabNo][iRec, m_iRowOperation].Value.ToString();
                                                                    if (0 == strOperation.CompareTo(ResourcesDat.Instance.GetResource("RELAY_STATION")))
                                                                    {
                                                                        vNullCheckAndWrite(ResourcesDat.Instance.GetResource("RELAY_STATION"), sw);
                                                                    }
                                                                    else
                                                                    {
                                                                        vNullCheckAndWrite(ResourcesDat.Instance.GetResource("NORMAL_STATION"), sw);
                                                                    }
                                                                    break;
                                                                // RESERVED reads the same m_iRowOperation cell as
                                                                // OPERATION, so that one cell decides both fields of
                                                                // the record.
                                                                case (int)ENUM_SIZE_ERROR_RECORD.ENUM_1ER_RESERVED:
                                                                    // Only an exact RESERVED_STATION match is kept;
                                                                    // every other value is saved as USING_STATIONS.
                                                                    string strReserved = m_DataGridView[iTabNo][iRec, m_iRowOperation].Value.ToString();
                                                                    if (0 == strReserved.CompareTo(ResourcesDat.Instance.GetResource("RESERVED_STATION")))
                                                                    {
                                                                        vNullCheckAndWrite(ResourcesDat.Instance.GetResource("RESERVED_STATION"), sw);
                                                                    }
                                                                    else
                                                                    {
                                                                        vNullCheckAndWrite(ResourcesDat.Instance.GetResource("USING_STATIONS"), sw);
                                                                    }
                                                                    break;
                                                                // AMOUNT comes from m_usP2nn_rT indexed by tab and
                                                                // record, not from the grid.
                                                                case (int)ENUM_SIZE_ERROR_RECORD.ENUM_1ER_AMOUNT:
                                                                    sw.Write(strForCsv(m_usP2nn_rT[iTabNo, iRec].ToString()));
                                                                    break;
                                                                // The remaining fields pass the raw cell value for
                                                                // column iRec, which may be null, to
                                                                // vNullCheckAndWrite.
                                                                case (int)ENUM_SIZE_ERROR_RECORD.ENUM_1ER_TRANS_INTERVAL:
                                                                    vNullCheckAndWrite(m_DataGridView[iTabNo][iRec, m_iRowSendInterval].Value, sw);
                                                                    break;
                                                                case (int)ENUM_SIZE_ERROR_RECORD.ENUM_1ER_SENSOR_NO:
                                                                    vNullCheckAndWrite(m_DataGridView[iTabNo][iRec, (int)DataGridViewRowEnum.ENUM_SENSOR_NO].Value, sw);
                                                                    break;
                                                                case (int)ENUM_SIZE_ERROR_RECORD.ENUM_1ER_OFFSET1:
                                                                    vNullCheckAndWrite(m_DataGridView[iTabNo][iRec, m_iRowTempOffset].Value, sw);
                                                                    break;
                                                                case (int)ENUM_SIZE_ERROR_RECORD.ENUM_1ER_OFFSET2:
                                                                    vNullCheckAndWrite(m_DataGridView[iTabNo][iRec, m_iRowHumidOffset].Value, sw);
                                                                    break;
                                                                case (int)ENUM_SIZE_ERROR_RECORD.ENUM_1ER_OFFSET3:
                                                                    vNullCheckAndWrite(m_DataGridView[iTabNo][iRec, m_iRowOffset3].Value, sw);
                                                                    break;
                                                                case (int)ENUM_SIZE_ERROR_RECORD.ENUM_1ER_OFFSET4:
                                                                    vNullCheckAndWrite(m_DataGridView[iTabNo][iRec, m_iRowOffset4].Value, sw);
                                                                    break;
                                                                case (int)ENUM_SIZE_ERROR_RECORD.ENUM_1ER_TIMEOUT:
                                                                    vNullCheckAndWrite(m_DataGridView[iTabNo][iRec, m_iRowError2Timeout].Value, sw);
                                                                    break;
                                                                default:
                                                                    // Rows inside an error record with no field defined
                                                                    // are padded with "NOT_USE".
                                                                    sw.Write(strForCsv("NOT_USE"));
                                                                    break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            sw.Write(strForCsv("NOT_USE"));
                                                        }
                                                        break;
                                                }
                                            }
                                            // 子データ
                                            else
                                            {
                                                // Child rows are listed here. Any other row is
                                                // either a register-device field or "NOT_USE".
                                                switch (iRow)
                                                {
                                                    // シート名
                                                    case Form1.ENUM_PARAMETER.ENUM_PSTART:
                                                        // Children are labelled by their column index, so
                                                        // Child1 is grid row 1.
                                                        sw.Write(strForCsv("Child" + iGroupCnt.ToString()));
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P104:
                                                        // Each child's entry flag comes from its own grid
                                                        // row.
                                                        vNullCheckAndWrite(m_DataGridView[iTabNo][iGroupCnt, (int)DataGridViewRowEnum.ENUM_ENTRY].Value, sw);
                                                        break;
                                                    // lstUnitOperateSet is indexed by tab, then by unit.
                                                    // It needs an entry for every column up to
                                                    // m_iMaxChildNumber - 1.
                                                    case Form1.ENUM_PARAMETER.ENUM_P105:
                                                        vNullCheckAndWrite(lstUnitOperateSet[iTabNo][iGroupCnt], sw);
                                                        break;
                                                    // A child's error output value is read from the grid
                                                    // row held in m_iRowErrorOutput.
                                                    case Form1.ENUM_PARAMETER.ENUM_P112:
                                                        vNullCheckAndWrite(m_DataGridView[iTabNo][iGroupCnt, m_iRowErrorOutput].Value, sw);
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P113:
                                                        // Only an exact RELAY_ONLY_STATION match is kept;
                                                        // every other value is saved as NORMAL_STATION.
                                                        string strOperation = m_DataGridView[iTabNo][iGroupCnt, m_iRowOperation].Value.ToString();
                                                        // String.CompareTo is culture-sensitive, so this
                                                        // match follows the current culture's comparison
                                                        // rules rather than ordinal equality.
                                                        if (0 == strOperation.CompareTo(ResourcesDat.Instance.GetResource("RELAY_ONLY_STATION")))
                                                        {
                                                            vNullCheckAndWrite(ResourcesDat.Instance.GetResource("RELAY_ONLY_STATION"), sw);
                                                        }
                                                        else
                                                        {
                                                            vNullCheckAndWrite(ResourcesDat.Instance.GetResource("NORMAL_STATION"), sw);
                                                        }
                                                        break;
                                                    // P115 and P117 pass the child's send interval and
                                                    // I/O delay cells straight to vNullCheckAndWrite.
                                                    case Form1.ENUM_PARAMETER.ENUM_P115:
                                                        vNullCheckAndWrite(m_DataGridView[iTabNo][iGroupCnt, m_iRowSendInterval].Value, sw);
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P117:
                                                        vNullCheckAndWrite(m_DataGridView[iTabNo][iGroupCnt, m_iRowIODelay].Value, sw);
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P118_HoP1:
                                                    case Form1.ENUM_PARAMETER.ENUM_P118_HoP2:
                                                    case Form1.ENUM_PARAMETER.ENUM_P118_HoP3:
                                                    case Form1.ENUM_PARAMETER.ENUM_P118_HoP4:
                                                    case Form1.ENUM_PARAMETER.ENUM_P118_HoP5:
                                                        // The offset must map HoP1..HoP5 onto the relay
                                                        // slots 0..4 of m_strRelay15Number.
                                                        vNullCheckAndWrite(m_strRelay15Number[iTabNo, iGroupCnt, (iRow - Form1.ENUM_PARAMETER.ENUM_P118_HoP1)], sw);
                                                        break;
                                                    // P131, P132 and the PL rows read two-dimensional
                                                    // arrays indexed by tab and unit.
                                                    case Form1.ENUM_PARAMETER.ENUM_P131:
                                                        vNullCheckAndWrite(m_strConfigPurseCount[iTabNo, iGroupCnt], sw);
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P132:
                                                        vNullCheckAndWrite(m_strCountColumn[iTabNo, iGroupCnt], sw);
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_PL1:
                                                        vNullCheckAndWrite(m_strInitialValue[iTabNo, iGroupCnt], sw);
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P132_PL2:
                                                        vNullCheckAndWrite(m_strCountColumn2[iTabNo, iGroupCnt], sw);
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P132_PL3:
                                                        vNullCheckAndWrite(m_strCountColumn3[iTabNo, iGroupCnt], sw);
                                                        break;
                                                    // The Ti rows select slots 0, 1 and 2 of the third
                                                    // dimension of m_strPulseWidth.
                                                    case Form1.ENUM_PARAMETER.ENUM_P132_Ti1:
                                                        vNullCheckAndWrite(m_strPulseWidth[iTabNo, iGroupCnt, 0], sw);
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P132_Ti2:
                                                        vNullCheckAndWrite(m_strPulseWidth[iTabNo, iGroupCnt, 1], sw);
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P132_Ti3:
                                                        vNullCheckAndWrite(m_strPulseWidth[iTabNo, iGroupCnt, 2], sw);
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_PL2:
                                                        vNullCheckAndWrite(m_strInitialValue2[iTabNo, iGroupCnt], sw);
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_PL3:
                                                        vNullCheckAndWrite(m_strInitialValue3[iTabNo, iGroupCnt], sw);
                                                        break;
                                                    // P161 and P162 read per-tab lists that, like
                                                    // lstUnitOperateSet, are indexed by unit.
                                                    case Form1.ENUM_PARAMETER.ENUM_P161:
                                                        vNullCheckAndWrite(lstBatteryDriveMeshSystem[iTabNo][iGroupCnt], sw);
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P162:
                                                        vNullCheckAndWrite(lstOutputFunctionSwich[iTabNo][iGroupCnt], sw);
                                                        break;
                                                    // P510 writes the raw registered-device count as
                                                    // text. INCNO1 below parses the same value to decide
                                                    // which devices count as registered.
                                                    case Form1.ENUM_PARAMETER.ENUM_P510:
                                                        vNullCheckAndWrite(m_strIncreaseNumber[iTabNo, iGroupCnt], sw);
                                                        break;
                                                    // 子機アドレス
                                                    case Form1.ENUM_PARAMETER.ENUM_P201_id1:
                                                        string strParentAddr1 = "";
                                                        // The parent's ID is always taken from grid row 0
                                                        // for every child. It is written only when it has at
                                                        // least 8 characters, otherwise the cell is empty.
                                                        if ((null != m_DataGridView[iTabNo][0, (int)DataGridViewRowEnum.ENUM_FTID].Value) &&
                                                             ((8 <= m_DataGridView[iTabNo][0, (int)DataGridViewRowEnum.ENUM_FTID].Value.ToString().Length)))
                                                        {
                                                            strParentAddr1 = m_DataGridView[iTabNo][0, (int)DataGridViewRowEnum.ENUM_FTID].Value.ToString().Substring(0, 4);
                                                        }
                                                        // Every child column in this row gets the same
                                                        // parent prefix, because the read always uses column
                                                        // 0.
                                                        sw.Write(strForCsv(strParentAddr1));
                                                        break;
                                                    // id2 applies the same 8-character test and takes
                                                    // characters 4 to 7 of the parent's ID.
                                                    case Form1.ENUM_PARAMETER.ENUM_P201_id2:
                                                        string strParentAddr2 = "";
                                                        if ((null != m_DataGridView[iTabNo][0, (int)DataGridViewRowEnum.ENUM_FTID].Value) &&
                                                             ((8 <= m_DataGridView[iTabNo][0, (int)DataGridViewRowEnum.ENUM_FTID].Value.ToString().Length)))
                                                        {
                                                            // The 8-character minimum ensures that Substring(4,
                                                            // 4) stays within the string.
                                                            strParentAddr2 = m_DataGridView[iTabNo][0, (int)DataGridViewRowEnum.ENUM_FTID].Value.ToString().Substring(4, 4);
                                                        }
                                                        sw.Write(strForCsv(strParentAddr2));
                                                        break;
                                                    default:
                                                        // The register-device range runs from
                                                        // ENUM_INCNO1 to ENUM_ADYMAX_4 +
                                                        // 23.
                                                        if (((int)(Form1.ENUM_PARAMETER.ENUM_INCNO1) <= (int)iRow) &&
                                                             ((int)iRow <= ((int)(Form1.ENUM_PARAMETER.ENUM_ADYMAX_4) +
                                                                              23)))
                                                        {
                                                            // iRegisterDevice is the block number within the
                                                            // register-device range, and each block has
                                                            // 23 rows. For example, with
                                                            // iRow = INCNO1 + 48,
                                                            // iRegisterDevice = 2.
                                                            int iRegisterDevice = ((int)iRow - (int)(Form1.ENUM_PARAMETER.ENUM_INCNO1)) /
                                                                                   23;
                                                            // This subtracts whole blocks so that iRec matches
                                                            // the first block's enum values. In the same
                                                            // example, iRec = INCNO1 + 2.
                                                            int iRec = ((int)iRow - (iRegisterDevice * 23));
                                                            // iRec is matched against the first block's enum
                                                            // values. All of ENUM_INCNO1 through ENUM_ADYMIN_4
                                                            // must lie within the first 23 values from
                                                            // ENUM_INCNO1, or some fields would never be
                                                            // recognised in any block.
                                                            switch (iRec)
                                                            {
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_INCNO1):
                                                                    // A null count converts to 0, so every device is
                                                                    // written as unregistered. Non-numeric text throws,
                                                                    // and the catch below ends the save.
                                                                    int iIncNumber = Convert.ToInt32(m_strIncreaseNumber[iTabNo, iGroupCnt]);
                                                                    // Only the first field of a device beyond the
                                                                    // registered count is replaced by "UNREGISTERED".
                                                                    // The INCNO2/INCNO3 and AD fields are still written
                                                                    // from the arrays.
                                                                    if (iRegisterDevice < iIncNumber)
                                                                    {
                                                                        // The fourth index selects the field within a
                                                                        // device: 0 here, then 1 and 2 for INCNO2 and
                                                                        // INCNO3.
                                                                        vNullCheckAndWrite(m_strIncreaseDetail[iTabNo, iGroupCnt, iRegisterDevice, 0], sw);
                                                                    }
                                                                    else
                                                                    {
                                                                        vNullCheckAndWrite(ResourcesDat.Instance.GetResource("UNREGISTERED"), sw);
                                                                    }
                                                                    break;
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_INCNO2):
                                                                    vNullCheckAndWrite(m_strIncreaseDetail[iTabNo, iGroupCnt, iRegisterDevice, 1], sw);
                                                                    break;
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_INCNO3):
                                                                    vNullCheckAndWrite(m_strIncreaseDetail[iTabNo, iGroupCnt, iRegisterDevice, 2], sw);
                                                                    break;
                                                                // AD settings are indexed by device, then by channel
                                                                // 0..3 from the _1.._4 suffix, then by field: 0
                                                                // type, 1 num, 2 xmin, 3 xmax and 4 ymin.
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_ADTYPE_1):
                                                                    vNullCheckAndWrite(m_strADSetting[iTabNo, iGroupCnt, iRegisterDevice, 0, 0], sw);
                                                                    break;
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_ADNUM_1):
                                                                    vNullCheckAndWrite(m_strADSetting[iTabNo, iGroupCnt, iRegisterDevice, 0, 1], sw);
                                                                    break;
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_ADXMIN_1):
                                                                    vNullCheckAndWrite(m_strADSetting[iTabNo, iGroupCnt, iRegisterDevice, 0, 2], sw);
                                                                    break;
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_ADXMAX_1):
                                                                    vNullCheckAndWrite(m_strADSetting[iTabNo, iGroupCnt, iRegisterDevice, 0, 3], sw);
                                                                    break;
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_ADTYPE_2):
                                                                    vNullCheckAndWrite(m_strADSetting[iTabNo, iGroupCnt, iRegisterDevice, 1, 0], sw);
                                                                    break;
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_ADNUM_2):
                                                                    vNullCheckAndWrite(m_strADSetting[iTabNo, iGroupCnt, iRegisterDevice, 1, 1], sw);
                                                                    break;
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_ADXMIN_2):
                                                                    vNullCheckAndWrite(m_strADSetting[iTabNo, iGroupCnt, iRegisterDevice, 1, 2], sw);
                                                                    break;
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_ADXMAX_2):
                                                                    vNullCheckAndWrite(m_strADSetting[iTabNo, iGroupCnt, iRegisterDevice, 1, 3], sw);
                                                                    break;
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_ADTYPE_3):
                                                                    vNullCheckAndWrite(m_strADSetting[iTabNo, iGroupCnt, iRegisterDevice, 2, 0], sw);
                                                                    break;
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_ADNUM_3):
                                                                    vNullCheckAndWrite(m_strADSetting[iTabNo, iGroupCnt, iRegisterDevice, 2, 1], sw);
                                                                    break;
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_ADXMIN_3):
                                                                    vNullCheckAndWrite(m_strADSetting[iTabNo, iGroupCnt, iRegisterDevice, 2, 2], sw);
                                                                    break;
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_ADXMAX_3):
                                                                    vNullCheckAndWrite(m_strADSetting[iTabNo, iGroupCnt, iRegisterDevice, 2, 3], sw);
                                                                    break;
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_ADTYPE_4):
                                                                    vNullCheckAndWrite(m_strADSetting[iTabNo, iGroupCnt, iRegisterDevice, 3, 0], sw);
                                                                    break;
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_ADNUM_4):
                                                                    vNullCheckAndWrite(m_strADSetting[iTabNo, iGroupCnt, iRegisterDevice, 3, 1], sw);
                                                                    break;
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_ADXMIN_4):
                                                                    vNullCheckAndWrite(m_strADSetting[iTabNo, iGroupCnt, iRegisterDevice, 3, 2], sw);
                                                                    break;
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_ADXMAX_4):
                                                                    vNullCheckAndWrite(m_strADSetting[iTabNo, iGroupCnt, iRegisterDevice, 3, 3], sw);
                                                                    break;
                                                                // The YMIN rows come after the four XMAX rows in the
                                                                // case list. They use field index 4 of the same
                                                                // channel.
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_ADYMIN_1):
                                                                    vNullCheckAndWrite(m_strADSetting[iTabNo, iGroupCnt, iRegisterDevice, 0, 4], sw);
                                                                    break;
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_ADYMIN_2):
                                                                    vNullCheckAndWrite(m_strADSetting[iTabNo, iGroupCnt, iRegisterDevice, 1, 4], sw);
                                                                    break;
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_ADYMIN_3):
                                                                    vNullCheckAndWrite(m_strADSetting[iTabNo, iGroupCnt, iRegisterDevice, 2, 4], sw);
                                                                    break;
                                                                case (int)(Form1.ENUM_PARAMETER.ENUM_ADYMIN_4):
                                                                    vNullCheckAndWrite(m_strADSetting[iTabNo, iGroupCnt, iRegisterDevice, 3, 4], sw);
                                                                    break;
                                                                // An offset with no matching case writes nothing for
                                                                // this unit, not even an empty cell.
                                                                default:
                                                                    break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Child rows that match no explicit case and lie
                                                            // outside the register-device range are written as
                                                            // NOT_USE.
                                                            sw.Write(strForCsv("NOT_USE"));
                                                        }
                                                        break;
                                                }
                                            }
                                        }
                                        else if (m_iRowNumber == iGridRow)
                                        {
                                            // This branch is tested after the zero test, so it is
                                            // reached only when m_iRowNumber is non-zero.
                                            switch (iRow)
                                            {
                                                case Form1.ENUM_PARAMETER.ENUM_P199:
                                                    // P199 writes one value per unit from m_usP199,
                                                    // starting with the parent at index 0.
                                                    sw.Write(strForCsv(m_usP199[iTabNo, iGroupCnt].ToString()));
                                                    break;
                                                case Form1.ENUM_PARAMETER.ENUM_SC02_Lv_T:
                                                case Form1.ENUM_PARAMETER.ENUM_SC02_Lv_n:
                                                case Form1.ENUM_PARAMETER.ENUM_SC02_Sn_A:
                                                case Form1.ENUM_PARAMETER.ENUM_SC02_Ti_U:
                                                case Form1.ENUM_PARAMETER.ENUM_SC02_Sn_T:
                                                case Form1.ENUM_PARAMETER.ENUM_SC02_Sn_n:
                                                    // Subtracting the enum values gives the SC02 slot,
                                                    // which runs from 0 for Lv_T to 5 for Sn_n.
                                                    sw.Write(strForCsv(m_usSC02[iTabNo, iGroupCnt, iRow - Form1.ENUM_PARAMETER.ENUM_SC02_Lv_T].ToString()));
                                                    break;
                                                // Any other row that lands here writes no cell for
                                                // this unit.
                                                default:
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            // A null grid cell is written as an empty field, so
                                            // the column count stays the same.
                                            if (null == m_DataGridView[iTabNo][iGroupCnt, iGridRow].Value)
                                            {
                                                sw.Write(strForCsv(""));
                                            }
                                            else
                                            {
                                                // The null test above guarantees a non-null cell, so
                                                // ToString is called directly in the cases below.
                                                switch (iRow)
                                                {
                                                    case Form1.ENUM_PARAMETER.ENUM_P102_id1:
                                                        // The first 4 characters, or all of a shorter ID.
                                                        if (0 < m_DataGridView[iTabNo][iGroupCnt, iGridRow].Value.ToString().Length)
                                                        {
                                                            // Example: an ID of 12345678 gives 1234 here and
                                                            // 5678 in the id2 row. An ID of 123 gives 123 here
                                                            // and an empty id2 cell.
                                                            string strAddr1 = m_DataGridView[iTabNo][iGroupCnt, iGridRow].Value.ToString().Substring(0, Math.Min(4, m_DataGridView[iTabNo][iGroupCnt, iGridRow].Value.ToString().Length));
                                                            sw.Write(strForCsv(strAddr1));
                                                        }
                                                        else
                                                        {
                                                            sw.Write(strForCsv(""));
                                                        }
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_P102_id2:
                                                        // id2 needs more than 4 characters, so an ID of
                                                        // exactly 4 characters gives an empty cell.
                                                        if (4 < m_DataGridView[iTabNo][iGroupCnt, iGridRow].Value.ToString().Length)
                                                        {
                                                            // The next 4 characters, or the rest of a shorter ID.
                                                            string strAddr2 = m_DataGridView[iTabNo][iGroupCnt, iGridRow].Value.ToString().Substring(4, Math.Min(4, m_DataGridView[iTabNo][iGroupCnt, iGridRow].Value.ToString().Length - 4));
                                                            sw.Write(strForCsv(strAddr2));
                                                        }
                                                        else
                                                        {
                                                            sw.Write(strForCsv(""));
                                                        }
                                                        break;
                                                    case Form1.ENUM_PARAMETER.ENUM_PSENSORNAME:
                                                        String strSensorName = m_DataGridView[iTabNo][iGroupCnt, iGridRow].Value.ToString();
                                                        // The ASCII comma and double quote are replaced with
                                                        // full-width forms, so a sensor name cannot split or
                                                        // quote a CSV field. Both replacements exist in
                                                        // Shift-JIS.
                                                        strSensorName = strSensorName.Replace(",", "，");
                                                        strSensorName = strSensorName.Replace("\"", "”");
                                                        sw.Write(strForCsv(strSensorName));
                                                        break;
                                                    // Every other grid-read row writes the cell's
                                                    // ToString text unchanged.
                                                    default:
                                                        sw.Write(strForCsv(m_DataGridView[iTabNo][iGroupCnt, iGridRow].Value.ToString()));
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                }
                                // An explicit CRLF is used instead of WriteLine, so every row ends
                                // the same way.
                                sw.Write("\r\n");
                            }
                        }
                        // A trailer follows: a blank line, then the header row repeated. This last
                        // row ends with no line break.
                        sw.Write("\r\n");
                        // The trailer uses tab index 0 directly, which is the only tab the row
                        // loop exports.
                        sw.Write(strForCsv("SheetName=" + tabControl1.TabPages[0].Text));
                        sw.Write(strForCsv("Parent"));
                        // The loop starts at 1 because "Parent" already fills the first unit
                        // column.
                        for (int i = 1; m_iMaxChildNumber > i; i++)
                        {
                            // With m_iMaxChildNumber set to 4, the trailer reads SheetName,
                            // Parent, Child1, Child2, Child3, the same labels as the ENUM_PSTART
                            // row.
                            sw.Write(strForCsv("Child" + i.ToString()));
                        }
                    }
                    // MD5、時刻使用
                    vAddMD5AndTimeStamp(sfd.FileName);
                    // 保存した場合にラベル表示変更
                    this.Text = sfd.FileName + " - " + m_TitleString;
                    // 書込完了メッセージ表示
                    if (false == bMsgMask)
                    {
                        // The success message, and marking the state as saved, happen only for
                        // interactive saves. Temporary saves leave m_bAppCommited as it was.
                        MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_13"),//ファイルに書き出しました。
                                        m_DialogCommonTitle,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                        // ファイル保存時は未保存から保存へ
                        m_bAppCommited = false;
                    }
                    // This is reached only after the checksum/timestamp step and the title change
                    // succeed.
                    bResult = true;
                }
                catch (Exception ex)
                {
                    // Interactive saves show the exception text. Temporary saves show the fixed
                    // read-only message.
                    if (false == bMsgMask)
                    {
                        // An interactive save shows the exception's own message, for example when
                        // the chosen file is locked or its folder cannot be written.
                        MessageBox.Show(ex.Message,
                                        m_DialogCommonTitle,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                    else
                    {
                        // A temporary save shows this fixed message whatever the exception was,
                        // including one raised by a grid cell or a number conversion rather than
                        // by the file.
                        MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_14"),//ファイルが読み取り専用の場合は、保存できません。
                                        m_DialogCommonTitle,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                }
            }
            // True only when the whole save completed; false on cancel or any caught exception.
            return bResult;
        }
    }
}
