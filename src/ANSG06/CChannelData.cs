/*
 * Converts hex readings for one channel into a displayed percentage and keeps a touch flag beside
 * it. SetPercent sums decoded readings and publishes their average every
 * CDefineANSG06.T_AverageCnt calls. SetPercentOneChannel publishes each reading at once. Both drop
 * readings that CheckByteFF rejects and scale by CDefineANSG06.T_SenseLoop and C_BIT_UNIT_VAL
 * before storing the value that Percent formats.
 */
using System;

namespace LandeNix.ANSG06
{
    class CChannelData
    {
        public const double C_BIT_UNIT_VAL = 0.1;
        private int m_iChannel;
        private int m_iDCnt;
        private double m_dSumPercent;
        private double m_dAvgPercent;
        private bool m_bTouch;

        /// <summary>
        /// Shows the last published value to two decimals, so 5.0 gives "5.00". After Clear it
        /// reads "0.00" until a reading is published.
        /// </summary>
        public string Percent
        {
            get { return m_dAvgPercent.ToString("F2"); }
        }
        public bool Touch
        {
            get { return m_bTouch; }
            set { m_bTouch = value; }
        }

        public CChannelData(int ch)
        {
            m_iChannel = ch;
            Clear();
        }
        public void Clear()
        {
            ClearPercent();
            ClearTouch();
        }
        public void ClearTouch()
        {
            m_bTouch = false;
        }
        public void ClearPercent()
        {
            m_iDCnt = 0;
            m_dSumPercent = 0;
            m_dAvgPercent = 0;
        }

        public void SetPercent(string Val)
        {
            if (CheckByteFF(Val))
            {
                BLib.CLog.DBGOUT("[CH:" + m_iChannel.ToString("D2") + "][DATA DEL][" + Val + "]");
                return;
            }
            double dData = Convert.ToInt32(Val, 16);
            // The value is 24-bit two's complement, for example "FFFFFE" = 16777214 becomes -2
            // and "800000" the most negative, -8388608.
            if (dData >= Math.Pow(2, 23)) // signed 변환
            {
                dData = -(Math.Pow(2, 24) - dData);
            }

            m_dSumPercent += dData;
            m_iDCnt++;
            // With an average count of 4 and a sense loop of 2, four readings summing to 400
            // publish 400 / 4 / 2 * 0.1 = 5.0 and restart the batch.
            if (m_iDCnt == CDefineANSG06.T_AverageCnt)
            {
                Average();
            }
            else if (m_iDCnt > CDefineANSG06.T_AverageCnt)
            {
                AverageOver();
            }

        }
        public void SetPercentOneChannel(string Val)
        {
            double dData = Convert.ToInt32(Val, 16);
            if (CheckByteFF(Val))
            {
                BLib.CLog.DBGOUT("[CH:" + m_iChannel.ToString("D2") + "][DATA DEL][" + Val + "]");
                return;
            }

            if (dData >= Math.Pow(2, 23)) // signed 변환
            {
                dData = -(Math.Pow(2, 24) - dData);
            }
            
            // No batching here: a reading of 100 with a sense loop of 2 gives 100 / 2 * 0.1 = 5.0,
            // and the running sum and count are left untouched.
            dData /= CDefineANSG06.T_SenseLoop;
            m_dAvgPercent = dData * C_BIT_UNIT_VAL;
        }
        private void Average()
        {
            double dData = m_dSumPercent;
            dData /= CDefineANSG06.T_AverageCnt;
            dData /= CDefineANSG06.T_SenseLoop;
            dData *= C_BIT_UNIT_VAL;
            
            m_dAvgPercent = dData;
            m_iDCnt = 0;
            m_dSumPercent = 0;
        }
        /// <summary>
        /// Reached only when the count has already passed CDefineANSG06.T_AverageCnt. It divides by
        /// the count actually held, then restarts the batch like Average.
        /// </summary>
        private void AverageOver()
        {
            double dData = m_dSumPercent;
            dData /= m_iDCnt;
            dData /= CDefineANSG06.T_SenseLoop;
            dData *= C_BIT_UNIT_VAL;
            m_dAvgPercent = dData;
            m_iDCnt = 0;
            m_dSumPercent = 0;
        }
        /// <summary>
        /// Returns true when the reading should be dropped. Val needs at least six characters,
        /// since the checks take a five-character prefix and three two-character pairs.
        /// </summary>
        private bool CheckByteFF(string Val)
        {
            if (false == CDefineANSG06.T_PerDataFilter)
            {
                return false;
            }
            if (Val == "0000FF")
            {
                return false;
            }
            if (Val.Substring(0, 5) == "FFFFF" || Val.Substring(0, 5) == "FFFFE")
            {
                return false;
            }
            // Otherwise any aligned FF byte rejects the reading. For example "12FF34" is dropped,
            // while "1FF234" is kept because its FF straddles two pairs.
            for (int i = 0; i < 6; i += 2)
            {
                if (Val.Substring(i, 2) == "FF")
                {
                    return true;
                }
            }
            return false;
        }
    }
}
