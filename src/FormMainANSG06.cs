/*
 * Main window of a serial-port tool that switches two relays on a board, reads and writes chip
 * registers and EEPROM, and shows per-channel touch and percent readings. The serial handler
 * queues received bytes as text, and a 10 ms timer drains parsed packets from T_RPKQue. Each
 * packet either ends the pending operation or updates the relay, base-info and monitoring
 * displays, while a 1 s timer polls hardware status. Every command goes through StartProgress,
 * which records one ProgressMod and disables every control; a matching reply, a send failure or a
 * timeout then calls EndProgress to restore them. Register values live in the shared
 * CDefineANSG06.T_Register, are shown in DGV_Reg, and are edited bit by bit through eight check
 * boxes and two hex digit boxes. Which controls are enabled depends on whether the port is open,
 * whether base info has been confirmed, and the login role.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using BLib;
using LandeNix.ANSG06;

namespace LandeNix
{
    public partial class FormMainANSG06 : Form
    {
        /// <summary>
        /// Index i holds ChkBox_Vali. DGV_RegToChkBox, ChkBoxToSetVal and SetValToChkBox map
        /// element i of the register bit array to this entry. On screen, ChkBox_Val7 sits at the
        /// top left of PN_BitSetting and ChkBox_Val0 at the bottom right.
        /// </summary>
        private List<CheckBox> m_CHBoxValList = new List<CheckBox>();
        /// <summary>
        /// The three channel lists share one index: 0 to 5 are CH0 to CH5, 6 is the Ch8 panel
        /// labelled DM1 and 7 is the Ch9 panel labelled DM2. The display loops run up to
        /// C_MAX_CH_CNT, so that count must not exceed the eight entries held here.
        /// </summary>
        private List<TextBox> m_TP_TBList = new List<TextBox>();
        private List<Label> m_TP_LBList = new List<Label>();
        private List<Panel> m_TP_PNList = new List<Panel>();

        /// <summary>
        /// Separate register set that only ChkBox_BitName_Set consults, for bit names and
        /// bit-enable flags. Register values are read and written through CDefineANSG06.T_Register
        /// instead.
        /// </summary>
        private CRegister m_CRegister = new CRegister();
        /// <summary>
        /// Published as CDefineANSG06.T_MonitorData in the constructor. Channel enables, touch
        /// states and percents are read back through that static.
        /// </summary>
        private CMonitorData m_MonitorData = new CMonitorData();
        /// <summary>
        /// Published as CDefineANSG06.T_Register in the constructor. Every register read, write,
        /// file load and save in this form goes through that static rather than this field.
        /// </summary>
        private CRegister m_Register = new CRegister();

        /// <summary>
        /// Number of timer_HWStat ticks (1000 ms each) a status message stays visible, so about ten
        /// seconds. The countdown pauses while an operation runs, because StartProgress stops that
        /// timer.
        /// </summary>
        private const int C_StatusLableDisplayTime = 10;
        /// <summary>
        /// BIProc disconnects once consecutive base-info replies carrying "00" at address "01"
        /// exceed this count, which happens on the sixth such reply.
        /// </summary>
        private const int C_BaseInfo_Fail_MaxCnt = 5;
        /// <summary>
        /// Number of timer_PKProc ticks a pending operation may wait. The 301st tick fails it,
        /// which is about three seconds at the nominal 10 ms interval.
        /// </summary>
        private const int C_Progess_Delay_Cnt = 300;
        /// <summary>
        /// Rows per address/value column pair in DGV_Reg. Registers flow down 21 rows, then move to
        /// the next pair.
        /// </summary>
        private const int C_DGV_ROW_CNT = 21;

        /// <summary>
        /// Remaining seconds before StatusLabel is blanked; 0 means no countdown is running.
        /// </summary>
        private int m_iStatusLabelDisTime = 0;
        /// <summary>
        /// Read in FormClosed: true returns to the login form, false lets the application exit
        /// (unless an IC change is pending).
        /// </summary>
        private bool m_bLogoutFlag = false;
        /// <summary>
        /// Set true only by a base-info reply in BIProc. It is cleared whenever either relay is off
        /// or base info reports "00" at address "01". It gates chip ID change, chip reset, register
        /// and board read/write, the monitoring controls and the EEPROM-load indicator.
        /// </summary>
        private bool m_bRelayOnFlag = false;
        /// <summary>
        /// Consecutive base-info failures; a non-zero value at address "01" resets it to 0.
        /// </summary>
        private int m_iBIFailCnt = 0;

        /// <summary>
        /// Ticks of timer_PKProc since StartProgress; compared against C_Progess_Delay_Cnt for the
        /// timeout.
        /// </summary>
        private int m_iProgessCnt = 0;

        /// <summary>
        /// Background thread running m_RTH.DoWork. It is started in FormMainANSG06_Load and aborted
        /// in FormMainANSG06_FormClosed.
        /// </summary>
        private Thread m_RecvDataThread;
        private CRecvThread m_RTH;
        private FormProgress m_FormProgress;
        /// <summary>
        /// Operation now waiting for a reply; None means idle. Besides progress handling, it also
        /// suppresses hardware-status processing and the Enter key in TB_ChipID while an operation
        /// is pending.
        /// </summary>
        private ProgressMod m_ProgressMod;
        private MDIPGraph m_MDIGraph;

        /// <summary>
        /// The values after None index C_PM_NAME by their integer value (I2CRead is 0, ICReset is
        /// 8). The enum and the array must therefore stay in the same order, and None (-1) must
        /// never be used as an index.
        /// </summary>
        private enum ProgressMod
        {
            None = -1,
            I2CRead,
            I2CWrite,
            MTPEEPRead,
            MTPEEPWrite,

            ICEEPWrite,
            ICEEPVerify,
            ICEEPClear,
            ChipIDChange,
            ICReset,
        };

        /// <summary>
        /// Nine display names, one for each ProgressMod value from I2CRead to ICReset, used in the
        /// progress window and in the success or failure status text.
        /// </summary>
        private static string[] C_PM_NAME = new string[] { "I2C Read", "I2C Write", "MTP EEPRom Read", "MTP EEPRom Write", "IC EEPRom Write", "IC EEPRom Verify", "IC EEPRom Clear", "Chip ID Change", "Chip Reset" };

        private enum Result
        {
            None,
            SUCC,
            FAIL,
        };

        /// <summary>
        /// Loads the log and percent-filter settings into their menu checks, fills the control
        /// lists, and publishes this form's monitor data and register set through CDefineANSG06
        /// before CDefine.Init runs.
        /// </summary>
        public FormMainANSG06()
        {
            InitializeComponent();

            // The stored log flag is applied to CLog. Any value other than None shows HM_Log as
            // checked, although unchecking it later stores None and checking stores ALL.
            CLog.OutFlag = CDefine.T_LogFlag;
            if (CDefine.T_LogFlag != CLog.OUTFLAG.None)
            {
                HM_Log.Checked = true;
            }
            HM_PerDataFilter.Checked = CDefineANSG06.T_PerDataFilter;

            // CheckBox List
            m_CHBoxValList.Add(ChkBox_Val0);
            m_CHBoxValList.Add(ChkBox_Val1);
            m_CHBoxValList.Add(ChkBox_Val2);
            m_CHBoxValList.Add(ChkBox_Val3);
            m_CHBoxValList.Add(ChkBox_Val4);
            m_CHBoxValList.Add(ChkBox_Val5);
            m_CHBoxValList.Add(ChkBox_Val6);
            m_CHBoxValList.Add(ChkBox_Val7);

            // Touch & Percent List
            m_TP_TBList.Add(TBox_Per_Ch0);
            m_TP_TBList.Add(TBox_Per_Ch1);
            m_TP_TBList.Add(TBox_Per_Ch2);
            m_TP_TBList.Add(TBox_Per_Ch3);
            m_TP_TBList.Add(TBox_Per_Ch4);
            m_TP_TBList.Add(TBox_Per_Ch5);
            m_TP_TBList.Add(TBox_Per_Ch8);

            m_TP_TBList.Add(TBox_Per_Ch9);

            m_TP_LBList.Add(LB_Ch0);
            m_TP_LBList.Add(LB_Ch1);
            m_TP_LBList.Add(LB_Ch2);
            m_TP_LBList.Add(LB_Ch3);
            m_TP_LBList.Add(LB_Ch4);
            m_TP_LBList.Add(LB_Ch5);
            m_TP_LBList.Add(LB_Ch8);

            m_TP_LBList.Add(LB_Ch9);

            m_TP_PNList.Add(Panel_Ch0);
            m_TP_PNList.Add(Panel_Ch1);
            m_TP_PNList.Add(Panel_Ch2);
            m_TP_PNList.Add(Panel_Ch3);
            m_TP_PNList.Add(Panel_Ch4);
            m_TP_PNList.Add(Panel_Ch5);
            m_TP_PNList.Add(Panel_Ch8);

            m_TP_PNList.Add(Panel_Ch9);

            // Other code reaches these two instances only through the static fields, so these
            // assignments must come before anything reads T_MonitorData or T_Register.
            CDefineANSG06.T_MonitorData = m_MonitorData;
            CDefineANSG06.T_Register = m_Register;

            CDefine.Init();
        }

        #region Basic

        #region Form

        private void FormMainANSG06_Load(object sender, EventArgs e)
        {
            // 수신 Thread
            m_RTH = new CRecvThread();
            // The receive worker starts before any control is set up. The empty loop below spins
            // until the thread reports IsAlive.
            m_RecvDataThread = new System.Threading.Thread(m_RTH.DoWork);
            m_RecvDataThread.Start();
            while(!m_RecvDataThread.IsAlive);

            // The title becomes "ANSG06" followed by the version text.
            Text += " " + CDefine.T_Version;

            // With the port still closed, this disables every connection-dependent control.
            BtnDisplay();

            InitDGV();
            SetStatusLabel_ID();
            InitTouch();
            InitPercent();

            DisplayChipID();
            m_ProgressMod = ProgressMod.None;

            // Only Admin keeps the Help menu and the Percent2 command. DisplayDM2 below also hides
            // the DM2 channel for everyone else.
            if (CDefine.T_LoginID != CDefine.LOGIN_ID.Admin)
            {
                HelpMenu.Visible = false;
                MM_PercentOneChannel.Visible = false;
            }

            DisplayDM2();
        }

        private void FormMainANSG06_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disconnecting first switches both relays off and sends that while the port is still
            // open; only then is the worker thread aborted.
            FM_Disconnect_Click(sender, e);

            m_RecvDataThread.Abort();

            // A logout, or a pending IC change (T_ICKind_Chg not None), brings the login form
            // back. Otherwise Application.Exit ends the program.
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

        #endregion

        #region MenuStrip

        #region File

        private void FM_Connect_Click(object sender, EventArgs e)
        {
            FormPort FP = new FormPort();
            FP.ShowDialog(this);

            try
            {
                if (FP.DialogResult == DialogResult.OK)
                {
                    // Raw text, parsed packets and monitoring values are cleared before opening,
                    // so nothing left from an earlier session is processed.
                    CDefineANSG06.T_RecvDataQue.Clear();
                    CDefineANSG06.T_RPKQue.Clear();
                    CDefineANSG06.T_MonitorData.Clear();

                    serialPort.PortName = CDefine.T_ComPort;
                    // SerialPort.Open throws when the port cannot be opened, and the catch below
                    // shows the exception text. The IsOpen test covers the case where no exception
                    // is thrown.
                    serialPort.Open();

                    if (!serialPort.IsOpen)
                    {
                        MessageBox.Show("Can not open Com Port !!", "Connect", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        CLog.ERROUT("Com Port Open Fail !!");
                    }
                    else
                    {
                        // Both timers run only while the port is open: hardware-status polling
                        // every second and packet processing every 10 ms.
                        timer_HWStat.Enabled = true;
                        timer_PKProc.Enabled = true;
                        SetStatusLabel_Port();
                    }

                    BtnDisplay();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Port open", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FM_Disconnect_Click(object sender, EventArgs e)
        {
            DisconnectProc();
        }

        /// <summary>
        /// Switches both relays off and sends that before the port closes, since SendData returns
        /// false once it is closed. It then clears the EEPROM-load flag, closes the port, stops
        /// both timers and blanks the port name. Also called by FormClosed, by the progress timeout
        /// and by repeated base-info failures.
        /// </summary>
        private void DisconnectProc()
        {
            RM_5V.Checked = false;
            RM_I2C.Checked = false;
            TBar_5V.Checked = false;
            TBar_I2C.Checked = false;
            // ProcRelay also stops any running monitoring mode and sends the hardware write.
            ProcRelay();

            CDefineANSG06.T_EEPRomLoad = false;
            DisplayEEPRomLoad();

            try
            {
                if (serialPort.IsOpen)
                {
                    serialPort.Close();
                }

                timer_HWStat.Enabled = false;
                timer_PKProc.Enabled = false;
                // The empty name also makes the status bar port field blank.
                CDefine.T_ComPort = "";
                SetStatusLabel_Port();
            }
            catch (Exception ex)
            {
                CLog.ERROUT("[FormMainANSG06][FM_Disconnect_Click()]");
                CLog.ERROUT(ex.ToString());
            }

            BtnDisplay();
        }

        /// <summary>
        /// On OK this form closes, and FormMainANSG06_FormClosed then decides from T_ICKind_Chg
        /// whether to show the login form.
        /// </summary>
        private void FM_ICChg_Click(object sender, EventArgs e)
        {
            FormICChange FiC = new FormICChange();
            DialogResult dr = FiC.ShowDialog();
            if (dr == DialogResult.OK)
            {
                Close();
            }
        }

        private void FM_Logout_Click(object sender, EventArgs e)
        {
            m_bLogoutFlag = true;
            Close();
        }

        private void FM_Exit_Click(object sender, EventArgs e)
        {
            m_bLogoutFlag = false;
            Close();
        }

        #endregion

        #region Relay

        /// <summary>
        /// CheckOnClick toggles the item before Click runs, so Checked already holds the new state.
        /// It is copied to the toolbar twin so that ProcRelay and Send_HWWrite, which read the
        /// toolbar buttons, see it.
        /// </summary>
        private void RM_5V_Click(object sender, EventArgs e)
        {
            TBar_5V.Checked = RM_5V.Checked;
            ProcRelay();
        }

        /// <summary>
        /// Mirror of RM_5V_Click: the toolbar button already toggled, so the menu item follows it.
        /// </summary>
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

        /// <summary>
        /// Forces both relays off in both menu and toolbar, then sends that state.
        /// </summary>
        private void RM_Clear_Click(object sender, EventArgs e)
        {
            RM_5V.Checked = false;
            RM_I2C.Checked = false;
            TBar_5V.Checked = false;
            TBar_I2C.Checked = false;
            ProcRelay();
        }

        /// <summary>
        /// The reply arrives as PK_HW_F and timer_PKProc shows it in StatusLabel as target, version
        /// and date.
        /// </summary>
        private void RM_FWInfo_Click(object sender, EventArgs e)
        {
            Send_FWInfo();
        }

        /// <summary>
        /// With either relay off, every running monitoring mode is stopped first, and each
        /// ProcTouchPercent call sends its own stop packet. Send_HWWrite then always sends the
        /// relay state. m_bRelayOnFlag is never set true here; that waits for a base-info reply.
        /// </summary>
        private void ProcRelay()
        {
            if ((!TBar_5V.Checked) || (!TBar_I2C.Checked))
            {
                //Touch Percent 초기화
                if (TBar_Percent.Checked)
                {
                    MM_Percent.Checked = false;
                    TBar_Percent.Checked = false;
                    // The percent modes are stopped before touch, matching the rule that percent
                    // display only runs together with touch.
                    ProcTouchPercent(1); // Percent
                }
                if (MM_PercentOneChannel.Checked)
                {
                    MM_PercentOneChannel.Checked = false;
                    ProcTouchPercent(2); // Percent One Channel
                }
                if (TBar_Touch.Checked)
                {
                    MM_Touch.Checked = false;
                    TBar_Touch.Checked = false;
                    ProcTouchPercent(0); // Touch
                }

                // Clearing the flag makes timer_PKProc request base info again once both relays
                // are on.
                m_bRelayOnFlag = false;
            }

            Send_HWWrite();
        }

        #endregion

        #region Register

        /// <summary>
        /// Only shows the dialog; the file is loaded in openFileDialog_FileOk.
        /// </summary>
        private void GM_FileOpen_Click(object sender, EventArgs e)
        {
            openFileDialog.ShowDialog();
        }

        /// <summary>
        /// Only shows the dialog; the file is written in saveFileDialog_FileOk.
        /// </summary>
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
            // Each command handler starts progress before sending, so the reply handled in
            // timer_PKProc finds m_ProgressMod set. A write exception ends the operation as a
            // failure inside SendData.
            StartProgress(ProgressMod.ICReset);

            string pktmp = CSPacketMake.MKPK_RI();

            if (!SendData(pktmp))
            {
                CLog.ERROUT("[Chip Reset Send Fail !!][" + pktmp + "]");
            }
        }

        private void GM_RegRead_Click(object sender, EventArgs e)
        {
            StartProgress(ProgressMod.I2CRead);

            // The packet carries the read string produced by the shared register set.
            string pktmp = CSPacketMake.MKPK_RR(CDefineANSG06.T_Register.getReadStr());

            if (!SendData(pktmp))
            {
                CLog.ERROUT("[Register Read Send Fail !!][" + pktmp + "]");
            }
        }

        private void GM_RegWrite_Click(object sender, EventArgs e)
        {
            // Copies the value of register "06" into the shared chip ID before writing, so
            // TB_ChipID follows what is about to be sent.
            CheckChipID();
            StartProgress(ProgressMod.I2CWrite);

            string pktmp = CSPacketMake.MKPK_RW(CDefineANSG06.T_Register.getWriteStr());

            if (!SendData(pktmp))
            {
                CLog.ERROUT("[Register Write Send Fail !!][" + pktmp + "]");
            }
        }

        private void GM_BoardRead_Click(object sender, EventArgs e)
        {
            StartProgress(ProgressMod.MTPEEPRead);

            string pktmp = CSPacketMake.MKPK_ER();

            if (!SendData(pktmp))
            {
                CLog.ERROUT("[EEPRom Read Send Fail !!][" + pktmp + "]");
            }
        }

        private void GM_BoardWrite_Click(object sender, EventArgs e)
        {
            StartProgress(ProgressMod.MTPEEPWrite);

            // Board write sends the same string as GM_EEPRomWrite (getWriteStr_ICEEPRom), but
            // through MKPK_EW.
            string pktmp = CSPacketMake.MKPK_EW(CDefineANSG06.T_Register.getWriteStr_ICEEPRom());

            if (!SendData(pktmp))
            {
                CLog.ERROUT("[MTP EEPRom Write Send Fail !!][" + pktmp + "]");
            }
        }

        private void GM_EEPRomWrite_Click(object sender, EventArgs e)
        {
            CheckChipID();
            // EEPROM write, verify and clear first switch both relays off through RM_Clear_Click.
            // That sends a hardware write and clears m_bRelayOnFlag before progress starts.
            RM_Clear_Click(sender, e);
            StartProgress(ProgressMod.ICEEPWrite);

            string pktmp = CSPacketMake.MKPK_MW(CDefineANSG06.T_Register.getWriteStr_ICEEPRom());
            if (!SendData(pktmp))
            {
                CLog.ERROUT("[IC EEPRom Write Send Fail !!][" + pktmp + "]");
            }
        }

        private void GM_EEPRomVerify_Click(object sender, EventArgs e)
        {
            RM_Clear_Click(sender, e);
            StartProgress(ProgressMod.ICEEPVerify);

            string pktmp = CSPacketMake.MKPK_MV(CDefineANSG06.T_Register.getWriteStr_ICEEPRom());

            if (!SendData(pktmp))
            {
                CLog.ERROUT("[IC EEPRom Verify Send Fail !!][" + pktmp + "]");
            }
        }

        private void GM_EEPRomClear_Click(object sender, EventArgs e)
        {
            RM_Clear_Click(sender, e);
            StartProgress(ProgressMod.ICEEPClear);

            string pktmp = CSPacketMake.MKPK_MC();

            if (!SendData(pktmp))
            {
                CLog.ERROUT("[IC EEPRom Clear Send Fail !!][" + pktmp + "]");
            }
        }

        private void GM_RegisterDebug_Click(object sender, EventArgs e)
        {
            // Either branch rebuilds the grid layout. Values stay blank until the next register
            // read, board read or file load, because InitDGV writes only addresses.
            if (GM_RegisterDebug.Checked)
            {
                CDefineANSG06.T_RegDebug = true;
                InitDGV();
            }
            else
            {
                CDefineANSG06.T_RegDebug = false;
                InitDGV();
            }
        }

        #endregion
        
        #region Measure

        /// <summary>
        /// Turning touch off stops both percent modes first. ProcTouchPercent then sends touch
        /// start or stop according to the new check state.
        /// </summary>
        private void MM_Touch_Click(object sender, EventArgs e)
        {
            TBar_Touch.Checked = MM_Touch.Checked;

            if (!MM_Touch.Checked)
            {
                if (TBar_Percent.Checked)
                {
                    TBar_Percent.Checked = false;
                    MM_Percent.Checked = false;
                    ProcTouchPercent(1); // Percent
                }
                if (MM_PercentOneChannel.Checked)
                {
                    MM_PercentOneChannel.Checked = false;
                    ProcTouchPercent(2); // Percent One Channel
                }
            }

            ProcTouchPercent(0); // Touch
        }

        private void TBar_Touch_Click(object sender, EventArgs e)
        {
            MM_Touch.Checked = TBar_Touch.Checked;

            if (!TBar_Touch.Checked)
            {
                if (TBar_Percent.Checked)
                {
                    TBar_Percent.Checked = false;
                    MM_Percent.Checked = false;
                    ProcTouchPercent(1); // Percent
                }
                if (MM_PercentOneChannel.Checked)
                {
                    MM_PercentOneChannel.Checked = false;
                    ProcTouchPercent(2); // Percent One Channel
                }
            }

            ProcTouchPercent(0); // Touch
        }

        /// <summary>
        /// Enabling percent while touch is off switches touch on and sends its start packet first,
        /// so the device gets touch start before percent start.
        /// </summary>
        private void MM_Percent_Click(object sender, EventArgs e)
        {
            if ((MM_Percent.Checked)
                && (!TBar_Touch.Checked))
            {
                TBar_Touch.Checked = true;
                MM_Touch.Checked = true;
                ProcTouchPercent(0); // Touch
            }
            TBar_Percent.Checked = MM_Percent.Checked;
            ProcTouchPercent(1); // Percent
        }

        private void TBar_Percent_Click(object sender, EventArgs e)
        {
            if ((TBar_Percent.Checked)
                && (!TBar_Touch.Checked))
            {
                TBar_Touch.Checked = true;
                MM_Touch.Checked = true;
                ProcTouchPercent(0); // Touch
            }
            MM_Percent.Checked = TBar_Percent.Checked;
            ProcTouchPercent(1); // Percent
        }

        /// <summary>
        /// Percent2 has no toolbar twin, so only its menu check is tracked. ProcTouchPercent reads
        /// that check to decide start or stop.
        /// </summary>
        private void MM_PercentOneChannel_Click(object sender, EventArgs e)
        {
            if ((MM_PercentOneChannel.Checked)
                && (!TBar_Touch.Checked))
            {
                TBar_Touch.Checked = true;
                MM_Touch.Checked = true;
                ProcTouchPercent(0); // Touch
            }

            ProcTouchPercent(2); // Percent One Channel
        }

        private void MM_Graph_Click(object sender, EventArgs e)
        {
            // Each click opens a new graph window, and m_MDIGraph keeps only the latest one, which
            // MM_AverCntSet_Click updates.
            m_MDIGraph = new MDIPGraph();
            m_MDIGraph.Show();
        }

        /// <summary>
        /// flag 0 is touch, 1 is percent, 2 is percent on one channel. The chosen mode gets a start
        /// or stop packet matching its current check, and its part of the display is reset.
        /// </summary>
        private void ProcTouchPercent(int flag)
        {
            if (flag == 0) // Touch
            {
                Send_Touch();
                InitTouch();
            }
            else if (flag == 1) // Percent
            {
                Send_Percent();
                InitPercent();
            }
            else if (flag == 2) // Percent One Channel
            {
                Send_PercentOneChannel();
                InitPercent();
            }


            // Example: touch on, percent off, Percent2 on gives ALL. Touch on alone gives Touch.
            // Percent on while touch is off falls through to None.
            if ((TBar_Touch.Checked) && (!TBar_Percent.Checked) && (!MM_PercentOneChannel.Checked))
            {
                CDefineANSG06.T_MDDisplay = CDefineANSG06.MDDisplay.Touch;
            }
            else if ((TBar_Touch.Checked) && ((TBar_Percent.Checked) || (MM_PercentOneChannel.Checked)))
            {
                CDefineANSG06.T_MDDisplay = CDefineANSG06.MDDisplay.ALL;
            }
            else
            {
                CDefineANSG06.T_MDDisplay = CDefineANSG06.MDDisplay.None;
            }

            // Stored readings for stopped modes are cleared, so re-enabling a mode never shows old
            // values.
            if (!TBar_Touch.Checked)
            {
                CDefineANSG06.T_MonitorData.ClearTouch();
            }
            if (!TBar_Percent.Checked && !MM_PercentOneChannel.Checked)
            {
                CDefineANSG06.T_MonitorData.ClearPercent();
            }


        }

        private void MM_AverCntSet_Click(object sender, EventArgs e)
        {
            FormAverageCntSet FACS = new FormAverageCntSet();
            FACS.ShowDialog();
            // The new count is read from CDefineANSG06.T_AverageCnt and handed only to the latest
            // graph window, and only if it exists and is Enabled.
            if (FACS.DialogResult == DialogResult.OK)
            {
                if (m_MDIGraph != null)
                {
                    if (m_MDIGraph.Enabled)
                    {
                        m_MDIGraph.SetTimerInterval(CDefineANSG06.T_AverageCnt);
                    }
                }
            }
        }

        #endregion

        #region Help

        private void HM_Log_Click(object sender, EventArgs e)
        {
            // The menu check maps to all log output or none. The choice is stored in
            // CDefine.T_LogFlag and applied to CLog.
            if (HM_Log.Checked)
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
            // Stores the check as the shared percent-filter flag.
            CDefineANSG06.T_PerDataFilter = HM_PerDataFilter.Checked;
        }

        #endregion

        #region BtnDisplay

        /// <summary>
        /// Recomputes every enable state from the port state, m_bRelayOnFlag and the login role.
        /// Calling it after EndProgress undoes BtnDisplay_AllDisable.
        /// </summary>
        private void BtnDisplay()
        {
            BtnDisplay_File();
            BtnDisplay_Relay();
            BtnDisplay_Register();
            BtnDisplay_Monitoring();
            DisplayEEPRomLoad();
        }

        private void BtnDisplay_File()
        {
            // Logout and Exit stay enabled in both states; only connect and disconnect swap.
            if (serialPort.IsOpen)  //Connect
            {
                FM_Connect.Enabled = false;
                FM_Disconnect.Enabled = true;
                FM_Logout.Enabled = true;
                FM_Exit.Enabled = true;
                TBar_Connect.Enabled = false;
                TBar_Disconnect.Enabled = true;
            }
            else                    //Disconnect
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
            // Relay switches, clear and firmware info are usable only with an open port.
            if (serialPort.IsOpen)  //Connect
            {
                RM_5V.Enabled = true;
                RM_I2C.Enabled = true;
                RM_Clear.Enabled = true;
                RM_FWInfo.Enabled = true;
                TBar_5V.Enabled = true;
                TBar_I2C.Enabled = true;
                TBar_Clear.Enabled = true;
            }
            else                    //Disconnect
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
            GM_FileOpen.Enabled = true;
            GM_FileSave.Enabled = true;
            TBar_FileOpen.Enabled = true;
            TBar_FileSave.Enabled = true;

            // Chip ID change and chip reset need base info to have been confirmed, not just an
            // open port.
            if (m_bRelayOnFlag)     //Relay On
            {
                GM_ChipIDChange.Enabled = true;
                GM_ChipReset.Enabled = true;
            }
            else                    //Relay Off
            {
                GM_ChipIDChange.Enabled = false;
                GM_ChipReset.Enabled = false;
            }

            // Engineer and a None login get the same register commands as Admin.
            if ((CDefine.T_LoginID == CDefine.LOGIN_ID.Admin) || (CDefine.T_LoginID == CDefine.LOGIN_ID.None) || (CDefine.T_LoginID == CDefine.LOGIN_ID.Engineer))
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

            // Register Debug and its separator are shown only to Admin, and the item works only
            // while the port is open.
            if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
            {
                GM_RegisterDebug.Visible = true;
                toolStripMenuItem2.Visible = true;
                if (serialPort.IsOpen)  //Connect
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
            // Register read/write and board read/write require confirmed base info. IC EEPROM
            // write, verify and clear require only an open port.
            if (m_bRelayOnFlag)     //Relay On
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
            else                    //Relay Off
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
            if (serialPort.IsOpen)  //Connect
            {
                GM_EEPRomWrite.Enabled = true;
                GM_EEPRomVerify.Enabled = true;
                GM_EEPRomClear.Enabled = true;
                TBar_EEPRomWrite.Enabled = true;
                TBar_EEPRomVerify.Enabled = true;
            }
            else                    //Disconnect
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
            // Test: board read and write are always off; the rest follows the same conditions as
            // the Engineer scheme.
            GM_BoardRead.Enabled = false;
            GM_BoardWrite.Enabled = false;
            TBar_BoardRead.Enabled = false;
            TBar_BoardWrite.Enabled = false;

            if (m_bRelayOnFlag)     //Relay On
            {
                GM_RegRead.Enabled = true;
                GM_RegWrite.Enabled = true;
                TBar_RegRead.Enabled = true;
                TBar_RegWrite.Enabled = true;
            }
            else                    //Relay Off
            {
                GM_RegRead.Enabled = false;
                GM_RegWrite.Enabled = false;
                TBar_RegRead.Enabled = false;
                TBar_RegWrite.Enabled = false;
            }
            if (serialPort.IsOpen)  //Connect
            {
                GM_EEPRomWrite.Enabled = true;
                GM_EEPRomVerify.Enabled = true;
                GM_EEPRomClear.Enabled = true;
                TBar_EEPRomWrite.Enabled = true;
                TBar_EEPRomVerify.Enabled = true;
            }
            else                    //Disconnect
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
            // Work: every register and EEPROM command is off. File open/save, chip ID change and
            // chip reset still follow BtnDisplay_Register.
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
            if (m_bRelayOnFlag) //Relay On
            {
                // Monitoring commands, including the average-count dialog, need confirmed base
                // info.
                MM_Percent.Enabled = true;
                MM_Touch.Enabled = true;
                TBar_Percent.Enabled = true;
                TBar_Touch.Enabled = true;
                MM_PercentOneChannel.Enabled = true;
                MM_AverCntSet.Enabled = true;
            }
            else                //Relay Off
            {
                // With relays off, all monitoring checks are forced off and the readings reset.
                MM_Percent.Checked = false;
                MM_Touch.Checked = false;
                TBar_Percent.Checked = false;
                TBar_Touch.Checked = false;
                MM_PercentOneChannel.Checked = false;
                InitTouch();
                InitPercent();
                if (!TBar_Touch.Checked)
                {
                    CDefineANSG06.T_MonitorData.ClearTouch();
                }
                if (!TBar_Percent.Checked && !MM_PercentOneChannel.Checked)
                {
                    CDefineANSG06.T_MonitorData.ClearPercent();
                }

                MM_Percent.Enabled = false;
                MM_Touch.Enabled = false;
                TBar_Percent.Enabled = false;
                TBar_Touch.Enabled = false;
                MM_PercentOneChannel.Enabled = false;
                MM_AverCntSet.Enabled = false;
            }

            // The graph is offered only to Admin and None logins, and only while touch and one
            // percent mode are both running.
            if ((CDefine.T_LoginID == CDefine.LOGIN_ID.Admin) || (CDefine.T_LoginID == CDefine.LOGIN_ID.None))
            {
                if ((TBar_Touch.Checked) && ((TBar_Percent.Checked) || (MM_PercentOneChannel.Checked)))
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
            else if ((CDefine.T_LoginID == CDefine.LOGIN_ID.Test) || (CDefine.T_LoginID == CDefine.LOGIN_ID.Work))
            {
                MM_Graph.Enabled = false;
                TBar_Graph.Enabled = false;
            }
        }

        /// <summary>
        /// Used by StartProgress so that no second command can start while one waits for its reply.
        /// </summary>
        private void BtnDisplay_AllDisable()
        {
            // File
            FM_Connect.Enabled = false;
            FM_Disconnect.Enabled = false;
            FM_Logout.Enabled = false;
            FM_Exit.Enabled = false;
            TBar_Connect.Enabled = false;
            TBar_Disconnect.Enabled = false;

            // Relay
            RM_5V.Enabled = false;
            RM_I2C.Enabled = false;
            RM_Clear.Enabled = false;
            TBar_5V.Enabled = false;
            TBar_I2C.Enabled = false;
            TBar_Clear.Enabled = false;

            // Register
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
            
            // Monitoring
            MM_Percent.Enabled = false;
            MM_Touch.Enabled = false;
            TBar_Percent.Enabled = false;
            TBar_Touch.Enabled = false;
            MM_PercentOneChannel.Enabled = false;
            MM_Graph.Enabled = false;
            TBar_Graph.Enabled = false;
        }

        #endregion

        #endregion

        #region Communication

        /// <summary>
        /// Serial Port 데이터 수신
        /// </summary>
        private void serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // On .NET this handler runs on a worker thread. It reads everything buffered, decodes
            // it with Encoding.Default and queues the text. One read may hold part of a packet or
            // several packets, so packet framing is left to the consumer of T_RecvDataQue. Under
            // Mono it is called from timer_PKProc with null event arguments, which this method
            // never reads.
            if (serialPort.BytesToRead > 0)
            {
                int ncount = serialPort.BytesToRead;
                byte[] binput = new byte[ncount];
                serialPort.Read(binput, 0, ncount);

                string spacket = System.Text.Encoding.Default.GetString(binput);

                CDefineANSG06.T_RecvDataQue.Enqueue(spacket);
            }
        }

        /// <summary>
        /// Serial Port 데이터 송신
        /// </summary>
        /// <param name="PKStr">Packet String</param>
        /// <returns>실행결과</returns>
        public bool SendData(string PKStr)
        {
            // A closed port fails at once, without logging or ending any pending operation.
            if (!serialPort.IsOpen)
            {
                return false;
            }
            try
            {
                serialPort.Write(PKStr);

                // Packets whose text contains "HR" are written but not logged.
                if (!PKStr.Contains("HR"))
                {
                    CLog.LOGOUT("[SEND][" + PKStr + "]");
                }
            }
            catch (Exception ex)
            {
                CLog.ERROUT("[FormMainANSG06][SendData()][Write Data:"
                    + PKStr + "]");
                CLog.ERROUT(ex.ToString());

                // A write error during an operation ends it as a failure at once, instead of
                // waiting for the timeout.
                if (m_ProgressMod != ProgressMod.None)
                {
                    EndProgress(Result.FAIL);
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// 하드웨어 상태 읽기 패킷 송신
        /// </summary>
        private void Send_HWRead()
        {
            string HRPK = CSPacketMake.MKPK_HR();
            if (!SendData(HRPK))
            {
                CLog.ERROUT("[Packet Send Fail] [Hardware status read packet]");
            }
        }

        private void Send_BInfo()
        {
            // The reply arrives as PK_REG_A and is handled by BIProc.
            string RAPK = CSPacketMake.MKPK_RA();
            if (!SendData(RAPK))
            {
                CLog.ERROUT("[Packet Send Fail] [Base Info packet]");
            }
        }

        /// <summary>
        /// 하드웨어 상태 쓰기 패킷 송신
        /// </summary>
        private void Send_HWWrite()
        {
            // Four-letter payload: a fixed "D", then "E" or "D" for 5V, then "E" or "D" for I2C,
            // then a fixed "D". Example: 5V on and I2C off gives "DEDD"; both on gives "DEED".
            string data = "D";

            if (TBar_5V.Checked)
            {
                data += "E";
            }
            else
            {
                data += "D";
            }
            if (TBar_I2C.Checked)
            {
                data += "E";
            }
            else
            {
                data += "D";
            }
            data += "D";

            string pktmp = CSPacketMake.MKPK_HW(data);
            if (!SendData(pktmp))
            {
                CLog.ERROUT("[Packet Send Fail] [Hardware Status packet]");
            }

            // After sending, the enable states are refreshed and a status read is requested, so
            // HWProc can mirror the relay state the board reports.
            BtnDisplay();

            Send_HWRead();
        }

        private void Send_FWInfo()
        {
            string HFPK = CSPacketMake.MKPK_HF();
            if (!SendData(HFPK))
            {
                CLog.ERROUT("[Packet Send Fail] [Firmware Infomation]");
            }
        }

        private void Send_Touch()
        {
            // The current toolbar check picks start (true) or stop (false).
            string SCPK = CSPacketMake.MKPK_RT(TBar_Touch.Checked);
            if (!SendData(SCPK))
            {
                CLog.ERROUT("[Packet Send Fail] [Touch packet" + (TBar_Touch.Checked ? "START" : "END") + "]");
            }
        }

        private void Send_Percent()
        {
            string SCPK = CSPacketMake.MKPK_RP(TBar_Percent.Checked);
            if (!SendData(SCPK))
            {
                CLog.ERROUT("[Packet Send Fail] [Percent packet" + (TBar_Percent.Checked ? "START" : "END") + "]");
            }
        }

        private void Send_PercentOneChannel()
        {
            string SCPK = CSPacketMake.MKPK_RO(MM_PercentOneChannel.Checked);
            if (!SendData(SCPK))
            {
                CLog.ERROUT("[Packet Send Fail] [Percent One Channel packet" + (MM_PercentOneChannel.Checked ? "START" : "END") + "]");
            }
        }

        private void timer_HWStat_Tick(object sender, EventArgs e)
        {
            // Stopped while working and restarted at the end. Besides polling status once a
            // second, it counts down the status message: a value of 10 blanks StatusLabel on the
            // tenth tick.
            timer_HWStat.Enabled = false;

            Send_HWRead();

            if (m_iStatusLabelDisTime > 0)
            {
                if (--m_iStatusLabelDisTime == 0)
                {
                    StatusLabel.Text = "";
                }
            }

            timer_HWStat.Enabled = true;
        }

        private void timer_PKProc_Tick(object sender, EventArgs e)
        {
            // Stopped while working because EndProgress may open a modal window whose message loop
            // would otherwise let this handler run again inside itself.
            timer_PKProc.Enabled = false;
            // Mono never raises SerialPort.DataReceived, so there the port is read here (on .NET the event does it).
            if (Type.GetType("Mono.Runtime") != null && serialPort.IsOpen) serialPort_DataReceived(serialPort, null);
            
            // Drains every parsed packet waiting in the queue on each tick.
            while (CDefineANSG06.T_RPKQue.Count > 0)
            {
                CRPacket RPK = CDefineANSG06.T_RPKQue.Dequeue();

                switch (RPK.Kind)
                {
                    case CRPacket.PKKind.PK_REG_R:
                        // DisplayDGV redraws value cells from T_Register before the read is
                        // reported as a success.
                        DisplayDGV();
                        EndProgress(Result.SUCC);
                        break;

                    case CRPacket.PKKind.PK_REG_W:
                        // Succ "S" means success; any other value fails the operation.
                        if (RPK.Succ == "S")
                        {
                            EndProgress(Result.SUCC);
                        }
                        else
                        {
                            EndProgress(Result.FAIL);
                        }
                        break;

                    case CRPacket.PKKind.PK_REG_A:
                        // Base-info replies are handled whether or not an operation is pending.
                        BIProc(RPK);
                        break;

                    case CRPacket.PKKind.PK_REG_I:
                        // PK_REG_I and PK_REG_H replies always count as success.
                        EndProgress(Result.SUCC);
                        break;
                    case CRPacket.PKKind.PK_REG_H:
                        EndProgress(Result.SUCC);
                        break;

                    case CRPacket.PKKind.PK_HW_R:
                        // Status replies are ignored while an operation is pending, because HWProc
                        // calls BtnDisplay and would re-enable the controls StartProgress
                        // disabled.
                        if (m_ProgressMod == ProgressMod.None)
                        {
                            HWProc(RPK);
                        }
                        break;

                    case CRPacket.PKKind.PK_EEP_R:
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
                        // Shown as "[target : version : date]" in normal colour.
                        string strFInfo = string.Format("[{0} : {1} : {2}]", RPK.FWTargetIC, RPK.FWVersion, RPK.FWMakeDate);
                        SetStatusLabel(strFInfo, false);

                        break;
                }
            }

            // The monitoring display is refreshed on every tick, even when no packet arrived.
            DisplayTouchPercent();

            // While both relays are on but not yet confirmed, base info is requested on every tick
            // until a PK_REG_A reply sets m_bRelayOnFlag in BIProc.
            if (TBar_5V.Checked && TBar_I2C.Checked && (!m_bRelayOnFlag))
            {
                Send_BInfo();
            }

            // Counts ticks while an operation waits for its reply. Passing C_Progess_Delay_Cnt
            // ends the operation as a failure and disconnects the whole session.
            if (m_ProgressMod != ProgressMod.None)
            {
                m_iProgessCnt++;
                if (m_iProgessCnt > C_Progess_Delay_Cnt)
                {
                    EndProgress(Result.FAIL);
                    DisconnectProc();
                }
            }

            timer_PKProc.Enabled = true;
        }

        #endregion

        #region Process Packet

        private void HWProc(CRPacket RPK)
        {
            // Mirrors the reported relay states to menu and toolbar. This can only clear
            // m_bRelayOnFlag, never set it.
            RM_5V.Checked = RPK.H5V;
            RM_I2C.Checked = RPK.HI2C;
            TBar_5V.Checked = RPK.H5V;
            TBar_I2C.Checked = RPK.HI2C;

            if ((!TBar_5V.Checked) || (!TBar_I2C.Checked))
            {
                m_bRelayOnFlag = false;
            }

            BtnDisplay();
        }

        private void BIProc(CRPacket RPK)
        {
            // RegData joins RCount four-character records, each a two-digit hex address followed
            // by a two-digit hex value. Example: RCount 2 with "01FF5D01" yields ("01","FF") and
            // ("5D","01").
            int RC = RPK.RCount;
            string RegData = RPK.RegData;

            // Set true before the loop; a "00" value at address "01" turns it off again.
            m_bRelayOnFlag = true;

            for (int iCntA = 0; iCntA < RC; iCntA++)
            {
                string Addr = RegData.Substring(iCntA * 4, 2);
                string Val = RegData.Substring((iCntA * 4) + 2, 2);
                switch (Addr)
                {
                    // The value becomes the channel enable mask. "00" counts as a failed base
                    // info: the request is repeated, and on the sixth consecutive failure the
                    // session is disconnected. Any other value resets the failure count.
                    case "01":
                        CDefineANSG06.T_MonitorData.SetChEnable(Val);
                        if (Val == "00")
                        {
                            m_bRelayOnFlag = false;
                            m_iBIFailCnt++;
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

                    // Value for address "1A" becomes the DM2 channel enable.
                    case "1A":
                        CDefineANSG06.T_MonitorData.SetChEnableDM2(Val);
                        break;

                    case "47":
                        // Stored as a number parsed from hex, e.g. "0A" becomes 10.
                        CDefineANSG06.T_SenseLoop = Convert.ToInt16(Val, 16);
                        break;

                    case "5D":
                        // Only bit 0 is used. "01" gives 1, so the EEPROM-load flag becomes false;
                        // "FE" gives 0, so it becomes true and the indicator turns dark red while
                        // the relays are confirmed.
                        int mtp_read = (Convert.ToInt16(Val, 16) & 0b00000001);
                        CDefineANSG06.T_EEPRomLoad = (mtp_read == 1) ? false : true;
                        DisplayEEPRomLoad();
                        break;
                }
            }
        }

        #endregion

        #region StatusStrip

        public void SetStatusLabel(string statStr, bool ErrFlag)
        {
            // Every message restarts the ten-second countdown. Errors are shown dark red, others
            // in normal text colour.
            m_iStatusLabelDisTime = C_StatusLableDisplayTime;

            if (ErrFlag)
            {
                StatusLabel.ForeColor = System.Drawing.Color.DarkRed;
            }
            else
            {
                StatusLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            StatusLabel.Text = statStr;
        }

        public void SetStatusLabel_ID()
        {
            // Shows the login role name.
            StatusLabel_ID.Text = CDefine.T_LoginID.ToString();
        }

        private void SetStatusLabel_Port()
        {
            // Shows the chosen port name, or blank after disconnect.
            StatusLabel_Port.Text = CDefine.T_ComPort;
        }

        #endregion

        #region DataGridView

        /// <summary>
        /// 레지스터 쓰기 DataGridView 초기화
        /// </summary>
        private void InitDGV()
        {
            int col_cnt = 0;
            int row_cnt = 0;

            // The grid always has 21 rows and 8 columns, as four address/value pairs. Every cell
            // is blanked before the visible registers are placed again.
            DGV_Reg.RowCount = C_DGV_ROW_CNT;

            for (int iCnt1 = 0; iCnt1 < C_DGV_ROW_CNT; iCnt1++)
            {
                for (int iCnt2 = 0; iCnt2 < 8; iCnt2++)
                {
                    DGV_Reg.Rows[iCnt1].Cells[iCnt2].Value = "";
                }
            }

            for (int iCnt = 0; iCnt < CRegister.C_REG_CNT; iCnt++)
            {
                // Com. Enable가 FALSE라도 Admin으로 로그인 하면
                // 모든 레지스터를 볼 수 있도록 함
                CRegData RD = CDefineANSG06.T_Register.getData(CRegister.C_REG_ADDR[iCnt]);
                // Non-admin logins see only registers with IsComEN. For Admin, registers flagged
                // IsRegDebug are skipped unless debug mode is on.
                if ((CDefine.T_LoginID == CDefine.LOGIN_ID.Admin) || (RD.IsComEN))
                {
                    if ((CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
                        && (RD.IsRegDebug)
                        && (!CDefineANSG06.T_RegDebug))
                    {
                        continue;
                    }
                    // Address
                    DGV_Reg.Rows[row_cnt].Cells[col_cnt].Value = CRegister.C_REG_ADDR[iCnt];
                    // Value
                    DGV_Reg.Rows[row_cnt].Cells[col_cnt + 1].Value = "";

                    // After 21 rows, placement moves to the next pair. The 22nd visible register
                    // lands in row 0, columns 2 and 3.
                    if (++row_cnt == C_DGV_ROW_CNT)
                    {
                        col_cnt += 2;
                        row_cnt = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Fills only value cells, so it must walk the registers with exactly the filter and order
        /// InitDGV used. Each value then lands beside its address. If the login or T_RegDebug
        /// changed without InitDGV running again, values would be placed beside the wrong
        /// addresses.
        /// </summary>
        private void DisplayDGV()
        {
            int col_cnt = 0;
            int row_cnt = 0;
            for (int iCnt = 0; iCnt < CRegister.C_REG_CNT; iCnt++)
            {
                // Com. Enable가 FALSE라도 Admin으로 로그인 하면
                // 모든 레지스터를 볼 수 있도록 함
                CRegData RD = CDefineANSG06.T_Register.getData(CRegister.C_REG_ADDR[iCnt]);
                if ((CDefine.T_LoginID == CDefine.LOGIN_ID.Admin) || (RD.IsComEN))
                {
                    if ((CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
                        && (RD.IsRegDebug)
                        && (!CDefineANSG06.T_RegDebug))
                    {
                        continue;
                    }
                    // Value
                    DGV_Reg.Rows[row_cnt].Cells[col_cnt + 1].Value = RD.Value;

                    if (++row_cnt == C_DGV_ROW_CNT)
                    {
                        col_cnt += 2;
                        row_cnt = 0;
                    }
                }
            }
        }

        private void DGV_Reg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int intCurRow = DGV_Reg.CurrentCell.RowIndex;
            int intCurColumn = DGV_Reg.CurrentCell.ColumnIndex;
            // Even columns hold addresses, which are read-only.
            if (intCurColumn % 2 == 0)
            {
                // Address Cell
                return;
            }

            string ValueStr = (string)DGV_Reg.Rows[intCurRow].Cells[intCurColumn].Value;
            // An empty entry becomes "00".
            if (string.IsNullOrEmpty(ValueStr))
            {
                ValueStr = "00";
            }
            try
            {
                // Only a hex check. A non-hex entry such as "G1" raises FormatException and
                // becomes "00"; only that exception is caught.
                Convert.ToInt16(ValueStr, 16);
            }
            catch (FormatException fe)
            {
                string errmsg = fe.Message;
                ValueStr = "00";
            }

            // A value is stored only in a row that has an address; blank filler cells are set back
            // to empty. The cell is then reloaded from the register set, so it shows what was
            // stored, e.g. "7f" shows as "7F".
            if ((DGV_Reg.Rows[intCurRow].Cells[intCurColumn - 1].Value != null)
                && ((string)DGV_Reg.Rows[intCurRow].Cells[intCurColumn - 1].Value != ""))
            {
                ValueStr = ValueStr.ToUpper();
                CDefineANSG06.T_Register.setVal(((string)DGV_Reg.Rows[intCurRow].Cells[intCurColumn - 1].Value), ValueStr);
                DGV_Reg.Rows[intCurRow].Cells[intCurColumn].Value = CDefineANSG06.T_Register.getData((string)DGV_Reg.Rows[intCurRow].Cells[intCurColumn - 1].Value).Value;
            }
            else
            {
                DGV_Reg.Rows[intCurRow].Cells[intCurColumn].Value = "";
            }
        }

        private void dgvRegisters_SelectionChanged(object sender, EventArgs e)
        {
            // Loads the selected value into the check boxes, then sets bit names and enables.
            // ChkBoxProc then runs for all eight bits, so colours and hex boxes update even for
            // bits whose check did not change, as CheckedChanged fires only on a change.
            DGV_RegToChkBox();
            ChkBox_BitName_Set();
            for (int i = 0; i < 8; i++)
            {
                ChkBoxProc(i);
            }
        }

        private void DGV_RegToChkBox()
        {
            int intCurRow = DGV_Reg.CurrentCell.RowIndex;
            int intCurColumn = DGV_Reg.CurrentCell.ColumnIndex;
            int iRegVal;
            bool[] arrbRegVal = new bool[8];
            // Selecting an address cell reads the value cell to its right. Example: "A5" gives
            // 165, whose bits set the check boxes.
            if (intCurColumn % 2 == 0)
            {
                intCurColumn++;
            }

            if ((string)DGV_Reg.Rows[intCurRow].Cells[intCurColumn].Value != "")
            {
                iRegVal = Convert.ToInt16((string)DGV_Reg.Rows[intCurRow].Cells[intCurColumn].Value, 16);
            }
            else
            {
                iRegVal = 0;
            }

            CFun.IntToBinArr(iRegVal, arrbRegVal);

            for (int i = 0; i < 8; i++)
            {
                m_CHBoxValList[i].Checked = arrbRegVal[i];
            }
        }

        #endregion

        #region CheckBox

        #region MyRegion

        private void ChkBoxToSetVal()
        {

            int intCurRow = DGV_Reg.CurrentCell.RowIndex;
            int intCurColumn = DGV_Reg.CurrentCell.ColumnIndex;
            bool[] arrbRegVal = new bool[8];

            if (intCurColumn % 2 == 0)
            {
                intCurColumn++;
            }

            for (int i = 0; i < 8; i++)
            {
                arrbRegVal[i] = m_CHBoxValList[i].Checked;
            }

            // Packs the eight checks into one byte and splits its two-digit hex form across the
            // boxes. Example: 0xA5 gives "A5", so TBox_SetVal1 gets "A" and TBox_SetVal0 gets "5".
            // Assigning the texts raises TextChanged, which feeds the value back to the checks
            // through SetValToChkBox.
            int iSetVal = CFun.BinArrToInt(arrbRegVal);
            string strSetVal = string.Format("{0:X2}", iSetVal);

            TBox_SetVal1.Text = strSetVal.Substring(0, 1);
            TBox_SetVal0.Text = strSetVal.Substring(1, 1);
        }

        private void ChkBoxProc(int idx)
        {
            //Check Box Value Process 호출
            if (m_CHBoxValList[idx].Checked)
            {
                m_CHBoxValList[idx].BackColor = System.Drawing.Color.RoyalBlue;
            }
            else
            {
                m_CHBoxValList[idx].BackColor = System.Drawing.Color.Transparent;
            }
            ChkBoxToSetVal();
        }

        #endregion

        private void ChkBox_Val7_CheckedChanged(object sender, EventArgs e)
        {
            ChkBoxProc(7);
        }

        private void ChkBox_Val6_CheckedChanged(object sender, EventArgs e)
        {
            ChkBoxProc(6);
        }

        private void ChkBox_Val5_CheckedChanged(object sender, EventArgs e)
        {
            ChkBoxProc(5);
        }

        private void ChkBox_Val4_CheckedChanged(object sender, EventArgs e)
        {
            ChkBoxProc(4);
        }

        private void ChkBox_Val3_CheckedChanged(object sender, EventArgs e)
        {
            ChkBoxProc(3);
        }

        private void ChkBox_Val2_CheckedChanged(object sender, EventArgs e)
        {
            ChkBoxProc(2);
        }

        private void ChkBox_Val1_CheckedChanged(object sender, EventArgs e)
        {
            ChkBoxProc(1);
        }

        private void ChkBox_Val0_CheckedChanged(object sender, EventArgs e)
        {
            ChkBoxProc(0);
        }

        #endregion

        #region "Value Set" GroupBox

        private void SetValToChkBox()
        {
            int iSetVal;
            // TBox_SetVal1 is the high digit and TBox_SetVal0 the low digit. Example: "3" and "C"
            // give 0x3C, which is 60.
            string strSetVal = TBox_SetVal1.Text + TBox_SetVal0.Text;
            bool[] arrbRegVal = new bool[8];

            iSetVal = Convert.ToInt16(strSetVal, 16);

            CFun.IntToBinArr(iSetVal, arrbRegVal);

            for (int i = 0; i < 8; i++)
            {
                m_CHBoxValList[i].Checked = arrbRegVal[i];
            }
        }

        private void TBox_SetVal1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Checks that the single character is a hex digit before the pair is applied to
                // the check boxes.
                Convert.ToInt16(TBox_SetVal1.Text, 16);
            }
            catch (Exception fe)
            {
                string errmsg = fe.Message;
                // Empty text or a character that is not hex resets the nibble to "0". The
                // assignment fires this handler again, now with valid text.
                TBox_SetVal1.Text = "0";
            }

            SetValToChkBox();
        }

        private void TBox_SetVal0_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same check for the low digit; a bad character is reset to "0".
                Convert.ToInt16(TBox_SetVal0.Text, 16);
            }
            catch (Exception fe)
            {
                string errmsg = fe.Message;
                TBox_SetVal0.Text = "0";
            }

            SetValToChkBox();
        }

        private void ChkBox_BitName_Set()
        {
            // Bit names and enable flags come from m_CRegister for the address in the selected
            // row. They are stored most significant bit first, so check box i uses element 7 - i.
            // Admin sees the register's bit names; other logins see "Bit n" on enabled bits and
            // blanks on disabled ones. A null address cell disables all eight.
            int intCurRow = DGV_Reg.CurrentCell.RowIndex;
            int intCurColumn = DGV_Reg.CurrentCell.ColumnIndex;
            if (intCurColumn % 2 == 1)
            {
                intCurColumn--;
            }

            if (DGV_Reg.Rows[intCurRow].Cells[intCurColumn].Value != null)
            {
                CRegData RD = m_CRegister.getData((string)DGV_Reg.Rows[intCurRow].Cells[intCurColumn].Value);
                for (int iCnt = 0; iCnt < 8; iCnt++)
                {
                    m_CHBoxValList[iCnt].Enabled = RD.BitEnable[7 - iCnt];
                    if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
                    {
                        toolTip.SetToolTip(m_CHBoxValList[iCnt], RD.BitName[7 - iCnt]);
                        m_CHBoxValList[iCnt].Text = RD.BitName[7 - iCnt];
                    }
                    else
                    {
                        if (m_CHBoxValList[iCnt].Enabled)
                        {
                            toolTip.SetToolTip(m_CHBoxValList[iCnt], "Bit " + iCnt.ToString());
                            m_CHBoxValList[iCnt].Text = "Bit " + iCnt.ToString();
                        }
                        else
                        {
                            toolTip.SetToolTip(m_CHBoxValList[iCnt], "");
                            m_CHBoxValList[iCnt].Text = "";
                        }
                    }
                }
            }
            else
            {
                for (int iCnt = 0; iCnt < 8; iCnt++)
                {
                    toolTip.SetToolTip(m_CHBoxValList[iCnt], "");
                    m_CHBoxValList[iCnt].Text = "";
                    m_CHBoxValList[iCnt].Enabled = false;
                }
            }
        }

        private void Btn_Setting_Click(object sender, EventArgs e)
        {
            // Writes the two hex digits to the value cell and the register set, but only in a row
            // that has an address. Unlike DGV_Reg_CellEndEdit, the cell keeps the text as typed
            // rather than reading it back.
            string ValueStr = TBox_SetVal1.Text + TBox_SetVal0.Text;
            int intCurRow = DGV_Reg.CurrentCell.RowIndex;
            int intCurColumn = DGV_Reg.CurrentCell.ColumnIndex;
            if (intCurColumn % 2 == 0)
            {
                intCurColumn++;
            }

            if ((DGV_Reg.Rows[intCurRow].Cells[intCurColumn - 1].Value != null)
                && ((string)DGV_Reg.Rows[intCurRow].Cells[intCurColumn - 1].Value != ""))
            {
                DGV_Reg.Rows[intCurRow].Cells[intCurColumn].Value = ValueStr;
                CDefineANSG06.T_Register.setVal(((string)DGV_Reg.Rows[intCurRow].Cells[intCurColumn - 1].Value), ValueStr);
            }
        }


        #endregion

        #region OpenFileDialog

        private void openFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string buf = "";
            // 파일 읽기
            using (System.IO.StreamReader file = new System.IO.StreamReader(openFileDialog.FileName))
            {
                // Only the first line is read.
                buf = file.ReadLine();
            }

            if (buf == null)
            {
                return;
            }

            // Each register is a four-character record, so the count is the line length divided by
            // four: a 40-character line gives 10 records. An empty file returns earlier without
            // changes. DisplayDGV then shows the values in the current grid layout.
            CDefineANSG06.T_Register.setVals(buf.Length / 4, buf);

            DisplayDGV();
        }

        #endregion

        #region SaveFileDialog
        private void saveFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string buf = "";
            // 파일 포멧을 Write에 맞추어 생성
            for (int iCnt = 0; iCnt < CRegister.C_REG_CNT/* Write 레지스터 갯수 */; iCnt++)
            {
                buf += string.Format("{0}{1}",
                    CRegister.C_REG_ADDR[iCnt],
                    CDefineANSG06.T_Register.getData(CRegister.C_REG_ADDR[iCnt]).Value);
            }

            // 파일 저장
            if (System.IO.File.Exists(saveFileDialog.FileName))
            {
                // The old file is deleted, so the appending writer below leaves only this single
                // line in it.
                System.IO.File.Delete(saveFileDialog.FileName);
            }
            using (System.IO.StreamWriter outputFile = new System.IO.StreamWriter(saveFileDialog.FileName, true))
            {
                outputFile.WriteLine(buf);
            }
        }
        #endregion

        #region Progress 관련

        private void StartProgress(ProgressMod pm)
        {
            // Stops status polling, disables all commands, records the mode and shows a progress
            // window centred on the main window. It must run before the packet is sent, so the
            // reply finds the mode set.
            timer_HWStat.Enabled = false;

            BtnDisplay_AllDisable();

            m_ProgressMod = pm;
            m_FormProgress = new FormProgress(Location.X + Width / 2, Location.Y + Height / 2, C_PM_NAME[(int)m_ProgressMod]);
            m_FormProgress.Show();
            m_iProgessCnt = 0;
        }

        private void EndProgress(Result rs)
        {
            // Returns at once when idle, so late or duplicate replies and later timeouts are
            // ignored.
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
                // On failure, a modal failure window replaces the progress window and blocks until
                // dismissed.
                SetStatusLabel(C_PM_NAME[(int)m_ProgressMod] + " Fail !!", true);

                m_FormProgress.Close();
                m_FormProgress = new FormProgress(Location.X + Width / 2, Location.Y + Height / 2, C_PM_NAME[(int)m_ProgressMod]);
                m_FormProgress.SetFail(); // Fail Button Display
                m_FormProgress.ShowDialog(this);
            }
            // After any operation other than IC EEPROM write and verify, base info is requested
            // again to re-confirm the relays.
            if ((m_ProgressMod != ProgressMod.ICEEPWrite) && (m_ProgressMod != ProgressMod.ICEEPVerify))
            {
                // Cleared first, so a failing send here cannot end this operation once more.
                m_ProgressMod = ProgressMod.None;
                Send_BInfo();
            }
            m_ProgressMod = ProgressMod.None;
            m_iProgessCnt = 0;

            // Status polling restarts and BtnDisplay restores the enable states.
            timer_HWStat.Enabled = true;

            BtnDisplay();
        }

        #endregion

        #endregion

        #region ANSG06 전용

        #region Monitoring

        /// <summary>
        /// Returns every channel label and panel to the idle grey colours.
        /// </summary>
        private void InitTouch()
        {
            for (int CCnt = 0; CCnt < CDefineANSG06.C_MAX_CH_CNT; CCnt++)
            {
                m_TP_LBList[CCnt].ForeColor = System.Drawing.SystemColors.WindowText;
                m_TP_LBList[CCnt].BackColor = System.Drawing.SystemColors.ControlDark;
                m_TP_PNList[CCnt].BackColor = System.Drawing.SystemColors.ControlDark;
            }
        }

        /// <summary>
        /// Resets every channel's percent box to "0".
        /// </summary>
        private void InitPercent()
        {
            for (int CCnt = 0; CCnt < CDefineANSG06.C_MAX_CH_CNT; CCnt++)
            {
                m_TP_TBList[CCnt].Text = "0";
            }
        }

        public void DisplayTouchPercent()
        {
            bool[] ChEN = new bool[8];

            // Each channel follows the enable mask. Disabled channels are reset to grey and "0".
            // Enabled channels are coloured dark red when touched in Touch or ALL mode, and show
            // their percent text, e.g. "37%", only in ALL mode. In Touch mode the text keeps the
            // "0" left by InitPercent.
            ChEN = CDefineANSG06.T_MonitorData.ChannelEnable;
            for (int CCnt = 0; CCnt < CDefineANSG06.C_MAX_CH_CNT; CCnt++)
            {
                if (!ChEN[CCnt]) // Channel Disable
                {
                    m_TP_LBList[CCnt].ForeColor = System.Drawing.SystemColors.WindowText;
                    m_TP_LBList[CCnt].BackColor = System.Drawing.SystemColors.ControlDark;
                    m_TP_PNList[CCnt].BackColor = System.Drawing.SystemColors.ControlDark;
                    m_TP_TBList[CCnt].Text = "0";
                }
                else
                {
                    CChannelData CD = CDefineANSG06.T_MonitorData.GetData(CCnt);
                    if ((CDefineANSG06.T_MDDisplay == CDefineANSG06.MDDisplay.Touch) || (CDefineANSG06.T_MDDisplay == CDefineANSG06.MDDisplay.ALL))
                    {
                        if (CD.Touch)
                        {
                            m_TP_LBList[CCnt].ForeColor = System.Drawing.SystemColors.Control;
                            m_TP_LBList[CCnt].BackColor = System.Drawing.Color.DarkRed;
                            m_TP_PNList[CCnt].BackColor = System.Drawing.Color.DarkRed;
                        }
                        else
                        {
                            m_TP_LBList[CCnt].ForeColor = System.Drawing.SystemColors.WindowText;
                            m_TP_LBList[CCnt].BackColor = System.Drawing.SystemColors.ControlDark;
                            m_TP_PNList[CCnt].BackColor = System.Drawing.SystemColors.ControlDark;
                        }
                    }
                    if (CDefineANSG06.T_MDDisplay == CDefineANSG06.MDDisplay.ALL)
                    {
                        m_TP_TBList[CCnt].Text = CD.Percent + "%";
                    }
                }
            }

        }

        public void DisplayDM2()
        {
            // For non-admin logins, hides the DM2 panel and shrinks PN_Percent by its 32-pixel
            // height, from 278 to 246. Load calls this once; each further call would shrink the
            // panel again.
            if (CDefine.T_LoginID != CDefine.LOGIN_ID.Admin)
            {
                Panel_Ch9.Visible = false;
                PN_Percent.Height = PN_Percent.Height - Panel_Ch9.Height;
            }
        }
        #endregion

        #region Chip ID

        private void DisplayChipID()
        {
            // Shows the shared chip ID text.
            TB_ChipID.Text = CDefineANSG06.T_ChipID;
        }

        private void CheckChipID()
        {
            // Copies the value of register "06" into the shared chip ID when it differs, and
            // refreshes the box.
            string ChipID = CDefineANSG06.T_Register.getData("06").Value;
            if (ChipID != CDefineANSG06.T_ChipID)
            {
                CDefineANSG06.T_ChipID = ChipID;
                DisplayChipID();
            }
        }

        private void ChipIDChage()
        {
            // An empty box is ignored.
            if (TB_ChipID.Text == "")
            {
                return;
            }

            try
            {
                // The text is parsed as hex and normalized to two upper-case digits, e.g. "a"
                // becomes 10 and then "0A". It is stored in both the box and T_ChipID before the
                // packet is sent. Non-hex text such as "Z1" raises FormatException, and the catch
                // restores the previous chip ID.
                int chip_id = Convert.ToInt16(TB_ChipID.Text, 16);
                string strChipID = string.Format("{0:X2}", chip_id);
                TB_ChipID.Text = strChipID;
                CDefineANSG06.T_ChipID = strChipID;

                StartProgress(ProgressMod.ChipIDChange);

                string pktmp = CSPacketMake.MKPK_RH();
                if (!SendData(pktmp))
                {
                    CLog.ERROUT("[Chip ID Change Send Fail !!][" + pktmp + "]");
                }
            }
            catch (FormatException fe)
            {
                string errmsg = fe.Message;
                TB_ChipID.Text = CDefineANSG06.T_ChipID;
            }
        }

        private void TB_ChipID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the field applies the chip ID, the same as the menu command, once the port
            // is open and no other operation is pending.
            if ((e.KeyChar.ToString() == "\r") && serialPort.IsOpen && (m_ProgressMod == ProgressMod.None))
            {
                ChipIDChage();
            }
        }

        #endregion

        #region EEPRom

        private void DisplayEEPRomLoad()
        {
            // The indicator turns dark red only while base info is confirmed and the EEPROM-load
            // flag is set; otherwise it stays grey.
            if (m_bRelayOnFlag && CDefineANSG06.T_EEPRomLoad)
            {
                PN_EEPRomLoad.BackColor = System.Drawing.Color.DarkRed;
                LB_EEPRomLoad.BackColor = System.Drawing.Color.DarkRed;
            }
            else
            {
                PN_EEPRomLoad.BackColor = System.Drawing.SystemColors.ControlDark;
                LB_EEPRomLoad.BackColor = System.Drawing.SystemColors.ControlDark;
            }
        }

        #endregion

        #endregion

    }
}
