/*
 * Models one register entry: address, hex value, two flags, eight bit names and eight write-enable
 * flags. The constructor that takes bit names accepts them as params, so they can be listed
 * inline. SetVal_BitCheck merges a new hex value into the stored one bit by bit, and only where
 * the write-enable flag allows it.
 */
using System;

namespace LandeNix.ANSG08
{
    class CRegData
    {
        public string Addr
        {
            set { m_sAddr = value; }
            get { return m_sAddr; }
        }
        public string Value
        {
            set { m_sValue = value; }
            get { return m_sValue; }
        }
        public bool IsRegDebug
        {
            get { return m_bDebug; }
        }
        public bool IsComEN
        {
            get { return m_bComEN; }
        }
        /// <summary>
        /// Returns the live array, so changing an entry renames that bit for everyone who holds
        /// this object.
        /// </summary>
        public string[] BitName
        {
            get { return m_saBName; }
        }
        public bool[] BitEnable
        {
            set
            {
                // Copies element by element into the array this object owns, so later changes to
                // the caller's array do not carry over. An array with fewer than eight entries
                // throws.
                for (int i = 0; i < 8; i++)
                    m_baBEnable[i] = value[i];
            }
            get { return m_baBEnable; }
        }

        //######################################################
        private string m_sAddr = "";
        private string m_sValue = "";
        private string[] m_saBName = new string[8];
        private bool[] m_baBEnable = new bool[8];
        private bool m_bComEN;
        private bool m_bDebug;
        //######################################################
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
        /// Fewer than eight names throws in the loop, and every bit starts out writable.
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
        /// The copy takes address, value, flags, bit names and the write mask, so SetVal_BitCheck
        /// on a copy behaves as on the original.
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
            bool[] baOri = new bool[8];
            bool[] baSet = new bool[8];
            // Both values are parsed from hex as Int16, so text above 7FFF throws. Each value is
            // then spread over an eight-element array.
            BLib.CFun.IntToBinArr(Convert.ToInt16(m_sValue, 16), baOri);
            BLib.CFun.IntToBinArr(Convert.ToInt16(val, 16), baSet);

            for (int i = 0; i < 8; i++)
            {
                //bit 순서 7~0 -> 0~7
                if (m_baBEnable[7-i])
                {
                    // Enabled bits take the new value and disabled bits keep the stored one. With
                    // only mask entry 0 cleared, one bit of the old value survives and the other
                    // seven come from val.
                    baOri[i] = baSet[i];
                }

            }
            // The merged bits are stored as uppercase hex with at least two digits.
            m_sValue = BLib.CFun.BinArrToInt(baOri).ToString("X2");
        }
    }
}
