using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LandeNix.ANSG08;
using Xunit;

namespace LandeNix.Tests
{
    public class ANSG08Tests : IDisposable
    {
        private FormMainANSG08 m_Form;

        /// <summary>FormMainANSG08 as built after an Admin login, showing touch and percent.</summary>
        private void Open()
        {
            CDefine.T_ICKind = CDefine.ADIC.ANSG08;
            CDefine.T_LoginID = CDefine.LOGIN_ID.Admin;
            m_Form = new FormMainANSG08();
            CDefineANSG08.T_MDDisplay = CDefineANSG08.MDDisplay.ALL;
        }

        /// <summary>
        /// Board replies through the receive worker (it finishes the chunk it holds before it sees
        /// Stop), then one pass of the form's packet timer: base info, touch/percent display.
        /// </summary>
        private void Feed(string chunk)
        {
            CDefineANSG08.T_RecvDataQue.Enqueue(chunk);
            CRecvThread th = new CRecvThread();
            Assert.True(TestUtil.Receive(th.DoWork, th.Stop, () => CDefineANSG08.T_RecvDataQue.Count == 0));
            TestUtil.Call(m_Form, "timer_PKProc_Tick", null, EventArgs.Empty);
        }

        /// <summary>Base info reply: registers 01, 1A, 47 (sense loop 10), 5D.</summary>
        private void BaseInfo(string reg01, string reg1A)
        {
            Feed("$RA04" + "01" + reg01 + "1A" + reg1A + "470A5D00#");
        }

        /// <summary>T_AverageCnt percent packets of one channel code; raw / 10 * 0.1 is shown.</summary>
        private static string Percent(string code, int raw)
        {
            return string.Concat(Enumerable.Repeat("$RP" + code + raw.ToString("X6") + "#", CDefineANSG08.T_AverageCnt));
        }

        private static string Shown(double percent) { return percent.ToString("F2") + "%"; }

        private Control Ctl(string name) { return TestUtil.Field<Control>(m_Form, name); }

        /// <summary>Clicks away the fail pop-up, as a user does, instead of waiting its ten seconds.</summary>
        private static Timer ClickFailPopup()
        {
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (FormProgress p in Application.OpenForms.OfType<FormProgress>().ToList())
                    TestUtil.Call(p, "FormProgress_Click", p, EventArgs.Empty);
            };
            t.Start();
            return t;
        }

        public void Dispose()
        {
            if (m_Form != null) m_Form.Dispose();
            CDefine.T_ICKind = CDefine.ADIC.None;
            CDefine.T_LoginID = CDefine.LOGIN_ID.None;
            CDefine.T_GODList.Clear();
            CDefineANSG08.T_MonitorData = null;
            CDefineANSG08.T_Register = null;
            CDefineANSG08.T_frmMain = null;
            CDefineANSG08.readOneRegister = null;
            CDefineANSG08.T_MDDisplay = CDefineANSG08.MDDisplay.None;
            CDefineANSG08.T_RegDebug = false;
            CDefineANSG08.T_ChipID = "48";
            CDefineANSG08.T_SenseLoop = 0;
            CDefineANSG08.T_EEPRomLoad = false;
            CDefineANSG08.T_RPKQue.Clear();
        }

        [Fact]
        public void RegisterStrings_CountPrefixEqualsEntries()
        {
            CRegister reg = new CRegister();
            foreach (var (id, debug) in new[] { (CDefine.LOGIN_ID.Admin, false), (CDefine.LOGIN_ID.Admin, true), (CDefine.LOGIN_ID.Work, false) })
            {
                CDefine.T_LoginID = id;
                CDefineANSG08.T_RegDebug = debug;
                // Register Read: 2 chars per entry; Register Write and the EEPROM writes: 4.
                foreach (var (s, w) in new[] { (reg.getReadStr(), 2), (reg.getWriteStr(), 4), (reg.getWriteStr_ICEEPRom(), 4) })
                    Assert.True(Convert.ToInt32(s.Substring(0, 2), 16) == (s.Length - 2) / w, id + "/" + debug + ": " + s);
            }
        }

        [Fact]
        public void TouchAndPercent_EveryCodeAndTouchBitReachesItsSlot()
        {
            string[] codes = { "0400", "0800", "1000", "2000", "4000", "8000", "0001", "0002", "0200", "0100" };
            Open();
            BaseInfo("FF", "40");   // CH0-CH7 on, register 1A bit 6 (DUMMY2_EN) on
            // Touch bits 8 and 9 = DM1 and DM2; code i gets (i + 1) * 100 -> (i + 1).00 %.
            Feed("$RT0300#" + string.Concat(codes.Select((c, i) => Percent(c, (i + 1) * 100))));

            for (int i = 0; i < 10; i++)
            {
                Assert.Equal(Shown(i + 1), Ctl("TBox_Per_Ch" + i).Text);
                Assert.Equal(i >= 8 ? Color.DarkRed : SystemColors.ControlDark, Ctl("LB_Ch" + i).BackColor);
            }
        }

