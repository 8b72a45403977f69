/*
 * Shares the port-choosing step that every radio test uses, and checks the master's and a slave's
 * test and reset cells against live stations. ChoosePort calls the port combo's click handler,
 * asserts that the station's port is listed, and only then sets the combo text. Any read, write or
 * test click must come after it. The test also uses a slave that splits its replies and clicks
 * again after the station is gone, so the window has to cope with partial data and with silence.
 */
using System.Windows.Forms;
using Xunit;

namespace SWL90_UT3.Tests
{
    [Collection("UI")]
    public class RadioTests
    {
        /// <summary>Chooses the stand-in's port in the port box, as a user does after clicking it.</summary>
        internal static void ChoosePort(Form1 form, Station station)
        {
            Ui.Run(() =>
            {
                ComboBox port = (ComboBox)Ui.Field(form, "comboBox9");
                Ui.Call(form, "comboBox9_Click", port, System.EventArgs.Empty);
                // Asserting here makes a missing station fail at the choice itself rather than
                // later, inside a read or write.
                Assert.Contains(station.Port, port.Items.Cast());
                port.Text = station.Port;
            });
        }

        [Fact]
        public void TestAndResetButtonsReachMasterAndSlave()
        {
            Form1 form = Ui.OpenMainWindow();
            try
            {
                using (Station master = new Station("master"))
                {
                    ChoosePort(form, master);
                    Ui.TakeMessages();
                    // Row 4 and then row 3 of the master column; each success gives MESSAGE_41,
                    // two in all.
                    Ui.ClickCell(form, 0, 4);
                    Ui.ClickCell(form, 0, 3);
                    Assert.Equal(new[] { SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_41"), SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_41") }, Ui.TakeMessages());
                }
                // This one sends each reply in two pieces, as a serial line may deliver it.
                using (Station slave = new Station("slave --split-ms 10"))
                {
                    ChoosePort(form, slave);
                    Ui.ClickCell(form, 1, 4);
                    Ui.ClickCell(form, 1, 3);
                    Assert.Equal(new[] { SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_41"), SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_41") }, Ui.TakeMessages());
                    // Row 0 of a slave column is its write cell, which reports MESSAGE_29 as the
                    // second message.
                    Ui.ClickCell(form, 1, 0);
                    Assert.Equal(SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_29"), Ui.TakeMessages()[1]);
                }
                // The stand-in is gone: the test reports failure instead of crashing.
                Ui.ClickCell(form, 1, 4);
                // Exactly one message must appear, and it must not be the success text.
                string message = Assert.Single(Ui.TakeMessages());
                Assert.NotEqual(SWL31_UT.ResourcesDat.Instance.GetResource("MESSAGE_41"), message);
            }
            finally
            {
                Ui.Close(form);
            }
        }
    }
}
