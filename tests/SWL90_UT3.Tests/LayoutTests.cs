/*
 * Checks the device layout list that a click on grid cell (0, 26) opens from the main window,
 * reading its rows as text: each slave's bit and word allocation, the totals label, and the
 * address map opened from it. The list stays open while the main window changes, and the tests
 * check that it follows a unit type change, an expansion count and a reset. Close shuts the list
 * before the window, and Form1 keeps the list in its dlgDeviceLayout field.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SWL90_UT3.Tests
{
    [Collection("UI")]
    public class LayoutTests
    {
        private static string R(string key) { return SWL31_UT.ResourcesDat.Instance.GetResource(key); }

        /// <summary>Picks a slave's unit type in the row-9 combo, as the user does.</summary>
        private static void SetType(Form1 form, int column, string typeField)
        {
            // Works on the caller's thread, so callers wrap it in Ui.Run as OpenLayout does.
            DataGridView grid = Ui.Grid(form);
            grid.CurrentCell = grid[column, 9];
            grid.BeginEdit(true);
            ((ComboBox)grid.EditingControl).SelectedItem = Ui.Field(form, typeField);
            grid.EndEdit();
        }

        /// <summary>Sensor system, two slaves: slave 1 R4ML (16 bits), slave 2 TH1 relay (4 words); opens the device list.</summary>
        private static DeviceLayout OpenLayout(Form1 form)
        {
            // Slave 1 keeps its default unit type with 16 bits, and only slave 2 is changed.
            Ui.Run(() =>
            {
                ((ComboBox)Ui.Field(form, "comboBoxSystemType1")).SelectedIndex = 2;
                ((NumericUpDown)Ui.Field(form, "numericUpDown1")).Value = 2;
                SetType(form, 2, "m_strSN001_RouterSystem");
            });
            Ui.ClickCell(form, 0, 26);
            // The click does not return the list, so it is read back from Form1's dlgDeviceLayout
            // field.
            return Ui.Get(() => (DeviceLayout)Ui.Field(form, "dlgDeviceLayout"));
        }

        private static void Close(Form1 form, DeviceLayout layout)
        {
            // The test may already have closed the list, so it is closed only if it still exists.
            Ui.Run(() => { if (layout != null && !layout.IsDisposed) layout.Close(); });
            Ui.Close(form);
        }

        private static List<string> Lines(Form form)
        {
            return ((ListView)Ui.Field(form, "listView1")).Items.Cast<ListViewItem>()
                .Select(item => string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToList();
        }

        /// <summary>Each row's bits | X in | Y out | words | D in | D out.</summary>
        private static List<string> Alloc(DeviceLayout layout)
        {
            // Skip(7) drops the first seven columns of each row and keeps the allocation. For
            // example, "16|X1000|Y1000|0||" means 16 bits at X1000 and Y1000 and no words.
            return Ui.Get(() => Lines(layout).Select(l => string.Join("|", l.Split('|').Skip(7))).ToList());
        }

        [Fact]
        public void DeviceListShowsAllocationAndFollowsCountChange()
        {
            Form1 form = Ui.OpenMainWindow();
            DeviceLayout layout = null;
            try
            {
                layout = OpenLayout(form);
                Assert.Equal(new[] { "16|X1000|Y1000|0||", "0|||4|D0300|D0600" }, Alloc(layout));
                Assert.Contains(R("SWL90_TH1_RELAY_STATION_SYS_INFO"), Ui.Get(() => Lines(layout)[1]));
                // The totals read used / available: 16 of 9216 bits and 4 of 64 words.
                Assert.Equal(R("BIT_TOTAL_POINT") + " 16 / 9216    " + R("WORD_TOTAL_POINT") + " 4 / 64", Ui.Get(() => ((Label)Ui.Field(layout, "labelTotal")).Text));

                // Slave 1 becomes PL3 while the window is open: its bits go; without pulse count the map gives its words no address.
                Ui.Run(() => SetType(form, 1, "m_strPL3_Router"));
                Assert.Equal(new[] { "0|||4||", "0|||4|D0300|D0600" }, Alloc(layout));

                Ui.Run(() => layout.Close());
                // Closing the list sets Form1's field back to null.
                Assert.Null(Ui.Get(() => Ui.Field(form, "dlgDeviceLayout")));
            }
            finally
            {
                Close(form, layout);
            }
        }

        [Fact]
        public void DeviceListOpensWithAnExpansionUnitAfterAFileReadBackAndAfterReset()
        {
            // Settings are saved from one window with button2 and read into a second window with
            // button1, so the list opens on settings that came back from a file.
            string path = SettingsFileTests.NewPath("layout.csv");
            Form1 saved = Ui.OpenMainWindow();
            SettingsFileTests.ClickFileButton(saved, "button2", path);
            Ui.Close(saved);
            Form1 form = Ui.OpenMainWindow();
            DeviceLayout layout = null;
            try
            {
                SettingsFileTests.ClickFileButton(form, "button1", path);
                string units = "1";
                // The handler reads units each time the expansion dialog opens, so a later change
                // to units changes the count it enters. Other dialogs just get OK.
                Ui.OnDialog = f =>
                {
                    if (f is ExpansionSetting) ((ExpansionSetting)f).cmbIncreaseNumber.Text = units;
                    return DialogResult.OK;
                };
                // Cell (1, 28) opens slave 1's expansion setting, and one unit gives slave 1 16 +
                // 16 = 32 bits.
                Ui.ClickCell(form, 1, 28);
                Ui.ClickCell(form, 0, 26);
                layout = Ui.Get(() => (DeviceLayout)Ui.Field(form, "dlgDeviceLayout"));
                System.Func<string> total = () => Ui.Get(() => ((Label)Ui.Field(layout, "labelTotal")).Text);
                Assert.Equal(new[] { "32|X1000|Y1000|0||" }, Alloc(layout));
                Assert.StartsWith(R("BIT_TOTAL_POINT") + " 32 / ", total());

                // After Reset settings (16 bits in every slave column) the open list follows two units.
                Ui.Run(() => ((Button)Ui.Field(form, "button5")).PerformClick());
                units = "2";
                Ui.ClickCell(form, 1, 28);
                // Two units after the reset give 16 + 2 × 16 = 48 bits, shown in the list that was
                // opened before the reset.
                Assert.Equal(new[] { "48|X1000|Y1000|0||" }, Alloc(layout));
                Assert.StartsWith(R("BIT_TOTAL_POINT") + " 48 / ", total());
            }
            finally
            {
                Ui.OnDialog = null;
                Close(form, layout);
            }
        }

        [Fact]
        public void AddressMapListsEachSlavesAddresses()
        {
            Form1 form = Ui.OpenMainWindow();
            DeviceLayout layout = null;
            List<string> map = null;
            try
            {
                layout = OpenLayout(form);
                Ui.OnDialog = f =>
                {
                    if (f is AddressMap) map = Lines(f);
                    return DialogResult.OK;
                };
                Ui.Run(() => layout.btnAddressMap.PerformClick());

                // 16 bit inputs and 16 bit outputs of slave 1, then the words of slave 2.
                Assert.Equal(36, map.Count);
                Assert.Equal("X1000|" + R("SLAVE_STATION") + "1|X0", map[0]);
                Assert.Equal("X100F|" + R("SLAVE_STATION") + "1|" + R("EXPANSION_STRING") + "8" + R("COMMUNICATION_ERROR_FLAG"), map[15]);
                Assert.Equal("Y1000|" + R("SLAVE_STATION") + "1|Y0", map[16]);
                Assert.Equal("Y100F|" + R("SLAVE_STATION") + "1|" + R("SYSTEM_AREA"), map[31]);
                Assert.Equal(new[] { "D0300|" + R("SLAVE_STATION") + "2|" + R("TEMPERATURE"), "D0301|" + R("SLAVE_STATION") + "2|" + R("HUMIDITY"),
                                     "D0600|" + R("SLAVE_STATION") + "2|" + R("BLANK"), "D0601|" + R("SLAVE_STATION") + "2|" + R("BLANK") }, map.Skip(32));
            }
            finally
            {
                Ui.OnDialog = null;
                Close(form, layout);
            }
        }
    }
}
