using System;
using System.Collections.Generic;

namespace LandeNix.ANSG06
{
	internal class CDefineANSG06
	{
		public static String T_ChipID = "48";
		// Production Function related with EEPRom
		public static Boolean T_RegDebug = false;	// Register Debug Flag
		public static int T_AverageCnt = 4;		// Touch Averaging Count
		public static int T_SenseLoop = 0;		// Sense Loop Count
		public static Boolean T_EEPRomLoad = false;	// EEPRom Loading Flag
		public static int T_OtpWriteCnt = 0;		// OTP Writing Count

		// Display Flag
		public enum MDDisplay { None = -1, Touch, ALL };
		public static MDDisplay T_MDDisplay = MDDisplay.None;

		// Packet(Messge) buffer
		public static volatile Queue<String> T_RecvDataQue = new Queue<String>();    //recv data queue
		public static volatile Queue<CRPacket> T_RPKQue = new Queue<CRPacket>();      // R packet queue
		public static volatile Boolean T_PerDataFilter = true;	// PDM DATA FILTER

		// IC Chip Info
		public const int C_MAX_CH_CNT = 8;
		public const int C_DUMMY1_CH_IDX = 6;	// DUMMY1 CH INDEX
		public const int C_DUMMY2_CH_IDX = 7;	// DUMMY2 CH INDEX

		public static CMonitorData T_MonitorData;
		public static CRegister T_Register;
	}
}
