using LandeNix.ANSG08;

namespace LandeNix
{
    /// <summary>
    /// Graph options of ANSG08: CH0-CH7, DM1, DM2. The layout is FormGraphOption's.
    /// </summary>
    public class FormGraphOptionANSG08 : FormGraphOption
    {
        public FormGraphOptionANSG08()
        {
            m_iChCnt = CDefineANSG08.C_MAX_CH_CNT;
        }
    }
}
