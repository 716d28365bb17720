/*
 * Builds outgoing command strings made of "@", a two-letter code, an optional payload and "#".
 * Each method reassigns the shared mWPKStr from scratch and returns it, so nothing carries over
 * between calls. Payloads are appended as given, with no check on length or hex digits.
 */
namespace LandeNix.ANSG06
{
    class CSPacketMake
    {
        private static string mWPKStr = "";

        public static string MKPK_RT(bool ENFlag)
        {
            mWPKStr = "@RT";

            if (ENFlag)
                mWPKStr += "E";
            else
                mWPKStr += "D";

            mWPKStr += "#";
            return mWPKStr;
        }

        public static string MKPK_RP(bool ENFlag)
        {
            mWPKStr = "@RP";

            if (ENFlag)
                mWPKStr += "E";
            else
                mWPKStr += "D";

            mWPKStr += "#";
            return mWPKStr;
        }

        public static string MKPK_RO(bool ENFlag)
        {
            mWPKStr = "@RO";

            if (ENFlag)
                mWPKStr += "E";
            else
                mWPKStr += "D";

            mWPKStr += "#";
            return mWPKStr;
        }

        public static string MKPK_RW(string data)
        {
            mWPKStr = "@RW";
            mWPKStr += data;
            mWPKStr += "#";
            return mWPKStr;
        }

        public static string MKPK_RR(string data)
        {
            mWPKStr = "@RR";
            mWPKStr += data;
            mWPKStr += "#";
            return mWPKStr;
        }

        public static string MKPK_RH()
        {
            mWPKStr = "@RH";
            mWPKStr += CDefineANSG06.T_ChipID;
            mWPKStr += "#";
            return mWPKStr;
        }

        public static string MKPK_RA()
        {
            // Fixed payload, giving "@RA04011A475D#" on every call.
            mWPKStr = "@RA";
            mWPKStr += "04";
            mWPKStr += "011A475D";
            mWPKStr += "#";
            return mWPKStr;
        }

        public static string MKPK_RI()
        {
            mWPKStr = "@RI#";
            return mWPKStr;
        }

        public static string MKPK_EW(string data)
        {
            mWPKStr = "@EW";
            mWPKStr += data;
            mWPKStr += "#";
            return mWPKStr;
        }

        public static string MKPK_ER()
        {
            mWPKStr = "@ER";
            mWPKStr += "#";
            return mWPKStr;
        }

        public static string MKPK_MW(string data)
        {
            mWPKStr = "@MW";
            mWPKStr += data;
            mWPKStr += "#";
            return mWPKStr;
        }

        public static string MKPK_MV(string data)
        {
            mWPKStr = "@MV";
            mWPKStr += data;
            mWPKStr += "#";
            return mWPKStr;
        }

        public static string MKPK_MC()
        {
            mWPKStr = "@MC#";
            return mWPKStr;
        }

        public static string MKPK_HR()
        {
            mWPKStr = "@HR#";
            return mWPKStr;
        }

        public static string MKPK_HW(string hwflag)
        {
            mWPKStr = "@HW" + hwflag + "#";
            return mWPKStr;
        }

        public static string MKPK_HF()
        {
            mWPKStr = "@HF#";
            return mWPKStr;
        }

    }
}
