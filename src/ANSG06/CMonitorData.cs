/*
 * Holds per-channel monitor data and routes parsed percent and touch packets to the matching
 * channel. A list with one CChannelData per channel index stores the values, and m_baChEnable
 * records which slots are enabled. Incoming channel codes are looked up in a fixed table, and
 * getChannel moves them down to the nearest enabled slot before the value is stored. getChannel
 * reads the enable flags, so SetChEnable and SetChEnableDM2 determine where later percent packets
 * land.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BLib;

namespace LandeNix.ANSG06
{
    class CMonitorData
    {
        //==============================================================//
        //채널의 시작부분이 0이 되도록  해쉬 데이터를 구축  
        //==============================================================//
        private static Dictionary<string, int> C_DIC_CHANNEL_IDX = new Dictionary<string, int>()
        {
            { "0100",8 }, { "0200",9 }, { "0400",0 }, { "0800",1 }, { "1000",2 }
            , { "2000",3 }, { "4000",4 }, { "8000",5 }
        };

        /// <summary>
        /// Ten enable flags, set to true by the constructor for the first C_MAX_CH_CNT slots,
        /// filled from a hex value by SetChEnable, and read by getChannel.
        /// </summary>
        private bool[] m_baChEnable = new bool[10];
        public bool[] ChannelEnable
        {
            get { return m_baChEnable; }
        }

        private List<CChannelData> m_listPercent = new List<CChannelData>();


        public CMonitorData()
        {
            for (int i = 0; i < CDefineANSG06.C_MAX_CH_CNT; i++)
            {
                m_listPercent.Add(new CChannelData(i));
                m_baChEnable[i] = true;
            }
        }

        public void Clear()
        {
            for (int i = 0; i < CDefineANSG06.C_MAX_CH_CNT; i++)
                m_listPercent[i].Clear();

            // Channel values are cleared but the other enable flags are kept; only the dummy-1
            // slot is forced back to true.
            m_baChEnable[CDefineANSG06.C_DUMMY1_CH_IDX] = true;
        }

        public void ClearTouch()
        {
            for (int i = 0; i < CDefineANSG06.C_MAX_CH_CNT; i++)
                m_listPercent[i].ClearTouch();
        }

        public void ClearPercent()
        {
            for (int i = 0; i < CDefineANSG06.C_MAX_CH_CNT; i++)
                m_listPercent[i].ClearPercent();
        }

        //==============================================================//
        //Name    : SetPercent(CRPacket rp)
        //Function: 시리얼로부터 읽어들인 Per 패킷을 파싱후 저장
        //Input   : 시리얼로부터 읽어들인  Packet
        //Output  : 
        //==============================================================//
        public void SetPercent(CRPacket rp)
        {
            // An unknown channel code makes getChannel return -1, and the packet is dropped
            // without any error.
            int findindex = getChannel(rp.Channel);

            if (findindex == -1)
                return;
            m_listPercent[findindex].SetPercent(rp.Percent);
        }

        public void SetPercentOneChannel(CRPacket rp)
        {
            int findindex = getChannel(rp.Channel);

            if (findindex == -1)
                return;

            m_listPercent[findindex].SetPercentOneChannel(rp.Percent);
        }

        //==============================================================//
        //Name    : GetData(int channel)
        //Function: 채널별 데이터를 갖고있는 CChannelData의 레퍼런스 리턴
        //Input   : channel
        //Output  : CChannelData
        //==============================================================//
        public CChannelData GetData(int channel)
        {
            return m_listPercent[channel];
        }

        //==============================================================//
        //Name    : SetTouch(string touchStr)
        //Function: 시리얼로부터 읽어들인 Tch패킷을 파싱후 저장
        //Input   : 시리얼로부터 읽어들인 packet
        //Output  : 
        //==============================================================//
        public void SetTouch(string touchStr)
        {
            bool[] barr = new bool[8];
                        
            // The hex string is decoded into eight booleans, and element i becomes the touch state
            // of channel i.
            CFun.IntToBinArr(System.Convert.ToInt16(touchStr, 16), barr);

            for (int i = 0; i < CDefineANSG06.C_MAX_CH_CNT; i++) 
                m_listPercent[i].Touch = barr[i];
        }

        public void SetChEnable(string Val)
        {
            CFun.IntToBinArr(System.Convert.ToInt16(Val, 16), m_baChEnable);
            // The dummy-1 slot is re-enabled after every update, whatever the value says.
            m_baChEnable[CDefineANSG06.C_DUMMY1_CH_IDX] = true;
        }
        public void SetChEnableDM2(string Val)
        {
            bool[] baEN = new bool[8];
            CFun.IntToBinArr(System.Convert.ToInt16(Val, 16), baEN);
            // Only element 6 of the decoded value is used, and only the dummy-2 flag changes.
            m_baChEnable[CDefineANSG06.C_DUMMY2_CH_IDX] = baEN[6];
        }

        //==============================================================//
        //Name    : getChannel(string chStr)
        //Function: Packet을 파싱하여 CRPacket.Channel 데이터로 해당 채널의 index를 찾음
        //Input   : CRPacket.Channel
        //Output  : int
        //==============================================================//
        private int getChannel(string chStr)
        {
            // Any code other than the eight table keys yields -1.
            if (!C_DIC_CHANNEL_IDX.Keys.Contains(chStr))
                return -1;

            int firstIdx = C_DIC_CHANNEL_IDX[chStr];
            int findIdx = firstIdx;

            // Walks down from the table index to the first enabled slot, wrapping from 0 to 7.
            // Example: "1000" maps to 2; if slot 2 is disabled and slot 1 is enabled, the result
            // is 1. The walk also stops when it comes back to the start index, which is then
            // returned even though it is disabled.
            do
            {
                if (Chk_ChEnable_getChannelUse(findIdx)) break;

                findIdx--;
                if (findIdx == -1) findIdx = 7;
                if (findIdx == firstIdx) break;

            } while (true);
                        
            // The placeholders become their slots after the search: 8 (DM2) -> 7, 9 (DM1) -> 6.
            switch (findIdx)
            {
                case 8:
                    findIdx = 7;
                    break;
                case 9:
                    findIdx = 6;
                    break;
            }

            return findIdx;
        }

        /// <summary>
        /// Placeholders 8 (DM2) and 9 (DM1) read the flags of slots 7 and 6.
        /// </summary>
        private bool Chk_ChEnable_getChannelUse(int idx)
        {
            if (idx == 8) return m_baChEnable[7];
            if (idx == 9) return m_baChEnable[6];            
            return m_baChEnable[idx];
        }
    }
}
