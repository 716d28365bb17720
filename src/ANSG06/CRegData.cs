/*
 * Holds one register's address and value as hex strings, two flags, and a name and an enable flag
 * for each of its eight bits. SetVal_BitCheck merges a new value into the stored one, taking only
 * the bits whose enable flag is set, so disabled bits keep their current state.
 */
using System;

namespace LandeNix.ANSG06
{
    class CRegData
    {

        private string m_sAddr = "";
        public string Addr
        {
            get { return m_sAddr; }
            set { m_sAddr = value; }
        }
        private string m_sValue = "";
        public string Value
        {
            get { return m_sValue; }
            set { m_sValue = value; }
        }
        private bool m_bComEN;

        private bool m_bDebug;
        public bool IsRegDebug { get { return m_bDebug; } }

        public bool IsComEN { get { return m_bComEN; } }

        /// <summary>
        /// Both arrays always have eight elements; the getters return them directly, so callers
        /// edit the stored names and flags.
        /// </summary>
        private string[] m_saBName = new string[8];
        public string[] BitName { get { return m_saBName; } }

        private bool[] m_baBEnable = new bool[8];
        public bool[] BitEnable
        {
            get { return m_baBEnable; }
            // Copies the first eight elements of value into the existing array, so later changes
            // to the caller's array do not reach this object; an array shorter than eight throws.
            set
            {
                for (int i = 0; i < 8; i++)
                {
                    m_baBEnable[i] = value[i];
                }
            }
        }


        public CRegData()
        {
            m_sAddr = "00";
            m_sValue = "00";
            m_bComEN = false;
            m_bDebug = false;
            for (int i = 0; i < 8; i++)
            {
                m_saBName[i] = "";
                m_baBEnable[i] = true;
            }
        }

        /// <summary>
        /// bit_name needs at least eight entries or the loop throws IndexOutOfRangeException; every
        /// bit starts enabled.
        /// </summary>
        public CRegData(string addr, string value, bool comEn, bool debug, params string[] bit_name)
        {
            m_sAddr = addr;
            m_sValue = value;
            m_bComEN = comEn;
            m_bDebug = debug;
            for (int i = 0; i < 8; i++)
            {
                m_saBName[i] = bit_name[i];
                m_baBEnable[i] = true;
            }
        }

        /// <summary>
        /// Copies every field, bit names and bit enables included, into new arrays.
        /// </summary>
        public CRegData(CRegData cr)
        {
            m_sAddr = cr.m_sAddr;
            m_sValue = cr.m_sValue;
            m_bComEN = cr.m_bComEN;
            m_bDebug = cr.m_bDebug;
            Array.Copy(cr.m_saBName, m_saBName, 8);
            Array.Copy(cr.m_baBEnable, m_baBEnable, 8);
        }

        public void SetVal_BitCheck(string val)
        {
            bool[] now = new bool[8];
            bool[] upd = new bool[8];
            BLib.CFun.IntToBinArr(Convert.ToInt16(m_sValue, 16), now);
            BLib.CFun.IntToBinArr(Convert.ToInt16(val, 16), upd);

            for (int i = 0; i < 8; i++)
            {
                // The enable array is read in reverse, index 7 - i, against decoded bit position
                // i.
                if (m_baBEnable[7 - i])
                {
                    now[i] = upd[i];
                }
            }
            // The merged bits are written back as two uppercase hex digits.
            m_sValue = BLib.CFun.BinArrToInt(now).ToString("X2");
        }
    }
}
