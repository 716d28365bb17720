/*
 * Drains text chunks from CDefineANSG08.T_RecvDataQue and reassembles them into packets framed by
 * '$' and '#'. Each parsed CRPacket is handed to shared state in CDefineANSG08: register, EEPROM,
 * chip ID and single-register replies update T_Register or T_ChipID, and touch and percent packets
 * update T_MonitorData. Every valid packet except touch and percent packets is also queued on
 * T_RPKQue. The loop ends after Stop is called, which is checked each time the buffer runs out of
 * complete packets.
 */
using ANSG_Series_UI;
using BLib;
using System;
using System.Threading;

namespace LandeNix.ANSG08
{
    class CRecvThread
    {
        private volatile bool m_bStop = false;
        public void Stop() { m_bStop = true; }
        /// <summary>
        /// Carries unfinished packet text across chunks, so a packet whose '#' has not arrived yet
        /// waits here for the next dequeue.
        /// </summary>
        private volatile string m_sRData = "";
        
        public void DoWork()
        {
            int iIn;
            string sPacket;
            CRPacket RPacket;
            while (!m_bStop)
            {
                if (CDefineANSG08.T_RecvDataQue.Count == 0)
                {
                    // Polls every 5 ms while nothing is queued.
                    Thread.Sleep(5);
                    continue;
                }
                m_sRData += CDefineANSG08.T_RecvDataQue.Dequeue();
                while (m_sRData.Length > 0)
                {
                    // Framing example: the buffer "xx$A$B#$C" is trimmed to "$A$B#$C". The packet
                    // "$A$B#" is then cut back to its last start as "$B#", and "$C" stays buffered
                    // for later data.
                    int iS = m_sRData.IndexOf('$');
                    if (iS < 0)
                    {
                        // Text with no '$' can never begin a packet, so it is discarded.
                        m_sRData = "";
                        break;
                    }
                    if (iS > 0)
                    {
                        m_sRData = m_sRData.Substring(iS);
                        iS = 0;
                    }
                    int iE = m_sRData.IndexOf('#');
                    if (iE == -1) { break; }
                    sPacket = m_sRData.Substring(iS, iE + 1);
                    iIn = sPacket.LastIndexOf('$');
                    if(iIn != 0)
                    {
                        sPacket = sPacket.Substring(iIn);
                    }
                    RPacket = new CRPacket(sPacket);
                    if (RPacket.IsPacket)
                    {
                        switch (RPacket.Kind)
                        {
                            case CRPacket.PKKind.PK_REG_R:
                                CDefineANSG08.T_Register.setVals(RPacket.RCount, RPacket.RegData);
                                break;
                            case CRPacket.PKKind.PK_EEP_R:
                                // An EEPROM reply only updates registers when it carries at least
                                // one value.
                                if (RPacket.RCount > 0)
                                    CDefineANSG08.T_Register.setVals(RPacket.RCount, RPacket.RegData);
                                break;
                            case CRPacket.PKKind.PK_REG_T:
                                CDefineANSG08.T_MonitorData.SetTouch(RPacket.Touch);
                                break;
                            case CRPacket.PKKind.PK_REG_P:
                                CDefineANSG08.T_MonitorData.SetPercent(RPacket);
                                break;
                            case CRPacket.PKKind.PK_REG_O:
                                CDefineANSG08.T_MonitorData.SetPercentOneChannel(RPacket);
                                break;
                            case CRPacket.PKKind.PK_REG_C:
                            case CRPacket.PKKind.PK_REG_H:
                                CDefineANSG08.T_ChipID = RPacket.ChipID;
                                break;
                            case CRPacket.PKKind.PK_REG_X:
                                CDefineANSG08.T_Register.setVal(RPacket.OneRegAddr, RPacket.OneRegValue);
                                CDefineANSG08.T_frmMain.Invoke(CDefineANSG08.readOneRegister, RPacket.OneRegAddr, RPacket.OneRegValue);
                                break;
                        }
                        if (RPacket.Kind != CRPacket.PKKind.PK_REG_T &&
                            RPacket.Kind != CRPacket.PKKind.PK_REG_P)
                        {
                            CDefineANSG08.T_RPKQue.Enqueue(RPacket);
                        }
                    }
                    else
                    {
                        CLog.ERROUT("[RECV][ERROR PACKET][" + sPacket + "]");
                    }
                    // Removes everything up to and including this '#', whether the packet was
                    // valid or logged as an error.
                    m_sRData = m_sRData.Substring(iE + 1);
                }
            }
        }
    }
}
