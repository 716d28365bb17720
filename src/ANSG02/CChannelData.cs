/*
 * Keeps one channel's readings as six-digit hex strings and turns them into a value shown with two
 * decimals. SetPercent adds each decoded reading to a running sum and publishes an average once
 * the count reaches CDefineANSG02.T_AverageCnt. SetPercentOneChannel scales a single reading
 * straight into the shown value, skipping the sum. When CDefineANSG02.T_PerDataFilter is on,
 * CheckByteFF drops readings that contain an FF byte.
 */
using System;

namespace LandeNix.ANSG02
{
    class CChannelData
    {
        public const double C_BIT_UNIT_VAL = 0.1;  


        private int m_iChannel;

        private int m_iDCnt;
        private double m_dSumPercent = 0.0;
        private double m_dAvgPercent = 0.0;
        /// <summary>
        /// Set only through the Touch property or cleared by Clear/ClearTouch; the readings do not
        /// change it.
        /// </summary>
        private bool m_bTouch;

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
            double x;

            // Dropped readings add nothing to the sum or the count, so the average waits for the
            // next good reading.
            if (CheckByteFF(Val))
            {
                BLib.CLog.DBGOUT("[CH:" + m_iChannel.ToString("D2") + "][DATA DEL][" + Val + "]");

                return;
            }


            x = Convert.ToInt32(Val, 16);
            // Readings are 24-bit two's complement, so values from 2^23 up wrap negative: "FFFFFE"
            // is 16777214, giving 16777214 - 16777216 = -2.
            if(x >= Math.Pow(2, 23)) x = -(Math.Pow(2, 24) - x);

            m_dSumPercent += x;
            m_iDCnt++;

            // The average is published only on the reading that reaches the count. Between those
            // readings Percent keeps the last published value.
            if(m_iDCnt == CDefineANSG02.T_AverageCnt)
            {
                Average();
            }
            else if(m_iDCnt > CDefineANSG02.T_AverageCnt)
            {
                AverageOver();
            }
        }

        public void SetPercentOneChannel(string Val)
        {
            double x;

            x = Convert.ToInt32(Val, 16);
            if(CheckByteFF(Val))
            {
                BLib.CLog.DBGOUT("[CH:" + m_iChannel.ToString("D2") + "][DATA DEL][" + Val + "]");

                return;
            }

            if(x >= Math.Pow(2, 23)) x = -(Math.Pow(2, 24) - x);
            x = x / CDefineANSG02.T_SenseLoop;

            m_dAvgPercent = x * C_BIT_UNIT_VAL;
        }

        private void Average()
        {
            double x;

            // Example with T_AverageCnt 4 and T_SenseLoop 2: a sum of 40 gives 40/4 = 10, then
            // 10/2 = 5, then 5 × 0.1 = 0.50.
            x = m_dSumPercent;

            x = x / CDefineANSG02.T_AverageCnt;
            x = x / CDefineANSG02.T_SenseLoop;
            x = x * C_BIT_UNIT_VAL;

            m_dAvgPercent = x;
            // Resetting the count and sum starts a fresh block of readings.
            m_iDCnt = 0;
            m_dSumPercent = 0;
        }

        private void AverageOver()
        {
            double x;

            x = m_dSumPercent;

            x = x / m_iDCnt;
            x = x / CDefineANSG02.T_SenseLoop;
            x = x * C_BIT_UNIT_VAL;

            m_dAvgPercent = x;
            m_iDCnt = 0;
            m_dSumPercent = 0;
        }

        /// <summary>
        /// Expects at least six characters; a shorter string makes Substring throw. "12FF34"
        /// returns true (dropped), while "FFFFF0" and "0000FF" are kept.
        /// </summary>
        private bool CheckByteFF(string Val)
        {
            if (CDefineANSG02.T_PerDataFilter == false) return false;

            if (Val == "0000FF") return false;

            // Values starting with FFFFF or FFFFE are small negative readings, so their FF bytes
            // are kept as real data.
            if (Val.Substring(0, 5) == "FFFFF" || Val.Substring(0, 5) == "FFFFE") return false;

            for (int i = 0; i < 3; i++)
            {
                if (Val.Substring(i * 2, 2) == "FF") return true;
            }

            return false;


        }
    }
}
