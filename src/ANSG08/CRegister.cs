/*
 * Keeps an in-memory image of a device's 8-bit registers, keyed by two-character hex address, and
 * converts it to and from hex strings. The constructor fills the dictionary with one entry per
 * address in C_REG_ADDR. Each entry starts at "00" and carries eight bit names, then some bit
 * masks are narrowed. setVal and setVals update values from outside. getReadStr, getWriteStr and
 * getWriteStr_ICEEPRom walk C_REG_ADDR in its order and emit a two-digit count followed by
 * addresses or address/value pairs. Which registers they include depends on the static login and
 * register-debug flags read at call time, and the three builders share the m_sData buffer.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using BLib;

namespace LandeNix.ANSG08
{
    /// <summary>
    /// Each instance owns its own dictionary, so values set on one instance do not show up in
    /// another. The address list and the count constants are static and shared by all instances.
    /// </summary>
    class CRegister
    {
        /// <summary>
        /// Must equal both the length of C_REG_ADDR and the number of entries the constructor adds
        /// (89 of each here). Every builder loops i from 0 to C_REG_CNT and looks up C_REG_ADDR[i]
        /// in the dictionary, so a mismatch throws IndexOutOfRangeException or
        /// KeyNotFoundException.
        /// </summary>
        public const int C_REG_CNT = 89;
        /// <summary>
        /// Number of registers dropped from the read and write strings when register-debug mode is
        /// off. The constructor passes true as the fourth CRegData argument for exactly three
        /// addresses: 58, 59 and 5A.
        /// </summary>
        public const int C_REG_CNT_DEBUG = 3;
        /// <summary>
        /// Number of registers dropped for non-Admin logins. The constructor passes false as the
        /// third CRegData argument for exactly four addresses: 4A, 58, 59 and 5A.
        /// </summary>
        public const int C_REG_CNT_COM_DISABLE = 4;

        /// <summary>
        /// Cached result of chkRegCount. It goes stale whenever the login or debug flag changes
        /// after the last call, which is why RegisterCnt recomputes it on every read.
        /// </summary>
        int m_iRegCount;
        public int RegisterCnt
        {
            // Recomputes before returning because the login ID and debug flag are static and can
            // change between reads. For example, an Admin with debug off gets 86, and any
            // non-Admin login gets 85.
            get
            {
                chkRegCount();
                return m_iRegCount;
            }
        }

        /// <summary>
        /// Exposes the live dictionary itself, not a copy, so callers can add, remove or change
        /// entries and the string builders will see those changes. Removing any address listed in
        /// C_REG_ADDR makes every builder throw.
        /// </summary>
        public Dictionary<String, CRegData> DicRegister
        {
            get { return m_DicRegVal; }
        }

        Dictionary<String, CRegData> m_DicRegVal = new Dictionary<String, CRegData>();

        /// <summary>
        /// Scratch string shared by the three string builders. Each call resets it with its own
        /// count prefix before appending. Strings are immutable, so a result returned earlier keeps
        /// its content after the field is overwritten.
        /// </summary>
        string m_sData = "";

        /// <summary>
        /// CRegData arguments are address, initial value "00", two flags, then eight bit names from
        /// bit 7 down to bit 0, with an empty name marking an unnamed slot. Entries are added in
        /// the same order as C_REG_ADDR. Reusing a key through the indexer would silently replace
        /// the earlier entry instead of throwing.
        /// </summary>
        public CRegister()
        {
            // Since names run from bit 7 to bit 0, CH7_EN labels the most significant bit of
            // register 01 and CH0_EN the least.
            m_DicRegVal["01"] = new CRegData("01", "00", true, false, "CH7_EN", "CH6_EN", "CH5_EN", "CH4_EN", "CH3_EN", "CH2_EN", "CH1_EN", "CH0_EN");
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
            m_DicRegVal["1B"] = new CRegData("1B", "00", true, false, "MAX_PERCENT_7", "MAX_PERCENT_6", "MAX_PERCENT_5", "MAX_PERCENT_4", "MAX_PERCENT_3", "MAX_PERCENT_2", "MAX_PERCENT_1", "MAX_PERCENT_0");
            m_DicRegVal["1C"] = new CRegData("1C", "00", true, false, "D2_ERR_DISPLAY", "D2_CURR_CTRL_4", "D2_CURR_CTRL_3", "D2_CURR_CTRL_2", "D2_CURR_CTRL_1", "D2_CURR_CTRL_0", "D2_CAP_CTRL_1", "D2_CAP_CTRL_0");

            m_DicRegVal["1D"] = new CRegData("1D", "00", true, false, "D2_CH7_SEL", "D2_CH6_SEL", "D2_CH5_SEL", "D2_CH4_SEL", "D2_CH3_SEL", "D2_CH2_SEL", "D2_CH1_SEL", "D2_CH0_SEL");
            m_DicRegVal["1E"] = new CRegData("1E", "00", true, false, "D2_PERCENT_7", "D2_PERCENT_6", "D2_PERCENT_5", "D2_PERCENT_4", "D2_PERCENT_3", "D2_PERCENT_2", "D2_PERCENT_1", "D2_PERCENT_0");
            m_DicRegVal["1F"] = new CRegData("1F", "00", true, false, "D2_CAL_HTIME_3", "D2_CAL_HTIME_2", "D2_CAL_HTIME_1", "D2_CAL_HTIME_0", "D2_MFM_CNT_OPT3", "D2_MFM_CNT_OPT2", "D2_MFM_CNT_OPT1", "D2_MFM_CNT_OPT0");

            m_DicRegVal["20"] = new CRegData("20", "00", true, false, "D2_EXP_TIME_FAST", "D2_EXP_TIME_6", "D2_EXP_TIME_5", "D2_EXP_TIME_4", "D2_EXP_TIME_3", "D2_EXP_TIME_2", "D2_EXP_TIME_1", "D2_EXP_TIME_0");
            m_DicRegVal["21"] = new CRegData("21", "00", true, false, "DUMMY_FDUTY_3", "DUMMY_FDUTY_2", "DUMMY_FDUTY_1", "DUMMY_FDUTY_0", "SENSE_FDUTY_3", "SENSE_FDUTY_2", "SENSE_FDUTY_1", "SENSE_FDUTY_0");
            // The empty third name leaves bit 5 of register 22 unnamed, and the BitEnable override
            // further down turns that slot off. Register 24 follows the same pattern.
            m_DicRegVal["22"] = new CRegData("22", "00", true, false, "SCALE_LLEVEL_9", "SCALE_LLEVEL_8", "", "SCALE_LMFM_SEL12", "SCALE_LMFM_SEL11", "SCALE_LMFM_SEL10", "SCALE_LMFM_SEL9", "SCALE_LMFM_SEL8");
            m_DicRegVal["23"] = new CRegData("23", "00", true, false, "SCALE_LMFM_SEL7", "SCALE_LMFM_SEL6", "SCALE_LMFM_SEL5", "SCALE_LMFM_SEL4", "SCALE_LMFM_SEL3", "SCALE_LMFM_SEL2", "SCALE_LMFM_SEL1", "SCALE_LMFM_SEL0");
            m_DicRegVal["24"] = new CRegData("24", "00", true, false, "SCALE_HLEVEL_9", "SCALE_HLEVEL_8", "", "SCALE_HMFM_SEL12", "SCALE_HMFM_SEL11", "SCALE_HMFM_SEL10", "SCALE_HMFM_SEL9", "SCALE_HMFM_SEL8");
            m_DicRegVal["25"] = new CRegData("25", "00", true, false, "SCALE_HMFM_SEL7", "SCALE_HMFM_SEL6", "SCALE_HMFM_SEL5", "SCALE_HMFM_SEL4", "SCALE_HMFM_SEL3", "SCALE_HMFM_SEL2", "SCALE_HMFM_SEL1", "SCALE_HMFM_SEL0");
            m_DicRegVal["26"] = new CRegData("26", "00", true, false, "SCALE_LLEVEL_7", "SCALE_LLEVEL_6", "SCALE_LLEVEL_5", "SCALE_LLEVEL_4", "SCALE_LLEVEL_3", "SCALE_LLEVEL_2", "SCALE_LLEVEL_1", "SCALE_LLEVEL_0");
            m_DicRegVal["27"] = new CRegData("27", "00", true, false, "SCALE_HLEVEL_7", "SCALE_HLEVEL_6", "SCALE_HLEVEL_5", "SCALE_HLEVEL_4", "SCALE_HLEVEL_3", "SCALE_HLEVEL_2", "SCALE_HLEVEL_1", "SCALE_HLEVEL_0");
            m_DicRegVal["28"] = new CRegData("28", "00", true, false, "SCALED_LSENS_7", "SCALED_LSENS_6", "SCALED_LSENS_5", "SCALED_LSENS_4", "SCALED_LSENS_3", "SCALED_LSENS_2", "SCALED_LSENS_1", "SCALED_LSENS_0");
            m_DicRegVal["29"] = new CRegData("29", "00", true, false, "SCALED_HSENS_7", "SCALED_HSENS_6", "SCALED_HSENS_5", "SCALED_HSENS_4", "SCALED_HSENS_3", "SCALED_HSENS_2", "SCALED_HSENS_1", "SCALED_HSENS_0");

            m_DicRegVal["2B"] = new CRegData("2B", "00", true, false, "SCALE_LEN_CH8", "SCALE_LEN_CH7", "SCALE_LEN_CH6", "SCALE_LEN_CH5", "SCALE_LEN_CH4", "SCALE_LEN_CH3", "SCALE_LEN_CH2", "SCALE_LEN_CH1");
            m_DicRegVal["2C"] = new CRegData("2C", "00", true, false, "SCALE_HEN_CH8", "SCALE_HEN_CH7", "SCALE_HEN_CH6", "SCALE_HEN_CH5", "SCALE_HEN_CH4", "SCALE_HEN_CH3", "SCALE_HEN_CH2", "SCALE_HEN_CH1");
            m_DicRegVal["34"] = new CRegData("34", "00", true, false, "INIT_CAL_OPT_2", "INIT_CAL_OPT_1", "INIT_CAL_OPT_0", "STS_CLR_EN", "CLK_SEL_1", "CLK_SEL_0", "RB_SEL_1", "RB_SEL_0");
            m_DicRegVal["35"] = new CRegData("35", "00", true, false, "SEN_FAST_OPT", "RF_EXP_TIME_6", "RF_EXP_TIME_5", "RF_EXP_TIME_4", "RF_EXP_TIME_3", "RF_EXP_TIME_2", "RF_EXP_TIME_1", "RF_EXP_TIME_0");
            m_DicRegVal["36"] = new CRegData("36", "00", true, false, "RESP_OFF_CTRL_2", "RESP_OFF_CTRL_1", "RESP_OFF_CTRL_0", "RESP_CTRL_2", "RESP_CTRL_1", "RESP_CTRL_0", "BF_MODE", "SOFT_RST");
            m_DicRegVal["37"] = new CRegData("37", "00", true, false, "STATE_CNT_2", "STATE_CNT_1", "STATE_CNT_0", "CAL_PRE_SCALER_4", "CAL_PRE_SCALER_3", "CAL_PRE_SCALER_2", "CAL_PRE_SCALER_1", "CAL_PRE_SCALER_0");
            m_DicRegVal["38"] = new CRegData("38", "00", true, false, "IMP_SEL", "SIN_MULTI_MODE", "CAL_HOLD_TIME_3", "CAL_HOLD_TIME_2", "CAL_HOLD_TIME_1", "CAL_HOLD_TIME_0", "PRESCALE_CLR", "CLK_OFF");
            m_DicRegVal["39"] = new CRegData("39", "00", true, false, "SENS01_7", "SENS01_6", "SENS01_5", "SENS01_4", "SENS01_3", "SENS01_2", "SENS01_1", "SENS01_0");
            m_DicRegVal["3A"] = new CRegData("3A", "00", true, false, "SENS02_7", "SENS02_6", "SENS02_5", "SENS02_4", "SENS02_3", "SENS02_2", "SENS02_1", "SENS02_0");
            m_DicRegVal["3B"] = new CRegData("3B", "00", true, false, "SENS03_7", "SENS03_6", "SENS03_5", "SENS03_4", "SENS03_3", "SENS03_2", "SENS03_1", "SENS03_0");
            m_DicRegVal["3C"] = new CRegData("3C", "00", true, false, "SENS04_7", "SENS04_6", "SENS04_5", "SENS04_4", "SENS04_3", "SENS04_2", "SENS04_1", "SENS04_0");
            m_DicRegVal["3D"] = new CRegData("3D", "00", true, false, "SENS05_7", "SENS05_6", "SENS05_5", "SENS05_4", "SENS05_3", "SENS05_2", "SENS05_1", "SENS05_0");
            m_DicRegVal["3E"] = new CRegData("3E", "00", true, false, "SENS06_7", "SENS06_6", "SENS06_5", "SENS06_4", "SENS06_3", "SENS06_2", "SENS06_1", "SENS06_0");
            m_DicRegVal["3F"] = new CRegData("3F", "00", true, false, "SENS07_7", "SENS07_6", "SENS07_5", "SENS07_4", "SENS07_3", "SENS07_2", "SENS07_1", "SENS07_0");
            m_DicRegVal["40"] = new CRegData("40", "00", true, false, "SENS08_7", "SENS08_6", "SENS08_5", "SENS08_4", "SENS08_3", "SENS08_2", "SENS08_1", "SENS08_0");
            m_DicRegVal["41"] = new CRegData("41", "00", true, false, "RND_BF_UP_1", "RND_BF_UP_0", "RND_BF_DOWN_1", "RND_BF_DOWN_0", "SEN_BF_UP_1", "SEN_BF_UP_0", "SEN_BF_DOWN_1", "SEN_BF_DOWN_0");
            m_DicRegVal["42"] = new CRegData("42", "00", true, false, "RND_BS_UP_1", "RND_BS_UP_0", "RND_BS_DOWN_1", "RND_BS_DOWN_0", "SEN_BS_UP_1", "SEN_BS_UP_0", "SEN_BS_DOWN_1", "SEN_BS_DOWN_0");

            m_DicRegVal["43"] = new CRegData("43", "00", true, false, "PWN_D1_3", "PWN_D1_2", "PWN_D1_1", "PWN_D1_0", "PWN_D0_3", "PWN_D0_2", "PWN_D0_1", "PWN_D0_0");
            m_DicRegVal["44"] = new CRegData("44", "00", true, false, "PWN_D3_3", "PWN_D3_2", "PWN_D3_1", "PWN_D3_0", "PWN_D2_3", "PWN_D2_2", "PWN_D2_1", "PWN_D2_0");
            m_DicRegVal["45"] = new CRegData("45", "00", true, false, "PWN_D5_3", "PWN_D5_2", "PWN_D5_1", "PWN_D5_0", "PWN_D4_3", "PWN_D4_2", "PWN_D4_1", "PWN_D4_0");
            m_DicRegVal["46"] = new CRegData("46", "00", true, false, "PWN_D7_3", "PWN_D7_2", "PWN_D7_1", "PWN_D7_0", "PWN_D6_3", "PWN_D6_2", "PWN_D6_1", "PWN_D6_0");
            m_DicRegVal["47"] = new CRegData("47", "00", true, false, "SENS_LOOP_7", "SENS_LOOP_6", "SENS_LOOP_5", "SENS_LOOP_4", "SENS_LOOP_3", "SENS_LOOP_2", "SENS_LOOP_1", "SENS_LOOP_0");

            m_DicRegVal["48"] = new CRegData("48", "00", true, false, "TUNE_SIGN", "TUNED_SENS_6", "TUNED_SENS_5", "TUNED_SENS_4", "TUNED_SENS_3", "TUNED_SENS_2", "TUNED_SENS_1", "TUNED_SENS_0");
            // 4A is the only entry whose third and fourth arguments are both false. It therefore
            // counts toward C_REG_CNT_COM_DISABLE but not toward C_REG_CNT_DEBUG.
            m_DicRegVal["4A"] = new CRegData("4A", "00", false, false, "", "", "", "", "LDO_CAP_CTRL3", "LDO_CAP_CTRL2", "LDO_CAP_CTRL1", "LDO_CAP_CTRL0");
            // Bits 7 and 3 of 4B have no name; its BitEnable override below disables exactly those
            // two slots.
            m_DicRegVal["4B"] = new CRegData("4B", "00", true, false, "", "INIT_CAL_D2_UP_2", "INIT_CAL_D2_UP_1", "INIT_CAL_D2_UP_0", "", "INIT_CAL_D2_DN_2", "INIT_CAL_D2_DN_1", "INIT_CAL_D2_DN_0");
            m_DicRegVal["4C"] = new CRegData("4C", "00", true, false, "D2_BF_UP_1", "D2_BF_UP_0", "D2_BF_DOWN_1", "D2_BF_DOWN_0", "D2_BS_UP_1", "D2_BS_UP_0", "D2_BS_DOWN_1", "D2_BS_DOWN_0");



            m_DicRegVal["4F"] = new CRegData("4F", "00", true, false, "PORT_MODE_7", "PORT_MODE_6", "PORT_MODE_5", "PORT_MODE_4", "PORT_MODE_3", "PORT_MODE_2", "PORT_MODE_1", "PORT_MODE_0");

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


            // Address 00 sits near the end of C_REG_ADDR, not at the start. It is serialized after
            // 7E rather than in numeric order.
            m_DicRegVal["00"] = new CRegData("00", "00", true, false, "EEPROM_SET1_7", "EEPROM_SET1_6", "EEPROM_SET1_5", "EEPROM_SET1_4", "EEPROM_SET1_3", "EEPROM_SET1_2", "EEPROM_SET1_1", "EEPROM_SET1_0");

            // 58, 59 and 5A are the only entries with false then true as their flags. They are the
            // three counted by C_REG_CNT_DEBUG and three of the four counted by
            // C_REG_CNT_COM_DISABLE.
            m_DicRegVal["58"] = new CRegData("58", "00", false, true, "", "", "", "", "ETEST_RESULT", "ETEST_END", "EVERIFY_MODE", "ETEST_START");
            m_DicRegVal["59"] = new CRegData("59", "00", false, true, "", "UP_TEST_STS", "DOWN_TEST_STS", "S_BS_TEST", "", "", "RAM_CHK_END", "RAM_CHK_START");
            m_DicRegVal["5A"] = new CRegData("5A", "00", false, true, "RAM_CHK_DATA_7", "RAM_CHK_DATA_6", "RAM_CHK_DATA_5", "RAM_CHK_DATA_4", "RAM_CHK_DATA_3", "RAM_CHK_DATA_2", "RAM_CHK_DATA_1", "RAM_CHK_DATA_0");
            // Bit 7 of 5F is unnamed, leaving seven named address bits; its mask below disables
            // only that top slot.
            m_DicRegVal["5F"] = new CRegData("5F", "00", true, false, "", "EEPROM_ADDR_6", "EEPROM_ADDR_5", "EEPROM_ADDR_4", "EEPROM_ADDR_3", "EEPROM_ADDR_2", "EEPROM_ADDR_1", "EEPROM_ADDR_0");
            m_DicRegVal["60"] = new CRegData("60", "00", true, false, "EEPROM_WR_DATA_7", "EEPROM_WR_DATA_6", "EEPROM_WR_DATA_5", "EEPROM_WR_DATA_4", "EEPROM_WR_DATA_3", "EEPROM_WR_DATA_2", "EEPROM_WR_DATA_1", "EEPROM_WR_DATA_0");
            m_DicRegVal["61"] = new CRegData("61", "00", true, false, "EEPROM_RD_DATA_7", "EEPROM_RD_DATA_6", "EEPROM_RD_DATA_5", "EEPROM_RD_DATA_4", "EEPROM_RD_DATA_3", "EEPROM_RD_DATA_2", "EEPROM_RD_DATA_1", "EEPROM_RD_DATA_0");

            m_DicRegVal["7F"] = new CRegData("7F", "00", true, false, "EEPROM_SET2_7", "EEPROM_SET2_6", "EEPROM_SET2_5", "EEPROM_SET2_4", "EEPROM_SET2_3", "EEPROM_SET2_2", "EEPROM_SET2_1", "EEPROM_SET2_0");

            // BitEnable arrays use the same bit-7-first order as the names. Each array here is
            // false exactly where the name list has an empty string, such as the third slot (bit
            // 5) of 22 and 24. These lines must come after the entries are added, since the
            // indexer throws on a missing key.
            m_DicRegVal["22"].BitEnable = new bool[] { true, true, false, true, true, true, true, true };
            m_DicRegVal["24"].BitEnable = new bool[] { true, true, false, true, true, true, true, true };
            m_DicRegVal["4A"].BitEnable = new bool[] { false, false, false, false, true, true, true, true };
            m_DicRegVal["4B"].BitEnable = new bool[] { false, true, true, true, false, true, true, true };
            m_DicRegVal["58"].BitEnable = new bool[] { false, false, false, false, true, true, true, true };
            m_DicRegVal["59"].BitEnable = new bool[] { false, true, true, true, false, false, true, true };
            m_DicRegVal["5F"].BitEnable = new bool[] { false, true, true, true, true, true, true, true };
            // 61 has all eight bits named, yet its mask disables every bit. It is the only
            // override here that turns off named bits.
            m_DicRegVal["61"].BitEnable = new bool[] { false, false, false, false, false, false, false, false };




            // Fixes m_iRegCount from the login and debug flags as they are at construction time.
            chkRegCount();
        }

        /// <summary>
        /// Starts from 89 and subtracts according to login. An Admin keeps 89 with register-debug
        /// on and 86 with it off; any other login gets 85 whatever the debug flag. The result
        /// matches the getWriteStr_ICEEPRom prefix for non-Admin logins and for Admin with debug
        /// off, and matches the getReadStr and getWriteStr prefix only for Admin.
        /// </summary>
        public void chkRegCount()
        {
            m_iRegCount = C_REG_CNT;

            if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
            {
                if (CDefineANSG08.T_RegDebug == false)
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
        /// Sets the order in which registers are serialized and which key each loop index maps to.
        /// It is not sorted: 00, 58 to 61 and 7F come after 7E. Because it is a public static
        /// array, any caller can reassign its elements, changing the output of every instance.
        /// </summary>
        public static string[] C_REG_ADDR =
        {
            "01",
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
            "3D",
            "3E",
            "3F",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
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
            "00",
            "58",
            "59",
            "5A",
            "5F",
            "60",
            "61",
            "7F"
        };

        /// <summary>
        /// An address that is not in the dictionary is ignored without error, unlike in setVals or
        /// getData. The value goes through CRegData.SetVal_BitCheck rather than being assigned to
        /// Value directly, as setVals does.
        /// </summary>
        public void setVal(string addr, string value)
        {
            if(m_DicRegVal.ContainsKey(addr))
            {
                m_DicRegVal[addr].SetVal_BitCheck(value);
            }
        }

        /// <summary>
        /// Parses cnt fixed four-character records starting at offset 0, each a two-character
        /// address followed by a two-character value, with no count prefix. For example, cnt 2 with
        /// data "011205AB" stores "12" in 01 and "AB" in 05.
        /// </summary>
        public void setVals(int cnt, string data)
        {
            try
            {
                for (int i = 0; i < cnt; i++)
                {
                    // Record offsets are i*4 for the address and i*4+2 for the value. For i = 1,
                    // the address is characters 4-5 and the value characters 6-7.
                    string sAddr = data.Substring((i * 4) + 0, 2);
                    string sVal = data.Substring((i * 4) + 2, 2);

                    // An address that is not present throws KeyNotFoundException here instead of
                    // adding an entry. The value is stored exactly as sliced, with no hex check in
                    // this method.
                    m_DicRegVal[sAddr].Value = sVal;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a null or too-short data string or an unknown address, is
                // logged and swallowed. Records processed before the failure keep their new
                // values, so the image can end up partly updated.
                CLog.ERROUT(String.Format("[CRegister][SetVals({0},{1})]", cnt, data));
                CLog.ERROUT(ex.ToString());
            }  
        }

        /// <summary>
        /// An empty address returns a new default CRegData that is never stored, so changes made to
        /// it are not kept. Any other missing address throws KeyNotFoundException, and a null
        /// address throws ArgumentNullException from the dictionary.
        /// </summary>
        public CRegData getData(string addr)
        {
            if (addr == "")
            {
                return new CRegData();
            }
            return m_DicRegVal[addr];
        }


        /// <summary>
        /// Builds a two-digit count followed by the included addresses only, without values. With
        /// debug off the count is 86 ("56"); with debug on it is 89 ("59") and every address is
        /// listed. The login ID is not consulted. The prefix comes from the constants, not from how
        /// many addresses are appended, so it stays accurate only while exactly C_REG_CNT_DEBUG
        /// entries report IsRegDebug.
        /// </summary>
        public string getReadStr()
        {
            int iRegCount;

            if (CDefineANSG08.T_RegDebug == true)
            {
                iRegCount = C_REG_CNT;
            }
            else
            {
                iRegCount = C_REG_CNT - C_REG_CNT_DEBUG;
            }

            // X2 formats as two uppercase hex digits, so 86 becomes "56". The prefix stays two
            // characters only for counts up to 255.
            m_sData = string.Format("{0:X2}", iRegCount);

            for (int i = 0; i < C_REG_CNT; i++)
            {
                // Reduces to IsRegDebug == false || T_RegDebug: debug registers are appended only
                // while debug mode is on, and all others always.
                if ( (m_DicRegVal[ C_REG_ADDR[i] ].IsRegDebug == false) ||   // IsRegDebug == false 인 항목이거나 
                    ((m_DicRegVal[ C_REG_ADDR[i] ].IsRegDebug == true) && (CDefineANSG08.T_RegDebug == true)) ) // IsRegDebug == true 이고 Debug Mode 인 경우만
                {
                    m_sData += string.Format("{0}", C_REG_ADDR[ i ]);
                }
            }

            return m_sData;
        }

        /// <summary>
        /// Uses the same count prefix and selection as getReadStr, but each record is the address
        /// followed by the stored Value. This is the same four-character layout setVals reads, for
        /// example "56" then "0100", "0500" and so on while values are still "00". A Value that is
        /// not two characters long shifts every following record.
        /// </summary>
        public string getWriteStr()
        {
            int iRegCount;

            if (CDefineANSG08.T_RegDebug == true)
            {
                iRegCount = C_REG_CNT;
            }
            else
            {
                iRegCount = C_REG_CNT - C_REG_CNT_DEBUG;
            }

            m_sData = string.Format("{0:X2}", iRegCount);

            for (int i = 0; i < C_REG_CNT; i++)
            {
                if ((m_DicRegVal[C_REG_ADDR[i]].IsRegDebug == false) ||   // IsRegDebug == false 인 항목이거나 
                    ((m_DicRegVal[C_REG_ADDR[i]].IsRegDebug == true) && (CDefineANSG08.T_RegDebug == true))) // IsRegDebug == true 이고 Debug Mode 인 경우만
                {
                    m_sData += string.Format("{0}{1}", C_REG_ADDR[ i ], m_DicRegVal[ C_REG_ADDR[i] ].Value );
                }
            }

            return m_sData;
        }

        /// <summary>
        /// Chooses by login rather than by debug mode. An Admin gets count 86 ("56") with
        /// IsRegDebug entries skipped even when debug mode is on. Any other login gets 85 ("55")
        /// with entries whose IsComEN is false skipped.
        /// </summary>
        public string getWriteStr_ICEEPRom()
        {
            int n;

            if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
                n = C_REG_CNT - C_REG_CNT_DEBUG;
            else
                n = C_REG_CNT - C_REG_CNT_COM_DISABLE;

            m_sData = string.Format("{0:X2}", n);

            for (int i = 0; i < C_REG_CNT; i++)
            {
                if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
                {
                    if (m_DicRegVal[C_REG_ADDR[i]].IsRegDebug == true)
                        continue;
                }
                else
                {
                    // For non-Admin logins the debug flags play no part; only IsComEN decides
                    // whether a register is written.
                    if (m_DicRegVal[C_REG_ADDR[i]].IsComEN == false)
                        continue;
                }

                // Appends address plus value in C_REG_ADDR order, so 00, 58 to 61 and 7F, when
                // included, land after 7E.
                m_sData += string.Format("{0}{1}", C_REG_ADDR[i], m_DicRegVal[C_REG_ADDR[i]].Value);
            }
     
            return m_sData;
        }

    }
}
