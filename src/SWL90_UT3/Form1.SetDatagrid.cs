/*
 * Sets up device columns in the per-tab settings grids for a chosen device type, and holds the
 * form's smaller event handlers. vSetDatagrid picks one of three layouts by type string. The SN001
 * types get grey, locked text cells in the command rows. The PL3 and R4ML types get button cells
 * and combo boxes that keep any earlier value or fall back to a default. All three layouts then
 * call vSetSensorTypeEnable to lock or unlock rows, and rewrite the column's bit and word counts
 * and the grid totals in column 0. The EditingControlShowing handlers attach SelectedIndexChanged
 * handlers to combo editors in two rows, keeping the grid and editor in shared fields, while the
 * remaining handlers flag changes, toggle encryption key inputs, exit, or dispose the layout
 * dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Security.Cryptography;
using Microsoft.Win32;
using SWL31_UT;

namespace SWL90_UT3
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds column iColumn of grid m_DataGridView[idx] for device type strType. A type that
        /// matches none of the three branches leaves the column unchanged. A cell is swapped by
        /// assigning a new cell object to the grid's [column, row] indexer, so its style, ReadOnly
        /// flag, items and value must be set again on the new cell. Rows 0, 1 and 4 are addressed
        /// by number, while the other rows come from m_iRow fields.
        /// </summary>
        private void vSetDatagrid(string strType, int idx, int iColumn)
        {
            // In this branch rows 0, 1, 4 and the pulse-count and increment rows become blank grey
            // text cells, which replaces any button cells a PL3 or R4ML layout put there earlier.
            if (m_strSN001_Router == strType || m_strSN001_EndDevice == strType || m_strSN001_RouterSystem == strType || m_strSN001_EndDeviceSystem == strType)
            {
                // These are seed values only. The end of this branch overwrites both rows with the
                // recount once the row locks are in place.
                m_DataGridView[idx][iColumn, m_iRowBitNumber ].Value = "0";
                // System types seed 4 words. For the other two SN001 types, the chain below
                // compares strType with the PL3 names and seeds 6, 8 or 2.
                if (m_strSN001_RouterSystem == strType || m_strSN001_EndDeviceSystem == strType) {
                    m_DataGridView[idx][iColumn, m_iRowWordNumber].Value = "4";
                }
                else
                if (m_strPL3_Router == strType) {
                    m_DataGridView[idx][iColumn, m_iRowWordNumber].Value = "6";
                } else
                if (m_strPL3_EndDevice == strType) {
                    m_DataGridView[idx][iColumn, m_iRowWordNumber].Value = "8";
                } else{
                    m_DataGridView[idx][iColumn, m_iRowWordNumber].Value = "2";
                }
                
                // Replacing a cell drops the old cell's ReadOnly flag, style and value. The new
                // cell is therefore styled grey before it goes in and made read-only once it is
                // in, so the row is still disabled after the swap.
                DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                m_DataGridView[idx][iColumn, m_iRowIncNumber].Style.BackColor = Color.LightGray;
                m_DataGridView[idx][iColumn, m_iRowIncNumber].Style.SelectionBackColor = Color.LightGray;
                cell2.Style.BackColor = Color.LightGray;
                cell2.Style.SelectionBackColor = Color.LightGray;
                m_DataGridView[idx][iColumn, m_iRowIncNumber] = cell2;
                m_DataGridView[idx][iColumn, m_iRowIncNumber].ReadOnly = true;

                // Same swap for the pulse-count row, which the PL3 and R4ML layouts fill with a
                // button cell.
                DataGridViewTextBoxCell cell11 = new DataGridViewTextBoxCell();
                m_DataGridView[idx][iColumn, m_iRowPurseCount].Style.BackColor = Color.LightGray;
                m_DataGridView[idx][iColumn, m_iRowPurseCount].Style.SelectionBackColor = Color.LightGray;
                cell11.Style.BackColor = Color.LightGray;
                cell11.Style.SelectionBackColor = Color.LightGray;
                m_DataGridView[idx][iColumn, m_iRowPurseCount] = cell11;
                m_DataGridView[idx][iColumn, m_iRowPurseCount].ReadOnly = true;
                
                // Rows 0 and 1 hold the write and read buttons in the other layouts; here they
                // become empty locked cells.
                DataGridViewTextBoxCell cell14 = new DataGridViewTextBoxCell();
                m_DataGridView[idx][iColumn, 0].Style.BackColor = Color.LightGray;
                m_DataGridView[idx][iColumn, 0].Style.SelectionBackColor = Color.LightGray;
                cell14.Style.BackColor = Color.LightGray;
                cell14.Style.SelectionBackColor = Color.LightGray;
                m_DataGridView[idx][iColumn, 0] = cell14;
                m_DataGridView[idx][iColumn, 0].ReadOnly = true;
                    
                DataGridViewTextBoxCell cell15 = new DataGridViewTextBoxCell();
                m_DataGridView[idx][iColumn, 1].Style.BackColor = Color.LightGray;
                m_DataGridView[idx][iColumn, 1].Style.SelectionBackColor = Color.LightGray;
                cell15.Style.BackColor = Color.LightGray;
                cell15.Style.SelectionBackColor = Color.LightGray;
                m_DataGridView[idx][iColumn, 1] = cell15;
                m_DataGridView[idx][iColumn, 1].ReadOnly = true;
                
                // The output, error-data and error-output rows lose their combo boxes. The new
                // text cells start with no value, so a choice made under a PL3 or R4ML layout is
                // not carried into this layout.
                DataGridViewTextBoxCell cell6 = new DataGridViewTextBoxCell();
                m_DataGridView[idx][iColumn, m_iRowOutputErec].Style.BackColor = Color.LightGray;
                m_DataGridView[idx][iColumn, m_iRowOutputErec].Style.SelectionBackColor = Color.LightGray;
                cell6.Style.BackColor = Color.LightGray;
                cell6.Style.SelectionBackColor = Color.LightGray;
                m_DataGridView[idx][iColumn, m_iRowOutputErec] = cell6;
                m_DataGridView[idx][iColumn, m_iRowOutputErec].ReadOnly = true;
                
                DataGridViewTextBoxCell cell7 = new DataGridViewTextBoxCell();
                m_DataGridView[idx][iColumn, m_iRowErrorData].Style.BackColor = Color.LightGray;
                m_DataGridView[idx][iColumn, m_iRowErrorData].Style.SelectionBackColor = Color.LightGray;
                cell7.Style.BackColor = Color.LightGray;
                cell7.Style.SelectionBackColor = Color.LightGray;
                m_DataGridView[idx][iColumn, m_iRowErrorData] = cell7;
                m_DataGridView[idx][iColumn, m_iRowErrorData].ReadOnly = true;
                
                DataGridViewTextBoxCell cell8 = new DataGridViewTextBoxCell();
                m_DataGridView[idx][iColumn, m_iRowErrorOutput].Style.BackColor = Color.LightGray;
                m_DataGridView[idx][iColumn, m_iRowErrorOutput].Style.SelectionBackColor = Color.LightGray;
                cell8.Style.BackColor = Color.LightGray;
                cell8.Style.SelectionBackColor = Color.LightGray;
                m_DataGridView[idx][iColumn, m_iRowErrorOutput] = cell8;
                m_DataGridView[idx][iColumn, m_iRowErrorOutput].ReadOnly = true;
                
                
                // Row 4 holds the TEST button in the other layouts.
                DataGridViewTextBoxCell cell10 = new DataGridViewTextBoxCell();
                m_DataGridView[idx][iColumn, 4].Style.BackColor = Color.LightGray;
                m_DataGridView[idx][iColumn, 4].Style.SelectionBackColor = Color.LightGray;
                cell10.Style.BackColor = Color.LightGray;
                cell10.Style.SelectionBackColor = Color.LightGray;
                m_DataGridView[idx][iColumn, 4] = cell10;
                m_DataGridView[idx][iColumn, 4].ReadOnly = true;
                
                // Delay and device address are blanked. vSetSensorTypeEnable below locks both rows
                // for these types.
                m_DataGridView[idx][iColumn, m_iRowIODelay].Value = "";

                m_DataGridView[idx][iColumn, m_iRowDeviceAddress].Value = "";
                
                // Null is tested before ToString so an unset cell takes the default instead of
                // throwing. An existing value such as "1.5" is kept as it is; only null or ""
                // becomes "0.0".
                if (m_DataGridView[idx][iColumn, m_iRowTempOffset].Value == null)
                {
                    m_DataGridView[idx][iColumn, m_iRowTempOffset].Value = "0.0";
                }
                else if ("" == m_DataGridView[idx][iColumn, m_iRowTempOffset].Value.ToString())
                {
                    m_DataGridView[idx][iColumn, m_iRowTempOffset].Value = "0.0";
                }
                
                // Same rule for the humidity offset row.
                if (m_DataGridView[idx][iColumn, m_iRowHumidOffset].Value == null)
                {
                    m_DataGridView[idx][iColumn, m_iRowHumidOffset].Value = "0.0";
                }
                else if ("" == m_DataGridView[idx][iColumn, m_iRowHumidOffset].Value.ToString())
                {
                    m_DataGridView[idx][iColumn, m_iRowHumidOffset].Value = "0.0";
                }

                // Runs after the offsets are filled, so the offset rows end up editable and
                // holding a value, while the output, error and delay rows end up locked.
                vSetSensorTypeEnable(idx, iColumn, strType);
                // These counts replace the seeds written at the top of the branch. Column 0 of the
                // same grid then receives the totals as strings.
                m_DataGridView[idx][iColumn, m_iRowBitNumber].Value = iNumOfBitEX(idx, iColumn).ToString();
                m_DataGridView[idx][iColumn, m_iRowWordNumber].Value = iNumOfWordEX(idx, iColumn).ToString();
                m_DataGridView[idx][0, m_iRowBitNumber].Value = strNumOfTotalBit(idx);
                m_DataGridView[idx][0, m_iRowWordNumber].Value = strNumOfTotalWord(idx);
            }
            else if (m_strPL3_Router == strType || m_strPL3_EndDevice == strType)
            {
                // Router seeds 6 words and end device 8; the recount at the end of the branch
                // replaces the seed.
                if (m_strPL3_Router == strType) {
                    m_DataGridView[idx][iColumn, m_iRowWordNumber].Value = "6";
                }
                else if (m_strPL3_EndDevice == strType) {
                	m_DataGridView[idx][iColumn, m_iRowWordNumber].Value = "8";
                }
                // Only this branch writes strType into the service type row.
                m_DataGridView[idx][iColumn, m_iRowServiceType].Value = strType;

                // The increment row is locked grey here, unlike R4ML, which puts a button in it.
                DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                m_DataGridView[idx][iColumn, m_iRowIncNumber].Style.BackColor = Color.LightGray;
                m_DataGridView[idx][iColumn, m_iRowIncNumber].Style.SelectionBackColor = Color.LightGray;
                cell2.Style.BackColor = Color.LightGray;
                cell2.Style.SelectionBackColor = Color.LightGray;
                m_DataGridView[idx][iColumn, m_iRowIncNumber] = cell2;
                m_DataGridView[idx][iColumn, m_iRowIncNumber].ReadOnly = true;
                
                // Each button cell uses button1's colour for both the normal and the selected
                // background, so selecting the cell does not change its look.
                DataGridViewButtonCell cell3 = new DataGridViewButtonCell();
                cell3.Value = ResourcesDat.Instance.GetResource("PULSE_COUNT_SETTING");
                cell3.Style.BackColor = this.button1.BackColor;
                cell3.Style.SelectionBackColor = cell3.Style.BackColor;
                m_DataGridView[idx][iColumn, m_iRowPurseCount] = cell3;
                
                DataGridViewButtonCell cell22 = new DataGridViewButtonCell();
                cell22.Value  = ResourcesDat.Instance.GetResource("WRITE_TO_THE_RADIO");
                cell22.Style.BackColor = this.button1.BackColor;
                cell22.Style.SelectionBackColor = cell22.Style.BackColor;
                m_DataGridView[idx][iColumn, 0] = cell22;
                    
                DataGridViewButtonCell cell23 = new DataGridViewButtonCell();
                cell23.Value = ResourcesDat.Instance.GetResource("READ_FROM_THE_RADIO");
                cell23.Style.BackColor = this.button1.BackColor;
                cell23.Style.SelectionBackColor = cell23.Style.BackColor;
                m_DataGridView[idx][iColumn, 1] = cell23;
                
                // The offsets are cleared, and vSetSensorTypeEnable below locks both offset rows
                // for the PL3 and R4ML types.
                m_DataGridView[idx][iColumn, m_iRowTempOffset].Value = "";
                m_DataGridView[idx][iColumn, m_iRowHumidOffset].Value = "";

                // The old value is read before the cell swap. A null Value makes ToString throw,
                // and the catch gives the same default as an empty string. Example: a previous
                // "10mW" stays; null or "" becomes "20mW".
                string strTmp = "";
                try
                {
                    strTmp = m_DataGridView[idx][iColumn, m_iRowOutputErec].Value.ToString();
                    if ("" == strTmp)
                    {
                        strTmp = "20mW";
                    }
                }
                catch
                {
                    strTmp = "20mW";
                }
                // The saved text is put onto the new combo cell after the swap, so switching a
                // column between PL3 and R4ML keeps the user's choice.
                DataGridViewComboBoxCell cell6 = new DataGridViewComboBoxCell();
                cell6.Items.AddRange(new object[] { "1mW", "10mW", "20mW" });
                m_DataGridView[idx][iColumn, m_iRowOutputErec] = cell6;
                m_DataGridView[idx][iColumn, m_iRowOutputErec].Value = strTmp;
                    
                strTmp = "";
                try
                {
                    // Same read-then-default pattern; the default is the text behind
                    // CLEAR_STRING_HALF_SIZE, which is also the first item offered below.
                    strTmp = m_DataGridView[idx][iColumn, m_iRowErrorData].Value.ToString();
                    if ("" == strTmp)
                    {
                        strTmp = ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE");
                    }
                }
                catch
                {
                    strTmp = ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE");
                }
                DataGridViewComboBoxCell cell7 = new DataGridViewComboBoxCell();
                // Items and the default come from the same resource keys, so the default text
                // matches an item in the list.
                cell7.Items.AddRange(new object[] { ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"),
                ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE") });
                m_DataGridView[idx][iColumn, m_iRowErrorData] = cell7;
                m_DataGridView[idx][iColumn, m_iRowErrorData].Value = strTmp;
                
                strTmp = "";
                try
                {
                    // Same pattern with B_CONTACT as the default, the last of the three items
                    // below.
                    strTmp = m_DataGridView[idx][iColumn, m_iRowErrorOutput].Value.ToString();
                    if ("" == strTmp)
                    {
                        strTmp = ResourcesDat.Instance.GetResource("B_CONTACT");
                    }
                }
                catch
                {
                    strTmp = ResourcesDat.Instance.GetResource("B_CONTACT");
                }
                DataGridViewComboBoxCell cell8 = new DataGridViewComboBoxCell();
                cell8.Items.AddRange(new object[] { ResourcesDat.Instance.GetResource("LIVE_SIGNAL"),
                ResourcesDat.Instance.GetResource("A_CONTACT"),
                ResourcesDat.Instance.GetResource("B_CONTACT")});
                m_DataGridView[idx][iColumn, m_iRowErrorOutput] = cell8;
                m_DataGridView[idx][iColumn, m_iRowErrorOutput].Value = strTmp;
                
                
                strTmp = "";
                try
                {
                    // The delay row keeps its existing cell and only gets a value: "00:05" when it
                    // is null or empty, otherwise the current text.
                    strTmp = m_DataGridView[idx][iColumn, m_iRowIODelay].Value.ToString();
                    if ("" == strTmp)
                    {
                        strTmp = "00:05";
                    }
                }
                catch
                {
                    strTmp = "00:05";
                }
                m_DataGridView[idx][iColumn, m_iRowIODelay].Value = strTmp;
                // The TEST button goes in row 4, the row the SN001 layout locks and blanks.
                DataGridViewButtonCell cell10 = new DataGridViewButtonCell();
                cell10.Value = "TEST";
                cell10.Style.BackColor = this.button1.BackColor;
                cell10.Style.SelectionBackColor = cell10.Style.BackColor;
                m_DataGridView[idx][iColumn, 4] = cell10;

                // For the PL3 types this unlocks the output, error, delay and address rows and
                // locks the two offset rows.
                vSetSensorTypeEnable(idx, iColumn, strType);
                m_DataGridView[idx][iColumn, m_iRowBitNumber].Value = iNumOfBitEX(idx, iColumn).ToString();
                m_DataGridView[idx][iColumn, m_iRowWordNumber].Value = iNumOfWordEX(idx, iColumn).ToString();
                m_DataGridView[idx][0, m_iRowBitNumber].Value = strNumOfTotalBit(idx); 
                m_DataGridView[idx][0, m_iRowWordNumber].Value = strNumOfTotalWord(idx);
            }
            else if (m_strR4ML == strType)
            {
                // R4ML differs from PL3 in three ways. The increment row gets an expansion-station
                // button instead of a locked grey cell. No word count is seeded. The service type
                // row is not written before the recount.
                DataGridViewButtonCell cell1 = new DataGridViewButtonCell();
                cell1.Value = ResourcesDat.Instance.GetResource("EXPANSION_STATION_SETTING");
                cell1.Style.BackColor = this.button1.BackColor;
                cell1.Style.SelectionBackColor = cell1.Style.BackColor;
                m_DataGridView[idx][iColumn, m_iRowIncNumber] = cell1;
                
                DataGridViewButtonCell cell3 = new DataGridViewButtonCell();
                cell3.Value = ResourcesDat.Instance.GetResource("PULSE_COUNT_SETTING");
                cell3.Style.BackColor = this.button1.BackColor;
                cell3.Style.SelectionBackColor = cell3.Style.BackColor;
                m_DataGridView[idx][iColumn, m_iRowPurseCount] = cell3;
                
                DataGridViewButtonCell cell22 = new DataGridViewButtonCell();
                cell22.Value  = ResourcesDat.Instance.GetResource("WRITE_TO_THE_RADIO");
                cell22.Style.BackColor = this.button1.BackColor;
                cell22.Style.SelectionBackColor = cell22.Style.BackColor;
                m_DataGridView[idx][iColumn, 0] = cell22;
                    
                DataGridViewButtonCell cell23 = new DataGridViewButtonCell();
                cell23.Value = ResourcesDat.Instance.GetResource("READ_FROM_THE_RADIO");
                cell23.Style.BackColor = this.button1.BackColor;
                cell23.Style.SelectionBackColor = cell23.Style.BackColor;
                m_DataGridView[idx][iColumn, 1] = cell23;
                
                // Cleared offsets are locked by vSetSensorTypeEnable below, as in the PL3 branch.
                m_DataGridView[idx][iColumn, m_iRowTempOffset].Value = "";
                m_DataGridView[idx][iColumn, m_iRowHumidOffset].Value = "";

                // Same read-before-swap pattern as PL3: a null or empty output value becomes
                // "20mW", any other value is kept.
                string strTmp = "";
                try
                {
                    strTmp = m_DataGridView[idx][iColumn, m_iRowOutputErec].Value.ToString();
                    if ("" == strTmp)
                    {
                        strTmp = "20mW";
                    }
                }
                catch
                {
                    strTmp = "20mW";
                }
                DataGridViewComboBoxCell cell6 = new DataGridViewComboBoxCell();
                cell6.Items.AddRange(new object[] { "1mW", "10mW", "20mW" });
                m_DataGridView[idx][iColumn, m_iRowOutputErec] = cell6;
                m_DataGridView[idx][iColumn, m_iRowOutputErec].Value = strTmp;
                
                strTmp = "";
                try
                {
                    // A null or empty error-data value becomes the CLEAR_STRING_HALF_SIZE text.
                    strTmp = m_DataGridView[idx][iColumn, m_iRowErrorData].Value.ToString();
                    if ("" == strTmp)
                    {
                        strTmp = ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE");
                    }
                }
                catch
                {
                    strTmp = ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE");
                }
                DataGridViewComboBoxCell cell7 = new DataGridViewComboBoxCell();
                cell7.Items.AddRange(new object[] { ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"),
                ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE") });
                m_DataGridView[idx][iColumn, m_iRowErrorData] = cell7;
                m_DataGridView[idx][iColumn, m_iRowErrorData].Value = strTmp;
                
                strTmp = "";
                try
                {
                    // A null or empty error-output value becomes the B_CONTACT text.
                    strTmp = m_DataGridView[idx][iColumn, m_iRowErrorOutput].Value.ToString();
                    if ("" == strTmp)
                    {
                        strTmp = ResourcesDat.Instance.GetResource("B_CONTACT");
                    }
                }
                catch
                {
                    strTmp = ResourcesDat.Instance.GetResource("B_CONTACT");
                }
                DataGridViewComboBoxCell cell8 = new DataGridViewComboBoxCell();
                cell8.Items.AddRange(new object[] { ResourcesDat.Instance.GetResource("LIVE_SIGNAL"),
                ResourcesDat.Instance.GetResource("A_CONTACT"),
                ResourcesDat.Instance.GetResource("B_CONTACT")});
                m_DataGridView[idx][iColumn, m_iRowErrorOutput] = cell8;
                m_DataGridView[idx][iColumn, m_iRowErrorOutput].Value = strTmp;
                
                
                // strTmp still holds the error-output value at this point, but both paths of this
                // try assign it before it is used.
                try
                {
                    strTmp = m_DataGridView[idx][iColumn, m_iRowIODelay].Value.ToString();
                    if ("" == strTmp)
                    {
                        strTmp = "00:05";
                    }
                }
                catch
                {
                    strTmp = "00:05";
                }
                m_DataGridView[idx][iColumn, m_iRowIODelay].Value = strTmp;
                DataGridViewButtonCell cell10 = new DataGridViewButtonCell();
                cell10.Value = "TEST";
                cell10.Style.BackColor = this.button1.BackColor;
                cell10.Style.SelectionBackColor = cell10.Style.BackColor;
                m_DataGridView[idx][iColumn, 4] = cell10;
                // The enable step and the recount run last, after every cell in the column has
                // been replaced, so they see the new cells.
                vSetSensorTypeEnable(idx, iColumn, strType);
                m_DataGridView[idx][iColumn, m_iRowBitNumber].Value = iNumOfBitEX(idx, iColumn).ToString();
                m_DataGridView[idx][iColumn, m_iRowWordNumber].Value = iNumOfWordEX(idx, iColumn).ToString();
                m_DataGridView[idx][0, m_iRowBitNumber].Value = strNumOfTotalBit(idx); 
                m_DataGridView[idx][0, m_iRowWordNumber].Value = strNumOfTotalWord(idx);
            }
        }
        /// <summary>
        /// Sets ReadOnly and a matching white or grey background for a fixed list of rows in one
        /// column. When the tab's system-type combo shows either sensor-type text, it also rebuilds
        /// the operation row as a normal/reserved station combo. The caller passes the same idx,
        /// iColumn and strType it used to build the column.
        /// </summary>
        private void vSetSensorTypeEnable(int idx, int iColumn, string strType)
        {
            // iRowArray and bArray pair up by position and must stay the same length. A true entry
            // is editable only for the R4ML and PL3 types. A false entry is inverted and is
            // editable only for the other types, such as the offsets.
            int[] iRowArray = { m_iRowOutputErec, m_iRowErrorData, m_iRowErrorOutput, m_iRowErrorTimeout, m_iRowTempOffset, m_iRowHumidOffset, m_iRowIODelay, m_iRowDeviceAddress, m_iRowErrorTimeout };
            bool[] bArray = { true, true, true, true, false, false, true, true, false };
            // Trace for PL3_Router: the output row gets ReadOnly false and keeps it, so it shows
            // white; the temperature offset row gets false, flips to true and shows grey.
            // m_iRowErrorTimeout appears twice, so its second entry, false, sets its final state.
            for (int i = 0; i < iRowArray.Length; i++)
            {
                int row = iRowArray[i];
                m_DataGridView[idx][iColumn, row].ReadOnly = (m_strR4ML == strType || m_strPL3_Router == strType || m_strPL3_EndDevice == strType) ? false : true;
                // Keeps the value set above for a true entry and flips it for a false entry.
                m_DataGridView[idx][iColumn, row].ReadOnly = (true == bArray[i]) ? m_DataGridView[idx][iColumn, row].ReadOnly : !m_DataGridView[idx][iColumn, row].ReadOnly;
                
                // The colour follows the final flag, so a locked row reads as grey and an editable
                // one as white.
                if (m_DataGridView[idx][iColumn, row].ReadOnly)
                {
                    m_DataGridView[idx][iColumn, row].Style.BackColor = Color.LightGray;
                    m_DataGridView[idx][iColumn, row].Style.SelectionBackColor = Color.LightGray;
                }
                else
                {
                    m_DataGridView[idx][iColumn, row].Style.BackColor = Color.White;
                    m_DataGridView[idx][iColumn, row].Style.SelectionBackColor = Color.White;
                }
            }
            
            // The check reads the system-type combo of tab idx, not strType, so the operation row
            // is rebuilt for any device type when this combo matches.
            if (m_strSensorType == this.m_comboBoxSystemType[idx].Text || m_strSensorType2 == m_comboBoxSystemType[idx].Text)
            {
                // Any exception is swallowed. The operation row may then stay as it was, or hold
                // the new combo cell without its value.
                try
                {
                    // A null Value falls back to NORMAL_STATION; otherwise the current text is
                    // carried over to the new combo cell.
                    String strTmp = (m_DataGridView[idx][iColumn, m_iRowOperation].Value == null) ? ResourcesDat.Instance.GetResource("NORMAL_STATION") : m_DataGridView[idx][iColumn, m_iRowOperation].Value.ToString();
                    DataGridViewComboBoxCell cell1 = new DataGridViewComboBoxCell();
                    cell1.Items.AddRange(new object[] { ResourcesDat.Instance.GetResource("NORMAL_STATION"),
                ResourcesDat.Instance.GetResource("RESERVED_STATION") });
                    m_DataGridView[idx][iColumn, m_iRowOperation] = cell1;
                    m_DataGridView[idx][iColumn, m_iRowOperation].Value = strTmp;

                }
                catch
                {
                }
            }
            
        }
        
        /// <summary>
        /// Grids 2 to 5 forward to one shared handler; the grid that raised the event arrives as
        /// sender.
        /// </summary>
        private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            m_dataGridView_EditingControlShowing(sender, e);
        }

        private void dataGridView3_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            m_dataGridView_EditingControlShowing(sender, e);
        }

        private void dataGridView4_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            m_dataGridView_EditingControlShowing(sender, e);
        }

        private void dataGridView5_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            m_dataGridView_EditingControlShowing(sender, e);
        }

        private void m_dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // 表示されているコントロールがDataGridViewComboBoxEditingControl
            // の場合のみ、イベントハンドラを削除して追加する
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                DataGridView dgv = (DataGridView)sender;

                // The case labels require m_iRowServiceType and m_iRowOperation to be compile-time
                // constants. Any other row, and any non-combo editor, is ignored.
                switch (dgv.CurrentCell.RowIndex)
                {
                    case m_iRowServiceType:
                        // m_dgv and dataGridViewComboBox keep the grid and editor of the latest
                        // combo edit in these two rows, for the handlers being attached. The grid
                        // reuses one editing control from edit to edit. Without the removal first,
                        // each new edit would add the handler again and it would fire once more
                        // per change.
                        m_dgv = (DataGridView)sender;
                        //対象のセルのコントロールを取得する
                        dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                        //コンボボックスのイベントハンドラを削除する
                        dataGridViewComboBox.SelectedIndexChanged -= new EventHandler(dataGridViewComboBox_SelectedIndexChanged);
                        //コンボボックスのイベントハンドラに追加する
                        dataGridViewComboBox.SelectedIndexChanged += new EventHandler(dataGridViewComboBox_SelectedIndexChanged);
                        System.Console.WriteLine("dataGridView1_EditingControlShowing");
                        break;
                    case m_iRowOperation:
                        // Same steps for the operation row, with the second SelectedIndexChanged
                        // handler.
                        m_dgv = (DataGridView)sender;
                        //対象のセルのコントロールを取得する
                        dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                        //コンボボックスのイベントハンドラを削除する
                        dataGridViewComboBox.SelectedIndexChanged -= new EventHandler(dataGridViewComboBox_SelectedIndexChanged2);
                        //コンボボックスのイベントハンドラに追加する
                        dataGridViewComboBox.SelectedIndexChanged += new EventHandler(dataGridViewComboBox_SelectedIndexChanged2);
                        break;
                    default:
                        break;
                }
            }
        }

		/// <summary>
		/// The empty handlers in this file do nothing when their events fire.
		/// </summary>
		private void labelChildTemparatureOffset1_Click(object sender, EventArgs e)
		{

		}

		private void labelChildHumidityOffset1_Click(object sender, EventArgs e)
		{

		}

		private void numericUpDownTemparatureOffset1_ValueChanged(object sender, EventArgs e)
		{

		}

		private void numericUpDownHumidityOffset1_ValueChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Every change handler from here to comboBox39 only sets m_bAppCommited to true. Nothing
		/// in this file sets it back to false, so it stays true until code elsewhere clears it.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void numericUpDownRetryCount1_ValueChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void numericUpDownConnectCount1_ValueChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void comboBox12_SelectedIndexChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void comboBox20_SelectedIndexChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void numericUpDownRetryCount2_VisibleChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void numericUpDownConnectCount2_ValueChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void comboBox18_SelectedIndexChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void comboBox10_SelectedIndexChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void comboBox29_SelectedIndexChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void numericUpDownRetryCount3_ValueChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void numericUpDownConnectCount3_ValueChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void comboBox27_SelectedIndexChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void comboBox21_SelectedIndexChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void comboBox38_SelectedIndexChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void numericUpDownRetryCount4_ValueChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void numericUpDownConnectCount4_ValueChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void comboBox36_SelectedIndexChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void comboBox30_SelectedIndexChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void comboBox47_SelectedIndexChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void numericUpDownRetryCount5_ValueChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void numericUpDownConnectCount5_ValueChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void comboBox45_SelectedIndexChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		private void comboBox39_SelectedIndexChanged(object sender, EventArgs e)
		{
            m_bAppCommited = true;
		}

		/// <summary>
		/// A handler on a grid's DataError event, even an empty one, stops the grid's default error
		/// dialog, and the bad value is left to the grid.
		/// </summary>
		private void dataGridView1_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
		{

		}

		private void dataGridView2_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
		{

		}

		private void dataGridView3_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
		{

		}

		private void dataGridView4_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
		{

		}

		private void dataGridView5_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
		{

		}

		/// <summary>
		/// Application.Exit raises closing events on the open forms and then ends the message
		/// loops, ending the program.
		/// </summary>
		private void button13_Click(object sender, System.EventArgs e)
		{
            Application.Exit();
		}

		private void comboBox9_SelectedIndexChanged(object sender, EventArgs e)
		{

		}
        
        /// <summary>
        /// The key input is enabled exactly when the encryption checkbox of the same index is
        /// checked. index must be within both arrays; the five checkbox handlers below pass 0 to 4.
        /// </summary>
        private void vSetEnableEncryptionKey(int index)
        {
            m_NumericUpDownEncryptionKey[index].Enabled = m_checkBoxEncryption[index].Checked;
        }
        
        /// <summary>
        /// Checkbox 1 maps to index 0, and so on up to checkbox 5 at index 4.
        /// </summary>
        private void checkBoxEncryption1_CheckedChanged(object sender, EventArgs e)
        {
        	vSetEnableEncryptionKey(0);
        }

        private void checkBoxEncryption2_CheckedChanged(object sender, EventArgs e)
        {
        	vSetEnableEncryptionKey(1);
        }

        private void checkBoxEncryption3_CheckedChanged(object sender, EventArgs e)
        {
        	vSetEnableEncryptionKey(2);
        }

        private void checkBoxEncryption4_CheckedChanged(object sender, EventArgs e)
        {
        	vSetEnableEncryptionKey(3);
        }

        private void checkBoxEncryption5_CheckedChanged(object sender, EventArgs e)
        {
        	vSetEnableEncryptionKey(4);
        }

        private void comboBox41_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the layout dialog and clears the field, so code that tests dlgDeviceLayout for
        /// null can create a new one. The field must still be set when this runs, since Dispose is
        /// called on it directly.
        /// </summary>
        private void DeviceLayout_FormClosed(object sender, EventArgs e)
        {
            dlgDeviceLayout.Dispose();
            dlgDeviceLayout = null;
        }
        
        /// <summary>
        /// Opens the device layout when a cell in row 7 changes. The grid index passed on is the
        /// selected tab's index, not anything taken from sender or e.
        /// </summary>
        private void changeDataGridview(object sender, DataGridViewCellEventArgs e)
        {
            //タイトル部の場合は無視する
            if (e.ColumnIndex < 0) return;

            // A header cell has RowIndex -1, so it never matches 7 even though only ColumnIndex is
            // tested above.
            if (e.RowIndex == 7)
            {
                setDeviceLayout(tabControl1.SelectedIndex);
            }
        }
    }
}
