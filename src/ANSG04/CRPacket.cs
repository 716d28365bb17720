/*
 * Parses one received frame of the form '@', two-letter head, data, '#' into typed fields. RecvSet
 * stores the frame and cuts out the head, which _set_pkkind maps to a PKKind. It then cuts out the
 * data, which _set_pk splits by kind into channel, percent, count, register, chip ID, hardware
 * flag or firmware fields, exposed through read-only properties. IsPacket ends up true only when
 * the head is known and the split did not throw. The string constructor parses at once, and the
 * CRPacket constructor copies an already parsed packet.
 */
using System;
using BLib;


namespace LandeNix.ANSG04
{
    class CRPacket
    {
        private bool m_bPKData;      //True : 읽어들인 Packet이 Data Packet            
        private string m_sRecv;         //읽어들인 Packet       
        private PKKind m_PKKind;    //읽어들인 Packet의 종류    

        private string m_sHead;      //Packet header
        private string m_sData;      //Packet data
        /// <summary>
        /// Filled only for RT frames, and holds the whole data section unparsed.
        /// </summary>
        private string m_sTouch;

        private string m_sChStr;
        private string m_sPercent;
        private int m_iRCnt;
        private string m_sRegData;
        /// <summary>
        /// Set only by RX frames; the parameterless constructor leaves both null.
        /// </summary>
        private string m_oneRegAddr;
        private string m_oneRegValue;

        private string m_sChipID;
        /// <summary>
        /// For RR, RA, ER and RX replies this is "S" or "F"; for RW, EW and MTP replies it holds
        /// the raw data instead.
        /// </summary>
        private string m_sSucc;

        private bool m_b12V;
        private bool m_b5V;
        private bool m_bI2C;
        private bool m_bReset;

