/*
 * Writes settings from the main window to stations, then reads them back or compares them,
 * checking both the station's memory words and what the window shows. A column's row 0 writes, row
 * 1 reads and row 2 verifies. Each read-back first changes a value in the window, so a passing
 * assertion shows the value came from the station. ChooseType sets a slave's unit type before any
 * write, because that type decides which words the write and the verify use.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SWL31_UT;
using Xunit;

namespace SWL90_UT3.Tests
{
    [Collection("UI")]
    public class RadioWriteTests
    {
        /// <summary>Picks a slave's unit type in its row-9 combo, as a user does.</summary>
        private static void ChooseType(Form1 form, int column, string key)
        {
            Ui.Run(() =>
            {
                DataGridView grid = Ui.Grid(form);
                grid.CurrentCell = grid[column, 9];
                grid.BeginEdit(true);
                ((ComboBox)grid.EditingControl).SelectedItem = ResourcesDat.Instance.GetResource(key);
                grid.EndEdit();
            });
        }

        [Fact]
        public void WriteMasterThenReadItBack()
        {
            // A master write moves its temporary CSV onto the first command-line argument, which
            // in the test host is a relative name: keep it in a directory of its own.
            string cwd = Environment.CurrentDirectory;
            // A fresh random directory keeps the master write's file apart from other runs;
            // finally restores the old directory and deletes this one.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Environment.CurrentDirectory = dir;
            Form1 form = Ui.OpenMainWindow();
            try
            {
                // The station holds slave 1's switching time (hidden row 32) as -2.5: 25 + 1000.
                using (Station master = new Station("master", "P20@1492=0401"))
                {
                    RadioTests.ChoosePort(form, master);
                    Ui.Run(() =>
                    {
                        // Grid values are tenths of a unit: 2.5 must reach P10 word 17 as 25.
                        Ui.Grid(form)[0, 21].Value = "2.5";   // error timeout
                        Ui.Grid(form)[1, 8].Value = "1";      // slave 1's frequency number
                    });
                    Ui.TakeMessages();
                    Ui.ClickCell(form, 0, 0);
                    Assert.Equal(ResourcesDat.Instance.GetResource("MESSAGE_29"), Ui.TakeMessages()[1]);
                    Assert.Equal(25, master.Word("P10", 17));
                    // The empty cell shows the value the station keeps.
                    Assert.Equal("-2.5", Ui.Get(() => Ui.Grid(form)[1, 32].Value));
                    // SC words 7-10 hold the last four bytes of the saved file's MD5 as hex characters.
                    string hash = File.ReadAllLines(Environment.GetCommandLineArgs()[1])[0].Substring(1, 32);
                    // The file's first line is a quote followed by 32 hex characters;
                    // Substring(24) keeps the last 8. Each SC word from 7 to 10 packs two of them,
                    // high byte first, so the four words give exactly those 8 characters.
                    string sc = "";
                    for (int i = 7; i <= 10; i++) sc += (char)(master.Word("SC", i) >> 8) + "" + (char)(master.Word("SC", i) & 0xFF);
                    Assert.Equal(hash.Substring(24), sc);

                    // 9.9 is typed over the written value, so the row-1 read has to bring back 2.5
                    // from the station.
                    Ui.Run(() => Ui.Grid(form)[0, 21].Value = "9.9");
                    Ui.ClickCell(form, 0, 1);
                    Assert.Equal("2.5", Ui.Get(() => Ui.Grid(form)[0, 21].Value));
                }
            }
            finally
            {
                Ui.Close(form);
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void WritePl3SlaveThenReadItBack()
        {
            Form1 form = Ui.OpenMainWindow();
            try
            {
                using (Station pl3 = new Station("pl3"))
                {
                    RadioTests.ChoosePort(form, pl3);
                    ChooseType(form, 1, "SWL90_PL3_SLAVE_RELAY_STATION");
                    string[,] initial3 = (string[,])Ui.Field(form, "m_strInitialValue3");
                    Ui.Run(() =>
                    {
                        Ui.Grid(form)[1, 21].Value = "3.5";
                        // 70000 is 0x00011170. Written low byte first it becomes 70 11 01 00,
                        // which is hex characters 16 to 23 of the EEP block, since each byte takes
                        // two characters.
                        initial3[0, 1] = "70000";
                    });
                    Ui.TakeMessages();
                    Ui.ClickCell(form, 1, 0);
                    Assert.Equal(ResourcesDat.Instance.GetResource("MESSAGE_29"), Ui.TakeMessages()[1]);
                    Assert.Equal(35, pl3.Word("P10", 17));
                    Assert.Equal(0x200, pl3.Word("P10", 40));
                    Assert.Equal("70110100", pl3.Block("EEP").Substring(16, 8));   // bytes 8-11, low byte first

                    Ui.Run(() =>
                    {
                        Ui.Grid(form)[1, 21].Value = "9.9";
                        initial3[0, 1] = "0";
                    });
                    Ui.ClickCell(form, 1, 1);
                    Assert.Equal("3.5", Ui.Get(() => Ui.Grid(form)[1, 21].Value));
                    // After the read, both the grid value and the array entry are back to what was
                    // written.
                    Assert.Equal("70000", initial3[0, 1]);
                }
            }
            finally
            {
                Ui.Close(form);
            }
        }

        [Fact]
        public void BitTotalOverTheLimitIsNotWritten()
        {
            Form1 form = Ui.OpenMainWindow();
            try
            {
                using (Station master = new Station("master"))
                {
                    RadioTests.ChoosePort(form, master);
                    // The memory file is read before the write so the check below can prove that
                    // nothing was written.
                    string before = File.ReadAllText(master.MemoryFile);
                    // One more than m_iMaxBitNumber in the master's bit total, row 12, must stop
                    // the write with MESSAGE_22 as the only message.
                    Ui.Run(() => Ui.Grid(form)[0, 12].Value = ((int)Ui.Field(form, "m_iMaxBitNumber") + 1).ToString());
                    Ui.TakeMessages();
                    Ui.ClickCell(form, 0, 0);
                    Assert.Equal(new[] { ResourcesDat.Instance.GetResource("MESSAGE_22") }, Ui.TakeMessages());
                    Assert.Equal(before, File.ReadAllText(master.MemoryFile));
                }
            }
            finally
            {
                Ui.Close(form);
            }
        }

        /// <summary>
        /// Verify, row 2, must list only the rows where the window and the station differ. For the
        /// slave station, the types are chosen in order, so R4ML is the type that ends up written.
        /// </summary>
        [Theory]
        [InlineData("pl3", "SWL90_PL3_SLAVE_RELAY_STATION")]
        [InlineData("slave", "SWL90_PL3_SLAVE_RELAY_STATION", "SWL90_R4ML_SLAVE_RELAY_STATION")]
        public void VerifyListsOnlyTheChangedValue(string kind, params string[] types)
        {
            Form1 form = Ui.OpenMainWindow();
            int rows = -1;
            string[] difference = null;
            // The handler records the row count and the first row's header and cells 1 and 2. rows
            // stays at -1 as long as no VerifyForm opens, and every dialog is answered OK.
            Ui.OnDialog = f =>
            {
                if (f is VerifyForm)
                {
                    DataGridView result = (DataGridView)Ui.Field(f, "dataGridView1");
                    rows = result.RowCount;
                    if (rows > 0) difference = new[] { (string)result.Rows[0].HeaderCell.Value, (string)result[1, 0].Value, (string)result[2, 0].Value };
                }
                return DialogResult.OK;
            };
            try
            {
                using (Station station = new Station(kind))
                {
                    RadioTests.ChoosePort(form, station);
                    // Greyed at load: the click does nothing.
                    Ui.ClickCell(form, 1, 2);
                    Assert.Equal(-1, rows);

                    foreach (string type in types) ChooseType(form, 1, type);
                    Ui.Run(() => Ui.Grid(form)[1, 21].Value = "3.5");
                    Ui.ClickCell(form, 1, 0);
                    Ui.ClickCell(form, 1, 2);
                    // Right after the write, the verify dialog opens with no rows.
                    Assert.Equal(0, rows);

                    Ui.Run(() => Ui.Grid(form)[1, 21].Value = "4.5");
                    Ui.ClickCell(form, 1, 2);
                    Assert.Equal(1, rows);
                    // Row P111 lists the window's 4.5 as 45 in cell 1 and the station's 3.5 as 35
                    // in cell 2.
                    Assert.Equal(new[] { "P111", "45", "35" }, difference);

                    if (kind == "slave")
                    {
                        // An AD4 expansion unit whose channel 2 range differs is listed under channel 2.
                        string[,,,,] ad = (string[,,,,])Ui.Field(form, "m_strADSetting");
                        Ui.Run(() =>
                        {
                            // The time goes back to 3.5 so that, after this write, only the AD
                            // range differs.
                            Ui.Grid(form)[1, 21].Value = "3.5";
                            ((string[,])Ui.Field(form, "m_strIncreaseNumber"))[0, 1] = "1";
                            ((string[,,,])Ui.Field(form, "m_strIncreaseDetail"))[0, 1, 0, 0] = ResourcesDat.Instance.GetResource("AD4_POINT_UNIT");
                            ad[0, 1, 0, 1, 1] = "0-5V";
                        });
                        Ui.ClickCell(form, 1, 0);
                        Ui.Run(() => ad[0, 1, 0, 1, 1] = "1-5V");
                        Ui.ClickCell(form, 1, 2);
                        // Channel index 1 is listed as CH2; the window's 1-5V appears as 2 and the
                        // written 0-5V as 1.
                        Assert.Equal(new[] { "P501_CH2_rA", "2", "1" }, difference);
                    }
                }
            }
            finally
            {
                Ui.OnDialog = null;
                Ui.Close(form);
            }
        }
    }
}
