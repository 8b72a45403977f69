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
            DataGridView grid = Ui.Grid(form);
            grid.CurrentCell = grid[column, 9];
            grid.BeginEdit(true);
            ((ComboBox)grid.EditingControl).SelectedItem = Ui.Field(form, typeField);
            grid.EndEdit();
        }

        /// <summary>Sensor system, two slaves: slave 1 R4ML (16 bits), slave 2 TH1 relay (4 words); opens the device list.</summary>
        private static DeviceLayout OpenLayout(Form1 form)
        {
            Ui.Run(() =>
            {
                ((ComboBox)Ui.Field(form, "comboBoxSystemType1")).SelectedIndex = 2;
                ((NumericUpDown)Ui.Field(form, "numericUpDown1")).Value = 2;
                SetType(form, 2, "m_strSN001_RouterSystem");
            });
            Ui.ClickCell(form, 0, 26);
            return Ui.Get(() => (DeviceLayout)Ui.Field(form, "dlgDeviceLayout"));
        }

        private static void Close(Form1 form, DeviceLayout layout)
        {
            Ui.Run(() => { if (layout != null && !layout.IsDisposed) layout.Close(); });
            Ui.Close(form);
        }

        private static List<string> Lines(Form form)
        {
            return ((ListView)Ui.Field(form, "listView1")).Items.Cast<ListViewItem>()
                .Select(item => string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToList();
        }

        [Fact]
        public void DeviceListShowsAllocationAndFollowsCountChange()
        {
            Form1 form = Ui.OpenMainWindow();
            DeviceLayout layout = null;
            try
            {
                layout = OpenLayout(form);
                // bits | X in | Y out | words | D in | D out
                System.Func<List<string>> alloc = () => Ui.Get(() => Lines(layout).Select(l => string.Join("|", l.Split('|').Skip(7))).ToList());
                Assert.Equal(new[] { "16|X1000|Y1000|0||", "0|||4|D0300|D0600" }, alloc());
                Assert.Contains(R("SWL90_TH1_RELAY_STATION_SYS_INFO"), Ui.Get(() => Lines(layout)[1]));
                Assert.Equal(R("BIT_TOTAL_POINT") + " 16 / 1024    " + R("WORD_TOTAL_POINT") + " 4 / 64", Ui.Get(() => ((Label)Ui.Field(layout, "labelTotal")).Text));

                // Slave 1 becomes PL3 while the window is open: its bits go, its words come before slave 2's.
                Ui.Run(() => SetType(form, 1, "m_strPL3_Router"));
                Assert.Equal(new[] { "0|||4|D0300|D0600", "0|||4|D0304|D0604" }, alloc());

                Ui.Run(() => layout.Close());
                Assert.Null(Ui.Get(() => Ui.Field(form, "dlgDeviceLayout")));
            }
            finally
            {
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
