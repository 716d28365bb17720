using LandeNix.ANSG06;

namespace LandeNix
{
    /// <summary>
    /// Graph options of ANSG06: CH0-CH5, DM1, DM2. The layout is FormGraphOption's.
    /// </summary>
    public class FormGraphOptionANSG06 : FormGraphOption
    {
        public FormGraphOptionANSG06()
        {
            m_iChCnt = CDefineANSG06.C_MAX_CH_CNT;
        }
    }
}
