/*
 * Exercises the main window through the Ui helper: one test opens Form1, checks the settings
 * grid's size, cell and header text and which columns show inside Ui.Run, then closes the form;
 * the other checks the resource file's keys.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace SWL90_UT3.Tests
{
    [Collection("UI")]
    public class MainWindowTests
    {
        [Fact]
        public void LoadBuildsTheSettingsGrid()
        {
            Form1 form = Ui.OpenMainWindow();
            // Closing in finally keeps a failed assertion from leaving the window open for later
            // tests in the UI collection.
            try
            {
                Ui.Run(() =>
                {
                    DataGridView grid = Ui.Grid(form);
                    Assert.Equal(36, grid.RowCount);
                    Assert.Equal(65, grid.ColumnCount);
                    Assert.Equal(SWL31_UT.ResourcesDat.Instance.GetResource("WRITE_TO_THE_RADIO"), grid[0, 0].Value);
                    // The DataGridView indexer takes the column first, so this reads column 64 of
                    // row 4.
                    Assert.Equal("TEST", grid[64, 4].Value);
                    Assert.Equal(SWL31_UT.ResourcesDat.Instance.GetResource("PERSONAL_SETTINGS"), grid.Rows[10].HeaderCell.Value);
                    // Column 0 is the master, columns 1..slave count are shown.
                    Assert.True(grid.Columns[1].Visible);
                    Assert.False(grid.Columns[2].Visible);
                });
            }
            finally
            {
                Ui.Close(form);
            }
        }

        [Fact]
        public void ResourceFileHoldsEveryCheckedKey()
        {
            List<string> missing = null;
            Ui.Run(() => { });
            // The keys reported missing through the ref list become the assertion's failure
            // message.
            Assert.True(SWL31_UT.ResourcesDat.Instance.CheckResourceKeys(ref missing), string.Join(",", missing));
        }
    }
}
