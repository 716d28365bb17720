/*
 * Static settings and shared objects used across the program: channel-index constants, tuning
 * values, the chip-ID address, a register-read callback and two receive queues.
 */
using System;
using System.Collections.Generic;

namespace LandeNix.ANSG04
{
    class CDefineANSG04
    {
        /// <summary>
        /// Channels are indexed 0 to 5; indices 4 and 5 are the dummy channels below.
        /// </summary>
        public const int C_MAX_CH_CNT = 6;


        // Friend 변수
        public static FormMainANSG04 T_frmMain;
        public static CMonitorData T_MonitorData;
        public static CRegister T_Register;

        public static string T_ChipID = "48";
        public static Boolean T_RegDebug = false;
        /// <summary>
        /// Mutable at run time; readers see whatever value was last assigned.
        /// </summary>
        public static int T_AverageCnt = 4;
        public static int T_SenseLoop = 0;

        public static Boolean T_EEPRomLoad = false;
        public static int T_OtpWriteCnt = 0;


        public enum MDDisplay { None = -1, Touch, ALL }
        /// <summary>
        /// Starts as None (-1), below the Touch and ALL entries.
        /// </summary>
        public static MDDisplay T_MDDisplay = MDDisplay.None;

        public const int C_DUMMY1_CH_IDX = 4;
        public const int C_DUMMY2_CH_IDX = 5;

        public delegate void ReadOneRegisterDelegate(String addr, String value);
        /// <summary>
        /// Null until something assigns a handler, so callers must check before invoking it.
        /// </summary>
        public static ReadOneRegisterDelegate readOneRegister;
        

        public const String C_CHIPID_ADDR = "06";

        /// <summary>
        /// volatile covers only the field reference. Queue&lt;T&gt; itself does no locking when it
        /// is enqueued or dequeued.
        /// </summary>
        public static volatile System.Collections.Generic.Queue<String> T_RecvDataQue = new System.Collections.Generic.Queue<String>();
        public static volatile System.Collections.Generic.Queue<CRPacket> T_RPKQue = new System.Collections.Generic.Queue<CRPacket>();

        public static volatile Boolean T_PerDataFilter = true;
      
    }
}
