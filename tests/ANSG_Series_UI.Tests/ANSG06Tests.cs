using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LandeNix.ANSG06;
using Xunit;

namespace LandeNix.Tests
{
    public class ANSG06Tests : IDisposable
    {
        public void Dispose()
        {
            foreach (FormMainANSG06 f in MainForms())
                Logout(f);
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

        private static object Call(object o, string name)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        private static FormMainANSG06 OpenMain()
        {
            CDefine.T_ICKind = CDefine.ADIC.ANSG06;
            CDefine.T_LoginID = CDefine.LOGIN_ID.Admin;
            FormMainANSG06 f = new FormMainANSG06();
            f.Show();
            return f;
        }

        // File > Logout closes a main form, which stops its receive thread and shows the login again.
        private static void Logout(FormMainANSG06 f)
        {
            FormLogin login = CDefine.T_FormLogin ?? new FormLogin();
            CDefine.T_FormLogin = login;
            Field<ToolStripMenuItem>(f, "FM_Logout").PerformClick();
            login.Dispose();
        }

        // Board text for the form's receive thread; "$RIS#" marks the end, so this waits until
        // `queued` replies (the marker included) are parsed, then runs the packet timer once.
        private static void Feed(FormMainANSG06 f, string text, int queued)
        {
            CDefineANSG06.T_RecvDataQue.Enqueue(text + "$RIS#");
            for (int i = 0; i < 300 && CDefineANSG06.T_RPKQue.Count < queued; i++)
                Thread.Sleep(10);
            Call(f, "timer_PKProc_Tick");
        }

        [Fact]
        public void Login_ANSG06_OpensItsMainForm_AndICChangeLogsInAgain()
        {
            FormLogin login = new FormLogin();
            login.Show();
            Field<TextBox>(login, "TBox_Pwd").Text = "AAAA";  // Engineer is preselected
            Field<ComboBox>(login, "CBB_IC").SelectedIndex = 2;
            Field<Button>(login, "Btn_Login").PerformClick();

            Assert.Equal(CDefine.ADIC.ANSG06, CDefine.T_ICKind);
            FormMainANSG06 first = MainForms().Single();
            Assert.False(login.Visible);

            // IC Change to ANSG06: the main form closes and the login timer logs in again.
            Field<ComboBox>(login, "CBB_IC").SelectedIndex = 0;
            CDefine.T_ICKind_Chg = CDefine.ADIC.ANSG06;
            first.Close();
            Assert.True(login.Visible);
            Call(login, "timer_Tick");

            FormMainANSG06 second = MainForms().Single();
            Assert.NotSame(first, second);
            Assert.Equal(CDefine.ADIC.ANSG06, CDefine.T_ICKind);
            Assert.False(login.Visible);
        }

        [Fact]
        public void RegisterReply_FillsRegisters_AndAdminDebugGridHoldsAll81()
        {
            CDefineANSG06.T_RegDebug = true;
            FormMainANSG06 f = OpenMain();
            Feed(f, "$RR0201125A07#", 2);

            Assert.Equal("12", CDefineANSG06.T_Register.getData("01").Value);
            DataGridView dgv = Field<DataGridView>(f, "DGV_Reg");
            var cells = (from col in new[] { 0, 2, 4, 6 }
                         from DataGridViewRow row in dgv.Rows
                         where (string)row.Cells[col].Value != ""
                         select new { Addr = (string)row.Cells[col].Value, Val = row.Cells[col + 1].Value }).ToList();
            Assert.Equal(CRegister.C_REG_ADDR, cells.Select(c => c.Addr));
            Assert.Equal("07", cells.Single(c => c.Addr == "5A").Val);
        }

        [Fact]
        public void PercentCodes_ReachTheDummyChannels_WithDM2DisabledAndEnabled()
        {
            CDefineANSG06.T_MDDisplay = CDefineANSG06.MDDisplay.ALL;
            FormMainANSG06 f = OpenMain();
            List<TextBox> boxes = Field<List<TextBox>>(f, "m_TP_TBList");
            string dm1 = string.Concat(Enumerable.Repeat("$RP02000003E8#", 4));  // 10 %
            string dm2 = string.Concat(Enumerable.Repeat("$RP01000007D0#", 4));  // 20 %

            // Register 1A bit 6 off: DM2 disabled.
            Feed(f, "$RA04013F1A00470A5D01#", 2);
            Feed(f, dm1, 1);
            Assert.Equal("10.00%", boxes[6].Text);
            Assert.Equal("0", boxes[7].Text);

            Feed(f, "$RA04013F1A40470A5D01#", 2);
            Feed(f, dm2 + dm1.Replace("03E8", "01F4"), 1);
            Assert.Equal("5.00%", boxes[6].Text);
            Assert.Equal("20.00%", boxes[7].Text);
        }

        [Fact]
        public void Graph_CreatesEightCharts_AndShowsEachChannelsPercent()
        {
            CDefine.T_ICKind = CDefine.ADIC.ANSG06;
            CDefine.T_LoginID = CDefine.LOGIN_ID.Admin;
            CDefine.Init();
            CDefineANSG06.T_MDDisplay = CDefineANSG06.MDDisplay.ALL;
            CDefineANSG06.T_SenseLoop = 10;
            CDefineANSG06.T_MonitorData = new CMonitorData();
            for (int i = 0; i < 4; i++)
                CDefineANSG06.T_MonitorData.SetPercent(new CRPacket("$RP02000003E8#"));

            MDIPGraph g = new MDIPGraph();
            g.Show();
            Call(g, "timer_Tick");

            List<FormGraphChildANSG06> charts = Field<List<FormGraphChildANSG06>>(g, "m_listChild_ANSG06");
            Assert.Equal(8, g.MdiChildren.Length);
            Assert.Equal("DM1", Field<Label>(charts[6], "LB_Channel").Text);
            Assert.Equal("10.00%", Field<TextBox>(charts[6], "TB_Percent").Text);
            Assert.Equal("0.00%", Field<TextBox>(charts[7], "TB_Percent").Text);
            g.Close();
        }
    }
}
