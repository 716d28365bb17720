/*
 * Holds the ANSG08 constants and the static state shared across that module. This covers the
 * channel count and dummy indexes, the chip ID read by CSPacketMake.MKPK_RH, runtime settings, the
 * main form, the monitor and register objects, and queues for raw received strings and parsed
 * CRPacket objects.
 */
using System.Collections.Generic;

namespace LandeNix.ANSG08
{
    class CDefineANSG08
    {
        /// <summary> 채널 갯수 </summary>
        public const int C_MAX_CH_CNT = 10;       
        public const int C_DUMMY1_CH_IDX = 8;
        public const int C_DUMMY2_CH_IDX = 9;
        public const string C_CHIPID_ADDR = "06";
        public static string T_ChipID = "48";                                                
        public static bool T_RegDebug = false;
        public static int T_AverageCnt = 4;     //Average Count
        public static int T_SenseLoop = 0;
        public static bool T_EEPRomLoad = false;
        public static int T_OtpWriteCnt = 0;
                
        public static FormMainANSG08 T_frmMain = null;

        public static CMonitorData T_MonitorData = null;
        public static CRegister T_Register = null;        

        public enum MDDisplay { None = -1, Touch = 0, ALL };
        public static MDDisplay T_MDDisplay = MDDisplay.None;

        /// <summary>
        /// Null until some code assigns it, so any invoker must check it before calling.
        /// </summary>
        public static ReadOneRegisterDelegate readOneRegister = null;
        public delegate void ReadOneRegisterDelegate(string addr, string value);

        public static volatile Queue<string> T_RecvDataQue = new Queue<string>();
        public static volatile Queue<CRPacket> T_RPKQue = new Queue<CRPacket>();

        public static volatile bool T_PerDataFilter = true;
    }
}
