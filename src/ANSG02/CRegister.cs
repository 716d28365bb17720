/*
 * Keeps a table of 76 device registers keyed by two-character hex address, each built in the
 * constructor with the value "00", two flags and eight bit names, and turns that table into hex
 * text for exchange with the device. Read replies come in through setVals as four-character
 * address/value records, single edits go through setVal, and getData hands out the stored entries.
 * getReadStr, getWriteStr and getWriteStr_ICEEPRom walk C_REG_ADDR in order and emit a two-digit
 * hex count followed by addresses or address/value pairs. Which entries are counted and emitted
 * depends on static login and debug flags read at each call, and all three builders overwrite the
 * shared m_sData field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLib;

namespace LandeNix.ANSG02
{
    /// <summary>
    /// Entries are created only in the constructor, so each address in C_REG_ADDR must already be a
    /// dictionary key before any builder or lookup runs.
    /// </summary>
    class CRegister
    {
        /// <summary>
        /// Size of C_REG_ADDR and of the dictionary; the three builders loop i from 0 up to this
        /// value, so the address array must hold at least this many entries. 76 is formatted as hex
        /// "4C".
        /// </summary>
        public const int C_REG_CNT = 76;

        /// <summary>
        /// Subtracted when entries flagged as debug are left out; it matches the three entries (58,
        /// 59, 5A) built with true as their fourth constructor argument. 76 - 3 = 73 is sent as
        /// "49".
        /// </summary>
        public const int C_REG_CNT_DEBUG = 3;
        /// <summary>
        /// Subtracted for logins other than admin; it matches the four entries (4A, 58, 59, 5A)
        /// built with false as their third constructor argument. 76 - 4 = 72 is sent as "48".
        /// </summary>
        public const int C_REG_CNT_COM_DISABLE = 4;
        /// <summary>
        /// Cached result of chkRegCount, valid only for the login and debug flags that were in
        /// force at the last refresh.
        /// </summary>
        private int m_iRegCount = 0;
        public int RegisterCnt
        {
            get
            {
                // Recomputed on every read, so the count follows login or debug changes made after
                // construction.
                chkRegCount();
                return m_iRegCount;
            }
        }
        /// <summary>
        /// The order of this array is the order of records in every built string; 58, 59 and 5A
        /// come last, so leaving them out trims the tail rather than leaving gaps.
        /// </summary>
        public  static string[] C_REG_ADDR = 
        {
        	"01", "05", "06", "08",
        	"09", "0A", "0B", "0C",
        	"0D", "0E", "0F", "10",
        	"11","12","13","14",
        	"15", "16", "17", "18",
        	"19", "1A", "1B", "1C",
        	"1D", "1E", "1F", "20",
        	"21", "22", "23", "24",
        	"25", "26", "27", "28",
        	"29", "2B", "2C","34",
			"35", "36", "37", "38",
			"3C", "3D","41", "42",
			"44", "45","47", "48",
			"4A", "4B","4C", "4F",
			"62", "6F","70", "71",
			"72", "73","74", "75",
			"76", "77","78", "79",
			"7A", "7B","7C", "7D",
			"7E", "58","59", "5A"
        };
        /// <summary>
        /// Keys are uppercase two-character hex and the default comparer is case-sensitive, so
        /// looking up "0a" instead of "0A" throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, CRegData> m_DicRegVal = new Dictionary<string, CRegData>();
        /// <summary>
        /// Scratch string that each builder resets and appends to; it only ever holds the most
        /// recently built result.
        /// </summary>
        private string m_sData = "";
        /// <summary>
        /// Each CRegData takes an address, the initial value "00", two flags and eight bit names;
        /// the _7 to _0 suffixes show the names running from the most significant bit at index 0
        /// down to bit 0 at index 7.
        /// </summary>
        public CRegister()
        {
            // Only indices 3 and 4 carry names; the BitEnable override further down turns off the
            // other six positions.
            m_DicRegVal["01"] = new CRegData("01", "00", true, false, new string[] { "", "", "", "CH1_EN", "CH0_EN", "", "", "" });
              
            m_DicRegVal["05"] = new CRegData("05", "00", true, false, new string[] { "DC_DIFF", "SEN_TUNE_EN", "tCLOCK_SEL", "tCLOCK_OUT_EN",
                                                    "MICOM_SLEEP", "MFM_2ND_OPT_1", "MFM_2ND_OPT_0", "TRI_SAW_SEL" });
            
            m_DicRegVal["06"] = new CRegData("06", "00", true, false, new string[] { "I2C_ID_6", "I2C_ID_5",
                                                    "I2C_ID_4","I2C_ID_3", "I2C_ID_2", "I2C_ID_1",
                                                    "I2C_ID_0","WR_BIT" });

            // Each MFM register packs two four-bit fields: the higher-numbered pair in indices 0-3
            // and the lower pair in 4-7. Registers 09 to 0D repeat this layout for later pairs.
            m_DicRegVal["08"] = new CRegData("08", "00", true, false, new string[] { "MFM_03_04_3", "MFM_03_04_2", "MFM_03_04_1","MFM_03_04_0", "MFM_01_02_3", "MFM_01_02_2",
                                                    "MFM_01_02_1", "MFM_01_02_0" });
            
            m_DicRegVal["09"] = new CRegData("09", "00", true, false, new string[] { "MFM_07_08_3", "MFM_07_08_2", "MFM_07_08_1", "MFM_07_08_0", "MFM_05_06_3", "MFM_05_06_2", 
                                                    "MFM_05_06_1", "MFM_05_06_0" });
            
            m_DicRegVal["0A"] = new CRegData("0A", "00", true, false, new string[] { "MFM_11_12_3", "MFM_11_12_2", "MFM_11_12_1", "MFM_11_12_0", "MFM_09_10_3", "MFM_09_10_2",
                                                    "MFM_09_10_1", "MFM_09_10_0" });
            
            m_DicRegVal["0B"] = new CRegData("0B", "00", true, false, new string[] { "MFM_15_16_3", "MFM_15_16_2", "MFM_15_16_1", "MFM_15_16_0", "MFM_13_14_3", "MFM_13_14_2", 
                                                    "MFM_13_14_1", "MFM_13_14_0" });
            
            m_DicRegVal["0C"] = new CRegData("0C", "00", true, false, new string[] { "MFM_19_20_3", "MFM_19_20_2", "MFM_19_20_1", "MFM_19_20_0", "MFM_17_18_3", "MFM_17_18_2",
                                                    "MFM_17_18_1", "MFM_17_18_0" });
            
            m_DicRegVal["0D"] = new CRegData("0D", "00", true, false, new string[] { "MFM_23_24_3", "MFM_23_24_2", "MFM_23_24_1", "MFM_23_24_0", "MFM_21_22_3", "MFM_21_22_2", 
                                                    "MFM_21_22_1", "MFM_21_22_0" });
            
            // Two fields share this byte: FDUTY in indices 0-3 and MFM_25_26 in 4-7. With index 0
            // as the top bit, a value of "A3" gives FDUTY 0xA and MFM_25_26 0x3.
            m_DicRegVal["0E"] = new CRegData("0E", "00", true, false, new string[] { "FDUTY_3", "FDUTY_2", "FDUTY_1", "FDUTY_0", "MFM_25_26_3", "MFM_25_26_2", "MFM_25_26_1", "MFM_25_26_0" });
            
            m_DicRegVal["0F"] = new CRegData("0F", "00", true, false, new string[] { "LERR_PER_7", "LERR_PER_6", "LERR_PER_5", "LERR_PER_4", "LERR_PER_3", "LERR_PER_2", 
                                                    "LERR_PER_1", "LERR_PER_0" });

            m_DicRegVal["10"] = new CRegData("10", "00", true, false, new string[] { "CUT_PER_7", "CUT_PER_6", "CUT_PER_5", "CUT_PER_4", "CUT_PER_3", "CUT_PER_2", 
                                                    "CUT_PER_1", "CUT_PER_0" });

            m_DicRegVal["11"] = new CRegData("11", "00", true, false, new string[] { "HERR_PER_7", "HERR_PER_6", "HERR_PER_5", "HERR_PER_4", "HERR_PER_3", "HERR_PER_2", 
                                                    "HERR_PER_1", "HERR_PER_0" });

            m_DicRegVal["12"] = new CRegData("12", "00", true, false, new string[] { "HERR_CNT_3", "HERR_CNT_2", "HERR_CNT_1", "HERR_CNT_0","LERR_CNT_3", "LERR_CNT_2", "LERR_CNT_1", "LERR_CNT_0" });

            m_DicRegVal["13"] = new CRegData("13", "00", true, false, new string[] { "LOW_FILTER_3", "LOW_FILTER_2", "LOW_FILTER_1", "LOW_FILTER_0","TOUCH_CNT_3","TOUCH_CNT_2","TOUCH_CNT_1","TOUCH_CNT_0" });

            m_DicRegVal["14"] = new CRegData("14", "00", true, false, new string[] { "CUT_CNT_3", "CUT_CNT_2", "CUT_CNT_1", "CUT_CNT_0", "CUT_CH_CNT_3", "CUT_CH_CNT_2",
                                                    "CUT_CH_CNT_1", "CUT_CH_CNT_0" });

            m_DicRegVal["15"] = new CRegData("15", "00", true, false, new string[] { "MFM_UP_CNT_3", "MFM_UP_CNT_2", "MFM_UP_CNT_1", "MFM_UP_CNT_0","MFM_UP_CH_CNT_3", "MFM_UP_CH_CNT_2",
                                                    "MFM_UP_CH_CNT_1", "MFM_UP_CH_CNT_0" });

            m_DicRegVal["16"] = new CRegData("16", "00", true, false, new string[] { "UP_HOLD_CNT_7", "UP_HOLD_CNT_6", "UP_HOLD_CNT_5", "UP_HOLD_CNT_4", "UP_HOLD_CNT_3", "UP_HOLD_CNT_2",
                                                    "UP_HOLD_CNT_1", "UP_HOLD_CNT_0" });
            
            m_DicRegVal["17"] = new CRegData("17", "00", true, false, new string[] { "DOWN_CNT_3", "DOWN_CNT_2", "DOWN_CNT_1", "DOWN_CNT_0","DOWN_CH_CNT_3", "DOWN_CH_CNT_2",
                                                    "DOWN_CH_CNT_1", "DOWN_CH_CNT_0" });

            m_DicRegVal["18"] = new CRegData("18", "00", true, false, new string[] { "CS_FILTER_3", "CS_FILTER_2", "CS_FILTER_1", "CS_FILTER_0","CS_TOUCH_CNT_3", "CS_TOUCH_CNT_2",
                                                    "CS_TOUCH_CNT_1", "CS_TOUCH_CNT_0" });

            m_DicRegVal["19"] = new CRegData("19", "00", true, false, new string[] { "D2_DC_DIFF", "D2_TCAL_HOLD", "RF_EXP_TIME_FAST", "CS_FILTER_EN","CUT_CAL_HTIME_3",
                                                    "CUT_CAL_HTIME_2","CUT_CAL_HTIME_1", "CUT_CAL_HTIME_0" });

            m_DicRegVal["1A"] = new CRegData("1A", "00", true, false, new string[] { "D2_COMP_OPT", "DUMMY2_EN", "MAX_PER_EN",
                                                    "INIT_BF_CAL_DIS", "INI_BF_CAL_SPD_3", "INI_BF_CAL_SPD_2",
                                                    "INI_BF_CAL_SPD_1", "INI_BF_CAL_SPD_0" });

            m_DicRegVal["1B"] = new CRegData("1B", "00", true, false, new string[] { "MAX_PERCENT_7", "MAX_PERCENT_6", "MAX_PERCENT_5", "MAX_PERCENT_4","MAX_PERCENT_3","MAX_PERCENT_2", 
                                                    "MAX_PERCENT_1", "MAX_PERCENT_0" });

            m_DicRegVal["1C"] = new CRegData("1C", "00", true, false, new string[] { "D2_ERR_DISPLAY", "D2_CURR_CTRL_4", 
                                                    "D2_CURR_CTRL_3", "D2_CURR_CTRL_2", "D2_CURR_CTRL_1", "D2_CURR_CTRL_0", 
                                                    "D2_CAP_CTRL_1", "D2_CAP_CTRL_0" });

            m_DicRegVal["1D"] = new CRegData("1D", "00", true, false, new string[] { "", "", "", "D2_CH1_SEL", "D2_CH0_SEL", "", "", "" });

            m_DicRegVal["1E"] = new CRegData("1E", "00", true, false, new string[] { "D2_PERCENT_7", "D2_PERCENT_6", "D2_PERCENT_5", "D2_PERCENT_4","D2_PERCENT_3","D2_PERCENT_2",
                                                    "D2_PERCENT_1", "D2_PERCENT_0" });

            m_DicRegVal["1F"] = new CRegData("1F", "00", true, false, new string[] { "D2_CAL_HTIME_3", "D2_CAL_HTIME_2", "D2_CAL_HTIME_1", "D2_CAL_HTIME_0","D2_MFM_CNT_OPT3",
                                                    "D2_MFM_CNT_OPT2","D2_MFM_CNT_OPT1", "D2_MFM_CNT_OPT0" });

            m_DicRegVal["20"] = new CRegData("20", "00", true, false, new string[] { "D2_EXP_TIME_FAST", "D2_EXP_TIME_6", "D2_EXP_TIME_5", "D2_EXP_TIME_4","D2_EXP_TIME_3",
                                                    "D2_EXP_TIME_2", "D2_EXP_TIME_1", "D2_EXP_TIME_0" });

            m_DicRegVal["21"] = new CRegData("21", "00", true, false, new string[] { "DUMMY_FDUTY_3", "DUMMY_FDUTY_2", "DUMMY_FDUTY_1", "DUMMY_FDUTY_0","SENSE_FDUTY_3","SENSE_FDUTY_2",
                                                    "SENSE_FDUTY_1", "SENSE_FDUTY_0" });

            // Indices 0-1 hold bits 9 and 8 of SCALE_LLEVEL, whose low byte is register 26. Index
            // 2 is unnamed, and its override disables only that position.
            m_DicRegVal["22"] = new CRegData("22", "00", true, false, new string[] { "SCALE_LLEVEL_9", "SCALE_LLEVEL_8", "", "SCALE_LMFM_SEL12","SCALE_LMFM_SEL11","SCALE_LMFM_SEL10",
                                                    "SCALE_LMFM_SEL9", "SCALE_LMFM_SEL8" });

            m_DicRegVal["23"] = new CRegData("23", "00", true, false, new string[] { "SCALE_LMFM_SEL7", "SCALE_LMFM_SEL6", "SCALE_LMFM_SEL5", "SCALE_LMFM_SEL4","SCALE_LMFM_SEL3",
                                                    "SCALE_LMFM_SEL2", "SCALE_LMFM_SEL1", "SCALE_LMFM_SEL0" });

            // Same split as register 22: indices 0-1 hold the top two bits of SCALE_HLEVEL, whose
            // low byte is register 27.
            m_DicRegVal["24"] = new CRegData("24", "00", true, false, new string[] { "SCALE_HLEVEL_9", "SCALE_HLEVEL_8", "", "SCALE_HMFM_SEL12","SCALE_HMFM_SEL11","SCALE_HMFM_SEL10",
                                                    "SCALE_HMFM_SEL9", "SCALE_HMFM_SEL8" });

            m_DicRegVal["25"] = new CRegData("25", "00", true, false, new string[] { "SCALE_HMFM_SEL7", "SCALE_HMFM_SEL6", "SCALE_HMFM_SEL5", "SCALE_HMFM_SEL4","SCALE_HMFM_SEL3",
                                                    "SCALE_HMFM_SEL2", "SCALE_HMFM_SEL1", "SCALE_HMFM_SEL0" });

            m_DicRegVal["26"] = new CRegData("26", "00", true, false, new string[] { "SCALE_LLEVEL_7", "SCALE_LLEVEL_6", "SCALE_LLEVEL_5", "SCALE_LLEVEL_4","SCALE_LLEVEL_3","SCALE_LLEVEL_2",
                                                    "SCALE_LLEVEL_1", "SCALE_LLEVEL_0" });

            m_DicRegVal["27"] = new CRegData("27", "00", true, false, new string[] { "SCALE_HLEVEL_7", "SCALE_HLEVEL_6", "SCALE_HLEVEL_5", "SCALE_HLEVEL_4","SCALE_HLEVEL_3","SCALE_HLEVEL_2",
                                                    "SCALE_HLEVEL_1", "SCALE_HLEVEL_0" });

            m_DicRegVal["28"] = new CRegData("28", "00", true, false, new string[] { "SCALED_LSENS_7", "SCALED_LSENS_6", "SCALED_LSENS_5", "SCALED_LSENS_4","SCALED_LSENS_3","SCALED_LSENS_2",
                                                    "SCALED_LSENS_1", "SCALED_LSENS_0" });

            m_DicRegVal["29"] = new CRegData("29", "00", true, false, new string[] { "SCALED_HSENS_7", "SCALED_HSENS_6", "SCALED_HSENS_5", "SCALED_HSENS_4","SCALED_HSENS_3","SCALED_HSENS_2",
                                                    "SCALED_HSENS_1", "SCALED_HSENS_0" });

            m_DicRegVal["2B"] = new CRegData("2B", "00", true, false, new string[] { "", "", "", "SCALE_LEN_CH2", "SCALE_LEN_CH1", "", "", "" });

            m_DicRegVal["2C"] = new CRegData("2C", "00", true, false, new string[] { "", "", "", "SCALE_HEN_CH2", "SCALE_HEN_CH1", "", "", "" });

            m_DicRegVal["34"] = new CRegData("34", "00", true, false, new string[] { "INIT_CAL_OPT_2", "INIT_CAL_OPT_1", "INIT_CAL_OPT_0", "STS_CLR_EN","CLK_SEL_1",
                                                    "CLK_SEL_0","RB_SEL_1", "RB_SEL_0" });

            m_DicRegVal["35"] = new CRegData("35", "00", true, false, new string[] { "SEN_FAST_OPT", "RF_EXP_TIME_6", "RF_EXP_TIME_5", "RF_EXP_TIME_4","RF_EXP_TIME_3",
                                                    "RF_EXP_TIME_2", "RF_EXP_TIME_1", "RF_EXP_TIME_0" });

            m_DicRegVal["36"] = new CRegData("36", "00", true, false, new string[] { "RESP_OFF_CTRL_2", "RESP_OFF_CTRL_1", "RESP_OFF_CTRL_0", "RESP_CTRL_2","RESP_CTRL_1",
                                                    "RESP_CTRL_0","BF_MODE", "SOFT_RST" });

            m_DicRegVal["37"] = new CRegData("37", "00", true, false, new string[] { "", "", "", "CAL_PRE_SCALER_4", "CAL_PRE_SCALER_3", "CAL_PRE_SCALER_2", "CAL_PRE_SCALER_1",
                                                    "CAL_PRE_SCALER_0" });

            m_DicRegVal["38"] = new CRegData("38", "00", true, false, new string[] { "IMP_SEL", "SIN_MULTI_MODE", "CAL_HOLD_TIME_3", "CAL_HOLD_TIME_2","CAL_HOLD_TIME_1",
                                                    "CAL_HOLD_TIME_0","","CLK_OFF" });

            m_DicRegVal["3C"] = new CRegData("39", "00", true, false, new string[] { "SENS01_7", "SENS01_6", "SENS01_5", "SENS01_4","SENS01_3",
                                                    "SENS01_2","SENS01_1", "SENS01_0" });

            m_DicRegVal["3D"] =  new CRegData("3A", "00", true, false, new string[] { "SENS02_7", "SENS02_6", "SENS02_5", "SENS02_4","SENS02_3",
                                                    "SENS02_2","SENS02_1", "SENS02_0" });

            m_DicRegVal["41"] = new CRegData("41", "00", true, false, new string[] { "RND_BF_UP_1", "RND_BF_UP_0", "RND_BF_DOWN_1", "RND_BF_DOWN_0","SEN_BF_UP_1",
                                                    "SEN_BF_UP_0","SEN_BF_DOWN_1", "SEN_BF_DOWN_0" });

            m_DicRegVal["42"] = new CRegData("42", "00", true, false, new string[] { "RND_BS_UP_1", "RND_BS_UP_0", "RND_BS_DOWN_1", "RND_BS_DOWN_0", "SEN_BS_UP_1",
                                                    "SEN_BS_UP_0", "SEN_BS_DOWN_1", "SEN_BS_DOWN_0" });

            m_DicRegVal["44"] = new CRegData("44", "00", true, false, new string[] { "PWN_OUT1_3", "PWN_OUT1_2", "PWN_OUT1_1", "PWN_OUT1_0","","","","" });

            m_DicRegVal["45"] = new CRegData("45", "00", true, false, new string[] { "", "", "", "", "PWN_OUT2_3", "PWN_OUT2_2",
                                                    "PWN_OUT2_1", "PWN_OUT2_0" });

            m_DicRegVal["47"] = new CRegData("47", "00", true, false, new string[] { "SENS_LOOP_7", "SENS_LOOP_6", "SENS_LOOP_5", "SENS_LOOP_4","SENS_LOOP_3",
                                                    "SENS_LOOP_2","SENS_LOOP_1", "SENS_LOOP_0" });

            // Index 0 holds a sign bit and indices 1-7 hold a seven-bit magnitude.
            m_DicRegVal["48"] = new CRegData("48", "00", true, false, new string[] { "TUNE_SIGN", "TUNED_SENS_6", "TUNED_SENS_5", "TUNED_SENS_4","TUNED_SENS_3",
                                                    "TUNED_SENS_2","TUNED_SENS_1", "TUNED_SENS_0" });

            // Unlike its neighbours, this entry passes false as its third constructor argument, so
            // it is one of the four counted by C_REG_CNT_COM_DISABLE.
            m_DicRegVal["4A"] = new CRegData("4A", "00", false, false, new string[] { "", "", "", "","LDO_CAP_CTRL3","LDO_CAP_CTRL2","LDO_CAP_CTRL1", "LDO_CAP_CTRL0" });
            m_DicRegVal["4B"] = new CRegData("4B", "00", true, false, new string[] { "", "INIT_CAL_D2_UP_2", "INIT_CAL_D2_UP_1", "INIT_CAL_D2_UP_0","","INIT_CAL_D2_DN_2",
                                                    "INIT_CAL_D2_DN_1","INIT_CAL_D2_DN_0" });

            m_DicRegVal["4C"] = new CRegData("4C", "00", true, false, new string[] { "D2_BF_UP_1", "D2_BF_UP_0", "D2_BF_DOWN_1", "D2_BF_DOWN_0","D2_BS_UP_1", "D2_BS_UP_0",
                                                    "D2_BS_DOWN_1","D2_BS_DOWN_0" });
            
            m_DicRegVal["4F"] = new CRegData("4F", "00", true, false, new string[] { "", "", "", "PORT_MODE_1", "PORT_MODE_0", "", "", "" });

            m_DicRegVal["62"] = new CRegData("62", "00", true, false, new string[] { "PER_RD_1CH", "CH_SEL_3", "CH_SEL_2", "CH_SEL_1", "CH_SEL_0",
                                                    "POR_2", "POR_1", "POR_0" });

            // 6F and 70 to 7E hold sixteen USR_SPEC_EROM bytes, one per register, numbered 1 to 16
            // in address order.
            m_DicRegVal["6F"] = new CRegData("6F", "00", true, false, new string[] { "USR_SPEC_EROM1_7", "USR_SPEC_EROM1_6", "USR_SPEC_EROM1_5", "USR_SPEC_EROM1_4",
                                                    "USR_SPEC_EROM1_3", "USR_SPEC_EROM1_2", "USR_SPEC_EROM1_1", "USR_SPEC_EROM1_0" });

            m_DicRegVal["70"] = new CRegData("70", "00", true, false, new string[] { "USR_SPEC_EROM2_7", "USR_SPEC_EROM2_6", "USR_SPEC_EROM2_5", "USR_SPEC_EROM2_4",
                                                    "USR_SPEC_EROM2_3", "USR_SPEC_EROM2_2", "USR_SPEC_EROM2_1", "USR_SPEC_EROM2_0" });

            m_DicRegVal["71"] = new CRegData("71", "00", true, false, new string[] { "USR_SPEC_EROM3_7", "USR_SPEC_EROM3_6", "USR_SPEC_EROM3_5", "USR_SPEC_EROM3_4",
                                                    "USR_SPEC_EROM3_3", "USR_SPEC_EROM3_2", "USR_SPEC_EROM3_1", "USR_SPEC_EROM3_0" });

            m_DicRegVal["72"] = new CRegData("72", "00", true, false, new string[] { "USR_SPEC_EROM4_7", "USR_SPEC_EROM4_6", "USR_SPEC_EROM4_5", "USR_SPEC_EROM4_4",
                                                    "USR_SPEC_EROM4_3", "USR_SPEC_EROM4_2", "USR_SPEC_EROM4_1", "USR_SPEC_EROM4_0" });

            m_DicRegVal["73"] = new CRegData("73", "00", true, false, new string[] { "USR_SPEC_EROM5_7", "USR_SPEC_EROM5_6", "USR_SPEC_EROM5_5", "USR_SPEC_EROM5_4",
                                                    "USR_SPEC_EROM5_3", "USR_SPEC_EROM5_2", "USR_SPEC_EROM5_1", "USR_SPEC_EROM5_0" });

            m_DicRegVal["74"] = new CRegData("74", "00", true, false, new string[] { "USR_SPEC_EROM6_7", "USR_SPEC_EROM6_6", "USR_SPEC_EROM6_5", "USR_SPEC_EROM6_4",
                                                    "USR_SPEC_EROM6_3", "USR_SPEC_EROM6_2", "USR_SPEC_EROM6_1", "USR_SPEC_EROM6_0" });

            m_DicRegVal["75"] = new CRegData("75", "00", true, false, new string[] { "USR_SPEC_EROM7_7", "USR_SPEC_EROM7_6", "USR_SPEC_EROM7_5", "USR_SPEC_EROM7_4",
                                                    "USR_SPEC_EROM7_3", "USR_SPEC_EROM7_2", "USR_SPEC_EROM7_1", "USR_SPEC_EROM7_0" });

            m_DicRegVal["76"] = new CRegData("76", "00", true, false, new string[] { "USR_SPEC_EROM8_7", "USR_SPEC_EROM8_6", "USR_SPEC_EROM8_5", "USR_SPEC_EROM8_4",
                                                    "USR_SPEC_EROM8_3", "USR_SPEC_EROM8_2", "USR_SPEC_EROM8_1", "USR_SPEC_EROM8_0" });

            m_DicRegVal["77"] = new CRegData("77", "00", true, false, new string[] { "USR_SPEC_EROM9_7", "USR_SPEC_EROM9_6", "USR_SPEC_EROM9_5", "USR_SPEC_EROM9_4",
                                                    "USR_SPEC_EROM9_3", "USR_SPEC_EROM9_2", "USR_SPEC_EROM9_1", "USR_SPEC_EROM9_0" });

            m_DicRegVal["78"] = new CRegData("78", "00", true, false, new string[] { "USR_SPEC_EROM10_7", "USR_SPEC_EROM10_6", "USR_SPEC_EROM10_5", "USR_SPEC_EROM10_4",
                                                    "USR_SPEC_EROM10_3", "USR_SPEC_EROM10_2", "USR_SPEC_EROM10_1", "USR_SPEC_EROM10_0" });

            m_DicRegVal["79"] = new CRegData("79", "00", true, false, new string[] { "USR_SPEC_EROM11_7", "USR_SPEC_EROM11_6", "USR_SPEC_EROM11_5", "USR_SPEC_EROM11_4",
                                                    "USR_SPEC_EROM11_3", "USR_SPEC_EROM11_2", "USR_SPEC_EROM11_1", "USR_SPEC_EROM11_0" });

            m_DicRegVal["7A"] = new CRegData("7A", "00", true, false, new string[] { "USR_SPEC_EROM12_7", "USR_SPEC_EROM12_6", "USR_SPEC_EROM12_5", "USR_SPEC_EROM12_4",
                                                    "USR_SPEC_EROM12_3", "USR_SPEC_EROM12_2", "USR_SPEC_EROM12_1", "USR_SPEC_EROM12_0" });

            m_DicRegVal["7B"] = new CRegData("7B", "00", true, false, new string[] { "USR_SPEC_EROM13_7", "USR_SPEC_EROM13_6", "USR_SPEC_EROM13_5", "USR_SPEC_EROM13_4",
                                                    "USR_SPEC_EROM13_3", "USR_SPEC_EROM13_2", "USR_SPEC_EROM13_1", "USR_SPEC_EROM13_0" });

            m_DicRegVal["7C"] = new CRegData("7C", "00", true, false, new string[] { "USR_SPEC_EROM14_7", "USR_SPEC_EROM14_6", "USR_SPEC_EROM14_5", "USR_SPEC_EROM14_4",
                                                    "USR_SPEC_EROM14_3", "USR_SPEC_EROM14_2", "USR_SPEC_EROM14_1", "USR_SPEC_EROM14_0" });

            m_DicRegVal["7D"] = new CRegData("7D", "00", true, false, new string[] { "USR_SPEC_EROM15_7", "USR_SPEC_EROM15_6", "USR_SPEC_EROM15_5", "USR_SPEC_EROM15_4",
                                                    "USR_SPEC_EROM15_3", "USR_SPEC_EROM15_2", "USR_SPEC_EROM15_1", "USR_SPEC_EROM15_0" });

            m_DicRegVal["7E"] = new CRegData("7E", "00", true, false, new string[] { "USR_SPEC_EROM16_7", "USR_SPEC_EROM16_6", "USR_SPEC_EROM16_5", "USR_SPEC_EROM16_4",
                                                    "USR_SPEC_EROM16_3", "USR_SPEC_EROM16_2", "USR_SPEC_EROM16_1", "USR_SPEC_EROM16_0" });

            // 58, 59 and 5A are the only entries built with false then true, so they fall under
            // both C_REG_CNT_DEBUG and C_REG_CNT_COM_DISABLE.
            m_DicRegVal["58"] = new CRegData("58", "00", false, true, new string[] { "", "", "", "", "ETEST_RESULT", "ETEST_END", 
                                                    "EVERIFY_MODE", "ETEST_START" });

            m_DicRegVal["59"] = new CRegData("59", "00", false, true, new string[] { "", "UP_TEST_STS", "DOWN_TEST_STS", "S_BS_TEST", "", "", 
                                                    "RAM_CHK_END", "RAM_CHK_START" });

            m_DicRegVal["5A"] = new CRegData("5A", "00", false, true, new string[] { 
                                                    "RAM_CHK_DATA_7", "RAM_CHK_DATA_6", "RAM_CHK_DATA_5", "RAM_CHK_DATA_4",  
                                                    "RAM_CHK_DATA_3", "RAM_CHK_DATA_2", "RAM_CHK_DATA_1", "RAM_CHK_DATA_0" });

            #region BitEnable 설정
            // In each override here, false sits exactly where the bit name is empty, and every
            // register with an empty bit name gets an override. A new register with unused bits
            // needs a matching line.
            m_DicRegVal["01"].BitEnable = new bool[] { false, false, false, true, true, false, false, false };
            m_DicRegVal["1D"].BitEnable = new bool[] { false, false, false, true, true, false, false, false };

            m_DicRegVal["22"].BitEnable = new bool[] { true, true, false, true, true, true, true, true };
            m_DicRegVal["24"].BitEnable = new bool[] { true, true, false, true, true, true, true, true };

            m_DicRegVal["2B"].BitEnable = new bool[] { false, false, false, true, true, false, false, false };
            m_DicRegVal["2C"].BitEnable = new bool[] { false, false, false, true, true, false, false, false };

            m_DicRegVal["37"].BitEnable = new bool[] { false, false, false, true, true, true, true, true };

            // Index 6 is the unnamed gap between CAL_HOLD_TIME_0 and CLK_OFF, so only that
            // position is disabled.
            m_DicRegVal["38"].BitEnable = new bool[] { true, true, true, true, true, true, false, true };

            m_DicRegVal["44"].BitEnable = new bool[] { true, true, true, true, false, false, false, false };
            m_DicRegVal["45"].BitEnable = new bool[] { false, false, false, false, true, true, true, true };

            m_DicRegVal["4A"].BitEnable = new bool[] { false, false, false, false, true, true, true, true };

            // Two three-bit fields, each with its unused top position at index 0 and index 4.
            m_DicRegVal["4B"].BitEnable = new bool[] { false, true, true, true, false, true, true, true };

            m_DicRegVal["4F"].BitEnable = new bool[] { false, false, false, true, true, false, false, false };

            m_DicRegVal["58"].BitEnable = new bool[] { false, false, false, false, true, true, true, true };
            m_DicRegVal["59"].BitEnable = new bool[] { false, true, true, true, false, false, true, true };
            #endregion

            // Sets m_iRegCount for the flags current at construction; RegisterCnt recomputes it on
            // each read anyway.
            chkRegCount();
        }
        /// <summary>
        /// Admin with debug on gives 76, admin with debug off gives 73, and any other login gives
        /// 72. The else branch never reads T_RegDebug, so the debug flag has no effect for
        /// non-admins.
        /// </summary>
        public void chkRegCount()
        {
            m_iRegCount = C_REG_CNT;
            if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
            {
                if (!CDefineANSG02.T_RegDebug)
                    m_iRegCount -= C_REG_CNT_DEBUG;
            }
            else
            {
                m_iRegCount -= C_REG_CNT_COM_DISABLE;
            }
        }
        /*...............................................................
                 이름 : setVal
                 역할 : Write 데이터를 Dictionary에 반영한다.
                 인자 : addr - 레지스터 Addr, value - 데이터
                 반환 : 없음
           ...............................................................*/
        public void setVal(string addr, string value)
        {
            // Goes through SetVal_BitCheck rather than assigning Value as setVals does. Nothing
            // here catches errors, so an address missing from the dictionary throws
            // KeyNotFoundException to the caller.
            m_DicRegVal[addr].SetVal_BitCheck(value);            
        }
        /*...............................................................
                 이름 : setVals
                 역할 : Read 데이터를 Dictionary에 반영한다.
                 인자 : 데이터
                 반환 : 없음
           ...............................................................*/
        public void setVals(int cnt, string data)
        {
            // Reused across iterations; each record overwrites it before it is stored.
            string sVal = "";
            try
            {
                for (int i = 0; i < cnt; i++)
                {
                    // Records are four characters with no separators and no leading count, so
                    // record i starts at i*4. For "0112053F" with cnt 2, record 0 is address "01"
                    // with value "12" and record 1 is address "05" with value "3F".
                    string sAddr = data.Substring(i * 4, 2);

                    switch (sAddr)
                    {
                        // 0x18 keeps bits 4 and 3, which are indices 3 and 4 when index 0 is bit
                        // 7. Received "FF" gives 0xFF & 0x18 = 0x18, stored as "18"; received "07"
                        // gives 0x00, stored as "00".
                        case "01":
                            // CH0, CH1 비트만 반영한다.
                            sVal = string.Format("{0:X2}", 
                                (byte)(Convert.ToByte(data.Substring(i * 4 + 2, 2), 16) & 0x18));
                            break;
                        default:
                            // No hex parse happens on this path, so the two characters are stored
                            // as received, including their letter case.
                            sVal = data.Substring(i * 4 + 2, 2);
                            break;
                    }

                    // An unknown address throws KeyNotFoundException, which the catch below
                    // handles. Records before it stay applied and records after it are skipped.
                    m_DicRegVal[sAddr].Value = sVal;
                }
            }
            catch (Exception _e)
            {
                // Short data, an unknown address or a non-hex value for 01 all end the loop here.
                // The call logs cnt, the raw data and the exception, then returns normally without
                // rethrowing.
                CLog.ERROUT(string.Format("[CRegister][SetVals({0},{1})]", cnt, data));
                CLog.ERROUT(_e.ToString());
            }
        }
        /*...............................................................
             이름 : getData
             역할 : 주소에 해당하는 Data를 얻는다.
             인자 : addr - 대응하는 주소
             반환 : CRegData
       ...............................................................*/
        public CRegData getData(string addr)
        {
            // An empty address yields a fresh default CRegData that is not in the dictionary, so
            // changes to it go nowhere. A null address reaches the indexer and throws
            // ArgumentNullException, and any other missing key throws KeyNotFoundException.
            // CRegData is a class, so a found entry is the live object and edits to it show up in
            // later strings.
            if (addr == "") return new CRegData();
            return m_DicRegVal[addr];
        }
        /// <summary>
        /// Builds the read request: a two-digit hex count, then each included address with no
        /// values. With debug off this is "49" followed by 73 addresses, 2 + 73*2 = 148 characters.
        /// With debug on it is "4C" and all 76 addresses, 154 characters.
        /// </summary>
        public string getReadStr()
        {
            // The count depends only on the debug flag, not on the login. It is correct only while
            // exactly C_REG_CNT_DEBUG entries report IsRegDebug; otherwise the prefix and the
            // number of emitted addresses differ.
            int iCount = CDefineANSG02.T_RegDebug ? C_REG_CNT : C_REG_CNT - C_REG_CNT_DEBUG;
            m_sData = string.Format("{0:X2}", iCount);
            for (int i = 0; i < C_REG_CNT; i++)
            {
                // The condition reduces to !IsRegDebug || T_RegDebug: entries flagged as debug
                // appear only while the global debug flag is on.
                if (!m_DicRegVal[C_REG_ADDR[i]].IsRegDebug
                    || (m_DicRegVal[C_REG_ADDR[i]].IsRegDebug && CDefineANSG02.T_RegDebug))
                {
                    m_sData += string.Format("{0}", C_REG_ADDR[i]);
                }
            }

            return m_sData;
        }
        /*...............................................................
             이름 : getWriteStr
             역할 : write문자열을 만든다.
             인자 : 
             반환 : string
       ...............................................................*/
        public string getWriteStr()
        {
            // Uses the same count and filter as getReadStr, but each address is followed by its
            // current Value. That gives the four-character records setVals parses, placed after
            // the two-character count.
            int iCount = CDefineANSG02.T_RegDebug ? C_REG_CNT : C_REG_CNT - C_REG_CNT_DEBUG;
            m_sData = string.Format("{0:X2}", iCount);
            for (int i = 0; i < C_REG_CNT; i++)
            {
                if (!m_DicRegVal[C_REG_ADDR[i]].IsRegDebug 
                    || (m_DicRegVal[C_REG_ADDR[i]].IsRegDebug && CDefineANSG02.T_RegDebug))
                {
                    // Straight after construction with debug off, the string starts "49", "0100",
                    // "0500" and runs to 2 + 73*4 = 294 characters.
                    m_sData += string.Format("{0}{1}", C_REG_ADDR[i],
                                m_DicRegVal[C_REG_ADDR[i]].Value);
                }
            }

            return m_sData;
        }

        /// <summary>
        /// Chooses entries by login instead of by the debug flag. T_RegDebug plays no part, so an
        /// admin with debug on still gets 73 records and the prefix "49".
        /// </summary>
        public string getWriteStr_ICEEPRom()
        {
            int iCount = 0;
            if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
            {
                // 76 - 3 = 73, formatted "49"; this matches the loop only while three entries
                // report IsRegDebug.
                iCount = C_REG_CNT - C_REG_CNT_DEBUG;
            }
            else
            {
                // 76 - 4 = 72, formatted "48"; this matches the loop only while four entries
                // report IsComEN as false.
                iCount = C_REG_CNT - C_REG_CNT_COM_DISABLE;
            }


            m_sData = string.Format("{0:X2}", iCount);
            for (int i = 0; i < C_REG_CNT; i++)
            {
                if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
                {
                    // Admins skip only entries flagged as debug, keeping 4A, which non-admins may
                    // lose below.
                    if (m_DicRegVal[C_REG_ADDR[i]].IsRegDebug) continue;
                }
                else
                {
                    // Other logins keep only entries whose IsComEN is set.
                    if (!m_DicRegVal[C_REG_ADDR[i]].IsComEN) continue;
                }
			
                // Records use the same four-character address/value layout as getWriteStr.
                m_sData += string.Format("{0}{1}", C_REG_ADDR[i], m_DicRegVal[C_REG_ADDR[i]].Value);
            }

            return m_sData;
        }
    }
}
