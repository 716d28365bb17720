using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LandeNix.ANSG08;
using Xunit;

namespace LandeNix.Tests
{
    public class ANSG08Tests
    {
        /// <summary>
        /// FormMainANSG08 as built after an Admin login, with its receive worker (CRecvThread) on a
        /// thread as the form's Load starts it. Board replies go into T_RecvDataQue; the form's
        /// 10 ms packet timer handler then drains T_RPKQue and redraws touch/percent.
        /// </summary>
        private sealed class Main08 : IDisposable
        {
            public readonly FormMainANSG08 Form;
            private readonly CRecvThread m_RTH = new CRecvThread();
            private readonly Thread m_Thread;

            public Main08()
            {
                CDefine.T_ICKind = CDefine.ADIC.ANSG08;
                CDefine.T_LoginID = CDefine.LOGIN_ID.Admin;
                Form = new FormMainANSG08();
                CDefineANSG08.T_MDDisplay = CDefineANSG08.MDDisplay.ALL;    // touch + percent on
                m_Thread = new Thread(m_RTH.DoWork);
                m_Thread.Start();
            }

            /// <summary>The chunk must end with exactly one packet kind the worker queues (RA, HF).</summary>
            public void Feed(string chunk)
            {
                CDefineANSG08.T_RecvDataQue.Enqueue(chunk);
                for (int i = 0; i < 500 && CDefineANSG08.T_RPKQue.Count == 0; i++)
                    Thread.Sleep(10);
                typeof(FormMainANSG08).GetMethod("timer_PKProc_Tick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Form, new object[] { null, EventArgs.Empty });
            }

            /// <summary>Base info reply: register 01, 1A, 47 (sense loop 10), 5D.</summary>
            public void BaseInfo(string reg01, string reg1A)
            {
                Feed("$RA04" + "01" + reg01 + "1A" + reg1A + "470A5D00#");
            }

            public Control Ctl(string name) { return Form.Controls.Find(name, true)[0]; }

            public void Dispose()
            {
                m_RTH.Stop();
                m_Thread.Join();
                Form.Dispose();
                CDefine.T_ICKind = CDefine.ADIC.None;
                CDefine.T_LoginID = CDefine.LOGIN_ID.None;
                CDefine.T_GODList.Clear();
                CDefineANSG08.T_MonitorData = null;
                CDefineANSG08.T_Register = null;
                CDefineANSG08.T_frmMain = null;
                CDefineANSG08.readOneRegister = null;
                CDefineANSG08.T_MDDisplay = CDefineANSG08.MDDisplay.None;
                CDefineANSG08.T_SenseLoop = 0;
                CDefineANSG08.T_EEPRomLoad = false;
                CDefineANSG08.T_RecvDataQue.Clear();
                CDefineANSG08.T_RPKQue.Clear();
            }
        }

        private const string C_SENTINEL = "$HFV1.0020261201ANSG08#";

        /// <summary>T_AverageCnt percent packets of one channel code; raw / 10 (sense loop) * 0.1 is shown.</summary>
        private static string Percent(string code, int raw)
        {
            string pk = "$RP" + code + raw.ToString("X6") + "#";
            return string.Concat(Enumerable.Repeat(pk, CDefineANSG08.T_AverageCnt));
        }

        private static string Shown(double percent) { return percent.ToString("F2") + "%"; }

        [Fact]
        public void RegisterStrings_CountPrefixEqualsEntries()
        {
            var cases = new[] { (CDefine.LOGIN_ID.Admin, false), (CDefine.LOGIN_ID.Admin, true), (CDefine.LOGIN_ID.Work, false) };
            try
            {
                foreach (var (id, debug) in cases)
                {
                    CDefine.T_LoginID = id;
                    CDefineANSG08.T_RegDebug = debug;
                    CRegister reg = new CRegister();
                    // Register Read: 2 chars per entry; Register Write and the EEPROM writes: 4.
                    foreach (var (s, w) in new[] { (reg.getReadStr(), 2), (reg.getWriteStr(), 4), (reg.getWriteStr_ICEEPRom(), 4) })
                        Assert.True(Convert.ToInt32(s.Substring(0, 2), 16) == (s.Length - 2) / w, id + "/" + debug + ": " + s);
                }
            }
            finally
            {
                CDefine.T_LoginID = CDefine.LOGIN_ID.None;
                CDefineANSG08.T_RegDebug = false;
            }
        }

        [Fact]
        public void TouchAndPercent_EveryCodeAndTouchBitReachesItsSlot()
        {
            string[] codes = { "0400", "0800", "1000", "2000", "4000", "8000", "0001", "0002", "0200", "0100" };
            using (Main08 m = new Main08())
            {
                m.BaseInfo("FF", "40");     // CH0-CH7 on, 1A bit 6 = DUMMY2_EN on
                // Touch bits 8 and 9 = DM1 and DM2.
                m.Feed("$RT0300#" + string.Concat(codes.Select((c, i) => Percent(c, (i + 1) * 100))) + C_SENTINEL);

                for (int i = 0; i < 10; i++)
                {
                    Assert.Equal(Shown(i + 1), m.Ctl("TBox_Per_Ch" + i).Text);
                    Assert.Equal(i >= 8 ? Color.DarkRed : SystemColors.ControlDark, m.Ctl("LB_Ch" + i).BackColor);
                }
            }
        }

        [Fact]
        public void Percent_DisabledChannelWalksDownAndWraps_UnknownCodeDropped()
        {
            using (Main08 m = new Main08())
            {
                m.BaseInfo("F6", "00");     // CH0 and CH3 off, DM2 off (DM1 is always on)
                m.Feed(Percent("0400", 100) + Percent("2000", 300) + Percent("0004", 500) + C_SENTINEL);

                // CH3 walks down to CH2; CH0 wraps to DM2 (off) and on to DM1.
                Assert.Equal(Shown(3), m.Ctl("TBox_Per_Ch2").Text);
                Assert.Equal(Shown(1), m.Ctl("TBox_Per_Ch8").Text);
                foreach (int i in new[] { 0, 3, 9 })
                    Assert.Equal("0", m.Ctl("TBox_Per_Ch" + i).Text);
                foreach (int i in new[] { 1, 4, 5, 6, 7 })
                    Assert.Equal(Shown(0), m.Ctl("TBox_Per_Ch" + i).Text);
            }
        }

        [Fact]
        public void GraphChild_ShowsPercentAndTouch_AndSavesValue()
        {
            using (Main08 m = new Main08())
            {
                CDefine.T_GODList[CDefineANSG08.C_DUMMY2_CH_IDX].DataSave = true;
                m.BaseInfo("FF", "40");
                m.Feed("$RT0200#" + Percent("0100", 200) + C_SENTINEL);

                string file = Path.Combine(Application.StartupPath, "Log_ANSG08", "GP_CH9.txt");
                if (File.Exists(file)) File.Delete(file);
                using (FormGraphChildANSG08 g = new FormGraphChildANSG08(CDefineANSG08.C_DUMMY2_CH_IDX, new Point(0, 0), 300, 200))
                {
                    g.Show();
                    g.DataProc();

                    Label lb = (Label)g.Controls.Find("LB_Channel", true)[0];
                    Assert.Equal("DM2", lb.Text);
                    Assert.Equal(Color.DarkRed, lb.BackColor);
                    Assert.Equal(Shown(2), g.Controls.Find("TB_Percent", true)[0].Text);
                    Assert.EndsWith("[VALUE : 2]", File.ReadAllLines(file).Last());
                }
                File.Delete(file);
            }
        }
    }
}
