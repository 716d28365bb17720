using System;
using System.Collections.Generic;
using System.Linq;


namespace LandeNix.ANSG08
{
    /// <summary>
    /// Data and enable flags for ten slots (CH0-CH7, DM1, DM2), plus the mapping from packet
    /// channel codes to slot indices.
    /// </summary>
    class CMonitorData
    {
        #region >>>>> variable All

        private bool[] m_baChEnable = new bool[CDefineANSG08.C_MAX_CH_CNT];
        public bool[] ChannelEnable { get { return m_baChEnable; } }
        private List<CChannelData> m_listPercent = new List<CChannelData>();
        /// <summary>
        /// Each code is one bit of a byte-swapped 16-bit mask: CH0-CH5 at bits 2-7, CH6/CH7 at
        /// bits 8/9, DM2 at bit 0 and DM1 at bit 1.
        /// </summary>
        private static Dictionary<string, int> C_DIC_CHANNEL_IDX = new Dictionary<string, int>()
        {
            {"0400", 0},
            {"0800", 1},
            {"1000", 2},
            {"2000", 3},
            {"4000", 4},
            {"8000", 5},
            {"0001", 6},
            {"0002", 7},
            {"0200", CDefineANSG08.C_DUMMY1_CH_IDX},
            {"0100", CDefineANSG08.C_DUMMY2_CH_IDX}
        };

        #endregion variable All


        #region >>>>> Initialize Method All

        public CMonitorData()
        {
            for (int i = 0; i < CDefineANSG08.C_MAX_CH_CNT; i++)
            {
                m_listPercent.Add(new CChannelData(i));
                m_baChEnable[i] = true;
            }
        }

        #endregion Initialize Method All


        #region >>>>> Data set All

        public void Clear()
        {
            for (int i = 0; i < CDefineANSG08.C_MAX_CH_CNT; i++)
            {
                m_listPercent[i].Clear();
            }
            // Only DM1 is re-enabled here. The other enable flags keep their values.
            m_baChEnable[CDefineANSG08.C_DUMMY1_CH_IDX] = true;
        }

        public void ClearTouch()
        {
            for (int i = 0; i < CDefineANSG08.C_MAX_CH_CNT; i++)
            {
                m_listPercent[i].ClearTouch();
            }
        }

        public void ClearPercent()
        {
            for (int i = 0; i < CDefineANSG08.C_MAX_CH_CNT; i++)
            {
                m_listPercent[i].ClearPercent();
            }
        }

        public void SetPercent(CRPacket rp)
        {
            int idx;
            idx = getChannel(rp.Channel);
            // A channel code not in the table drops the packet.
            if (idx == -1) return;
            m_listPercent[idx].SetPercent(rp.Percent);
        }
        public void SetPercentOneChannel(CRPacket rp)
        {
            int idx;
            idx = getChannel(rp.Channel);
            if (idx == -1) return;
            m_listPercent[idx].SetPercentOneChannel(rp.Percent);
        }

        /// <summary>
        /// No bounds check: channel must be 0–9.
        /// </summary>
        public CChannelData GetData(int channel)
        {
            return m_listPercent[channel];
        }

        public void SetTouch(string touchStr)
        {
            bool[] touch = new bool[CDefineANSG08.C_MAX_CH_CNT];

            // Touch bit i is slot i; bits 8 and 9 are DM1 and DM2.
            BLib.CFun.IntToBinArr(Convert.ToInt16(touchStr, 16), touch);
            for (int i = 0; i < CDefineANSG08.C_MAX_CH_CNT; i++)
            {
                m_listPercent[i].Touch = touch[i];
            }
        }

        public void SetChEnable(string Val)
        {
            // Register 01 holds CH7_EN..CH0_EN. The decode overwrites the whole array, DM2
            // included, so register 1A has to follow (it does in the base info).
            BLib.CFun.IntToBinArr(Convert.ToInt16(Val, 16), m_baChEnable);
            m_baChEnable[CDefineANSG08.C_DUMMY1_CH_IDX] = true; // Touch default value : true
        }

        public void SetChEnableDM2(string Val)
        {
            bool[] enFlag = new bool[8];

            BLib.CFun.IntToBinArr(Convert.ToInt16(Val, 16), enFlag);
            // Only bit 6 (DUMMY2_EN) of register 1A is taken, and it goes to DM2.
            m_baChEnable[CDefineANSG08.C_DUMMY2_CH_IDX] = enFlag[6];
        }
        #endregion Data set All

        #region >>>>> Methoid All

        /// <summary>
        /// Returns -1 for an unknown code. If the mapped slot is disabled, the search steps down
        /// and wraps from 0 to 9 until it finds an enabled slot. When none are enabled, the
        /// original index is returned.
        /// </summary>
        private int getChannel(string chStr)
        {
            if (!C_DIC_CHANNEL_IDX.Keys.Contains(chStr)) return -1;

            int ret = C_DIC_CHANNEL_IDX[chStr];
            int org = ret;
            while (!m_baChEnable[ret])
            {
                ret--;
                if (ret == -1) ret = CDefineANSG08.C_MAX_CH_CNT - 1;
                if (ret == org) break;
            }

            return ret;
        }

        #endregion Methoid All
    }

}
