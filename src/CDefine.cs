using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LandeNix.ANSG04;
using LandeNix.ANSG06;
using LandeNix.ANSG08;
using static BLib.CLog;

namespace LandeNix
{
	internal class CDefine
	{
		public static String T_Version = "1.10";
		//MAIN SETTING
		public enum LOGIN_ID { None = -1, Engineer, Test, Work, Admin };
		public static LOGIN_ID T_LoginID = LOGIN_ID.None;
		public static String T_ComPort = "";
		//IC SETTING
		public enum ADIC { None = -1, ANSG04, ANSG08, ANSG06 };
		public static ADIC T_ICKind = ADIC.None;
		public static ADIC T_ICKind_Chg = ADIC.None;
		//ETC
		public static OUTFLAG T_LogFlag = OUTFLAG.ALL;
		public enum DataSaveFileFlag { Single, Hourly, };
		public static DataSaveFileFlag T_DSFFlag = DataSaveFileFlag.Single;
		public static List<CGraphOptData> T_GODList = new List<CGraphOptData>();
		public static FormLogin T_FormLogin;

		/// <summary>
		/// Appends to T_GODList without clearing it, so each call adds listCount more entries.
		/// ANSG04 gives 6 channels (CH0-3, DM1, DM2), ANSG08 gives 10, ANSG06 gives 8, and None leaves the list
		/// unchanged.
		/// </summary>
		public static void Init()
		{
			int listCount = 0;
			switch (T_ICKind)
			{
				case ADIC.ANSG04:
					listCount = CDefineANSG04.C_MAX_CH_CNT;
					break;
				case ADIC.ANSG08:
					listCount = CDefineANSG08.C_MAX_CH_CNT;
					break;
				case ADIC.ANSG06:
					listCount = CDefineANSG06.C_MAX_CH_CNT;
					break;
			}
			for (int ch = 0; ch < listCount; ch++)
			{
				T_GODList.Add(new CGraphOptData());
				// Every new channel starts with its graph on, saving off and a Y range of -2.0 to
				// 10.0.
				T_GODList[ch].SetGraphon(true, false, -2.0, 10.0);
			}
		}
	}
}
