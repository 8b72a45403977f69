using System.Drawing;
using System.Windows.Forms;
using SWL31_UT;

namespace SWL90_UT3
{
    /// <summary>
    /// アドレスマップ（デバイス割付表示）画面
    /// </summary>
    public class AddressMap : Form
    {
        private ListView listView1;

        public AddressMap()
        {
            listView1 = new ListView();
            listView1.Dock = DockStyle.Fill;
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.Columns.Add(ResourcesDat.Instance.GetResource("DEVICE_NUMBER"), 100);
            listView1.Columns.Add(ResourcesDat.Instance.GetResource("HANDSET_NUMBER"), 100);
            listView1.Columns.Add(ResourcesDat.Instance.GetResource("CONTENT"), 300);
            Controls.Add(listView1);
            Text = ResourcesDat.Instance.GetResource("DEVICE_ALLOCATION_DISPLAY_SCREEN");
            ClientSize = new Size(540, 500);
        }

        /// <summary>
        /// 1アドレス分の行を追加する
        /// </summary>
        public void vAddAddress(string address, string stationName, string content)
        {
            listView1.Items.Add(new ListViewItem(new string[] { address, stationName, content }));
        }
    }
}
