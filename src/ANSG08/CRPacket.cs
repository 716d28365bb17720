/*
 * Parses one received text frame into typed fields. RecvSet(string) keeps the raw text, takes a
 * two-character head from positions 1–2, maps it to a PKKind in _set_pkkind, slices out the body,
 * then _set_pk fills only the fields that belong to that kind. _set_pkkind must run before
 * _set_pk, because _set_pk switches on the kind it sets. The CRPacket overloads copy every field
 * from another instance, and IsPacket reports whether the frame was recognised and parsed.
 */
using System;
using System.IO.Ports;
using BLib;

namespace LandeNix.ANSG08
{
    class CRPacket
    {
        /// <summary>
        /// True only when the head matched a known kind and _set_pk finished without throwing.
        /// </summary>
        private bool m_bPKData;
        public bool IsPacket { get { return m_bPKData; } }

        private string m_sRecv;
        public string RecvData { get { return m_sRecv; } }

        private PKKind m_PKKind;
        public PKKind Kind { get { return m_PKKind; } }

        private string m_sHead;
        public string Head { get { return m_sHead; } }

        private string m_sData;
        public string Data { get { return m_sData; } }

        private string m_oneRegAddr;
        public string OneRegAddr { get { return m_oneRegAddr; } }

        private string m_oneRegValue;
        public string OneRegValue { get { return m_oneRegValue; } }

        private string m_sTouch;
        public string Touch { get { return m_sTouch; } }

        private string m_sChStr;
        public string Channel { get { return m_sChStr; } }

        private string m_sPercent;
        public string Percent { get { return m_sPercent; } }

        /// <summary>
        /// Holds the parsed register count, or -1 when the device reported failure (count "FF" or
        /// 0).
        /// </summary>
        private int m_iRCnt;
        public int RCount { get { return m_iRCnt; } }

        private string m_sRegData;
        public string RegData { get { return m_sRegData; } }

        private string m_sChipID;
        public string ChipID { get { return m_sChipID; } }

        private string m_sSucc;
        public string Succ { get { return m_sSucc; } }

        private bool m_b12V;
        public bool H12V { get { return m_b12V; } }

        private bool m_b5V;
        public bool H5V { get { return m_b5V; } }

        private bool m_bI2C;
        public bool HI2C { get { return m_bI2C; } }

        private bool m_bReset;
        public bool HReset { get { return m_bReset; } }

        private string m_sFWVer;
        public string FWVersion { get { return m_sFWVer; } }

        private string m_sMakeDate;
        public string FWMakeDate { get { return m_sMakeDate; } }

        private string m_sFWTargetIC;
        public string FWTargetIC { get { return m_sFWTargetIC; } }

        /// <summary>
        /// Each kind except PK_NONE matches one two-letter head in _set_pkkind. PK_NONE is the
        /// first value, so it is also the default for a fresh object.
        /// </summary>
        public enum PKKind { PK_NONE, PK_REG_T, PK_REG_P, PK_REG_O, PK_REG_R, PK_REG_W, PK_REG_C, PK_REG_H, PK_REG_A, PK_REG_I, PK_REG_X, PK_EEP_R, PK_EEP_W, PK_MTP_W, PK_MTP_V, PK_MTP_C, PK_HW_R, PK_HW_W, PK_HW_F }

        /// <summary>
        /// Sets every field to empty or false, except OneRegAddr and OneRegValue, which stay null.
        /// </summary>
        public CRPacket()
        {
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
        /// Does not run the defaults of the parameterless constructor, so string fields the frame's
        /// kind does not fill stay null rather than "".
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
            // Skips the first character and reads the next two as the head. Input shorter than
            // three characters throws here, outside the try in _set_pk, so the exception reaches
            // the caller.
            m_sHead = m_sRecv.Substring(1, 2);
            _set_pkkind();
            // Starts at index 3 and takes Length-4 characters, so the body drops the last
            // character. For a 10-character frame the body is indices 3–8. Input shorter than four
            // characters throws here.
            m_sData = m_sRecv.Substring(3, m_sRecv.Length - 2 - 2);
            _set_pk();
        }

