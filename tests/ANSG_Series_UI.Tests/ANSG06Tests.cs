/*
 * Checks the ANSG06 login flow, main form, register table, percent routing and graph window. Board
 * text goes into the static receive queue with a $RIS# end marker appended. Feed waits for the
 * parsed packets before running the form's packet timer once by name. Forms, queues and board data
 * live in statics and open forms. For that reason Dispose, which xUnit runs after each test, logs
 * out every live main form and resets each global the tests touch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LandeNix.ANSG06;
using Xunit;

namespace LandeNix.Tests
{
    public class ANSG06Tests : IDisposable
    {
        /// <summary>
        /// Kept so Dispose can release the login form that only the login test creates.
        /// </summary>
        private FormLogin m_Login;

        public void Dispose()
        {
            foreach (FormMainANSG06 f in MainForms())
                TestUtil.Logout(f);
            if (m_Login != null) m_Login.Dispose();
            CDefine.T_ICKind = CDefine.ADIC.None;
            CDefine.T_ICKind_Chg = CDefine.ADIC.None;
            CDefine.T_LoginID = CDefine.LOGIN_ID.None;
            CDefine.T_GODList.Clear();
            CDefine.T_FormLogin = null;
            CDefineANSG06.T_RegDebug = false;
            CDefineANSG06.T_SenseLoop = 0;
            CDefineANSG06.T_EEPRomLoad = false;
            CDefineANSG06.T_MDDisplay = CDefineANSG06.MDDisplay.None;
            CDefineANSG06.T_RecvDataQue.Clear();
            CDefineANSG06.T_RPKQue.Clear();
            CDefineANSG06.T_MonitorData = null;
            CDefineANSG06.T_Register = null;
        }

        // Mono keeps a form whose Load threw in OpenForms after it is disposed.
        private static List<FormMainANSG06> MainForms()
        {
            return Application.OpenForms.OfType<FormMainANSG06>().Where(f => !f.IsDisposed).ToList();
        }

        private static FormMainANSG06 OpenMain()
        {
            CDefine.T_ICKind = CDefine.ADIC.ANSG06;
            CDefine.T_LoginID = CDefine.LOGIN_ID.Admin;
            FormMainANSG06 f = new FormMainANSG06();
            f.Show();
            return f;
        }

        // Board text for the form's receive thread; "$RIS#" marks the end, so this waits until
        // `queued` replies (the marker included) are parsed, then runs the packet timer once.
        // No DoEvents while waiting: the packet timer must not take the replies first.
        private static void Feed(FormMainANSG06 f, string text, int queued)
        {
            // The marker rides on every chunk, so `queued` counts it: one register reply makes 2.
            CDefineANSG06.T_RecvDataQue.Enqueue(text + "$RIS#");
            // At most 300 waits of 10 ms, about 3 s. If the count never comes, the tick still runs
            // and the asserts after it fail.
            for (int i = 0; i < 300 && CDefineANSG06.T_RPKQue.Count < queued; i++)
                Thread.Sleep(10);
            TestUtil.Call(f, "timer_PKProc_Tick", null, EventArgs.Empty);
        }

        [Fact]
        public void Login_ANSG06_OpensItsMainForm_AndICChangeLogsInAgain()
        {
            m_Login = new FormLogin();
            m_Login.Show();
            TestUtil.Field<TextBox>(m_Login, "TBox_Pwd").Text = "AAAA";  // Engineer is preselected
            // Index 2 picks ANSG06 here, as the first assert confirms.
            TestUtil.Field<ComboBox>(m_Login, "CBB_IC").SelectedIndex = 2;
            TestUtil.Field<Button>(m_Login, "Btn_Login").PerformClick();

            Assert.Equal(CDefine.ADIC.ANSG06, CDefine.T_ICKind);
            FormMainANSG06 first = MainForms().Single();
            Assert.False(m_Login.Visible);

            // IC Change to ANSG06: the main form closes and the login timer logs in again.
            TestUtil.Field<ComboBox>(m_Login, "CBB_IC").SelectedIndex = 0;
            // The combo now points elsewhere, yet the re-login ends on ANSG06, so the change
            // target decides the IC.
            CDefine.T_ICKind_Chg = CDefine.ADIC.ANSG06;
            first.Close();
            Assert.True(m_Login.Visible);
            // The login timer's handler is run once by name to carry out the new login.
            TestUtil.Call(m_Login, "timer_Tick", null, EventArgs.Empty);

            FormMainANSG06 second = MainForms().Single();
            Assert.NotSame(first, second);
            Assert.Equal(CDefine.ADIC.ANSG06, CDefine.T_ICKind);
            Assert.False(m_Login.Visible);
        }

        [Fact]
        public void RegisterReply_FillsRegisters_AndAdminDebugGridHoldsAll81()
        {
            // Debug mode with the Admin login makes the grid list every register.
            CDefineANSG06.T_RegDebug = true;
            FormMainANSG06 f = OpenMain();
            // $RR 02 01 12 5A 07 holds two pairs, 01 = 12 and 5A = 07; with the marker that is 2
            // queued packets.
            Feed(f, "$RR0201125A07#", 2);

            Assert.Equal("12", CDefineANSG06.T_Register.getData("01").Value);
            DataGridView dgv = TestUtil.Field<DataGridView>(f, "DGV_Reg");
            // The grid has four address and value column pairs (0/1, 2/3, 4/5, 6/7). Walking each
            // address column top to bottom and skipping blank cells must give CRegister.C_REG_ADDR
            // in order.
            var cells = (from col in new[] { 0, 2, 4, 6 }
                         from DataGridViewRow row in dgv.Rows
                         where (string)row.Cells[col].Value != ""
                         select new { Addr = (string)row.Cells[col].Value, Val = row.Cells[col + 1].Value }).ToList();
            Assert.Equal(CRegister.C_REG_ADDR, cells.Select(c => c.Addr));
            Assert.Equal("07", cells.Single(c => c.Addr == "5A").Val);
        }

        [Fact]
        public void RegisterCopy_TakesValuesThroughTheSameBitEnables()
        {
            CRegister reg = new CRegister();
            CRegData copy05 = new CRegData(reg.getData("05"));
            copy05.SetVal_BitCheck("A5");
            Assert.Equal("A5", copy05.Value);

            CRegData copy01 = new CRegData(reg.getData("01"));  // bits 7 and 6 are locked
            // FF with bits 7 and 6 cleared is 0011 1111, which is 3F.
            copy01.SetVal_BitCheck("FF");
            Assert.Equal("3F", copy01.Value);
        }

        [Fact]
        public void EmptiedHexText_NibbleBoxAndValueCellBecomeZero()
        {
            FormMainANSG06 f = OpenMain();
            TextBox nibble = TestUtil.Field<TextBox>(f, "TBox_SetVal0");
            nibble.Text = "";
            // The box reads 0 straight after the assignment, so the change happens on the text
            // change itself, with no end-edit call.
            Assert.Equal("0", nibble.Text);

            // Register 05's value cell (row 1, column 1) edited to empty text.
            DataGridView dgv = TestUtil.Field<DataGridView>(f, "DGV_Reg");
            // 05 gets A5 first, so a 00 afterwards can only come from the emptied cell.
            CDefineANSG06.T_Register.setVal("05", "A5");
            dgv.CurrentCell = dgv.Rows[1].Cells[1];
            dgv.CurrentCell.Value = "";
            TestUtil.Call(f, "DGV_Reg_CellEndEdit", dgv, new DataGridViewCellEventArgs(1, 1));
            Assert.Equal("00", dgv.CurrentCell.Value);
            Assert.Equal("00", CDefineANSG06.T_Register.getData("05").Value);
        }

        [Fact]
        public void PercentCodes_ReachTheDummyChannels_WithDM2DisabledAndEnabled()
        {
            CDefineANSG06.T_MDDisplay = CDefineANSG06.MDDisplay.ALL;
            FormMainANSG06 f = OpenMain();
            List<TextBox> boxes = TestUtil.Field<List<TextBox>>(f, "m_TP_TBList");
            // Code 0002 with raw 0x3E8 = 1000, repeated T_AverageCnt times. With sense loop 10
            // from register 47 = 0A in the base info below, 1000 / 10 * 0.1 = 10.00.
            string dm1 = string.Concat(Enumerable.Repeat("$RP02000003E8#", CDefineANSG06.T_AverageCnt));  // 10 %
            string dm2 = string.Concat(Enumerable.Repeat("$RP01000007D0#", CDefineANSG06.T_AverageCnt));  // 20 %

            // Register 1A bit 6 off: DM2 disabled.
            Feed(f, "$RA04013F1A00470A5D01#", 2);
            // One packet is awaited here. With DM2 off, boxes 6 and 7 are DM1 and DM2, and DM2's
            // box stays 0.
            Feed(f, dm1, 1);
            Assert.Equal("10.00%", boxes[6].Text);
            Assert.Equal("0", boxes[7].Text);

            // 1A = 40 sets bit 6, which turns DM2 on.
            Feed(f, "$RA04013F1A40470A5D01#", 2);
            // DM2's raw 0x7D0 = 2000 gives 20.00, and DM1's replaced raw 0x1F4 = 500 gives 5.00,
            // so each code now reaches its own box.
            Feed(f, dm2 + dm1.Replace("03E8", "01F4"), 1);
            Assert.Equal("5.00%", boxes[6].Text);
            Assert.Equal("20.00%", boxes[7].Text);
        }

        [Fact]
        public void BaseInfoAndRelayReplies_SetTheRegisterAndMonitoringItems()
        {
            FormMainANSG06 f = OpenMain();
            ToolStripMenuItem read = TestUtil.Field<ToolStripMenuItem>(f, "GM_RegRead");
            ToolStripMenuItem touch = TestUtil.Field<ToolStripMenuItem>(f, "MM_Touch");
            ToolStripMenuItem oneChannel = TestUtil.Field<ToolStripMenuItem>(f, "MM_PercentOneChannel");

            // Base info with no channel enabled, then the board's relay state (both on) refreshes
            // the commands: they stay locked.
            Feed(f, "$RA0401001A00470A5D01#$HRDEED#", 3);
            Assert.False(read.Enabled);

            // Register 01 is now 3F, so the same relay reply unlocks the commands.
            Feed(f, "$RA04013F1A00470A5D01#$HRDEED#", 3);
            Assert.True(read.Enabled);

            // The board reports a relay off: one-channel percent is unchecked like touch.
            oneChannel.PerformClick();
            // Both items must be on before the relay reply, so that their unchecking can be seen.
            Assert.True(touch.Checked && oneChannel.Checked);
            // Two packets: the relay reply and the marker.
            Feed(f, "$HRDEDD#", 2);
            Assert.False(touch.Checked);
            Assert.False(oneChannel.Checked);
        }

        [Fact]
        public void PendingOperation_LocksEEPRomClear_ChipIDEnterNeedsAnOpenPort()
        {
            FormMainANSG06 f = OpenMain();
            ToolStripMenuItem connect = TestUtil.Field<ToolStripMenuItem>(f, "FM_Connect");
            ToolStripMenuItem clear = TestUtil.Field<ToolStripMenuItem>(f, "GM_EEPRomClear");

            // Enter in the chip ID box with no port open starts nothing, so the form stays usable.
            TestUtil.Call(f, "TB_ChipID_KeyPress", null, new KeyPressEventArgs('\r'));
            Assert.True(connect.Enabled);

            clear.Enabled = true;  // as with the port open
            // Starting the read locks EEPROM Clear, and Connect with it, until the read ends.
            TestUtil.Call(f, "GM_RegRead_Click", null, EventArgs.Empty);
            Assert.False(clear.Enabled);
            Feed(f, "$RR0201125A07#", 2);  // the reply ends the read
            Assert.True(connect.Enabled);
        }

        [Fact]
        public void CtrlA_InTheChipIDBox_DoesNotClearTheEEPRom()
        {
            FormMainANSG06 f = OpenMain();
            TextBox chipID = TestUtil.Field<TextBox>(f, "TB_ChipID");
            TestUtil.Field<ToolStripMenuItem>(f, "GM_EEPRomClear").Enabled = true;  // as with the port open

            // A WM_KEYDOWN for A is built on the box's handle and passed to ProcessCmdKey with
            // Control held, the way the shortcut would reach the box.
            Message key = Message.Create(chipID.Handle, 0x0100 /* WM_KEYDOWN */, (IntPtr)Keys.A, IntPtr.Zero);
            TestUtil.Call(chipID, "ProcessCmdKey", key, Keys.Control | Keys.A);
            // None means the shortcut started no EEPROM clear and no other operation.
            Assert.Equal("None", TestUtil.Field<object>(f, "m_ProgressMod").ToString());
        }

        [Fact]
        public void NoReply_TimeoutEndsTheOperationOnce()
        {
            FormMainANSG06 f = OpenMain();
            ToolStripButton relay5V = TestUtil.Field<ToolStripButton>(f, "TBar_5V");
            // The fail pop-up closes itself after 10 s; a click closes it at once.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
            // Each pass closes every open FormProgress, so the ticks below are not held up by the
            // fail pop-up.
            closer.Tick += (s, e) => { foreach (FormProgress p in Application.OpenForms.OfType<FormProgress>().ToList()) p.Close(); };
            closer.Start();

            TestUtil.Call(f, "GM_RegRead_Click", null, EventArgs.Empty);  // no board: no reply comes
            // 301 ticks carry the pending read past its timeout; m_ProgressMod back at None shows
            // the read ended.
            for (int i = 0; i < 301; i++)
                TestUtil.Call(f, "timer_PKProc_Tick", null, EventArgs.Empty);
            closer.Stop();
            Assert.Equal("None", TestUtil.Field<object>(f, "m_ProgressMod").ToString());

            // After reconnecting, the next tick leaves the session alone.
            relay5V.Checked = true;
            TestUtil.Call(f, "timer_PKProc_Tick", null, EventArgs.Empty);
            // Still checked, so the failure handling did not run a second time on this tick.
            Assert.True(relay5V.Checked);
        }

        [Fact]
        public void Graph_AdminGetsEightCharts_DM1ChartShowsItsPercent()
        {
            CDefine.T_ICKind = CDefine.ADIC.ANSG06;
            CDefine.T_LoginID = CDefine.LOGIN_ID.Admin;
            // Init runs after the IC kind and login are set, so it starts from those values.
            CDefine.Init();
            CDefineANSG06.T_MDDisplay = CDefineANSG06.MDDisplay.ALL;
            CDefineANSG06.T_SenseLoop = 10;
            CDefineANSG06.T_MonitorData = new CMonitorData();
            // T_AverageCnt DM1 samples of raw 1000 with sense loop 10 give 1000 / 10 * 0.1 = 10.00
            // %.
            for (int i = 0; i < CDefineANSG06.T_AverageCnt; i++)
                CDefineANSG06.T_MonitorData.SetPercent(new CRPacket("$RP02000003E8#"));

            using (MDIPGraph g = new MDIPGraph())
            {
                g.Show();
                // One tick of the graph timer is run by name before the charts are checked.
                TestUtil.Call(g, "timer_Tick", null, EventArgs.Empty);

                List<FormGraphChildANSG06> charts = TestUtil.Field<List<FormGraphChildANSG06>>(g, "m_listChild_ANSG06");
                // The Admin login gets eight charts. Index 6 is DM1, and index 7, with no samples,
                // stays at 0.00 %.
                Assert.Equal(8, g.MdiChildren.Length);
                Assert.Equal("DM1", TestUtil.Field<Label>(charts[6], "LB_Channel").Text);
                Assert.Equal("10.00%", TestUtil.Field<TextBox>(charts[6], "TB_Percent").Text);
                Assert.Equal("0.00%", TestUtil.Field<TextBox>(charts[7], "TB_Percent").Text);
            }
        }
    }
}