        [Fact]
        public void Percent_DisabledChannelWalksDownAndWraps_UnknownCodeDropped()
        {
            Open();
            BaseInfo("F6", "00");   // CH0 and CH3 off, DM2 off (DM1 is always on)
            Feed(Percent("0400", 100) + Percent("2000", 300) + Percent("0004", 500));

            // CH3 walks down to CH2; CH0 wraps to DM2 (off) and on to DM1; 0004 is no code.
            Assert.Equal(Shown(3), Ctl("TBox_Per_Ch2").Text);
            Assert.Equal(Shown(1), Ctl("TBox_Per_Ch8").Text);
            foreach (int i in new[] { 0, 3, 9 })
                Assert.Equal("0", Ctl("TBox_Per_Ch" + i).Text);
            foreach (int i in new[] { 1, 4, 5, 6, 7 })
                Assert.Equal(Shown(0), Ctl("TBox_Per_Ch" + i).Text);
        }

        [Fact]
        public void ChipIDEnterWithoutPort_StartsNothing_NoReplyEndsAsFailed()
        {
            Open();
            ToolStripStatusLabel status = TestUtil.Field<ToolStripStatusLabel>(m_Form, "StatusLabel");
            ToolStripMenuItem connect = TestUtil.Field<ToolStripMenuItem>(m_Form, "FM_Connect");
            using (Timer t = ClickFailPopup())
            {
                // Enter in the Chip ID box before any port is open starts nothing; the form stays usable.
                Ctl("TB_ChipID").Text = "4A";
                TestUtil.Call(m_Form, "TB_ChipID_KeyPress", null, new KeyPressEventArgs('\r'));
                Assert.True(connect.Enabled);

                // An I2C Read that gets no reply: the watchdog ends it as failed after 300 ticks.
                TestUtil.Call(m_Form, "GM_RegRead_Click", null, EventArgs.Empty);
                Assert.False(connect.Enabled);
                for (int i = 0; i <= 300; i++)
                    TestUtil.Call(m_Form, "timer_PKProc_Tick", null, EventArgs.Empty);
                Assert.Equal("I2C Read Fail !!", status.Text);
                Assert.True(connect.Enabled);
            }
        }

        [Fact]
        public void OneRegisterGrid_ValueBeforeAddress_ThenAddressShowsItsValue()
        {
            Open();
            TestUtil.Call(m_Form, "InitDGV");
            DataGridView one = TestUtil.Field<DataGridView>(m_Form, "dgvOneRegister");
            CDefineANSG08.T_Register.setVal("06", "48");

            // A value typed while the address cell is still empty is padded and kept.
            one[1, 0].Value = "5";
            TestUtil.Call(m_Form, "dgvOneRegister_CellEndEdit", one, new DataGridViewCellEventArgs(1, 0));
            Assert.Equal("05", one[1, 0].Value);

            // The address typed next shows that register's value from the register copy.
            one[0, 0].Value = "6";
            TestUtil.Call(m_Form, "dgvOneRegister_CellEndEdit", one, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal("06", one[0, 0].Value);
            Assert.Equal("48", one[1, 0].Value);
        }

        [Fact]
        public void GraphChild_ShowsPercentAndTouch_AndSavesValue()
        {
            Open();
            CDefine.T_GODList[9].DataSave = true;   // graph option: Save on for DM2
            BaseInfo("FF", "40");
            Feed("$RT0200#" + Percent("0100", 200));

            string file = Path.Combine(Application.StartupPath, "Log_ANSG08", "GP_CH9.txt");
            if (File.Exists(file)) File.Delete(file);
            // As MDIPGraph builds and ticks its tenth chart.
            using (FormGraphChildANSG08 g = new FormGraphChildANSG08(9, new Point(0, 0), 300, 200))
            {
                g.Show();
                g.DataProc();

                Label lb = TestUtil.Field<Label>(g, "LB_Channel");
                Assert.Equal("DM2", lb.Text);
                Assert.Equal(Color.DarkRed, lb.BackColor);
                Assert.Equal(Shown(2), TestUtil.Field<TextBox>(g, "TB_Percent").Text);
                Assert.EndsWith("[VALUE : 2]", File.ReadAllLines(file).Last());
            }
            File.Delete(file);
        }
    }
}
