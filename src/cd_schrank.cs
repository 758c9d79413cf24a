/*
 * Two data-only structs: one gathers fields typed by device classes, the other holds boolean flags
 * plus adapter values paired by OT and UT suffixes; neither has methods, so all behaviour lives in
 * the code that fills and reads them.
 */
namespace Pruefsystem
{
    /// <summary>
    /// Being a struct, a default instance has each field at its default value, and copying the
    /// struct copies each field value.
    /// </summary>
    public struct str_geraete_schrank
    {
        public DeviceLib.valdalio_cube_20 dev_cube;
        public EyeVisionDLL.eyeVisionDLL dev_led_eye;
        public Geraete.Geräteklassen.matrix_pickering dev_matrix_1;
        public Geraete.Geräteklassen.matrix_shsw dev_matrix_2;
        public Geraete.Global.gbl_steuer_matrix dev_matrix;
        public Geraete.Geräteklassen.netzteil_tti dev_netzteil_tti;
        public Geraete.Geräteklassen.netzteil_hmp4040 dev_netzteil_hmp;
        public Geraete.Global.gbl_steuer_netzteil dev_netzteil;
        public Geraete.Geräteklassen.keithley_gpib dev_multimeter_keithley;
        public Geraete.Geräteklassen.agilent_multimeter dev_multimeter_agilent;
        public Geraete.Global.gbl_steuer_multimeter_raw dev_multimerter;
        public Geraete.Geräteklassen.kalibrator_martel3001_gpib dev_kalibrator_martel3001_gpib;
        public Geraete.Geräteklassen.kalibrator_martel3001_serial dev_kalibrator_martel3001_serial;
        public Geraete.Global.gbl_steuer_kalibrator dev_kalibrator;
        public Geraete.Geräteklassen.shsw_kamera dev_led_shsw;
        public Geraete.Geräteklassen.pruef_adapter dev_adapter;
        public Geraete.Geräteklassen.io_link_master_ifm dev_IOlink;

    }


    /// <summary>
    /// A default instance has every flag false, both adapter strings null and both adapter numbers
    /// 0; assignment copies all fields, so changing a copy leaves the original unchanged.
    /// </summary>
    public struct str_schrank
    {
        public bool notaus;
        public bool lichtvorhang_unterbrochen;
        public bool FI_vor_Nothalt;
        public bool F_vor_Nothalt;
        public bool FI_nach_Nothalt;
        public bool F_nach_Nothalt;
        public bool F_24Volt;
        public bool F_Mico;
        public bool Endschalter_oben;
        public bool Endschalter_unten;

        /// <summary>
        /// The OT and UT members form two parallel sets of the same shape: one string and one int
        /// each.
        /// </summary>
        public string adapter_bin_OT;
        public string adapter_bin_UT;
        public int adapter_typ_OT;
        public int adapter_typ_UT;
        public bool check_pruefadapter;
    }
}
