/*****************************************************************************
 * FormMainANSG04
 *
 * ANSG04 Main UI
 ***************************************************************************/
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.Text;
using System.Threading;
using System.IO;

using BLib;
using LandeNix.ANSG04;

namespace LandeNix
{
    public partial class FormMainANSG04 : Form
    {
        #region Constant
        /// <summary>
        /// Constant Variable
        /// </summary>
        private const int C_StatusLableDisplayTime = 10;    //0.01초 단위
        /// <summary>
        /// Number of base-info replies in a row whose channel-enable register reads "00" that
        /// BIProc tolerates. The check is written as ++ then &gt;, so the sixth such reply in a row
        /// disconnects, and any non-zero reply resets the count.
        /// </summary>
        private const int C_BaseInfo_Fail_MaxCnt = 5;

        #region Progress Bar
        /// <summary>
        /// Identifies the command that is waiting for its reply, and None (-1) means idle. The
        /// other members count from 0, so (int)mode indexes C_PM_NAME directly: I2CRead is 0 and
        /// picks "I2C Read", while ICReset is 8 and picks "Chip Reset". A new member needs its name
        /// added at the same position in C_PM_NAME.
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
            ICReset
        }
        /// <summary>
        /// Names used in the progress window and the status text, listed in ProgressMod order: nine
        /// names for the nine members other than None.
        /// </summary>
        private static String[] C_PM_NAME = { "I2C Read", "I2C Write", "MTP EEPRom Read", "MTP EEPRom Write", "IC EEPRom Write", "IC EEPRom Verify", "IC EEPRom Clear", "Chip ID Change", "Chip Reset" };

        
        /// <summary>
        /// Number of timer_PKProc ticks a command may wait for its reply. With the designer
        /// interval of 10 ms, 300 ticks give roughly 3 seconds before the command is failed and the
        /// port is disconnected.
        /// </summary>
        private const int C_Progess_Delay_Cnt = 300;    //0.01초 단위
        #endregion

        /// <summary>
        /// Rows in dgvRegisters. With four address/value column pairs, the grid holds at most 80
        /// registers, filled down one pair before moving right.
        /// </summary>
        private const int C_DGV_ROW_CNT = 20;

        /// <summary>
        /// Outcome passed to EndProgress. Only SUCC and FAIL cause any action there.
        /// </summary>
        private enum Result
        {
            None = 0,
            SUCC,
            FAIL
        }

        #endregion

        #region 멤버 변수

        /// <summary>
        /// 멤버변수
        /// </summary>
        private List<CheckBox> m_CHBoxValList = new List<CheckBox>();

        /// <summary>
        /// Percent boxes, name labels and panels for each monitored channel, in the order CH0 to
        /// CH3, DM1, DM2, so list position 4 is Panel_Ch8 and position 5 is Panel_Ch9. The monitor
        /// loops index these lists by channel number up to CDefineANSG04.C_MAX_CH_CNT, so all three
        /// must keep the same order and be at least that long.
        /// </summary>
        private List<TextBox> m_TP_TBList = new List<TextBox>();
        private List<Label> m_TP_LBList = new List<Label>();
        private List<Panel> m_TP_PNList = new List<Panel>();

        /// <summary>
        /// A separate register table used only by ChkBox_BitName_Set to look up bit names and bit
        /// enables. Register values live in m_Register.
        /// </summary>
        private CRegister m_CRegister = new CRegister();
        private CMonitorData m_MonitorData = new CMonitorData();
        
        /// <summary>
        /// Register table whose values the grids show and edit. The constructor publishes it as
        /// CDefineANSG04.T_Register, which every read, write, file load and file save goes through.
        /// </summary>
        private CRegister m_Register = new CRegister();

        //각 모듈내부 클래스
        private Thread m_RecvDataThread;
        /// <summary>
        /// Its DoWork runs on m_RecvDataThread, which Load starts and FormClosed aborts.
        /// </summary>
        private CRecvThread m_RTH;
        /// <summary>
        /// Progress window for the current command. StartProgress replaces it for each command, and
        /// EndProgress closes it.
        /// </summary>
        private FormProgress m_FormProgress;

        /// <summary>
        /// The command awaiting its reply. While this is not None, timer_PKProc counts toward the
        /// timeout, hardware-read replies are ignored, and Enter in the chip ID box does nothing.
        /// </summary>
        private ProgressMod m_ProgressMod;
        /// <summary>
        /// Remaining timer_HWStat ticks before the status text is cleared. SetStatusLabel sets it,
        /// and 0 means no countdown is running.
        /// </summary>
        private int m_iStatusLabelDisTime;

        /// <summary>
        /// Last non-empty cell value seen on a selection change in either grid. The CellEndEdit
        /// handlers fall back to it when typed text is not hex. Both grids share it, so selecting
        /// in one overwrites the value kept for the other.
        /// </summary>
        private String m_oldCellValue = "";

        //플래그
        private Boolean m_bLogoutFlag;          //Logout 허용 플래그
        /// <summary>
        /// Set once a base-info reply arrives, and used by BtnDisplay to enable register, chip and
        /// monitoring commands. It is cleared when either relay goes off or the channel-enable
        /// register reads "00".
        /// </summary>
        private Boolean m_bRelayOnFlag;         //Board 정보 수신 상태
        
        private int m_iBIFailCnt;               //Board 정보 수신 실패횟수
        /// <summary>
        /// Reset by StartProgress and EndProgress, and incremented on each timer_PKProc tick while
        /// a command is pending.
        /// </summary>
        private int m_iProgessCnt;              //Progressbar Timeout

        /// <summary>
        /// The most recently opened graph window. MM_Graph_Click replaces it on every click, and
        /// only this window gets the new average count from MM_AverCntSet_Click.
        /// </summary>
        MDIPGraph m_MDIGraph;
        #endregion

        #region Init
        /// <summary>
        /// 생성자
        /// </summary>
        public FormMainANSG04()
        {
            // InitializeComponent must run first, because the lists below are filled with the
            // controls it creates.
            InitializeComponent();

            //Log
            CLog.OutFlag = CDefine.T_LogFlag;
            // Any log setting other than None shows the Log item checked. HM_Log_Click maps the
            // check state back to ALL or None.
            if (CDefine.T_LogFlag != CLog.OUTFLAG.None)
            {
                HM_Log.Checked = true;
            }

            HM_PerDataFilter.Checked = CDefineANSG04.T_PerDataFilter;

            //Bit 설정 관련 오브젝트 객체 생성
            //비트셋팅 
            m_CHBoxValList.Add(ChkBox_Val0);
            // Each ChkBox_ValN goes to index N, which is the index its CheckedChanged handler
            // passes to ChkBoxProc and the position DGV_RegToChkBox and ChkBoxToSetVal use for the
            // bit array.
            m_CHBoxValList.Add(ChkBox_Val1);
            m_CHBoxValList.Add(ChkBox_Val2);
            m_CHBoxValList.Add(ChkBox_Val3);
            m_CHBoxValList.Add(ChkBox_Val4);
            m_CHBoxValList.Add(ChkBox_Val5);
            m_CHBoxValList.Add(ChkBox_Val6);
            m_CHBoxValList.Add(ChkBox_Val7);

            //Percent 표시
            m_TP_TBList.Add(TBox_Per_Ch0);
            m_TP_TBList.Add(TBox_Per_Ch1);
            m_TP_TBList.Add(TBox_Per_Ch2);
            m_TP_TBList.Add(TBox_Per_Ch3);
            m_TP_TBList.Add(TBox_Per_Ch8);
            m_TP_TBList.Add(TBox_Per_Ch9);

            m_TP_LBList.Add(LB_Ch0);
            m_TP_LBList.Add(LB_Ch1);
            m_TP_LBList.Add(LB_Ch2);
            m_TP_LBList.Add(LB_Ch3);
            m_TP_LBList.Add(LB_Ch8);
            m_TP_LBList.Add(LB_Ch9);

            m_TP_PNList.Add(Panel_Ch0);
            m_TP_PNList.Add(Panel_Ch1);
            m_TP_PNList.Add(Panel_Ch2);
            m_TP_PNList.Add(Panel_Ch3);
            m_TP_PNList.Add(Panel_Ch8);
            m_TP_PNList.Add(Panel_Ch9);

            //MonitorData 클래스 객체 생성
            CDefineANSG04.T_MonitorData = m_MonitorData;
            // Code that reaches these through CDefineANSG04 works on the same objects this form
            // displays.
            CDefineANSG04.T_Register = m_Register;

            CDefineANSG04.T_frmMain = this; //위치따기..

            CDefine.Init();

            // DisplayOneRegister is reached through the CDefineANSG04.readOneRegister delegate
            // rather than through the reply queue, and it ends the pending one-register read.
            CDefineANSG04.readOneRegister = new CDefineANSG04.ReadOneRegisterDelegate(DisplayOneRegister);
        }
        #endregion

