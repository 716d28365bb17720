/*
 * Parses one received frame, made of '$', a two-character head, data and '#', into typed fields.
 * The string constructor stores the raw text and head, picks a PKKind and sets IsPacket from the
 * head. It then cuts out the data and fills only the fields that belong to that kind. Other string
 * fields stay null rather than empty, unlike with the parameterless constructor. Errors while
 * parsing the data are caught and logged, and they clear IsPacket while Kind keeps the value taken
 * from the head. The copy constructor and RecvSet(CRPacket) take every field from another packet.
 */
using System;
using System.Windows.Forms;

namespace LandeNix.ANSG06
{
    class CRPacket
    {
        /// <summary>
        /// True when the head is known and the data parsed without an exception.
        /// </summary>
        private bool m_bPKData;

        /// <summary>
        /// Full frame text as passed to RecvSet, delimiters included.
        /// </summary>
        private string m_sRecv;
        private PKKind m_PKKind;
        private string m_sHead;
        private string m_sData;

        // -T
        private string m_sTouch;
        // -P, -O
        private string m_sChStr;
        /// <summary>
        /// Six characters taken right after the four-character channel code.
        /// </summary>
        private string m_sPercent;
        // -R, -A, & EEP read
        private int m_iRCnt;
        /// <summary>
        /// Register bytes as hex text after the two-character count; set only when that count is
        /// positive.
        /// </summary>
        private string m_sRegData;
        // -C, -H
        private string m_sChipID;
        // WWrite -> return value
        // MTP
        private string m_sSucc;
        // Hardware
        private bool m_b12V;
        private bool m_b5V;
        private bool m_bI2C;
        private bool m_bReset;
        // Firmware Ver.
        private string    m_sFWVer;
        private string    m_sMakeDate;
        /// <summary>
        /// Everything after the first 13 data characters of a firmware reply.
        /// </summary>
        private string    m_sFWTargetIC;



        public bool IsPacket    { get { return m_bPKData; } }
        public string RecvData  { get { return m_sRecv; } }
        public PKKind Kind      { get { return m_PKKind; } }
        public string Head { get { return m_sHead; } }
        public string Data { get { return m_sData; } }
        public string Channel { get { return m_sChStr; } }
        public string Percent { get { return m_sPercent; } }
        public int RCount { get { return m_iRCnt; } }
        public string RegData { get { return m_sRegData; } }
        public string ChipID { get { return m_sChipID; } }
        public string Succ { get { return m_sSucc; } }

        public bool H12V { get { return m_b12V; } }
        public bool H5V { get { return m_b5V; } }
        public bool HI2C { get { return m_bI2C; } }
        public bool HReset { get { return m_bReset; } }
        public string Touch { get { return m_sTouch; } }

        public string FWVersion { get { return m_sFWVer; } }
        public string FWMakeDate { get { return m_sMakeDate; } }
        public string FWTargetIC { get { return m_sFWTargetIC; } }

        /// <summary>
        /// PK_NONE is the first member and so the default value; it stays set on a new object whose
        /// head is unknown.
        /// </summary>
        public enum PKKind
        {
            PK_NONE,
            // Reg Read
            PK_REG_T,
            PK_REG_P,
            PK_REG_O,
            PK_REG_R,
            // Reg Write
            PK_REG_W,
            // Reg Chip ID
            PK_REG_C,
            PK_REG_H,
            PK_REG_A,
            // Reg IC Reset
            PK_REG_I,
            // EEPROM
            PK_EEP_R,
            PK_EEP_W,
            PK_MTP_W,
            PK_MTP_V,
            PK_MTP_C,
            // Hardware
            PK_HW_R,
            PK_HW_W,
            // Firmware
            PK_HW_F,
        }



