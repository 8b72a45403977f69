/*
 * Opens each grid button's settings dialog, answers it with changes or a cancel, and checks what
 * the main window keeps. ClickAndRead opens a fresh window and runs an optional prepare step
 * before clearing messages. It passes SettingDialog and IndividualSetting windows to the test's
 * answer, answers OK to any other window, and reads the result before closing. An answer either
 * returns the dialog result itself, or clicks the dialog's OK button and returns None.
 * m_bAppCommited is read to check that a change was recorded.
 */
using System;
using System.Windows.Forms;
using SWL31_UT;
using Xunit;

namespace SWL90_UT3.Tests
{
    /// <summary>
    /// The station setting dialogs opened by the grid buttons.
    /// </summary>
    [Collection("UI")]
    public class SettingDialogTests
    {
        private static string R(string key)
        {
            return ResourcesDat.Instance.GetResource(key);
        }

        /// <summary>
        /// Clicks the grid button at column/row; answer changes the dialog's controls and returns
        /// its result. Returns the value of read once the dialog is answered, then closes the window.
        /// </summary>
        private static T ClickAndRead<T>(int column, int row, Func<Form, DialogResult> answer, Func<Form1, T> read, Action<Form1> prepare = null)
        {
            Form1 form = Ui.OpenMainWindow();
            try
            {
                // Prepare runs before messages are taken, so messages it causes do not count in
                // the test's assertions.
                if (prepare != null) Ui.Run(() => prepare(form));
                Ui.TakeMessages();
                Ui.OnDialog = f => f is SettingDialog || f is IndividualSetting ? answer(f) : DialogResult.OK;
                Ui.ClickCell(form, column, row);
                // read runs after the click has returned, once the dialog has been answered.
                return Ui.Get(() => read(form));
            }
            finally
            {
                Ui.OnDialog = null;
                Ui.Close(form);
            }
        }

        private static object F(Form1 form, string name)
        {
            return Ui.Field(form, name);
        }

        [Fact]
        public void IndividualSettingWritesBackTheOutputPower()
        {
            // Column 1, row 10 opens slave 1's individual dialog. Its row 6 output power comes
            // back to grid row 18, and the commit flag becomes True.
            string power = ClickAndRead(1, 10, f =>
            {
                DataGridView dgv = (DataGridView)Ui.Field(f, "dgvIndividual");
                dgv[0, 6].Value = "1mW";
                ((Button)Ui.Field(f, "btnOk")).PerformClick();
                return DialogResult.None;
            }, form => Ui.Grid(form)[1, 18].Value + " " + F(form, "m_bAppCommited"));
            Assert.Equal("1mW True", power);
        }

        [Fact]
        public void IndividualSettingShowsAndKeepsASensorSlavesUnitOperation()
        {
            Form1 form = Ui.OpenMainWindow();
            try
            {
                // Index 2 of slave 1's system type combo is the mode in which the dialog's row 10
                // unit operation is checked.
                Ui.Run(() => ((ComboBox)F(form, "comboBoxSystemType1")).SelectedIndex = 2);
                string shown = null;
                // The first round sets the relay station choice and clicks OK. The second round
                // only records what the dialog shows and cancels, so shown reflects a reopened
                // dialog.
                foreach (bool change in new[] { true, false })
                {
                    Ui.OnDialog = f =>
                    {
                        if (!(f is IndividualSetting)) return DialogResult.OK;
                        DataGridView dgv = (DataGridView)Ui.Field(f, "dgvIndividual");
                        // The recorded text is row 10's visibility followed by the index of its
                        // value among the combo cell's items.
                        shown = dgv.Rows[10].Visible + " " + ((DataGridViewComboBoxCell)dgv[0, 10]).Items.IndexOf(dgv[0, 10].Value);
                        if (!change) return DialogResult.Cancel;
                        dgv[0, 10].Value = R("SLAVE_RELAY_STATION");
                        ((Button)Ui.Field(f, "btnOk")).PerformClick();
                        return DialogResult.None;
                    };
                    Ui.ClickCell(form, 1, 10);
                }
                // Opened again, the relay choice shows as its own item.
                Assert.Equal("True 1", shown);
            }
            finally
            {
                Ui.OnDialog = null;
                Ui.Close(form);
            }
        }

