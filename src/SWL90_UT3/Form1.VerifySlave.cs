/*
 * Turns what is shown on the selected tab (grid cells, combo boxes, numeric inputs and per-column
 * string tables) into packed word and byte parameter blocks, and reads parameter blocks back from
 * the device over serialPort1. Every builder and reader takes its tab from
 * tabControl1.SelectedIndex, so the result depends on which tab is open at the moment of the call.
 * Text is turned into numeric codes by comparing it with localized strings from ResourcesDat, and
 * text that matches nothing leaves the word at 0 or at a fixed fallback. Each usGetTarget method
 * hands a fixed command frame to usGetParameter. That method writes a check byte into the frame's
 * last slot, opens the port named on the tab, exchanges and decodes the reply, and closes the
 * port; on any exception it shows a message and returns null.
 */
using System;
using System.Management;
using System.Windows.Forms;
using SWL31_UT;

namespace SWL90_UT3
{
    public partial class Form1 : Form
    {       
        /// <summary>
        /// Packs three 32-bit values for column iColumn on the current tab, taken from
        /// m_strInitialValue, m_strInitialValue2 and m_strInitialValue3, into bytes 0–3, 4–7 and
        /// 8–11, least significant byte first. For example "258" is 0x00000102 and becomes 02 01 00
        /// 00. The rest of the array stays 0. m_iMaxWordNumber must be at least 12, and a value
        /// that Convert.ToUInt32 cannot parse throws out of the method.
        /// </summary>
        private byte[] bGetUtilityPL3(int iColumn)
        {
            byte[] bReturnS = new byte[m_iMaxWordNumber];
            int iTab = tabControl1.SelectedIndex;

            uint uiS = System.Convert.ToUInt32(m_strInitialValue[iTab, iColumn]);
            bReturnS[0] = (byte)((uiS >> 0) & 0xff);
            bReturnS[1] = (byte)((uiS >> 8) & 0xff);
            bReturnS[2] = (byte)((uiS >> (16)) & 0xff);
            bReturnS[3] = (byte)((uiS >> 24) & 0xff);

            uiS = System.Convert.ToUInt32(m_strInitialValue2[iTab, iColumn]);
            bReturnS[4] = (byte)((uiS >> 0) & 0xff);
            bReturnS[5] = (byte)((uiS >> 8) & 0xff);
            bReturnS[6] = (byte)((uiS >> (16)) & 0xff);
            bReturnS[7] = (byte)((uiS >> 24) & 0xff);

            uiS = System.Convert.ToUInt32(m_strInitialValue3[iTab, iColumn]);
            bReturnS[8] = (byte)((uiS >> 0) & 0xff);
            bReturnS[9] = (byte)((uiS >> 8) & 0xff);
            bReturnS[10] = (byte)((uiS >> (16)) & 0xff);
            bReturnS[11] = (byte)((uiS >> 24) & 0xff);

            return( bReturnS );
        }