        /// <summary>
        /// Builds an invalid packet with IsPacket false, Kind PK_NONE and every string empty.
        /// </summary>
        public CRPacket()
        {
            // default Set                                                          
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
        /// Parses recvdata at once, so the new object is ready to read.
        /// </summary>
        public CRPacket(string recvdata)
        {
            RecvSet(recvdata);
        }
        public CRPacket(CRPacket pk)
        {
            RecvSet(pk);
        }


        /// <summary>
        /// recvdata must have at least four characters because the data length is Length minus
        /// four; a shorter string throws from Substring here, outside the try in _set_pk. Example:
        /// "$RP0400000050#" has length 14, so the head is "RP" and the data is the 10 characters
        /// from index 3, "0400000050".
        /// </summary>
        public virtual void RecvSet(string recvdata)
        {
            // recvdata => $PPdd#
            m_sRecv = recvdata;

            // PP
            m_sHead = m_sRecv.Substring(1, 2);
            _set_pkkind();

            // dd
            m_sData = m_sRecv.Substring(3, m_sRecv.Length - 2 - 2);
            // Must run after _set_pkkind because it switches on m_PKKind.
            _set_pk();
        }

        public virtual void RecvSet(CRPacket pk)
        {
            // Copies all nineteen fields one by one; the strings it shares with pk are immutable.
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
            // Heads are matched exactly and case-sensitively. Each known head sets IsPacket true;
            // any other head clears it and leaves Kind as it was, which is PK_NONE on a new
            // object.
            switch (m_sHead)
            {                                                                 
                case "RT":
                    m_bPKData = true;
                    m_PKKind = PKKind.PK_REG_T;
                    break;
                case "RP":
                    m_bPKData = true;                           
                    m_PKKind = PKKind.PK_REG_P;
                    break;
                case "RO":                                  
                    m_bPKData = true;
                    m_PKKind = PKKind.PK_REG_O;
                    break;
                case "RR":
                    m_bPKData = true;
                    m_PKKind = PKKind.PK_REG_R;
                    break;
                case "RW":
                    m_bPKData = true;
                    m_PKKind = PKKind.PK_REG_W;
                    break;
                case "RC":
                    m_bPKData = true;
                    m_PKKind = PKKind.PK_REG_C;
                    break;
                case "RH":
                    m_bPKData = true;
                    m_PKKind = PKKind.PK_REG_H;
                    break;
                case "RA":
                    m_bPKData = true;
                    m_PKKind = PKKind.PK_REG_A;
                    break;
                case "RI":
                    m_bPKData = true;
                    m_PKKind = PKKind.PK_REG_I;
                    break;
                    
                case "ER":
                    m_bPKData = true;
                    m_PKKind = PKKind.PK_EEP_R;
                    break;
                case "EW":
                    m_bPKData = true;
                    m_PKKind = PKKind.PK_EEP_W;
                    break;

                case "MW":
                    m_bPKData = true;
                    m_PKKind = PKKind.PK_MTP_W;
                    break;
                case "MV":
                    m_bPKData = true;
                    m_PKKind = PKKind.PK_MTP_V;
                    break;
                case "MC":
                    m_bPKData = true;
                    m_PKKind = PKKind.PK_MTP_C;
                    break;

                case "HR":
                    m_bPKData = true;
                    m_PKKind = PKKind.PK_HW_R;
                    break;
                case "HW":
                    m_bPKData = true;
                    m_PKKind = PKKind.PK_HW_W;
                    break;
                case "HF":
                    m_bPKData = true;
                    m_PKKind = PKKind.PK_HW_F;
                    break;
            
                default:
                    m_bPKData = false;
                    break;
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
                        // Example with data "0400000050": channel "0400", percent "000050". Data
                        // shorter than ten characters throws and is caught below.
                        m_sChStr = m_sData.Substring(0, 4);
                        m_sPercent = m_sData.Substring(4, 6);
                        break;

                    case PKKind.PK_REG_R:
                    case PKKind.PK_REG_A:
                    case PKKind.PK_EEP_R:
                        // The count is the first two data characters read as hex, for example
                        // "03AABBCC" gives 3.
                        m_iRCnt = Convert.ToInt16(m_sData.Substring(0, 2), 16);
                        // for case fail                                       
                        if (m_sData.Substring(0, 2) == "FF" || m_iRCnt == 0)
                        {
                            // "FF" is tested as text because it parses to 255 and would otherwise
                            // pass the positive check. A count of 0 also ends here with RCount -1
                            // and no RegData.
                            m_iRCnt = -1;
                            m_sSucc = "F";
                        }
                        if (m_iRCnt > 0)
                        {
                            m_sSucc = "S";
                            // For "03AABBCC" this leaves Succ "S" and RegData "AABBCC".
                            m_sRegData = m_sData.Substring(2);
                        }
                        break;

                    case PKKind.PK_REG_W:
                    case PKKind.PK_EEP_W: // same process
                        // Write replies keep the whole data text as their result.
                        m_sSucc = m_sData;
                        break;

                    case PKKind.PK_REG_C:
                    case PKKind.PK_REG_H:
                        m_sChipID = m_sData;
                        break;

                    case PKKind.PK_MTP_W:
                    case PKKind.PK_MTP_V:
                    case PKKind.PK_MTP_C:
                        m_sSucc = m_sData;
                        break;

                    case PKKind.PK_HW_R:
                        // Each of the first four data characters is one flag, true only for an
                        // uppercase "E"; data with fewer than four characters throws and is
                        // caught.
                        if (m_sData.Substring(0, 1) == "E") { m_b12V = true; }
                        else { m_b12V = false; }

                        if (m_sData.Substring(1, 1) == "E") { m_b5V = true; }
                        else { m_b5V = false; }

                        if (m_sData.Substring(2, 1) == "E") { m_bI2C = true; }
                        else { m_bI2C = false; }

                        if (m_sData.Substring(3, 1) == "E") { m_bReset = true; }
                        else { m_bReset = false; }
                        break;

                    case PKKind.PK_HW_F:
                        // 0.1.0Sep  7 20161717C
                        m_sFWVer = m_sData.Substring(0, 5);
                        m_sMakeDate = m_sData.Substring(5, 8);
                        m_sFWTargetIC = m_sData.Substring(13);
                        break;
                }
            }
            catch (Exception e)
            {
                BLib.CLog.ERROUT(string.Format("[CRPacket][_set_pk() : {0}]", m_sData));
                BLib.CLog.ERROUT(e.ToString());
                // A failure only clears IsPacket: Kind is not reset, and fields set before the
                // exception keep their values.
                m_bPKData = false;
            }

        }

    }
}
