namespace Pruefsystem
{
    /// <summary>
    /// Module types. The value is stored in artikel_daten.shsw, so the numbering is fixed: it follows
    /// the order of the default-article builders in artikel.load_default_artikel.
    /// </summary>
    public static class gl
    {
        public enum enum_dev_type
        {
            HFT_AIN_Multi_STR = 0,
            HFT_AOUT_Multi_STR = 1,
            FT_AOUT_Multi = 2,
            FT_AOUT_0_10V = 3,
            FT_AOUT_BIP_10V = 4,
            FT_AOUT_0_20mA = 5,
            FT_AOUT_4_20mA = 6,
            FT_AIN_Multi = 7,
            FT_AIN_0_10V = 8,
            FT_AIN_BIP_10V = 9,
            FT_AIN_0_20mA = 10,
            FT_AIN_4_20mA = 11,
            FT_AOUT_MULTI_SW = 12,
            FT_AIN_MULTI_SCIL = 13,
            FT_AIN_MULTI_SW = 14,
            HFT_AOUT_MULTI_SW = 15,
            HFT_AIN_MULTI_SCIL = 16,
            HFT_AIN_MULTI_SW = 17,
            HFT_RTD = 18,
            FT_RTD = 19,
            HFT_TH = 20,
            FT_TH = 21,
            no_module = 22
        }
    }

    /// <summary>The same numbering as gl.enum_dev_type, under the names the test sequences use.</summary>
    public enum Modul_typ
    {
        Allg_Modul_Io_Link_In = 0,
        Allg_Modul_Io_Link_Out = 1,
        ISHW_IO_Link_Out = 12,
        ISHW_IO_Link_In = 13,
        ISHW_IO_Link_Pf_In = 14,
        ISHW_IO_Link_Pf_Out = 15,
        ISHW_IO_Link_Wand_Out = 16,
        ISHW_IO_Link_Pf_Out_2ch = 17,
        MIRAQ_RTD_In = 18,
        MIRAQ_RTD_Out = 19,
        MIRAQ_TH_In = 20,
        MIRAQ_TH_Out = 21
    }

    /// <summary>LED tester port; 0 means none.</summary>
    public enum Led_switch_to
    {
        v24 = 1,
        v26 = 2
    }
}
