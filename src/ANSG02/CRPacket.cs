/*
 * Parses one received text frame into typed fields. RecvSet reads a two-letter head, picks the
 * packet kind from it and cuts out the payload. It then fills only the fields that this kind
 * carries, and the getters expose them. The copying constructor and the RecvSet overload that
 * takes a packet duplicate a parsed packet field by field. IsPacket is false when the head is
 * unknown or when parsing the payload throws.
 */
using System;

namespace LandeNix.ANSG02
{
    class CRPacket
    {
        /// <summary>
        /// PK_NONE is the default value, and each other member matches one two-letter head in
        /// _set_pkkind.
        /// </summary>
        public enum PKKind
        {
            PK_NONE = 0, 
            PK_REG_T, PK_REG_P, PK_REG_O, PK_REG_R, PK_REG_W, PK_REG_C, PK_REG_H,
            PK_REG_A, PK_REG_I, PK_EEP_R, PK_EEP_W, PK_MTP_W, PK_MTP_V, PK_MTP_C,
            PK_HW_R, PK_HW_W, PK_HW_F
        }
        /// <summary>
        /// Worth checking before reading fields that belong to one kind, since false means the head
        /// was unknown or the payload did not parse.
        /// </summary>
        public bool IsPacket
        {
            get { return m_bPKData; }
        }
        public string RecvData
        {
            get { return m_sRecv; }
        }
        public PKKind Kind
        {
            get { return m_PKKind; }
        }
        public string Head
        {
            get { return m_sHead; }
        }
        public string Data
        {
            get { return m_sData; }
        }
        public string Channel
        {
            get { return m_sChStr; }
        }
        public string Percent
        {
            get { return m_sPercent; }
        }
        /// <summary>
        /// Holds -1 for a failed read reply, otherwise the count parsed from the first two hex
        /// characters of the payload.
        /// </summary>
        public int RCount
        {
            get { return m_iRCnt; }
        }
        public string RegData
        {
            get { return m_sRegData; }
        }
        public string ChipID
        {
            get { return m_sChipID; }
        }
        public string Succ
        {
            get { return m_sSucc; }
        }
        public bool H12V
        {
            get { return m_b12V; }
        }
        public bool H5V
        {
            get { return m_b5V; }
        }
        public bool HI2C
        {
            get { return m_bI2C; }
        }
        public bool HReset
        {
            get { return m_bReset; }
        }
        public string Touch
        {
            get { return m_sTouch; }
        }
        public string FWVersion
        {
            get { return m_sFWVer; }
        }
        public string FWMakeDate
        {
            get { return m_sMakeDate; }
        }
        public string FWTargetIC
        {
            get { return m_sFWTargetIC; }
        }

        
        //##################################################################
        private bool m_bPKData;
        private string m_sRecv;
        private PKKind m_PKKind;
        private string m_sHead;
        private string m_sData;
        private string m_sTouch;
        private string m_sChStr;
        private string m_sPercent;
        private int m_iRCnt;
        private string m_sRegData;
        private string m_sChipID;
        private string m_sSucc;
        private bool m_b12V;
        private bool m_b5V;
        private bool m_bI2C;
        private bool m_bReset;
        private string m_sFWVer;
        private string m_sMakeDate;
        private string m_sFWTargetIC;
        //##################################################################
        public CRPacket()
        {
            // Only this constructor sets every string to empty text.
            m_bPKData = false;
            m_PKKind = PKKind.PK_NONE;
            m_sRecv = "";
            m_sHead = "";
            m_sData = "";
            m_sTouch = "";
            m_sChStr = "";
            m_sPercent = "";
            m_iRCnt = 0;
            m_sRegData = "";
            m_sChipID = "";
            m_sSucc = "";
            m_b12V = false;
            m_b5V = false;
            m_bI2C = false;
            m_bReset = false;
            m_sFWVer = "";
            m_sMakeDate = "";
            m_sFWTargetIC = "";
        }
        /// <summary>
        /// Calls RecvSet directly, without the empty-field setup of the parameterless constructor.
        /// String fields that the packet's kind does not fill therefore stay null, and bools and
        /// counts stay at their defaults.
        /// </summary>
        public CRPacket(string recvdata)
        {
            RecvSet(recvdata);
        }
        public CRPacket(CRPacket pk)
        {
            RecvSet(pk);
        }

        public virtual void RecvSet(string recvdata)
        {
            m_sRecv = recvdata;
            // The first character is skipped and the next two form the head. A string shorter than
            // four characters throws here or at the payload cut, and neither call is inside the
            // try of _set_pk.
            m_sHead = m_sRecv.Substring(1, 2);
            // The kind must be known before _set_pk runs, because _set_pk branches on it.
            _set_pkkind();
            // The payload starts after the head and leaves out the last character; "xRT1Fy" has
            // length 6, so Substring(3, 2) gives "1F".
            m_sData = m_sRecv.Substring(3, m_sRecv.Length-2-2);
            _set_pk();
        }
        /// <summary>
        /// Copies every field, so the new packet returns the same values as the source from all
        /// getters without parsing again.
        /// </summary>
        public virtual void RecvSet(CRPacket pk)
        {
            m_bPKData = pk.m_bPKData;
            m_PKKind = pk.m_PKKind;
            m_sRecv = pk.m_sRecv;
            m_sHead = pk.m_sHead;
            m_sData = pk.m_sData;
            m_sTouch = pk.m_sTouch;
            m_sChStr = pk.m_sChStr;
            m_sPercent = pk.m_sPercent;
            m_iRCnt = pk.m_iRCnt;
            m_sRegData = pk.m_sRegData;
            m_sChipID = pk.m_sChipID;
            m_sSucc = pk.m_sSucc;
            m_b12V = pk.m_b12V;
            m_b5V = pk.m_b5V;
            m_bI2C = pk.m_bI2C;
            m_bReset = pk.m_bReset;
            m_sFWVer = pk.m_sFWVer;
            m_sMakeDate = pk.m_sMakeDate;
            m_sFWTargetIC = pk.m_sFWTargetIC;
        }