        #region Form Load/Close
        /// <summary>
        /// Form load event process
        /// </summary>
        private void FormMainANSG04_Load(object sender, EventArgs e)
        {
            //스레드 함수 바인딩
            m_RTH = new CRecvThread();

            // The receive thread starts before any port is open. The loop below spins on IsAlive
            // until the thread is running, and only then is the UI state built.
            m_RecvDataThread = new Thread(new ThreadStart(m_RTH.DoWork));

            m_RecvDataThread.Start();
            while (!m_RecvDataThread.IsAlive) ;

            this.Text = "ANSG Series UI " + CDefine.T_Version + " - ANSG04";

            // BtnDisplay sets the buttons for a closed port and a cleared relay flag, InitDGV lays
            // out the register grid for the login, and the monitor panels are reset before any
            // data can arrive.
            BtnDisplay();

            InitDGV();              //Register DataGridView Init

            SetStatusLabel_ID();    //상태박스 ID 출력

            InitTouch();
            InitPercent();

            DisplayChipID();

            m_ProgressMod = ProgressMod.None;

            // Non-admin logins lose the Help menu, the one-channel percent item and the
            // one-register panel, and DisplayDM2 below also hides the DM2 channel for them.
            if (CDefine.T_LoginID != CDefine.LOGIN_ID.Admin)
            {
                HelpMenu.Visible = false;
                MM_PercentOneChannel.Visible = false;

                pnlOneRegister.Visible = false;
            }

            DisplayDM2();
        }

        /// <summary>
        /// UI Form End, IC Change, Logout 후 처리 추가 (FM_Disconnect_Click)
        /// </summary>
        private void FormMainANSG04_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs the full disconnect, so the relays are switched off and the port is closed
            // before the receive thread is stopped.
            FM_Disconnect_Click(sender, e);

            m_RecvDataThread.Abort();

