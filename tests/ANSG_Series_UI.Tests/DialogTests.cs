/*
 * Drives the port, IC-change, average-count and ANSG04 graph-option dialogs, plus the progress
 * window, through their named controls and buttons, then checks the static CDefine and
 * CDefineANSG0x values they write. Controls are found by name with Find, and private handlers and
 * fields are reached through TestUtil reflection. Because every test shares these globals, Dispose
 * runs after each test and puts back port "", no IC, average count 4, save flag Single and an
 * empty graph-option list, which are the starting values the Cancel test expects.
 */
using System;
using System.Windows.Forms;
using LandeNix.ANSG04;
using LandeNix.ANSG06;
using LandeNix.ANSG08;
using Xunit;

namespace LandeNix.Tests
{
    /// <summary>
    /// The dialogs as the main forms and the graph window open them, shown modeless so nothing blocks, and
    /// ended with their own OK/Cancel buttons.
    /// </summary>
    public class DialogTests : IDisposable
    {
        /// <summary>
        /// Searches nested controls too and takes the first match; if no control has the name,
        /// indexing the empty result throws and the test fails there.
        /// </summary>
        private static T Find<T>(Form form, String name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public void Dispose()
        {
            CDefine.T_ComPort = "";
            CDefine.T_ICKind = CDefine.T_ICKind_Chg = CDefine.ADIC.None;
            CDefineANSG04.T_AverageCnt = CDefineANSG06.T_AverageCnt = CDefineANSG08.T_AverageCnt = 4;
            CDefine.T_DSFFlag = CDefine.DataSaveFileFlag.Single;
            CDefine.T_GODList.Clear();
        }

        [Fact]
        public void Connect_PortChoice_SetsComPort()
        {
            using (FormPort form = new FormPort())
            {
                form.Show();
                // The port goes in as combo text, and the assertion after the using block shows
                // that OK copied exactly that text into T_ComPort.
                Find<ComboBox>(form, "CBB_Port").Text = "/dev/ttyUSB-ANSG";
                Find<Button>(form, "Btn_OK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal("/dev/ttyUSB-ANSG", CDefine.T_ComPort);
        }

        [Fact]
        public void ICChange_PreselectsCurrentIC_AndSetsChosenOne()
        {
            // Set before the form is created and shown, so the dialog can preselect it; the chosen
            // IC lands in T_ICKind_Chg, not T_ICKind.
            CDefine.T_ICKind = CDefine.ADIC.ANSG08;
            using (FormICChange form = new FormICChange())
            {
                form.Show();
                ComboBox ic = Find<ComboBox>(form, "CBB_IC");
                Assert.Equal("ANSG08", ic.Text);
                // Selecting by item text keeps the test independent of the list's order.
                ic.SelectedIndex = ic.Items.IndexOf("ANSG06");
                Find<Button>(form, "Btn_OK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal(CDefine.ADIC.ANSG06, CDefine.T_ICKind_Chg);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void AverageCount_ReachesActiveICsAverageCnt(int ic)
        {
            // The casts follow the before array's order, so 0, 1 and 2 stand for ANSG04, ANSG08
            // and ANSG06. For example, ic = 2 shows 5 in the dialog, and after OK the counts
            // should read {2, 3, 9}.
            CDefine.T_ICKind = (CDefine.ADIC)ic;
            CDefineANSG04.T_AverageCnt = 2;
            CDefineANSG08.T_AverageCnt = 3;
            CDefineANSG06.T_AverageCnt = 5;
            int[] before = { 2, 3, 5 };     // ADIC order
            using (FormAverageCntSet form = new FormAverageCntSet())
            {
                form.Show();
                NumericUpDown count = Find<NumericUpDown>(form, "NUD_AverageCnt");
                Assert.Equal(before[ic], (int)count.Value);
                count.Value = 9;
                Find<Button>(form, "Btn_OK").PerformClick();
            }
            // Built in the same order as before, so each index compares one IC's count with its
            // old value, and only the active IC may change.
            int[] after = { CDefineANSG04.T_AverageCnt, CDefineANSG08.T_AverageCnt, CDefineANSG06.T_AverageCnt };
            for (int i = 0; i < 3; i++)
                Assert.Equal(i == ic ? 9 : before[i], after[i]);
        }

        [Fact]
        public void GraphOption_RowsReachGODList_AndChartSetOption()
        {
            // Init only appends: an earlier ANSG08 login leaves 10 entries before ANSG04's 6.
            CDefine.T_ICKind = CDefine.ADIC.ANSG08;
            CDefine.Init();
            CDefine.T_ICKind = CDefine.ADIC.ANSG04;
            CDefine.Init();
            using (FormGraphOptionANSG04 form = new FormGraphOptionANSG04())
            {
                form.Show();
                // No sixth-index checkbox exists, so row 5 is the last ANSG04 row, and the edits
                // below use it.
                Assert.Empty(form.Controls.Find("CB_GraphOn6", true));
                Find<CheckBox>(form, "CB_GraphOn5").Checked = false;
                Find<CheckBox>(form, "CB_DataSave5").Checked = true;
                // Decimals go into the NumericUpDown, and the later checks expect the doubles 1.5
                // and 4.0 in the list entry.
                Find<NumericUpDown>(form, "NUD_Min5").Value = 1.5m;
                Find<NumericUpDown>(form, "NUD_Max5").Value = 4m;
                Find<RadioButton>(form, "RB_Hourly").Checked = true;
                Find<Button>(form, "Btn_OK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            CGraphOptData dm2 = CDefine.T_GODList[5];
            Assert.Equal((false, true, 1.5, 4.0), (dm2.GraphOn, dm2.DataSave, dm2.Min, dm2.Max));
            Assert.Equal(CDefine.DataSaveFileFlag.Hourly, CDefine.T_DSFFlag);

            // The graph window's OK path: each chart's SetOption reads its channel's entry.
            using (FormGraphChildANSG04 chart = new FormGraphChildANSG04(5))
            {
                // SetOption copies the list entry into the chart, and its private minimum, maximum
                // and save-flag fields are read by reflection.
                chart.SetOption();
                Assert.Equal((false, true, 1.5, 4.0, CDefine.DataSaveFileFlag.Hourly),
                    (chart.GraphOn, chart.DataSave, TestUtil.Field<Double>(chart, "m_dMin"), TestUtil.Field<Double>(chart, "m_dMax"),
                     TestUtil.Field<CDefine.DataSaveFileFlag>(chart, "m_DSFFlag")));
            }
        }

        [Fact]
        public void Cancel_LeavesValuesAsTheyWere()
        {
            CDefine.T_ICKind = CDefine.ADIC.ANSG04;
            CDefine.Init();
            CDefine.T_ComPort = "COM1";
            // All four dialogs are open at once, and each edit below differs from the current
            // value, so a change leaking through Cancel would show in the checks.
            Form[] forms = { new FormPort(), new FormICChange(), new FormAverageCntSet(), new FormGraphOptionANSG04() };
            foreach (Form form in forms)
                form.Show();
            Find<ComboBox>(forms[0], "CBB_Port").Text = "COM9";
            Find<ComboBox>(forms[1], "CBB_IC").SelectedIndex = 2;
            Find<NumericUpDown>(forms[2], "NUD_AverageCnt").Value = 9;
            Find<CheckBox>(forms[3], "CB_GraphOn0").Checked = false;
            Find<NumericUpDown>(forms[3], "NUD_Max0").Value = 50;
            Find<RadioButton>(forms[3], "RB_Hourly").Checked = true;
            foreach (Form form in forms)
            {
                Find<Button>(form, "Btn_Cancel").PerformClick();
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
                form.Dispose();
            }
            Assert.Equal("COM1", CDefine.T_ComPort);
            // None is the value Dispose leaves, so Cancel must not have stored the selected IC.
            Assert.Equal(CDefine.ADIC.None, CDefine.T_ICKind_Chg);
            Assert.Equal(4, CDefineANSG04.T_AverageCnt);
            // Init leaves row 0 with GraphOn true and Max 10.0, which differ from the false and 50
            // typed into the dialog.
            Assert.Equal((true, 10.0), (CDefine.T_GODList[0].GraphOn, CDefine.T_GODList[0].Max));
            Assert.Equal(CDefine.DataSaveFileFlag.Single, CDefine.T_DSFFlag);
        }

        [Fact]
        public void Progress_FailShowsMessageWhileBlinkHidden_ThenClosesAndStops()
        {
            // timer_Tick is invoked directly, so the test decides when each tick happens instead
            // of waiting on the timer.
            FormProgress form = new FormProgress(300, 300, "Register Read");
            form.Show();
            Timer timer = TestUtil.Field<Timer>(form, "timer");
            Label label = Find<Label>(form, "LB_ProcessName");
            TestUtil.Call(form, "timer_Tick", timer, EventArgs.Empty);
            // The first tick hides the process label, which is the blink.
            Assert.False(label.Visible);

            form.SetFail();
            Assert.True(label.Visible);
            TestUtil.Call(form, "timer_Tick", timer, EventArgs.Empty);
            // After SetFail, the next tick disposes the window and stops its timer rather than
            // blinking again.
            Assert.True(form.IsDisposed);
            Assert.False(timer.Enabled);
        }
    }
}
