/*
 * Saves the window's sheet to a Shift-JIS CSV by answering Mono's file dialog, then checks the
 * file's hash, layout and read-only attribute. It also reads the file back into a fresh window and
 * checks the save prompt on close. NewPath gives each test a path in a folder named for the
 * process and removes any earlier file. ClickFileButton answers the dialog a button opens through
 * TypePath, and OpenWithValues fills in known values so saved rows can be matched. The first line
 * is a quoted MD5 of the rest, so a file edited below it is refused on load.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace SWL90_UT3.Tests
{
    [Collection("UI")]
    public class SettingsFileTests
    {
        private static string Res(string key)
        {
            return SWL31_UT.ResourcesDat.Instance.GetResource(key);
        }

        internal static string NewPath(string name)
        {
            // The process ID in the folder name keeps runs in separate processes from sharing
            // files.
            string dir = Path.Combine(Path.GetTempPath(), "settingsfile" + System.Diagnostics.Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            if (File.Exists(path))
            {
                // A saved file is read-only, and File.Delete throws on read-only files, so the
                // attribute is cleared first.
                File.SetAttributes(path, FileAttributes.Normal);
                File.Delete(path);
            }
            return path;
        }

        /// <summary>Answers Mono's file dialog form: types the path into its file-name box and presses Save/Open.
        /// Any other window (message box) gets the given answer.</summary>
        private static DialogResult TypePath(Form form, string path, DialogResult other)
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            // Mono's dialog form keeps its FileDialog in the private field "owner". A window
            // without that field, such as a message box, gets the other answer.
            FieldInfo owner = form.GetType().GetField("owner", flags);
            FileDialog dialog = owner == null ? null : owner.GetValue(form) as FileDialog;
            if (dialog == null) return other;
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = path;
            ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
            // None leaves the closing to the pressed Save/Open button.
            return DialogResult.None;
        }

        /// <summary>Clicks a file button of the window and answers its file dialog with the path.</summary>
        internal static void ClickFileButton(Form1 form, string button, string path)
        {
            Ui.OnDialog = f => TypePath(f, path, DialogResult.OK);
            try { Ui.Run(() => ((Button)Ui.Field(form, button)).PerformClick()); }
            finally { Ui.OnDialog = null; }
        }

        /// <summary>A window with a sheet name, group number, two slaves with names and IDs (slave 2's shorter than 8 characters), and a slave's send interval.</summary>
        private static Form1 OpenWithValues()
        {
            Form1 form = Ui.OpenMainWindow();
            Ui.Run(() =>
            {
                ((TabControl)Ui.Field(form, "tabControl1")).TabPages[0].Text = "Line,1";
                ((NumericUpDown)Ui.Field(form, "numericUpDown1")).Value = 2;
                ((ComboBox)Ui.Field(form, "comboBox1")).SelectedIndex = 2;
                DataGridView grid = Ui.Grid(form);
                grid[0, 7].Value = "Master";
                grid[1, 7].Value = "Slave1";
                grid[1, 6].Value = "12345678";
                // "876543" has only 6 characters, so it is saved split as "8765" and "43" in the
                // P102_id1 and P102_id2 rows.
                grid[2, 6].Value = "876543";
                grid[2, 29].Value = "7";
            });
            Ui.TakeMessages();
            return form;
        }

        [Fact]
        public void SaveWritesEachParameterRowUnderTheMd5AndMakesTheFileReadOnly()
        {
            string path = NewPath("save.csv");
            Form1 form = OpenWithValues();
            try
            {
                ClickFileButton(form, "button2", path);
                Assert.Equal(new[] { Res("MESSAGE_13") }, Ui.TakeMessages());
                // A save clears the commit flag and puts the path in front of the window title.
                Assert.False((bool)Ui.Get(() => Ui.Field(form, "m_bAppCommited")));
                Assert.StartsWith(path + " - ", Ui.Get(() => form.Text));
            }
            finally
            {
                Ui.Close(form);
            }

            Assert.True((File.GetAttributes(path) & FileAttributes.ReadOnly) != 0);
            byte[] bytes = File.ReadAllBytes(path);
            string[] lines = File.ReadAllText(path, Encoding.GetEncoding("shift_jis")).Split(new[] { "\r\n" }, StringSplitOptions.None);
            // Line 1 is the MD5 of everything after it (header of 33 characters plus CRLF).
            byte[] md5 = MD5.Create().ComputeHash(bytes, 35, bytes.Length - 35);
            Assert.Equal("\"" + BitConverter.ToString(md5).Replace("-", "").ToLowerInvariant(), lines[0]);
            Assert.StartsWith("\"SheetName=Line,1\",\"Parent\",\"Child1\",", lines[1]);
            // Hash, one row per parameter (label, master, Child1..Child64), blank line, sheet row, title, time stamp.
            Assert.Equal(1 + 1556 + 1 + 3, lines.Length);
            Assert.StartsWith("\"P_SENSOR_NAME\",\"Master\",\"Slave1\",", lines[2]);
            Assert.StartsWith("\"P102_id1\",\"\",\"1234\",\"8765\",", lines[5]);
            Assert.StartsWith("\"P102_id2\",\"\",\"5678\",\"43\",", lines[6]);
            // Group index 2 is saved as "2" for the master and for each slave.
            Assert.StartsWith("\"P103\",\"2\",\"2\",\"2\",", lines[7]);
            // The master has NOT_USE, slave 1 keeps its default 1:00, and slave 2 has the 7 typed
            // in.
            Assert.StartsWith("\"P115\",\"NOT_USE\",\"1:00\",\"7\",", lines[20]);
            Assert.StartsWith("\"P201_id1\",\"1234\",", lines[53]);
            Assert.StartsWith("\"PL3\",", lines[1549]);
            Assert.StartsWith("\"WRITTEN_TIME\",", lines[1556]);
            Assert.Equal(67, lines[1556].Split(',').Length);
        }

        [Fact]
        public void SavedSheetReadsBackIntoAFreshWindowAndAChangedFileIsRefused()
        {
            string path = NewPath("back.csv");
            string changed = NewPath("changed.csv");
            Form1 saved = OpenWithValues();
            Form1 form = Ui.OpenMainWindow();
            try
            {
                ClickFileButton(saved, "button2", path);
                // Code page 28591 maps each byte to one character and back. The rewrite changes
                // only the renamed slave's bytes, so the stored MD5 no longer matches the rest.
                Encoding bytes = Encoding.GetEncoding(28591);
                File.WriteAllText(changed, File.ReadAllText(path, bytes).Replace("\"Slave1\"", "\"Slave2\""), bytes);
                Ui.TakeMessages();
                string title = Ui.Get(() => form.Text);

                // The changed file is refused with MESSAGE_12, and the title and grid stay as they
                // were.
                ClickFileButton(form, "button1", changed);
                Assert.Equal(new[] { Res("MESSAGE_12") }, Ui.TakeMessages());
                Assert.Equal(title, Ui.Get(() => form.Text));
                Assert.NotEqual("Slave2", Ui.Get(() => Ui.Grid(form)[1, 7].Value));

                ClickFileButton(form, "button1", path);
                Assert.Equal(new[] { Res("MESSAGE_11") }, Ui.TakeMessages());
                Ui.Run(() =>
                {
                    Assert.Equal(path + " - " + Ui.Field(form, "m_TitleString"), form.Text);
                    Assert.Equal(path, Ui.Field(form, "m_strUserFile"));
                    Assert.Equal("Line,1", ((TabControl)Ui.Field(form, "tabControl1")).TabPages[0].Text);
                    Assert.Equal(2m, ((NumericUpDown)Ui.Field(form, "numericUpDown1")).Value);
                    Assert.Equal("2", ((ComboBox)Ui.Field(form, "comboBox1")).Text);
                    DataGridView expected = Ui.Grid(saved), grid = Ui.Grid(form);
                    for (int row = 0; row < grid.RowCount; row++)
                    {
                        for (int col = 0; col < grid.ColumnCount; col++)
                        {
                            // The master's entry cell is saved as a fixed "0".
                            if (row == 8 && col == 0) continue;
                            // Convert.ToString turns null into an empty string, so an empty cell
                            // and a null cell compare equal.
                            Assert.True(Convert.ToString(expected[col, row].Value) == Convert.ToString(grid[col, row].Value),
                                        "row " + row + " column " + col + ": " + expected[col, row].Value + " / " + grid[col, row].Value);
                        }
                    }
                });
            }
            finally
            {
                Ui.Close(form);
                Ui.Close(saved);
            }
        }

        [Fact]
        public void ClosingAChangedSheetAsksToSave()
        {
            string path = NewPath("close.csv");
            Form1 form = OpenWithValues();
            try
            {
                // Cancelling the save prompt keeps the window open.
                Ui.OnDialog = f => DialogResult.Cancel;
                Ui.Run(() => form.Close());
                Assert.Equal(new[] { Res("MESSAGE_5") }, Ui.TakeMessages());
                Assert.True(Ui.Get(() => form.Visible));

                // Yes at the prompt opens the save dialog, which gets the path; after MESSAGE_13
                // the window closes and is disposed.
                Ui.OnDialog = f => TypePath(f, path, DialogResult.Yes);
                Ui.Run(() => form.Close());
                Assert.Equal(new[] { Res("MESSAGE_5"), Res("MESSAGE_13") }, Ui.TakeMessages());
                Assert.True(Ui.Get(() => form.IsDisposed));
                Assert.StartsWith("\"SheetName=Line,1\"", File.ReadAllLines(path)[1]);
            }
            finally
            {
                Ui.OnDialog = null;
                // The second close has already disposed the form when the test passes, so closing
                // again happens only after a failure.
                if (!form.IsDisposed) Ui.Close(form);
            }
        }
    }
}
