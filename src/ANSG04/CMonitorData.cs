/*
 * Keeps per-channel monitor state as CChannelData objects for C_MAX_CH_CNT channels, which is six,
 * the length of the enable array's initializer, with an enable flag for each. Percent packets name
 * a channel by a four-character code. getChannel maps that code to a list index through
 * C_DIC_CHANNEL_IDX and, if the channel is disabled, redirects to the nearest enabled one below
 * it. Touch and enable values arrive as hex strings and are decoded to bit arrays with
 * BLib.CFun.IntToBinArr. Clear resets the channel data but keeps the enable flags, except that it
 * re-enables the first dummy channel.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace LandeNix.ANSG04
{
    class CMonitorData
    {
        #region >>>>> variable All

        private bool[] m_baChEnable = new bool[CDefineANSG04.C_MAX_CH_CNT] { false, false, false, false, false, false };
        /// <summary>
        /// Returns the live array, so a caller's writes change which channels getChannel will use.
        /// </summary>
        public bool[] ChannelEnable { get { return m_baChEnable; } }
        private List<CChannelData> m_listPercent = new List<CChannelData>();
        /// <summary>
        /// Maps channel codes to list indexes; index 5 has no code and the wrap in getChannel never
        /// reaches it, so percent packets never land there.
        /// </summary>
        private static Dictionary<string, int> C_DIC_CHANNEL_IDX = new Dictionary<string, int>()
        {
            {"0200", 4},
            {"0400", 0},
            {"0800", 1},
            {"1000", 2},
            {"2000", 3}
        };

        #endregion variable All


        #region >>>>> Initialize Method All

        public CMonitorData()
        {
            for (int i = 0; i < CDefineANSG04.C_MAX_CH_CNT; i++)
            {
                m_listPercent.Add(new CChannelData(i));
                // Every channel starts enabled, overriding the false initializer.
                m_baChEnable[i] = true;
            }
        }

        #endregion Initialize Method All


        #region >>>>> Data set All

        public void Clear()
        {
            for (int i = 0; i < CDefineANSG04.C_MAX_CH_CNT; i++)
            {
                m_listPercent[i].Clear();
            }
            m_baChEnable[CDefineANSG04.C_DUMMY1_CH_IDX] = true;
        }

        public void ClearTouch()
        {
            for (int i = 0; i < CDefineANSG04.C_MAX_CH_CNT; i++)
            {
                m_listPercent[i].ClearTouch();
            }
        }

        public void ClearPercent()
        {
            for (int i = 0; i < CDefineANSG04.C_MAX_CH_CNT; i++)
            {
                m_listPercent[i].ClearPercent();
            }
        }

        public void SetPercent(CRPacket rp)
        {
            int idx;
            idx = getChannel(rp.Channel);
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

        public CChannelData GetData(int channel)
        {
            return m_listPercent[channel];
        }

        public void SetTouch(string touchStr)
        {
            bool[] touch = new bool[8];

            // Only the first C_MAX_CH_CNT of the eight decoded bits are used; a string that is not
            // hex throws FormatException here.
            BLib.CFun.IntToBinArr(Convert.ToInt16(touchStr, 16), touch);
            for (int i = 0; i < CDefineANSG04.C_MAX_CH_CNT; i++)
            {
                m_listPercent[i].Touch = touch[i];
            }
        }

        public void SetChEnable(string Val)
        {
            // Decodes straight into the enable array, then forces the first dummy channel back on.
            BLib.CFun.IntToBinArr(Convert.ToInt16(Val, 16), m_baChEnable);
            m_baChEnable[CDefineANSG04.C_DUMMY1_CH_IDX] = true; // Touch default value : true
        }

        public void SetChEnableDM2(string Val)
        {
            bool[] enFlag = new bool[8];

            BLib.CFun.IntToBinArr(Convert.ToInt16(Val, 16), enFlag);
            // Only element 6 of the decoded bits is kept, and it sets the second dummy channel
            // alone.
            m_baChEnable[CDefineANSG04.C_DUMMY2_CH_IDX] = enFlag[6];
        }
        #endregion Data set All

        #region >>>>> Methoid All

        private int getChannel(string chStr)
        {
            if (!C_DIC_CHANNEL_IDX.Keys.Contains(chStr)) return -1;

            #region >>>>> 200513 Edit
            int ret = C_DIC_CHANNEL_IDX[chStr];
            int org = ret;
            // Walks down from the mapped index, wrapping from -1 to 4, until an enabled channel is
            // found. Example: "1000" maps to 2; if 2 and 1 are disabled and 0 is enabled, the
            // result is 0. If all five are disabled, the walk comes back to the start and that
            // disabled index is returned.
            while (!Chk_ChEnable_getChannelUse(ret))
            {
                ret--;
                if (ret == -1) ret = 4;
                if (ret == org) break;
            }

            return ret;
            #endregion >>>>> 200513 Edit
        }

        #endregion Methoid All


        #region >>>>> Check Method All 

        private bool Chk_ChEnable_getChannelUse(int idx)
        {
            return m_baChEnable[idx];
        }

        #endregion >>>>> Check Method All 
    }

}