        private void _set_pkkind()
        {
            // IsPacket is set first and cleared only by the default branch. An unknown head
            // therefore leaves the kind unchanged and marks the text as no packet.
            m_bPKData = true;
            switch (m_sHead)
            {
                case "RT": m_PKKind = PKKind.PK_REG_T; return;
                case "RP": m_PKKind = PKKind.PK_REG_P; return;
                case "RO": m_PKKind = PKKind.PK_REG_O; return;
                case "RR": m_PKKind = PKKind.PK_REG_R; return;
                case "RW": m_PKKind = PKKind.PK_REG_W; return;
                case "RC": m_PKKind = PKKind.PK_REG_C; return;
                case "RH": m_PKKind = PKKind.PK_REG_H; return;
                case "RA": m_PKKind = PKKind.PK_REG_A; return;
                case "RI": m_PKKind = PKKind.PK_REG_I; return;

                case "ER": m_PKKind = PKKind.PK_EEP_R; return;
                case "EW": m_PKKind = PKKind.PK_EEP_W; return;

                case "MW": m_PKKind = PKKind.PK_MTP_W; return;
                case "MV": m_PKKind = PKKind.PK_MTP_V; return;
                case "MC": m_PKKind = PKKind.PK_MTP_C; return;

                case "HR": m_PKKind = PKKind.PK_HW_R; return;
                case "HW": m_PKKind = PKKind.PK_HW_W; return;
                case "HF": m_PKKind = PKKind.PK_HW_F; return;

                default: 
                    m_bPKData = false; 
                    return;
            }
        }
        private void _set_pk()
        {
            try
            {
                switch (m_PKKind)
                {
                    case PKKind.PK_REG_T:
                        m_sTouch = m_sData;
                        break;

                    case PKKind.PK_REG_P:
                    case PKKind.PK_REG_O:
                        {
                            // The payload holds a four-character channel code, the code that
                            // CMonitorData.getChannel maps to a slot, followed by a six-character
                            // percent.
                            m_sChStr = m_sData.Substring(0, 4);
                            m_sPercent = m_sData.Substring(4, 6);
                        }
                        break;

                    case PKKind.PK_REG_R:
                    case PKKind.PK_REG_A:
                    case PKKind.PK_EEP_R:
                        {
                            // The first two hex characters give the count; "03AABBCC" gives 3,
                            // success "S" and register data "AABBCC". "FF" parses to 255, so it is
                            // tested as text. Both "FF" and a zero count set the count to -1 and
                            // success to "F".
                            m_iRCnt = Convert.ToInt16(m_sData.Substring(0, 2), 16);
                            if (m_sData.Substring(0, 2) == "FF" || m_iRCnt == 0)
                            {
                                m_iRCnt = -1;
                                m_sSucc = "F";
                            }
                            if (m_iRCnt > 0)
                            {
                                m_sSucc = "S";
                                m_sRegData = m_sData.Substring(2);
                            }
                        }
                        break;
                    case PKKind.PK_REG_W:
                    case PKKind.PK_EEP_W:
                        {
                            // Write replies keep the whole payload as the success text, without
                            // checking it.
                            m_sSucc = m_sData;
                        }
                        break;

                    case PKKind.PK_REG_C:
                    case PKKind.PK_REG_H:
                        {
                            // Chip-ID replies keep the whole payload unchanged.
                            m_sChipID = m_sData;
                        }
                        break;

                    case PKKind.PK_MTP_W:
                    case PKKind.PK_MTP_V:
                    case PKKind.PK_MTP_C:
                        {
                            m_sSucc = m_sData;
                        }
                        break;
                    case PKKind.PK_HW_R:
                        {
                            // Each of the first four payload characters is true only when it is
                            // "E", in the order 12V, 5V, I2C, reset. For example, "EEXE" gives
                            // 12V, 5V and reset true and I2C false.
                            if (m_sData.Substring(0, 1) == "E") m_b12V = true;
                            else m_b12V = false;

                            if (m_sData.Substring(1, 1) == "E") m_b5V = true;
                            else m_b5V = false;

                            if (m_sData.Substring(2, 1) == "E") m_bI2C = true;
                            else m_bI2C = false;

                            if (m_sData.Substring(3, 1) == "E") m_bReset = true;
                            else m_bReset = false;
                        }
                        break;
                    case PKKind.PK_HW_F:
                        {
                            // The firmware payload is split at fixed offsets: five characters of
                            // version, eight of make date, and the remainder as the target IC.
                            m_sFWVer = m_sData.Substring(0, 5);
                            m_sMakeDate = m_sData.Substring(5, 8);
                            m_sFWTargetIC = m_sData.Substring(13);
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // Any parse error, such as bad hex or a payload too short for a substring, is
                // logged together with the payload and clears IsPacket. Fields assigned before the
                // failure keep their values.
                BLib.CLog.ERROUT(string.Format("[CRPacket][_set_pk() : {0}]", m_sData));
                BLib.CLog.ERROUT(e.ToString());
                m_bPKData = false;
            }
        }

        
    }
}
