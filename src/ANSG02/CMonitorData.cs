/*
 * Keeps one CChannelData per channel and a per-channel enable array, and routes fields from
 * incoming packets into them. SetPercent and SetPercentOneChannel turn the packet's channel code
 * into a slot through getChannel. When the target slot is disabled, getChannel falls back to a
 * lower enabled slot. SetChEnable and SetChEnableDM2 fill the enable array that this fallback
 * reads. SetTouch and the Clear methods act on every slot in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace LandeNix.ANSG02
{
    class CMonitorData
    {
        /// <summary>
        /// Returns the live array, so a caller that writes to it changes which slots getChannel
        /// will pick.
        /// </summary>
        public bool[] ChannelEnable
        {
            get { return m_baChEnable; }
        }

        private bool[] m_baChEnable = new bool[CDefineANSG02.C_MAX_CH_CNT];
        private List<CChannelData> m_listPercent = new List<CChannelData>();
        /// <summary>
        /// A channel code must match a key exactly; any other code makes getChannel return -1, and
        /// the packet is then ignored.
        /// </summary>
        private static Dictionary<string, int> C_DIC_CHANNEL_IDX = new Dictionary<string, int>()
        {
            {"0100", 8},
            {"0200", 9},
            {"2000", 0},
            {"4000", 1},
        };

        /// <summary>
        /// Builds one CChannelData per slot, each given its own index, and starts with every slot
        /// enabled.
        /// </summary>
        public CMonitorData()
        {
            for (int i = 0; i < CDefineANSG02.C_MAX_CH_CNT; i++)
            {
                m_listPercent.Add(new CChannelData(i));
                m_baChEnable[i] = true;
            }
        }

        public void Clear()
        {
            for (int i=0; i<CDefineANSG02.C_MAX_CH_CNT; i++)
            {
                m_listPercent[i].Clear();
            }
            // After each slot's data is reset, the dummy-1 slot is enabled again, as SetChEnable
            // also does.
            m_baChEnable[CDefineANSG02.C_DUMMY1_CH_IDX] = true;
        }

        public void ClearTouch()
        {
            for (int i = 0; i < CDefineANSG02.C_MAX_CH_CNT; i++)
            {
                m_listPercent[i].ClearTouch();
            }
        }
        public void ClearPercent()
        {
            for (int i = 0; i < CDefineANSG02.C_MAX_CH_CNT; i++)
            {
                m_listPercent[i].ClearPercent();
            }
        }

        public void SetPercent(CRPacket rp)
        {
            int ch = getChannel(rp.Channel);
            if (ch == -1) return;
            m_listPercent[ch].SetPercent(rp.Percent);
        }
        public void SetPercentOneChannel(CRPacket rp)
        {
            int ch = getChannel(rp.Channel);
            if (ch == -1) return;
            m_listPercent[ch].SetPercentOneChannel(rp.Percent);
        }

        // 채널별 Data 가져감.
        public CChannelData GetData(int channel)
        {
            // There is no range check; an index outside 0 to C_MAX_CH_CNT-1 throws from the list.
            return m_listPercent[channel];
        }
        public void SetTouch(string touchStr)
        {
            bool[] btouch = new bool[8];
            // Slot i reads element i+3 of an eight-element array, so this stays in range only
            // while C_MAX_CH_CNT is at most 5.
            BLib.CFun.IntToBinArr(Convert.ToInt16(touchStr, 16), btouch);
            for (int i = 0; i < CDefineANSG02.C_MAX_CH_CNT; i++)
            {
                m_listPercent[i].Touch = btouch[i + 3];
            }
        }

        public void SetChEnable(string Val)
        {
            // Only bits 3 and 4 of the hex byte survive: "18" masks to 0x18 and shifts to 3, and
            // that two-bit value is spread over the enable array.
            BLib.CFun.IntToBinArr((byte)((Convert.ToByte(Val, 16) & 0x18) >> 3), m_baChEnable);
            m_baChEnable[CDefineANSG02.C_DUMMY1_CH_IDX] = true;
        }

        public void SetChEnableDM2(string Val)
        {
            bool[] bval = new bool[8];
            BLib.CFun.IntToBinArr(Convert.ToInt16(Val, 16), bval);
            // Only the dummy-2 flag changes here; the other enable flags keep what SetChEnable
            // gave them.
            m_baChEnable[CDefineANSG02.C_DUMMY2_CH_IDX] = bval[6];
        }

        private int getChannel(string chStr)
        {
            if (!C_DIC_CHANNEL_IDX.Keys.Contains(chStr))
                return -1;

            int rtnIdx = C_DIC_CHANNEL_IDX[chStr];
            int tmpIDX = C_DIC_CHANNEL_IDX[chStr];
            // Codes 8 and 9 stand for slots 3 and 2, so the step down starts from that slot.
            if (tmpIDX == 8) rtnIdx = tmpIDX = 3;
            else if (tmpIDX == 9) rtnIdx = tmpIDX = 2;
            // Steps down from the mapped slot to the nearest enabled one, wrapping from 0 back to
            // 3. Code "4000" maps to 1, and with slot 1 disabled and slot 0 enabled the result is
            // 0. If a full lap finds no enabled slot, the loop stops back at the starting slot,
            // and that slot is returned even though it is disabled.
            while (!Chk_ChEnable_getChannelUse(tmpIDX))
            {
                tmpIDX--;
                if (tmpIDX == -1)
                    tmpIDX = 3;
                if (tmpIDX == rtnIdx)
                    break;
            }
            switch(tmpIDX) // Dictionary - Graph Matching
            {
                case 8: tmpIDX = 3; break;
                case 9: tmpIDX = 2; break;
            }
            return tmpIDX;
        }
        /// <summary>
        /// Takes the raw dictionary codes 8 and 9 as well as slot numbers, and reads slots 3 and 2
        /// for them.
        /// </summary>
        private bool Chk_ChEnable_getChannelUse(int idx)
        {
            if (idx == 8) return m_baChEnable[3];
            if (idx == 9) return m_baChEnable[2];
            return m_baChEnable[idx];
        }

        
    }
}