        [Fact]
        public void IndividualSettingRefusesASendIntervalOfZero()
        {
            // typed makes the first call type the value, and clicked makes any later dialog after
            // the OK click get cancelled.
            bool typed = false, clicked = false;
            string interval = ClickAndRead(1, 10, f =>
            {
                if (clicked) return DialogResult.Cancel;
                if (!typed)
                {
                    typed = true;
                    // Typed after this answer returns, so that the refusal's message box gets answered.
                    f.BeginInvoke((MethodInvoker)(() =>
                    {
                        DataGridView dgv = (DataGridView)Ui.Field(f, "dgvIndividual");
                        Button ok = (Button)Ui.Field(f, "btnOk");
                        dgv.CurrentCell = dgv[0, 1];
                        dgv.BeginEdit(true);
                        // "0:00" is a send interval of zero, which the dialog has to refuse.
                        dgv.EditingControl.Text = "0:00";
                        // A click on OK first takes the focus from the cell, which checks it.
                        ok.Focus();
                        ok.PerformClick();
                        // Mono's click closes the dialog anyway; where the refusal keeps it open, cancel.
                        clicked = true;
                    }));
                }
                return DialogResult.None;
            }, form => (string)Ui.Grid(form)[1, 29].Value,
            form => ((ComboBox[])F(form, "m_comboBoxSystemType"))[0].SelectedItem = F(form, "m_strSensorType"));
            Assert.Equal(new[] { R("MESSAGE_51") }, Ui.TakeMessages());
            // The refusal leaves the interval unchanged: one MESSAGE_51, and the grid still shows
            // 1:00.
            Assert.Equal("1:00", interval);
        }

        [Fact]
        public void EthernetSettingWritesBackTheIpAddress()
        {
            // Column 0, row 23 is the master's Ethernet button; text box 3 maps to
            // m_strSelfIPAddress[0, 3].
            string ip = ClickAndRead(0, 23, f =>
            {
                ((EthernetSetting)f).txtSelfIPAddress[3].Text = "99";
                return DialogResult.OK;
            }, form => ((string[,])F(form, "m_strSelfIPAddress"))[0, 3] + " " + F(form, "m_bAppCommited"));
            Assert.Equal("99 True", ip);
        }

        [Fact]
        public void RoutingSettingWritesBackTheRelays()
        {
            // Relay count 1 with first relay 2 lands in m_strRelayNumber and in the first entry of
            // m_strRelay15Number.
            string relay = ClickAndRead(1, 24, f =>
            {
                ((RoutingSetting)f).cmbRelayNumber.Text = "1";
                ((RoutingSetting)f).txtRelay[0].Text = "2";
                return DialogResult.OK;
            }, form => ((string[,])F(form, "m_strRelayNumber"))[0, 1] + " " + ((string[,,])F(form, "m_strRelay15Number"))[0, 1, 0]);
            Assert.Equal("1 2", relay);
        }

        [Fact]
        public void PulseCountSettingWritesBackAndRecountsWords()
        {
            // Enabling one pulse count with initial value 100 raises the word count to 2 for both
            // slave 1 and the master, rows 13 of columns 1 and 0.
            string pulse = ClickAndRead(1, 25, f =>
            {
                ((PulseCountSetting)f).cmbConfigPurseCount.Text = "1";
                ((PulseCountSetting)f).txtInitialValue[0].Text = "100";
                return DialogResult.OK;
            }, form => ((string[,])F(form, "m_strInitialValue"))[0, 1] + " " + ((bool[,])F(form, "m_bEnablePurseCount"))[0, 1] +
                       " " + Ui.Grid(form)[1, 13].Value + " " + Ui.Grid(form)[0, 13].Value);
            Assert.Equal("100 True 2 2", pulse);
        }

        [Fact]
        public void ExpansionSettingWritesBackAndRecountsWords()
        {
            // One AD4 expansion unit with its first AD setting ON gives slave 1 a word count of 4.
            string expansion = ClickAndRead(1, 28, f =>
            {
                ((ExpansionSetting)f).cmbIncreaseNumber.Text = "1";
                ((ExpansionSetting)f).dgvIncreaseDetail[0, 0].Value = R("AD4_POINT_UNIT");
                ((ExpansionSetting)f).dgvADSetting[0, 0].Value = "ON";
                return DialogResult.OK;
            }, form => ((string[,])F(form, "m_strIncreaseNumber"))[0, 1] + " " + ((string[,,,,])F(form, "m_strADSetting"))[0, 1, 0, 0, 0] +
                       " " + Ui.Grid(form)[1, 13].Value);
            Assert.Equal("1 ON 4", expansion);
        }

        [Fact]
        public void CancelChangesNothing()
        {
            // The 3 typed before Cancel is discarded: the relay count stays "0" and the commit
            // flag stays False.
            string relay = ClickAndRead(1, 24, f =>
            {
                ((RoutingSetting)f).cmbRelayNumber.Text = "3";
                return DialogResult.Cancel;
            }, form => ((string[,])F(form, "m_strRelayNumber"))[0, 1] + " " + F(form, "m_bAppCommited"));
            Assert.Equal("0 False", relay);
        }
    }
}
