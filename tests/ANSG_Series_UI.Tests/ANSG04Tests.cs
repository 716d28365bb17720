/*
 * Exercises the ANSG04 board protocol and main form. Replies go in one of two ways: as raw text
 * into the static receive queue for a CRecvThread to parse, or as ready CRPacket objects into the
 * packet queue for one tick of the form's packet timer. The register table, monitor data and menu
 * or label states are then checked. Forms are opened as after a login, with the login ID and IC
 * kind set first, and private handlers and fields are reached by name through TestUtil. Board
 * state lives in static CDefine and CDefineANSG04 members, so tests put back the globals they
 * change in finally blocks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LandeNix.ANSG04;
using Xunit;

namespace LandeNix.Tests
{
    public class ANSG04Tests
    {
        /// <summary>
        /// Only queues the text, in order; nothing is parsed until a receive worker takes it, such
        /// as the one Receive starts.
        /// </summary>
        private static void Feed(params string[] replies)
        {
            foreach (string r in replies) CDefineANSG04.T_RecvDataQue.Enqueue(r);
        }

        /// <summary>
        /// A new CRecvThread is handed to TestUtil.Receive by its DoWork and Stop. Callers assert
        /// the bool it returns, so a condition that never becomes true fails the test.
        /// </summary>
        private static bool Receive(Func<bool> until)
        {
            CRecvThread th = new CRecvThread();
            return TestUtil.Receive(th.DoWork, th.Stop, until);
        }

        /// <summary>Opens the main form as the login form does after a login.</summary>
        private static FormMainANSG04 Open(CDefine.LOGIN_ID login)
        {
            CDefine.T_LoginID = login;
            CDefine.T_ICKind = CDefine.ADIC.ANSG04;
            FormMainANSG04 f = new FormMainANSG04();
            f.Show();
            return f;
        }

        /// <summary>Hands replies to the form's packet timer and runs one tick of it.</summary>
        private static void Tick(FormMainANSG04 f, params string[] replies)
        {
            // Each reply is wrapped in a CRPacket and queued directly, so no receive thread is
            // involved and the tick below can take the packets at once.
            foreach (string r in replies) CDefineANSG04.T_RPKQue.Enqueue(new CRPacket(r));
            TestUtil.Call(f, "timer_PKProc_Tick", f, EventArgs.Empty);
        }

        [Fact]
        public void RegisterStrings_CountPrefixMatchesEntries()
        {
            CRegister reg = new CRegister();
            try
            {
                foreach (var login in new[] { CDefine.LOGIN_ID.Admin, CDefine.LOGIN_ID.Engineer })
                    foreach (bool debug in new[] { false, true })
                    {
                        CDefine.T_LoginID = login;
                        CDefineANSG04.T_RegDebug = debug;
                        string read = reg.getReadStr(), write = reg.getWriteStr(), eep = reg.getWriteStr_ICEEPRom();
                        // The first two hex digits are the entry count, and reads use 2 characters
                        // per entry. A string like 0305061A gives count 3 and (8 - 2) / 2 = 3
                        // entries; writes and EEPROM writes use 4 characters per entry.
                        Assert.Equal(Convert.ToInt32(read.Substring(0, 2), 16), (read.Length - 2) / 2);
                        Assert.Equal(Convert.ToInt32(write.Substring(0, 2), 16), (write.Length - 2) / 4);
                        Assert.Equal(Convert.ToInt32(eep.Substring(0, 2), 16), (eep.Length - 2) / 4);
                    }
            }
            finally
            {
                CDefine.T_LoginID = CDefine.LOGIN_ID.None;
                CDefineANSG04.T_RegDebug = false;
            }
        }

        [Fact]
        public void RegisterReadReply_ReachesTableAndReplyQueue()
        {
            CDefineANSG04.T_Register = new CRegister();
            CDefineANSG04.T_RPKQue.Clear();
            // Noise before '$' and a reply split over two reads, as the serial port delivers it.
            Feed("x$RR020533", "1A47#");
            Assert.True(Receive(() => CDefineANSG04.T_RPKQue.Count > 0));
            // Joined, the two reads give $RR 02 05 33 1A 47 #: count 02, then the address and
            // value pairs 05 = 33 and 1A = 47.
            Assert.Equal("33", CDefineANSG04.T_Register.getData("05").Value);
            Assert.Equal("47", CDefineANSG04.T_Register.getData("1A").Value);
            // Besides filling the table, the reply is queued for the form as a register-read
            // packet.
            Assert.Equal(CRPacket.PKKind.PK_REG_R, CDefineANSG04.T_RPKQue.Dequeue().Kind);
        }

        [Fact]
        public void TouchMonitoringAlone_LightsTouchedChannelOnForm()
        {
            CDefine.T_LoginID = CDefine.LOGIN_ID.Admin;
            CDefine.T_ICKind = CDefine.ADIC.ANSG04;
            FormMainANSG04 f = new FormMainANSG04();
            f.Show();
            try
            {
                ToolStripMenuItem touch = TestUtil.Field<ToolStripMenuItem>(f, "MM_Touch");
                // Checked is set first, as a user's click leaves it, and then the click handler is
                // called by name.
                touch.Checked = true;
                TestUtil.Call(f, "MM_Touch_Click", touch, EventArgs.Empty);
                Assert.Equal(CDefineANSG04.MDDisplay.Touch, CDefineANSG04.T_MDDisplay);

                // 0x0008 has only bit 3 set, so only channel 3 should read as touched.
                Feed("$RT0008#");
                // The wait polls the monitor data rather than sleeping a fixed time. The label
                // colours are then refreshed by calling DisplayTouchPercent directly.
                Assert.True(TestUtil.WaitFor(() => CDefineANSG04.T_MonitorData.GetData(3).Touch));
                f.DisplayTouchPercent();
                Assert.Equal(Color.DarkRed, TestUtil.Field<Label>(f, "LB_Ch3").BackColor);
                Assert.NotEqual(Color.DarkRed, TestUtil.Field<Label>(f, "LB_Ch0").BackColor);
            }
            finally
            {
                TestUtil.Logout(f);
                CDefineANSG04.T_MDDisplay = CDefineANSG04.MDDisplay.None;
            }
        }

        [Fact]
        public void Roles_EngineerGetsRegisterCommands_WorkDoesNot()
        {
            // Both logins run the same steps; only Engineer should end with GM_RegRead enabled.
            foreach (var login in new[] { CDefine.LOGIN_ID.Engineer, CDefine.LOGIN_ID.Work })
            {
                CDefine.T_LoginID = login;
                CDefine.T_ICKind = CDefine.ADIC.ANSG04;
                FormMainANSG04 f = new FormMainANSG04();
                f.Show();
                try
                {
                    // A command disables every menu while it runs; at its end the menus are laid out again.
                    TestUtil.Call(f, "BtnDisplay_AllDisable");
                    // The private relay flag is set by reflection as if both relays were on, so
                    // the menu layout is judged in that state.
                    f.GetType().GetField("m_bRelayOnFlag", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(f, true);
                    TestUtil.Call(f, "BtnDisplay");
                    Assert.Equal(login == CDefine.LOGIN_ID.Engineer, TestUtil.Field<ToolStripMenuItem>(f, "GM_RegRead").Enabled);
                }
                finally
                {
                    TestUtil.Logout(f);
                }
            }
        }

        [Fact]
        public void RegisterCopy_SetsTheBitsItsSourceAllows()
        {
            // Register 01 allows only its low nibble (CH0_EN..CH3_EN).
            CRegData copy = new CRegData(new CRegister().getData("01"));
            // FB is 1111 1011; keeping only the low nibble leaves 1011, which is 0B.
            copy.SetVal_BitCheck("FB");
            Assert.Equal("0B", copy.Value);
        }

        [Fact]
        public void OneRegisterGrid_ValueTypedBeforeAddress_IsKept()
        {
            FormMainANSG04 f = Open(CDefine.LOGIN_ID.Admin);
            try
            {
                DataGridView one = TestUtil.Field<DataGridView>(f, "dgvOneRegister");
                // The value goes in while the address cell is still empty, and the end-edit
                // handler must keep it.
                one[1, 0].Value = "12";
                TestUtil.Call(f, "dgvOneRegister_CellEndEdit", one, new DataGridViewCellEventArgs(1, 0));
                Assert.Equal("12", one[1, 0].Value);

                // The address typed next shows that register's value.
                one[0, 0].Value = "06";
                TestUtil.Call(f, "dgvOneRegister_CellEndEdit", one, new DataGridViewCellEventArgs(0, 0));
                Assert.Equal(CDefineANSG04.T_Register.getData("06").Value, one[1, 0].Value);
            }
            finally
            {
                TestUtil.Logout(f);
            }
        }

        [Fact]
        public void BaseInfo_InvalidReplyOrRelaysDropping_LockCommandsAndMonitoring()
        {
            // An average count of 1 lets a single percent reply set a channel's value.
            CDefineANSG04.T_AverageCnt = 1;
            CDefineANSG04.T_RPKQue.Clear();
            FormMainANSG04 f = Open(CDefine.LOGIN_ID.Admin);
            try
            {
                ToolStripMenuItem regRead = TestUtil.Field<ToolStripMenuItem>(f, "GM_RegRead");
                ToolStripMenuItem oneCh = TestUtil.Field<ToolStripMenuItem>(f, "MM_PercentOneChannel");

                // No channel enabled: the base info is invalid, so both relays on unlock nothing.
                Tick(f, "$RA040100470A1A005D01#", "$HRDEED#");
                Assert.False(regRead.Enabled);

                // Register 01 is now 0F, which enables CH0 to CH3. The other pairs are unchanged,
                // including 47 = 0A, which gives the sense loop of 10.
                Tick(f, "$RA04010F470A1A005D01#", "$HRDEED#");
                Assert.True(regRead.Enabled);

                oneCh.Checked = true;
                TestUtil.Call(f, "MM_PercentOneChannel_Click", oneCh, EventArgs.Empty);
                // Code 0400 is CH0. Raw 0x64 = 100 with an average count of 1 and sense loop 10
                // gives 100 / 10 * 0.1 = 1.00.
                Feed("$RO0400000064#");
                Assert.True(TestUtil.WaitFor(() => CDefineANSG04.T_MonitorData.GetData(0).Percent == "1.00"));

                // The board reports both relays off: one-channel percent stops with the other items.
                Tick(f, "$HRDDDD#");
                Assert.False(oneCh.Checked);
                Assert.Equal("0.00", CDefineANSG04.T_MonitorData.GetData(0).Percent);
            }
            finally
            {
                TestUtil.Logout(f);
                CDefineANSG04.T_MDDisplay = CDefineANSG04.MDDisplay.None;
                CDefineANSG04.T_AverageCnt = 4;
                // The base-info replies set the sense loop through register 47, so it is reset
                // here too.
                CDefineANSG04.T_SenseLoop = 0;
            }
        }

        [Fact]
        public void PendingCommand_LocksEveryCommand_AndFailsOnceOnTimeout()
        {
            FormMainANSG04 f = Open(CDefine.LOGIN_ID.Engineer);
            // The fail pop-up is modal; it is closed as a user's click would.
            Timer closer = new Timer { Interval = 50 };
            // Every 50 ms the first modal FormProgress found is closed, so the tick loop below is
            // not held up by the fail pop-up.
            closer.Tick += (s, e) => { foreach (Form o in Application.OpenForms) if (o is FormProgress && o.Modal) { o.Close(); break; } };
            try
            {
                // As with the port open, the EEPROM commands are offered.
                ToolStripMenuItem clear = TestUtil.Field<ToolStripMenuItem>(f, "GM_EEPRomClear");
                clear.Enabled = true;
                TestUtil.Call(f, "GM_RegRead_Click", f, EventArgs.Empty);
                // Starting the read locks EEPROM Clear along with the other commands until the
                // read ends.
                Assert.False(clear.Enabled);

                // No reply: after the timeout the read fails and the form disconnects once.
                closer.Start();
                // i runs from 0 to 300, 301 ticks in all, which carries the pending read past its
                // timeout.
                for (int i = 0; i <= 300; i++) TestUtil.Call(f, "timer_PKProc_Tick", f, EventArgs.Empty);
                closer.Stop();
                Assert.Equal("I2C Read Fail !!", TestUtil.Field<ToolStripStatusLabel>(f, "StatusLabel").Text);
                Assert.False(TestUtil.Field<FormProgress>(f, "m_FormProgress").Visible);

                // A port chosen again is not dropped by the next tick.
                CDefine.T_ComPort = "/dev/ttyUSB-ANSG";
                TestUtil.Call(f, "timer_PKProc_Tick", f, EventArgs.Empty);
                // The port survives this tick, so the disconnect that followed the failure did not
                // happen a second time.
                Assert.Equal("/dev/ttyUSB-ANSG", CDefine.T_ComPort);
            }
            finally
            {
                closer.Dispose();
                TestUtil.Logout(f);
                CDefine.T_ComPort = "";
            }
        }

        [Fact]
        public void ChipIDEnter_WithoutBoard_StartsNothing()
        {
            // Kept so the static chip ID can be put back, whatever the Enter handler does with it.
            string id = CDefineANSG04.T_ChipID;
            FormMainANSG04 f = Open(CDefine.LOGIN_ID.Engineer);
            try
            {
                TextBox box = TestUtil.Field<TextBox>(f, "TB_ChipID");
                box.Text = "4A";
                // '\r' is Enter. With no port open nothing should start, so Connect stays enabled
                // and no progress form is created.
                TestUtil.Call(f, "TB_ChipID_KeyPress", box, new KeyPressEventArgs('\r'));
                Assert.True(TestUtil.Field<ToolStripMenuItem>(f, "FM_Connect").Enabled);
                Assert.Null(TestUtil.Field<FormProgress>(f, "m_FormProgress"));
            }
            finally
            {
                TestUtil.Logout(f);
                CDefineANSG04.T_ChipID = id;
            }
        }

        [Fact]
        public void PercentReadings_ReachCH3AveragedAndScaled()
        {
            CDefineANSG04.T_MonitorData = new CMonitorData();
            CDefineANSG04.T_AverageCnt = 2;
            // A sense loop of 10 and two samples per average are what the worked number below
            // relies on.
            CDefineANSG04.T_SenseLoop = 10;
            try
            {
                // (100 + 200) / 2 / 10 * 0.1 = 1.50
                Feed("$RP2000000064#$RP20000000C8#");
                Assert.True(Receive(() => CDefineANSG04.T_MonitorData.GetData(3).Percent == "1.50"));
                // Code 2000 belongs to CH3, so CH2 keeps its initial 0.00.
                Assert.Equal("0.00", CDefineANSG04.T_MonitorData.GetData(2).Percent);
            }
            finally
            {
                CDefineANSG04.T_AverageCnt = 4;
                CDefineANSG04.T_SenseLoop = 0;
            }
        }

        [Fact]
        public void PercentRules_FilterSignAndDisabledChannelFallback()
        {
            CDefineANSG04.T_MonitorData = new CMonitorData();
            CDefineANSG04.T_AverageCnt = 1;
            CDefineANSG04.T_SenseLoop = 1;
            try
            {
                // Filter on: a reading with an FF byte is dropped.
                Feed("$RP040000FF10#");
                Feed("$RP0800FFFFF6#"); // 24-bit sign: -10 -> -1.00
                Assert.True(Receive(() => CDefineANSG04.T_MonitorData.GetData(1).Percent == "-1.00"));
                // Receive stopped on the later CH1 reply, so CH0 still at 0.00 shows the FF
                // reading was not counted.
                Assert.Equal("0.00", CDefineANSG04.T_MonitorData.GetData(0).Percent);

                // Filter off: the same reading counts.
                CDefineANSG04.T_PerDataFilter = false;
                Feed("$RP040000FF10#");
                // 0x00FF10 is 65296, and with the average count and sense loop both 1, 65296 / 1 *
                // 0.1 = 6529.60.
                Assert.True(Receive(() => CDefineANSG04.T_MonitorData.GetData(0).Percent == "6529.60"));

                // CH2 disabled (register 01 = 0B): its code falls back to CH1.
                CDefineANSG04.T_MonitorData.SetChEnable("0B");
                Feed("$RP1000000014#");
                // Code 1000 is CH2's. Raw 0x14 = 20 gives 2.00, which must land on CH1 instead.
                Assert.True(Receive(() => CDefineANSG04.T_MonitorData.GetData(1).Percent == "2.00"));
                Assert.Equal("0.00", CDefineANSG04.T_MonitorData.GetData(2).Percent);
            }
            finally
            {
                CDefineANSG04.T_PerDataFilter = true;
                CDefineANSG04.T_AverageCnt = 4;
                CDefineANSG04.T_SenseLoop = 0;
            }
        }
    }
}
