/*
 * Reads a semicolon-separated parameter file from the configuration directory and copies one value
 * per line into the editor form's numeric controls and one check box. Each line is split on ';'
 * and only field index 1 is used. That field is parsed as a decimal with the invariant culture, so
 * a dot is the decimal separator whatever the machine's locale. Lines are addressed by fixed
 * position: index 0 is never read, and indices 1 to 99 map to specific controls in seven blocks.
 * Each block has its own try/catch, so one bad block does not stop the later blocks from loading.
 */
using System;
using System.Windows.Forms;

namespace Pruefsystem.Editorn
{
    public partial class frm_edit_pruefkonstanten : Form
    {
        #region "Laden"

        private void lade_konstanten()
        {
            // Each inner block catches its own exceptions, so this outer handler is in practice
            // reached when the file cannot be read or when logging throws. In that case no control
            // is changed.
            try
            {
                // The two log entries bracket the file read, so a log holding only this first
                // entry points to the read itself having failed.
                hauptfenster.add_debug_log("Editor: lade_konstanten(): Lade Paramterdatei");
                // The file name is appended to config_dir by plain concatenation, so config_dir
                // needs a trailing directory separator for the file to be found inside that
                // directory. ReadAllLines loads the whole file at once, and the indices below
                // count lines from 0.
                string[] zeilen = System.IO.File.ReadAllLines(hauptfenster.config_dir + "pruef_config_parameter.shsw");
                hauptfenster.add_debug_log("Editor: lade_konstanten(): Paramter RAW geladen");

                // Holds the fields of the line currently being processed; it is reused by every
                // block and is overwritten on each line.
                string[] zeile;

                try
                {
                    //Standart Modul
                    zeile = zeilen[1].Split(';'); num_modul_strom.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    // Worked example: a line "name;12.5" splits into ["name", "12.5"], and field 1
                    // becomes 12.5m. Field 0 and any fields after index 1 are ignored, so only the
                    // order of the lines ties them to controls.
                    zeile = zeilen[2].Split(';'); num_modul_spannung.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[3].Split(';'); num_ueberspanung.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[4].Split(';'); num_unterspanung.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[5].Split(';'); num_sensor_gr_last.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[6].Split(';'); num_sensor_last.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[7].Split(';'); num_bootloader_spannung_1.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[8].Split(';'); num_bootloader_spannung_2.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[9].Split(';'); num_OUT_Abgl_r_strom_anz.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[10].Split(';'); num_OUT_Uebr_r_strom_anz.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[11].Split(';'); num_OUT_Abgl_r_spann_anz.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[12].Split(';'); num_OUT_Uebr_r_spann_anz.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[13].Split(';'); num_OUT_r_strom_wait.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[14].Split(';'); num_OUT_r_spann_wait.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[15].Split(';'); num_IN_Abgl_r_strom_anz.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[16].Split(';'); num_IN_Uebr_r_strom_anz.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[17].Split(';'); num_IN_Abgl_r_spann_anz.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[18].Split(';'); num_IN_Uebr_r_spann_anz.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[19].Split(';'); num_IN_r_strom_wait.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[20].Split(';'); num_IN_r_spann_wait.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    // Shown at most once per block, because the first exception leaves the block.
                    // The message does not say which line failed.
                    hauptfenster.add_debug_log("Editor: lade_konstanten(): Fehler konnte Standart Modul nicht laden");
                    MessageBox.Show("Fehler konnte Standart Modul Paramter nicht laden");
                }
                
                try
                {
                    // Single Wrie
                    zeile = zeilen[21].Split(';'); num_OUT_SW_Abgl_r_strom_anz.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[22].Split(';'); num_OUT_SW_Uebr_r_strom_anz.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[23].Split(';'); num_OUT_SW_Abgl_r_spann_anz.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[24].Split(';'); num_OUT_SW_Uebr_r_spann_anz.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[25].Split(';'); num_OUT_SW_r_strom_wait.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[26].Split(';'); num_OUT_SW_r_spann_wait.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[27].Split(';'); num_IN_SW_Abgl_r_strom_anz.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[28].Split(';'); num_IN_SW_Uebr_r_strom_anz.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[29].Split(';'); num_IN_SW_Abgl_r_spann_anz.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[30].Split(';'); num_IN_SW_Uebr_r_spann_anz.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[31].Split(';'); num_IN_SW_r_strom_wait.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[32].Split(';'); num_IN_SW_r_spann_wait.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    // As with the first block, controls assigned before the failing line keep
                    // their new values. The controls after it keep whatever they held before this
                    // call.
                    hauptfenster.add_debug_log("Editor: lade_konstanten(): Fehler konnte SingleWire Modul nicht laden");
                    MessageBox.Show("Fehler konnte SingleWire Modul Paramter nicht laden");
                }

                try
                {
                    //TH
                    zeile = zeilen[33].Split(';'); num_TH_strom.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[34].Split(';'); num_TH_spannung.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[35].Split(';');
                    zeile = zeilen[36].Split(';'); num_TH_unterspanung.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[37].Split(';'); num_TH_pt100_50.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[38].Split(';'); num_TH_thermo_k500.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[39].Split(';'); num_TH_spannung_17V.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[40].Split(';'); num_TH_spannung_19V.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[41].Split(';'); num_TH_spannung_31V.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[42].Split(';'); num_TH_spannung_29V.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[43].Split(';'); num_TH_spannung_Pin2_1.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[44].Split(';'); num_TH_spannung_Pin2_2.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[45].Split(';'); num_TH_kali_p1000_100.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[46].Split(';'); num_TH_kali_p1000_1300.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[47].Split(';'); num_TH_kali_sp_1.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[48].Split(';'); num_TH_kali_sp_2.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[49].Split(';'); num_TH_kali_sp_3.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[50].Split(';'); num_TH_kali_sp_4.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[51].Split(';'); num_TH_kali_prf_01.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[52].Split(';'); num_TH_kali_prf_02.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[53].Split(';'); num_TH_kali_prf_03.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[54].Split(';'); num_TH_kali_prf_04.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[55].Split(';'); num_TH_kali_prf_05.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[56].Split(';'); num_TH_kali_prf_06.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    hauptfenster.add_debug_log("Editor: lade_konstanten(): Fehler konnte TH Allgemein Modul nicht laden");
                    MessageBox.Show("Fehler konnte TH Modul Paramter nicht laden");
                }

                try
                {
                    //RTD
                    zeile = zeilen[57].Split(';'); num_RTD_strom.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[58].Split(';'); num_RTD_spannung.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[59].Split(';');
                    zeile = zeilen[60].Split(';'); num_RTD_unterspanung.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[61].Split(';'); num_RTD_pt100_50.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[62].Split(';'); num_RTD_spannung_17V.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[63].Split(';'); num_RTD_spannung_19V.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[64].Split(';'); num_RTD_spannung_31V.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[65].Split(';'); num_RTD_spannung_29V.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[66].Split(';'); num_RTD_spannung_Pin2_1.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[67].Split(';'); num_RTD_spannung_Pin2_2.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[68].Split(';'); num_RTD_kali_p1000_200.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[69].Split(';'); num_RTD_kali_p1000_3800.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[70].Split(';'); num_RTD_kali_p500_100.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[71].Split(';'); num_RTD_kali_p500_1900.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[72].Split(';'); num_RTD_kali_p200_40.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[73].Split(';'); num_RTD_kali_p200_760.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[74].Split(';'); num_RTD_kali_p100_20.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[75].Split(';'); num_RTD_kali_p100_380.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[76].Split(';'); num_RTD_kali_p100K_55.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[77].Split(';'); num_RTD_kali_p100K_145.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[78].Split(';'); num_RTD_kali_aux_100.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[79].Split(';'); num_RDT_kali_prf_01.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[80].Split(';'); num_RDT_kali_prf_02.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[81].Split(';'); num_RDT_kali_prf_03.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[82].Split(';'); num_RDT_kali_prf_04.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[83].Split(';'); num_RDT_kali_prf_05.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[84].Split(';'); num_RDT_kali_prf_06.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[85].Split(';'); num_RDT_kali_prf_07.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[86].Split(';'); num_RDT_kali_prf_08.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[87].Split(';'); num_RDT_kali_prf_09.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[88].Split(';'); num_RDT_kali_prf_10.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[89].Split(';'); num_RDT_kali_prf_11.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[90].Split(';'); num_RDT_kali_prf_12.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    hauptfenster.add_debug_log("Editor: lade_konstanten(): Fehler konnte RTD Allgemein Modul nicht laden");
                    MessageBox.Show("Fehler konnte RTD Modul Paramter nicht laden");
                }

                try
                {
                    // Mittelwert
                    zeile = zeilen[91].Split(';'); num_RDT_aux_mw_count.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[92].Split(';'); num_RDT_aux_mw_time.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[93].Split(';'); num_TH_aux_mw_count.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[94].Split(';'); num_TH_aux_mw_time.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                }
                catch { }

                try
                {
                    //Wartezeiten
                    zeile = zeilen[95].Split(';'); num_wait_power_off_on.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[96].Split(';'); num_wait_sofreset.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                    zeile = zeilen[97].Split(';'); num_wait_bereitschaft.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                }
                catch { }

                try
                {
                    // RDT Abgleich
                    zeile = zeilen[98].Split(';'); if (zeile[1] == "1") { chk_rd_abgleich_default.Checked = true; }
                    // Parsed like the numeric lines above. The value must lie within the control's
                    // Minimum and Maximum, otherwise the setter throws and the empty catch drops
                    // it.
                    zeile = zeilen[99].Split(';'); num_RDT_gain_korrektur.Value = Convert.ToDecimal(zeile[1], System.Globalization.CultureInfo.InvariantCulture);
                }
                catch { }
            }
            catch
            {
                // Reached before any control is assigned when ReadAllLines fails, for example
                // because the file does not exist or cannot be opened. All controls then keep the
                // values they had before this call.
                hauptfenster.add_debug_log("Editor: lade_konstanten(): Fehler beim laden der Paramterdatei");
                MessageBox.Show("Fehler konnte Paramterdatei nicht laden");
            }
        }

        #endregion "Laden"
    }
}