        /// <summary>
        /// Copies every field, including OneRegAddr and OneRegValue, so the copy matches the source
        /// whatever kind it holds.
        /// </summary>
        public virtual void RecvSet(CRPacket pk)
        {
            m_bPKData = pk.m_bPKData;

            m_PKKind = pk.m_PKKind;
            m_sRecv = pk.m_sRecv;
            m_sHead = pk.m_sHead;
            m_sData = pk.m_sData;
            m_oneRegAddr = pk.m_oneRegAddr;
            m_oneRegValue = pk.m_oneRegValue;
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

        /// <summary>
        /// Sets the flag to true first and clears it only in the default case. An unknown head
        /// leaves m_PKKind as it was: PK_NONE for a new object, or the earlier kind if RecvSet is
        /// called again.
        /// </summary>
        private void _set_pkkind()
        {
            m_bPKData = true;

            switch (m_sHead)
            {
                case "RT":
                    m_PKKind = PKKind.PK_REG_T;
                    break;
                case "RP":
                    m_PKKind = PKKind.PK_REG_P;
                    break;
                case "RO":
                    m_PKKind = PKKind.PK_REG_O;
                    break;
                case "RR":
                    m_PKKind = PKKind.PK_REG_R;
                    break;
                case "RW":
                    m_PKKind = PKKind.PK_REG_W;
                    break;
                case "RC":
                    m_PKKind = PKKind.PK_REG_C;
                    break;
                case "RH":
                    m_PKKind = PKKind.PK_REG_H;
                    break;
                case "RA":
                    m_PKKind = PKKind.PK_REG_A;
                    break;
                case "RI":
                    m_PKKind = PKKind.PK_REG_I;
                    break;
                case "RX":
                    m_PKKind = PKKind.PK_REG_X;
                    break;
                case "ER":
                    m_PKKind = PKKind.PK_EEP_R;
                    break;
                case "EW":
                    m_PKKind = PKKind.PK_EEP_W;
                    break;
                case "MW":
                    m_PKKind = PKKind.PK_MTP_W;
                    break;
                case "MV":
                    m_PKKind = PKKind.PK_MTP_V;
                    break;
                case "MC":
                    m_PKKind = PKKind.PK_MTP_C;
                    break;
                case "HR":
                    m_PKKind = PKKind.PK_HW_R;
                    break;
                case "HW":
                    m_PKKind = PKKind.PK_HW_W;
                    break;
                case "HF":
                    m_PKKind = PKKind.PK_HW_F;
                    break;
                default:
                    m_bPKData = false;
                    break;
            }
        }

        /// <summary>
        /// Any exception from slicing or hex parsing is caught and logged, and IsPacket becomes
        /// false. Fields assigned before the exception keep their values.
        /// </summary>
        private void _set_pk()
        {
            try
            {
                // PK_REG_I, PK_HW_W and PK_NONE have no case here, so only Head and Data are set
                // for them.
                switch (m_PKKind)
                {
                    case PKKind.PK_REG_T:
                        m_sTouch = m_sData;
                        break;
                    case PKKind.PK_REG_P:
                    case PKKind.PK_REG_O:
                        // The body must have at least 10 characters: 4 for the channel, then 6 for
                        // the percent.
                        m_sChStr = m_sData.Substring(0, 4);
                        m_sPercent = m_sData.Substring(4, 6);
                        break;
                    case PKKind.PK_REG_R:
                    case PKKind.PK_REG_A:
                    case PKKind.PK_EEP_R:
                        // The first two body characters are read as hex. For example, "03" gives 3
                        // and "FF" gives 255. Non-hex text throws a FormatException, which the
                        // catch below handles.
                        m_iRCnt = System.Convert.ToInt16(m_sData.Substring(0, 2), 16);

                        // Both "FF" and a zero count mark failure and force the count to -1, so
                        // the success branch below is skipped.
                        if (m_sData.Substring(0, 2) == "FF" || m_iRCnt == 0)
                        {
                            m_iRCnt = -1;
                            m_sSucc = "F";
                        }

                        // Only positive counts reach here. RegData is everything after the count
                        // and is not cut to the count's length.
                        if (m_iRCnt > 0)
                        {
                            m_sSucc = "S";
                            m_sRegData = m_sData.Substring(2);
                        }
                        break;

                    case PKKind.PK_REG_X:
                        // Succ is always "S" for this kind. The body holds a 2-character address
                        // followed by a 2-character value.
                        m_sSucc = "S";
                        m_oneRegAddr = m_sData.Substring(0, 2);
                        m_oneRegValue = m_sData.Substring(2, 2);
                        break;

                    case PKKind.PK_REG_W:
                    case PKKind.PK_EEP_W:
                        // The entire body becomes the success text as it stands.
                        m_sSucc = m_sData;
                        break;
                    case PKKind.PK_REG_C:
                    case PKKind.PK_REG_H:
                        // Both kinds store the whole body as the chip ID.
                        m_sChipID = m_sData;
                        break;
                    case PKKind.PK_MTP_W:
                    case PKKind.PK_MTP_V:
                    case PKKind.PK_MTP_C:
                        m_sSucc = m_sData;
                        break;
                    case PKKind.PK_HW_R:
                        // The first four body characters map in order to 12V, 5V, I2C and Reset.
                        // "E" sets the flag to true, and any other character sets it to false.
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
                        // Needs at least 13 body characters: 5 for the version and 8 for the date,
                        // with the rest as the target IC. A body of exactly 13 characters leaves
                        // the target IC empty.
                        m_sFWVer = m_sData.Substring(0, 5);
                        m_sMakeDate = m_sData.Substring(5, 8);
                        m_sFWTargetIC = m_sData.Substring(13);
                        break;
                }
            }
            catch (Exception e)
            {
                // Logs the body that failed, then the full exception text.
                CLog.ERROUT(string.Format("[CRPacket][_set_pk() : {0}]", m_sData));
                CLog.ERROUT(e.ToString());
                m_bPKData = false;
            }
        }
    }
}
