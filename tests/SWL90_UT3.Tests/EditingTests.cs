/*
 * Runs Form1's editing controls from xUnit tests. Each test opens a fresh main window through
 * InWindow, acts on it through Ui.Run and Ui.Get, then checks grid cells, control states and the
 * messages that Ui.TakeMessages collects. Type and Pick edit a grid cell the way a user does, so
 * the form's own validation and change handlers decide the outcome. Ui.OnDialog is shared state
 * that answers the dialogs the form opens, and tests that set it rely on InWindow clearing it. The
 * "UI" collection keeps these tests from running in parallel with LayoutTests, which drives the
 * same helpers.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SWL90_UT3.Tests
{
    /// <summary>The main window's editing jobs, each through its control as the user works it.</summary>
    [Collection("UI")]
    public class EditingTests
    {
        /// <summary>
        /// Looks a key up in the program's resources, so the asserts compare against the same texts
        /// the form shows.
        /// </summary>
        private static string Res(string key)
        {
            return SWL31_UT.ResourcesDat.Instance.GetResource(key);
        }

        /// <summary>Runs a test on a freshly opened main window and closes it after.</summary>
        private static void InWindow(Action<Form1> test)
        {
            Form1 form = Ui.OpenMainWindow();
            try
            {
                test(form);
            }
            finally
            {
                // Cleared before closing, so a handler set by the test cannot answer the
                // close-time prompt or the dialogs of a later test.
                Ui.OnDialog = null;
                Ui.Close(form);
            }
        }

        /// <summary>
        /// Reads a form member by name through Ui.Field and casts it, so a wrong T fails with an
        /// InvalidCastException.
        /// </summary>
        private static T Ctl<T>(Form1 form, string name)
        {
            return (T)Ui.Field(form, name);
        }

        /// <summary>Types text into a grid cell and moves to another cell; true if the grid let the cell go.</summary>
        private static bool Type(Form1 form, int column, int row, string text)
        {
            return Ui.Get(() =>
            {
                DataGridView grid = Ui.Grid(form);
                grid.CurrentCell = grid[column, row];
                grid.BeginEdit(true);
                grid.EditingControl.Text = text;
                // Moving to row 7 of the same column ends the edit and runs the grid's validation.
                // A refused value keeps the current cell on the edited row, so RowIndex tells the
                // outcome.
                grid.CurrentCell = grid[column, 7];
                bool left = grid.CurrentCell.RowIndex == 7;
                // Drops the refused text from the editor, so the next edit of this cell starts
                // clean.
                if (!left) grid.CancelEdit();
                return left;
            });
        }

        /// <summary>Picks an item in a grid cell's drop-down list.</summary>
        private static void Pick(Form1 form, int column, int row, string item)
        {
            Ui.Run(() =>
            {
                DataGridView grid = Ui.Grid(form);
                grid.CurrentCell = grid[column, row];
                grid.BeginEdit(true);
                ((ComboBox)grid.EditingControl).SelectedItem = item;
                // Commits the selection, so the form reacts to it as it would to a user's choice.
                grid.EndEdit();
            });
        }

        [Fact]
        public void GridRefusesBadValuesWithItsMessages()
        {
            InWindow(form =>
            {
                // Two slaves give a second column to test a duplicate against, and TakeMessages
                // then discards whatever the count change itself reported.
                Ui.Run(() => Ctl<NumericUpDown>(form, "numericUpDown1").Value = 2);
                Ui.TakeMessages();
                // 255 in row 8 is refused with MESSAGE_17, while 5 passes for slave 1.
                Assert.False(Type(form, 1, 8, "255"));
                Assert.Equal(new[] { Res("MESSAGE_17") }, Ui.TakeMessages());
                Assert.True(Type(form, 1, 8, "5"));
                // The same 5 in slave 2's column is refused, and the message names slave station
                // 1.
                Assert.False(Type(form, 2, 8, "5"));
                Assert.Equal(new[] { Res("MESSAGE_15") + Res("SLAVE_STATION") + "1" + Res("MESSAGE_9") }, Ui.TakeMessages());
                // The min:sec row is hidden at load; shown here to type into it.
                Ui.Run(() => Ui.Grid(form).Rows[29].Visible = true);
                // 0:59 is refused and 99:59 is accepted. The single MESSAGE_51 collected after
                // both comes from the refused value.
                Assert.False(Type(form, 1, 29, "0:59"));
                Assert.True(Type(form, 1, 29, "99:59"));
                Assert.Equal(new[] { Res("MESSAGE_51") }, Ui.TakeMessages());
            });
        }

        [Fact]
        public void UnitTypeChangeRebuildsTheColumn()
        {
            InWindow(form =>
            {
                // Choosing PL3 for slave 1 turns row 25 into a button labelled with the pulse
                // count text and row 28 into a text cell, and rows 12 and 13 read 0 and 4.
                Pick(form, 1, 9, Ctl<string>(form, "m_strPL3_Router"));
                Ui.Run(() =>
                {
                    DataGridView grid = Ui.Grid(form);
                    Assert.Equal(Res("PULSE_COUNT_SETTING"), Assert.IsType<DataGridViewButtonCell>(grid[1, 25]).Value);
                    Assert.IsType<DataGridViewTextBoxCell>(grid[1, 28]);
                    Assert.Equal(new object[] { "0", "4" }, new[] { grid[1, 12].Value, grid[1, 13].Value });
                });
                // A sensor unit's read, verify and TEST buttons become grey text cells that take no typing.
                Ui.Run(() => Ctl<ComboBox>(form, "comboBoxSystemType1").SelectedIndex = 2);
                Pick(form, 1, 9, Ctl<string>(form, "m_strSN001_RouterSystem"));
                Ui.Run(() =>
                {
                    DataGridView grid = Ui.Grid(form);
                    Assert.IsType<DataGridViewTextBoxCell>(grid[1, 1]);
                    Assert.True(grid[1, 1].ReadOnly && grid[1, 2].ReadOnly && grid[1, 4].ReadOnly);
                });
            });
        }

        [Fact]
        public void OperationChangeRecountsBitsAndWords()
        {
            InWindow(form =>
            {
                // The operation row is hidden at load; shown here to pick in it.
                Ui.Run(() => Ui.Grid(form).Rows[11].Visible = true);
                // Slave 1 starts with 16 in row 12, and choosing relay station as its operation
                // recounts it to 0.
                Assert.Equal("16", Ui.Get(() => Ui.Grid(form)[1, 12].Value));
                Pick(form, 1, 11, Res("RELAY_STATION"));
                Assert.Equal("0", Ui.Get(() => Ui.Grid(form)[1, 12].Value));
            });
        }

        [Fact]
        public void SystemTypeRebuildsUnitTypeAndOperationLists()
        {
            InWindow(form =>
            {
                Ui.Run(() =>
                {
                    DataGridView grid = Ui.Grid(form);
                    ComboBox type = Ctl<ComboBox>(form, "comboBoxSystemType1");
                    // A sensor type offers five unit types and no relay station, to slave 64 as well.
                    type.SelectedIndex = 2;
                    // A far column is checked as well as the first, to show that the rebuild
                    // reaches every slave column and not only column 1.
                    foreach (int column in new[] { 1, 64 })
                    {
                        Assert.Equal(5, ((DataGridViewComboBoxCell)grid[column, 9]).Items.Count);
                        Assert.Equal(new object[] { Res("NORMAL_STATION"), Res("RESERVED_STATION") }, ((DataGridViewComboBoxCell)grid[column, 11]).Items.Cast<object>());
                    }
                    // Back at index 0 the lists change again: two unit types in column 1 and three
                    // operations in column 64.
                    type.SelectedIndex = 0;
                    Assert.Equal(2, ((DataGridViewComboBoxCell)grid[1, 9]).Items.Count);
                    Assert.Equal(3, ((DataGridViewComboBoxCell)grid[64, 11]).Items.Count);
                });
            });
        }

        [Fact]
        public void ModeShowsRoutingOnlyInTreeAndRelayDepthOnlyInMesh()
        {
            InWindow(form =>
            {
                Ui.Run(() =>
                {
                    ComboBox mode = Ctl<ComboBox>(form, "comboBox8");
                    ComboBox relay = Ctl<ComboBox>(form, "comboBox12");
                    // Mesh hides row 24 and enables comboBox12, and tree does the opposite, so
                    // each of the two settings is live in only one mode.
                    mode.SelectedItem = Res("MESH_STRING");
                    Assert.False(Ui.Grid(form).Rows[24].Visible);
                    Assert.True(relay.Enabled);
                    mode.SelectedItem = Res("TREE_STRING");
                    Assert.True(Ui.Grid(form).Rows[24].Visible);
                    Assert.False(relay.Enabled);
                });
            });
        }

        [Fact]
        public void SlaveCountShowsItsColumns()
        {
            InWindow(form =>
            {
                Ui.Run(() =>
                {
                    DataGridView grid = Ui.Grid(form);
                    NumericUpDown count = Ctl<NumericUpDown>(form, "numericUpDown1");
                    // Every slave starts at 16 bits and column 0 of row 12 totals them: 5 slaves
                    // give 5 × 16 = 80 and 2 give 2 × 16 = 32. The go-to box's maximum follows the
                    // count.
                    count.Value = 5;
                    Assert.True(grid.Columns[5].Visible);
                    Assert.False(grid.Columns[6].Visible);
                    Assert.Equal(5, Ctl<NumericUpDown>(form, "numericUpDown2").Maximum);
                    Assert.Equal("80", grid[0, 12].Value);
                    count.Value = 2;
                    Assert.False(grid.Columns[3].Visible);
                    Assert.Equal("32", grid[0, 12].Value);
                });
            });
        }

        [Fact]
        public void GoToColumnScrollsTheGrid()
        {
            InWindow(form =>
            {
                Ui.Run(() =>
                {
                    DataGridView grid = Ui.Grid(form);
                    NumericUpDown count = Ctl<NumericUpDown>(form, "numericUpDown1");
                    NumericUpDown column = Ctl<NumericUpDown>(form, "numericUpDown2");
                    Button go = Ctl<Button>(form, "button7");
                    count.Value = 20;
                    // Mono shows or hides the grid's scroll bars only when it paints the grid, and
                    // the handler reads them before that: the next change finds the scroll bar.
                    grid.Refresh();
                    // This second change finds the scroll bar and enables both the column box and
                    // button7.
                    count.Value = 21;
                    Assert.True(column.Enabled && go.Enabled);
                    // Setting the box scrolls to column 15 at once. After a scroll back to column
                    // 1, button7 scrolls to the box's value again.
                    column.Value = 15;
                    Assert.Equal(15, grid.FirstDisplayedScrollingColumnIndex);
                    grid.FirstDisplayedScrollingColumnIndex = 1;
                    go.PerformClick();
                    Assert.Equal(15, grid.FirstDisplayedScrollingColumnIndex);
                });
            });
        }

        [Fact]
        public void ResetAsksThenResetsTheSheet()
        {
            InWindow(form =>
            {
                // Three slaves and a typed value give the reset something to undo, and a state to
                // compare with after a cancelled prompt.
                Ui.Run(() => Ctl<NumericUpDown>(form, "numericUpDown1").Value = 3);
                Assert.True(Type(form, 1, 8, "7"));
                Ui.TakeMessages();
                Ui.OnDialog = f => DialogResult.Cancel;
                Ui.Run(() => Ctl<Button>(form, "button5").PerformClick());
                Assert.Equal(3, Ui.Get(() => Ctl<NumericUpDown>(form, "numericUpDown1").Value));
                Ui.OnDialog = null;
                Ui.Run(() => Ctl<Button>(form, "button5").PerformClick());
                // Both clicks asked with MESSAGE_34. The second, with no handler set, goes ahead:
                // one slave, an empty row 8 and the tab name Sheet1.
                Assert.Equal(new[] { Res("MESSAGE_34"), Res("MESSAGE_34") }, Ui.TakeMessages());
                Ui.Run(() =>
                {
                    Assert.Equal(1, Ctl<NumericUpDown>(form, "numericUpDown1").Value);
                    Assert.Equal("", Ui.Grid(form)[1, 8].Value);
                    Assert.Equal("Sheet1", Ctl<TabControl>(form, "tabControl1").SelectedTab.Text);
                });
            });
        }

        [Fact]
        public void DoubleClickOnTheTabRenamesTheSheet()
        {
            InWindow(form =>
            {
                Ui.Run(() =>
                {
                    TabControl tabs = Ctl<TabControl>(form, "tabControl1");
                    TextBox box = Ctl<TextBox>(form, "textBox1");
                    // OnDoubleClick and OnKeyDown are protected, so Ui.Call invokes them by name
                    // in place of the user's double-click and Return key.
                    Ui.Call(tabs, "OnDoubleClick", EventArgs.Empty);
                    Assert.True(box.Visible);
                    Assert.Equal(tabs.SelectedTab.Text, box.Text);
                    box.Text = "Line \"A\"";
                    Ui.Call(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
                    Assert.False(box.Visible);
                    // Both straight quotes in the typed name come back as U+201C in the tab text.
                    Assert.Equal("Line \u201cA\u201c", tabs.SelectedTab.Text);
                });
            });
        }

        [Fact]
        public void ExitAsksToSaveChanges()
        {
            InWindow(form =>
            {
                // The count change leaves unsaved changes, so every close attempt asks MESSAGE_5.
                Ui.Run(() => Ctl<NumericUpDown>(form, "numericUpDown1").Value = 3);
                Ui.TakeMessages();
                // Cancel keeps the window open, which also stops Application.Exit.
                Ui.OnDialog = f => DialogResult.Cancel;
                Ui.Run(() => Ctl<Button>(form, "button13").PerformClick());
                Assert.Equal(new[] { Res("MESSAGE_5") }, Ui.TakeMessages());
                Assert.True(Ui.Get(() => form.Visible));
                // No closes it without saving (through Close here, as Exit would end the test's UI thread).
                Ui.OnDialog = f => DialogResult.No;
                Ui.Run(() => form.Close());
                Assert.Equal(new[] { Res("MESSAGE_5") }, Ui.TakeMessages());
                Assert.True(Ui.Get(() => form.IsDisposed));
            });
        }

        [Fact]
        public void AutoSelectionChoosesTheUtilityDevicesPort()
        {
            InWindow(form =>
            {
                // GetDeviceNames lists the station under its by-id name, with spaces for
                // underscores and its port in parentheses.
                using (Station station = new Station("master", "CDC_USB_for_Utility-if00", new string[0]))
                {
                    Assert.Contains("CDC USB for Utility-if00 (" + station.Port + ")", SWL31_UT.UtilFunction.GetDeviceNames());
                    ComboBox port = Ctl<ComboBox>(form, "comboBox9");
                    Ui.Run(() => port.Text = "");
                    // The window's 5 s timer does the choosing.
                    for (int i = 0; i < 60 && Ui.Get(() => port.Text) != station.Port; i++) Thread.Sleep(200);
                    Assert.Equal(station.Port, Ui.Get(() => port.Text));
                }
            });
        }
    }
}
