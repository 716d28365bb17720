/*
 * Drives the main window of the ANSG08 tool. It opens a serial port, switches two relays, reads
 * and writes chip registers, programs EEPROM and shows touch and percent data for each channel.
 * Incoming bytes are queued as text by serialPort_DataReceived, and timer_PKProc_Tick drains
 * parsed packets from CDefineANSG08.T_RPKQue every 10 ms, routing each by kind to grid updates,
 * BIProc, HWProc or EndProgress. Every device operation runs in the same order: StartProgress sets
 * m_ProgressMod and locks the UI, SendData writes the request, and then a matching reply or the
 * tick watchdog calls EndProgress, which unlocks the UI through BtnDisplay. What BtnDisplay
 * enables depends on the open port, the login role and m_bRelayOnFlag, which only BIProc sets.
 * Register values live in the shared T_Register and are mirrored into dgvRegisters by InitDGV and
 * DisplayDGV, which must lay out entries in the same order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Threading;
using BLib;
using LandeNix.ANSG08;

namespace LandeNix
{
    public partial class FormMainANSG08 : Form
    {
        //---------------------------------------------------------------
        #region ENUM
        private enum ProgressMod
        {
            /// <summary>
            /// None marks that no operation is pending. Values 0 to 8 index C_PM_NAME, so the names
            /// array must keep this order, and StartProgress must never be given None.
            /// </summary>
            None = -1,
            I2CRead = 0,
            I2CWrite = 1,
            MTPEEPRead = 2,
            MTPEEPWrite = 3,
            ICEEPWrite = 4,
            ICEEPVerify = 5,
            ICEEPClear = 6,
            ChipIDChange = 7,
            ICReset = 8,
        }

        private enum Result
        {
            /// <summary>
            /// Outcome passed to EndProgress. SUCC and FAIL close the progress window in different
            /// ways; None closes nothing but still resets the pending state.
            /// </summary>
            None = 0,
            SUCC = 1,
            FAIL = 2,
        }
        #endregion ENUM

        //---------------------------------------------------------------
        #region CONST
        private const int C_StatusLableDisplayTime = 10;
        /// <summary>
        /// BIProc disconnects once m_iBIFailCnt exceeds this value, so the sixth base-info reply in
        /// a row with register 01 equal to 00 drops the connection.
        /// </summary>
        private const int C_BaseInfo_Fail_MaxCnt = 5;
        /// <summary>
        /// Compared with m_iProgessCnt in timer_PKProc_Tick. The timeout is counted in ticks, not
        /// milliseconds, so changing the timer interval changes the real timeout.
        /// </summary>
        private const int C_Progess_Delay_Cnt = 300;
        /// <summary>
        /// Rows per Addr/Value column pair in dgvRegisters. With the designer's four pairs the grid
        /// holds 27 × 4 = 108 registers, and InitDGV starts the next pair after every 27 entries.
        /// </summary>
        private const int DGV_REG_ROW_CNT = 27;
        /// <summary>
        /// Display names for ProgressMod 0 to 8. StartProgress and EndProgress look them up by
        /// casting the mode to int.
        /// </summary>
        private static String[] C_PM_NAME = { "I2C Read", "I2C Write", "MTP EEPRom Read", "MTP EEPRom Write", "IC EEPRom Write", "IC EEPRom Verify", "IC EEPRom Clear", "Chip ID Change", "Chip Reset" };
        #endregion CONST

        //---------------------------------------------------------------
        #region VARIABLE
        private List<CheckBox> m_CHBoxValList = new List<CheckBox>();
        /// <summary>
        /// Percent text boxes for channels 0 to 9 in index order. The label and panel lists below
        /// use the same indexes, and loops run to C_MAX_CH_CNT, which must not exceed the ten
        /// entries added in the constructor.
        /// </summary>
        private List<TextBox> m_TP_TBList = new List<TextBox>();
        private List<Label> m_TP_LBList = new List<Label>();
        private List<Panel> m_TP_PNList = new List<Panel>();

        /// <summary>
        /// Second register set, used only by ChkBox_BitName_Set for bit names and bit enables.
        /// Register values are held in m_Register instead.
        /// </summary>
        private CRegister m_CRegister = new CRegister();
        /// <summary>
        /// Touch and percent state. The constructor publishes it as CDefineANSG08.T_MonitorData,
        /// and DisplayTouchPercent reads it on every tick.
        /// </summary>
        private CMonitorData m_MonitorData = new CMonitorData();

        /// <summary>
        /// Register values shown in the grids. It is published as CDefineANSG08.T_Register, and
        /// every read and write in this form goes through that static rather than this field.
        /// </summary>
        private CRegister m_Register = new CRegister();

        /// <summary>
        /// Seconds left before the status text is cleared. SetStatusLabel sets it, and
        /// timer_HWStat_Tick counts it down once per second.
        /// </summary>
        private int m_iStatusLabelDisTime = 0;
        /// <summary>
        /// Set by FM_Logout_Click or FM_Exit_Click just before Close. FormMainANSG08_FormClosed
        /// reads it to decide whether the login form comes back.
        /// </summary>
        private bool m_bLogoutFlag = false;
        /// <summary>
        /// Becomes true when BIProc handles a base-info reply. It gates the register, chip and
        /// monitoring commands in BtnDisplay and is cleared whenever either relay is seen off or
        /// register 01 reads 00.
        /// </summary>
        private bool m_bRelayOnFlag = false;
        /// <summary>
        /// Counts consecutive base-info replies whose register 01 is 00. Any other value resets it
        /// to zero.
        /// </summary>
        private int m_iBIFailCnt = 0;

        /// <summary>
        /// Ticks of timer_PKProc since the current operation started. StartProgress and EndProgress
        /// both set it back to zero.
        /// </summary>
        private int m_iProgessCnt = 0;
        /// <summary>
        /// Worker thread that runs m_RTH.DoWork. It is started in FormMainANSG08_Load and aborted
        /// when the form closes.
        /// </summary>
        private Thread m_RecvDataThread;
        private CRecvThread m_RTH;
        /// <summary>
        /// Progress window of the current operation. EndProgress replaces it with a modal fail
        /// window when the result is FAIL.
        /// </summary>
        private FormProgress m_FormProgress;
        /// <summary>
        /// Operation awaiting a reply; None means idle. Reply handlers, the watchdog and the chip
        /// ID Enter key all check this before acting.
        /// </summary>
        private ProgressMod m_ProgressMod = ProgressMod.None;

        /// <summary>
        /// Last graph window opened by MM_Graph_Click. MM_AverCntSet_Click updates only this
        /// window.
        /// </summary>
        private MDIPGraph m_MDIGraph;
        /// <summary>
        /// Last non-empty value of the selected cell in either grid, saved by SaveOldCellValue. It
        /// is restored when an edit leaves an invalid or empty value.
        /// </summary>
        private string m_oldCellValue = "";
        #endregion VARIABLE

        //---------------------------------------------------------------
        #region INITIALIZE
        public FormMainANSG08()
        {
            InitializeComponent();
            // Log output and the Log menu check both start from the shared CDefine.T_LogFlag, so
            // the menu shows the setting already in force when the form is built.
            CLog.OutFlag = CDefine.T_LogFlag;
            if (CDefine.T_LogFlag != CLog.OUTFLAG.None)
            {
                HM_Log.Checked = true;
            }
            HM_PerDataFilter.Checked = CDefineANSG08.T_PerDataFilter;

            // Index i of this list is ChkBox_Vali, the box for bit i. ChkBoxToSetVal,
            // DGV_RegToChkBox, SetValToChkBox and ChkBox_BitName_Set all rely on this order.
            m_CHBoxValList.Add(this.ChkBox_Val0);
            m_CHBoxValList.Add(this.ChkBox_Val1);
            m_CHBoxValList.Add(this.ChkBox_Val2);
            m_CHBoxValList.Add(this.ChkBox_Val3);
            m_CHBoxValList.Add(this.ChkBox_Val4);
            m_CHBoxValList.Add(this.ChkBox_Val5);
            m_CHBoxValList.Add(this.ChkBox_Val6);
            m_CHBoxValList.Add(this.ChkBox_Val7);

            // Index i is channel i in all three channel lists. Indexes 8 and 9 are the panels
            // labelled DM1 and DM2 in the designer.
            m_TP_TBList.Add(this.TBox_Per_Ch0);
            m_TP_TBList.Add(this.TBox_Per_Ch1);
            m_TP_TBList.Add(this.TBox_Per_Ch2);
            m_TP_TBList.Add(this.TBox_Per_Ch3);
            m_TP_TBList.Add(this.TBox_Per_Ch4);
            m_TP_TBList.Add(this.TBox_Per_Ch5);
            m_TP_TBList.Add(this.TBox_Per_Ch6);
            m_TP_TBList.Add(this.TBox_Per_Ch7);
            m_TP_TBList.Add(this.TBox_Per_Ch8);
            m_TP_TBList.Add(this.TBox_Per_Ch9);

            m_TP_LBList.Add(this.LB_Ch0);
            m_TP_LBList.Add(this.LB_Ch1);
            m_TP_LBList.Add(this.LB_Ch2);
            m_TP_LBList.Add(this.LB_Ch3);
            m_TP_LBList.Add(this.LB_Ch4);
            m_TP_LBList.Add(this.LB_Ch5);
            m_TP_LBList.Add(this.LB_Ch6);
            m_TP_LBList.Add(this.LB_Ch7);
            m_TP_LBList.Add(this.LB_Ch8);
            m_TP_LBList.Add(this.LB_Ch9);

            m_TP_PNList.Add(this.Panel_Ch0);
            m_TP_PNList.Add(this.Panel_Ch1);
            m_TP_PNList.Add(this.Panel_Ch2);
            m_TP_PNList.Add(this.Panel_Ch3);
            m_TP_PNList.Add(this.Panel_Ch4);
            m_TP_PNList.Add(this.Panel_Ch5);
            m_TP_PNList.Add(this.Panel_Ch6);
            m_TP_PNList.Add(this.Panel_Ch7);
            m_TP_PNList.Add(this.Panel_Ch8);
            m_TP_PNList.Add(this.Panel_Ch9);

            // Publishes this form's monitor data, its register set and the form itself through
            // CDefineANSG08 statics. Any other code using those statics then works on these same
            // instances.
            CDefineANSG08.T_MonitorData = m_MonitorData;
            CDefineANSG08.T_Register = m_Register;
            CDefineANSG08.T_frmMain = this;
            CDefine.Init();

            // DisplayOneRegister is installed as the readOneRegister delegate. It ends the pending
            // read as a success and patches both grids with the returned value.
            CDefineANSG08.readOneRegister = new CDefineANSG08.ReadOneRegisterDelegate(DisplayOneRegister);
        }

        private void FormMainANSG08_Load(object sender, EventArgs e)
        {
            // Starts the receive worker before the port can be opened, then spins until the thread
            // reports that it is alive.
            m_RTH = new CRecvThread();
            m_RecvDataThread = new Thread(new ThreadStart(m_RTH.DoWork));
            m_RecvDataThread.Start();
            while (m_RecvDataThread.IsAlive != true)
            {
            }

            this.Text = "ANSG Series UI " + CDefine.T_Version + " - ANSG08";
            // The port is still closed at this point, so BtnDisplay leaves every
            // connection-dependent command disabled.
            BtnDisplay();
            // InitDGV lays out the register addresses. The value cells stay empty until a register
            // read, board read or file load fills them.
            InitDGV();
            SetStatusLabel_ID();
            InitTouch();
            InitPercent();
            DisplayChipID();
            m_ProgressMod = ProgressMod.None;

            // Logins other than Admin lose the Help menu, the one-channel percent mode and the
            // single-register panel.
            if (CDefine.T_LoginID != CDefine.LOGIN_ID.Admin)
            {
                HelpMenu.Visible = false;
                MM_PercentOneChannel.Visible = false;
                pnlOneRegister.Visible = false;
            }
            // Must run only once. Each call for a non-admin login shrinks PN_Percent by another
            // channel panel's height.
            DisplayDM2();
        }

        private void FormMainANSG08_FormClosed(Object sender, FormClosedEventArgs e)
        {
            // Disconnects first, so the relays are switched off while the port is still open, and
            // only then stops the receive thread.
            FM_Disconnect_Click(sender, e);
            m_RecvDataThread.Abort();

            // Logout shows the login form again. Otherwise, a T_ICKind_Chg other than None reopens
            // the login form with its timer started, and a plain exit ends the application.
            if (m_bLogoutFlag)
            {
                CDefine.T_FormLogin.Show();
            }
            else
            {
                if (CDefine.T_ICKind_Chg != CDefine.ADIC.None)
                {
                    CDefine.T_FormLogin.Show();
                    CDefine.T_FormLogin.TimerSet(true);
                }
                else
                {
                    Application.Exit();
                }
            }
        }
        #endregion INITIALIZE

        //---------------------------------------------------------------
        #region FILE
        private void FM_Connect_Click(object sender, EventArgs e)
        {
            // FormPort sets CDefine.T_ComPort. Nothing is opened unless that dialog returns OK.
            FormPort frm = new FormPort();
            frm.ShowDialog(this);

            if (frm.DialogResult == DialogResult.OK)
            {
                try
                {
                    // Discards queued text, parsed packets and monitor data from any earlier
                    // session, so none of it is processed against the new connection.
                    CDefineANSG08.T_RecvDataQue.Clear();
                    CDefineANSG08.T_RPKQue.Clear();
                    CDefineANSG08.T_MonitorData.Clear();

                    serialPort.PortName = CDefine.T_ComPort;
                    // Open throws when the port cannot be opened, and the catch below reports it.
                    // The IsOpen check covers an open that returns without effect.
                    serialPort.Open();
                    if (serialPort.IsOpen == false)
                    {
                        MessageBox.Show("Can not open Com Port !!", "Connect", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        CLog.ERROUT("Com Port Open Fail !!");
                    }
                    else
                    {
                        // Status polling and packet processing run only while connected;
                        // DisconnectProc stops both timers again.
                        timer_HWStat.Enabled = true;
                        timer_PKProc.Enabled = true;
                        SetStatusLabel_Port();
                    }
                    BtnDisplay();
                }
                catch (Exception Err)
                {
                    MessageBox.Show(Err.ToString(), "Port open", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void FM_Disconnect_Click(object sender, EventArgs e)
        {
            DisconnectProc();
        }

        private void DisconnectProc()
        {
            // Both relays are turned off through ProcRelay before the port closes. That way the
            // relay-off packet, and the stop packets for any active monitoring mode, are sent
            // while writes can still succeed.
            RM_5V.Checked = false;
            RM_I2C.Checked = false;
            TBar_5V.Checked = false;
            TBar_I2C.Checked = false;
            ProcRelay();

            // Clears the EEPROM-load flag and repaints its indicator grey.
            CDefineANSG08.T_EEPRomLoad = false;
            DisplayEEPRomLoad();

            try
            {
                if (serialPort.IsOpen)
                {
                    serialPort.Close();
                }
                // Stops both timers and clears the port name, so the status bar shows no port.
                timer_HWStat.Enabled = false;
                timer_PKProc.Enabled = false;
                CDefine.T_ComPort = "";
                SetStatusLabel_Port();
            }
            catch (Exception Err)
            {
                // Close failures are only logged; BtnDisplay still runs afterwards and reflects
                // whatever IsOpen now reports.
                CLog.ERROUT("[FormMainANSG08][FM_Disconnect_Click()]");
                CLog.ERROUT(Err.ToString());
            }
            BtnDisplay();
        }

        private void FM_ICChg_Click(object sender, EventArgs e)
        {
            // On OK the form closes, and FormMainANSG08_FormClosed picks the next window based on
            // T_ICKind_Chg.
            FormICChange frm = new FormICChange();
            DialogResult rt = frm.ShowDialog();
            if (rt == DialogResult.OK)
            {
                Close();
            }
        }

        private void FM_Logout_Click(object sender, EventArgs e)
        {
            // The flag must be set before Close, because FormMainANSG08_FormClosed reads it.
            m_bLogoutFlag = true;
            Close();
        }

        private void FM_Exit_Click(object sender, EventArgs e)
        {
            m_bLogoutFlag = false;
            Close();
        }
        #endregion FILE

        //---------------------------------------------------------------
        #region RELAY
        private void RM_5V_Click(object sender, EventArgs e)
        {
            // Each relay has a menu item and a toolbar button that share one state. Each click
            // copies its own check into the twin, then ProcRelay sends both relays together.
            TBar_5V.Checked = RM_5V.Checked;
            ProcRelay();
        }

        private void TBar_5V_Click(object sender, EventArgs e)
        {
            RM_5V.Checked = TBar_5V.Checked;
            ProcRelay();
        }

        private void RM_I2C_Click(object sender, EventArgs e)
        {
            TBar_I2C.Checked = RM_I2C.Checked;
            ProcRelay();
        }

        private void TBar_I2C_Click(object sender, EventArgs e)
        {
            RM_I2C.Checked = TBar_I2C.Checked;
            ProcRelay();
        }

        private void RM_Clear_Click(object sender, EventArgs e)
        {
            // Turns both relays off in one packet. The EEPROM write, verify and clear handlers
            // call this before they start.
            RM_5V.Checked = false;
            RM_I2C.Checked = false;
            TBar_5V.Checked = false;
            TBar_I2C.Checked = false;
            ProcRelay();
        }

        private void RM_FWInfo_Click(object sender, EventArgs e)
        {
            // The PK_HW_F reply is shown in the status bar by timer_PKProc_Tick; no operation is
            // started for it.
            Send_FWInfo();
        }

        private void ProcRelay()
        {
            // If either relay is off, every active monitoring mode is unchecked and its stop
            // packet sent, percent modes before touch. The relay flag then stays false until
            // BIProc sets it again.
            if (TBar_5V.Checked == false || TBar_I2C.Checked == false)
            {
                if (TBar_Percent.Checked == true)
                {
                    MM_Percent.Checked = false;
                    TBar_Percent.Checked = false;
                    ProcTouchPercent(1);
                }
                if (MM_PercentOneChannel.Checked == true)
                {
                    MM_PercentOneChannel.Checked = false;
                    ProcTouchPercent(2);
                }
                if (TBar_Touch.Checked == true)
                {
                    MM_Touch.Checked = false;
                    TBar_Touch.Checked = false;
                    ProcTouchPercent(0);
                }
                m_bRelayOnFlag = false;
            }
            // Sent whether or not a relay changed, so the device always gets the current pair of
            // checks. Send_HWWrite also refreshes the buttons and requests a status read.
            Send_HWWrite();
        }
        #endregion RELAY

        //---------------------------------------------------------------
        #region REGISTER
        private void GM_FileOpen_Click(object sender, EventArgs e)
        {
            // Registers are loaded in openFileDialog_FileOk, which runs only when the user
            // confirms a file.
            openFileDialog.ShowDialog();
        }

        private void GM_FileSave_Click(object sender, EventArgs e)
        {
            saveFileDialog.ShowDialog();
        }

        private void GM_ChipIDChange_Click(object sender, EventArgs e)
        {
            ChipIDChage();
        }

        private void GM_ChipReset_Click(object sender, EventArgs e)
        {
            // The mode is set before the request is sent, so the reply handled on a later tick
            // finds the operation pending. The watchdog in timer_PKProc_Tick covers a missing
            // reply.
            StartProgress(ProgressMod.ICReset);
            string PKStr = CSPacketMake.MKPK_RI();
            if (SendData(PKStr) == false)
            {
                CLog.ERROUT("[Chip Reset Send Fail !!][" + PKStr + "]");
            }
        }

        private void GM_RegRead_Click(object sender, EventArgs e)
        {
            StartProgress(ProgressMod.I2CRead);
            // getReadStr supplies the register list. The PK_REG_R reply refreshes the grid through
            // DisplayDGV before the operation ends as a success.
            string PKStr = CSPacketMake.MKPK_RR(CDefineANSG08.T_Register.getReadStr());
            if (SendData(PKStr) == false)
            {
                CLog.ERROUT("[Register Read Send Fail !!][" + PKStr + "]");
            }
        }

        private void GM_RegWrite_Click(object sender, EventArgs e)
        {
            // CheckChipID copies the chip ID from the register set into the cache and the text box
            // before the write packet is built.
            CheckChipID();
            StartProgress(ProgressMod.I2CWrite);
            string PKStr = CSPacketMake.MKPK_RW(CDefineANSG08.T_Register.getWriteStr());
            if (SendData(PKStr) == false)
            {
                CLog.ERROUT("[Register Write Send Fail !!][" + PKStr + "]");
            }
        }

        private void GM_BoardRead_Click(object sender, EventArgs e)
        {
            // A PK_EEP_R reply with code S refreshes the grid from the register set; any other
            // code ends the read as failed.
            StartProgress(ProgressMod.MTPEEPRead);
            string PKStr = CSPacketMake.MKPK_ER();
            if (SendData(PKStr) == false)
            {
                CLog.ERROUT("[EEPRom Read Send Fail !!][" + PKStr + "]");
            }
        }

        private void GM_BoardWrite_Click(object sender, EventArgs e)
        {
            StartProgress(ProgressMod.MTPEEPWrite);
            // Sends the same payload string that GM_EEPRomWrite_Click uses, wrapped in an EW
            // packet instead of MW.
            string PKStr = CSPacketMake.MKPK_EW(CDefineANSG08.T_Register.getWriteStr_ICEEPRom());
            if (SendData(PKStr) == false)
            {
                CLog.ERROUT("[MTP EEPRom Write Send Fail !!][" + PKStr + "]");
            }
        }

        private void GM_EEPRomWrite_Click(object sender, EventArgs e)
        {
            CheckChipID();
            // Both relays are switched off first, which also stops monitoring and clears the relay
            // flag. Register and monitoring commands therefore stay disabled afterwards until the
            // relays are switched on and base info is read again.
            RM_Clear_Click(sender, e);
            StartProgress(ProgressMod.ICEEPWrite);
            string PKStr = CSPacketMake.MKPK_MW(CDefineANSG08.T_Register.getWriteStr_ICEEPRom());
            if (SendData(PKStr) == false)
            {
                CLog.ERROUT("[IC EEPRom Write Send Fail !!][" + PKStr + "]");
            }
        }

        private void GM_EEPRomVerify_Click(object sender, EventArgs e)
        {
            // As with the write, the relays go off before the verify packet is sent. The verify
            // carries the same payload as the IC EEPROM write.
            RM_Clear_Click(sender, e);
            StartProgress(ProgressMod.ICEEPVerify);
            string PKStr = CSPacketMake.MKPK_MV(CDefineANSG08.T_Register.getWriteStr_ICEEPRom());
            if (SendData(PKStr) == false)
            {
                CLog.ERROUT("[IC EEPRom Verify Send Fail !!][" + PKStr + "]");
            }
        }

        private void GM_EEPRomClear_Click(object sender, EventArgs e)
        {
            // Clear also drops the relays. Unlike write and verify, its EndProgress path requests
            // base info again.
            RM_Clear_Click(sender, e);
            StartProgress(ProgressMod.ICEEPClear);
            string PKStr = CSPacketMake.MKPK_MC();
            if (SendData(PKStr) == false)
            {
                CLog.ERROUT("[IC EEPRom Clear Send Fail !!][" + PKStr + "]");
            }
        }

        private void GM_RegisterDebug_Click(object sender, EventArgs e)
        {
            // Both branches rebuild the grid, and InitDGV blanks every value cell. Values reappear
            // only when DisplayDGV runs again after a read or file load.
            if (GM_RegisterDebug.Checked == true)
            {
                CDefineANSG08.T_RegDebug = true;
                InitDGV();
            }
            else
            {
                CDefineANSG08.T_RegDebug = false;
                InitDGV();
            }
        }
        #endregion REGISTER

        //---------------------------------------------------------------
        #region MONITORING
        private void MM_Touch_Click(object sender, EventArgs e)
        {
            // Turning touch off also turns off whichever percent mode is on and sends its stop
            // packet first. Percent data is only displayed while touch is on. The touch packet
            // follows last.
            TBar_Touch.Checked = MM_Touch.Checked;
            if (MM_Touch.Checked == false && TBar_Percent.Checked == true)
            {
                TBar_Percent.Checked = false;
                MM_Percent.Checked = false;
                ProcTouchPercent(1);
            }
            if (MM_Touch.Checked == false && MM_PercentOneChannel.Checked == true)
            {
                MM_PercentOneChannel.Checked = false;
                ProcTouchPercent(2);
            }
            ProcTouchPercent(0);
        }

        private void TBar_Touch_Click(object sender, EventArgs e)
        {
            // Toolbar twin of MM_Touch_Click, sending the stop packets in the same order.
            MM_Touch.Checked = TBar_Touch.Checked;
            if (TBar_Touch.Checked == false && TBar_Percent.Checked == true)
            {
                TBar_Percent.Checked = false;
                MM_Percent.Checked = false;
                ProcTouchPercent(1);
            }
            if (MM_Touch.Checked == false && MM_PercentOneChannel.Checked == true)
            {
                MM_PercentOneChannel.Checked = false;
                ProcTouchPercent(2);
            }
            ProcTouchPercent(0);
        }

        private void MM_Percent_Click(object sender, EventArgs e)
        {
            // Percent cannot run without touch. Touch is switched on and its start packet sent
            // before the percent packet, so turning percent on from idle sends touch-start and
            // then percent-start.
            if (MM_Percent.Checked == true && TBar_Touch.Checked == false)
            {
                TBar_Touch.Checked = true;
                MM_Touch.Checked = true;
                ProcTouchPercent(0);
            }
            TBar_Percent.Checked = MM_Percent.Checked;
            ProcTouchPercent(1);
        }

        private void TBar_Percent_Click(object sender, EventArgs e)
        {
            if (TBar_Percent.Checked == true && TBar_Touch.Checked == false)
            {
                TBar_Touch.Checked = true;
                MM_Touch.Checked = true;
                ProcTouchPercent(0);
            }
            MM_Percent.Checked = TBar_Percent.Checked;
            ProcTouchPercent(1);
        }

        private void MM_PercentOneChannel_Click(object sender, EventArgs e)
        {
            // This menu item toggles its own check and has no toolbar twin, so only touch is
            // synced before ProcTouchPercent(2).
            if (MM_PercentOneChannel.Checked == true && TBar_Touch.Checked == false)
            {
                TBar_Touch.Checked = true;
                MM_Touch.Checked = true;
                ProcTouchPercent(0);
            }
            ProcTouchPercent(2);
        }

        private void MM_Graph_Click(object sender, EventArgs e)
        {
            // Each click opens a new graph window; m_MDIGraph keeps only the latest one.
            m_MDIGraph = new MDIPGraph();
            m_MDIGraph.Show();
        }
        
        private void ProcTouchPercent(int flag) // flag: 0-Touch, 1-Percent, 2-PercentOneChannel
        {
            // Each flag sends the start or stop packet for its mode, taken from the current check
            // state, and then resets that mode's display to idle.
            if (flag == 0)
            {
                Send_Touch();
                InitTouch();
            }
            else if (flag == 1)
            {
                Send_Percent();
                InitPercent();
            }
            else if (flag == 2)
            {
                Send_PercentOneChannel();
                InitPercent();
            }

            // The display mode is derived from all three checks after the change. Touch alone
            // gives Touch, touch with either percent mode gives ALL, and anything else gives None,
            // including percent without touch.
            if (TBar_Touch.Checked == true && TBar_Percent.Checked == false && MM_PercentOneChannel.Checked == false)
            {
                CDefineANSG08.T_MDDisplay = CDefineANSG08.MDDisplay.Touch;
            }
            else if (TBar_Touch.Checked == true && (TBar_Percent.Checked == true || MM_PercentOneChannel.Checked == true))
            {
                CDefineANSG08.T_MDDisplay = CDefineANSG08.MDDisplay.ALL;
            }
            else
            {
                CDefineANSG08.T_MDDisplay = CDefineANSG08.MDDisplay.None;
            }

            // Stored data of a stopped mode is cleared so stale values are not redrawn. Percent
            // data is kept while either percent mode is still on.
            if (TBar_Touch.Checked == false)
            {
                CDefineANSG08.T_MonitorData.ClearTouch();
            }
            if (TBar_Percent.Checked == false && MM_PercentOneChannel.Checked == false)
            {
                CDefineANSG08.T_MonitorData.ClearPercent();
            }
        }
        
        private void MM_AverCntSet_Click(object sender, EventArgs e)
        {
            // On OK the new T_AverageCnt is passed to the last graph window as its timer setting.
            // Without a graph window, nothing else changes here.
            FormAverageCntSet frm = new FormAverageCntSet();
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                if (m_MDIGraph != null)
                {
                    if (m_MDIGraph.Enabled == true)
                    {
                        m_MDIGraph.SetTimerInterval(CDefineANSG08.T_AverageCnt);
                    }
                }
            }
        }
        #endregion MONITORING

        //---------------------------------------------------------------
        #region  HELP
        private void HM_Log_Click(object sender, EventArgs e)
        {
            // The menu switches between ALL and None only. The shared flag and CLog are updated
            // together, so later sessions see the same setting.
            if (HM_Log.Checked == true)
            {
                CDefine.T_LogFlag = CLog.OUTFLAG.ALL;
            }
            else
            {
                CDefine.T_LogFlag = CLog.OUTFLAG.None;
            }
            CLog.OutFlag = CDefine.T_LogFlag;
        }

        private void HM_PerDataFilter_Click(object sender, EventArgs e)
        {
            // Copies the check state straight into the shared filter flag; nothing here reapplies
            // it to data already shown.
            CDefineANSG08.T_PerDataFilter = HM_PerDataFilter.Checked;
        }
        #endregion HELP

        //---------------------------------------------------------------
        #region BUTTON
        private void BtnDisplay()
        {
            // Recomputes every menu and toolbar state from three inputs: whether the port is open,
            // m_bRelayOnFlag and the login role. It runs after any of these changes, and
            // EndProgress calls it to undo BtnDisplay_AllDisable.
            BtnDisplay_File();
            BtnDisplay_Relay();
            BtnDisplay_Register();
            BtnDisplay_Monitoring();
            DisplayEEPRomLoad();

            // DEVELOP MODE
            if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
            {
                // Admin sees the single-register panel, enabled only while the relay flag is set.
                pnlOneRegister.Visible = true;
                if (m_bRelayOnFlag == true)
                {
                    pnlOneRegister.Enabled = true;
                }
                else
                {
                    pnlOneRegister.Enabled = false;
                }
            }
            else
            {
                pnlOneRegister.Visible = false;
            }
        }

        private void BtnDisplay_File()
        {
            // Logout and Exit stay enabled in both states; only Connect and Disconnect swap.
            if (serialPort.IsOpen)
            {
                FM_Connect.Enabled = false;
                FM_Disconnect.Enabled = true;
                FM_Logout.Enabled = true;
                FM_Exit.Enabled = true;

                TBar_Connect.Enabled = false;
                TBar_Disconnect.Enabled = true;
            }
            else
            {
                FM_Connect.Enabled = true;
                FM_Disconnect.Enabled = false;
                FM_Logout.Enabled = true;
                FM_Exit.Enabled = true;

                TBar_Disconnect.Enabled = false;
                TBar_Connect.Enabled = true;
            }
        }

        private void BtnDisplay_Relay()
        {
            // Relay commands and firmware info need only an open port, not the relay flag.
            if (serialPort.IsOpen)
            {
                RM_5V.Enabled = true;
                RM_I2C.Enabled = true;
                RM_Clear.Enabled = true;
                RM_FWInfo.Enabled = true;

                TBar_5V.Enabled = true;
                TBar_I2C.Enabled = true;
                TBar_Clear.Enabled = true;
            }
            else
            {
                RM_5V.Enabled = false;
                RM_I2C.Enabled = false;
                RM_Clear.Enabled = false;
                RM_FWInfo.Enabled = false;

                TBar_5V.Enabled = false;
                TBar_I2C.Enabled = false;
                TBar_Clear.Enabled = false;
            }
        }

        private void BtnDisplay_Register()
        {
            // File open and save work on the local register set, so they stay enabled without a
            // device.
            GM_FileOpen.Enabled = true;
            GM_FileSave.Enabled = true;
            TBar_FileOpen.Enabled = true;
            TBar_FileSave.Enabled = true;
            // Chip ID change and chip reset require the relay flag, which a handled base-info
            // reply sets.
            if (m_bRelayOnFlag == true)
            {
                GM_ChipIDChange.Enabled = true;
                GM_ChipReset.Enabled = true;
            }
            else
            {
                GM_ChipIDChange.Enabled = false;
                GM_ChipReset.Enabled = false;
            }
            // Engineer and the None role get the same register menus as Admin.
            if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin || CDefine.T_LoginID == CDefine.LOGIN_ID.None || CDefine.T_LoginID == CDefine.LOGIN_ID.Engineer)
            {
                BtnDisplay_Register_Engineer();
            }
            else if (CDefine.T_LoginID == CDefine.LOGIN_ID.Test)
            {
                BtnDisplay_Register_Test();
            }
            else if (CDefine.T_LoginID == CDefine.LOGIN_ID.Work)
            {
                BtnDisplay_Register_Work();
            }

            // DEVELOP MODE
            if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
            {
                // The register-debug toggle is shown only to Admin, and it also needs an open
                // port.
                GM_RegisterDebug.Visible = true;
                toolStripMenuItem2.Visible = true;
                if (serialPort.IsOpen == true)
                {
                    GM_RegisterDebug.Enabled = true;
                }
                else
                {
                    GM_RegisterDebug.Enabled = false;
                }
            }
            else
            {
                GM_RegisterDebug.Visible = false;
                toolStripMenuItem2.Visible = false;
            }
        }

        private void BtnDisplay_Register_Engineer()
        {
            // Register and board read/write follow the relay flag. EEPROM write, verify and clear
            // only need an open port, and they switch the relays off themselves before sending.
            if (m_bRelayOnFlag == true)
            {
                GM_RegRead.Enabled = true;
                GM_RegWrite.Enabled = true;
                GM_BoardRead.Enabled = true;
                GM_BoardWrite.Enabled = true;
                TBar_RegRead.Enabled = true;
                TBar_RegWrite.Enabled = true;
                TBar_BoardRead.Enabled = true;
                TBar_BoardWrite.Enabled = true;
            }
            else
            {
                GM_RegRead.Enabled = false;
                GM_RegWrite.Enabled = false;
                GM_BoardRead.Enabled = false;
                GM_BoardWrite.Enabled = false;
                TBar_RegRead.Enabled = false;
                TBar_RegWrite.Enabled = false;
                TBar_BoardRead.Enabled = false;
                TBar_BoardWrite.Enabled = false;
            }
            if (serialPort.IsOpen)
            {
                GM_EEPRomWrite.Enabled = true;
                GM_EEPRomVerify.Enabled = true;
                GM_EEPRomClear.Enabled = true;
                TBar_EEPRomWrite.Enabled = true;
                TBar_EEPRomVerify.Enabled = true;
            }
            else
            {
                GM_EEPRomWrite.Enabled = false;
                GM_EEPRomVerify.Enabled = false;
                GM_EEPRomClear.Enabled = false;
                TBar_EEPRomWrite.Enabled = false;
                TBar_EEPRomVerify.Enabled = false;
            }
        }

        private void BtnDisplay_Register_Test()
        {
            // The Test role never gets board read or write. Register access follows the relay flag
            // and EEPROM commands follow the open port, as for Engineer.
            GM_BoardRead.Enabled = false;
            GM_BoardWrite.Enabled = false;
            TBar_BoardRead.Enabled = false;
            TBar_BoardWrite.Enabled = false;
            if (m_bRelayOnFlag == true)
            {
                GM_RegRead.Enabled = true;
                GM_RegWrite.Enabled = true;
                TBar_RegRead.Enabled = true;
                TBar_RegWrite.Enabled = true;
            }
            else
            {
                GM_RegRead.Enabled = false;
                GM_RegWrite.Enabled = false;
                TBar_RegRead.Enabled = false;
                TBar_RegWrite.Enabled = false;
            }
            if (serialPort.IsOpen)
            {
                GM_EEPRomWrite.Enabled = true;
                GM_EEPRomVerify.Enabled = true;
                GM_EEPRomClear.Enabled = true;
                TBar_EEPRomWrite.Enabled = true;
                TBar_EEPRomVerify.Enabled = true;
            }
            else
            {
                GM_EEPRomWrite.Enabled = false;
                GM_EEPRomVerify.Enabled = false;
                GM_EEPRomClear.Enabled = false;
                TBar_EEPRomWrite.Enabled = false;
                TBar_EEPRomVerify.Enabled = false;
            }
        }

        private void BtnDisplay_Register_Work()
        {
            // The Work role gets no register, board or EEPROM command, whatever the port or relay
            // state.
            GM_RegRead.Enabled = false;
            GM_RegWrite.Enabled = false;
            GM_BoardRead.Enabled = false;
            GM_BoardWrite.Enabled = false;
            GM_EEPRomWrite.Enabled = false;
            GM_EEPRomVerify.Enabled = false;
            GM_EEPRomClear.Enabled = false;
            TBar_BoardRead.Enabled = false;
            TBar_BoardWrite.Enabled = false;
            TBar_RegRead.Enabled = false;
            TBar_RegWrite.Enabled = false;
            TBar_EEPRomWrite.Enabled = false;
            TBar_EEPRomVerify.Enabled = false;
        }

        private void BtnDisplay_Monitoring()
        {
            // Monitoring modes, the average-count setting and the single-register panel all need
            // the relay flag.
            if (m_bRelayOnFlag == true)
            {
                MM_Percent.Enabled = true;
                MM_Touch.Enabled = true;
                TBar_Percent.Enabled = true;
                TBar_Touch.Enabled = true;
                MM_PercentOneChannel.Enabled = true;
                MM_AverCntSet.Enabled = true;
                pnlOneRegister.Enabled = true;
            }
            else
            {
                // Without the flag, all monitoring checks are dropped and both the local display
                // and the stored data are reset. No stop packets are sent from here.
                MM_Percent.Checked = false;
                MM_Touch.Checked = false;
                TBar_Percent.Checked = false;
                TBar_Touch.Checked = false;
                MM_PercentOneChannel.Checked = false;
                InitTouch();
                InitPercent();
                if (TBar_Touch.Checked == false)
                {
                    CDefineANSG08.T_MonitorData.ClearTouch();
                }
                if (TBar_Percent.Checked == false && MM_PercentOneChannel.Checked == false)
                {
                    CDefineANSG08.T_MonitorData.ClearPercent();
                }

                MM_Percent.Enabled = false;
                MM_Touch.Enabled = false;
                TBar_Percent.Enabled = false;
                TBar_Touch.Enabled = false;
                MM_PercentOneChannel.Enabled = false;
                MM_AverCntSet.Enabled = false;
                pnlOneRegister.Enabled = false;
            }
            // Graph needs touch plus a percent mode and is offered to Admin and None. Test and
            // Work never get it. For Engineer neither branch runs, so the graph items keep their
            // previous Enabled state.
            if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin || CDefine.T_LoginID == CDefine.LOGIN_ID.None)
            {
                if (TBar_Touch.Checked == true && (TBar_Percent.Checked == true || MM_PercentOneChannel.Checked == true))
                {
                    MM_Graph.Enabled = true;
                    TBar_Graph.Enabled = true;
                }
                else
                {
                    MM_Graph.Enabled = false;
                    TBar_Graph.Enabled = false;
                }
            }
            else if (CDefine.T_LoginID == CDefine.LOGIN_ID.Test || CDefine.T_LoginID == CDefine.LOGIN_ID.Work)
            {
                MM_Graph.Enabled = false;
                TBar_Graph.Enabled = false;
            }
        }

        private void BtnDisplay_AllDisable()
        {
            // Locks the UI while an operation is pending; StartProgress calls it, and EndProgress
            // restores the states through BtnDisplay. Firmware info and the register-debug toggle
            // are left as they were.
            FM_Connect.Enabled = false;
            FM_Disconnect.Enabled = false;
            FM_Logout.Enabled = false;
            FM_Exit.Enabled = false;
            TBar_Connect.Enabled = false;
            TBar_Disconnect.Enabled = false;
            RM_5V.Enabled = false;
            RM_I2C.Enabled = false;
            RM_Clear.Enabled = false;
            TBar_5V.Enabled = false;
            TBar_I2C.Enabled = false;
            TBar_Clear.Enabled = false;
            GM_FileOpen.Enabled = false;
            GM_FileSave.Enabled = false;
            TBar_FileOpen.Enabled = false;
            TBar_FileSave.Enabled = false;
            GM_ChipIDChange.Enabled = false;
            GM_ChipReset.Enabled = false;
            GM_RegRead.Enabled = false;
            GM_RegWrite.Enabled = false;
            GM_BoardRead.Enabled = false;
            GM_BoardWrite.Enabled = false;
            GM_EEPRomWrite.Enabled = false;
            GM_EEPRomVerify.Enabled = false;
            GM_EEPRomClear.Enabled = false;
            TBar_BoardRead.Enabled = false;
            TBar_BoardWrite.Enabled = false;
            TBar_RegRead.Enabled = false;
            TBar_RegWrite.Enabled = false;
            TBar_EEPRomWrite.Enabled = false;
            TBar_EEPRomVerify.Enabled = false;
            MM_Percent.Enabled = false;
            MM_Touch.Enabled = false;
            TBar_Percent.Enabled = false;
            TBar_Touch.Enabled = false;
            MM_PercentOneChannel.Enabled = false;
            MM_Graph.Enabled = false;
            TBar_Graph.Enabled = false;
            pnlOneRegister.Enabled = false;
        }
        #endregion BUTTON

        //---------------------------------------------------------------
        #region SERIAL PORT / PACKET DATA
        private void serialPort_DataReceived(Object sender, SerialDataReceivedEventArgs e)
        {
            // Reads every buffered byte and queues it as one string, decoded with the system
            // default encoding. A chunk may hold part of a packet or several packets, so each
            // queued string is a fragment, not a whole packet. On .NET this handler runs on a port
            // thread, not the UI thread.
            if (serialPort.BytesToRead > 0)
            {
                int cnt = serialPort.BytesToRead;
                byte[] data = new byte[cnt];
                serialPort.Read(data, 0, cnt);
                String dataStr = Encoding.Default.GetString(data);
                CDefineANSG08.T_RecvDataQue.Enqueue(dataStr);
            }
        }

        public Boolean SendData(String PKStr)
        {
            // With the port closed, this returns false without touching the progress state;
            // callers only log that.
            if (serialPort.IsOpen == false)
            {
                return false;
            }
            try
            {
                serialPort.Write(PKStr);
                // HR status requests go out once per second, so they are left out of the send log.
                if (PKStr.Contains("HR") == false)
                {
                    CLog.LOGOUT("[SEND][" + PKStr + "]");
                }
            }
            catch (Exception Err)
            {
                CLog.ERROUT("[FormMainANSG08][SendData()][Write Data:" + PKStr + "]");
                CLog.ERROUT(Err.ToString());
                // A write failure during an operation ends it as failed at once. A caller that
                // also calls EndProgress on a false return then hits the idle guard there, so
                // nothing runs twice.
                if (m_ProgressMod != ProgressMod.None)
                {
                    EndProgress(Result.FAIL);
                }
                return false;
            }

            return true;
        }

        private void Send_HWRead()
        {
            String PKStr = CSPacketMake.MKPK_HR();
            if (SendData(PKStr) == false)
            {
                CLog.ERROUT("[Packet Send Fail] [Hardware status read packet]");
            }
        }

        private void Send_BInfo()
        {
            String PKStr = CSPacketMake.MKPK_RA();
            if (SendData(PKStr) == false)
            {
                CLog.ERROUT("[Packet Send Fail] [Base Info packet]");
            }
        }

        private void Send_HWWrite()
        {
            // Builds a four-letter flag string: a fixed D, the 5V relay, the I2C relay and another
            // fixed D, with E for on and D for off. Both relays on gives DEED, and only 5V on
            // gives DEDD.
            String BitStr = "D";

            if (TBar_5V.Checked == true)
            {
                BitStr += "E";
            }
            else
            {
                BitStr += "D";
            }
            if (TBar_I2C.Checked == true)
            {
                BitStr += "E";
            }
            else
            {
                BitStr += "D";
            }
            BitStr += "D";
            String PKStr = CSPacketMake.MKPK_HW(BitStr);
            if (SendData(PKStr) == false)
            {
                CLog.ERROUT("[Packet Send Fail] [Hardware Status packet]");
            }
            // Buttons are refreshed right after the write, and a status read follows so HWProc can
            // update the checks from the relay state the device reports.
            BtnDisplay();
            Send_HWRead();
        }

        private void Send_FWInfo()
        {
            String PKStr = CSPacketMake.MKPK_HF();

            if (SendData(PKStr) == false)
            {
                CLog.ERROUT("[Packet Send Fail] [Firmware Infomation]");
            }
        }

        private void Send_Touch()
        {
            // The touch packet carries the toolbar check as start or stop, so callers must update
            // that check before calling this.
            String PKStr = CSPacketMake.MKPK_RT(TBar_Touch.Checked);

            if (SendData(PKStr) == false)
            {
                CLog.ERROUT("[Packet Send Fail] [Touch packet"
                    + ((TBar_Touch.Checked == true) ? "START" : "END") + "]");
            }
        }

        private void Send_Percent()
        {
            String PKStr = CSPacketMake.MKPK_RP(TBar_Percent.Checked);

            if (SendData(PKStr) == false)
            {
                CLog.ERROUT("[Packet Send Fail] [Percent packet"
                    + ((TBar_Percent.Checked == true) ? "START" : "END") + "]");
            }
        }

        private void Send_PercentOneChannel()
        {
            // The one-channel mode has no toolbar button, so its start or stop comes from the menu
            // item's check.
            String PKStr = CSPacketMake.MKPK_RO(MM_PercentOneChannel.Checked);

            if (SendData(PKStr) == false)
            {
                CLog.ERROUT("[Packet Send Fail] [Percent One Channel packet"
                    + ((MM_PercentOneChannel.Checked == true) ? "START" : "END") + "]");
            }
        }

        private void timer_HWStat_Tick(Object sender, EventArgs e)
        {
            // The timer is disabled while the tick runs and re-enabled at the end. At 1000 ms per
            // tick, the 10 set by SetStatusLabel clears the status text after about ten seconds.
            timer_HWStat.Enabled = false;
            Send_HWRead();

            if (m_iStatusLabelDisTime > 0)
            {
                m_iStatusLabelDisTime--;
                if (m_iStatusLabelDisTime == 0)
                {
                    StatusLabel.Text = "";
                }
            }
            timer_HWStat.Enabled = true;
        }

        private void timer_PKProc_Tick(object sender, EventArgs e)
        {
            // Disabled during processing because EndProgress can open a modal fail window. That
            // window's message loop would otherwise run this handler again in the middle of the
            // packet loop.
            timer_PKProc.Enabled = false;
            // Mono never raises SerialPort.DataReceived, so there the port is read here (on .NET the event does it).
            if (Type.GetType("Mono.Runtime") != null && serialPort.IsOpen) serialPort_DataReceived(serialPort, null);
            // 수신 데이터 패킷 처리
            while (CDefineANSG08.T_RPKQue.Count > 0)
            {
                // Packets are handled in arrival order, and every queued packet is processed
                // within one tick.
                CRPacket RPK = CDefineANSG08.T_RPKQue.Dequeue();
                switch (RPK.Kind)
                {
                    // A register read reply refreshes the grid from the register set, then ends
                    // the read as a success without checking a result code.
                    case CRPacket.PKKind.PK_REG_R:
                        DisplayDGV();
                        EndProgress(Result.SUCC);
                        break;

                    case CRPacket.PKKind.PK_REG_W:
                        // Write replies carry S for success; any other code ends the operation as
                        // failed.
                        if (RPK.Succ == "S")
                        {
                            EndProgress(Result.SUCC);
                        }
                        else
                        {
                            EndProgress(Result.FAIL);
                        }
                        break;

                    // BIProc sets the relay flag, and clears it again for a register 01 value of 00.
                    case CRPacket.PKKind.PK_REG_A:
                        BIProc(RPK);
                        break;

                    // PK_REG_I and PK_REG_H end whichever operation is pending as a success;
                    // neither checks a result code or the pending mode.
                    case CRPacket.PKKind.PK_REG_I:
                        EndProgress(Result.SUCC);
                        break;

                    case CRPacket.PKKind.PK_REG_H:
                        EndProgress(Result.SUCC);
                        break;

                    case CRPacket.PKKind.PK_HW_R:
                        // Hardware status is ignored while an operation is pending. HWProc calls
                        // BtnDisplay, which would otherwise re-enable buttons that StartProgress
                        // locked.
                        if (m_ProgressMod == ProgressMod.None)
                        {
                            HWProc(RPK);
                        }
                        break;

                    case CRPacket.PKKind.PK_EEP_R:
                        // A board read with code S refreshes the grid before succeeding; a failure
                        // leaves the grid unchanged.
                        if (RPK.Succ == "S")
                        {
                            DisplayDGV();
                            EndProgress(Result.SUCC);
                        }
                        else
                        {
                            EndProgress(Result.FAIL);
                        }
                        break;

                    case CRPacket.PKKind.PK_EEP_W:
                        if (RPK.Succ == "S")
                        {
                            EndProgress(Result.SUCC);
                        }
                        else
                        {
                            EndProgress(Result.FAIL);
                        }
                        break;

                    // IC EEPROM write, verify and clear share one rule: S ends the operation as a
                    // success and anything else as a failure.
                    case CRPacket.PKKind.PK_MTP_W:
                    case CRPacket.PKKind.PK_MTP_V:
                    case CRPacket.PKKind.PK_MTP_C:
                        if (RPK.Succ == "S")
                        {
                            EndProgress(Result.SUCC);
                        }
                        else
                        {
                            EndProgress(Result.FAIL);
                        }
                        break;

                    case CRPacket.PKKind.PK_HW_F:
                        // Shows the target IC, version and build date in the status bar for about
                        // ten seconds. It is not treated as an operation reply.
                        String FWStr = String.Format("[{0} : {1} : {2}]", RPK.FWTargetIC, RPK.FWVersion, RPK.FWMakeDate);
                        SetStatusLabel(FWStr, false);
                        break;
                }
            }
            // Redrawn on every tick, about every 10 ms, whether or not a packet arrived.
            DisplayTouchPercent();

            // While both relays are checked but the flag is still false, a base-info request goes
            // out on every tick until BIProc sets the flag.
            if (TBar_5V.Checked == true && TBar_I2C.Checked == true)
            {
                if (m_bRelayOnFlag == false)
                {
                    Send_BInfo();
                }
            }

            // Watchdog for a pending operation: the counter grows by one per tick and is reset by
            // StartProgress and EndProgress. At the designer's 10 ms interval, 300 ticks is
            // roughly three seconds without a reply before the operation ends as failed and the
            // connection is dropped.
            if (m_ProgressMod != ProgressMod.None)
            {
                m_iProgessCnt = m_iProgessCnt + 1;
                if (m_iProgessCnt > C_Progess_Delay_Cnt)
                {
                    EndProgress(Result.FAIL);
                    DisconnectProc();
                }
            }

            timer_PKProc.Enabled = true;
        }

        private void HWProc(CRPacket RPK)
        {
            // The relay state reported by the device overwrites both the menu and the toolbar
            // checks. This path can clear m_bRelayOnFlag but never set it; only BIProc sets it.
            RM_5V.Checked = RPK.H5V;
            RM_I2C.Checked = RPK.HI2C;
            TBar_5V.Checked = RPK.H5V;
            TBar_I2C.Checked = RPK.HI2C;

            if (TBar_5V.Checked == false || TBar_I2C.Checked == false)
            {
                m_bRelayOnFlag = false;
            }
            BtnDisplay();
        }

        private void BIProc(CRPacket RPK)
        {
            // RegData holds RCount entries of four hex characters each, two for the address and
            // two for the value. With RCount 2 and RegData 01FF5D01, the loop reads 01 = FF and
            // then 5D = 01.
            int RCount = RPK.RCount;
            String RData = RPK.RegData;

            // Set before parsing; a 00 value in register 01 clears it again further down.
            m_bRelayOnFlag = true;

            for (int i = 0; i < RCount; i++)
            {
                string RName = RData.Substring(i * 4, 2);
                string RValue = RData.Substring(i * 4 + 2, 2);
                int lvalue;

                switch (RName)
                {
                    // Register 01 sets the channel enables. A value of 00 counts as a failed base
                    // info and is retried until more than C_BaseInfo_Fail_MaxCnt failures in a
                    // row, then the connection is dropped. Any other value resets the count.
                    case "01":
                        CDefineANSG08.T_MonitorData.SetChEnable(RValue);
                        if (RValue == "00")
                        {
                            m_bRelayOnFlag = false;
                            m_iBIFailCnt = m_iBIFailCnt + 1;
                            if (m_iBIFailCnt > C_BaseInfo_Fail_MaxCnt)
                            {
                                DisconnectProc();
                            }
                            else
                            {
                                Send_BInfo();
                            }
                        }
                        else
                        {
                            m_iBIFailCnt = 0;
                        }
                        break;

                    case "1A":
                        // DM2 Channel Enable Info.
                        CDefineANSG08.T_MonitorData.SetChEnableDM2(RValue);
                        break;

                    case "47":
                        // 데이터 센싱 루프 값
                        CDefineANSG08.T_SenseLoop = Convert.ToInt16(RValue, 16);
                        break;

                    case "5D":
                        // Only bit 0 of register 5D is used: 1 clears T_EEPRomLoad and 0 sets it.
                        // A value of 01 gives 1, so no load indicator. FE gives 0, which lights
                        // the indicator while the relay flag is also set.
                        lvalue = Convert.ToInt16(RValue, 16) & 0x1;
                        if (lvalue == 1)
                        {
                            CDefineANSG08.T_EEPRomLoad = false;
                        }
                        else
                        {
                            CDefineANSG08.T_EEPRomLoad = true;
                        }
                        DisplayEEPRomLoad();

                        break;
                }
            }
        }
        #endregion SERIAL PORT

        //---------------------------------------------------------------
        #region STATUS
        /// <summary>
        /// 상태바에 표시
        /// </summary>
        public void SetStatusLabel(String statStr, Boolean ErrFlag)
        {
            // Each message stays for C_StatusLableDisplayTime ticks of timer_HWStat, and a newer
            // message restarts that count. Errors are shown in dark red.
            m_iStatusLabelDisTime = C_StatusLableDisplayTime;
            if (ErrFlag == true)
            {
                StatusLabel.ForeColor = Color.DarkRed;
            }
            else
            {
                StatusLabel.ForeColor = SystemColors.ControlText;
            }
            StatusLabel.Text = statStr;
        }

        /// <summary>
        /// 상태바에 ID부분 표시
        /// </summary>
        public void SetStatusLabel_ID()
        {
            StatusLabel_ID.Text = CDefine.T_LoginID.ToString();
        }

        private void SetStatusLabel_Port()
        {
            StatusLabel_Port.Text = CDefine.T_ComPort;
        }
        #endregion STATUS

        //---------------------------------------------------------------
        #region DataGridView Control
        private void InitDGV()
        {
            int col = 0;
            int row = 0;

            // Blanks all 27 × 8 cells before filling them, so nothing from an earlier layout
            // remains when the debug filter changes.
            dgvRegisters.RowCount = DGV_REG_ROW_CNT;
            for (int i = 0; i < DGV_REG_ROW_CNT; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    dgvRegisters.Rows[i].Cells[j].Value = "";
                }
            }
            // Admin sees every register, other roles only those with IsComEN set. For Admin,
            // registers marked IsRegDebug appear only while T_RegDebug is on. Each accepted
            // register takes the next row, and after 27 rows the next Addr/Value pair starts, so
            // the 28th register lands in row 0 of column 2.
            for (int i = 0; i < CRegister.C_REG_CNT; i++)
            {
                CRegData rd = CDefineANSG08.T_Register.getData(CRegister.C_REG_ADDR[i]);

                if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin || rd.IsComEN == true)
                {
                    if (CDefine.T_LoginID != CDefine.LOGIN_ID.Admin
                        || rd.IsRegDebug == false
                        || CDefineANSG08.T_RegDebug == true)
                    {
                        dgvRegisters.Rows[row].Cells[col].Value = CRegister.C_REG_ADDR[i];
                        dgvRegisters.Rows[row].Cells[col + 1].Value = "";
                        row++;

                        if (row == dgvRegisters.RowCount)
                        {
                            col += 2;
                            row = 0;
                        }
                    }
                }
            }
            // The single-register grid always has exactly one row, addressed as [column, 0]
            // throughout this form.
            dgvOneRegister.RowCount = 1;
        }

        private void DisplayDGV()
        {
            int col = 0;
            int row = 0;

            // Walks the registers with the same two filters as InitDGV, so each value lands beside
            // the address InitDGV wrote there. The login and T_RegDebug must not change between
            // the two calls unless InitDGV runs again.
            for (int i = 0; i < CRegister.C_REG_CNT; i++)
            {
                CRegData rd = CDefineANSG08.T_Register.getData(CRegister.C_REG_ADDR[i]);

                if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin || rd.IsComEN == true)
                {
                    if (CDefine.T_LoginID != CDefine.LOGIN_ID.Admin
                        || rd.IsRegDebug == false
                        || CDefineANSG08.T_RegDebug == true)
                    {
                        dgvRegisters[col + 1, row].Value = rd.Value;
                        // The single-register panel is kept in step whenever its address matches
                        // the register being written.
                        if (dgvOneRegister[0, 0].Value != null && rd.Addr == dgvOneRegister[0, 0].Value.ToString())
                            dgvOneRegister[1, 0].Value = rd.Value;

                        row++;

                        if (row == dgvRegisters.RowCount)
                        {
                            col += 2;
                            row = 0;
                        }
                    }
                }
            }
        }

        private void RestoreDgvRegister()
        {
            int col = 0;
            int row = 0;

            // Steps through the grid one cell per register in C_REG_ADDR, wrapping after 27 rows
            // like InitDGV. It copies the single-register value beside any address cell equal to
            // the panel's address, so the main grid shows a value just read on its own.
            for (int i = 0; i < CRegister.C_REG_CNT; i++)
            {
                CRegData rd = CDefineANSG08.T_Register.getData(CRegister.C_REG_ADDR[i]);

                if (dgvOneRegister[0, 0].Value != null && dgvOneRegister[0, 0].Value.ToString() == dgvRegisters[col, row].Value.ToString())
                {
                    dgvRegisters[col + 1, row].Value = dgvOneRegister[1, 0].Value.ToString();
                }

                row++;

                if (row == dgvRegisters.RowCount)
                {
                    col += 2;
                    row = 0;
                }
            }
        }

        private void dgvRegisters_CellEndEdit(Object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;
            int col = e.ColumnIndex;
            String sval = "";

            // Even columns hold read-only addresses, so only value-column edits are processed.
            if (col % 2 == 0)
            {
                return;
            }
            // A cleared cell falls back to the last saved value, and a single digit is
            // zero-padded, so 5 becomes 05.
            if (dgvRegisters[col, row].Value == null)
            {
                sval = m_oldCellValue;
            }
            else
            {
                sval = dgvRegisters[col, row].Value.ToString();

                if (sval.Length == 1)
                {
                    sval = "0" + sval;
                }
            }

            try
            {
                // Called only to test for hex. On a FormatException the saved old value is used
                // instead, so typing G restores the previous value.
                Convert.ToInt16(sval, 16);
            }
            catch (FormatException)
            {
                sval = m_oldCellValue;
            }
            // The value is stored upper-cased in the register set and then read back, so the cell
            // shows whatever the register set kept. Rows without an address just get an empty
            // value.
            if (dgvRegisters[col - 1, row].Value != null && dgvRegisters[col - 1, row].Value.ToString() != "")
            {
                CDefineANSG08.T_Register.setVal(dgvRegisters[col - 1, row].Value.ToString(), sval.ToUpper());
                dgvRegisters[col, row].Value = CDefineANSG08.T_Register.getData(dgvRegisters[col - 1, row].Value.ToString()).Value;
                if (dgvOneRegister[0, 0].Value != null && dgvOneRegister[0, 0].Value.ToString() == dgvRegisters[col - 1, row].Value.ToString())
                {
                    dgvOneRegister[1, 0].Value = dgvRegisters[col, row].Value.ToString();
                }
            }
            else
            {
                dgvRegisters.Rows[row].Cells[col].Value = "";
            }
        }

        private void dgvOneRegister_CellEndEdit(Object sender, DataGridViewCellEventArgs e)
        {
            int col = e.ColumnIndex;
            String sval = "";

            // Empty or null input becomes 00 and a single digit is padded, so both columns always
            // hold two characters.
            if (dgvOneRegister[col, 0].Value == null)
            {
                sval = "00";
            }
            else
            {
                sval = dgvOneRegister[col, 0].Value.ToString();

                if (sval.Length == 0)
                {
                    sval = "00";
                }
                else if (sval.Length == 1)
                {
                    sval = "0" + sval;
                }
            }

            try
            {
                Convert.ToInt16(sval, 16);
            }
            catch (FormatException)
            {
                // A non-hex address becomes 00, while a non-hex value reverts to the last saved
                // value.
                if (col == 0)
                {
                    sval = "00";
                }
                else
                {
                    sval = m_oldCellValue;
                }
            }

            dgvOneRegister[col, 0].Value = sval.ToUpper();

            // Only known addresses are acted on. A value edit writes to the register set, reads
            // the value back and refreshes the main grid; an address edit loads that register's
            // current value into the value cell.
            if (dgvOneRegister[0, 0].Value != null && CDefineANSG08.T_Register.DicRegister.ContainsKey(dgvOneRegister[0, 0].Value.ToString()))
            {
                if (col == 1)
                {
                    CDefineANSG08.T_Register.setVal(dgvOneRegister[0, 0].Value.ToString(), sval.ToUpper());
                    dgvOneRegister[1, 0].Value = CDefineANSG08.T_Register.getData(dgvOneRegister[0, 0].Value.ToString()).Value;

                    DisplayDGV();
                }
                else if (col == 0)
                {
                    dgvOneRegister[1, 0].Value = CDefineANSG08.T_Register.getData(dgvOneRegister[0, 0].Value.ToString()).Value;
                }
            }
        }

        private void dgvRegisters_SelectionChanged(Object sender, EventArgs e)
        {
            int col = dgvRegisters.CurrentCell.ColumnIndex;               // 컬럼
            int row = dgvRegisters.CurrentCell.RowIndex;                  // 행
            // The order matters. The boxes are first set from the cell value, then labelled and
            // enabled for that register, and then each ChkBoxProc recolours its box and rewrites
            // the two hex digit boxes.
            DGV_RegToChkBox();
            ChkBox_BitName_Set();

            for (int i = 0; i < 8; i++)
            {
                ChkBoxProc(i);
            }

            SaveOldCellValue(col, row, this.dgvRegisters);
        }

        /// <summary>
        /// DataGridView, Bit CheckBox 및 Value의 값 Display
        /// </summary>
        private void DGV_RegToChkBox()
        {
            int row = dgvRegisters.CurrentCell.RowIndex;                  // 행
            int col = dgvRegisters.CurrentCell.ColumnIndex;               // 컬럼
            int val;
            bool[] barr = new bool[8];

            // An address cell maps to its value cell, one column to the right.
            if (col % 2 == 0)
            {
                col = col + 1;
            }

            // An empty value means 0, which clears all eight bit boxes.
            if ((String)dgvRegisters.Rows[row].Cells[col].Value != "")
            {
                val = Convert.ToInt16((String)dgvRegisters.Rows[row].Cells[col].Value, 16);
            }
            else
            {
                val = 0;
            }

            CFun.IntToBinArr(val, barr);

            for (int i = 0; i < 8; i++)
            {
                m_CHBoxValList[i].Checked = barr[i];
            }
        }

        private void ChkBoxToSetVal()
        {
            int row = dgvRegisters.CurrentCell.RowIndex;                  // 행
            int col = dgvRegisters.CurrentCell.ColumnIndex;               // 컬럼
            bool[] barr = new bool[8];

            if (col % 2 == 0)
            {
                col = col + 1;
            }

            for (int i = 0; i < 8; i++)
            {
                barr[i] = m_CHBoxValList[i].Checked;
            }

            int decData = CFun.BinArrToInt(barr);
            // Formats the value as two upper-case hex digits and splits them. For 165 (A5), the
            // high digit A goes to TBox_SetVal1 and the low digit 5 to TBox_SetVal0.
            string strHex = String.Format("{0:X2}", decData);
            TBox_SetVal1.Text = strHex.Substring(0, 1);
            TBox_SetVal0.Text = strHex.Substring(1, 1);
        }

        private void ChkBoxProc(int idx)
        {
            // Checked bits are drawn royal blue and cleared ones transparent; the hex boxes are
            // then recomputed from all eight boxes.
            if (m_CHBoxValList[idx].Checked == true)
            {
                m_CHBoxValList[idx].BackColor = Color.RoyalBlue;
            }
            else
            {
                m_CHBoxValList[idx].BackColor = Color.Transparent;
            }
            ChkBoxToSetVal();
        }

        // CheckBox 변화 시 Value 값 변경
        private void ChkBox_Val7_CheckedChanged(Object sender, EventArgs e)
        {
            ChkBoxProc(7);
        }

        private void ChkBox_Val6_CheckedChanged(Object sender, EventArgs e)
        {
            ChkBoxProc(6);
        }

        private void ChkBox_Val5_CheckedChanged(Object sender, EventArgs e)
        {
            ChkBoxProc(5);
        }

        private void ChkBox_Val4_CheckedChanged(Object sender, EventArgs e)
        {
            ChkBoxProc(4);
        }

        private void ChkBox_Val3_CheckedChanged(Object sender, EventArgs e)
        {
            ChkBoxProc(3);
        }

        private void ChkBox_Val2_CheckedChanged(Object sender, EventArgs e)
        {
            ChkBoxProc(2);
        }

        private void ChkBox_Val1_CheckedChanged(Object sender, EventArgs e)
        {
            ChkBoxProc(1);
        }

        private void ChkBox_Val0_CheckedChanged(Object sender, EventArgs e)
        {
            ChkBoxProc(0);
        }

        // Value 변화 시 CheckBox 상태 조정
        private void SetValToChkBox()
        {
            // The high-digit box comes first, so A and 5 give A5, which is 165. Each box has been
            // checked by its TextChanged handler before this runs.
            String sval = this.TBox_SetVal1.Text + this.TBox_SetVal0.Text;
            int ival;
            bool[] barr = new bool[8];
            ival = Convert.ToInt16(sval, 16);

            CFun.IntToBinArr(ival, barr);
            for (int i = 0; i < 8; i++)
            {
                m_CHBoxValList[i].Checked = barr[i];
            }
        }

        private void TBox_SetVal1_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                // Any text that does not parse as hex resets the box to 0. That reset raises
                // TextChanged again, which then passes.
                Convert.ToInt16(TBox_SetVal1.Text, 16);
            }
            catch (Exception Err)
            {
                String ErrStr = Err.Message;
                TBox_SetVal1.Text = "0";
            }
            SetValToChkBox();
        }

        private void TBox_SetVal0_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                // Same rule for the low digit: a bad entry becomes 0 before the boxes are updated.
                Convert.ToInt16(TBox_SetVal0.Text, 16);
            }
            catch (Exception Err)
            {
                String ErrStr = Err.Message;
                TBox_SetVal0.Text = "0";
            }
            SetValToChkBox();
        }

        /// <summary>
        /// DataGridView, Bit CheckBox 및 Value의 이름 Display
        /// </summary>
        private void ChkBox_BitName_Set()
        {
            int row = dgvRegisters.CurrentCell.RowIndex;  // 행
            int col = dgvRegisters.CurrentCell.ColumnIndex;               // 컬럼

            // A value cell maps to its address cell, one column to the left.
            if (col % 2 == 1)
            {
                col = col - 1;
            }

            if (dgvRegisters.Rows[row].Cells[col].Value != null)
            {
                // Bit data comes from m_CRegister. Its arrays run from bit 7 at index 0 down to
                // bit 0, hence 7 - i for box i.
                CRegData rd = m_CRegister.getData((String)dgvRegisters.Rows[row].Cells[col].Value);
                for (int i = 0; i < 8; i++)
                {
                    m_CHBoxValList[i].Enabled = rd.BitEnable[7 - i];

                    // Admin sees the register's bit names on all eight boxes. Other roles see Bit
                    // i only on enabled bits and blank labels elsewhere.
                    if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
                    {
                        toolTip.SetToolTip(m_CHBoxValList[i], rd.BitName[7 - i]);
                        m_CHBoxValList[i].Text = rd.BitName[7 - i];
                    }
                    else
                    {
                        if (m_CHBoxValList[i].Enabled == true)
                        {
                            toolTip.SetToolTip(m_CHBoxValList[i], "Bit " + i.ToString());
                            m_CHBoxValList[i].Text = "Bit " + i.ToString();
                        }
                        else
                        {
                            toolTip.SetToolTip(m_CHBoxValList[i], "");
                            m_CHBoxValList[i].Text = "";
                        }
                    }
                }
            }
            else
            {
                // Without an address, every box is blanked and disabled, so no bits can be set for
                // an empty row.
                for (int i = 0; i < 8; i++)
                {
                    toolTip.SetToolTip(m_CHBoxValList[i], "");
                    m_CHBoxValList[i].Text = "";
                    m_CHBoxValList[i].Enabled = false;
                }
            }
        }

        private void Btn_Setting_Click(Object sender, EventArgs e)
        {
            // Writes the two hex digit boxes, already checked on entry, into the current value
            // cell and the register set. Unlike a cell edit, the stored value is not read back,
            // and rows without an address are ignored.
            String strVal = this.TBox_SetVal1.Text + this.TBox_SetVal0.Text;
            int row = dgvRegisters.CurrentCell.RowIndex;                  // 행
            int col = dgvRegisters.CurrentCell.ColumnIndex;               // 컬럼

            if (col % 2 == 0)
            {
                col = col + 1;
            }

            if (dgvRegisters.Rows[row].Cells[col - 1].Value != null && (String)dgvRegisters.Rows[row].Cells[col - 1].Value != "")
            {
                dgvRegisters.Rows[row].Cells[col].Value = strVal;
                CDefineANSG08.T_Register.setVal((String)dgvRegisters.Rows[row].Cells[col - 1].Value, strVal);
            }
        }

        private void openFileDialog_FileOk(Object sender, CancelEventArgs e)
        {
            String newFileStr = "";
            // Only the first line is read. Its length divided by four gives the register count,
            // matching the address-plus-value entries written by saveFileDialog_FileOk, so 32
            // characters load 8 registers.
            StreamReader sReader = new StreamReader(openFileDialog.FileName);
            newFileStr = sReader.ReadLine();
            sReader.Close();
            CDefineANSG08.T_Register.setVals(newFileStr.Length / 4, newFileStr);
            DisplayDGV();
        }

        private void saveFileDialog_FileOk(Object sender, CancelEventArgs e)
        {
            String SaveFileStr = "";

            // Builds one line of four-character entries, address then value, in C_REG_ADDR order;
            // a register 01 holding FF contributes 01FF.
            for (int i = 0; i < CRegister.C_REG_CNT; i++)
            {
                SaveFileStr += String.Format("{0}{1}", CRegister.C_REG_ADDR[i],
                    CDefineANSG08.T_Register.getData(CRegister.C_REG_ADDR[i]).Value);
            }
            // Deleting the file first turns the append-mode writer into a full overwrite.
            if (File.Exists(saveFileDialog.FileName))
            {
                File.Delete(saveFileDialog.FileName);
            }
            StreamWriter sWriter = new StreamWriter(saveFileDialog.FileName, true);
            sWriter.WriteLine(SaveFileStr);
            sWriter.Close();
        }
        #endregion DataGridView

        //---------------------------------------------------------------
        #region ProgressBar
        /// <summary>
        /// 진행중 표시 게이지 생성
        /// </summary>
        private void StartProgress(ProgressMod pm)
        {
            // Status polling stops so no HR traffic interleaves with the operation, and the UI is
            // locked. The mode must be set here before the caller sends its request.
            timer_HWStat.Enabled = false;
            BtnDisplay_AllDisable();
            m_ProgressMod = pm;
            // The progress window is placed at the centre of this form and shows the operation's
            // name.
            m_FormProgress = new FormProgress(this.Location.X + (this.Width / 2), this.Location.Y + (this.Height / 2), C_PM_NAME[(int)m_ProgressMod]);
            m_FormProgress.Show();
            m_iProgessCnt = 0;
        }

        /// <summary>
        /// 진행 게이지 종료
        /// </summary>
        private void EndProgress(Result rs)
        {
            // Returns at once when idle, so a second EndProgress for the same operation does
            // nothing.
            if (m_ProgressMod == ProgressMod.None)
            {
                return;
            }

            if (rs == Result.SUCC)
            {
                SetStatusLabel(C_PM_NAME[(int)m_ProgressMod] + " Success.", false);
                m_FormProgress.Close();
            }
            else if (rs == Result.FAIL)
            {
                // A failure closes the progress window and opens a modal fail window. The code
                // below runs only after the user dismisses it.
                SetStatusLabel(C_PM_NAME[(int)m_ProgressMod] + " Fail !!", true);
                m_FormProgress.Close();
                m_FormProgress = new FormProgress(this.Location.X + (this.Width / 2), this.Location.Y + (this.Height / 2), C_PM_NAME[(int)m_ProgressMod]);
                m_FormProgress.SetFail();
                m_FormProgress.ShowDialog(this);
            }
            // After IC EEPROM write or verify base info is not requested again; those operations
            // clear both relays first, so the chip is unpowered. The mode is cleared before the
            // request, so a failing send does not end the operation a second time.
            if (m_ProgressMod != ProgressMod.ICEEPWrite && m_ProgressMod != ProgressMod.ICEEPVerify)
            {
                m_ProgressMod = ProgressMod.None;
                Send_BInfo();
            }
            // Clears the operation, restarts status polling and lets BtnDisplay undo the lock from
            // StartProgress.
            m_ProgressMod = ProgressMod.None;
            m_iProgessCnt = 0;
            timer_HWStat.Enabled = true;
            BtnDisplay();
        }
        #endregion ProgressBar

        //---------------------------------------------------------------
        #region TOUCH / PERCENT
        private void InitTouch()
        {
            // Resets only the label and panel colours; percent text is left to InitPercent.
            for (int i = 0; i < CDefineANSG08.C_MAX_CH_CNT; i++)
            {
                m_TP_LBList[i].ForeColor = System.Drawing.SystemColors.WindowText;
                m_TP_LBList[i].BackColor = System.Drawing.SystemColors.ControlDark;
                m_TP_PNList[i].BackColor = System.Drawing.SystemColors.ControlDark;
            }
        }

        private void InitPercent()
        {
            for (int i = 0; i < CDefineANSG08.C_MAX_CH_CNT; i++)
            {
                m_TP_TBList[i].Text = "0";
            }
        }

        public void DisplayTouchPercent()
        {
            // Disabled channels are always drawn idle with 0. For enabled channels, touch
            // colouring applies in Touch and ALL modes (dark red while touched), and percent text
            // only in ALL, so a Percent of 42 shows as 42%.
            bool[] ChEnable = CDefineANSG08.T_MonitorData.ChannelEnable;

            for (int i = 0; i < CDefineANSG08.C_MAX_CH_CNT; i++)
            {
                if (ChEnable[i] == false)
                {
                    m_TP_LBList[i].ForeColor = System.Drawing.SystemColors.WindowText;
                    m_TP_LBList[i].BackColor = System.Drawing.SystemColors.ControlDark;
                    m_TP_PNList[i].BackColor = System.Drawing.SystemColors.ControlDark;
                    m_TP_TBList[i].Text = "0";
                }
                else
                {
                    CChannelData cd = CDefineANSG08.T_MonitorData.GetData(i);
                    if (CDefineANSG08.T_MDDisplay == CDefineANSG08.MDDisplay.Touch || CDefineANSG08.T_MDDisplay == CDefineANSG08.MDDisplay.ALL)
                    {
                        if (cd.Touch == true)
                        {
                            m_TP_LBList[i].ForeColor = System.Drawing.SystemColors.Control;
                            m_TP_LBList[i].BackColor = Color.DarkRed;
                            m_TP_PNList[i].BackColor = Color.DarkRed;
                        }
                        else
                        {
                            m_TP_LBList[i].ForeColor = System.Drawing.SystemColors.WindowText;
                            m_TP_LBList[i].BackColor = System.Drawing.SystemColors.ControlDark;
                            m_TP_PNList[i].BackColor = System.Drawing.SystemColors.ControlDark;
                        }
                    }
                    if (CDefineANSG08.T_MDDisplay == CDefineANSG08.MDDisplay.ALL)
                    {
                        m_TP_TBList[i].Text = cd.Percent + "%";
                    }
                }
            }
        }
        #endregion TOUCH / PERCENT

        //---------------------------------------------------------------
        #region DM2
        public void DisplayDM2()
        {
            // DM2 비활성화(DM1만 사용)
            if (CDefine.T_LoginID != CDefine.LOGIN_ID.Admin)
            {
                // Hiding the last channel and shrinking the frame by its 32-pixel height takes
                // PN_Percent from 344 to 312 pixels.
                Panel_Ch9.Visible = false;
                PN_Percent.Height = PN_Percent.Height - Panel_Ch9.Height;
            }
        }
        #endregion DM2

        //---------------------------------------------------------------
        #region Chip ID
        /// <summary>
        /// ID 표시
        /// </summary>
        void DisplayChipID()
        {
            TB_ChipID.Text = CDefineANSG08.T_ChipID;
        }

        /// <summary>
        /// 칩아이디값 확인 및 체크
        /// </summary>
        void CheckChipID()
        {
            // Copies the chip ID from the register at C_CHIPID_ADDR into T_ChipID and the text box
            // whenever they differ, so register writes and the displayed ID agree.
            String CheckVal = CDefineANSG08.T_Register.getData(CDefineANSG08.C_CHIPID_ADDR).Value;
            if (CheckVal != CDefineANSG08.T_ChipID)
            {
                CDefineANSG08.T_ChipID = CheckVal;
                DisplayChipID();
            }
        }

        /// <summary>
        /// ID 변경하기
        /// </summary>
        void ChipIDChage()
        {
            // Empty text changes nothing. Hex text is normalised to two upper-case digits, so a
            // becomes 0A; text that is not hex raises FormatException, and the box reverts to the
            // cached ID.
            if (TB_ChipID.Text == "")
            {
                return;
            }
            int val;
            try
            {
                val = Convert.ToInt16(TB_ChipID.Text, 16);
                String newVal = String.Format("{0:X2}", val);
                TB_ChipID.Text = newVal;
                // The new ID is stored in T_ChipID before the operation starts and before the
                // change request is sent.
                CDefineANSG08.T_ChipID = newVal;
                StartProgress(ProgressMod.ChipIDChange);
                String PKStr = CSPacketMake.MKPK_RH();
                if (SendData(PKStr) == false)
                {
                    CLog.ERROUT("[Chip ID Change Send Fail !!][" + PKStr + "]");
                    // After a write exception, SendData has already ended the operation, so this
                    // call returns through the idle guard. With a closed port, this call is what
                    // ends it.
                    EndProgress(Result.FAIL);
                }
            }
            catch (FormatException Err)
            {
                String ErrStr = Err.Message;
                TB_ChipID.Text = CDefineANSG08.T_ChipID;
            }
        }

        private void TB_ChipID_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Enter applies the chip ID once the port is open and no other operation is pending.
            if (e.KeyChar.ToString() == "\r" && serialPort.IsOpen && m_ProgressMod == ProgressMod.None)
            {
                ChipIDChage();
            }
        }
        #endregion Chip ID

        //---------------------------------------------------------------
        #region FormProgress
        /// <summary>
        /// EEPROM Load 상태에 따른 색상 변경
        /// </summary>
        private void DisplayEEPRomLoad()
        {
            // Dark red only while the relay flag and T_EEPRomLoad are both true. A dropped relay
            // greys the indicator out even if the load flag is still set.
            if (m_bRelayOnFlag == true && CDefineANSG08.T_EEPRomLoad == true)
            {
                PN_EEPRomLoad.BackColor = Color.DarkRed;
                LB_EEPRomLoad.BackColor = Color.DarkRed;
            }
            else
            {
                PN_EEPRomLoad.BackColor = SystemColors.ControlDark;
                LB_EEPRomLoad.BackColor = SystemColors.ControlDark;
            }
        }
        #endregion FormProgress

        //---------------------------------------------------------------
        #region ONE REGISTER
        private void btnReadOneRegister_Click(Object sender, EventArgs e)
        {
            // Reads one register. The request string is 01 followed by the address, so address 5D
            // sends 015D, and an empty address only shows a prompt.
            if (dgvOneRegister[0, 0].Value != null && dgvOneRegister[0, 0].Value.ToString() != "")
            {
                StartProgress(ProgressMod.I2CRead);
                string PKStr = CSPacketMake.MKPK_RX("01" + dgvOneRegister[0, 0].Value.ToString());
                if (SendData(PKStr) == false)
                {
                    CLog.ERROUT("[Register read one byte send failed !!][" + PKStr + "]");
                }
            }
            else
            {
                MessageBox.Show("Please enter REGISTER ADDRESS.", "Enter Address", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnWriteOneRegister_Click(Object sender, EventArgs e)
        {
            // Both cells must be filled. Address 5D with value 01 sends 015D01 after CheckChipID
            // has synced the cached chip ID.
            if (dgvOneRegister[0, 0].Value != null && dgvOneRegister[0, 0].Value.ToString() != ""
                && dgvOneRegister[1, 0].Value != null && dgvOneRegister[1, 0].Value.ToString() != "")
            {
                CheckChipID();
                StartProgress(ProgressMod.I2CWrite);
                string PKStr = CSPacketMake.MKPK_RW("01" + dgvOneRegister[0, 0].Value.ToString() + dgvOneRegister[1, 0].Value.ToString());
                if (SendData(PKStr) == false)
                {
                    CLog.ERROUT("[Register write one byte send failed !!][" + PKStr + "]");
                }
            }
            else
            {
                MessageBox.Show("Please enter REGISTER ADDRESS and VALUE.", "Enter Address and Value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void dgvOneRegister_SelectionChanged(Object sender, EventArgs e)
        {
            int col = dgvOneRegister.CurrentCell.ColumnIndex;
            int row = dgvOneRegister.CurrentCell.RowIndex;
            SaveOldCellValue(col, row, this.dgvOneRegister);
        }

        private void SaveOldCellValue(int col, int row, DataGridView dgv)
        {
            // Empty or null cells are not saved, so the fallback keeps the last real value. One
            // field serves both grids, so the value comes from whichever grid was selected last.
            if (dgv[col, row].Value != null && dgv[col, row].Value.ToString() !="")
            {
                m_oldCellValue = dgv[col, row].Value.ToString();
            }
        }

        private void DisplayOneRegister(String oneRegAddr, String oneRegValue)
        {
            // A known address shows the value as held by the register set, and an unknown one
            // shows the raw value from the reply. The operation then ends as a success before the
            // main grid is patched.
            if (CDefineANSG08.T_Register.DicRegister.ContainsKey(oneRegAddr))
            {
                dgvOneRegister[1, 0].Value = CDefineANSG08.T_Register.getData(oneRegAddr).Value;
            }
            else
            {
                dgvOneRegister[1, 0].Value = oneRegValue;
            }
            EndProgress(Result.SUCC);
            RestoreDgvRegister();
        }
        #endregion ONE REGISTER
    }
}
