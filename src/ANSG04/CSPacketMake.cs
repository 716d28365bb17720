/*
 * Builds the text command packets sent to the ANSG04 touch IC: each packet is '@', a two-letter
 * command code, an optional payload and a closing '#'. Every builder writes its result into the
 * shared static mWPKStr and returns it. Callers pass payloads as ready-made strings. Nothing here
 * validates or encodes them.
 */
using System;

namespace LandeNix.ANSG04
{
	internal class CSPacketMake
	{
		/// <summary>
		/// Reassigned from scratch at the start of every builder, so nothing carries over between
		/// calls. It only reflects the last packet built.
		/// </summary>
		private static String mWPKStr = "";

		#region TOUCH IC
		public static String MKPK_RT(Boolean ENFlag)
		{
			mWPKStr = "@RT";
			if (ENFlag == true)
			{
				mWPKStr += "E";
			}
			else
			{
				mWPKStr += "D";
			}
			mWPKStr += "#";

			return mWPKStr;
		}
		public static String MKPK_RP(Boolean ENFlag)
		{
			mWPKStr = "@RP";
			if (ENFlag == true)
			{
				mWPKStr += "E";
			}
			else
			{
				mWPKStr += "D";
			}
			mWPKStr += "#";

			return mWPKStr;
		}
		public static String MKPK_RO(Boolean ENFlag)
		{
			mWPKStr = "@RO";
			if (ENFlag == true)
			{
				mWPKStr += "E";
			}
			else
			{
				mWPKStr += "D";
			}
			mWPKStr += "#";

			return mWPKStr;
		}
		public static String MKPK_RW(String data)
		{
			mWPKStr = "@RW";     // write
			mWPKStr += data;
			mWPKStr += "#";

			return mWPKStr;
		}
		public static String MKPK_RR(String data)
		{
			mWPKStr = "@RR";     // read
			mWPKStr += data;
			mWPKStr += "#";

			return mWPKStr;
		}
		public static String MKPK_RC()
		{
			// read. main, sub 4 CH data
			mWPKStr = "@RC";
			mWPKStr += "#";

			return mWPKStr;
		}
		/// <summary>
		/// T_ChipID is read at call time, so a later change to that field changes the packets built
		/// afterwards.
		/// </summary>
		public static String MKPK_RH()
		{
			mWPKStr = "@RH";
			mWPKStr += CDefineANSG04.T_ChipID;
			mWPKStr += "#";

			return mWPKStr;
		}
		/// <summary>
		/// Takes no arguments: the payload is always the same fixed text, so every call returns an
		/// identical packet.
		/// </summary>
		public static String MKPK_RA()
		{
			// read all
			mWPKStr = "@RA";
			mWPKStr += "04";
			mWPKStr += "011A475D";
			mWPKStr += "#";

			return mWPKStr;
		}
		public static String MKPK_RI()
		{
			mWPKStr = "@RI#";     // init

			return mWPKStr;
		}
		public static String MKPK_RX(String data)
		{
			// 강제로 muteX를 세팅한다
			mWPKStr = "@RX";
			mWPKStr += data;
			mWPKStr += "#";

			return mWPKStr;
		}



		#endregion

		#region EE PROM

		public static String MKPK_EW(String data)
		{
			mWPKStr = "@EW";
			mWPKStr += data;
			mWPKStr += "#";

			return mWPKStr;
		}
		public static String MKPK_ER()
		{
			mWPKStr = "@ER";
			mWPKStr += "#";

			return mWPKStr;
		}

		#endregion

		#region EE PROM MASS PRODUCT
		public static String MKPK_MW(String data)
		{
			mWPKStr = "@MW";
			mWPKStr += data;
			mWPKStr += "#";

			return mWPKStr;
		}
		public static String MKPK_MV(String data)
		{
			mWPKStr = "@MV";
			mWPKStr += data;
			mWPKStr += "#";

			return mWPKStr;
		}
		public static String MKPK_MC()
		{
			mWPKStr = "@MC#";     // CANCEL

			return mWPKStr;
		}
		// 양산에서 사용하지 않지만 개발에서 잠시 사용하도록 하자
		public static String MKPK_HR()
		{
			mWPKStr = "@HR#";     // read
			return mWPKStr;
		}
		public static String MKPK_HW(String hwflag)
		{
			mWPKStr = "@HW" + hwflag + "#";
			return mWPKStr;
		}
		public static String MKPK_HF()
		{
			mWPKStr = "@HF#";     // IC CHIP ID
			return mWPKStr;
		}
		#endregion
	}
}
