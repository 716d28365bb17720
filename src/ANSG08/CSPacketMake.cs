/*
 * Builds '@', head, payload, '#' command frames like the ANSG02 builder, and adds an RX frame and
 * an RO overload that takes a free payload. Each method assigns a new string to the shared static
 * mWPKStr and returns it. As a result, frames do not depend on call order, and a returned frame is
 * not altered by later calls.
 */
namespace LandeNix.ANSG08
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

        public static string MKPK_RX(string data)
        {
            mWPKStr = "@RX";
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

        public static string MKPK_RO(string data)
        {
            mWPKStr = "@RO";
            mWPKStr += data;
            mWPKStr += "#";
            return mWPKStr;
        }

        public static string MKPK_RC()
        {
            mWPKStr = "@RC";
            mWPKStr += "#";
            return mWPKStr;
        }

        public static string MKPK_RH()
        {
            mWPKStr = "@RH";
            // Reads CDefineANSG08.T_ChipID when the call runs, so with its initial "48" the frame
            // is "@RH48#".
            mWPKStr += CDefineANSG08.T_ChipID;
            mWPKStr += "#";
            return mWPKStr;
        }

        public static string MKPK_RA()
        {
            mWPKStr = "@RA";
            // The payload is fixed, so the frame is always "@RA04011A475D#".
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
            // Builds the same frame shape in one expression; hwflag is inserted unchecked.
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
