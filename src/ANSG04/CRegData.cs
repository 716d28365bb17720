using System;
using BLib;

namespace LandeNix.ANSG04
{
    /// <summary>
    /// One register: hex address and value text, flags, and names plus per-bit edit permission for
    /// its eight bits.
    /// </summary>
    class CRegData
    {
        private bool m_bComEN = false;
        private bool m_bDebug = false;

        private string m_sAddr = "";
        private string m_sValue = "";

        //==============================================================//
        //Name    : Addr
        //Function: 해당 레지스터의 Address 프로퍼티.
        //==============================================================//       
        public string Addr
        {
            get { return m_sAddr; }
            set { m_sAddr = value; }
        }

        //==============================================================//
        //Name    : Value
        //Function: 해당 레지스터의 Data 프로퍼티.
        //==============================================================//   
        public string Value
        {
            get { return m_sValue; }
            set { m_sValue = value; }
        }

        //==============================================================//
        //Name    : IsRegDebug
        //Function: 해당 레지스터의 디버그 여부를 리턴함.
        //==============================================================//   
        public bool IsRegDebug
        {
            get { return m_bDebug; }
        }

        //==============================================================//
        //Name    : IsComEN
        //Function: 해당 레지스터의 com enable 여부를 리턴함.
        //==============================================================//   
        public bool IsComEN
        {
            get { return m_bComEN; }
        }

        private string[] m_saBName = new string[8];
        //==============================================================//
        //Name    : getBitName
        //Function: 해당 레지스터의 비트 이름을 리턴함.
        //==============================================================//   
        public string[] BitName
        {
            get { return m_saBName; }            
        }

        private bool[] m_baBEnable = new bool[8];
        public bool[] BitEnable
        {
            get { return m_baBEnable; }
            // Copies eight elements so the internal array is kept; a shorter input array throws.
            set { for (int i = 0; i < 8; i++) m_baBEnable[i] = value[i]; }
        }


        //==============================================================//
        //Name    : CRegData()
        //Function: CRegData 클래스의 기본 생성자.
        //==============================================================//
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

        //==============================================================//
        //Name    : CRegData(string addr, string value, bool comEn, bool debug, string[] bit_name)
        //Function: CRegData 클래스의 초기화 생성자.
        //==============================================================//
        public CRegData(string addr, string value, bool comEn, bool debug, params string[] bit_name)
        {
            m_sAddr = addr;
            m_sValue = value;
            m_bComEN = comEn;
            m_bDebug = debug;

            // bit_name must have at least eight entries; every bit starts editable.
            for (int i = 0; i < 8; i++)
            {
                m_saBName[i] = bit_name[i];
                m_baBEnable[i] = true;
            }
        }

        //==============================================================//
        //Name    : CRegData(CRegData cr)
        //Function: CRegData 클래스의 초기화 생성자.
        //==============================================================//
        public CRegData(CRegData cr)
        {
            m_sAddr = cr.m_sAddr;
            m_sValue = cr.m_sValue;
            m_bComEN = cr.m_bComEN;
            m_bDebug = cr.m_bDebug;
            // Bit names and bit enables are copied, so the copy allows the same bits as the source.
            Array.Copy(cr.m_saBName, m_saBName, 8);
            Array.Copy(cr.m_baBEnable, m_baBEnable, 8);
        }

        //==============================================================//
        //Name    : SetVal_BitCheck(string val)
        //Function: 해당 레지스터의 값을 설정하며 비트 이름이 설정되어있는지 검사하여
        //          설정되어있는 비트만 값을 변경한다.
        //==============================================================//
        public void SetVal_BitCheck(string val)
        {
            bool[] baOri = new bool[8];
            bool[] baSet = new bool[8];

            // Both values are parsed as hex text; an empty or non-hex string throws here.
            CFun.IntToBinArr(Convert.ToInt16(m_sValue,16), baOri);
            CFun.IntToBinArr(Convert.ToInt16(val,16), baSet);

            for (int i = 0; i < 8; i++)
            {
                // The enable array is indexed in the opposite order to the bit arrays, so enable[7
                // - i] controls bit slot i.
                if (m_baBEnable[7 - i])
                {
                    baOri[i] = baSet[i];
                }                
            }

            // Writes back two uppercase hex digits, for example 0x0A becomes "0A".
            m_sValue = CFun.BinArrToInt(baOri).ToString("X2");
        }
    }
}