        /// <summary>
        /// Builds the 39-word child parameter block for grid column iChild on the current tab.
        /// </summary>
        private ushort[] usGetUtilityP100Child(int iChild)
        {
            // Any word that no branch below sets is returned as 0, so unrecognized UI text gives a
            // 0 code rather than an error.
            ushort[] usReturnS = new ushort[39];
            int iTab = tabControl1.SelectedIndex;

            for( int i = 0; i < usReturnS.Length; ++i ){
                usReturnS[i] = 0;
            }

            // The grid indexer is [column, row], so these read rows of column iChild. These cells
            // must hold a value, because a null Value throws out of the method here.
            usReturnS[0] = us_string2ushort( m_DataGridView[iTab][iChild, m_iRowBitNumber].Value.ToString() );
            usReturnS[1] = us_string2ushort( m_DataGridView[iTab][iChild, m_iRowWordNumber].Value.ToString() );
            // Row 6 must be empty or at least 8 characters long. "12345678", for example, is split
            // into "1234" for word 2 and "5678" for word 3, and a shorter non-empty text makes
            // Substring throw.
            if ((m_DataGridView[iTab][iChild, 6].Value != null)&&(""!=m_DataGridView[iTab][iChild, 6].Value.ToString()))
            {
                usReturnS[2] = us_string2ushort(m_DataGridView[iTab][iChild, 6].Value.ToString().Substring(0,4));
                usReturnS[3] = us_string2ushort(m_DataGridView[iTab][iChild, 6].Value.ToString().Substring(4,4));
            }

            usReturnS[4] = us_string2ushort( m_ComboBoxGroupNumber[iTab].Text );
            usReturnS[7] = (ushort)m_ComboBoxMode[iTab].SelectedIndex;
            // Words 10, 11 and 12 all receive the same combo text, the one at index 0 for this
            // tab.
            usReturnS[10] = us_string2ushort( m_ComboBoxUsedFreq[iTab, 0].Text );
            usReturnS[11] = us_string2ushort( m_ComboBoxUsedFreq[iTab, 0].Text );
            usReturnS[12] = us_string2ushort( m_ComboBoxUsedFreq[iTab, 0].Text );
            // m_usP199 holds one value per child column, while m_usP198 holds one value per tab
            // and is shared by every child.
            usReturnS[22] = m_usP199[iTab, iChild];
            usReturnS[26] = m_usP198[iTab];

            // The output power text maps to 1mW → 0, 10mW → 1 and 20mW → 2. Any other text leaves
            // word 14 at 0.
            if( m_DataGridView[iTab][iChild, m_iRowOutputErec].Value.ToString() == "1mW"){
                usReturnS[14] = (ushort)0;
            }else if( m_DataGridView[iTab][iChild, m_iRowOutputErec].Value.ToString() == "10mW"){
                usReturnS[14] = (ushort)1;
            }else if( m_DataGridView[iTab][iChild, m_iRowOutputErec].Value.ToString() == "20mW"){
                usReturnS[14] = (ushort)2;
            }
            usReturnS[15] =  us_string2ushort( m_ComboBoxMaxRelay[iTab].Text );
            // The error-data mode maps to 0–3 by comparing with the localized resource strings, so
            // the grid must show exactly those strings for a match.
            if (m_DataGridView[iTab][iChild, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE")) {
                usReturnS[16] = (ushort)0;
            } else if (m_DataGridView[iTab][iChild, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE")) {
                usReturnS[16] = (ushort)1;
            } else if (m_DataGridView[iTab][iChild, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD")) {
                usReturnS[16] = (ushort)2;
            } else if (m_DataGridView[iTab][iChild, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("WORD_CLEAR_BIT_HOLD")) {
                usReturnS[16] = (ushort)3;
            }
            double dTimer = 0.0;
            // The timeout is stored in tenths, and the cast truncates: "1.5" gives 15 and "0.25"
            // gives 2. Parsing uses the current culture, and text that does not parse leaves word
            // 17 at 0.
            if (Double.TryParse( m_DataGridView[iTab][iChild, m_iRowErrorTimeout].Value.ToString(), out dTimer ) )
            {
                usReturnS[17] = (ushort)( dTimer * 10.0 ) ;
            }
            // Any failure reading row 8 is swallowed, which leaves word 5 at 0.
            try
            {
                usReturnS[5] =  us_string2ushort( m_DataGridView[iTab][iChild, 8].Value.ToString() ) ;
            } catch {
            }
            if( m_DataGridView[iTab][iChild, m_iRowErrorOutput].Value.ToString() == ResourcesDat.Instance.GetResource("LIVE_SIGNAL"))
            {
                usReturnS[18] = (ushort)0;
            }else if( m_DataGridView[iTab][iChild, m_iRowErrorOutput].Value.ToString() == ResourcesDat.Instance.GetResource("A_CONTACT") ){
                usReturnS[18] = (ushort)1;
            }
            else if( m_DataGridView[iTab][iChild, m_iRowErrorOutput].Value.ToString() == ResourcesDat.Instance.GetResource("B_CONTACT") ){
                usReturnS[18] = (ushort)2;
            }
            if( m_DataGridView[iTab][iChild, m_iRowOperation].Value.ToString() == ResourcesDat.Instance.GetResource("NORMAL_STATION"))
             {
                 usReturnS[19] = (ushort)0;
             }
             else if( m_DataGridView[iTab][iChild, m_iRowOperation].Value.ToString() == ResourcesDat.Instance.GetResource("RELAY_STATION") )
            {
                 usReturnS[19] = (ushort)1;
             }

            // The system type maps to 2 or 3 for the two sensor types and to 0 for anything else.
            // The same comparison later decides whether parent stations are written.
            if( m_comboBoxSystemType[iTab].Text == m_strSensorType){
                 usReturnS[24] = (ushort)2;
             }
             else if( m_comboBoxSystemType[iTab].Text == m_strSensorType2){
                 usReturnS[24] = (ushort)3;
             }else{
                 usReturnS[24] = (ushort)0;
             }

             // The send interval is written as "minutes:seconds" and packed as minutes*100 +
             // seconds%60, so "5:30" gives 530 and "5:75" gives 515. Text with no colon throws on
             // index 1 and is caught. Text with three parts parses but fails the length check, so
             // word 25 stays 0 in both cases.
             try
             {
                string[] strSendSpan = new string[]{ ":"  };
                string[] strSendSpanS = m_DataGridView[iTab][iChild, m_iRowSendInterval].Value.ToString().Split(strSendSpan, StringSplitOptions.None);
                ushort usSendSpan0 = ushort.Parse( strSendSpanS[0]);
                ushort usSendSpan1 = (ushort)(ushort.Parse( strSendSpanS[1])%60);
                ushort usSendSpanSUM = (ushort)(usSendSpan0 * 100 + usSendSpan1);
                if(2 == strSendSpanS.Length)
                {
                     usReturnS[25] = usSendSpanSUM ;
                }
             }catch{
             }
             try
            {
                // A delay in plain seconds is repacked as minutes*100 + seconds: 125 gives 2*100 +
                // 5 = 205, and 45 stays 45. A value that is not numeric, or is larger than a
                // ushort can hold, is caught and leaves word 27 at 0.
                ushort usDelayTime = Convert.ToUInt16( m_DataGridView[iTab][iChild, m_iRowIODelay].Value.ToString(), 10 );
                ushort usDelayMinSec = (ushort)(usDelayTime % 60);
                if( ( usDelayTime / 60 ) != 0 ){
                    usDelayMinSec += (ushort)(usDelayTime / 60 * 100);
                }

                usReturnS[27] = usDelayMinSec  ;
             } catch {
             }
            // Only "1" and "2" are recognized here. Any other text, null included, gives 0.
            switch( m_strConfigPurseCount[iTab,iChild] ){
                case "1":
                    usReturnS[20] = 1;
                    break;
                case "2":
                    usReturnS[20] = 2;
                    break;
                default:
                    usReturnS[20] = 0;
                    break;
            }

            // Convert.ToUInt16 turns a null string into 0, but non-numeric text throws a
            // FormatException out of the method because this call is not inside a try.
            usReturnS[21] = System.Convert.ToUInt16(
                        m_strCountColumn[iTab,iChild] );

            usReturnS[23] = System.Convert.ToUInt16(
                        m_strCountColumn2[iTab,iChild] );

            // The numeric control's decimal value is passed through text, so the control must hold
            // a whole number in the ushort range.
            usReturnS[28] = System.Convert.ToUInt16(
                        m_NumericUpDownSendRetry[iTab].Value.ToString() );

            // Parent stations are filled in only in tree mode with one of the two sensor system
            // types. In every other case words 29–33 keep their 0.
            ushort[] usStationParentS = new ushort[5];
            if( ResourcesDat.Instance.GetResource("TREE_STRING") == m_ComboBoxMode[iTab].Text){
                if( ( m_strSensorType == m_comboBoxSystemType[iTab].Text ) || ( m_strSensorType2 == m_comboBoxSystemType[iTab].Text ) ){
                    // m_strRelayNumber gives how many parent slots are in use. With 2, for
                    // example, slots 0 and 1 are looked up and slots 2–4 stay 0. This parse is not
                    // guarded, so non-numeric text throws out of the method.
                    int iChildNo = int.Parse( m_strRelayNumber[iTab,iChild] );
                    for( int i = 0; i < 5; ++i ){
                        if( i < iChildNo ){
                            int iParent = 0;
                            try
                            {
                                // m_strRelay15Number stores the grid column of a parent, and the
                                // parent's value is read from row 8 of that column. If either
                                // parse fails, the slot stays 0.
                                iParent = int.Parse( m_strRelay15Number[iTab, iChild, i] );
                                usStationParentS[i] = ushort.Parse( m_DataGridView[iTab][iParent, 8].Value.ToString() );
                            } catch {
                            }
                        }else{
                            usStationParentS[i] = 0;
                        }
                    }
                    // The five parent numbers go into words 29 to 33.
                    for( int i = 0; i < 5; ++i ){
                        usReturnS[i + 29] = usStationParentS[i];
                    }
                }
            }
            // The decimal value of the delay timer is truncated by the cast.
            usReturnS[36] = (ushort)( m_NumericUpDownDelayTimer[iTab].Value );
            try
            {
                // Pulse widths for indexes 0 and 1 go to words 37 and 38 as decimal numbers, and
                // text that does not parse leaves the word at 0.
                usReturnS[37] = System.Convert.ToUInt16(
                    m_strPulseWidth[iTab, iChild,0],10 );
            }catch{
            }
            try
            {
                usReturnS[38] = System.Convert.ToUInt16(
                    m_strPulseWidth[iTab, iChild,1], 10 );
                }catch{
              }

              return( usReturnS );
          }

        private ushort[] usGetUtilityP200Child( int iDammy )
        {
            // Only words 0 and 1 are ever set, and words 2 and 3 stay 0.
            ushort[] usReturnS = new ushort[4];
            uint uiS;
            int iTab = tabControl1.SelectedIndex;

            // Reads the hex text in column 0, row 6 of the current tab's grid, whatever argument
            // is passed.
            if(( m_DataGridView[iTab][0, 6].Value != null )
                        && (0 < m_DataGridView[iTab][0, 6].Value.ToString().Length)){
                uiS = 0;
                if (uint.TryParse(m_DataGridView[iTab][0, 6].Value.ToString(),
                                   System.Globalization.NumberStyles.HexNumber,
                                   System.Globalization.CultureInfo.InvariantCulture, out uiS))
                {
                    // The 32-bit value is split high word first. "0001E240", for example, gives
                    // word 0 = 0x0001 and word 1 = 0xE240. Invalid hex fails TryParse and leaves
                    // both words at 0.
                    usReturnS[0] = (ushort)((uiS >> 16) & 0xffff);
                    usReturnS[1] = (ushort)((uiS >> 0) & 0xffff);
                 }
            }
            return( usReturnS );
        }

          /// <summary>
          /// Builds the 153-word block for the eight extension units of one column. Each unit takes
          /// a stride of 19 words: three header words, then four channels of four
          /// words each.
          /// </summary>
          private ushort[] usGetUtilityP500Child( int iColumn )
          {
              ushort[] usReturnS = new ushort[153];

              int iTab = tabControl1.SelectedIndex;

              // Units from the stored increase number on are unused and get type 0, as the writer
              // sends them. Any other unmatched type gets 1.
              int iNum = System.Convert.ToInt32( m_strIncreaseNumber[iTab, iColumn] );
              for( int i = 0; i < 8; ++i ){

                  // Only the type word depends on iNum. The reserved, hold and channel words below
                  // are still filled from the stored tables for units past iNum.
                  if( i >= iNum ){
                      usReturnS[i * 19 + 0 ]  = 0;
                   }else if( m_strIncreaseDetail[iTab,iColumn,i,0] == ResourcesDat.Instance.GetResource("AD4_POINT_UNIT") ){
                      usReturnS[i * 19 + 0 ]  = 11;
                  } else if (m_strIncreaseDetail[iTab, iColumn, i, 0] == ResourcesDat.Instance.GetResource("DIO16_POINT_UNIT")) {
                      usReturnS[i * 19 + 0] = (ushort)1;
                  }else{
                      usReturnS[i * 19 + 0 ]  = (ushort)( 1 );
                   }

                   // The reserved-station flag is 1 only on an exact resource match, and anything
                   // else gives 0.
                   if(  m_strIncreaseDetail[iTab,iColumn,i ,1] == ResourcesDat.Instance.GetResource("RESERVED_STATION") ){
                       usReturnS[i * 19 + 1 ]  = (ushort)1 ;
                   }else{
                       usReturnS[i * 19 + 1 ]  = (ushort)0 ;
                   }

                  // The clear text maps to 0, the hold text to 1, and any other text to 2.
                  if(  m_strIncreaseDetail[iTab,iColumn,i ,2] == ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE") ){
                       usReturnS[i * 19 + 2] = (ushort)0 ;
                  }else if( m_strIncreaseDetail[iTab,iColumn,i ,2] == ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE")  ){
                       usReturnS[i * 19 + 2] = (ushort)1 ;
                  }else{
                       usReturnS[i * 19 + 2] = (ushort)2 ;
                   }

                  // Each of the four channels takes four words after the unit's three header
                  // words. Unit 2, channel 1, field 3, for example, is word 2*19 + 3 + 1*4 + 3 =
                  // 48. The last word written is 151, so word 152 stays 0.
                  for( int j = 0; j < 4; ++j ){
                      string strE = m_strADSetting[iTab, iColumn, i, j, 0 ];
                      // "ON" gives 1, and "OFF" or any other text gives 0.
                      switch( strE ){
                          case "ON":
                              usReturnS[ i * 19 + 3 + j * 4 + 0] = 1;
                              break;
                          case "OFF" :
                              usReturnS[ i * 19 + 3 + j * 4 + 0] = 0;
                              break;
                          default:
                              usReturnS[ i * 19 + 3 + j * 4 + 0] = 0;
                              break;
                      }

                      // The input range maps to 0-5V → 1, 1-5V → 2, 0-20mA → 3, 4-20mA → 4 and the
                      // two user ranges → 5 and 6. Anything else gives 0.
                      if( m_strADSetting[iTab, iColumn, i, j, 1 ] == "0-5V" ){
                          usReturnS[ i * 19 + 3 + j * 4 + 1] = 1;
                      }else if( m_strADSetting[iTab, iColumn, i, j, 1 ] == "1-5V" ){
                          usReturnS[ i * 19 + 3 + j * 4 + 1] = 2;
                      }else if( m_strADSetting[iTab, iColumn, i, j, 1 ] == "0-20mA" ){
                          usReturnS[ i * 19 + 3 + j * 4 + 1] = 3;
                      }else if( m_strADSetting[iTab, iColumn, i, j, 1 ] == "4-20mA" ){
                          usReturnS[ i * 19 + 3 + j * 4 + 1] = 4;
                      }else if( m_strADSetting[iTab, iColumn, i, j, 1 ] == ResourcesDat.Instance.GetResource("USER_RANGE1") ){
                          usReturnS[ i * 19 + 3 + j * 4 + 1] = 5;
                      }else if( m_strADSetting[iTab, iColumn, i, j, 1 ] == ResourcesDat.Instance.GetResource("USER_RANGE2") ){
                          usReturnS[ i * 19 + 3 + j * 4 + 1] = 6;
                      }else{
                          usReturnS[ i * 19 + 3 + j * 4 + 1] = 0;
                      }

                      // The three averaging modes map to 1–3, and unmatched text gives 0.
                      if( m_strADSetting[iTab, iColumn, i, j, 2 ] == ResourcesDat.Instance.GetResource("NUMBER_OF_TIMES_AVERAGE") ){
                          usReturnS[ i * 19 + 3 + j * 4 + 2] = 1;
                      }else if( m_strADSetting[iTab, iColumn, i, j, 2 ] == ResourcesDat.Instance.GetResource("TIME_AVERAGE") ){
                          usReturnS[ i * 19 + 3 + j * 4 + 2] = 2;
                      }else if( m_strADSetting[iTab, iColumn, i, j, 2 ] == ResourcesDat.Instance.GetResource("MOVING_AVERAGE") ){
                          usReturnS[ i * 19 + 3 + j * 4 + 2] = 3;
                      }else{
                          usReturnS[ i * 19 + 3 + j * 4 + 2] = 0;
                      }

                      // A null setting gives 0. Non-numeric text throws out of the method, because
                      // this conversion is not guarded.
                      ushort usS = System.Convert.ToUInt16( m_strADSetting[iTab, iColumn, i, j, 3] );
                      usReturnS[ i * 19 + 3 + j * 4 + 3] = usS;
                  }

              }
              return( usReturnS );
          }

          /// <summary>
          /// Builds the 41-word child block used by the alternate layout. It shares the mappings of
          /// the 39-word block but places several fields at different words.
          /// </summary>
          private ushort[] usGetUtilityP100ChildPL3(int iChild)
        {
            // Compared with the 39-word block, P199 moves to word 40, the system type to 20, the
            // send interval to 21, the retry count to 22, the delay to 23, parents to 24–28, the
            // pulse count to 29, the count columns to 30–32 and the pulse words to 33–35. Words 6,
            // 8, 36 and 37 take new values, and words 9, 13, 38 and 39 are never set.
            ushort[] usReturnS = new ushort[41];
            int iTab = tabControl1.SelectedIndex;

            for (int i = 0; i < usReturnS.Length; ++i)
            {
                usReturnS[i] = 0;
            }

            usReturnS[0] = us_string2ushort(m_DataGridView[iTab][iChild,  m_iRowBitNumber].Value.ToString());
            usReturnS[1] = us_string2ushort(m_DataGridView[iTab][iChild,  m_iRowWordNumber].Value.ToString());

            if ((m_DataGridView[iTab][iChild, 6].Value != null)&&(""!=m_DataGridView[iTab][iChild, 6].Value.ToString()))
            {
                usReturnS[2] = us_string2ushort(m_DataGridView[iTab][iChild, 6].Value.ToString().Substring(0,4));
                usReturnS[3] = us_string2ushort(m_DataGridView[iTab][iChild, 6].Value.ToString().Substring(4,4));
            }

            usReturnS[4] = us_string2ushort(m_ComboBoxGroupNumber[iTab].Text);
            usReturnS[7] = (ushort)m_ComboBoxMode[iTab].SelectedIndex;
            usReturnS[10] = us_string2ushort(m_ComboBoxUsedFreq[iTab, 0].Text);
            usReturnS[11] = us_string2ushort(m_ComboBoxUsedFreq[iTab, 0].Text);
            usReturnS[12] = us_string2ushort(m_ComboBoxUsedFreq[iTab, 0].Text);
            usReturnS[40] = m_usP199[iTab, iChild];

            if (m_DataGridView[iTab][iChild, m_iRowOutputErec].Value.ToString() == "1mW"){
                usReturnS[14] = (ushort)0;
            }else if (m_DataGridView[iTab][iChild, m_iRowOutputErec].Value.ToString() == "10mW"){
                usReturnS[14] = (ushort)1;
            }else if (m_DataGridView[iTab][iChild, m_iRowOutputErec].Value.ToString() == "20mW"){
                usReturnS[14] = (ushort)2;
            }
            usReturnS[15] = us_string2ushort(m_ComboBoxMaxRelay[iTab].Text);
            if (m_DataGridView[iTab][iChild, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE")) {
                usReturnS[16] = (ushort)0;
            } else if (m_DataGridView[iTab][iChild, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE")) {
                usReturnS[16] = (ushort)1;
            } else if (m_DataGridView[iTab][iChild, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD")) {
                usReturnS[16] = (ushort)2;
            } else if (m_DataGridView[iTab][iChild, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("WORD_CLEAR_BIT_HOLD")) {
                usReturnS[16] = (ushort)3;
            }
            double dTimer = 0.0;
            if (Double.TryParse(m_DataGridView[iTab][iChild,  m_iRowErrorTimeout].Value.ToString(), out dTimer)){
                usReturnS[17] = (ushort)(dTimer * 10.0);
            }
            try{
                usReturnS[5] = us_string2ushort(m_DataGridView[iTab][iChild, 8].Value.ToString());
            }catch{
            }
            if (m_DataGridView[iTab][iChild,  m_iRowErrorOutput].Value.ToString() == ResourcesDat.Instance.GetResource("LIVE_SIGNAL")){
                usReturnS[18] = (ushort)0;
            }else if (m_DataGridView[iTab][iChild,  m_iRowErrorOutput].Value.ToString() == ResourcesDat.Instance.GetResource("A_CONTACT")){
                usReturnS[18] = (ushort)1;
            }else if (m_DataGridView[iTab][iChild,  m_iRowErrorOutput].Value.ToString() == ResourcesDat.Instance.GetResource("B_CONTACT")){
                usReturnS[18] = (ushort)2;
            }
            if (m_DataGridView[iTab][iChild,  m_iRowOperation].Value.ToString() == ResourcesDat.Instance.GetResource("NORMAL_STATION")){
                usReturnS[19] = (ushort)0;
            }else if (m_DataGridView[iTab][iChild,  m_iRowOperation].Value.ToString() == ResourcesDat.Instance.GetResource("RELAY_STATION")){
                usReturnS[19] = (ushort)1;
            }

            if (m_comboBoxSystemType[iTab].Text == m_strSensorType){
                usReturnS[20] = (ushort)2;
            }else if (m_comboBoxSystemType[iTab].Text == m_strSensorType2){
                usReturnS[20] = (ushort)3;
            }else{
                usReturnS[20] = (ushort)0;
            }

            try{
                string[] strSendSpan = new string[]{":"};
                string[] strSendSpanS = m_DataGridView[iTab][iChild, m_iRowSendInterval].Value.ToString().Split(strSendSpan, StringSplitOptions.None);
                ushort usSendSpan0 = ushort.Parse(strSendSpanS[0]);
                ushort usSendSpan1 = (ushort)(ushort.Parse(strSendSpanS[1])%60);
                ushort usSendSpanSUM = (ushort)(usSendSpan0 * 100 + usSendSpan1);
                if (2 == strSendSpanS.Length){
                    usReturnS[21] = usSendSpanSUM;
                }
            }catch{
            }
            try{
                ushort usDelayTime = Convert.ToUInt16(m_DataGridView[iTab][iChild,  m_iRowIODelay].Value.ToString(), 10);
                ushort usDelayMinSec = (ushort)(usDelayTime % 60);
                if ((usDelayTime / 60) != 0){
                    usDelayMinSec += (ushort)(usDelayTime / 60 * 100);
                }
                usReturnS[23] = usDelayMinSec;
            }catch{
            }
            // This layout also accepts "3", and any other text gives 0.
            switch (m_strConfigPurseCount[iTab, iChild]){
                case "1":
                    usReturnS[29] = 1;
                    break;
                case "2":
                    usReturnS[29] = 2;
                    break;
                case "3":
                    usReturnS[29] = 3;
                    break;
                default:
                    usReturnS[29] = 0;
                    break;
            }

            usReturnS[30] = System.Convert.ToUInt16(
                        m_strCountColumn[iTab, iChild]);

            usReturnS[31] = System.Convert.ToUInt16(
                        m_strCountColumn2[iTab, iChild]);

            usReturnS[32] = System.Convert.ToUInt16(
                        m_strCountColumn3[iTab, iChild]);

            // The retry count goes to word 22 in this layout.
            usReturnS[22] = System.Convert.ToUInt16(
                        m_NumericUpDownSendRetry[iTab].Value.ToString());

            ushort[] usStationParentS = new ushort[5];
            if (ResourcesDat.Instance.GetResource("TREE_STRING") == m_ComboBoxMode[iTab].Text){
                if ((m_strSensorType == m_comboBoxSystemType[iTab].Text) || (m_strSensorType2 == m_comboBoxSystemType[iTab].Text)){
                    int iChildNo = int.Parse(m_strRelayNumber[iTab, iChild]);
                    for (int i = 0; i < 5; ++i){
                        if (i < iChildNo){
                            int iParent = 0;
                            try
                            {
                                iParent = int.Parse(m_strRelay15Number[iTab, iChild, i]);
                                usStationParentS[i] = ushort.Parse(m_DataGridView[iTab][iParent, 8].Value.ToString());
                            }catch{
                            }
                        }else{
                            usStationParentS[i] = 0;
                        }
                    }
                    for (int i = 0; i < 5; ++i){
                        // Parent slots 0–4 land in words 24–28 in this layout.
                        usReturnS[i + 24] = usStationParentS[i];
                    }
                }
            }
            try
            {
                // Every branch stores 1, so word 33 is 1 whenever the width text parses as a
                // decimal ushort. A parse failure is caught and leaves the word at 0. Words 34 and
                // 35 follow the same rule for indexes 1 and 2.
                switch (System.Convert.ToUInt16(
                    m_strPulseWidth[iTab, iChild, 0], 10))
                {
                    case 30:
                        usReturnS[33] = 1;
                        break;
                    case 50:
                        usReturnS[33] = 1;
                        break;
                    default:
                        usReturnS[33] = 1;
                        break;
                }
            }catch{
            }
            try
            {
                switch (System.Convert.ToUInt16(
                    m_strPulseWidth[iTab, iChild, 1], 10)){
                    case 30:
                        usReturnS[34] = 1;
                        break;
                    case 50:
                        usReturnS[34] = 1;
                        break;
                    default:
                        usReturnS[34] = 1;
                        break;
                }
            }catch{
            }
            try{
                switch (System.Convert.ToUInt16(
                    m_strPulseWidth[iTab, iChild, 2], 10)){
                    case 30:
                        usReturnS[35] = 1;
                        break;
                    case 50:
                        usReturnS[35] = 1;
                        break;
                    default:
                        usReturnS[35] = 1;
                        break;
                }
            }catch{
            }

            try{
                // The per-tab lists are indexed by child column. A missing tab list or a child
                // index past the list's end is caught, and word 6 stays 0.
                usReturnS[6] = (ushort)lstUnitOperateSet[iTab][iChild];         
            }catch{
            }

            try
            {
                // The channel combo text is parsed as decimal, and non-numeric text leaves word 8
                // at 0.
                ushort usChannel = Convert.ToUInt16(m_ComboBoxUsedFreqCh[iTab].Text, 10);
                usReturnS[8] = usChannel;
            }
            catch
            {
            }

            try{
                // Words 36 and 37 follow the same pattern as word 6 and stay 0 when their list
                // entry is missing.
                usReturnS[36] = (ushort)lstBatteryDriveMeshSystem[iTab][iChild];         
            }catch{
            }

            try{
                usReturnS[37] = (ushort)lstOutputFunctionSwich[iTab][iChild];         
            }catch{
            }

            return (usReturnS);
        }

          /// <summary>
          /// Reads a parameter block from the device by sending a fixed frame through
          /// usGetParameter. The result is the decoded words, or null when the exchange fails or
          /// returns too little data.
          /// </summary>
          private ushort[] usGetTargetP100Parent( int iChild )
          {
              ushort[] usReturnS = null;
              byte[] bCommandS = new byte[] { 0x02 ,0x52 ,0x50 ,0x31 ,0x30 ,0x50 ,0x30 ,0x30 ,0x30 ,0x30 ,0x03, 0x00};
              usReturnS = usGetParameter(bCommandS);
              return( usReturnS );
          }

          /// <summary>
          /// Same exchange as usGetTargetP100Parent with a different fixed frame.
          /// </summary>
          private ushort[] usGetTargetP200Parent( int iChild )
          {
              ushort[] usReturnS = null;
              byte[] bCommandS = new byte[] { 0x02 ,0x52 ,0x50 ,0x32 ,0x30 ,0x50 ,0x30 ,0x30 ,0x30 ,0x30 ,0x03, 0x00};
              usReturnS = usGetParameter( bCommandS );
              return( usReturnS );
          }

          private ushort[] usGetTargetP400Parent( int iChild )
          {
              ushort[] usReturnS = null;
              byte[] bCommandS = new byte[] { 0x02 ,0x52 ,0x50 ,0x34 ,0x30 ,0x50 ,0x30 ,0x30 ,0x30 ,0x30 ,0x03, 0x00};
              usReturnS = usGetParameter(bCommandS);
              return( usReturnS );
          }
          /// <summary>
          /// Same exchange with a different fixed frame, and the result also comes back through
          /// usGetParameter.
          /// </summary>
          private ushort[] usGetTargetScParent(int iChild)
          {
              ushort[] usReturnS = null;
              byte[] bCommandS = new byte[] { 0x02, 0x52, 0x53, 0x43, 0x20, 0x50, 0x30, 0x30, 0x30, 0x30, 0x03, 0x00 };
              usReturnS = usGetParameter(bCommandS);
              return (usReturnS);
          }

          /// <summary>
          /// The child reads from here down follow the same pattern: build a fixed frame and let
          /// usGetParameter check, send and decode it.
          /// </summary>
          private ushort[] usGetTargetP100Child( int iChild )
          {
              ushort[] usReturnS = null;
              byte[] bCommandS = new byte[] { 0x02 ,0x52 ,0x50 ,0x31 ,0x30 ,0x43 ,0x30 ,0x30 ,0x30 ,0x30 ,0x03, 0x00};
              usReturnS = usGetParameter( bCommandS );
              return( usReturnS );
          }

          private ushort[] usGetTargetP200Child( int iChild )
          {
              ushort[] usReturnS = null;
              byte[] bCommandS = new byte[] { 0x02 ,0x52 ,0x50 ,0x32 ,0x30 ,0x43 ,0x30 ,0x30 ,0x30 ,0x30 ,0x03, 0x00};
              usReturnS = usGetParameter( bCommandS );
              return( usReturnS );
          }

          private ushort[] usGetTargetP500Child( int iChild )
          {
              ushort[] usReturnS = null;
              byte[] bCommandS = new byte[] { 0x02 ,0x52 ,0x50 ,0x35 ,0x30 ,0x43 ,0x30 ,0x30 ,0x30 ,0x30 ,0x03, 0x00};
              usReturnS = usGetParameter( bCommandS );
              return( usReturnS );
          }

          /// <summary>
          /// Runs the same port sequence as usGetParameter, but decodes the reply into bytes with
          /// byConvertTobyte4 instead of into words.
          /// </summary>
          private byte[] bGetTargetPLChild(int iChild)
          {
              byte[] bDataS = null;
              byte[] bCommandS = new byte[] { 0x02, //STX
                                              0x52, //R
                                              0x45, //E
                                              0x45, //E
                                              0x50, //P
                                              0x43, //C
                                              0x30, //0
                                              0x30, //0
                                              0x30, //0
                                              0x30, //0
                                              0x03, //ETX
                                              0x00 };
              // The reply buffer holds 0x3000 bytes, and iSendRecieve fills it in place.
              byte[] bResponseS = new byte[0x3000];
              int iTab = tabControl1.SelectedIndex;

              // The trailing 0x00 is only a placeholder, and it is replaced by the check value
              // before the frame is sent.
              bCommandS[bCommandS.Length - 1] = b_crc_cal(bCommandS.Length, bCommandS);

              try
              {
                  // The port is reconfigured and opened for each request, then closed on both the
                  // success path and the failure path. The port must not already be open here, or
                  // Open throws and the request ends up in the catch.
                  serialPort1.PortName = m_ComboBoxPort[iTab].Text;
                  serialPort1.WriteTimeout = 10000;
                  serialPort1.ReadTimeout = 10000;
                  serialPort1.Open();
                  serialPort1.DiscardInBuffer();

                  int iLen = this.iSendRecieve(bCommandS, bResponseS);
                  // Two is taken off the received count and the rest is halved. A 26-byte reply,
                  // for example, gives 12, and a count of 3 or less gives no data, so the method
                  // returns null.
                  iLen = iLen - 2;
                  iLen = iLen / 2;
              if( 0 < iLen )
                  {
                      bDataS = byConvertTobyte4(bResponseS, iLen );
                  }
                  serialPort1.Close();
              }
              catch
              {
                  // Close is wrapped in its own try so that a failure while closing cannot stop
                  // the message box from showing.
                  try
                  {
                      serialPort1.Close();
                  }
                  catch
                  {
                  }

                  // The user is shown the resource message, and the method then returns null.
                  System.Windows.Forms.MessageBox.Show(
                                      ResourcesDat.Instance.GetResource("MESSAGE_39"),
                                                   m_DialogCommonTitle,
                                              MessageBoxButtons.OK,
                                      MessageBoxIcon.Exclamation);
              }

              return( bDataS );
          }

          /// <summary>
          /// Shared by every usGetTarget method. It overwrites the last byte of the caller's array
          /// with the check value, sends the frame on the port chosen on the current tab, and
          /// decodes the reply into words.
          /// </summary>
          private ushort[] usGetParameter( byte[] bCommandP )
        {
            ushort[] usDataS = null;
            int iTab = tabControl1.SelectedIndex;
            byte[] bResponseS = new byte[0x3000];

            // The frame passed in is changed in place, so its last byte must be a spare slot for
            // the check value.
            bCommandP[bCommandP.Length - 1] = b_crc_cal(bCommandP.Length, bCommandP);

            try
            {
                serialPort1.PortName = m_ComboBoxPort[iTab].Text;
                serialPort1.WriteTimeout = 10000;
                serialPort1.ReadTimeout = 10000;
                serialPort1.Open();
                serialPort1.DiscardInBuffer();

                int iLen = this.iSendRecieve(bCommandP, bResponseS);
                iLen = iLen - 2;
                // Two is taken off the received count and the rest is divided by four. A 42-byte
                // reply, for example, gives 10 words. A count of 5 or less gives 0 or less, and
                // the method then returns null.
                iLen = iLen / 4;
                if( 0 < iLen )
                {
                    usDataS = usConvertToUShort3( bResponseS, iLen );
                 }

                 serialPort1.Close();
            }
            catch
            {
                // Close is attempted again inside its own try, so a failure while closing cannot
                // stop the message box from showing.
                try
                {
                    serialPort1.Close();
                }
                catch
                {
                 }

                // Any exception from Open, the exchange or the decoding ends here. The caller gets
                // null and does not learn which step failed.
                System.Windows.Forms.MessageBox.Show(
                                    ResourcesDat.Instance.GetResource("MESSAGE_39"),
                                                 m_DialogCommonTitle,
                                             MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
            }
              return( usDataS );
        }

        /// <summary>
        /// Writes one measurement offset from grid column iChild + 1 into the parent command block.
        /// Each child owns five words starting at 1490 + iChild * 5, and uiIndex picks the word
        /// within that group. An empty or non-numeric cell leaves the word unchanged.
        /// </summary>
        private void vMeasurementOffset2(int iTab, int iChild, ushort[] usParentCommandP2, int iRow, ushort uiIndex)
        {
            double dValue;
            if( (m_DataGridView[iTab][iChild + 1, iRow].Value != null) &&
                    Double.TryParse(m_DataGridView[iTab][iChild + 1, iRow].Value.ToString(), out dValue))
            {
                ushort usValue;
                // The value is stored in tenths and the cast truncates: 3.4 gives 34, and 3.45
                // also gives 34.
                short sValue = (short)(dValue * 10);
                // A negative value is stored as its magnitude plus 1000. For example -2.5 becomes
                // -25, then 25, then 1025, so positive values must stay below 100.0 to remain
                // distinct from negative ones.
                if (sValue < 0)
                {
                    sValue = (short)(-sValue);
                    sValue += 1000;
                }
                usValue = (ushort)sValue;
                usParentCommandP2[1490 + iChild * 5 + uiIndex] = usValue;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, and
            // base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
