/*
 * Loops with no exit condition, draining T_RecvDataQue and reassembling text chunks into packets
 * framed by '$' and '#', each parsed by CRPacket. Valid packets update T_Register, T_MonitorData
 * or T_ChipID according to their kind. All valid packets except touch and percent ones are then
 * queued on T_RPKQue for other readers, and invalid ones are only logged.
 */
using BLib;
using System;
using System.Threading;

namespace LandeNix.ANSG06
{
    class CRecvThread
    {
        /// <summary>
        /// Holds text that has not yet formed a full packet, so a packet split across chunks, such
        /// as "$RT" followed by "...#", is completed after the next dequeue.
        /// </summary>
        private volatile string m_sRData = "";

        public void DoWork()
        {

            while(true)
            {
                // Polls every 5 ms while nothing is queued.
                if (CDefineANSG06.T_RecvDataQue.Count == 0)
                {
                    //待機
                    Thread.Sleep(5);
                    continue;
                }
                //キューから取り出す。
                m_sRData += CDefineANSG06.T_RecvDataQue.Dequeue();

                while (m_sRData.Length > 0)
                {
                    int nIdx = m_sRData.IndexOf('$');
                    // Text before the first '$' is discarded; with no '$' at all, the text up to
                    // the next '#' is still passed to CRPacket.
                    if (nIdx > 0)
                    {
                        m_sRData = m_sRData.Substring(nIdx);
                        nIdx = 0;
                    }
                    else if (nIdx < 0)
                    {
                        nIdx = 0;
                    }
                    int nET = m_sRData.IndexOf('#');
                    if (nET == -1)
                    {
                        // No '#' yet means an incomplete packet; the rest waits in m_sRData for
                        // more data.
                        break;
                    }

                    string sPacket = m_sRData.Substring(nIdx, nET+1);
                    // With several '$' before one '#', as in "$AB$CD#", only the last frame "$CD#"
                    // is parsed.
                    int nIn = sPacket.LastIndexOf('$');
                    if (nIn > 0)
                    {
                        sPacket = sPacket.Substring(nIn);
                    }
                    CRPacket rpkt = new CRPacket(sPacket);

                    if (rpkt.IsPacket == true)
                    {
                        switch (rpkt.Kind)
                        {
                            case CRPacket.PKKind.PK_REG_R:
                                CDefineANSG06.T_Register.setVals(rpkt.RCount, rpkt.RegData);
                                break;
                            case CRPacket.PKKind.PK_EEP_R:
                                if (rpkt.RCount > 0)
                                {
                                    CDefineANSG06.T_Register.setVals(rpkt.RCount, rpkt.RegData);
                                }
                                break;
                            case CRPacket.PKKind.PK_REG_T:
                                CDefineANSG06.T_MonitorData.SetTouch(rpkt.Touch);
                                break;
                            case CRPacket.PKKind.PK_REG_P:
                                CDefineANSG06.T_MonitorData.SetPercent(rpkt);
                                break;

                            case CRPacket.PKKind.PK_REG_O:
                                CDefineANSG06.T_MonitorData.SetPercentOneChannel(rpkt);
                                break;

                            case CRPacket.PKKind.PK_REG_C:
                            case CRPacket.PKKind.PK_REG_H:
                                //ID_HID応答
                                CDefineANSG06.T_ChipID = rpkt.ChipID;
                                break;
                        }
                        // Touch and percent packets stop here; the others, including register and
                        // chip ID replies, go to T_RPKQue.
                        if (rpkt.Kind != CRPacket.PKKind.PK_REG_T && rpkt.Kind != CRPacket.PKKind.PK_REG_P)
                        {
                            CDefineANSG06.T_RPKQue.Enqueue(rpkt);
                        }
                    }
                    else
                    {
                        CLog.ERROUT("[RECV][ERROR PACKET][" + sPacket + "]");
                    }
                    // Drops everything through the '#', whether the packet was valid or not.
                    m_sRData = m_sRData.Substring(nET + 1);
                }
            }
        }
    }
}