            // There are three endings. Logout returns to the login form. An IC change
            // (T_ICKind_Chg not None) returns to the login form with its timer started. Anything
            // else, including Exit, ends the application.
            if (m_bLogoutFlag)
            {
                CDefine.T_FormLogin.Show();             //Show Login Form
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
                    Application.Exit();                 //Close Program
                }
            }
            
        }
        #endregion

        #region File Menu
        /// <summary>
        /// 메뉴 파일-연결
        /// </summary>
        private void FM_Connect_Click(object sender, EventArgs e)
        {
            // FormPort is modal, and only an OK result connects, using the port name in
            // CDefine.T_ComPort.
            FormPort m_PortForm = new FormPort();

            m_PortForm.ShowDialog(this);

            if (m_PortForm.DialogResult == DialogResult.OK)
            {
                //포트 연결
                try
                {
                    // The queues and monitor data are emptied before opening, so nothing left from
                    // an earlier connection is processed by timer_PKProc.
                    CDefineANSG04.T_RecvDataQue.Clear();
                    CDefineANSG04.T_RPKQue.Clear();
                    CDefineANSG04.T_MonitorData.Clear();

                    serialPort.PortName = CDefine.T_ComPort;
                    serialPort.Open();

                    if (!serialPort.IsOpen)
                    {
                        MessageBox.Show("Can not open Com Port !!", "Connect", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        CLog.ERROUT("Com Port Open Fail !!");
                    }
                    else
                    {
                        // Both timers start only on a successful open. timer_HWStat polls hardware
                        // state once a second, and timer_PKProc handles replies every 10 ms.
                        timer_HWStat.Enabled = true;
                        timer_PKProc.Enabled = true;

                        SetStatusLabel_Port();
                    }

                    // Any exception from Open is shown by the catch below and leaves both timers
                    // off.
                    BtnDisplay();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Port open", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 메뉴 파일-연결끊기
        /// </summary>
        private void FM_Disconnect_Click(object sender, EventArgs e)
        {
            DisconnectProc();
        }

        /// <summary>
        /// 연결 끊기 프로세스
        /// </summary>
        private void DisconnectProc()
        {
            //랠레이 종료
            RM_5V.Checked = false;
            RM_I2C.Checked = false;

            TBar_5V.Checked = false;
            TBar_I2C.Checked = false;

            // ProcRelay runs while the port is still open, so the relay-off packet and any stop
            // packets for touch or percent streaming go out before Close.
            ProcRelay();

            //EEPRom Load 종료
            CDefineANSG04.T_EEPRomLoad = false;
            DisplayEEPRomLoad();

            //포트 끊기
            try
            {
                if (serialPort.IsOpen)
                {
                    serialPort.Close();
                }

                timer_HWStat.Enabled = false;
                timer_PKProc.Enabled = false;

                // Clearing T_ComPort empties the port label. FM_Connect_Click sets it again
                // through FormPort.
                CDefine.T_ComPort = "";
                SetStatusLabel_Port();
            }
            catch (Exception exp)
            {                
                CLog.ERROUT("[FormMainANSG08][FM_Disconnect_Click()]");
                CLog.ERROUT(exp.ToString());
            }

            BtnDisplay();
        }

        /// <summary>
        /// UI Form IC Change 이벤트 처리
        /// </summary>
        private void FM_ICChg_Click(object sender, EventArgs e)
        {
            FormICChange frmChg = new FormICChange();
            DialogResult retValue = frmChg.ShowDialog();

            if (retValue == DialogResult.OK)
            {
                // FormClosed then chooses its ending from m_bLogoutFlag and CDefine.T_ICKind_Chg.
                this.Close(); //Close This Form
            }
        }

        /// <summary>
        /// 메뉴 파일-로그아웃
        /// </summary>
        private void FM_Logout_Click(object sender, EventArgs e)
        {
            //로그인 폼으로 되돌아감
            m_bLogoutFlag = true;
            Close();
        }

        /// <summary>
        /// 메뉴 파일-종료
        /// </summary>
        private void FM_Exit_Click(object sender, EventArgs e)
        {
            //어플리케이션 실행 끝냄
            m_bLogoutFlag = false;
            Close();
        }


        #endregion

        #region Relay Menu
        /// <summary>
        /// 메뉴 릴레이
        /// </summary>
        private void RM_5V_Click(object sender, EventArgs e)
        {
            // The menu item and the toolbar button mirror each other. Each Click handler copies
            // its own new check state to its twin before ProcRelay, which reads the toolbar
            // buttons.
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
            // Clears both relays in both the menu and the toolbar, then sends the new state.
            RM_5V.Checked = false;
            RM_I2C.Checked = false;

            TBar_5V.Checked = false;
            TBar_I2C.Checked = false;

            ProcRelay();
        }

        private void RM_FWInfo_Click(object sender, EventArgs e)
        {
            Send_FWInfo();
        }

        /// <summary>
        /// 릴레이 동작 공통 프로세스
        /// </summary>
        private void ProcRelay()
        {
            // With either relay off, any running touch or percent stream is stopped. Each control
            // is unchecked first, so ProcTouchPercent sends the stop form of its packet, and the
            // relay-on flag is dropped until a new base-info reply.
            if (!TBar_5V.Checked || !TBar_I2C.Checked)
            {
                if (TBar_Percent.Checked)
                {
                    MM_Percent.Checked = false;
                    TBar_Percent.Checked = false;
                    ProcTouchPercent(1);
                }
                if (MM_PercentOneChannel.Checked)
                {
                    MM_PercentOneChannel.Checked = false;
                    ProcTouchPercent(2);
                }
                if (TBar_Touch.Checked)
                {
                    MM_Touch.Checked = false;
                    TBar_Touch.Checked = false;
                    ProcTouchPercent(0);
                }
                
                m_bRelayOnFlag = false;
            }

            // The hardware write is sent in every case, whether relays are turning on or off.
            Send_HWWrite();
            
        }
        #endregion

        #region Register Menu
        /// <summary>
        /// 메뉴 레지스터
        /// </summary>
        private void GM_FileOpen_Click(object sender, EventArgs e)  //File에서 Register Data를 읽음
        {
            // The chosen file is handled in openFileDialog_FileOk, and saving in
            // saveFileDialog_FileOk.
            openFileDialog.ShowDialog();
        }

        private void GM_FileSave_Click(object sender, EventArgs e)      //화면상의 레지스터 데이터를 File에 저장
        {
            saveFileDialog.ShowDialog();
        }

        /// <summary>
        /// Chip ID Change 기능 추가
        /// </summary>
        private void GM_ChipIDChange_Click(object sender, EventArgs e)
        {
            ChipIDChage();
        }

        private void GM_ChipReset_Click(object sender, EventArgs e)
        {
            // Every command handler follows the same pattern. StartProgress locks the UI and
            // starts the timeout, the packet is sent, and timer_PKProc ends the command when a
            // completing reply is dequeued.
            StartProgress(ProgressMod.ICReset);

            String PK = CSPacketMake.MKPK_RI();

            if (!SendData(PK))
            {
                CLog.ERROUT("[Chip Reset Send Fail !!][" + PK + "]");
            }
        }

        private void GM_RegRead_Click(object sender, EventArgs e)
        {
            StartProgress(ProgressMod.I2CRead);

            // The request carries the address list from T_Register.getReadStr(). A PK_REG_R reply
            // redraws the values with DisplayDGV.
            String PK = CSPacketMake.MKPK_RR(CDefineANSG04.T_Register.getReadStr());
            
            if (!SendData(PK))
            {
                CLog.ERROUT("[Register Read Send Fail !!][" + PK + "]");
            }
    
            
        }

        private void GM_RegWrite_Click(object sender, EventArgs e)
        {
            // The chip ID box and T_ChipID are synced from the register table before writing.
            CheckChipID();

            StartProgress(ProgressMod.I2CWrite);

            String PK = CSPacketMake.MKPK_RW(CDefineANSG04.T_Register.getWriteStr());

            if (!SendData(PK))
            {
                CLog.ERROUT("[Register Write Send Fail !!][" + PK + "]");
            }
        }

        private void GM_BoardRead_Click(object sender, EventArgs e)
        {
            StartProgress(ProgressMod.MTPEEPRead);

            String PK = CSPacketMake.MKPK_ER();

            if (!SendData(PK))
            {
                CLog.ERROUT("[EEPRom Read Send Fail !!][" + PK + "]");
            }
        }

        private void GM_BoardWrite_Click(object sender, EventArgs e)
        {
            StartProgress(ProgressMod.MTPEEPWrite);

            // Sends the same getWriteStr_ICEEPRom() content as the IC EEPROM write, but built with
            // MKPK_EW.
            String PK = CSPacketMake.MKPK_EW(CDefineANSG04.T_Register.getWriteStr_ICEEPRom());

            if (!SendData(PK))
            {
                CLog.ERROUT("[MTP EEPRom Write Send Fail !!][" + PK + "]");
            }
        }

        private void GM_EEPRomWrite_Click(object sender, EventArgs e)
        {
            CheckChipID();

            // The relays are cleared first, which also stops monitoring and clears the relay-on
            // flag. EndProgress does not request base info after this command or after verify.
            RM_Clear_Click(sender, e);  //Relay Clear

            StartProgress(ProgressMod.ICEEPWrite);

            String PK = CSPacketMake.MKPK_MW(CDefineANSG04.T_Register.getWriteStr_ICEEPRom());

            if (!SendData(PK))
            {
                CLog.ERROUT("[IC EEPRom Write Send Fail !!][" + PK + "]");
            }
        }

        private void GM_EEPRomVerify_Click(object sender, EventArgs e)
        {
            RM_Clear_Click(sender, e);  //Relay Clear

            StartProgress(ProgressMod.ICEEPVerify);

            String PK = CSPacketMake.MKPK_MV(CDefineANSG04.T_Register.getWriteStr_ICEEPRom());

            if (!SendData(PK))
            {
                CLog.ERROUT("[IC EEPRom Verify Send Fail !!][" + PK + "]");
            }
        }

        private void GM_EEPRomClear_Click(object sender, EventArgs e)
        {
            RM_Clear_Click(sender, e);  //Relay Clear

            StartProgress(ProgressMod.ICEEPClear);

            String PK = CSPacketMake.MKPK_MC();

            if (!SendData(PK))
            {
                CLog.ERROUT("[IC EEPRom Clear Send Fail !!][" + PK + "]");
            }
        }

        private void GM_RegisterDebug_Click(object sender, EventArgs e)
        {
            // Both branches rebuild the grid, which blanks every value cell. The values reappear
            // on the next DisplayDGV.
            if (GM_RegisterDebug.Checked)
            {
                CDefineANSG04.T_RegDebug = true;
                InitDGV();
            }
            else
            {
                CDefineANSG04.T_RegDebug = false;
                InitDGV();
            }
        }
        #endregion

        #region Monitoring Menu
        private void MM_Touch_Click(object sender, EventArgs e)
        {
            // Touch is required by both percent modes, so turning touch off first stops whichever
            // percent stream is running, and then stops touch itself.
            TBar_Touch.Checked = MM_Touch.Checked;

            if (!MM_Touch.Checked && TBar_Percent.Checked)
            {
                TBar_Percent.Checked = false;
                MM_Percent.Checked = false;
                ProcTouchPercent(1);
            }

            if (!MM_Touch.Checked && MM_PercentOneChannel.Checked)
            {
                MM_PercentOneChannel.Checked = false;
                ProcTouchPercent(2);
            }
            
            ProcTouchPercent(0);
        }

        private void TBar_Touch_Click(object sender, EventArgs e)
        {
            MM_Touch.Checked = TBar_Touch.Checked;

            if (!TBar_Touch.Checked && TBar_Percent.Checked)
            {
                TBar_Percent.Checked = false;
                MM_Percent.Checked = false;
                ProcTouchPercent(1);
            }

            if (!MM_Touch.Checked && MM_PercentOneChannel.Checked)
            {
                MM_PercentOneChannel.Checked = false;
                ProcTouchPercent(2);
            }

            ProcTouchPercent(0);
        }

        private void MM_Percent_Click(object sender, EventArgs e)
        {
            // Turning percent on first turns touch on and starts it, so percent never runs without
            // touch.
            if (MM_Percent.Checked && !TBar_Touch.Checked)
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
            if (TBar_Percent.Checked && !TBar_Touch.Checked)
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
            if (MM_PercentOneChannel.Checked && !TBar_Touch.Checked)
            {
                TBar_Touch.Checked = true;
                MM_Touch.Checked = true;
                ProcTouchPercent(0);
            }

            ProcTouchPercent(2);
        }

        private void MM_Graph_Click(object sender, EventArgs e)
        {
            // A new window opens on every click, and m_MDIGraph keeps only the latest.
            m_MDIGraph = new MDIPGraph();
        
            m_MDIGraph.Show();
        }

        /// <summary>
        /// flag selects the stream: 0 is touch, 1 is percent, 2 is one-channel percent. The Send_
        /// call sends start or stop from the current check state, so callers set Checked before
        /// calling. T_MDDisplay is then recomputed from all three states.
        /// </summary>
        private void ProcTouchPercent(int flag)
        {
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

            // Touch alone gives Touch, and touch with either percent gives ALL. Percent without
            // touch, or nothing at all, gives None, under which DisplayTouchPercent draws neither.
            if (TBar_Touch.Checked && !TBar_Percent.Checked && !MM_PercentOneChannel.Checked )
            {
                CDefineANSG04.T_MDDisplay = CDefineANSG04.MDDisplay.Touch;
            }
            else if (TBar_Touch.Checked && (TBar_Percent.Checked || MM_PercentOneChannel.Checked))
            {
                CDefineANSG04.T_MDDisplay = CDefineANSG04.MDDisplay.ALL;
            }
            else
            {
                CDefineANSG04.T_MDDisplay = CDefineANSG04.MDDisplay.None;
            }

            // A stopped stream's data is cleared, so a later restart does not show stale values.
            if(!TBar_Touch.Checked)
            {
                CDefineANSG04.T_MonitorData.ClearTouch();
            }

            if (!TBar_Percent.Checked && !MM_PercentOneChannel.Checked)
            {
                CDefineANSG04.T_MonitorData.ClearPercent();
            }


        }

        private void MM_AverCntSet_Click(object sender, EventArgs e)
        {
            FormAverageCntSet frmAverSet = new FormAverageCntSet();

            frmAverSet.ShowDialog();

            if (frmAverSet.DialogResult == DialogResult.OK)
            {
                // Only the last graph window gets the new average count, and only if it is
                // enabled.
                if (m_MDIGraph != null)
                {
                    if (m_MDIGraph.Enabled == true)
                    {
                        m_MDIGraph.SetTimerInterval(CDefineANSG04.T_AverageCnt);
                    }
                }
            }
        }
        #endregion

        #region Help Menu
        private void HM_Log_Click(object sender, EventArgs e)
        {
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
            CDefineANSG04.T_PerDataFilter = HM_PerDataFilter.Checked;
        }
        #endregion

        #region Button Display
        /// <summary>
        /// Recomputes each command's Enabled state from serialPort.IsOpen, m_bRelayOnFlag and the
        /// login. It runs after every relay, port or command change.
        /// </summary>
        private void BtnDisplay()
        {
            BtnDisplay_File();
            BtnDisplay_Relay();
            BtnDisplay_Register();
            BtnDisplay_Monitoring();
            DisplayEEPRomLoad();

            // pnlOneRegister ends up visible only for Admin, and enabled only with the relay-on
            // flag, overriding what BtnDisplay_Monitoring set.
            if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
            {
                pnlOneRegister.Visible = true;

                if (m_bRelayOnFlag)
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
            GM_FileOpen.Enabled = true;
            GM_FileSave.Enabled = true;

            TBar_FileOpen.Enabled = true;
            TBar_FileSave.Enabled = true;

            // Chip ID change and chip reset need base info to have been received, not just an open
            // port.
            if (m_bRelayOnFlag)
            {
                GM_ChipIDChange.Enabled = true;
                GM_ChipReset.Enabled = true;
            }
            else
            {
                GM_ChipIDChange.Enabled = false;
                GM_ChipReset.Enabled = false;
            }

            // Engineer and a None login get the same register menu as Admin.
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

            if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
            {
                GM_RegisterDebug.Visible = true;
                toolStripMenuItem2.Visible = true;

                if (serialPort.IsOpen)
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
            if (m_bRelayOnFlag)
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

            // EEPROM write, verify and clear need only an open port, since those commands clear
            // the relays themselves.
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

        /// <summary>
        /// The Test login gets register read and write as for Engineer, but never board read or
        /// write.
        /// </summary>
        private void BtnDisplay_Register_Test()
        {
            GM_BoardRead.Enabled = false;
            GM_BoardWrite.Enabled = false;

            TBar_BoardRead.Enabled = false;
            TBar_BoardWrite.Enabled = false;

            if (m_bRelayOnFlag)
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

        /// <summary>
        /// The Work login gets no register, board or EEPROM command at all.
        /// </summary>
        private void BtnDisplay_Register_Work()
        {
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
            if (m_bRelayOnFlag)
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
                // Without base info, all monitor checks are dropped and the display is reset. No
                // stop packets are sent here.
                MM_Percent.Checked = false;
                MM_Touch.Checked = false;
                TBar_Percent.Checked = false;
                TBar_Touch.Checked = false;
                MM_PercentOneChannel.Checked = false;

                InitTouch();
                InitPercent();

                if (!TBar_Touch.Checked)
                {
                    CDefineANSG04.T_MonitorData.ClearTouch();
                }
                if (!TBar_Percent.Checked && !MM_PercentOneChannel.Checked)
                {
                    CDefineANSG04.T_MonitorData.ClearPercent();
                }

                MM_Percent.Enabled = false;
                MM_Touch.Enabled = false;
                TBar_Percent.Enabled = false;
                TBar_Touch.Enabled = false;
                MM_PercentOneChannel.Enabled = false;
                
                MM_AverCntSet.Enabled = false;

                pnlOneRegister.Enabled = false;
            }

            // Graph is offered only to Admin and None logins, and only while touch plus a percent
            // stream is running.
            if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin || CDefine.T_LoginID == CDefine.LOGIN_ID.None)
            {
                if (TBar_Touch.Checked && (TBar_Percent.Checked || MM_PercentOneChannel.Checked))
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

        /// <summary>
        /// StartProgress calls this to lock the UI while a command waits, and EndProgress restores
        /// the buttons through BtnDisplay. RM_FWInfo and the bit checkboxes are not touched.
        /// </summary>
        private void BtnDisplay_AllDisable()
        {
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
        #endregion

        #region Com Port
        private void serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // Runs on the SerialPort event thread, or from timer_PKProc under Mono. All available
            // bytes are decoded with Encoding.Default and queued as one string, so a chunk is not
            // necessarily one whole packet.
            if (serialPort.BytesToRead > 0)
            {
                int rcnt = serialPort.BytesToRead;
                byte[] rbyte = new byte[rcnt];

                serialPort.Read(rbyte, 0, rcnt);

                string str = Encoding.Default.GetString(rbyte);

                CDefineANSG04.T_RecvDataQue.Enqueue(str);
            }
        }

        /// <summary>
        /// Com Port 데이터 송신부
        /// </summary>
        public Boolean SendData(String PKStr)
        {
            // A closed port returns false without logging. Callers log their own failure line.
            if (!(serialPort.IsOpen))
            {
                return false;
            }

            try
            {
                serialPort.Write(PKStr);

                // A packet whose text contains "HR" is sent without a log line.
                if (!PKStr.Contains("HR")) CLog.LOGOUT("[SEND][" + PKStr + "]");

                
            }
            catch (Exception ex)
            {
                CLog.ERROUT("[FormMainANSG08][SendData()][Write Data:" + PKStr + "]");
                CLog.ERROUT(ex.ToString());

                // A write exception ends any pending command as failed here, without waiting for
                // the timeout.
                if (m_ProgressMod != ProgressMod.None)
                {
                    EndProgress(Result.FAIL);
                }

                return false;
            }
            return true;
        }
        #endregion

        #region 패킷 송신부
        /// <summary>
        /// H/W 상태 Read 패킷 송신부
        /// </summary>
        private void Send_HWRead()
        {
            String PK = CSPacketMake.MKPK_HR();

            if (!SendData(PK))
            {
                CLog.ERROUT("[Packet Send Fail] [Hardware status read packet]");
            }
        }

        /// <summary>
        /// Base Info Read 패킷 송신부
        /// </summary>
        private void Send_BInfo()
        {
            String PK = CSPacketMake.MKPK_RA();

            if (!SendData(PK))
            {
                CLog.ERROUT("[Packet Send Fail] [Base Info packet]");
            }
        }

        /// <summary>
        /// H/W 상태 Write 패킷 송신부
        /// </summary>
        private void Send_HWWrite()
        {
            // Builds a four-character state: a fixed "D", then 5V, then I2C, then a fixed "D",
            // with E for on and D for off. For example, 5V on and I2C off gives "DEDD".
            String Dat = "D";

            if (TBar_5V.Checked)
            {
                Dat += "E";
            }
            else
            {
                Dat += "D";
            }

            if (TBar_I2C.Checked)
            {
                Dat += "E";
            }
            else
            {
                Dat += "D";
            }

            Dat += "D";

            String PK = CSPacketMake.MKPK_HW(Dat);

            if (!SendData(PK))
            {
                CLog.ERROUT("[Packet Send Fail] [Hardware Status packet]");
            }

            // After the write, the buttons are refreshed and a hardware read is requested, so
            // HWProc resyncs the relay checks with the board.
            BtnDisplay();
            Send_HWRead();
        }

        /// <summary>
        /// Firmware Info Request 패킷 송신부
        /// </summary>
        private void Send_FWInfo()
        {
            String PK = CSPacketMake.MKPK_HF();

            if (!SendData(PK))
            {
                CLog.ERROUT("[Packet Send Fail] [Firmware Infomation]");
            }
        }
        
        /// <summary>
        /// Touch 받기 패킷 송신부
        /// </summary>
        private void Send_Touch()
        {
            // Passes the touch check state, so the same call starts or stops the stream.
            String PK = CSPacketMake.MKPK_RT(TBar_Touch.Checked);

            if (!SendData(PK))
            {
                CLog.ERROUT("[Packet Send Fail] [Touch packet" + (TBar_Touch.Checked ? "START" : "END") + "]");
            }
        }

        /// <summary>
        /// Percent 받기 패킷 송신부
        /// </summary>
        private void Send_Percent()
        {
            String PK = CSPacketMake.MKPK_RP(TBar_Percent.Checked);

            if (!SendData(PK))
            {
                CLog.ERROUT("[Packet Send Fail] [Percent packet" + (TBar_Percent.Checked ? "START" : "END") + "]");
            }
        }

        private void Send_PercentOneChannel()
        {
            String PK = CSPacketMake.MKPK_RO(MM_PercentOneChannel.Checked);

            if (!SendData(PK))
            {
                CLog.ERROUT("[Packet Send Fail] [Percent One Channel packet" + (MM_PercentOneChannel.Checked ? "START" : "END") + "]");
            }
        }

        #endregion

        #region Timer
        /// <summary>
        /// H/W 상태 확인 및 데이터 전달 타이머
        /// </summary>
        private void timer_HWStat_Tick(object sender, EventArgs e)
        {
            // The timer is off while its body runs and is turned back on at the end.
            timer_HWStat.Enabled = false;

            //주기적으로 H/W 상태 요청
            Send_HWRead();

            //상태 표시줄 지우기
            if (m_iStatusLabelDisTime > 0)
            {
                // Counts down once per tick. With C_StatusLableDisplayTime at 10 and an interval
                // of 1000 ms, a message stays about 10 seconds. StartProgress stops this timer, so
                // the countdown pauses during a command.
                if (--m_iStatusLabelDisTime == 0)
                {
                    StatusLabel.Text = "";
                }
            }

            timer_HWStat.Enabled = true;
        }

        /// <summary>
        /// 패킷 처리 타이머
        /// </summary>
        private void timer_PKProc_Tick(object sender, EventArgs e)
        {
            // Disabled during the body so the tick cannot re-enter, for instance while EndProgress
            // shows its modal fail dialog.
            timer_PKProc.Enabled = false;
            // Mono never raises SerialPort.DataReceived, so there the port is read here (on .NET the event does it).
            if (Type.GetType("Mono.Runtime") != null && serialPort.IsOpen) serialPort_DataReceived(serialPort, null);

            CRPacket RPK;

            // Replies come from CDefineANSG04.T_RPKQue, which this form only clears on connect and
            // drains here. Every queued reply is handled within one tick.
            while (CDefineANSG04.T_RPKQue.Count > 0)
            {
                RPK = CDefineANSG04.T_RPKQue.Dequeue();

                switch (RPK.Kind)
                {
                    case CRPacket.PKKind.PK_REG_R:
                        // A register-read reply redraws the grid and ends the command as success
                        // without checking Succ.
                        DisplayDGV();
                        EndProgress(Result.SUCC);
                        break;
                    case CRPacket.PKKind.PK_REG_W:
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
                        BIProc(RPK);
                        break;
                    case CRPacket.PKKind.PK_REG_I:
                        EndProgress(Result.SUCC);
                        break;
                    case CRPacket.PKKind.PK_REG_H:
                        EndProgress(Result.SUCC);
                        break;
                    case CRPacket.PKKind.PK_HW_R:
                        // Poll replies are ignored while a command is pending, so they cannot
                        // rewrite the relay checks or buttons in the middle of a command.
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
                        // Firmware info is shown in the status bar as [IC : version : date] and
                        // cleared by the normal countdown.
                        String msg = String.Format("[{0} : {1} : {2}]", RPK.FWTargetIC, RPK.FWVersion, RPK.FWMakeDate);
                        SetStatusLabel(msg, false);
                        break;
                }

            }

            // The touch and percent display is refreshed on every tick, whether or not a packet
            // arrived.
            DisplayTouchPercent();

            // While both relays are on and no base info has arrived, a base-info request goes out
            // every tick until BIProc sets m_bRelayOnFlag.
            if (TBar_5V.Checked && TBar_I2C.Checked && !m_bRelayOnFlag)
            {
                Send_BInfo();
            }

            if (m_ProgressMod != ProgressMod.None)
            {
                // With the pre-increment, tick 301 fails the command and then disconnects
                // entirely.
                if (++m_iProgessCnt > C_Progess_Delay_Cnt)
                {
                    EndProgress(Result.FAIL);
                    DisconnectProc();
                }
            }

            timer_PKProc.Enabled = true;
        }

        /// <summary>
        /// H/W 처리 프로세스
        /// </summary>
        private void HWProc(CRPacket RPK)
        {
            // The board's state overrides the UI: both the menu and toolbar checks follow the
            // reply, and either relay off drops the relay-on flag. Unlike ProcRelay, this sends no
            // stop packets.
            RM_5V.Checked = RPK.H5V;
            RM_I2C.Checked = RPK.HI2C;
            TBar_5V.Checked = RPK.H5V;
            TBar_I2C.Checked = RPK.HI2C;

            if (!TBar_5V.Checked || !TBar_I2C.Checked)
            {
                m_bRelayOnFlag = false;
            }

            BtnDisplay();
        }

        /// <summary>
        /// baseinfo 처리 프로세스
        /// </summary>
        private void BIProc(CRPacket RPK)
        {
            // RegData is read as RCount groups of four hex characters, address first and then
            // value. For example, RCount 2 and "01FF5D01" give register 01 = FF and register 5D =
            // 01.
            int CCnt = RPK.RCount;
            String RStr = RPK.RegData;

            //Channel 정보 셋팅
            m_bRelayOnFlag = true;

            // The flag is set before the loop, and only the channel-enable check below can clear
            // it.
            for (int idx = 0; idx < CCnt; idx++)
            {
                string Reg = RStr.Substring(idx * 4, 2);
                string Val = RStr.Substring(idx * 4 + 2, 2);

                int iTemp;
                switch (Reg)
                {
                    case "01": //Channel Enable Reg
                        CDefineANSG04.T_MonitorData.SetChEnable(Val);   //CH
                        // A channel-enable value of "00" counts as a failed base info. Base info
                        // is requested again until the count passes C_BaseInfo_Fail_MaxCnt, and
                        // then the port is disconnected.
                        if (Val == "00")
                        {
                            m_bRelayOnFlag = false;

                            if (++m_iBIFailCnt > C_BaseInfo_Fail_MaxCnt)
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
                    case "1A":  //Channel DM2
                        CDefineANSG04.T_MonitorData.SetChEnableDM2(Val);    //DM2
                        break;
                    case "47":
                        // Parsed as hex, so "0A" stores 10.
                        CDefineANSG04.T_SenseLoop = Convert.ToInt16(Val, 16);
                        break;
                    case "5D":
                        // Only bit 0 counts, and it is inverted: "03" gives 1 and sets EEPRomLoad
                        // false, while "02" gives 0 and sets it true.
                        iTemp = Convert.ToInt16(Val, 16) & 1;
                        CDefineANSG04.T_EEPRomLoad = (iTemp == 1 ? false : true);
                        DisplayEEPRomLoad();
                        break;
                }
            }
        }

        #endregion

        #region 처리부
        public void SetStatusLabel(String statStr, Boolean ErrFlag)
        {
            // Every message restarts the countdown in timer_HWStat_Tick. ErrFlag selects dark red.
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

        /// <summary>
        /// 상태표시줄 ID 출력
        /// </summary>
        public void SetStatusLabel_ID()
        {
            StatusLabel_ID.Text = CDefine.T_LoginID.ToString();
        }

        /// <summary>
        /// 상태표시줄 Port 출력
        /// </summary>
        private void SetStatusLabel_Port()
        {
            StatusLabel_Port.Text = CDefine.T_ComPort;
        }

        private void InitDGV()
        {
            int iCol = 0;
            int iRow = 0;

            // Clears all 20x8 cells, then lays out addresses column-major for the visible
            // registers. Admin sees every register except debug ones, unless Register Debug is on,
            // and other logins see only those with IsComEN. For example, the 21st visible register
            // lands in row 0, column 2.
            dgvRegisters.RowCount = C_DGV_ROW_CNT;

            //EmptyData
            for (int idx = 0; idx < C_DGV_ROW_CNT; idx++)
            {
                for (int idx2 = 0; idx2 < 8; idx2++)
                {
                    dgvRegisters.Rows[idx].Cells[idx2].Value = "";
                }
            }

            for (int idx = 0; idx < CRegister.C_REG_CNT; idx++)
            {
                CRegData RegData = CDefineANSG04.T_Register.getData(CRegister.C_REG_ADDR[idx]);
                if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin || RegData.IsComEN)
                {
                    if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin && RegData.IsRegDebug && !CDefineANSG04.T_RegDebug)
                    {
                        //Debug 레지스터는 스킵
                    }
                    else
                    {
                        dgvRegisters.Rows[iRow].Cells[iCol].Value = CRegister.C_REG_ADDR[idx];
                        dgvRegisters.Rows[iRow].Cells[iCol + 1].Value = "";

                        if (++iRow == C_DGV_ROW_CNT)
                        {
                            iCol += 2;
                            iRow = 0;
                        }
                    }

                }
            }

            // The one-register grid always has a single row, with the address in column 0 and the
            // value in column 1.
            dgvOneRegister.RowCount = 1;
        }

        private void DisplayDGV()
        {
            int iCol = 0;
            int iRow = 0;

            // Must apply the same filter and order as InitDGV, so each value lands beside its own
            // address. Rows wrap at dgvRegisters.RowCount, which InitDGV set to C_DGV_ROW_CNT.
            for (int idx = 0; idx < CRegister.C_REG_CNT; idx++)
            {
                CRegData RegData = CDefineANSG04.T_Register.getData(CRegister.C_REG_ADDR[idx]);
                if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin || RegData.IsComEN)
                {
                    if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin && RegData.IsRegDebug && !CDefineANSG04.T_RegDebug)
                    {
                        //Debug 레지스터는 스킵
                    }
                    else
                    {
                        dgvRegisters.Rows[iRow].Cells[iCol + 1].Value = RegData.Value;

                        if (++iRow == dgvRegisters.RowCount)
                        {
                            iCol += 2;
                            iRow = 0;
                        }
                    }
                }
            }
        }

        private void RestoreDgvRegister()
        {
            int iCol = 0;
            int iRow = 0;

            CRegData RegData;
            for (int idx = 0; idx < CRegister.C_REG_CNT; idx++)
            {
                RegData = CDefineANSG04.T_Register.getData(CRegister.C_REG_ADDR[idx]);
                
                // Walks the address cells column-major and copies the one-register grid's value
                // beside any address cell that matches its address.
                if (dgvOneRegister[0, 0].Value != null && dgvOneRegister[0, 0].Value.ToString() == dgvRegisters[iCol, iRow].Value.ToString())
                {
                    dgvRegisters[iCol + 1, iRow].Value = dgvOneRegister[1, 0].Value.ToString();
                }

                if (++iRow == dgvRegisters.RowCount)
                {
                    iCol += 2;
                    iRow = 0;
                }
            }
        }

        private void dgvRegisters_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int iRow = e.RowIndex;
            int iCol = e.ColumnIndex;
            string Val = "";

            // Address columns are the even ones and are read-only, so only odd (value) columns are
            // handled.
            if (iCol % 2 == 0)
            {
                return;
            }

            if (dgvRegisters[iCol, iRow].Value == null)
            {
                Val = m_oldCellValue;
            }
            else
            {
                Val = dgvRegisters[iCol, iRow].Value.ToString();

                // A single digit is left-padded, so "A" becomes "0A". A null cell falls back to
                // the last selected value.
                if (Val.Length == 1)
                {
                    Val = "0" + Val;
                }
            }

            try
            {
                // Only a parse check: a non-hex entry such as "G1" reverts to m_oldCellValue.
                Convert.ToInt16(Val, 16);
            }
            catch (FormatException)
            {
                Val = m_oldCellValue;
            }

            if (dgvRegisters[iCol - 1, iRow].Value != null && dgvRegisters[iCol - 1, iRow].Value.ToString() != "")
            {
                // The value is stored uppercase, then read back from the register so the cell
                // shows what the table kept. The one-register grid is updated too if it shows the
                // same address.
                CDefineANSG04.T_Register.setVal(dgvRegisters[iCol - 1, iRow].Value.ToString(), Val.ToUpper());

                dgvRegisters[iCol, iRow].Value = CDefineANSG04.T_Register.getData(dgvRegisters[iCol - 1, iRow].Value.ToString()).Value;
                if (dgvOneRegister[0, 0].Value != null && dgvOneRegister[0, 0].Value.ToString() == dgvRegisters[iCol - 1, iRow].Value.ToString())
                {
                    dgvOneRegister[1, 0].Value = dgvRegisters[iCol, iRow].Value.ToString();
                }
            }
            else
            {
                // A value cell without an address stays blank.
                dgvRegisters.Rows[iRow].Cells[iCol].Value = "";
            }

        }

        private void dgvOneRegister_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int iCol = e.ColumnIndex;
            
            String Val = "";

            // Null or empty input becomes "00" here, whereas the main grid restores the old value
            // instead.
            if (dgvOneRegister[iCol, 0].Value == null)
            {
                Val = "00";
            }
            else
            {
                Val = dgvOneRegister[iCol, 0].Value.ToString();

                if (Val.Length == 0)
                {
                    Val = "00";
                }
                else if (Val.Length == 1)
                {
                    Val = "0" + Val;
                }
            }

            try
            {
                Convert.ToInt16(Val, 16);
                
            }
            catch (FormatException)
            {
                Val = m_oldCellValue;
            }

            // The edited cell is shown uppercase, whichever column was edited, including the
            // address column.
            dgvOneRegister[iCol, 0].Value = Val.ToUpper();

            // Only addresses known to T_Register have an effect. Editing the value stores it and
            // redraws the main grid, and editing the address loads that register's current value.
            // Unknown addresses stay as typed for the Read and Write buttons.
            if (dgvOneRegister[0, 0].Value != null && CDefineANSG04.T_Register.DicRegister.ContainsKey(dgvOneRegister[0, 0].Value.ToString()))
            {
                if (iCol == 1)
                {
                    
                    CDefineANSG04.T_Register.setVal(dgvOneRegister[0, 0].Value.ToString(), Val.ToUpper());
                    dgvOneRegister[1, 0].Value = CDefineANSG04.T_Register.getData(dgvOneRegister[0, 0].Value.ToString()).Value;
                    DisplayDGV();
                }
                else if (iCol == 0)
                {
                    dgvOneRegister[1, 0].Value = CDefineANSG04.T_Register.getData(dgvOneRegister[0, 0].Value.ToString()).Value;
                }
                
            }
        }

        private void dgvRegisters_SelectionChanged(object sender, EventArgs e)
        {
            int col = dgvRegisters.CurrentCell.ColumnIndex;
            int row = dgvRegisters.CurrentCell.RowIndex;

            // Loads the checkboxes from the selected register, sets their names and enables,
            // recolors each box and syncs the two hex boxes, then remembers the cell value for the
            // edit fallback.
            DGV_RegToChkBox();
            ChkBox_BitName_Set();

            //체크상태 갱신
            for (int idx = 0; idx < 8; idx++)
            {
                ChkBoxProc(idx);
            }

            SaveOldCellValue(col, row, dgvRegisters);
        }

        private void SaveOldCellValue(int col, int row, DataGridView dgv)
        {
            if (dgv[col, row].Value != null && dgv[col, row].Value.ToString() != "")
            {
                m_oldCellValue = dgv[col, row].Value.ToString();
            }
        }

        /// <summary>
        /// 데이터그리드뷰의 값을 CHKBOX로 변환
        /// </summary>
        private void DGV_RegToChkBox()
        {
            int row = dgvRegisters.CurrentCell.RowIndex;
            int col = dgvRegisters.CurrentCell.ColumnIndex;
            int Val;
            bool[] arrVal = new bool[8];

            // Selecting an address cell uses the value cell to its right.
            if (col % 2 == 0)
            {
                col += 1;
            }

            // An empty value reads as 0, and otherwise the text is parsed as hex, so "A5" gives
            // 165. BLib.CFun.IntToBinArr splits it into eight booleans, which map onto the
            // checkbox list by position.
            if ((String)dgvRegisters.Rows[row].Cells[col].Value != "")
            {
                Val = Convert.ToInt16((String)dgvRegisters.Rows[row].Cells[col].Value, 16);
            }
            else
            {
                Val = 0;
            }

            BLib.CFun.IntToBinArr(Val, arrVal);

            for (int idx = 0; idx < 8; idx++)
            {
                m_CHBoxValList[idx].Checked = arrVal[idx];
            }
        }

        /// <summary>
        /// 체크박스 배열를 설정 Edit로 변환
        /// </summary>
        private void ChkBoxToSetVal()
        {
            int row = dgvRegisters.CurrentCell.RowIndex;
            int col = dgvRegisters.CurrentCell.ColumnIndex;
            bool[] arrVal = new bool[8];
            int Val;                        //설정값
            string ValStr;                  //설정값 문자열

            if (col % 2 == 0)
            {
                col += 1;
            }

            for (int idx = 0; idx < 8; idx++)
            {
                arrVal[idx] = m_CHBoxValList[idx].Checked;
            }

            // For example, checkboxes giving 0xA5 format as "A5", so TBox_SetVal1 gets the high
            // digit "A" and TBox_SetVal0 gets the low digit "5". Setting these fires their
            // TextChanged handlers, which write back to the checkboxes. The chain stops once an
            // assignment leaves a value unchanged, since WinForms then raises no change event.
            Val = BLib.CFun.BinArrToInt(arrVal);

            ValStr = String.Format("{0:X2}", Val);      //문자열형변환

            TBox_SetVal1.Text = ValStr.Substring(0, 1);
            TBox_SetVal0.Text = ValStr.Substring(1, 1);
        }

        private void ChkBoxProc(int idx)
        {
            // Checked boxes are drawn royal blue, and unchecked ones transparent.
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

        private void SetValToChkBox()
        {

            // The high digit comes from TBox_SetVal1 and the low digit from TBox_SetVal0. Each
            // holds one character and is checked by its TextChanged handler before this runs.
            string Vals = TBox_SetVal1.Text + TBox_SetVal0.Text;
            int Val;
            bool[] arrVal = new bool[8];

            Val = Convert.ToInt16(Vals, 16);

            BLib.CFun.IntToBinArr(Val, arrVal);

            for (int idx = 0; idx < 8; idx++)
            {
                m_CHBoxValList[idx].Checked = arrVal[idx];
            }
        }

        private void TBox_SetVal1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Any text that fails to parse as hex is replaced by "0", which raises TextChanged
                // again with a valid value.
                Convert.ToInt16(TBox_SetVal1.Text, 16);
            }
            catch (Exception)
            {
                TBox_SetVal1.Text = "0";
            }
            SetValToChkBox();
        }

        private void TBox_SetVal0_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Convert.ToInt16(TBox_SetVal0.Text, 16);
            }
            catch (Exception)
            {
                TBox_SetVal0.Text = "0";
            }

            SetValToChkBox();
        }

        private void ChkBox_BitName_Set()
        {
            int row = dgvRegisters.CurrentCell.RowIndex;
            int col = dgvRegisters.CurrentCell.ColumnIndex;

            // Selecting a value cell uses the address cell to its left.
            if (col % 2 == 1)
            {
                col -= 1;
            }

            if (dgvRegisters.Rows[row].Cells[col].Value != null)
            {
                // Box idx takes its data from entry 7 - idx of BitEnable and BitName. Admin sees
                // the real bit names, while other logins see "Bit n" on enabled boxes and nothing
                // on disabled ones.
                CRegData RegData = m_CRegister.getData((String)dgvRegisters.Rows[row].Cells[col].Value);

                for (int idx = 0; idx < 8; idx++)
                {
                    m_CHBoxValList[idx].Enabled = RegData.BitEnable[7 - idx];
                    if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
                    {
                        toolTip.SetToolTip(m_CHBoxValList[idx], RegData.BitName[7 - idx]);
                        m_CHBoxValList[idx].Text = RegData.BitName[7 - idx];
                    }
                    else
                    {
                        if (m_CHBoxValList[idx].Enabled)
                        {
                            toolTip.SetToolTip(m_CHBoxValList[idx], "Bit " + idx.ToString());
                            m_CHBoxValList[idx].Text = "Bit " + idx.ToString();
                        }
                        else
                        {
                            toolTip.SetToolTip(m_CHBoxValList[idx], "");
                            m_CHBoxValList[idx].Text = "";
                        }
                    }
                }
            }
            else
            {
                // With no address value, every box is blanked and disabled.
                for (int idx = 0; idx < 8; idx++)
                {
                    toolTip.SetToolTip(m_CHBoxValList[idx], "");
                    m_CHBoxValList[idx].Text = "";
                    m_CHBoxValList[idx].Enabled = false;
                }
            }
        }

        private void Btn_Setting_Click(object sender, EventArgs e)
        {
            // Applies the two hex digits to the selected register, in both the grid and
            // T_Register, and does nothing if the row has no address. Nothing is sent to the
            // device here.
            string Val = TBox_SetVal1.Text + TBox_SetVal0.Text;
            int row = dgvRegisters.CurrentCell.RowIndex;
            int col = dgvRegisters.CurrentCell.ColumnIndex;

            if (col % 2 == 0)
            {
                col += 1;
            }

            if (dgvRegisters.Rows[row].Cells[col - 1].Value != null && (String)dgvRegisters.Rows[row].Cells[col - 1].Value != "")
            {
                dgvRegisters.Rows[row].Cells[col].Value = Val;
                CDefineANSG04.T_Register.setVal((String)dgvRegisters.Rows[row].Cells[col - 1].Value, Val);
            }
        }

        private void openFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            String val = "";
            using (StreamReader sr = new StreamReader(openFileDialog.FileName))
            {
                // Only the first line is read, in the format saveFileDialog_FileOk writes: four
                // characters per register, so a 16-character line sets four registers.
                val = sr.ReadLine();
                sr.Close();
            }
            CDefineANSG04.T_Register.setVals(val.Length/4, val);

            DisplayDGV();
        }

        private void saveFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            String val = "";
            // Every register up to C_REG_CNT is saved, including ones hidden from the grid, as
            // address and value pairs on a single line.
            for (int idx = 0; idx < CRegister.C_REG_CNT; idx++)
            {
                val += String.Format("{0}{1}", CRegister.C_REG_ADDR[idx], CDefineANSG04.T_Register.getData(CRegister.C_REG_ADDR[idx]).Value);
            }

            // Any existing file is deleted first, because the writer opens in append mode and
            // would otherwise add the line after the old content.
            if (File.Exists(saveFileDialog.FileName))
            {
                File.Delete(saveFileDialog.FileName);
            }

            using (StreamWriter sw = new StreamWriter(saveFileDialog.FileName, true))
            {
                sw.WriteLine(val);
                sw.Close();
            }
        }

        private void StartProgress(ProgressMod pm)
        {
            // Hardware polling stops and every command is disabled until EndProgress. The progress
            // window is centred on this form.
            timer_HWStat.Enabled = false;

            BtnDisplay_AllDisable();

            m_ProgressMod = pm;

            m_FormProgress = new FormProgress(Location.X + Width / 2, Location.Y + Height / 2, C_PM_NAME[(int)m_ProgressMod]);

            m_FormProgress.Show();

            m_iProgessCnt = 0;
        }

        private void EndProgress(Result rs)
        {
            // A late reply, or a timeout after the command has already ended, does nothing.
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
                // A failure closes the progress window and opens a new one in its fail state,
                // shown modally, so the code below runs only after the user closes it.
                SetStatusLabel(C_PM_NAME[(int)m_ProgressMod] + " Fail !!", true);

                m_FormProgress.Close();
                m_FormProgress = new FormProgress(Location.X + Width / 2, Location.Y + Height / 2, C_PM_NAME[(int)m_ProgressMod]);

                m_FormProgress.SetFail();
                m_FormProgress.ShowDialog(this);
            }

            // Cleared before base info is sent, so a send that fails cannot end this command again.
            ProgressMod pm = m_ProgressMod;
            m_ProgressMod = ProgressMod.None;

            // After an IC EEPROM write or verify, no base info is requested. Every other command
            // requests it, which refreshes the relay flag and the channel data.
            if (pm != ProgressMod.ICEEPWrite && pm != ProgressMod.ICEEPVerify)
            {
                Send_BInfo();
            }

            m_iProgessCnt = 0;

            // Polling restarts and the buttons are recomputed for the now idle form.
            timer_HWStat.Enabled = true;
            BtnDisplay();
        }

        private void InitTouch()
        {
            // Resets the channel label and panel colors to the untouched look, and leaves the
            // percent text alone.
            for (int idx = 0; idx < CDefineANSG04.C_MAX_CH_CNT; idx++)
            {
                m_TP_LBList[idx].ForeColor = System.Drawing.SystemColors.WindowText;
                m_TP_LBList[idx].BackColor = System.Drawing.SystemColors.ControlDark;
                m_TP_PNList[idx].BackColor = System.Drawing.SystemColors.ControlDark;
            }
        }

        private void InitPercent()
        {
            for (int idx = 0; idx < CDefineANSG04.C_MAX_CH_CNT; idx++)
            {
                m_TP_TBList[idx].Text = "0";
            }
        }

        /// <summary>
        /// 터치/퍼센트값 디스플레이
        /// </summary>
        public void DisplayTouchPercent()
        {
            Boolean[] EnArr = CDefineANSG04.T_MonitorData.ChannelEnable;

            for (int idx = 0; idx < CDefineANSG04.C_MAX_CH_CNT; idx++)
            {
                // A disabled channel always shows idle colors and 0.
                if (!EnArr[idx])
                {
                    m_TP_LBList[idx].ForeColor = System.Drawing.SystemColors.WindowText;
                    m_TP_LBList[idx].BackColor = System.Drawing.SystemColors.ControlDark;
                    m_TP_PNList[idx].BackColor = System.Drawing.SystemColors.ControlDark;
                    m_TP_TBList[idx].Text = "0";
                    continue;
                }

                CChannelData CD = CDefineANSG04.T_MonitorData.GetData(idx);

                //Touch 또는 ALL일때 터치 표시
                if (CDefineANSG04.T_MDDisplay == CDefineANSG04.MDDisplay.Touch || CDefineANSG04.T_MDDisplay == CDefineANSG04.MDDisplay.ALL)
                {
                    // In Touch and ALL modes, a touched channel is drawn dark red.
                    if (CD.Touch)
                    {
                        m_TP_LBList[idx].ForeColor = System.Drawing.SystemColors.Control;
                        m_TP_LBList[idx].BackColor = System.Drawing.Color.DarkRed;
                        m_TP_PNList[idx].BackColor = System.Drawing.Color.DarkRed;
                    }
                    else
                    {
                        m_TP_LBList[idx].ForeColor = System.Drawing.SystemColors.WindowText;
                        m_TP_LBList[idx].BackColor = System.Drawing.SystemColors.ControlDark;
                        m_TP_PNList[idx].BackColor = System.Drawing.SystemColors.ControlDark;
                    }
                }

                //ALL일때 퍼센트 표시
                if (CDefineANSG04.T_MDDisplay == CDefineANSG04.MDDisplay.ALL)
                {
                    // Percent text is written only in ALL mode; in Touch mode each box keeps its
                    // last text.
                    m_TP_TBList[idx].Text = CD.Percent + "%";
                }
            }
        }

        public void DisplayDM2()
        {
            if (CDefine.T_LoginID != CDefine.LOGIN_ID.Admin)
            {
                Panel_Ch9.Visible = false;
                // Shrinks the percent panel by one channel row, from 212 to 180 pixels. Load calls
                // this once; a second call would shrink it again.
                PN_Percent.Height = PN_Percent.Height - Panel_Ch9.Height;
            }
        }

        private void DisplayChipID()
        {
            TB_ChipID.Text = CDefineANSG04.T_ChipID;
        }

        private void CheckChipID()
        {
            // Takes the chip ID from the register table's value at C_CHIPID_ADDR and updates
            // T_ChipID and the box when they differ.
            String str = CDefineANSG04.T_Register.getData(CDefineANSG04.C_CHIPID_ADDR).Value;
            if (str != CDefineANSG04.T_ChipID)
            {
                CDefineANSG04.T_ChipID = str;
                DisplayChipID();
            }
        }

        private void ChipIDChage()
        {
            if (TB_ChipID.Text == "")
            {
                return;
            }

            try
            {
                // Normalizes the input to two uppercase hex digits, so "a" becomes "0A". Non-hex
                // text restores the previous chip ID and sends nothing.
                int tempInt = Convert.ToInt16((TB_ChipID.Text), 16);
                string tempStr = String.Format("{0:X2}", tempInt);
                TB_ChipID.Text = tempStr;
                CDefineANSG04.T_ChipID = tempStr;

                StartProgress(ProgressMod.ChipIDChange);

                String PK = CSPacketMake.MKPK_RH();

                if (!SendData(PK))
                {
                    CLog.ERROUT("[Chip ID Change Send Fail !!][" + PK + "]");
                }
            }
            catch (FormatException)
            {
                TB_ChipID.Text = CDefineANSG04.T_ChipID;
            }
        }

        private void TB_ChipID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the chip ID box applies the change, the same as the menu item, once the port
            // is open and no other command is pending.
            if (e.KeyChar.ToString() == "\r" && serialPort.IsOpen && m_ProgressMod == ProgressMod.None)
            {
               ChipIDChage();
            }
        }

        private void DisplayEEPRomLoad()
        {
            // Lit only when base info has arrived and the load flag is set. DisconnectProc clears
            // both.
            if (m_bRelayOnFlag && CDefineANSG04.T_EEPRomLoad)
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

        private void DisplayOneRegister(String oneRegAddr, String oneRegValue)
        {
            // A known address shows the register table's value, and an unknown one shows the raw
            // value passed in. The pending read is then ended and the main grid is updated.
            if (CDefineANSG04.T_Register.DicRegister.ContainsKey(oneRegAddr))
            {
                dgvOneRegister[1, 0].Value = CDefineANSG04.T_Register.getData(oneRegAddr).Value;
            }
            else
            {
                dgvOneRegister[1, 0].Value = oneRegValue;
            }
            EndProgress(Result.SUCC);

            RestoreDgvRegister();
        }

        private void dgvOneRegister_SelectionChanged(object sender, EventArgs e)
        {
            int col = dgvOneRegister.CurrentCell.ColumnIndex;
            int row = dgvOneRegister.CurrentCell.RowIndex;

            
            // Keeps the cell value for the fallback in dgvOneRegister_CellEndEdit.
            SaveOldCellValue(col, row, dgvOneRegister);
        }

        private void btnReadOneRegister_Click(object sender, EventArgs e)
        {
            if (dgvOneRegister[0,0].Value != null  && (String)dgvOneRegister[0,0].Value != "")
            {
                StartProgress(ProgressMod.I2CRead);
                // The address is prefixed with "01" and sent with MKPK_RX. The answer arrives
                // through DisplayOneRegister, which ends this command.
                string message = CSPacketMake.MKPK_RX("01" + dgvOneRegister[0,0].Value.ToString());
                if (!SendData(message))
                {
                    CLog.ERROUT("[Register read one byte send failed !!][" + message + "]");
                }
            }
            else
            {
                MessageBox.Show("Please enter REGISTER ADDRESS.", "Enter Address", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            
        }

        private void btnWriteOneRegister_Click(object sender, EventArgs e)
        {
            if (dgvOneRegister[0, 0].Value != null && dgvOneRegister[0, 0].Value.ToString() != "" && dgvOneRegister[1, 0].Value != null && dgvOneRegister[1, 0].Value.ToString() != "" )
            {
                CheckChipID();

                StartProgress(ProgressMod.I2CWrite);

                // Uses the same write packet builder as Register Write, with "01" + address +
                // value as its data. A PK_REG_W reply ends the command, which fails unless Succ is
                // "S".
                String PK = CSPacketMake.MKPK_RW("01" + dgvOneRegister[0, 0].Value.ToString() + dgvOneRegister[1, 0].Value.ToString());

                if (!SendData(PK))
                {
                    CLog.ERROUT("[Register write one byte send failed !!][" + PK + "]");
                }
            }
            else
            {
                MessageBox.Show("Please enter REGISTER ADDRESS and VALUE.", "Enter Address and Value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