        private string m_sFWVer;
        private string m_sMakeDate;
        private string m_sFWTargetIC;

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
        public string OneRegAddr
        {
            get { return m_oneRegAddr; }
        }
        public string OneRegValue
        {
            get { return m_oneRegValue; }
        }
        /// <summary>
        /// PK_NONE is 0 and the rest count up from PK_REG_T = 1 in declaration order. _set_pkkind
        /// maps each head string to exactly one member and never assigns PK_NONE.
        /// </summary>
        public enum PKKind
        {
            PK_NONE = 0,
            PK_REG_T = 1,
            PK_REG_P,
            PK_REG_O,
            PK_REG_R,
            PK_REG_W,
            PK_REG_C,
            PK_REG_H,
            PK_REG_A,
            PK_REG_I,
            PK_REG_X,
            PK_EEP_R,
            PK_EEP_W,
            PK_MTP_W,
            PK_MTP_V,
            PK_MTP_C,
            PK_HW_R,
            PK_HW_W,
            PK_HW_F
            
        }
        //==============================================================//
        //Name    : CRPacket()
        //Input   : 
        //Output  : 
        //Function: 생성자
        //==============================================================//
        public CRPacket()
        {
            // Every string starts empty rather than null, except the RX address and value.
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
        /// Fields that the frame's kind does not fill keep their default values, so unused strings
        /// are null here rather than empty as in the parameterless constructor.
        /// </summary>
        public CRPacket(string recvdata)
        {
            RecvSet(recvdata);
        }

        /// <summary>
        /// Copies field by field.
        /// </summary>
        public CRPacket(CRPacket pk)
        {
            RecvSet(pk);
        }

        //==============================================================//
        //Name    : SetRecv(string recv)
        //Input   : 읽어들인 Packet
        //Output  : 
        //Function: 읽어들인 Data로 Packet을 세팅
        //==============================================================//
        public virtual void RecvSet(string recvdata)
        {
            // A null string, or one shorter than four characters, throws from these Substring
            // calls, which run outside the try in _set_pk. Neither the leading '@' nor the
            // trailing '#' is checked; the first and last characters are simply dropped.
            m_sRecv = recvdata;                               //읽어들인 Data                
            m_sHead = m_sRecv.Substring(1, 2);          //헤드 데이터
            // Must run after the head is set and before _set_pk, which switches on the kind chosen
            // here.
            _set_pkkind();                          //Data Type
            // Skips '@' and the head (three characters) and drops the last character, so length
            // minus four characters remain. Example: "@RP0400000123#" has length 14, so the data
            // is the 10 characters "0400000123".
            m_sData = m_sRecv.Substring(3, m_sRecv.Length - 2 - 2); // (3, Head부터 #까지 제거)  ;
            // On a newly constructed object an unknown head leaves the kind at PK_NONE, so no case
            // matches and only Head and Data are filled.
            _set_pk();
        }

        /// <summary>
        /// Assigns every field from pk, including IsPacket and the kind, without reparsing. Strings
        /// are immutable and the rest are value types, so the copy does not change when pk is
        /// reparsed.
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
            m_oneRegAddr = pk.m_oneRegAddr;
            m_oneRegValue = pk.m_oneRegValue;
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
                
        //==============================================================//
        //Name    : _set_pkkind()
        //Input   : 
        //Output  : 
        //Function: Packet Type을 세팅
        //==============================================================//
        void _set_pkkind()
        {
            // Assumes the head is known; only the default case clears the flag, and it leaves
            // m_PKKind unchanged.
            m_bPKData = true;

            switch (m_sHead)
            {
                case "RT": //Glove Touch Mode
                    m_PKKind = PKKind.PK_REG_T; //Glove Touch Mode
                    break;

                case "RP": //Per의 1채널
                    m_PKKind = PKKind.PK_REG_P; //Per의 1채널
                    break;

                case "RO": //ON/OFF
                    m_PKKind = PKKind.PK_REG_O; //ON/OFF Sense
                    break;

                case "RR":
                    m_PKKind = PKKind.PK_REG_R; //Reg Data 읽기
                    break;

                case "RW":
                    m_PKKind = PKKind.PK_REG_W; //Reg Data 쓰기
                    break;

                case "RC":
                    m_PKKind = PKKind.PK_REG_C; //Chip ID
                    break;

                case "RH":
                    m_PKKind = PKKind.PK_REG_H; //Chip ID
                    break;

                case "RA":
                    m_PKKind = PKKind.PK_REG_A; //Reg All Read
                    break;

                case "RI":
                    m_PKKind = PKKind.PK_REG_I; //Reg All Write
                    break;

                case "RX":
                    m_PKKind = PKKind.PK_REG_X; //Write Reg Return Packet
                    break;

                case "ER":
                    m_PKKind = PKKind.PK_EEP_R; //EEP Data 읽기
                    break;

                case "EW":
                    m_PKKind = PKKind.PK_EEP_W; //EEP Data 쓰기
                    break;

                case "MW":
                    m_PKKind = PKKind.PK_MTP_W; //MTP Data 쓰기
                    break;

                case "MV":
                    m_PKKind = PKKind.PK_MTP_V; //MTP Data 검증
                    break;

                case "MC":
                    m_PKKind = PKKind.PK_MTP_C; //MTP CheckSum 확인
                    break;

                case "HR":
                    m_PKKind = PKKind.PK_HW_R; //HW Mode 확인
                    break;

                case "HW":
                    m_PKKind = PKKind.PK_HW_W; //HW Mode 쓰기
                    break;

                case "HF":
                    m_PKKind = PKKind.PK_HW_F; //Firmware Ver 확인
                    break;

                // Any other head, lowercase forms included, marks the frame as not a packet,
                // because the switch compares strings exactly.
                default:
                    m_bPKData = false;
                    break;
            }
        }

        //==============================================================//
        //Name    : _set_pk()
        //Input   : 
        //Output  : 
        //Function: Packet에 따른 데이터 분류 함수
        //==============================================================//
        void _set_pk()
        {
            // Each Substring and hex conversion below throws on data that is too short or not hex,
            // and the catch turns that into IsPacket false. Fields assigned before the failing
            // call keep their new values.
            try
            {
                switch (m_PKKind)
                {
                    //Glove Touch Mode
                    case PKKind.PK_REG_T:
                        m_sTouch = m_sData;
                        break;

                    //Per 1채널
                    case PKKind.PK_REG_P:
                    case PKKind.PK_REG_O:
                        // RP and RO share one layout: a 4-character channel code, then a
                        // 6-character percent, so the data must be at least 10 characters long.
                        // Example: "0400000123" gives channel "0400" and percent "000123".
                        m_sChStr = m_sData.Substring(0, 4);
                        m_sPercent = m_sData.Substring(4, 6);
                        break;
                    //Reg Data
                    case PKKind.PK_REG_R:
                    case PKKind.PK_REG_A:
                    case PKKind.PK_EEP_R:
                        {
                            // The first two characters are a hex count from 0 to 255. Example:
                            // data "0312AB34" gives 3, "S" and register data "12AB34"; data
                            // starting "FF" or "00" gives count -1 and "F", and RegData is not
                            // set.
                            m_iRCnt = Convert.ToInt16(m_sData.Substring(0, 2), 16);
                            if ((m_sData.Substring(0, 2) == "FF") || (m_iRCnt == 0))
                            {
                                m_iRCnt = -1;
                                m_sSucc = "F";
                            }
                            else if(m_iRCnt > 0)
                            {
                                m_sSucc = "S";
                                // Everything after the count is kept; its length is not compared
                                // with the count.
                                m_sRegData = m_sData.Substring(2);
                            }
                        }
                        break;
                    //Reg Data
                    case PKKind.PK_REG_X:
                        // RX is marked success without any check. Its data must hold a
                        // two-character address followed by a two-character value; for example,
                        // "1A05" gives address "1A" and value "05".
                        m_sSucc = "S";
                        m_oneRegAddr = m_sData.Substring(0, 2);
                        m_oneRegValue = m_sData.Substring(2, 2);
                        break;

                    case PKKind.PK_REG_W:
                    case PKKind.PK_EEP_W:
                        m_sSucc = m_sData;
                        break;                    

                    //Chip ID 읽기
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
                        {
                            // Needs at least four characters: character 0 sets H12V, 1 sets H5V, 2
                            // sets HI2C and 3 sets HReset, each true only for "E". Example: "EEDE"
                            // gives true, true, false, true.
                            if (m_sData.Substring(0, 1) == "E")
                                m_b12V = true;
                            else
                                m_b12V = false;

                            if (m_sData.Substring(1, 1) == "E")
                                m_b5V = true;
                            else
                                m_b5V = false;

                            if (m_sData.Substring(2, 1) == "E")
                                m_bI2C = true;
                            else
                                m_bI2C = false;

                            if (m_sData.Substring(3, 1) == "E")
                                m_bReset = true;
                            else
                                m_bReset = false;
                        }
                        break;

                    case PKKind.PK_HW_F:
                        {
                            // Fixed layout of a 5-character version, an 8-character make date,
                            // then the rest as target IC, so the data needs at least 13
                            // characters. Example: 16 characters give a 3-character target.
                            m_sFWVer = m_sData.Substring(0, 5);
                            m_sMakeDate = m_sData.Substring(5, 8);
                            m_sFWTargetIC = m_sData.Substring(13);
                        }
                        break;

                }
            }
            catch (Exception e)
            {
                // Logs the data section and the exception text, then clears IsPacket. The
                // exception is not rethrown, so callers must check IsPacket.
                CLog.ERROUT(string.Format("[CRPacket][_set_pk() : {0}]", m_sData));
                CLog.ERROUT(e.ToString());
                m_bPKData = false;
            }
            
        }
    }
}
