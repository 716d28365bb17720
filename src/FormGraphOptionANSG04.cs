using LandeNix.ANSG04;

namespace LandeNix
{
    /// <summary>
    /// Graph options of ANSG04: CH0-CH3, DM1, DM2. The layout is FormGraphOption's.
    /// </summary>
    public class FormGraphOptionANSG04 : FormGraphOption
    {
        public FormGraphOptionANSG04()
        {
            m_iChCnt = CDefineANSG04.C_MAX_CH_CNT;
        }
    }
}
