/*
 * Models a bank of 78 chip registers as a table of CRegData objects keyed by two-digit hex
 * address, and converts between that table and hex strings. The constructor fills every address
 * with value "00", eight bit names and, for some registers, a BitEnable mask; chkRegCount then
 * works out how many registers the current login and debug setting expose. Values come in one at a
 * time through setVal, or as packed 4-character address/value records through setVals. getReadStr,
 * getWriteStr and getWriteStr_ICEEPRom walk C_REG_ADDR in order to build strings that start with a
 * count. The three builders share m_sData as scratch space and look up every C_REG_ADDR entry in
 * the dictionary, so the array and the constructor must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LandeNix.ANSG04
{
    class CRegister
    {
        /// <summary>
        /// Total number of registers. It equals the length of C_REG_ADDR and the number of entries
        /// the constructor adds, and every string builder loops exactly this many times over
        /// C_REG_ADDR, so all three must change together.
        /// </summary>
        public const int C_REG_CNT = 78;
        /// <summary>
        /// Subtracted from C_REG_CNT when debug registers are hidden. Three constructor entries
        /// (58, 59, 5A) are built with a true fourth argument, which matches this count.
        /// </summary>
        public const int C_REG_CNT_DEBUG = 3;
        /// <summary>
        /// Subtracted from C_REG_CNT for logins other than Admin. Four constructor entries (4A, 58,
        /// 59, 5A) are built with a false third argument, which matches this count.
        /// </summary>
        public const int C_REG_CNT_COM_DISABLE = 4;

        /// <summary>
        /// Cached count of visible registers; only chkRegCount writes it.
        /// </summary>
        int m_iRegCount;
        public int RegisterCnt
        {
            get
            {
                // Recomputed on every read, so the result follows the login and debug flag as they
                // are now, not as they were when the object was built.
                chkRegCount();                
                return m_iRegCount;
            }
        }


        /// <summary>
        /// Keys are two-character uppercase hex addresses. Lookups compare the text exactly, so
        /// "0a" would not find "0A", and every string in C_REG_ADDR must appear here as written.
        /// </summary>
        Dictionary<string, CRegData> m_DicRegVal = new Dictionary<string, CRegData>();

        /// <summary>
        /// Returns the dictionary itself, so any change a caller makes through it is seen by every
        /// method of this class.
        /// </summary>
        public Dictionary<string, CRegData> DicRegister
        {
            get { return m_DicRegVal; }
        }


        /// <summary>
        /// The order of this array fixes the order of addresses in every generated string. 58, 59
        /// and 5A are placed after 7E, so those three always come last. An address that is listed
        /// here but missing from the dictionary makes each string builder throw.
        /// </summary>
        public static string[] C_REG_ADDR = { "01",
                                              "05",
                                              "06",
                                              "08",
                                              "09",
                                              "0A",
                                              "0B",
                                              "0C",
                                              "0D",
                                              "0E",
                                              "0F",
                                              "10",
                                              "11",
                                              "12",
                                              "13",
                                              "14",
                                              "15",
                                              "16",
                                              "17",
                                              "18",
                                              "19",
                                              "1A",
                                              "1B",
                                              "1C",
                                              "1D",
                                              "1E",
                                              "1F",
                                              "20",
                                              "21",
                                              "22",
                                              "23",
                                              "24",
                                              "25",
                                              "26",
                                              "27",
                                              "28",
                                              "29",
                                              "2B",
                                              "2C",
                                              "34",
                                              "35",
                                              "36",
                                              "37",
                                              "38",
                                              "39",
                                              "3A",
                                              "3B",
                                              "3C",
                                              "41",
                                              "42",
                                              "43",
                                              "44",
                                              "47",
                                              "48",
                                              "4A",
                                              "4B",
                                              "4C",
                                              "4F",
                                              "62",
                                              "6F",
                                              "70",
                                              "71",
                                              "72",
                                              "73",
                                              "74",
                                              "75",
                                              "76",
                                              "77",
                                              "78",
                                              "79",
                                              "7A",
                                              "7B",
                                              "7C",
                                              "7D",
                                              "7E",
                                              "58",
                                              "59",
                                              "5A" };



        /// <summary>
        /// Scratch string shared by the three builders. Each one assigns it fresh before appending,
        /// so one call's result never carries into the next.
        /// </summary>
        string m_sData = "";

        /// <summary>
        /// 생성자
        /// </summary>
        public CRegister()
        {
            // Each entry gets the start value "00", two flags and eight bit names. The names run
            // from the highest position to the lowest, as the _7 … _0 suffixes in later entries
            // show. An empty string marks a position with no name; here that is the four upper
            // positions.
            m_DicRegVal["01"] = new CRegData("01", "00", true, false, "", "", "", "", "CH3_EN", "CH2_EN", "CH1_EN", "CH0_EN");
            // The mask follows the name list: the four unnamed upper positions are false and the
            // four channel-enable positions are true.
            m_DicRegVal["01"].BitEnable = new bool[8] { false, false, false, false, true, true, true, true };

            m_DicRegVal["05"] = new CRegData("05", "00", true, false, "DC_DIFF", "SEN_TUNE_EN", "tCLOCK_SEL", "tCLOCK_OUT_EN", "MICOM_SLEEP", "MFM_2ND_OPT_1", "MFM_2ND_OPT_0", "TRI_SAW_SEL");

            m_DicRegVal["06"] = new CRegData("06", "00", true, false, "I2C_ID_6", "I2C_ID_5", "I2C_ID_4", "I2C_ID_3", "I2C_ID_2", "I2C_ID_1", "I2C_ID_0", "WR_BIT");
            m_DicRegVal["08"] = new CRegData("08", "00", true, false, "MFM_03_04_3", "MFM_03_04_2", "MFM_03_04_1", "MFM_03_04_0", "MFM_01_02_3", "MFM_01_02_2", "MFM_01_02_1", "MFM_01_02_0");
            m_DicRegVal["09"] = new CRegData("09", "00", true, false, "MFM_07_08_3", "MFM_07_08_2", "MFM_07_08_1", "MFM_07_08_0", "MFM_05_06_3", "MFM_05_06_2", "MFM_05_06_1", "MFM_05_06_0");
            m_DicRegVal["0A"] = new CRegData("0A", "00", true, false, "MFM_11_12_3", "MFM_11_12_2", "MFM_11_12_1", "MFM_11_12_0", "MFM_09_10_3", "MFM_09_10_2", "MFM_09_10_1", "MFM_09_10_0");
            m_DicRegVal["0B"] = new CRegData("0B", "00", true, false, "MFM_15_16_3", "MFM_15_16_2", "MFM_15_16_1", "MFM_15_16_0", "MFM_13_14_3", "MFM_13_14_2", "MFM_13_14_1", "MFM_13_14_0");
            m_DicRegVal["0C"] = new CRegData("0C", "00", true, false, "MFM_19_20_3", "MFM_19_20_2", "MFM_19_20_1", "MFM_19_20_0", "MFM_17_18_3", "MFM_17_18_2", "MFM_17_18_1", "MFM_17_18_0");
            m_DicRegVal["0D"] = new CRegData("0D", "00", true, false, "MFM_23_24_3", "MFM_23_24_2", "MFM_23_24_1", "MFM_23_24_0", "MFM_21_22_3", "MFM_21_22_2", "MFM_21_22_1", "MFM_21_22_0");
            m_DicRegVal["0E"] = new CRegData("0E", "00", true, false, "FDUTY_3", "FDUTY_2", "FDUTY_1", "FDUTY_0", "MFM_25_26_3", "MFM_25_26_2", "MFM_25_26_1", "MFM_25_26_0");
            m_DicRegVal["0F"] = new CRegData("0F", "00", true, false, "LERR_PER_7", "LERR_PER_6", "LERR_PER_5", "LERR_PER_4", "LERR_PER_3", "LERR_PER_2", "LERR_PER_1", "LERR_PER_0");
            m_DicRegVal["10"] = new CRegData("10", "00", true, false, "CUT_PER_7", "CUT_PER_6", "CUT_PER_5", "CUT_PER_4", "CUT_PER_3", "CUT_PER_2", "CUT_PER_1", "CUT_PER_0");
            m_DicRegVal["11"] = new CRegData("11", "00", true, false, "HERR_PER_7", "HERR_PER_6", "HERR_PER_5", "HERR_PER_4", "HERR_PER_3", "HERR_PER_2", "HERR_PER_1", "HERR_PER_0");
            m_DicRegVal["12"] = new CRegData("12", "00", true, false, "HERR_CNT_3", "HERR_CNT_2", "HERR_CNT_1", "HERR_CNT_0", "LERR_CNT_3", "LERR_CNT_2", "LERR_CNT_1", "LERR_CNT_0");
            m_DicRegVal["13"] = new CRegData("13", "00", true, false, "LOW_FILTER_3", "LOW_FILTER_2", "LOW_FILTER_1", "LOW_FILTER_0", "TOUCH_CNT_3", "TOUCH_CNT_2", "TOUCH_CNT_1", "TOUCH_CNT_0");
            m_DicRegVal["14"] = new CRegData("14", "00", true, false, "CUT_CNT_3", "CUT_CNT_2", "CUT_CNT_1", "CUT_CNT_0", "CUT_CH_CNT_3", "CUT_CH_CNT_2", "CUT_CH_CNT_1", "CUT_CH_CNT_0");
            m_DicRegVal["15"] = new CRegData("15", "00", true, false, "MFM_UP_CNT_3", "MFM_UP_CNT_2", "MFM_UP_CNT_1", "MFM_UP_CNT_0", "MFM_UP_CH_CNT_3", "MFM_UP_CH_CNT_2", "MFM_UP_CH_CNT_1", "MFM_UP_CH_CNT_0");
            m_DicRegVal["16"] = new CRegData("16", "00", true, false, "UP_HOLD_CNT_7", "UP_HOLD_CNT_6", "UP_HOLD_CNT_5", "UP_HOLD_CNT_4", "UP_HOLD_CNT_3", "UP_HOLD_CNT_2", "UP_HOLD_CNT_1", "UP_HOLD_CNT_0");
            m_DicRegVal["17"] = new CRegData("17", "00", true, false, "DOWN_CNT_3", "DOWN_CNT_2", "DOWN_CNT_1", "DOWN_CNT_0", "DOWN_CH_CNT_3", "DOWN_CH_CNT_2", "DOWN_CH_CNT_1", "DOWN_CH_CNT_0");
            m_DicRegVal["18"] = new CRegData("18", "00", true, false, "CS_FILTER_3", "CS_FILTER_2", "CS_FILTER_1", "CS_FILTER_0", "CS_TOUCH_CNT_3", "CS_TOUCH_CNT_2", "CS_TOUCH_CNT_1", "CS_TOUCH_CNT_0");
            m_DicRegVal["19"] = new CRegData("19", "00", true, false, "D2_DC_DIFF", "D2_TCAL_HOLD", "RF_EXP_TIME_FAST", "CS_FILTER_EN", "CUT_CAL_HTIME_3", "CUT_CAL_HTIME_2", "CUT_CAL_HTIME_1", "CUT_CAL_HTIME_0");
            m_DicRegVal["1A"] = new CRegData("1A", "00", true, false, "D2_COMP_OPT", "DUMMY2_EN", "MAX_PER_EN", "INIT_BF_CAL_DIS", "INI_BF_CAL_SPD_3", "INI_BF_CAL_SPD_2", "INI_BF_CAL_SPD_1", "INI_BF_CAL_SPD_0");
            // The second position (DUMMY2_EN) is masked off even though it has a name, so an empty
            // name and a false mask do not always coincide.
            m_DicRegVal["1A"].BitEnable = new bool[8] { true, false, true, true, true, true, true, true };
            m_DicRegVal["1B"] = new CRegData("1B", "00", true, false, "MAX_PERCENT_7", "MAX_PERCENT_6", "MAX_PERCENT_5", "MAX_PERCENT_4", "MAX_PERCENT_3", "MAX_PERCENT_2", "MAX_PERCENT_1", "MAX_PERCENT_0");
            m_DicRegVal["1C"] = new CRegData("1C", "00", true, false, "D2_ERR_DISPLAY", "D2_CURR_CTRL_4", "D2_CURR_CTRL_3", "D2_CURR_CTRL_2", "D2_CURR_CTRL_1", "D2_CURR_CTRL_0", "D2_CAP_CTRL_1", "D2_CAP_CTRL_0");
            m_DicRegVal["1D"] = new CRegData("1D", "00", true, false, "", "", "", "", "D2_CH3_SEL", "D2_CH2_SEL", "D2_CH1_SEL", "D2_CH0_SEL");
            m_DicRegVal["1D"].BitEnable = new bool[8] { false, false, false, false, true, true, true, true };
            m_DicRegVal["1E"] = new CRegData("1E", "00", true, false, "D2_PERCENT_7", "D2_PERCENT_6", "D2_PERCENT_5", "D2_PERCENT_4", "D2_PERCENT_3", "D2_PERCENT_2", "D2_PERCENT_1", "D2_PERCENT_0");
            m_DicRegVal["1F"] = new CRegData("1F", "00", true, false, "D2_CAL_HTIME_3", "D2_CAL_HTIME_2", "D2_CAL_HTIME_1", "D2_CAL_HTIME_0", "D2_MFM_CNT_OPT3", "D2_MFM_CNT_OPT2", "D2_MFM_CNT_OPT1", "D2_MFM_CNT_OPT0");
            m_DicRegVal["20"] = new CRegData("20", "00", true, false, "D2_EXP_TIME_FAST", "D2_EXP_TIME_6", "D2_EXP_TIME_5", "D2_EXP_TIME_4", "D2_EXP_TIME_3", "D2_EXP_TIME_2", "D2_EXP_TIME_1", "D2_EXP_TIME_0");
            m_DicRegVal["21"] = new CRegData("21", "00", true, false, "DUMMY_FDUTY_3", "DUMMY_FDUTY_2", "DUMMY_FDUTY_1", "DUMMY_FDUTY_0", "SENSE_FDUTY_3", "SENSE_FDUTY_2", "SENSE_FDUTY_1", "SENSE_FDUTY_0");
            m_DicRegVal["22"] = new CRegData("22", "00", true, false, "SCALE_LLEVEL_9", "SCALE_LLEVEL_8", "", "SCALE_LMFM_SEL12", "SCALE_LMFM_SEL11", "SCALE_LMFM_SEL10", "SCALE_LMFM_SEL9", "SCALE_LMFM_SEL8");
            // The one unnamed position in the middle of this register is masked off, and the named
            // positions on either side stay enabled.
            m_DicRegVal["22"].BitEnable = new bool[8] { true, true, false, true, true, true, true, true };
            m_DicRegVal["23"] = new CRegData("23", "00", true, false, "SCALE_LMFM_SEL7", "SCALE_LMFM_SEL6", "SCALE_LMFM_SEL5", "SCALE_LMFM_SEL4", "SCALE_LMFM_SEL3", "SCALE_LMFM_SEL2", "SCALE_LMFM_SEL1", "SCALE_LMFM_SEL0");
            m_DicRegVal["24"] = new CRegData("24", "00", true, false, "SCALE_HLEVEL_9", "SCALE_HLEVEL_8", "", "SCALE_HMFM_SEL12", "SCALE_HMFM_SEL11", "SCALE_HMFM_SEL10", "SCALE_HMFM_SEL9", "SCALE_HMFM_SEL8");
            m_DicRegVal["24"].BitEnable = new bool[8] { true, true, false, true, true, true, true, true };
            m_DicRegVal["25"] = new CRegData("25", "00", true, false, "SCALE_HMFM_SEL7", "SCALE_HMFM_SEL6", "SCALE_HMFM_SEL5", "SCALE_HMFM_SEL4", "SCALE_HMFM_SEL3", "SCALE_HMFM_SEL2", "SCALE_HMFM_SEL1", "SCALE_HMFM_SEL0");
            m_DicRegVal["26"] = new CRegData("26", "00", true, false, "SCALE_LLEVEL_7", "SCALE_LLEVEL_6", "SCALE_LLEVEL_5", "SCALE_LLEVEL_4", "SCALE_LLEVEL_3", "SCALE_LLEVEL_2", "SCALE_LLEVEL_1", "SCALE_LLEVEL_0");
            m_DicRegVal["27"] = new CRegData("27", "00", true, false, "SCALE_HLEVEL_7", "SCALE_HLEVEL_6", "SCALE_HLEVEL_5", "SCALE_HLEVEL_4", "SCALE_HLEVEL_3", "SCALE_HLEVEL_2", "SCALE_HLEVEL_1", "SCALE_HLEVEL_0");
            m_DicRegVal["28"] = new CRegData("28", "00", true, false, "SCALED_LSENS_7", "SCALED_LSENS_6", "SCALED_LSENS_5", "SCALED_LSENS_4", "SCALED_LSENS_3", "SCALED_LSENS_2", "SCALED_LSENS_1", "SCALED_LSENS_0");
            m_DicRegVal["29"] = new CRegData("29", "00", true, false, "SCALED_HSENS_7", "SCALED_HSENS_6", "SCALED_HSENS_5", "SCALED_HSENS_4", "SCALED_HSENS_3", "SCALED_HSENS_2", "SCALED_HSENS_1", "SCALED_HSENS_0");
            m_DicRegVal["2B"] = new CRegData("2B", "00", true, false, "", "", "", "", "SCALE_LEN_CH4", "SCALE_LEN_CH3", "SCALE_LEN_CH2", "SCALE_LEN_CH1");
            m_DicRegVal["2B"].BitEnable = new bool[8] { false, false, false, false, true, true, true, true };
            m_DicRegVal["2C"] = new CRegData("2C", "00", true, false, "", "", "", "", "SCALE_HEN_CH4", "SCALE_HEN_CH3", "SCALE_HEN_CH2", "SCALE_HEN_CH1");
            m_DicRegVal["2C"].BitEnable = new bool[8] { false, false, false, false, true, true, true, true };
            m_DicRegVal["34"] = new CRegData("34", "00", true, false, "INIT_CAL_OPT_2", "INIT_CAL_OPT_1", "INIT_CAL_OPT_0", "STS_CLR_EN", "CLK_SEL_1", "CLK_SEL_0", "RB_SEL_1", "RB_SEL_0");
            m_DicRegVal["35"] = new CRegData("35", "00", true, false, "SEN_FAST_OPT", "RF_EXP_TIME_6", "RF_EXP_TIME_5", "RF_EXP_TIME_4", "RF_EXP_TIME_3", "RF_EXP_TIME_2", "RF_EXP_TIME_1", "RF_EXP_TIME_0");
            m_DicRegVal["36"] = new CRegData("36", "00", true, false, "RESP_OFF_CTRL_2", "RESP_OFF_CTRL_1", "RESP_OFF_CTRL_0", "RESP_CTRL_2", "RESP_CTRL_1", "RESP_CTRL_0", "BF_MODE", "SOFT_RST");
            m_DicRegVal["37"] = new CRegData("37", "00", true, false, "", "", "", "CAL_PRE_SCALER_4", "CAL_PRE_SCALER_3", "CAL_PRE_SCALER_2", "CAL_PRE_SCALER_1", "CAL_PRE_SCALER_0");
            m_DicRegVal["37"].BitEnable = new bool[8] { false, false, false, true, true, true, true, true };
            m_DicRegVal["38"] = new CRegData("38", "00", true, false, "IMP_SEL", "SIN_MULTI_MODE", "CAL_HOLD_TIME_3", "CAL_HOLD_TIME_2", "CAL_HOLD_TIME_1", "CAL_HOLD_TIME_0", "", "CLK_OFF");
            // The only unnamed position here is the second lowest, and the mask disables just that
            // one.
            m_DicRegVal["38"].BitEnable = new bool[8] { true, true, true, true, true, true, false, true };
            m_DicRegVal["39"] = new CRegData("39", "00", true, false, "SENS01_7", "SENS01_6", "SENS01_5", "SENS01_4", "SENS01_3", "SENS01_2", "SENS01_1", "SENS01_0");
            m_DicRegVal["3A"] = new CRegData("3A", "00", true, false, "SENS02_7", "SENS02_6", "SENS02_5", "SENS02_4", "SENS02_3", "SENS02_2", "SENS02_1", "SENS02_0");
            m_DicRegVal["3B"] = new CRegData("3B", "00", true, false, "SENS03_7", "SENS03_6", "SENS03_5", "SENS03_4", "SENS03_3", "SENS03_2", "SENS03_1", "SENS03_0");
            m_DicRegVal["3C"] = new CRegData("3C", "00", true, false, "SENS04_7", "SENS04_6", "SENS04_5", "SENS04_4", "SENS04_3", "SENS04_2", "SENS04_1", "SENS04_0");
            m_DicRegVal["41"] = new CRegData("41", "00", true, false, "RND_BF_UP_1", "RND_BF_UP_0", "RND_BF_DOWN_1", "RND_BF_DOWN_0", "SEN_BF_UP_1", "SEN_BF_UP_0", "SEN_BF_DOWN_1", "SEN_BF_DOWN_0");
            m_DicRegVal["42"] = new CRegData("42", "00", true, false, "RND_BS_UP_1", "RND_BS_UP_0", "RND_BS_DOWN_1", "RND_BS_DOWN_0", "SEN_BS_UP_1", "SEN_BS_UP_0", "SEN_BS_DOWN_1", "SEN_BS_DOWN_0");
            m_DicRegVal["43"] = new CRegData("43", "00", true, false, "PWN_D1_3", "PWN_D1_2", "PWN_D1_1", "PWN_D1_0", "PWN_D0_3", "PWN_D0_2", "PWN_D0_1", "PWN_D0_0");
            m_DicRegVal["44"] = new CRegData("44", "00", true, false, "PWN_D3_3", "PWN_D3_2", "PWN_D3_1", "PWN_D3_0", "PWN_D2_3", "PWN_D2_2", "PWN_D2_1", "PWN_D2_0");
            m_DicRegVal["47"] = new CRegData("47", "00", true, false, "SENS_LOOP_7", "SENS_LOOP_6", "SENS_LOOP_5", "SENS_LOOP_4", "SENS_LOOP_3", "SENS_LOOP_2", "SENS_LOOP_1", "SENS_LOOP_0");
            m_DicRegVal["48"] = new CRegData("48", "00", true, false, "TUNE_SIGN", "TUNED_SENS_6", "TUNED_SENS_5", "TUNED_SENS_4", "TUNED_SENS_3", "TUNED_SENS_2", "TUNED_SENS_1", "TUNED_SENS_0");
            // Apart from 58–5A, this is the only register built with a false third argument, so it
            // is one of the four counted by C_REG_CNT_COM_DISABLE.
            m_DicRegVal["4A"] = new CRegData("4A", "00", false, false, "", "", "", "", "LDO_CAP_CTRL3", "LDO_CAP_CTRL2", "LDO_CAP_CTRL1", "LDO_CAP_CTRL0");
            m_DicRegVal["4A"].BitEnable = new bool[8] { false, false, false, false, true, true, true, true };
            m_DicRegVal["4B"] = new CRegData("4B", "00", true, false, "", "INIT_CAL_D2_UP_2", "INIT_CAL_D2_UP_1", "INIT_CAL_D2_UP_0", "", "INIT_CAL_D2_DN_2", "INIT_CAL_D2_DN_1", "INIT_CAL_D2_DN_0");
            // Two separate unnamed positions, the highest and the fourth from the top, are each
            // masked off.
            m_DicRegVal["4B"].BitEnable = new bool[8] { false, true, true, true, false, true, true, true };
            m_DicRegVal["4C"] = new CRegData("4C", "00", true, false, "D2_BF_UP_1", "D2_BF_UP_0", "D2_BF_DOWN_1", "D2_BF_DOWN_0", "D2_BS_UP_1", "D2_BS_UP_0", "D2_BS_DOWN_1", "D2_BS_DOWN_0");
            m_DicRegVal["4F"] = new CRegData("4F", "00", true, false, "", "", "", "", "PORT_MODE_3", "PORT_MODE_2", "PORT_MODE_1", "PORT_MODE_0");
            m_DicRegVal["4F"].BitEnable = new bool[8] { false, false, false, false, true, true, true, true };
            m_DicRegVal["62"] = new CRegData("62", "00", true, false, "PER_RD_1CH", "CH_SEL_3", "CH_SEL_2", "CH_SEL_1", "CH_SEL_0", "POR_2", "POR_1", "POR_0");
            m_DicRegVal["6F"] = new CRegData("6F", "00", true, false, "USR_SPEC_EROM1_7", "USR_SPEC_EROM1_6", "USR_SPEC_EROM1_5", "USR_SPEC_EROM1_4", "USR_SPEC_EROM1_3", "USR_SPEC_EROM1_2", "USR_SPEC_EROM1_1", "USR_SPEC_EROM1_0");
            m_DicRegVal["70"] = new CRegData("70", "00", true, false, "USR_SPEC_EROM2_7", "USR_SPEC_EROM2_6", "USR_SPEC_EROM2_5", "USR_SPEC_EROM2_4", "USR_SPEC_EROM2_3", "USR_SPEC_EROM2_2", "USR_SPEC_EROM2_1", "USR_SPEC_EROM2_0");
            m_DicRegVal["71"] = new CRegData("71", "00", true, false, "USR_SPEC_EROM3_7", "USR_SPEC_EROM3_6", "USR_SPEC_EROM3_5", "USR_SPEC_EROM3_4", "USR_SPEC_EROM3_3", "USR_SPEC_EROM3_2", "USR_SPEC_EROM3_1", "USR_SPEC_EROM3_0");
            m_DicRegVal["72"] = new CRegData("72", "00", true, false, "USR_SPEC_EROM4_7", "USR_SPEC_EROM4_6", "USR_SPEC_EROM4_5", "USR_SPEC_EROM4_4", "USR_SPEC_EROM4_3", "USR_SPEC_EROM4_2", "USR_SPEC_EROM4_1", "USR_SPEC_EROM4_0");
            m_DicRegVal["73"] = new CRegData("73", "00", true, false, "USR_SPEC_EROM5_7", "USR_SPEC_EROM5_6", "USR_SPEC_EROM5_5", "USR_SPEC_EROM5_4", "USR_SPEC_EROM5_3", "USR_SPEC_EROM5_2", "USR_SPEC_EROM5_1", "USR_SPEC_EROM5_0");
            m_DicRegVal["74"] = new CRegData("74", "00", true, false, "USR_SPEC_EROM6_7", "USR_SPEC_EROM6_6", "USR_SPEC_EROM6_5", "USR_SPEC_EROM6_4", "USR_SPEC_EROM6_3", "USR_SPEC_EROM6_2", "USR_SPEC_EROM6_1", "USR_SPEC_EROM6_0");
            m_DicRegVal["75"] = new CRegData("75", "00", true, false, "USR_SPEC_EROM7_7", "USR_SPEC_EROM7_6", "USR_SPEC_EROM7_5", "USR_SPEC_EROM7_4", "USR_SPEC_EROM7_3", "USR_SPEC_EROM7_2", "USR_SPEC_EROM7_1", "USR_SPEC_EROM7_0");
            m_DicRegVal["76"] = new CRegData("76", "00", true, false, "USR_SPEC_EROM8_7", "USR_SPEC_EROM8_6", "USR_SPEC_EROM8_5", "USR_SPEC_EROM8_4", "USR_SPEC_EROM8_3", "USR_SPEC_EROM8_2", "USR_SPEC_EROM8_1", "USR_SPEC_EROM8_0");
            m_DicRegVal["77"] = new CRegData("77", "00", true, false, "USR_SPEC_EROM9_7", "USR_SPEC_EROM9_6", "USR_SPEC_EROM9_5", "USR_SPEC_EROM9_4", "USR_SPEC_EROM9_3", "USR_SPEC_EROM9_2", "USR_SPEC_EROM9_1", "USR_SPEC_EROM9_0");
            m_DicRegVal["78"] = new CRegData("78", "00", true, false, "USR_SPEC_EROM10_7", "USR_SPEC_EROM10_6", "USR_SPEC_EROM10_5", "USR_SPEC_EROM10_4", "USR_SPEC_EROM10_3", "USR_SPEC_EROM10_2", "USR_SPEC_EROM10_1", "USR_SPEC_EROM10_0");
            m_DicRegVal["79"] = new CRegData("79", "00", true, false, "USR_SPEC_EROM11_7", "USR_SPEC_EROM11_6", "USR_SPEC_EROM11_5", "USR_SPEC_EROM11_4", "USR_SPEC_EROM11_3", "USR_SPEC_EROM11_2", "USR_SPEC_EROM11_1", "USR_SPEC_EROM11_0");
            m_DicRegVal["7A"] = new CRegData("7A", "00", true, false, "USR_SPEC_EROM12_7", "USR_SPEC_EROM12_6", "USR_SPEC_EROM12_5", "USR_SPEC_EROM12_4", "USR_SPEC_EROM12_3", "USR_SPEC_EROM12_2", "USR_SPEC_EROM12_1", "USR_SPEC_EROM12_0");
            m_DicRegVal["7B"] = new CRegData("7B", "00", true, false, "USR_SPEC_EROM13_7", "USR_SPEC_EROM13_6", "USR_SPEC_EROM13_5", "USR_SPEC_EROM13_4", "USR_SPEC_EROM13_3", "USR_SPEC_EROM13_2", "USR_SPEC_EROM13_1", "USR_SPEC_EROM13_0");
            m_DicRegVal["7C"] = new CRegData("7C", "00", true, false, "USR_SPEC_EROM14_7", "USR_SPEC_EROM14_6", "USR_SPEC_EROM14_5", "USR_SPEC_EROM14_4", "USR_SPEC_EROM14_3", "USR_SPEC_EROM14_2", "USR_SPEC_EROM14_1", "USR_SPEC_EROM14_0");
            m_DicRegVal["7D"] = new CRegData("7D", "00", true, false, "USR_SPEC_EROM15_7", "USR_SPEC_EROM15_6", "USR_SPEC_EROM15_5", "USR_SPEC_EROM15_4", "USR_SPEC_EROM15_3", "USR_SPEC_EROM15_2", "USR_SPEC_EROM15_1", "USR_SPEC_EROM15_0");
            m_DicRegVal["7E"] = new CRegData("7E", "00", true, false, "USR_SPEC_EROM16_7", "USR_SPEC_EROM16_6", "USR_SPEC_EROM16_5", "USR_SPEC_EROM16_4", "USR_SPEC_EROM16_3", "USR_SPEC_EROM16_2", "USR_SPEC_EROM16_1", "USR_SPEC_EROM16_0");
            // The last three registers reverse the flag pair to (false, true). They are also the
            // only ones built that way, which is what the C_REG_CNT_DEBUG and
            // C_REG_CNT_COM_DISABLE counts rely on.
            m_DicRegVal["58"] = new CRegData("58", "00", false, true, "", "", "", "", "ETEST_RESULT", "ETEST_END", "EVERIFY_MODE", "ETEST_START");
            m_DicRegVal["58"].BitEnable = new bool[8] { false, false, false, false, true, true, true, true };
            m_DicRegVal["59"] = new CRegData("59", "00", false, true, "", "UP_TEST_STS", "DOWN_TEST_STS", "S_BS_TEST", "", "", "RAM_CHK_END", "RAM_CHK_START");
            // This mask has two gaps: the top position and the pair in the middle are masked off,
            // in line with the empty names.
            m_DicRegVal["59"].BitEnable = new bool[8] { false, true, true, true, false, false, true, true };
            m_DicRegVal["5A"] = new CRegData("5A", "00", false, true, "RAM_CHK_DATA_7", "RAM_CHK_DATA_6", "RAM_CHK_DATA_5", "RAM_CHK_DATA_4", "RAM_CHK_DATA_3", "RAM_CHK_DATA_2", "RAM_CHK_DATA_1", "RAM_CHK_DATA_0");

            // Sets m_iRegCount from the flags in force during construction; RegisterCnt recomputes
            // it on each read anyway.
            chkRegCount();
        }


        /// <summary>
        /// Worked values: Admin with the debug flag on gives 78, Admin with it off gives 78 − 3 =
        /// 75, and any other login gives 78 − 4 = 74 whatever the debug flag says.
        /// </summary>
        public void chkRegCount()
        {
            m_iRegCount = C_REG_CNT;
            if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
            {
                if (CDefineANSG04.T_RegDebug == false)
                {
                    m_iRegCount -= C_REG_CNT_DEBUG;
                }
            }
            else
            {
                m_iRegCount -= C_REG_CNT_COM_DISABLE;
            }
        }

        /// <summary>
        /// 특정 레지스터 값을 넣어줌
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="value"></param>
        public void setVal(string addr, string value)
        {
            //소속된 bit가 0인 경우 0을 무조건 넣어줌
            if (m_DicRegVal.ContainsKey(addr))
            {
                // An address that is not in the table is ignored without a message, and no new
                // entry is created.
                m_DicRegVal[addr].SetVal_BitCheck(value);
            }
        }


        /// <summary>
        /// 특정 레지스터 값을 넣어줌
        /// </summary>
        /// <param name="cnt"></param>
        /// <param name="data"></param>
        public void setVals(int cnt, string data)
        {
            // val is declared outside the loop, but every iteration assigns it before use, so no
            // value leaks from one record to the next.
            string val = "";

            try
            {
                // data holds cnt back-to-back 4-character records, each a two-digit hex address
                // followed by a two-digit hex value. The first record starts at offset 0, with no
                // count in front. Example: cnt 2 with "01F73412" sets register 01 from "F7" and
                // register 34 to "12".
                for (int i = 0; i < cnt; i++)
                {
                    // Record i starts at i × 4: 0, 4, 8 and so on. The address is read exactly as
                    // written, so it must be uppercase to match a key.
                    string addr = data.Substring(i * 4, 2);

                    switch (addr)
                    {
                        // BIT4~7은 무시한다.
                        case "01":
                            // Only the low four bits of register 01 are kept. "F7" parses to 0xF7,
                            // 0xF7 & 0x0F is 0x07, and that is stored as "07".
                            val = ((byte)(Convert.ToByte(data.Substring((i * 4) + 2, 2), 16) & 0x0F)).ToString("X2");
                            break;
                        default:
                            // Every other value is stored as its raw two characters. It is not
                            // parsed and does not go through the bit check that setVal applies.
                            val = data.Substring((i * 4) + 2, 2);
                            break;
                    }

                    // An address that is not a key throws KeyNotFoundException here. A string
                    // shorter than cnt × 4 throws from Substring, and a non-hex value for register
                    // 01 throws from Convert.ToByte.
                    m_DicRegVal[addr].Value = val;
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the loop, but the records already written stay in place, so
                // the table can be left partly updated. The inputs are logged first so the bad
                // record can be found.
                BLib.CLog.ERROUT(String.Format("[CRegister][SetVals({0},{1})]",cnt, data));
                BLib.CLog.ERROUT(ex.ToString());
            }
        }//end of setVals

        /// <summary>
        /// 특정 레지스터 전체 데이터를 가져옴
        /// </summary>
        /// <param name="addr"></param>
        /// <returns></returns>
        public CRegData getData(string addr)
        {
            // An empty address returns a new default CRegData that is not stored in the table. Any
            // other unknown address throws from the dictionary indexer.
            if (addr == "") return (new CRegData());
            return m_DicRegVal[addr];
        }

        /// <summary>
        /// 레지스터 어드레스를 String으로 가져옴
        /// </summary>
        /// <returns></returns>
        public string getReadStr()
        {
            int count = 0;

            // Only the debug flag is consulted here, not the login, unlike chkRegCount.
            if (CDefineANSG04.T_RegDebug)
                count = CRegister.C_REG_CNT;
            else
                count = CRegister.C_REG_CNT - CRegister.C_REG_CNT_DEBUG;

            // The count is written as two uppercase hex digits: 78 becomes "4E" and 75 becomes
            // "4B".
            m_sData = string.Format("{0:X2}", count);
            for (int i = 0; i < C_REG_CNT; i++)
            {
                // Debug registers are added only while the debug flag is on. Each register adds
                // just its two-character address, so the result is 2 + 2 × count characters: 158
                // for 78 registers, 152 for 75. The count in the header is not taken from this
                // loop, so it matches only while exactly C_REG_CNT_DEBUG entries report
                // IsRegDebug.
                if (m_DicRegVal[C_REG_ADDR[i]].IsRegDebug == false || (m_DicRegVal[C_REG_ADDR[i]].IsRegDebug && CDefineANSG04.T_RegDebug))
                    m_sData += string.Format("{0}", C_REG_ADDR[i]);
            }

            return m_sData;
        }

        /// <summary>
        /// 레지스터 데이터를 String으로 가져옴
        /// </summary>
        /// <returns></returns>
        public string getWriteStr()
        {
            int count = 0;

            // Same count rule as getReadStr: only the debug flag decides between 78 and 75.
            if (CDefineANSG04.T_RegDebug)
                count = CRegister.C_REG_CNT;
            else
                count = CRegister.C_REG_CNT - CRegister.C_REG_CNT_DEBUG; 
                    
            // Each record here is address plus value, the 4-character layout setVals parses, with
            // the two-digit count added in front.
            m_sData = string.Format("{0:X2}", count);
            for (int i = 0; i < C_REG_CNT; i++)
            {
                    // Example: with debug off, register 01 holding "07" adds "0107". If every
                    // value is two characters, the result is 2 + 4 × 75 = 302 characters.
                    if (m_DicRegVal[C_REG_ADDR[i]].IsRegDebug == false || (m_DicRegVal[C_REG_ADDR[i]].IsRegDebug && CDefineANSG04.T_RegDebug)) 
                    m_sData += string.Format("{0}{1}", C_REG_ADDR[i], m_DicRegVal[C_REG_ADDR[i]].Value);
            }

            return m_sData;
        }


        /// <summary>
        /// IC EEPROM에 쓰기 위한 문자열
        /// </summary>
        /// <returns></returns>
        public string getWriteStr_ICEEPRom()
        {
            int ebCnt = 0;

            // Unlike getWriteStr, this count depends on the login and not on the debug flag: 75
            // ("4B") for Admin and 74 ("4A") for everyone else.
            if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
                ebCnt = CRegister.C_REG_CNT - CRegister.C_REG_CNT_DEBUG;
            else
                ebCnt = CRegister.C_REG_CNT - CRegister.C_REG_CNT_COM_DISABLE;

            m_sData = string.Format("{0:X2}", ebCnt);
            for (int i = 0; i < C_REG_CNT; i++)
            {
                // The login is checked again for each register, so the test that selects registers
                // must agree with the count chosen above.
                if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
                {
                    // Admin output leaves out every register flagged IsRegDebug, even while the
                    // debug flag is on.
                    if (m_DicRegVal[C_REG_ADDR[i]].IsRegDebug == false)
                    m_sData += string.Format("{0}{1}", C_REG_ADDR[i], m_DicRegVal[C_REG_ADDR[i]].Value);
                }
                else
                {
                    // Other logins keep only registers flagged IsComEN. This selection rule
                    // differs from the Admin branch, so the two branches can pick different
                    // registers, not just different numbers of them.
                    if (m_DicRegVal[C_REG_ADDR[i]].IsComEN)
                    m_sData += string.Format("{0}{1}", C_REG_ADDR[i], m_DicRegVal[C_REG_ADDR[i]].Value);
                }
            }
            // The result has the same count-then-records layout as getWriteStr, so a reader of
            // either string can parse both the same way.
            return m_sData;
        }
    }
}
