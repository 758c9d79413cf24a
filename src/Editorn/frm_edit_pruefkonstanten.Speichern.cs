/*
 * Writes the constants edited in this form to a semicolon-separated text file in the configuration
 * directory of hauptfenster, keeping a time-stamped copy of the previous file. save_konstanten
 * builds a fixed 100-line array, with a header in slot 0 and one "name;value" pair per slot after
 * it, renames the old file by copying and deleting it, and then writes the new lines. btn_ok_Click
 * runs this save before it opens frm_edit_toleranzen and closes the current form, so the values
 * are on disk by the time the next editor appears. Dispose releases the designer's component
 * container.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

namespace Pruefsystem.Editorn
{
    public partial class frm_edit_pruefkonstanten : Form
    {
        /// <summary>
        /// Reads each NumericUpDown and the one checkbox and turns them into text lines, then
        /// replaces the config file. The file position of a value depends only on its array index,
        /// so inserting a line shifts every later entry. Adding a value means growing the array and
        /// renumbering the slots after it.
        /// </summary>
        private void save_konstanten()
        {
            // Slots 0 through 99 are all assigned below, so the array size and the highest index
            // must change together. An index of 100 would throw IndexOutOfRangeException before
            // any file is touched.
            String[] konst_save = new String[100];

            // Slot 0 is a header rather than a setting. It holds the file name, the program
            // version and the local save time, which uses the current culture's format because
            // DateTime.ToString() is called without a culture.
            konst_save[0] = "(File:pruef_config_parameter.shsw, Version:" + hauptfenster.version() + ", Datum: " + DateTime.Now.ToString() + ")";
            // The column caption is appended to slot 0 rather than given its own slot, so the
            // written file starts with one line that holds both the header and the caption.
            konst_save[0] += "Beschreibung; Wert";
            // Each setting is written as "key;value" with the decimal Value formatted invariantly,
            // so the separator is always a dot. For example, 1.5 becomes "modul_strom;1.5" even on
            // a machine whose culture would print "1,5", and that comma would clash with nothing
            // here but would differ from the dot format.
            konst_save[1] = "modul_strom;" + num_modul_strom.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[2] = "modul_spannung;" + num_modul_spannung.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[3] = "modul_ueber;" + num_ueberspanung.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[4] = "modul_unter;" + num_unterspanung.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[5] = "Sensor_Grundlast;" + num_sensor_gr_last.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[6] = "Sensor_Last;" + num_sensor_last.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[7] = "bootloader_spannung_1;" + num_bootloader_spannung_1.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[8] = "bootloader_spannung_2;" + num_bootloader_spannung_2.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[9] = "OUT_Abgl_r_strom_anz;" + num_OUT_Abgl_r_strom_anz.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[10] = "OUT_Uebr_r_strom_anz;" + num_OUT_Uebr_r_strom_anz.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[11] = "OUT_Abgl_r_spann_anz;" + num_OUT_Abgl_r_spann_anz.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[12] = "OUT_Uebr_r_spann_anz;" + num_OUT_Uebr_r_spann_anz.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[13] = "OUT_r_strom_wait;" + num_OUT_r_strom_wait.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[14] = "OUT_r_spann_wait;" + num_OUT_r_spann_wait.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[15] = "IN_Abgl_r_strom_anz;" + num_IN_Abgl_r_strom_anz.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[16] = "IN_Uebr_r_strom_anz;" + num_IN_Uebr_r_strom_anz.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[17] = "IN_Abgl_r_spann_anz;" + num_IN_Abgl_r_spann_anz.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[18] = "IN_Uebr_r_spann_anz;" + num_IN_Uebr_r_spann_anz.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[19] = "IN_r_strom_wait;" + num_IN_r_strom_wait.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[20] = "IN_r_spann_wait;" + num_IN_r_spann_wait.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[21] = "OUT_SW_Abgl_r_strom_anz;" + num_OUT_SW_Abgl_r_strom_anz.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[22] = "OUT_SW_Uebr_r_strom_anz;" + num_OUT_SW_Uebr_r_strom_anz.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[23] = "OUT_SW_Abgl_r_spann_anz;" + num_OUT_SW_Abgl_r_spann_anz.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[24] = "OUT_SW_Uebr_r_spann_anz;" + num_OUT_SW_Uebr_r_spann_anz.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[25] = "OUT_SW_r_strom_wait;" + num_OUT_SW_r_strom_wait.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[26] = "OUT_SW_r_spann_wait;" + num_OUT_SW_r_spann_wait.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[27] = "IN_SW_Abgl_r_strom_anz;" + num_IN_SW_Abgl_r_strom_anz.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[28] = "IN_SW_Uebr_r_strom_anz;" + num_IN_SW_Uebr_r_strom_anz.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[29] = "IN_SW_Abgl_r_spann_anz;" + num_IN_SW_Abgl_r_spann_anz.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[30] = "IN_SW_Uebr_r_spann_anz;" + num_IN_SW_Uebr_r_spann_anz.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[31] = "IN_SW_r_strom_wait;" + num_IN_SW_r_strom_wait.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[32] = "IN_SW_r_spann_wait;" + num_IN_SW_r_spann_wait.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[33] = "modul_TH_strom;" + num_TH_strom.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[34] = "modul_TH_spannung;" + num_TH_spannung.Value.ToString(CultureInfo.InvariantCulture);
            // This key is written with an empty value, so the line ends right after the semicolon.
            konst_save[35] = "modul_TH_ueber;";
            konst_save[36] = "modul_TH_unter;" + num_TH_unterspanung.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[37] = "modul_TH_pt100_50;" + num_TH_pt100_50.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[38] = "modul_TH_thermo_k500;" + num_TH_thermo_k500.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[39] = "modul_TH_spannung_17V;" + num_TH_spannung_17V.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[40] = "modul_TH_spannung_19V;" + num_TH_spannung_19V.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[41] = "modul_TH_spannung_31V;" + num_TH_spannung_31V.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[42] = "modul_TH_spannung_29V;" + num_TH_spannung_29V.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[43] = "modul_TH_spannung_Pin2_1;" + num_TH_spannung_Pin2_1.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[44] = "modul_TH_spannung_Pin2_2;" + num_TH_spannung_Pin2_2.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[45] = "modul_TH_kali_p1000_100;" + num_TH_kali_p1000_100.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[46] = "modul_TH_kali_p1000_1300;" + num_TH_kali_p1000_1300.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[47] = "modul_TH_num_TH_kali_sp_1;" + num_TH_kali_sp_1.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[48] = "modul_TH_num_TH_kali_sp_2;" + num_TH_kali_sp_2.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[49] = "modul_TH_num_TH_kali_sp_3;" + num_TH_kali_sp_3.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[50] = "modul_TH_num_TH_kali_sp_4;" + num_TH_kali_sp_4.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[51] = "modul_TH_kali_prf_01;" + num_TH_kali_prf_01.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[52] = "modul_TH_kali_prf_02;" + num_TH_kali_prf_02.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[53] = "modul_TH_kali_prf_03;" + num_TH_kali_prf_03.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[54] = "modul_TH_kali_prf_04;" + num_TH_kali_prf_04.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[55] = "modul_TH_kali_prf_05;" + num_TH_kali_prf_05.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[56] = "modul_TH_kali_prf_06;" + num_TH_kali_prf_06.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[57] = "modul_RTD_strom;" + num_RTD_strom.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[58] = "modul_RTD_spannung;" + num_RTD_spannung.Value.ToString(CultureInfo.InvariantCulture);
            // This key is also written with an empty value, in the same way as slot 35.
            konst_save[59] = "modul_RTD_ueber;";
            konst_save[60] = "modul_RTD_unter;" + num_RTD_unterspanung.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[61] = "modul_RTD_pt100_50;" + num_RTD_pt100_50.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[62] = "modul_RTD_spannung_17V;" + num_RTD_spannung_17V.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[63] = "modul_RTD_spannung_19V;" + num_RTD_spannung_19V.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[64] = "modul_RTD_spannung_31V;" + num_RTD_spannung_31V.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[65] = "modul_RTD_spannung_29V;" + num_RTD_spannung_29V.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[66] = "modul_RTD_spannung_Pin2_1;" + num_RTD_spannung_Pin2_1.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[67] = "modul_RTD_spannung_Pin2_2;" + num_RTD_spannung_Pin2_2.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[68] = "modul_RTD_kali_p1000_200;" + num_RTD_kali_p1000_200.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[69] = "modul_RTD_kali_p1000_3800;" + num_RTD_kali_p1000_3800.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[70] = "modul_RTD_kali_p500_100;" + num_RTD_kali_p500_100.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[71] = "modul_RTD_kali_p500_1900;" + num_RTD_kali_p500_1900.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[72] = "modul_RTD_kali_p200_40;" + num_RTD_kali_p200_40.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[73] = "modul_RTD_kali_p200_760;" + num_RTD_kali_p200_760.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[74] = "modul_RTD_kali_p100_20;" + num_RTD_kali_p100_20.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[75] = "modul_RTD_kali_p100_380;" + num_RTD_kali_p100_380.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[76] = "modul_RTD_kali_p100K_55;" + num_RTD_kali_p100K_55.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[77] = "modul_RTD_kali_p100K_145;" + num_RTD_kali_p100K_145.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[78] = "modul_RTD_kali_aux_100;" + num_RTD_kali_aux_100.Value.ToString(CultureInfo.InvariantCulture);
            // Slots 79 to 92 read controls whose names use the RDT spelling while the keys use
            // RTD. The key text is what goes into the file, so renaming a control does not change
            // the file format.
            konst_save[79] = "modul_RTD_kali_prf_01;" + num_RDT_kali_prf_01.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[80] = "modul_RTD_kali_prf_02;" + num_RDT_kali_prf_02.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[81] = "modul_RTD_kali_prf_03;" + num_RDT_kali_prf_03.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[82] = "modul_RTD_kali_prf_04;" + num_RDT_kali_prf_04.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[83] = "modul_RTD_kali_prf_05;" + num_RDT_kali_prf_05.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[84] = "modul_RTD_kali_prf_06;" + num_RDT_kali_prf_06.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[85] = "modul_RTD_kali_prf_07;" + num_RDT_kali_prf_07.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[86] = "modul_RTD_kali_prf_08;" + num_RDT_kali_prf_08.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[87] = "modul_RTD_kali_prf_09;" + num_RDT_kali_prf_09.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[88] = "modul_RTD_kali_prf_10;" + num_RDT_kali_prf_10.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[89] = "modul_RTD_kali_prf_11;" + num_RDT_kali_prf_11.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[90] = "modul_RTD_kali_prf_12;" + num_RDT_kali_prf_12.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[91] = "modul_RTD_AUX_mw_count;" + num_RDT_aux_mw_count.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[92] = "modul_RTD_AUX_mw_wait;" + num_RDT_aux_mw_time.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[93] = "modul_TH_AUX_mw_count;" + num_TH_aux_mw_count.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[94] = "modul_TH_AUX_mw_wait;" + num_TH_aux_mw_time.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[95] = "num_wait_power_off_on;" + num_wait_power_off_on.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[96] = "num_wait_sofreset;" + num_wait_sofreset.Value.ToString(CultureInfo.InvariantCulture);
            konst_save[97] = "num_wait_bereitschaft;" + num_wait_bereitschaft.Value.ToString(CultureInfo.InvariantCulture);
            // The checkbox is stored as 1 for checked and 0 for unchecked, rather than as
            // True/False, to match the numeric form of the other entries.
            if (chk_rd_abgleich_default.Checked) konst_save[98] = "chk_rd_abgleich_default;1"; else konst_save[98] = "chk_rd_abgleich_default;0";
            // Slot 99 is the last slot. Any further setting needs a larger array above.
            konst_save[99] = "num_RDT_gain_korrektur;" + num_RDT_gain_korrektur.Value.ToString(CultureInfo.InvariantCulture);
            
            // The backup step copies the current file to a name that starts with
            // hauptfenster.get_version_zeit(), then deletes the original. Both calls share one try
            // block, so if the copy throws, the delete is skipped.
            try
            {
                // File.Copy is called without the overwrite flag. It throws if the source is
                // missing, for example on the first save, or if a backup with the same prefix
                // already exists. The empty catch below swallows either case.
                File.Copy(hauptfenster.config_dir + "pruef_config_parameter.shsw", hauptfenster.config_dir + hauptfenster.get_version_zeit() + "pruef_config_parameter.shsw");
                // Deleting is only reached after a successful copy. Even if it is skipped, the
                // next step overwrites the file anyway.
                File.Delete(hauptfenster.config_dir + "pruef_config_parameter.shsw");
            }
            catch
            {
            }
            // WriteAllLines is outside the try block, so an I/O error here propagates to the
            // caller. In btn_ok_Click that means the next form is not opened and this form stays
            // open. The file is created or truncated and written with Encoding.Default, whose code
            // page depends on the runtime and system, with one line per array element.
            File.WriteAllLines(hauptfenster.config_dir + "pruef_config_parameter.shsw", konst_save, Encoding.Default);

        }

        /// <summary>
        /// Confirms the edit. It saves first, then opens the tolerance editor with the same
        /// hauptfenster reference and the flag true. The current form closes only after the save
        /// has returned without an exception.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            save_konstanten();
            // The new form gets hauptfenster rather than this form as its link, so it does not
            // depend on this form after Close.
            frm_edit_toleranzen formular = new frm_edit_toleranzen(hauptfenster, true);
            // Show is non-modal and returns at once, so Close below runs while the tolerance
            // editor stays open.
            formular.Show();
            this.Close();
        }

        private void numericUpDown3_ValueChanged(object sender, EventArgs e)
        {

        }

        private void label48_Click(object sender, EventArgs e)
        {

        }

        private void label95_Click(object sender, EventArgs e)
        {

        }

        private void tabPage5_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Designer-pattern disposal. The components container holds non-control components created
        /// by the designer, and it is disposed only on an explicit Dispose (disposing true), never
        /// from the finalizer path. The base call then releases the form's own controls and window
        /// handle, and it runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer created no container, so the null check
            // avoids a NullReferenceException.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
