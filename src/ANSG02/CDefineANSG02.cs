using System;
using System.Collections.Generic;

namespace LandeNix.ANSG02
{
	internal class CDefineANSG02
	{
		public static String T_ChipID = "48";		// HD735 IC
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
		public const int C_MAX_CH_CNT = 4;
		public const int C_DUMMY1_CH_IDX = 2;	// DUMMY1 CH INDEX, ID_DETECT
		public const int C_DUMMY2_CH_IDX = 3;	// DUMMY2 CH INDEX, FACE_DETECT
		public const String C_CHIPID_ADDR = "06";	// DUMMY2(286) CHIP_ID

		public static CMonitorData T_MonitorData;
		public static CRegister T_Register;
	}
}
