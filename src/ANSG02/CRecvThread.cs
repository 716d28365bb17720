/*
 * Runs a polling receive loop that turns raw text chunks into frames that start with '$' and end
 * with '#'. DoWork dequeues chunks from CDefineANSG02.T_RecvDataQue and appends them to m_sRData.
 * It then cuts out every complete frame, so a frame split across chunks is finished on a later
 * pass. Each frame becomes a CRPacket, and touch, percent, register, EEPROM and chip ID replies
 * update shared state in CDefineANSG02. Every valid kind except touch and percent is also queued
 * on T_RPKQue. Stop sets a volatile flag that DoWork checks once per outer pass.
 */
using System;

namespace LandeNix.ANSG02
{
    class CRecvThread
    {
        volatile string m_sRData = "";
        /// <summary>
        /// Written by Stop and read by DoWork on its own thread; volatile so the loop sees the
        /// change without a cached read.
        /// </summary>
        volatile bool m_bStop;

        public void Stop()
        {
            m_bStop = true;
        }

        public void DoWork()
        {
            while (!m_bStop)
            {                                           
                if (CDefineANSG02.T_RecvDataQue.Count == 0)
                {
                    // Sleeps 5 ms when nothing is queued so the loop does not spin.
                    System.Threading.Thread.Sleep(5);
                    continue;
                }

                m_sRData += CDefineANSG02.T_RecvDataQue.Dequeue();

                while (m_sRData.Length > 0)
                {
                    // Text before the first '$' is discarded. With no '$' at all, no packet can
                    // start in the buffer, so all of it is dropped.
                    int nIdx = m_sRData.IndexOf('$');
                    // go
                    if (nIdx > 0)
                    {
                        // Setting nIdx to 0 keeps the later Substring calls relative to the
                        // trimmed buffer, which now starts with '$'.
                        m_sRData = m_sRData.Substring(nIdx);
                        nIdx = 0;
                    }
                    else if (nIdx < 0) { m_sRData = ""; break; }


                    int nET = m_sRData.IndexOf('#');
                    // No '#' yet means the frame is incomplete; the partial text stays in m_sRData
                    // and waits for the next chunk.
                    if (nET == -1) { break; }
                    // Packet Del ============
                    string packet_str = m_sRData.Substring(nIdx, (nET + 1));

                    // Packet confirm
                    int pk_strt = packet_str.LastIndexOf('$');
                    // A second '$' before the '#' means the earlier frame was cut off, so only the
                    // text from the last '$' is parsed. Example: "$RT1$RR02AABB#" yields
                    // "$RR02AABB#".
                    if (pk_strt != 0)
                    {
                        packet_str = packet_str.Substring(pk_strt);
                    }

                    CRPacket rpack = new CRPacket(packet_str);
                    if (rpack.IsPacket)
                    {
                        switch (rpack.Kind)
                        {
                            case CRPacket.PKKind.PK_REG_R:
                                CDefineANSG02.T_Register.setVals(rpack.RCount, rpack.RegData);
                                break;
                            case CRPacket.PKKind.PK_EEP_R:
                                // EEPROM 00 00
                                // FF00...
                                if (rpack.RCount > 0)
                                {
                                    // Replies whose RCount is zero or below carry no register
                                    // data, so the registers are left untouched.
                                    CDefineANSG02.T_Register.setVals(rpack.RCount, rpack.RegData);
                                }
                                break;
                            case CRPacket.PKKind.PK_REG_T:
                                CDefineANSG02.T_MonitorData.SetTouch(rpack.Touch);
                                break;
                            case CRPacket.PKKind.PK_REG_P:
                                CDefineANSG02.T_MonitorData.SetPercent(rpack);
                                break;
                            case CRPacket.PKKind.PK_REG_O:
                                CDefineANSG02.T_MonitorData.SetPercentOneChannel(rpack);
                                break;
                            case CRPacket.PKKind.PK_REG_C:
                            case CRPacket.PKKind.PK_REG_H:
                                CDefineANSG02.T_ChipID = rpack.ChipID;
                                break;
                        }

                        // Touch and percent frames only update T_MonitorData and are kept off
                        // T_RPKQue; every other valid kind, including kinds with no case above, is
                        // queued.
                        if (rpack.Kind != CRPacket.PKKind.PK_REG_T &&
                            rpack.Kind != CRPacket.PKKind.PK_REG_P)
                            CDefineANSG02.T_RPKQue.Enqueue(rpack);
                    }
                    else
                    {
                        BLib.CLog.ERROUT(string.Format("[RECV][ERROR PACKET][{0}]", packet_str));
                    }
                    // Removes the handled frame through its '#', whether valid or not, so the
                    // inner loop goes on with any further frames in the buffer.
                    m_sRData = m_sRData.Substring(nET + 1);
                }
            }
        }

        public CRecvThread()
        { }

    }
}
