// Stands in for the evaluation board we don't have (its serial cable is a socat pty pair plus ptyshim.c,
// see start.sh). It opens the board end of the pty pair and answers the tool's requests ('@' + head +
// payload + '#'; replies '$' + head + data + '#', uppercase hex) for the IC named on its command line,
// from its own state: relay flags, the IC's register table, a board EEPROM copy, an IC EEPROM copy, the chip
// ID, and while started the RT/RP/RO streams of a simulated touch that moves from channel to channel.
// Usage: mono Board.exe ANSG04|ANSG06|ANSG08 <board end of the pty pair>
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace LandeNix
{
    class CBoard
    {
        #region >>>>> IC data

        /// <summary>
        /// Register addresses of each IC, as its CRegister.C_REG_ADDR lists them.
        /// </summary>
        static readonly Dictionary<string, string> C_REG_ADDR = new Dictionary<string, string>()
        {
            { "ANSG04", "01 05 06 08 09 0A 0B 0C 0D 0E 0F 10 11 12 13 14 15 16 17 18 19 1A 1B 1C 1D 1E 1F 20 21 22 23 24 25 26 27 28 29 2B 2C " +
                        "34 35 36 37 38 39 3A 3B 3C 41 42 43 44 47 48 4A 4B 4C 4F 62 6F 70 71 72 73 74 75 76 77 78 79 7A 7B 7C 7D 7E 58 59 5A" },
            { "ANSG06", "01 05 06 08 09 0A 0B 0C 0D 0E 0F 10 11 12 13 14 15 16 17 18 19 1A 1B 1C 1D 1E 1F 20 21 22 23 24 25 26 27 28 29 2B 2C " +
                        "34 35 36 37 38 39 3A 3B 3C 3D 3E 41 42 43 44 45 47 48 4A 4B 4C 4F 62 6F 70 71 72 73 74 75 76 77 78 79 7A 7B 7C 7D 7E 58 59 5A" },
            { "ANSG08", "01 05 06 08 09 0A 0B 0C 0D 0E 0F 10 11 12 13 14 15 16 17 18 19 1A 1B 1C 1D 1E 1F 20 21 22 23 24 25 26 27 28 29 2B 2C " +
                        "34 35 36 37 38 39 3A 3B 3C 3D 3E 3F 40 41 42 43 44 45 46 47 48 4A 4B 4C 4F 62 6F 70 71 72 73 74 75 76 77 78 79 7A 7B 7C 7D 7E " +
                        "00 58 59 5A 5F 60 61 7F" }
        };

        /// <summary>
        /// Percent channel code of each slot (the main form's list index): CH0.., DM1, DM2. ANSG04 has no DM2 code.
        /// </summary>
        static readonly Dictionary<string, string[]> C_CH_CODE = new Dictionary<string, string[]>()
        {
            { "ANSG04", new string[] { "0400", "0800", "1000", "2000", "0200" } },
            { "ANSG06", new string[] { "0400", "0800", "1000", "2000", "4000", "8000", "0200", "0100" } },
            { "ANSG08", new string[] { "0400", "0800", "1000", "2000", "4000", "8000", "0001", "0002", "0200", "0100" } }
        };

        #endregion IC data


        #region >>>>> State

        private string m_sIC;
        private int m_iChCnt;                   // CH channels: 4, 6 or 8
        private Dictionary<string, string> m_DicReg = new Dictionary<string, string>();
        private string m_sBoardEEP = "";        // board EEPROM copy: address/value pairs
        private string m_sICEEP = "";           // IC EEPROM copy: address/value pairs
        private string m_sHW = "DDDD";          // relay flags 12V, 5V, I2C, Reset
        private string m_sChipID = "48";
        private bool m_bRT, m_bRP, m_bRO;       // streams started
        private FileStream m_fsWrite;
        private object m_Lock = new object();
        private Random m_Rnd = new Random();

        #endregion State


        static void Main(string[] args)
        {
            new CBoard(args[0]).Run(args[1]);
        }

        public CBoard(string ic)
        {
            m_sIC = ic;
            m_iChCnt = Convert.ToInt32(ic.Substring(4));
            Reset();
        }

        /// <summary>
        /// Reads requests from the pty until it closes; the streams run on their own thread.
        /// </summary>
        void Run(string path)
        {
            FileStream fsRead = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            m_fsWrite = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            new Thread(Stream) { IsBackground = true }.Start();

            byte[] buf = new byte[4096];
            string sRecv = "";
            int n, s, e;
            while ((n = fsRead.Read(buf, 0, buf.Length)) > 0)
            {
                sRecv += Encoding.ASCII.GetString(buf, 0, n);
                // Several requests may come in one read, and one request over several.
                while ((s = sRecv.IndexOf('@')) >= 0 && (e = sRecv.IndexOf('#', s)) > 0)
                {
                    string req = sRecv.Substring(s + 1, e - s - 1);
                    sRecv = sRecv.Substring(e + 1);
                    if (req.Length < 2) continue;
                    lock (m_Lock)
                    {
                        string reply = Handle(req.Substring(0, 2), req.Substring(2));
                        if (reply != null) Send(req.Substring(0, 2), reply);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the reply data for one request, or null where the board sends no reply.
        /// </summary>
        string Handle(string head, string d)
        {
            switch (head)
            {
                case "HW": m_sHW = d; return null;
                case "HR": return m_sHW;
                case "RA":
                case "RR": return Read(d.Length > 2 ? d.Substring(2) : "");    // count (not trusted) + addresses
                case "RX": return d.Substring(2, 2).ToUpper() + Value(d.Substring(2, 2).ToUpper());   // "01" + address
                case "RW": SetPairs(Pairs(d)); return "S";
                case "RH": m_sChipID = d; return m_sChipID;
                case "RC": return m_sChipID;
                case "RI": Reset(); return "S";
                case "ER": return (m_sBoardEEP.Length / 4).ToString("X2") + m_sBoardEEP;
                case "EW": m_sBoardEEP = Pairs(d); return "S";
                case "MW": m_sICEEP = Pairs(d); return "S";
                case "MV": return Pairs(d) == m_sICEEP ? "S" : "F";
                case "MC": m_sICEEP = ""; return "S";
                case "HF": return "V1.00" + "20261201" + m_sIC;
                case "RT": m_bRT = (d == "E"); return null;
                case "RP": m_bRP = (d == "E"); return null;
                case "RO": m_bRO = (d == "E"); return null;
            }
            return null;
        }

        #region >>>>> Registers

        /// <summary>
        /// Power-on values: the CRegister defaults ("00"), all channels enabled in 01, the chip's I2C ID in 06 (the
        /// tool shows 06 as the chip ID), a non-zero sense loop in 47; then the IC loads its EEPROM.
        /// </summary>
        void Reset()
        {
            m_DicReg.Clear();
            foreach (string addr in C_REG_ADDR[m_sIC].Split(' '))
                m_DicReg[addr] = "00";
            m_DicReg["01"] = ((1 << m_iChCnt) - 1).ToString("X2");
            m_DicReg["06"] = "48";
            m_DicReg["47"] = "0A";
            SetPairs(m_sICEEP);
        }

        /// <summary>
        /// 5D bit 0 is 0 when the IC loaded its EEPROM (the IC EEPROM copy holds data). Unknown addresses read 00.
        /// </summary>
        string Value(string addr)
        {
            string val;
            if (addr == "5D") return (m_sICEEP == "") ? "01" : "00";
            return m_DicReg.TryGetValue(addr, out val) ? val : "00";
        }

        /// <summary>
        /// Count + address/value pairs for the addresses asked, the count being the pairs sent.
        /// </summary>
        string Read(string addrs)
        {
            string pairs = "";
            for (int i = 0; i + 2 <= addrs.Length; i += 2)
            {
                string addr = addrs.Substring(i, 2).ToUpper();
                pairs += addr + Value(addr);
            }
            return (pairs.Length / 4).ToString("X2") + pairs;
        }

        /// <summary>
        /// The pairs of a count + pairs payload, by length (the count is not trusted).
        /// </summary>
        string Pairs(string d)
        {
            d = (d.Length > 2) ? d.Substring(2).ToUpper() : "";
            return d.Substring(0, d.Length / 4 * 4);
        }

        void SetPairs(string pairs)
        {
            for (int i = 0; i < pairs.Length; i += 4)
                m_DicReg[pairs.Substring(i, 2)] = pairs.Substring(i + 2, 2);
        }

        #endregion Registers


        #region >>>>> Streams

        /// <summary>
        /// Every 50 ms while started: the touch mask (RT), the raw value of each enabled slot (RP) or of the slot
        /// that register 62 CH_SEL picks (RO). The touch moves to the next channel enabled in 01 every 2 s.
        /// </summary>
        void Stream()
        {
            for (long tick = 0; ; tick++)
            {
                Thread.Sleep(50);
                lock (m_Lock)
                {
                    string[] code = C_CH_CODE[m_sIC];
                    int en = Convert.ToInt32(Value("01"), 16);
                    List<int> ch = new List<int>();
                    for (int i = 0; i < m_iChCnt; i++)
                        if (((en >> i) & 1) == 1) ch.Add(i);
                    int touch = (ch.Count > 0) ? ch[(int)(tick / 40 % ch.Count)] : -1;

                    if (m_bRT)
                        Send("RT", ((touch < 0) ? 0 : 1 << touch).ToString("X4"));
                    if (m_bRP)
                    {
                        bool dm2 = (Convert.ToInt32(Value("1A"), 16) & 0x40) != 0;
                        for (int slot = 0; slot < code.Length; slot++)
                            if (ch.Contains(slot) || slot == m_iChCnt || (slot == m_iChCnt + 1 && dm2))
                                Send("RP", code[slot] + Raw(slot == touch));
                    }
                    if (m_bRO)
                    {
                        int sel = (Convert.ToInt32(Value("62"), 16) >> 3) & 0x0F;
                        if (sel < code.Length)
                            Send("RO", code[sel] + Raw(sel == touch));
                    }
                }
            }
        }

        /// <summary>
        /// 24-bit raw value: about 10 % (raw / reg 47 x 0.1) when touched, about 0 otherwise; no "FF" byte, which
        /// the tool's percent filter drops.
        /// </summary>
        string Raw(bool touched)
        {
            int loop = Convert.ToInt32(Value("47"), 16);
            int raw = touched ? loop * (97 + m_Rnd.Next(7)) : m_Rnd.Next(loop + 1);
            if ((raw & 0xFF) == 0xFF) raw--;
            return raw.ToString("X6");
        }

        #endregion Streams

        void Send(string head, string data)
        {
            byte[] b = Encoding.ASCII.GetBytes("$" + head + data + "#");
            m_fsWrite.Write(b, 0, b.Length);
            m_fsWrite.Flush();
        }
    }
}
