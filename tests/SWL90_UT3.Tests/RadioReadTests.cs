/*
 * Checks that reading a station through the main window fills the grid, the combo boxes and the
 * private arrays, and reconciles values the window already held. Each test opens the window,
 * chooses the station's port, seeds what the read must reconcile, then triggers the read with the
 * read button or a grid cell. It asserts on the result inside Ui.Run and closes the window in
 * finally, even when an assertion fails. Each station lives only for its using block, so any click
 * after the block finds nothing on the port.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace SWL90_UT3.Tests
{
    [Collection("UI")]
    public class RadioReadTests
    {
        /// <summary>
        /// Returns the resource text for key, so assertions compare against the same texts the
        /// program shows.
        /// </summary>
        private static string Res(string key)
        {
            return SWL31_UT.ResourcesDat.Instance.GetResource(key);
        }

        [Fact]
        public void ReadButtonShowsTheMastersSettings()
        {
            Form1 form = Ui.OpenMainWindow();
            try
            {
                // ID 1234ABCD, group 7, frequencies 30, 20mW; slave 1: no. 11, 32 bits;
                // slave 2: no. 12, 16 bits, PL3 router (type 11), which counts no bits.
                using (Station master = new Station("master", "P10@2=1234ABCD", "P10@4=0007", "P10@10=001E001E001E",
                    "P10@14=0002", "P20@0=000B", "P20@3=0020", "P20@15=000C", "P20@18=0010", "P20@29=000B"))
                {
                    RadioTests.ChoosePort(form, master);
                    // Slave 1 has a DIO16 unit and three AD4 units with different channel 1 ranges
                    // (as the expansion dialog keeps them); the station's 32 bits keep one unit
                    // before them, and the units after it move down one place.
                    string[,,,,] ad = (string[,,,,])Ui.Field(form, "m_strADSetting");
                    // The seed is slave 1 (array index 1) with increase number 4: unit 0 is a
                    // DIO16 and units 1 to 3 are AD4s with channel 1 ranges 0-5V, 1-5V and 0-20mA.
                    Ui.Run(() =>
                    {
                        ((string[,])Ui.Field(form, "m_strIncreaseNumber"))[0, 1] = "4";
                        string[,,,] units = (string[,,,])Ui.Field(form, "m_strIncreaseDetail");
                        units[0, 1, 0, 0] = Res("DIO16_POINT_UNIT");
                        string[] ranges = { "0-5V", "1-5V", "0-20mA" };
                        for (int unit = 1; unit < 4; unit++)
                        {
                            units[0, 1, unit, 0] = Res("AD4_POINT_UNIT");
                            ad[0, 1, unit, 0, 1] = ranges[unit - 1];
                        }
                    });
                    Ui.TakeMessages();
                    // Calls the read button's handler directly and passes the form as sender.
                    Ui.Run(() => Ui.Call(form, "button3_Click", form, EventArgs.Empty));
                    Assert.Equal(new[] { Res("MESSAGE_25"), Res("MESSAGE_42") }, Ui.TakeMessages());
                    Ui.Run(() =>
                    {
                        DataGridView grid = Ui.Grid(form);
                        // The indexer takes the column first, so column 0 is the master and
                        // columns 1 and 2 are the slaves. Row 6 is the ID and row 18 is the output
                        // power.
                        Assert.Equal("1234ABCD", grid[0, 6].Value);
                        Assert.Equal("20mW", grid[0, 18].Value);
                        Assert.Equal("7", ((Control)Ui.Field(form, "comboBox1")).Text);
                        Assert.Equal("30", ((Control)Ui.Field(form, "comboBox3")).Text);
                        // Two slaves, which comes from P10@14 = 0x0002.
                        Assert.Equal(2m, ((NumericUpDown)Ui.Field(form, "numericUpDown1")).Value);
                        // Row 8 shows each slave's number: 0x000B is 11 and 0x000C is 12.
                        Assert.Equal("11", grid[1, 8].Value);
                        Assert.Equal("12", grid[2, 8].Value);
                        // Slave 2's type 11 appears in row 9 as the PL3 router text.
                        Assert.Equal(Ui.Field(form, "m_strPL3_Router"), grid[2, 9].Value);
                        // The master's bit total is slave 1's 32 plus nothing from the PL3 router.
                        Assert.Equal("32", grid[0, 12].Value);
                        Assert.Equal("4", grid[0, 13].Value);
                        // Only one unit fits before the 32 bits, so the increase number drops from
                        // 4 to 1. The first AD4 (0-5V) is lost, and indexes 1 and 2 now hold the
                        // former units 2 and 3, which are 1-5V and 0-20mA.
                        Assert.Equal(new[] { "1", "1-5V", "0-20mA" }, new[] { ((string[,])Ui.Field(form, "m_strIncreaseNumber"))[0, 1], ad[0, 1, 1, 0, 1], ad[0, 1, 2, 0, 1] });
                    });
                }
                // No station on the port: the program's failure message, not a crash.
                Ui.Run(() => Ui.Call(form, "button3_Click", form, EventArgs.Empty));
                // The failure text is checked by prefix only, so more text may follow it.
                Assert.StartsWith(Res("MESSAGE_38"), Ui.TakeMessages()[1]);
            }
            finally
            {
                Ui.Close(form);
            }
        }

        /// <summary>
        /// Column 1, row 1 reads slave 1, and its unit type in row 9 decides which words are read.
        /// The test reads it first as a plain slave and then, after the type is switched to PL3
        /// router, from a station that sets words at other offsets.
        /// </summary>
        [Fact]
        public void RowOneReadsSlaveAndPL3ByUnitType()
        {
            Form1 form = Ui.OpenMainWindow();
            try
            {
                // Product no. 1234 5678, send interval 12:30, pulse count 1; a DIO16 and an AD4 unit.
                using (Station slave = new Station("slave", "P10@2=04D2162E", "P10@20=0001", "P10@25=04CE",
                    "P50@0=0001", "P50@19=000B", "EEP@0=10270000"))
                {
                    RadioTests.ChoosePort(form, slave);
                    Ui.ClickCell(form, 1, 1);
                    Ui.Run(() =>
                    {
                        DataGridView grid = Ui.Grid(form);
                        // 0x04D2 = 1234 and 0x162E = 5678, which join to 12345678. 0x04CE = 1230
                        // is shown as 12:30.
                        Assert.Equal("12345678", grid[1, 6].Value);
                        Assert.Equal("12:30", grid[1, 29].Value);
                        Assert.Equal("32", grid[1, 12].Value);
                        Assert.Equal("6", grid[1, 13].Value);
                        Assert.Equal("6", grid[0, 13].Value);
                        // The EEP bytes 10 27 00 00, taken low byte first, give 0x2710 = 10000.
                        Assert.Equal("10000", ((string[,])Ui.Field(form, "m_strInitialValue"))[0, 1]);
                    });
                }
                // The user makes slave 1 a PL3 router in its unit type cell; its words lie elsewhere.
                Ui.Run(() =>
                {
                    DataGridView grid = Ui.Grid(form);
                    // The choice goes through the cell's editing ComboBox between BeginEdit and
                    // EndEdit, so the grid commits it as it would a user's pick.
                    grid.CurrentCell = grid[1, 9];
                    grid.BeginEdit(true);
                    ((ComboBox)grid.EditingControl).SelectedItem = Ui.Field(form, "m_strPL3_Router");
                    grid.EndEdit();
                });
                using (Station pl3 = new Station("pl3", "P10@8=0003", "P10@21=0068", "P10@29=0002", "EEP@8=03000000"))
                {
                    // 0x0068 = 104 matches the 01:04 asserted below, and P10@8 = 3 with the EEP
                    // bytes 03 00 00 00 match the two 3s.
                    RadioTests.ChoosePort(form, pl3);
                    Ui.TakeMessages();
                    Ui.ClickCell(form, 1, 1);
                    Assert.Equal(Res("MESSAGE_42"), Ui.TakeMessages()[1]);
                    Ui.Run(() =>
                    {
                        DataGridView grid = Ui.Grid(form);
                        Assert.Equal("01:04", grid[1, 29].Value);
                        // A PL3 router counts no bits, so row 12 becomes 0 while the word count in
                        // row 13 stays at 6.
                        Assert.Equal("0", grid[1, 12].Value);
                        Assert.Equal("6", grid[1, 13].Value);
                        Assert.Equal("3", ((Control)Ui.Field(form, "comboBox6")).Text);
                        Assert.Equal("3", ((string[,])Ui.Field(form, "m_strInitialValue3"))[0, 1]);
                    });
                }
            }
            finally
            {
                Ui.Close(form);
            }
        }
    }
}
