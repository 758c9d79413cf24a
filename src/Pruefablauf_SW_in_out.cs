/*
 * Runs the production test and calibration of IO-Link analog modules. The gerate instruments
 * (supply, switching matrix, multimeter, calibrator, vision tester, IO-Link master) are driven
 * step by step, while prf_allg supplies parameters and tolerance tuples and records every numbered
 * result. Public pruefgruppe_ methods show a status row, check the instruments, then chain private
 * pruefung_ steps with && so the first failure ends the group. Matrix crosspoints persist between
 * steps, so with einzelschritt false a step builds on the wiring the step before left. Calibration
 * steps write corrections, save and restart the module, and the matching Ueberpruefung steps then
 * measure the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Reflection;




namespace Pruefsystem
{
    /// <summary>
    /// Holds no test results of its own. Each step reads its settings through prf_allg and writes
    /// its outcome back there, while the sample counts and waits below tune the averaging helpers.
    /// </summary>
    class Pruefablauf_SW_in_out
    {
        /// <summary>
        /// Main window: it supplies the debug log, config_dir, the FT/HFT, ignore_error and
        /// re_abgleich flags, and the module identity fields that get_modul_diag fills and
        /// schreibe_moduldaten reads.
        /// </summary>
        frm_pruefsystem Hauptfenster;
        /// <summary>
        /// Shared helper for parameters, tolerance tuples, result recording, factory mode, IO-Link
        /// writes and device resets; the same instance serves every step of this class.
        /// </summary>
        pruefungen_allg prf_allg;
        /// <summary>
        /// Instrument bundle. Crosspoints set through dev_matrix stay set between calls until a
        /// matrix reset or an explicit clear, which is why steps can build on each other's wiring.
        /// </summary>
        str_geraete_schrank gerate;
        /// <summary>
        /// Selected article. modul_type chooses branches in several steps, and set_modultype
        /// changes it in place, so later steps see the new type.
        /// </summary>
        Editoren.artikel.str_artikel artikel_geweahlt;

        /// <summary>
        /// Milliseconds slept between multimeter current samples in read_strom_mittel. It is 5
        /// unless the parameter file has at least 33 lines, in which case it comes from the entry
        /// at index 25.
        /// </summary>
        int OUT_SW_r_strom_wait = 5;
        /// <summary>
        /// Samples averaged per point when calibrating the current output in
        /// pruefung_5_x_x_Ableich_out; parameter file index 21.
        /// </summary>
        int OUT_SW_Abgl_r_strom_anz = 10;
        /// <summary>
        /// Samples per point for the current output checks IOUT_FULL and IOUT_HI; parameter file
        /// index 22.
        /// </summary>
        int OUT_SW_Uebr_r_strom_anz = 10;

        /// <summary>
        /// Milliseconds between multimeter voltage samples in read_spannung_mittel; parameter file
        /// index 26.
        /// </summary>
        int OUT_SW_r_spann_wait = 5;
        /// <summary>
        /// Samples per point for the voltage output calibration. read_spannung_mittel drops the
        /// first sample, so 10 gives a mean of 9 readings; parameter file index 23.
        /// </summary>
        int OUT_SW_Abgl_r_spann_anz = 10;
        /// <summary>
        /// Samples per point for UOUT_FULL and UOUT_HI; here too one fewer sample enters the mean;
        /// parameter file index 24.
        /// </summary>
        int OUT_SW_Uebr_r_spann_anz= 10;

        /// <summary>
        /// Milliseconds between IO-Link process data reads in both current readers; parameter file
        /// index 31.
        /// </summary>
        int IN_SW_r_strom_wait = 1;
        /// <summary>
        /// Process data reads averaged per point in the current input calibration; parameter file
        /// index 27.
        /// </summary>
        int IN_SW_Abgl_r_strom_anz = 50;
        /// <summary>
        /// Reads per point for the current input checks and for each pass of the timed loop in
        /// pruefung_6; parameter file index 28.
        /// </summary>
        int IN_SW_Uebr_r_strom_anz = 50;

        /// <summary>
        /// Milliseconds between process data reads in the two voltage readers; parameter file index
        /// 32.
        /// </summary>
        int IN_SW_r_spann_wait = 1;
        /// <summary>
        /// Reads per point in the voltage input calibration; parameter file index 29.
        /// </summary>
        int IN_SW_Abgl_r_spann_anz = 50;
        /// <summary>
        /// Reads per point in Uin_FULL and Uin_HI; parameter file index 30.
        /// </summary>
        int IN_SW_Uebr_r_spann_anz = 50;
        /// <summary>
        /// Parameters are loaded before pruef_init. The constructor catches nothing, so a missing
        /// parameter file or an unparsable number throws from here and no instance is built, while
        /// pruef_init reports its own failures by message box.
        /// </summary>
        public Pruefablauf_SW_in_out(frm_pruefsystem Hauptfenster, pruefungen_allg prf_allg, str_geraete_schrank gerate, Editoren.artikel.str_artikel artikel_geweahlt)
        {
            this.prf_allg = prf_allg;
            this.gerate = gerate;
            this.Hauptfenster = Hauptfenster;
            this.artikel_geweahlt = artikel_geweahlt;
            Hauptfenster.add_debug_log("Pruefablauf_SW_in_out INIT");
            lade_paramter_modul_spezifisch();
            // Resets supply and matrix and reconnects the IO-Link master. Its bool result is not
            // looked at here, so construction completes even when the init failed.
            pruef_init();
        }

        /// <summary>
        /// Reads the parameter file in full and takes the second ;-separated field of the entries
        /// at indexes 21 to 32 as Int16; earlier entries are not used here. Example: an entry
        /// "x;25" sets the field to 25. An entry without a ; throws IndexOutOfRangeException, and a
        /// non-number or a value outside -32768..32767 throws FormatException or OverflowException,
        /// none of which is caught.
        /// </summary>
        void lade_paramter_modul_spezifisch()
        {
            Hauptfenster.add_debug_log("Pruefablauf_SW_in_out lade_paramter(): Lese Rohdatei ein");
            // config_dir is concatenated directly with the file name, so it must end with a path
            // separator.
            string[] lines = System.IO.File.ReadAllLines(Hauptfenster.config_dir + @"pruef_config_parameter.shsw");

            // 33 is the smallest line count for which index 32, the last one read, exists. With
            // fewer lines every field keeps its default value and only a log entry records it.
            if (lines.Length >= 33)
            {
                string[] tmp;
                //Spannung Ausgang
                tmp = lines[21].Split(';');
                // InvariantCulture keeps parsing independent of the PC's regional settings;
                // surrounding whitespace and a leading sign are accepted by Convert.ToInt16.
                OUT_SW_Abgl_r_strom_anz = Convert.ToInt16(tmp[1], CultureInfo.InvariantCulture);
                tmp = lines[22].Split(';');
                OUT_SW_Uebr_r_strom_anz = Convert.ToInt16(tmp[1], CultureInfo.InvariantCulture);
                tmp = lines[23].Split(';');
                OUT_SW_Abgl_r_spann_anz = Convert.ToInt16(tmp[1], CultureInfo.InvariantCulture);
                tmp = lines[24].Split(';');
                OUT_SW_Uebr_r_spann_anz = Convert.ToInt16(tmp[1], CultureInfo.InvariantCulture);
                tmp = lines[25].Split(';');
                OUT_SW_r_strom_wait = Convert.ToInt16(tmp[1], CultureInfo.InvariantCulture);
                tmp = lines[26].Split(';');
                OUT_SW_r_spann_wait = Convert.ToInt16(tmp[1], CultureInfo.InvariantCulture);

                //Strom Ausgang
                tmp = lines[27].Split(';');
                // The IN_ group uses indexes 27 to 32 in the same order as the OUT_ group: the
                // four averaging counts first, then the current wait, then the voltage wait.
                IN_SW_Abgl_r_strom_anz = Convert.ToInt16(tmp[1], CultureInfo.InvariantCulture);
                tmp = lines[28].Split(';');
                IN_SW_Uebr_r_strom_anz = Convert.ToInt16(tmp[1],CultureInfo.InvariantCulture);
                tmp = lines[29].Split(';');
                IN_SW_Abgl_r_spann_anz = Convert.ToInt16(tmp[1], CultureInfo.InvariantCulture);
                tmp = lines[30].Split(';');
                IN_SW_Uebr_r_spann_anz = Convert.ToInt16(tmp[1], CultureInfo.InvariantCulture);
                tmp = lines[31].Split(';');
                IN_SW_r_strom_wait = Convert.ToInt16(tmp[1], CultureInfo.InvariantCulture);
                tmp = lines[32].Split(';');
                IN_SW_r_spann_wait = Convert.ToInt16(tmp[1], CultureInfo.InvariantCulture);
                
            }
            else
            {
                // The constructor carries on after this, so the measurements run with the built-in
                // default counts and waits.
                Hauptfenster.add_debug_log("Pruefablauf_SW_in_out lade_paramter(): Fehler beim einlesen der Paramteter. Anzahl stimmt nicht");
            }
           
                
        }
        /// <summary>
        /// Sets the selected article's modul_type and passes the same number to prf_allg. The
        /// post-embossing check and pruefung_6 read the article field, while schreibe_moduldaten
        /// branches on Hauptfenster.modul_typ, which this method does not set itself.
        /// </summary>
        public void set_modultype(int modultyp)
        {
            Hauptfenster.add_debug_log("Stelle Modultype um: " + modultyp.ToString());
            artikel_geweahlt.modul_type = modultyp;
            prf_allg.set_modultype(modultyp);
        }


        #region Prüfgruppenkomplettausführungen
        /// <summary>
        /// Shows a yellow "Bearbeitung" row and replaces it with the final status. The three supply
        /// current steps run in order with &amp;&amp;, so a failed step skips the rest. 0_0_0
        /// always resets supply and matrix, which lets the next two pass einzelschritt false and
        /// keep its wiring.
        /// </summary>
        public bool pruefgruppe_Versorgung()
        {
            ListViewItem item;
            // A single item object is used per group: it is removed from the group list, refilled
            // and added again rather than a second row object being created.
            item = new ListViewItem();
            item.Text = "Versorgung";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);

            // aktu_geraete_status(true) gates the whole group. When it returns false, no step runs
            // and the row ends as "Gerätefehler".
            if ((Hauptfenster.aktu_geraete_status(true) == true))
            {
                // 0_0_0 is evaluated first. A false result stops evaluation before the over- and
                // undervoltage steps change the supply voltage.
                if ((pruefung_0_0_0_Stromaufnahme_norm() && pruefung_0_1_0_Stromaufnahme_uber(false) && pruefung_0_2_0_Stromaufnahme_unter(false)) == true)
                {
                    prf_allg.pruefgruppe_remove(item);
                    // SubItems.Clear empties the whole subitem list, whose first entry carries
                    // Text, so Text is set again before the status subitem goes in.
                    item.SubItems.Clear();
                    item.Text = "Versorgung";
                    item.SubItems.Add("abgeschlossen");
                    // YellowGreen with "abgeschlossen" is the pass state used by every group in
                    // this class.
                    item.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    // A red "Fehler" marks a failed step, while the "Gerätefehler" branch below
                    // marks a failed instrument check; both return false.
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Versorgung";
                    item.SubItems.Add("Fehler");
                    item.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Versorgung";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Runs only the sensor supply step, with einzelschritt false, so the matrix is not reset
        /// first: the step closes its supply and DMM crosspoints on top of the current state.
        /// </summary>
        public bool pruefgruppe_Sensor()
        {
            ListViewItem item;
            item = new ListViewItem();
            item.Text = "Sensorausgang";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);

            if ((Hauptfenster.aktu_geraete_status(true) == true))
            {
               
                if ((pruefung_1_0_x_Sensor_spannung_strom_diagnose_norm(false)) == true)
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Sensorausgang";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Sensorausgang";
                    item.SubItems.Add("Fehler");
                    item.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Sensorausgang";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Factory mode is opened before the LED states and closed afterwards. With &amp;&amp;, a
        /// failed open skips both the LED check and the close.
        /// </summary>
        public bool pruefgruppe_LED()
        {
            ListViewItem item;
            item = new ListViewItem();
            item.Text = "LED";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);

            if ((Hauptfenster.aktu_geraete_status(true) == true))
            {
                // pruefung_3_2_0 passes only when istEntriegelt reports locked after the close.
                if ((pruefung_3_0_0_Factory_open(false) && pruefung_3_1_x_Leds(false) && pruefung_3_2_0_Factory_close(false)) == true)
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "LED";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "LED";
                    item.SubItems.Add("Fehler");
                    item.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "LED";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Calibrates and verifies both voltage output ranges in a fixed order: modus 1
        /// calibration, bipolar check, modus 2 calibration, 0..10 V check. Modus 1 power-cycles and
        /// resets the matrix even in a group run, so the group starts from clean wiring. Each check
        /// follows its calibration because the calibration ends with a save and a device restart.
        /// </summary>
        public bool pruefgruppe_Ableich_Aout_V(bool einzelschritt)
        {
            ListViewItem item;
            item = new ListViewItem();
            item.Text = "Ableich AOut -10..10V, 0..10V";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);

            if ((Hauptfenster.aktu_geraete_status(true) == true))
            {
                // einzelschritt is forwarded to all four steps. In a group run it is false, so
                // only the modus 1 step resets the matrix and the later steps switch their own
                // paths on top of that.
                if ((pruefung_4_x_x_Ableich_Out(1, einzelschritt) && pruefung_4_x_x_Ueberpruefung_UOUT_FULL(einzelschritt) && pruefung_4_x_x_Ableich_Out(2, einzelschritt) && pruefung_4_x_x_Ueberpruefung_UOUT_HI(einzelschritt)) == true)
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Ableich AOut -10..10V, 0..10V";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Ableich AOut -10..10V, 0..10V";
                    item.SubItems.Add("Fehler");
                    item.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Ableich AOut -10..10V, 0..10V";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(item);
                return false;
            }
        }
        /// <summary>
        /// Same sequence for the current output: 0..20 mA calibration, its check, 4..20 mA
        /// calibration, its check. Unlike the voltage calibration, pruefung_5_x_x_Ableich_out does
        /// no power cycle or reset in modus 1 unless einzelschritt is set, so a group run starts
        /// from the wiring the previous group left.
        /// </summary>
        public bool pruefgruppe_Ableich_Aout_I(bool einzelschritt)
        {
            ListViewItem item;
            item = new ListViewItem();
            item.Text = "Ableich AOut 0..20mA, 4..20mA";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);

            if ((Hauptfenster.aktu_geraete_status(true) == true))
            {
                if ((pruefung_5_x_x_Ableich_out(1, einzelschritt) && pruefung_5_x_x_Ueberpruefung_IOUT_FULL(einzelschritt) && pruefung_5_x_x_Ableich_out(2, einzelschritt) && pruefung_5_x_x_Ueberpruefung_IOUT_HI(einzelschritt)) == true)
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Ableich AOut 0..20mA, 4..20mA";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Ableich AOut 0..20mA, 4..20mA";
                    item.SubItems.Add("Fehler");
                    item.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Ableich AOut 0..20mA, 4..20mA";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Runs pruefung_6, which returns true at once for module types other than the four it
        /// lists, so for those types this group shows "abgeschlossen" without any measurement.
        /// </summary>
        public bool pruefgruppe_Messwiderstand_Termperatur(bool einzelschritt)
        {
            ListViewItem item;
            item = new ListViewItem();
            item.Text = "Messwiderstand Temperatur";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);

            if ((Hauptfenster.aktu_geraete_status(true) == true))
            {
                if ((pruefung_6_Messaufbau_Temperatur(einzelschritt)) == true)
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Messwiderstand Temperatur";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Messwiderstand Temperatur";
                    item.SubItems.Add("Fehler");
                    item.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Messwiderstand Temperatur";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Voltage input counterpart: modus 1 calibration with a power cycle, bipolar check, modus
        /// 2 calibration, 0..10 V check, each chained with &amp;&amp; so the first failure ends the
        /// group.
        /// </summary>
        public bool pruefgruppe_Ableich_AIn_V(bool einzelschritt)
        {
            ListViewItem item;
            item = new ListViewItem();
            item.Text = "Ableich AIn -10..10V, 0..10V";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);

            if ((Hauptfenster.aktu_geraete_status(true) == true))
            {
                if ((pruefung_4_x_x_Ableich_In(1, einzelschritt) && pruefung_4_x_x_Ueberpruefung_Uin_FULL(einzelschritt) && pruefung_4_x_x_Ableich_In(2, einzelschritt) && pruefung_4_x_x_Ueberpruefung_Uin_HI(einzelschritt)) == true)
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Ableich AIn -10..10V, 0..10V";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Ableich AIn -10..10V, 0..10V";
                    item.SubItems.Add("Fehler");
                    item.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Ableich AIn -10..10V, 0..10V";
                item.SubItems.Add("Gerätefehler");                
                item.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Current input counterpart. pruefung_5_x_x_Ableich_in resets nothing in modus 1 unless
        /// einzelschritt is set, so a group run continues on the current wiring.
        /// </summary>
        public bool pruefgruppe_Ableich_AIn_I(bool einzelschritt)
        {
            ListViewItem item;
            item = new ListViewItem();
            item.Text = "Ableich AIn 0..20mA, 4..20mA";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);

            if ((Hauptfenster.aktu_geraete_status(true) == true))
            {
                if ((pruefung_5_x_x_Ableich_in(1, einzelschritt) && pruefung_5_x_x_Ueberpruefung_Iin_FULL(einzelschritt) && pruefung_5_x_x_Ableich_in(2, einzelschritt) && pruefung_5_x_x_Ueberpruefung_Iin_HI(einzelschritt)) == true)
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Ableich AIn 0..20mA, 4..20mA";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Ableich AIn 0..20mA, 4..20mA";
                    item.SubItems.Add("Fehler");
                    item.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Ableich AIn 0..20mA, 4..20mA";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Convenience overload: the same as the three-argument form with re_abgleich false.
        /// </summary>
        public bool pruefgruppe_Preagung(string title, bool einzelschritt)
        {
            return pruefgruppe_Preagung(title, einzelschritt, false);
        }
            /// <summary>
            /// Writes the module identity data through schreibe_moduldaten with all false; title is
            /// the caller's row text. With re_abgleich true, schreibe_moduldaten writes only a
            /// device type byte chosen from Hauptfenster.modul_typ.
            /// </summary>
            public bool pruefgruppe_Preagung(string title, bool einzelschritt, bool re_abgleich)
        {
            ListViewItem item;
            item = new ListViewItem();
            item.Text = title;
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);

            if ((Hauptfenster.aktu_geraete_status(true) == true))
            {
               
                if ((schreibe_moduldaten(einzelschritt, false,re_abgleich)) == true)
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = title;
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = title;
                    item.SubItems.Add("Fehler");
                    item.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = title;
                item.SubItems.Add("Gerätefehler");
                item.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Repeats the verification steps after the identity data were written and the module
        /// restarted, choosing output or input checks from the article's modul_type. Unknown types
        /// leave erg false. When Hauptfenster.re_abgleich is set, a failed check still returns true
        /// with the status "reabgleich".
        /// </summary>
        public bool pruefgruppe_Ueberprüfung_nach_preagung(bool einzelschritt)
        {
            ListViewItem item;
            item = new ListViewItem();
            item.Text = "Überprüfung nach Prägung";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);

            if ((Hauptfenster.aktu_geraete_status(true) == true))
            {
                Hauptfenster.add_debug_log("Überprüfung nach Prägung - Modultyp: " + artikel_geweahlt.modul_type.ToString());
                bool erg = false;
                // ISHW_IO_Link_Out runs the four output checks, and In and Pf_In run the same four
                // input checks. Any other type, the Pf_Out variants included, matches no branch.
                if (artikel_geweahlt.modul_type == (int)Modul_typ.ISHW_IO_Link_Out)
                {
                  erg= pruefung_4_x_x_Ueberpruefung_UOUT_FULL(einzelschritt) && pruefung_4_x_x_Ueberpruefung_UOUT_HI(einzelschritt) && pruefung_5_x_x_Ueberpruefung_IOUT_FULL(einzelschritt) && pruefung_5_x_x_Ueberpruefung_IOUT_HI(einzelschritt);
                }
                else if (artikel_geweahlt.modul_type == (int)Modul_typ.ISHW_IO_Link_In)
                {
                    erg = pruefung_4_x_x_Ueberpruefung_Uin_FULL(einzelschritt) && pruefung_4_x_x_Ueberpruefung_Uin_HI(einzelschritt) && pruefung_5_x_x_Ueberpruefung_Iin_FULL(einzelschritt) && pruefung_5_x_x_Ueberpruefung_Iin_HI(einzelschritt);
                }
                else if (artikel_geweahlt.modul_type == (int)Modul_typ.ISHW_IO_Link_Pf_In)
                {
                    erg = pruefung_4_x_x_Ueberpruefung_Uin_FULL(einzelschritt) && pruefung_4_x_x_Ueberpruefung_Uin_HI(einzelschritt) && pruefung_5_x_x_Ueberpruefung_Iin_FULL(einzelschritt) && pruefung_5_x_x_Ueberpruefung_Iin_HI(einzelschritt);
                }
                else
                {
                    Hauptfenster.add_debug_log("Überprüfung nach Prägung - FEHLER - Modultype unbekannt");
                }

                if (erg)
                    {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Überprüfung nach Prägung";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(item);
                    return true;
                }
                else if (((erg == false))&&(Hauptfenster.re_abgleich))
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Überprüfung nach Prägung";
                    item.SubItems.Add("reabgleich");
                    item.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Überprüfung nach Prägung";
                    item.SubItems.Add("Fehler");
                    item.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Überprüfung nach Prägung";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Writes only the specific tag through schreibe_moduldaten_ohne_Factory, which opens no
        /// factory mode. That method returns false only when ignore_error is off, so with it set
        /// this group always shows "abgeschlossen" once the instrument check passes.
        /// </summary>
        public bool pruefgruppe_data_ohne_factory_mode(bool einzelschritt)
        {
            ListViewItem item;
            item = new ListViewItem();
            item.Text = "Daten ohne Factorymode";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);

            if ((Hauptfenster.aktu_geraete_status(true) == true))
            {
                if ((schreibe_moduldaten_ohne_Factory(einzelschritt)) == true)
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Daten ohne Factorymode";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Daten ohne Factorymode";
                    item.SubItems.Add("Fehler");
                    item.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Daten ohne Factorymode";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Reads the module's identity parameters and rewrites all identity data when the product
        /// name contains "FAILSAFE", or when an output module's name lacks "MULT"; see
        /// get_modul_diag.
        /// </summary>
        public bool pruefgruppe_modul_diag()
        {
            ListViewItem item;
            item = new ListViewItem();
            item.Text = "Modul Diagnose";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);

            if ((Hauptfenster.aktu_geraete_status(true) == true))
            {
                if ((get_modul_diag()) == true)
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Modul Diagnose";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Modul Diagnose";
                    item.SubItems.Add("Fehler");
                    item.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Modul Diagnose";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(item);
                return false;
            }
        }

        /// <summary>
        /// Restores factory settings through prf_allg.werkseinstellungen; this class adds only the
        /// status row and the instrument gate.
        /// </summary>
        public bool pruefgruppe_modul_reset()
        {
            ListViewItem item;
            item = new ListViewItem();
            item.Text = "Modul Werkseinstellungen";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);

            if ((Hauptfenster.aktu_geraete_status(true) == true))
            {
                if ((prf_allg.werkseinstellungen()) == true)
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Modul Werkseinstellungen";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(item);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(item);
                    item.SubItems.Clear();
                    item.Text = "Modul Werkseinstellungen";
                    item.SubItems.Add("Fehler");
                    item.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(item);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(item);
                item.SubItems.Clear();
                item.Text = "Modul Werkseinstellungen";
                item.SubItems.Add("Gerätefehler");
                item.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(item);
                return false;
            }
        }
        #endregion



        //Einzelschritte
        #region Pruefschritte
        public bool pruef_init()
        {
            // Resets supply and matrix, then drops and reopens the IO-Link master connection with
            // a one-second pause. A failure in the reconnect alone is swallowed, while a failed
            // supply or matrix reset resets the test, shows a message box and returns false.
            try
            {
                Hauptfenster.add_debug_log("Pruefsystem pruef_init");
                Hauptfenster.add_debug_log("pruef_init: Netzteile Reset");
                gerate.dev_netzteil.reset();
                Hauptfenster.add_debug_log("pruef_init: matrix Reset");
                gerate.dev_matrix.reset();
                Hauptfenster.add_debug_log("pruef_init: IOLink Master Reset");
                // Because of the empty catch, a master that cannot reconnect shows up only in the
                // first later step that talks to it.
                try
                {
                    gerate.dev_IOlink.Disconnect();
                    System.Threading.Thread.Sleep(1000);
                    gerate.dev_IOlink.Connect();
                }
                catch
                {
                }

                Hauptfenster.add_debug_log("pruef_init: OK!");

                return true;
            }
            catch (System.Exception e)
            {
                prf_allg.pruefung_reset();
                Hauptfenster.add_debug_log("Fehler in Funktion: pruef_init" + " Meldung: \n" + e.Message);
                MessageBox.Show("Fehler in Funktion: pruef_init" + " Meldung: \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        #region Analog-Messung

        /// <summary>
        /// Averages multimeter DC voltage readings but drops the first reading of each series.
        /// Example: anzahl 3 with readings 1.00, 1.02 and 1.01 returns (1.02 + 1.01) / 2 = 1.015.
        /// With anzahl 1 the sum stays 0.0 and the division by 0 returns NaN. OUT_SW_r_spann_wait
        /// sets the pause, and DoEvents lets the window process messages between readings, so UI
        /// events can run inside a test step.
        /// </summary>
        private Double read_spannung_mittel(int range, int anzahl)
        {
            List<Double> messungen = new List<Double>();
            Double mittelwert = 0.0;
            for (int i1 = 0; i1 < anzahl; i1++)
            {
                Double wert = gerate.dev_multimerter.get_spannung_DC(range, 0);
                Application.DoEvents();
                System.Threading.Thread.Sleep(OUT_SW_r_spann_wait);
                // Index 0 is read but not added to the sum, which is why the mean divides by
                // anzahl - 1.
                if (i1 > 0)
                {
                    messungen.Add(wert);
                    mittelwert += wert;
                }
            }
            return mittelwert / (anzahl - 1);
        }

        /// <summary>
        /// Averages all anzahl multimeter current readings with no discarded sample; anzahl 0
        /// returns 0.0 / 0, which is NaN. Used for both calibration and verification of the current
        /// output, pausing OUT_SW_r_strom_wait between samples.
        /// </summary>
        private Double read_strom_mittel(int range, int anzahl)
        {
            List<Double> messungen = new List<Double>();
            Double mittelwert = 0.0;
            for (int i1 = 0; i1 < anzahl; i1++)
            {
                Double wert = gerate.dev_multimerter.getStromDC(range, 0, false);
                Application.DoEvents();
                System.Threading.Thread.Sleep(OUT_SW_r_strom_wait);
                messungen.Add(wert);
                mittelwert += (wert);
            }
            return mittelwert / (anzahl);
        }

        /// <summary>
        /// Averages anzahl process data reads from the IO-Link master. raw selects
        /// get_AnalogFrom_RAW_U (divide by 2730.583333) instead of get_AnalogFromS7_U_Bi (divide by
        /// 2764.8); both take the first two bytes through IntFromArray. Example with raw: bytes
        /// 0x5F, 0xFF give 24575, about 9.0. anzahl 0 returns NaN.
        /// </summary>
        private Double read_spannung_mittel_ioling_bi(int anzahl, bool raw)
        {
            Double mittelwert = 0.0;
            for (int i1 = 0; i1 < anzahl; i1++)
            {

                Byte[] ReadData = new Byte[0];
                Double analogwert = 0;
                Hauptfenster.add_debug_log("Lese Prozessdaten nummer: " + i1.ToString());
                // ProcessData is called with null output data, and its out array replaces the
                // empty one created above, so the returned array must hold at least two bytes for
                // IntFromArray.
                gerate.dev_IOlink.ProcessData(null, out ReadData);
                if (raw)
                    analogwert = get_AnalogFrom_RAW_U(ReadData);
                else
                    analogwert = get_AnalogFromS7_U_Bi(ReadData);
                Application.DoEvents();
                System.Threading.Thread.Sleep(IN_SW_r_spann_wait);

                mittelwert += analogwert;
            }
            return mittelwert / (anzahl);
        }

        /// <summary>
        /// Same as the _bi reader except that non-raw reads scale by 2730.58333 through
        /// get_AnalogFromS7_U_Uni; with raw true both readers give the same result.
        /// </summary>
        private Double read_spannung_mittel_ioling_uni(int anzahl, bool raw)
        {
            Double mittelwert = 0.0;
            for (int i1 = 0; i1 < anzahl; i1++)
            {

                Byte[] ReadData = new Byte[0];
                Double analogwert = 0;
                Hauptfenster.add_debug_log("Lese Prozessdaten nummer: " + i1.ToString());
                gerate.dev_IOlink.ProcessData(null, out ReadData);
                if (raw)
                    analogwert = get_AnalogFrom_RAW_U(ReadData);
                else
                    analogwert = get_AnalogFromS7_U_Uni(ReadData);
                Application.DoEvents();
                System.Threading.Thread.Sleep(IN_SW_r_spann_wait);
                mittelwert += analogwert;
            }
            return mittelwert / (anzahl);
        }
        /// <summary>
        /// Returns the mean scaled value in Item1 and the mean raw integer in Item2. Item2 uses
        /// integer division, so the fraction is truncated toward zero. Any exception, including
        /// anzahl = 0 in the integer division, goes on to the caller, so a failed read is never
        /// taken for a zero reading.
        /// </summary>
        private Tuple<Double, int> read_strom_mittel_ioling_full(int anzahl, bool raw)
        {
            try
            {
                Double mittelwert = 0.0;
                int i_mittelwert = 0;
                for (int i1 = 0; i1 < anzahl; i1++)
                {

                    Byte[] ReadData = new Byte[0];
                    Double analogwert = 0;
                    Hauptfenster.add_debug_log("Lese Prozessdaten nummer: " + i1.ToString());
                    gerate.dev_IOlink.ProcessData(null, out ReadData);
                    if (raw)
                        analogwert = get_AnalogFrom_RAW_I(ReadData);
                    else
                        analogwert = get_AnalogFromS7_I_full(ReadData);
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(IN_SW_r_strom_wait);

                    mittelwert += analogwert;
                    // Item2 sums the unscaled integers from IntFromArray whatever raw says, so
                    // calibration can work in counts while Item1 carries the scaled value. Example
                    // with three reads of 2533, 2534 and 2536: the sum is 7603 and Item2 is 7603 /
                    // 3 = 2534.
                    i_mittelwert += IntFromArray(ReadData);
                }
                // The log formats both means with the current culture's ToString, so the decimal
                // separator follows the PC's settings.
                Hauptfenster.add_debug_log("Strommessung: " + (mittelwert / (anzahl)).ToString() + " <---> " + (i_mittelwert / (anzahl)).ToString());
                return new Tuple<Double, int>(mittelwert / (anzahl), i_mittelwert / (anzahl));
            }catch
            {
                throw;
            }
        }
        /// <summary>
        /// Same as the full reader, but non-raw values go through get_AnalogFromS7_I_hi, which adds
        /// 4.0 after scaling. It has no try block; any exception, including anzahl 0 in the integer
        /// division, goes to the caller just the same.
        /// </summary>
        private Tuple<Double, int> read_strom_mittel_ioling_hi(int anzahl, bool raw)
        {
            double mittelwert = 0.0;
            int i_mittelwert = 0;
            for (int i1 = 0; i1 < anzahl; i1++)
            {

                Byte[] ReadData = new Byte[0];
                Double analogwert = 0;
                Hauptfenster.add_debug_log("Lese Prozessdaten nummer: " + i1.ToString());
                gerate.dev_IOlink.ProcessData(null, out ReadData);
                if (raw)
                    analogwert = get_AnalogFrom_RAW_I(ReadData);
                else
                    analogwert = get_AnalogFromS7_I_hi(ReadData);
                Application.DoEvents();
                System.Threading.Thread.Sleep(IN_SW_r_strom_wait);
                mittelwert += analogwert;
                i_mittelwert += IntFromArray(ReadData);
            }
            Hauptfenster.add_debug_log("Strommessung: " + (mittelwert / (anzahl)).ToString() + " <---> " + (i_mittelwert / (anzahl)).ToString());
            return new Tuple<Double, int>(mittelwert / (anzahl), i_mittelwert/(anzahl));

           
        }

        #endregion Analog-Messung

        #region KL72 Schalten
        /// <summary>
        /// Closes (set true) or opens the crosspoints U1_LO and Master_LO on matrix row 1, tying
        /// the supply minus to the master minus as the log describes.
        /// </summary>
        private void set_power_master_ground(int y1, bool set)
        {
            Hauptfenster.add_debug_log("Verbinde=" + set.ToString() + " Netzteil(-),126 mit IOMaster(-),187 ");
            gerate.dev_matrix.Set_Corsspoint(1, "U1_LO", set);
            gerate.dev_matrix.Set_Corsspoint(1, "Master_LO", set);
        }

        /// <summary>
        /// Feeds the unit under test. The master output 1 crosspoints on row y1 are opened first
        /// whatever set is, so pin 1 takes U1_HI from the supply instead; then row y2 links master
        /// output 2 with input pin 2. Callers pass 3 and 4. MO_IN_P1 is opened and then set again
        /// on the same row, so with set true it ends closed.
        /// </summary>
        private void set_power_master_pruefling(int y1, int y2, bool set)
        {
            Hauptfenster.add_debug_log("Verbinde=" + set.ToString() + " IOMaster(Out1),188 mit Pruefling(InPin1),190 ");
            gerate.dev_matrix.Set_Corsspoint(y1, "MA_Out_P1", false);// MA_Out_P1  ,KL 187(4) <-> 323(4)
            gerate.dev_matrix.Set_Corsspoint(y1, "MO_IN_P1", false); // MO_IN_P1  , KL Pr(187)(7) 190(8) <-> 315(1)
            Hauptfenster.add_debug_log("Verbinde=" + set.ToString() + " Netzteil(+),125 mit Pruefling(InPin1),190 ");
            gerate.dev_matrix.Set_Corsspoint(y1, "U1_HI", set);      // U1_HI     , KL Pr(125)(1) 126(2) <-> 315(1)
            gerate.dev_matrix.Set_Corsspoint(y1, "MO_IN_P1", set);

            Hauptfenster.add_debug_log("Verbinde=" + set.ToString() + " IOMaster(Out2),189 mit Pruefling(InPin2),191 ");
            gerate.dev_matrix.Set_Corsspoint(y2, "MA_Out_P2", set);  // MA_Out_P2  , KL 188(6) <-> 324(6)
            gerate.dev_matrix.Set_Corsspoint(y2, "MO_IN_P2", set);    // MO_IN_P2 *, KL Pr-G(188)(13) 189(14)  <-> 324(5)
        }


        /// <summary>
        /// Connects the multimeter voltage input across output pins P4 and P3 through Sys_R1 on
        /// rows 5 and 6. set_messe_strom also uses MO_Out_P4 on row 5, so callers always open one
        /// path, wait 100 ms and only then close the other.
        /// </summary>
        private void set_messe_spannung(bool set)
        {

            Hauptfenster.add_debug_log("Verbinde=" + set.ToString() + "  Multimert(V+),122 auf  Pruefling(OutPin2),24");

            gerate.dev_matrix.Set_Corsspoint(5, "MO_Out_P4", set);              //326 (10)
            gerate.dev_matrix.Set_Corsspoint(5, "DMM_U_HI", set);               //327 (2) <-> 328 (1)
            gerate.dev_matrix.Set_Corsspoint(5, "Sys_R1_HI", set);              //283 (12) <-> 124 (2)

            Hauptfenster.add_debug_log("Verbinde Multimert(V-),123 auf  Pruefling(OutPin3),23");
            gerate.dev_matrix.Set_Corsspoint(6, "MO_Out_P3", set);              //326 (9)
            gerate.dev_matrix.Set_Corsspoint(6, "DMM_U_LO", set);               //327 (1) <-> 328 (2)
            gerate.dev_matrix.Set_Corsspoint(6, "Sys_R1_LO", set);          //283 (11) <-> 123 (1)


        }

        /// <summary>
        /// Puts the multimeter mA input in series with Sys_R500 between output pins P4 and P3,
        /// using rows 5, 6 and 7. Opening it with set false also drops MO_Out_P4 on row 5, which
        /// set_messe_spannung shares.
        /// </summary>
        private void set_messe_strom(bool set)
        {
            Hauptfenster.add_debug_log("Verbinde=" + set.ToString() + "  Multimert(I+),121 auf  Pruefling(OutPin2),24 und dazwischen R500,62,64");
            gerate.dev_matrix.Set_Corsspoint(5, "MO_Out_P4", set);              //326 (10)
            gerate.dev_matrix.Set_Corsspoint(5, "Sys_R500_HI", set);            //284 (14) <-> 283 (14)
            gerate.dev_matrix.Set_Corsspoint(6, "Sys_R500_LO", set);            //284 (13) <-> 282 (13)
            gerate.dev_matrix.Set_Corsspoint(6, "DMM_MA_HI", set);              //282 (14) <-> 328 (16)

            Hauptfenster.add_debug_log("Verbinde=" + set.ToString() + "  Multimert(I-),124 auf  Pruefling(OutPin3),23");
            gerate.dev_matrix.Set_Corsspoint(7, "MO_Out_P3", set);              //326 (9)
            gerate.dev_matrix.Set_Corsspoint(7, "DMM_MA_LO", set);              //282 (13) <-> 329 (15)
        }


        /// <summary>
        /// Routes the calibrator voltage to pins P2 and P3 on rows 7 and 8. The output is disabled,
        /// with 100 ms to settle, before any crosspoint changes. verpolen false puts CAL_U_HI on
        /// P2, while true puts CAL_U_LO there so a positive setting arrives reversed; each branch
        /// first opens the other polarity's crosspoints. With set false, all voltage crosspoints
        /// end open whichever branch runs.
        /// </summary>
        private void set_speise_spannung(bool set, bool verpolen)
        {
            gerate.dev_kalibrator.setOutputDisable();
            System.Threading.Thread.Sleep(100);
            Hauptfenster.add_debug_log("Verbinde=" + false.ToString() + "  Martel(I+),132 auf  Pruefling (Pin2),22");
            gerate.dev_matrix.Set_Corsspoint(7, "CAL_I_LO", false);         //230 (11) <-> 224 (3)
            gerate.dev_matrix.Set_Corsspoint(7, "MO_Out_P2", false);        //326 (8)
            Hauptfenster.add_debug_log("Verbinde=" + false.ToString() + "  Martel(I-),133 auf  Pruefling (Pin3),23");
            gerate.dev_matrix.Set_Corsspoint(8, "CAL_I_HI", false);         //232 (11) <-> 225 (3)
            gerate.dev_matrix.Set_Corsspoint(8, "MO_Out_P3", false);        //326 (7)

            if (!verpolen)
            {
                Hauptfenster.add_debug_log("Verpolung lösen");
                Hauptfenster.add_debug_log("Verbinde=" + false.ToString() + "  Martel(U-),131 auf  Pruefling (Pin2),22");
                gerate.dev_matrix.Set_Corsspoint(7, "CAL_U_LO", false);         //229 (11) <-> 224 (3)
                gerate.dev_matrix.Set_Corsspoint(7, "MO_Out_P2", false);        //326 (8)                
                Hauptfenster.add_debug_log("Verbinde=" + false.ToString() + "  Martel(U+),130 auf  Pruefling (Pin3),23");
                gerate.dev_matrix.Set_Corsspoint(8, "CAL_U_HI", false);         //231 (11) <-> 225 (3)
                gerate.dev_matrix.Set_Corsspoint(8, "MO_Out_P3", false);        //326 (7)
                Hauptfenster.add_debug_log("Verbinde=" + set.ToString() + "  Martel(U+),130 auf  Pruefling (Pin2),22");
                gerate.dev_matrix.Set_Corsspoint(7, "CAL_U_HI", set);           //231 (11) <-> 224 (3)
                gerate.dev_matrix.Set_Corsspoint(7, "MO_Out_P2", set);          //326 (8)         
                Hauptfenster.add_debug_log("Verbinde=" + set.ToString() + "  Martel(U-),131 auf  Pruefling (Pin3),23");
                gerate.dev_matrix.Set_Corsspoint(8, "CAL_U_LO", set);           //229 (12) <-> 225 (3)
                gerate.dev_matrix.Set_Corsspoint(8, "MO_Out_P3", set);          //326 (7)
            }
            else
            {
                Hauptfenster.add_debug_log("Normal lösen");
                Hauptfenster.add_debug_log("Verbinde=" + false.ToString() + "  Martel(U+),130 auf  Pruefling (Pin2),22");
                gerate.dev_matrix.Set_Corsspoint(7, "CAL_U_HI", false);         //231 (11) <-> 224 (3)
                gerate.dev_matrix.Set_Corsspoint(7, "MO_Out_P2", false);        //326 (8)                
                Hauptfenster.add_debug_log("Verbinde=" + false.ToString() + "  Martel(U-),131 auf  Pruefling (Pin3),23");
                gerate.dev_matrix.Set_Corsspoint(8, "CAL_U_LO", false);         //229 (12) <-> 225 (3)
                gerate.dev_matrix.Set_Corsspoint(8, "MO_Out_P3", false);        //326 (7)
                Hauptfenster.add_debug_log("Verbinde=" + set.ToString() + "  Martel(U-),131 auf  Pruefling (Pin2),22");
                gerate.dev_matrix.Set_Corsspoint(7, "CAL_U_LO", set);           //229 (11) <-> 224 (3)
                gerate.dev_matrix.Set_Corsspoint(7, "MO_Out_P2", set);          //326 (8)                
                Hauptfenster.add_debug_log("Verbinde=" + set.ToString() + "  Martel(U+),130 auf  Pruefling (Pin3),23");
                gerate.dev_matrix.Set_Corsspoint(8, "CAL_U_HI", set);             //231 (12) <-> 225 (3)
                gerate.dev_matrix.Set_Corsspoint(8, "MO_Out_P3", set);          //326 (7)
            }
        }


        /// <summary>
        /// Routes the calibrator current to pins P2 and P3: disables the output, waits 100 ms,
        /// opens both voltage polarities on rows 7 and 8, then sets CAL_I_HI on row 7 and CAL_I_LO
        /// on row 8. Callers pair it with set_speise_spannung, opening one source path and waiting
        /// 100 ms before closing the other.
        /// </summary>
        private void set_speise_strom(bool set)
        {
            gerate.dev_kalibrator.setOutputDisable();
            System.Threading.Thread.Sleep(100);
            Hauptfenster.add_debug_log("Verbinde=" + false.ToString() + "  Martel(U+),130 auf  Pruefling (Pin2),22");
            gerate.dev_matrix.Set_Corsspoint(7, "CAL_U_HI", false);           //231 (11) <-> 224 (3)
            gerate.dev_matrix.Set_Corsspoint(7, "MO_Out_P2", false);          //326 (8)
            Hauptfenster.add_debug_log("Verbinde=" + false.ToString() + "  Martel(U-),131 auf  Pruefling (Pin3),23");
            gerate.dev_matrix.Set_Corsspoint(8, "CAL_U_LO", false);           //229 (11) <-> 224 (3)
            gerate.dev_matrix.Set_Corsspoint(8, "MO_Out_P3", false);          //326 (7)
            Hauptfenster.add_debug_log("Verbinde=" + false.ToString() + "  Martel(U-),131 auf  Pruefling (Pin2),22");
            gerate.dev_matrix.Set_Corsspoint(7, "CAL_U_LO", false);           //229 (11) <-> 224 (3)
            gerate.dev_matrix.Set_Corsspoint(7, "MO_Out_P2", false);          //326 (8)                
            Hauptfenster.add_debug_log("Verbinde=" + false.ToString() + "  Martel(U+),130 auf  Pruefling (Pin3),23");
            gerate.dev_matrix.Set_Corsspoint(8, "CAL_U_HI", false);           //231 (12) <-> 225 (3)
            gerate.dev_matrix.Set_Corsspoint(8, "MO_Out_P3", false);          //326 (7)
            Hauptfenster.add_debug_log("Verbinde=" + set.ToString() + "  Martel(I+),133 auf  Pruefling (Pin2),22");
            gerate.dev_matrix.Set_Corsspoint(7, "CAL_I_HI", set);         //230 (11) <-> 224 (3)
            gerate.dev_matrix.Set_Corsspoint(7, "MO_Out_P2", set);        //326 (8)
            Hauptfenster.add_debug_log("Verbinde=" + set.ToString() + "  Martel(I-),132 auf  Pruefling (Pin3),23");
            gerate.dev_matrix.Set_Corsspoint(8, "CAL_I_LO", set);         //232 (12) <-> 225 (3)
            gerate.dev_matrix.Set_Corsspoint(8, "MO_Out_P3", set);        //326 (7) 
        }
        #endregion KL72 Schalten

        #region IOLING
        /// <summary>
        /// Writes two correction values, then saves and restarts the module. The old contents of
        /// indexes 101 and 98 are read only for the log. The 0x65 and 0x62 in the parameter names
        /// are 101 and 98 in hex. pruefindex chooses only the wait before the save command.
        /// </summary>
        private Boolean Io_link_speichern_abgleich(int pruefindex, Byte[] daten_0x65, Byte[] daten_0x62, int index_x65, int index_x62)
        {
            try
            {
                Boolean enstiegelt = prf_allg.istEntriegelt();
                Hauptfenster.add_debug_log("Faktorymodus: " + enstiegelt.ToString());
                Hauptfenster.add_debug_log("Lese Alte werte");
                Byte[] read = new Byte[2];
                gerate.dev_IOlink.ReadDeviceData(101, 0, out read);
                Hauptfenster.add_debug_log("Alte werte: " + BitConverter.ToString(read));
                gerate.dev_IOlink.ReadDeviceData(98, 0, out read);
                Hauptfenster.add_debug_log("Alte werte: " + BitConverter.ToString(read));
                // The reversal works in place, so the caller's arrays change. On a little-endian
                // machine this turns BitConverter.GetBytes output into high byte first: 0x1234
                // goes out as 0x12, 0x34.
                Array.Reverse(daten_0x65);
                gerate.dev_IOlink.WriteDeviceData(101, index_x65, daten_0x65);
                Array.Reverse(daten_0x62);
                gerate.dev_IOlink.WriteDeviceData(98, index_x62, daten_0x62);
                Hauptfenster.add_debug_log("Speichern");
                // Item4 of a step's tolerance tuple serves as a wait in milliseconds, as
                // everywhere in this class.
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);
                // Writing 0xA5 to index 0x61 is the save command; pruefung_4_x_x_Ableich_Out and
                // schreibe_moduldaten send the same bytes.
                Byte[] speichern_cmd = new Byte[1] { 0xA5 };
                gerate.dev_IOlink.WriteDeviceData(0x61, 0, speichern_cmd);
                Hauptfenster.add_debug_log("Neustarten.....");
            }
            catch
            {
                // Only failures up to the save command return false. The wait and restart below
                // run outside the try, so their exceptions reach the caller's catch.
                return false;
            }
            prf_allg.warten(2500, " bis Speicherung durchgeführt ist.");
            // The restart follows a fixed 2500 ms wait, unlike the tolerance-based wait before the
            // save, and uses the same reset_device arguments as the other calls in this class.
            prf_allg.reset_device(true, false, false, 3, 4);
            Hauptfenster.add_debug_log(".....Neustarten Fertig");
            return true;
        }
        #endregion

        #region Analog-Funktionen
        /// <summary>
        /// Builds a signed 16-bit value from the first two bytes, high byte first. The sbyte cast
        /// sign-extends the high byte: 0xFF, 0x38 gives -1 &lt;&lt; 8 = -256, and OR 0x38 gives
        /// -200, while 0x01, 0x00 gives 256. Arrays shorter than two bytes throw
        /// IndexOutOfRangeException, and further bytes are ignored.
        /// </summary>
        public static Int32 IntFromArray(byte[] value)
        {
            Int32 io_messung = ((sbyte)value[0]);
            io_messung <<= 8;
            io_messung |= (value[1]);
            return io_messung;
        }

        /// <summary>
        /// Scales a signed count by 2764.8: 5530 gives about 2.0 and -5530 about -2.0.
        /// </summary>
        public static double get_AnalogFromS7_U_Bi(int value)
        {
            return value / 2764.8;
        }
        public static double get_AnalogFromS7_U_Bi(Byte[] value)
        {
            return get_AnalogFromS7_U_Bi(IntFromArray(value));
        }

        /// <summary>
        /// Truncates toward zero: 1.5 gives 4147.2 and returns 4147, while -1.5 returns -4147.
        /// </summary>
        public static int get_S7FromAnalog_U_Bi(double value)
        {
            return (int)(value * 2764.8);
        }

        /// <summary>
        /// Unipolar scale of 2730.58333 instead of 2764.8: 2731 gives about 1.00015.
        /// </summary>
        public static double get_AnalogFromS7_U_Uni(int value)
        {
            return value / 2730.58333;
        }
        public static double get_AnalogFromS7_U_Uni(Byte[] value)
        {
            return get_AnalogFromS7_U_Uni(IntFromArray(value));
        }
        private static int get_S7FromAnalog_U_Uni(double value)
        {
            return (int)(value * 2730.58333);
        }
        /// <summary>
        /// Full current range at 1382.4 counts per unit: 13824 gives 10.0 and 2765 about 2.0.
        /// </summary>
        public static double get_AnalogFromS7_I_full(int value)
        {
            return value / 1382.4;
        }
        public static double get_AnalogFromS7_I_full(Byte[] value)
        {
            return get_AnalogFromS7_I_full(IntFromArray(value));
        }
        private static int get_S7FromAnalog_I_full(double value)
        {
            return (int)(value * 1382.4);
        }

        /// <summary>
        /// Raw current scale of 1266.9906666. Its inverse get_RAW_FromAnalog_I builds the
        /// calibration targets: 2 gives 2533 and 18 gives 22805 after truncation.
        /// </summary>
        public static double get_AnalogFrom_RAW_I(int value)
        {
            return value / (1266.9906666);
        }
        public static double get_AnalogFrom_RAW_I(Byte[] value)
        {
            return get_AnalogFrom_RAW_I(IntFromArray(value));
        }
        private static int get_RAW_FromAnalog_I(double value)
        {
            return (int)(value * 1266.9906666);
        }


        /// <summary>
        /// Offset range: the count is divided by 1728 and 4.0 is added, so 0 gives 4.0, 13824 gives
        /// 12.0 and negative counts give values below 4. get_S7FromAnalog_I_hi(12.0) returns (12 -
        /// 4) * 1728 = 13824.
        /// </summary>
        public static double get_AnalogFromS7_I_hi(int value)
        {
            return (value / 1728.0) + 4.0;
        }
        public static double get_AnalogFromS7_I_hi(Byte[] value)
        {
            return get_AnalogFromS7_I_hi(IntFromArray(value));
        }
        private static int get_S7FromAnalog_I_hi(double value)
        {
            return (int)((value - 4.0) * 1728);
        }
        /// <summary>
        /// Used on raw reads by both voltage calibrations. A mean converted here and back through
        /// get_RAWFromAnalog_U returns the truncated mean count: 24570.4 counts give about 8.998,
        /// and back again 24570.
        /// </summary>
        public static double get_AnalogFrom_RAW_U(int value)
        {
            return value / 2730.583333;
        }
        public static double get_AnalogFrom_RAW_U(Byte[] value)
        {
            return get_AnalogFrom_RAW_U(IntFromArray(value));
        }
        /// <summary>
        /// Calibration targets: 1 gives 2730, and 9 gives 24575 (24575.25 truncated).
        /// </summary>
        public static int get_RAWFromAnalog_U(double value)
        {
            return (int)(value * 2730.583333);
        }
        #endregion
        #endregion

        //Auswertungen
        #region Pruefschritt-Funktionen
        private bool pruefung_0_0_0_Stromaufnahme_norm()
        {
            ListViewItem item;
            item = new ListViewItem();

            // Parameter 1 is the supply current setting and parameter 2 the voltage for this step,
            // as the log shows. 0_1_0 and 0_2_0 use parameters 3 and 4 as the voltage instead.
            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(2);

            Hauptfenster.add_debug_log("pruefung_0_0_0_Stromaufnahme_norm: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
            // Unlike the later steps, this one always resets supply and matrix, so the group
            // starts from a known state without an einzelschritt flag.
            gerate.dev_netzteil.reset();
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            Hauptfenster.add_debug_log("Schalte Matrix");

            string x = "";
            
            x = gerate.dev_matrix.ident();
           

            gerate.dev_matrix.reset();
            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);



            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");

            System.Threading.Thread.Sleep(prf_allg.get_toleranz(1).Item4);
            try
            {
                System.Threading.Thread.Sleep(1000);
                double mittelstrom= 0;
                // Twenty back-to-back supply current readings are averaged: readings summing 0.84
                // give 0.042 A, recorded as result 1. The bool from add_pruefergebnis becomes the
                // step's result.
                for (int anz=0; anz < 20; anz++)
                                mittelstrom += gerate.dev_netzteil.getStromGemessen(1);

                return prf_allg.add_pruefergebnis(1, mittelstrom/20.0, "A");
            }
            catch (System.Exception exef)
            {
                // Any instrument exception resets the test through pruefung_reset, is logged, and
                // shows a modal box that blocks until acknowledged; the step then reports failure.
                Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message);
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Raises the supply to parameter 3 while the module stays powered. The supply is not reset
        /// here, and with einzelschritt false the wiring from 0_0_0 stays in place.
        /// </summary>
        private bool pruefung_0_1_0_Stromaufnahme_uber(bool einzelschritt)
        {
            ListViewItem item;
            item = new ListViewItem();

            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(3);

            Hauptfenster.add_debug_log("pruefung_0_1_0_Stromaufnahme_uber: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            Hauptfenster.add_debug_log("Schalte Matrix");

            string x = "";
            if (einzelschritt == true)
            {
                gerate.dev_netzteil.PowerOff(1);
                x = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);

            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            System.Threading.Thread.Sleep(prf_allg.get_toleranz(2).Item4);
            try
            {
                double mittelstrom = 0;
                // minstrom starts at 100, so the first reading below 100 replaces it. The minimum
                // goes to the log, while the mean of 20 readings taken 130 ms apart is recorded as
                // result 2.
                double minstrom = 100;
                for (int anz = 0; anz < 20; anz++)
                {
                    System.Threading.Thread.Sleep(130);
                    double testw= gerate.dev_netzteil.getStromGemessen(1);
                    mittelstrom += testw;
                    if (testw < minstrom)
                        minstrom = testw;
                }

                Hauptfenster.add_debug_log("pruefung_0_2_0_Stromaufnahme_unter Kleinste:" + minstrom.ToString());
                Hauptfenster.add_debug_log("pruefung_0_2_0_Stromaufnahme_unter MW:" + (mittelstrom / 20.0).ToString());



                return prf_allg.add_pruefergebnis(2, mittelstrom / 20.0, "A");
            }
            catch (System.Exception exef)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message);
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Undervoltage counterpart using parameter 4 and result 3; here every single reading is
        /// logged as well.
        /// </summary>
        private bool pruefung_0_2_0_Stromaufnahme_unter(bool einzelschritt)
        {
            ListViewItem item;
            item = new ListViewItem();

            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(4);

            Hauptfenster.add_debug_log("pruefung_0_2_0_Stromaufnahme_unter: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            Hauptfenster.add_debug_log("Schalte Matrix");

            string x = "";
            if (einzelschritt == true)
            {
                gerate.dev_netzteil.PowerOff(1);
                x = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);

            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            System.Threading.Thread.Sleep(prf_allg.get_toleranz(3).Item4);
            try
            {
                double mittelstrom = 0;
                double minstrom = 100;
                for (int anz = 0; anz < 20; anz++)
                {
                    System.Threading.Thread.Sleep(130);
                    double testw = gerate.dev_netzteil.getStromGemessen(1);
                    Hauptfenster.add_debug_log("pruefung_0_2_0_Stromaufnahme_unter Messwert:" + testw.ToString());
                    mittelstrom += testw;
                    if (testw < minstrom)
                        minstrom = testw;
                }

                Hauptfenster.add_debug_log("pruefung_0_2_0_Stromaufnahme_unter Kleinste:" + minstrom.ToString());
                Hauptfenster.add_debug_log("pruefung_0_2_0_Stromaufnahme_unter MW:" + (mittelstrom / 20.0).ToString());



                return prf_allg.add_pruefergebnis(3, mittelstrom / 20.0, "A");
            }
            catch (System.Exception exef)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message);
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Measures the module's sensor supply with the multimeter between pins P1 and P3 on rows 5
        /// and 6 and records it in volts as result 4. The four crosspoints are opened again before
        /// returning, so later DMM paths start clear of them.
        /// </summary>
        private bool pruefung_1_0_x_Sensor_spannung_strom_diagnose_norm(bool einzelschritt)
        {
            ListViewItem item;
            item = new ListViewItem();
            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(2);
            Hauptfenster.add_debug_log("pruefung_1_0_x_Sensor_spannung_strom_diagnose_norm: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);

            Hauptfenster.add_debug_log("Schalte Matrix");
            string x = "";
            if (einzelschritt == true)
            {
                gerate.dev_netzteil.PowerOff(1);
                x = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }

            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            try
            {
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(4).Item4);
                //Messaufbau Spannung DC , Messbereich min
                gerate.dev_matrix.Set_Corsspoint(5, "DMM_U_HI", true);      //327 (2) <-> 328 (1)
                gerate.dev_matrix.Set_Corsspoint(5, "MO_Out_P1", true);     //331 (5) 
                gerate.dev_matrix.Set_Corsspoint(6, "DMM_U_LO", true);      //327 (1) <-> 328 (2)
                gerate.dev_matrix.Set_Corsspoint(6, "MO_Out_P3", true);     //330 (4)

                Double spannung_ioout = gerate.dev_multimerter.get_spannung_DC(0, 0);
                bool erg= prf_allg.add_pruefergebnis(4, spannung_ioout, "V");
                //Messaufbau schalten
                 gerate.dev_matrix.Set_Corsspoint(5, "DMM_U_HI", false);      //327 (2) <-> 328 (1)
                gerate.dev_matrix.Set_Corsspoint(5, "MO_Out_P1", false);     //331 (5) 
                gerate.dev_matrix.Set_Corsspoint(6, "DMM_U_LO", false);      //327 (1) <-> 328 (2)
                gerate.dev_matrix.Set_Corsspoint(6, "MO_Out_P3", false);     //330 (4)
                return erg;
            }
            catch (System.Exception ef)
            {
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + ef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Powers the module and waits for IO-Link readiness and a further 500 ms. It then asks
        /// prf_allg to open factory mode with tolerance 6's Item4 as argument and records the
        /// returned bool as result 6.
        /// </summary>
        private bool pruefung_3_0_0_Factory_open(bool einzelschritt)
        {
            ListViewItem item;
            item = new ListViewItem();

            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(2);

            Hauptfenster.add_debug_log("pruefung_3_0_0_Factory_open: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            Hauptfenster.add_debug_log("Schalte Matrix");
            string x = "";
            if (einzelschritt == true)
            {
                gerate.dev_netzteil.PowerOff(1);
                x = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            prf_allg.wait_IO_Link_ready(3000);
            System.Threading.Thread.Sleep(500);
            try
            {
                bool factoryopen= prf_allg.factorymode_open(prf_allg.get_toleranz(6).Item4);
                return prf_allg.add_pruefergebnis(6, factoryopen, "");
            }
            catch (System.Exception exef)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message);
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Runs the LED check by driving the vision tester directly. It reconnects the tester, then
        /// for each of four LED states writes a state byte to index 0x6A, waits that state's
        /// tolerance, runs the FT and/or HFT XML job and records results 7 to 10. Result 11 gets 1
        /// after the final 0x00 write. With TSM_IgnorLED checked it returns true at once.
        /// </summary>
        private bool pruefung_3_1_x_Leds_save(bool einzelschritt)
        {


            if (Hauptfenster.TSM_IgnorLED.Checked)
                return true;

            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(2);
            Hauptfenster.add_debug_log("pruefung_3_1_x_Leds: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            Hauptfenster.add_debug_log("Schalte Matrix");

            string x = "";
            if (einzelschritt == true)
            {
                gerate.dev_netzteil.PowerOff(1);
                x = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);
            gerate.dev_netzteil.PowerOn(1);
            System.Threading.Thread.Sleep(500);
            try
            {
                
                Hauptfenster.add_debug_log("LED Socket Close");
                // The vision connection is closed and reopened with 500 ms pauses. A false connect
                // aborts with a message box but without pruefung_reset, unlike the exception path.
                gerate.dev_led_eye.eyeVision_disconnect();
                

                Hauptfenster.add_debug_log("LED Warte");
                System.Threading.Thread.Sleep(500);
                Hauptfenster.add_debug_log("LED Reconnect");
                bool erg = gerate.dev_led_eye.eyeVision_connect();
                System.Threading.Thread.Sleep(500);
                if (erg == false)
                {
                    MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_connect() Antwort: " + erg.ToString(), "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch (System.Exception exef)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message);
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message + "\n\nEyevision absturz", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {

               
                bool erg_aus = false;
                bool erg_g = false;
                bool erg_r = false;
                bool erg_26_g = false;
                byte[] cmd = new byte[] { 0x04 };
                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x04");
                // 0x04 is written first and again before every lit state, so each state starts
                // from the same byte.
                prf_allg.write_io_link(0x6A, 0, cmd);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(7).Item4);

                    System.Threading.Thread.Sleep(100);
                    Hauptfenster.add_debug_log("LED Auswertung AUS");
                   
                    // If both FT and HFT are set, both jobs run and erg_all holds the second job's
                    // result. If neither is set, no job runs and erg_all keeps whatever value it
                    // had.
                    if (Hauptfenster.FT)
                    {
                        
                        if (gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + @"Led_aus_ft.xml") == false)
                        {
                            MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_V24_Gruen_ft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    if (Hauptfenster.HFT)
                    {
                        if (gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + @"Led_aus_hft.xml") == false)
                        {
                            MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_V24_Gruen_hft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                // When erg_all is false, erg_g is recorded, and it is still false at this point,
                // so result 7 is false. Otherwise erg_all itself is stored in erg_aus and
                // recorded.
                if (gerate.dev_led_eye.erg_all == false)
                {
                    int erroare = 0;
                   
                    for (int i1 = 0; i1 < gerate.dev_led_eye.led_count; i1++)
                    {
                     
                        erroare++;
                    }
                    prf_allg.add_pruefergebnis(7, erg_g, "");
                }
                else
                {
                    erg_aus = gerate.dev_led_eye.erg_all;
                    prf_allg.add_pruefergebnis(7, erg_aus, "");
                }

                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x04");
                prf_allg.write_io_link(0x6A, 0, cmd);
                System.Threading.Thread.Sleep(100);

                byte[] cmd_gruen = new byte[] { 0x01 };
                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x01");
                prf_allg.write_io_link(0x6A, 0, cmd_gruen);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(8).Item4);



                    System.Threading.Thread.Sleep(100);
                    Hauptfenster.add_debug_log("LED Auswertung V24 Gruen");
                    if (Hauptfenster.FT)
                    {
                        if (gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + @"Led_V24_Gruen_ft.xml") == false)
                        {
                            MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_V24_Gruen_ft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    if (Hauptfenster.HFT)
                    {
                        if (gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + @"Led_V24_Gruen_hft.xml") == false)
                        {
                            MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_V24_Gruen_hft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                if (gerate.dev_led_eye.erg_all == false)
                {
                    int erroare = 0;
                  
                    for (int i1 = 0; i1 < gerate.dev_led_eye.led_count; i1++)
                    {
                       
                        erroare++;
                    }
                    // erg_g is still false in this branch, so result 8 records false.
                    prf_allg.add_pruefergebnis(8, erg_g, "");
                }
                else
                {
                    erg_g = gerate.dev_led_eye.erg_all;
                    prf_allg.add_pruefergebnis(8,erg_g, "");
                }

                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x04");
                prf_allg.write_io_link(0x6A, 0, cmd);
                System.Threading.Thread.Sleep(100);
                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x02");
                byte[] cmd_rot = new byte[] { 0x02 };
                prf_allg.write_io_link(0x6A, 0, cmd_rot);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(9).Item4);



                    System.Threading.Thread.Sleep(100);
                    Hauptfenster.add_debug_log("LED Auswertung V24 ROT");

                    if (Hauptfenster.FT)
                    {
                        if (gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + @"Led_V24_Rot_ft.xml") == false)
                        {
                            MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_V24_Rot_hft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    if (Hauptfenster.HFT)
                    {
                        if (gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + @"Led_V24_Rot_hft.xml") == false)
                        {
                            MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_V24_Rot_hft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                if (gerate.dev_led_eye.erg_all == false)
                {
                    int erroare = 0;
                   
                    for (int i1 = 0; i1 < gerate.dev_led_eye.led_count; i1++)
                    {
                       
                        erroare++;
                    }
                    // erg_r is still false in this branch, so result 9 records false.
                    prf_allg.add_pruefergebnis(9, erg_r, "");
                }
                else
                {
                    erg_r = gerate.dev_led_eye.erg_all;
                    prf_allg.add_pruefergebnis(9, erg_r, "");
                }

                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x04");
                prf_allg.write_io_link(0x6A, 0, cmd);
                System.Threading.Thread.Sleep(100);
                
                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x03");
                byte[] cmd_gruen26 = new byte[] { 0x03 };
                prf_allg.write_io_link(0x6A, 0, cmd_gruen26);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(10).Item4);

                    System.Threading.Thread.Sleep(100);
                    Hauptfenster.add_debug_log("LED Auswertung V26 Gruen");
                    if (Hauptfenster.FT)
                    {
                        if (gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + @"Led_V26_Gruen_ft.xml") == false)
                        {
                            MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_V26_Gruen_ft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }

                    if (Hauptfenster.HFT)
                    {
                       
                        if (gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + @"Led_V26_Gruen_hft.xml") == false)
                        {
                            MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_V26_Gruen_ft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                if (gerate.dev_led_eye.erg_all == false)
                {
                    int erroare = 0;
                   
                    for (int i1 = 0; i1 < gerate.dev_led_eye.led_count; i1++)
                    {
                         erroare++;
                    }
                    // erg_26_g is still false in this branch, so result 10 records false.
                    prf_allg.add_pruefergebnis(10, erg_26_g, "");
                }
                else
                {
                    erg_26_g = gerate.dev_led_eye.erg_all;
                    prf_allg.add_pruefergebnis(10, erg_26_g, "");
                }

                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x00");
                byte[] cmd_aus = new byte[] { 0x00 };
                prf_allg.write_io_link(0x6A, 0, cmd_aus);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(11).Item4);
                
                // Result 11 records the constant 1 after the 0x00 write and its tolerance wait.
                prf_allg.add_pruefergebnis(11, 1, "");
                Hauptfenster.add_debug_log("LED Auswertung Fertig");
                // & evaluates all four flags. With ignore_error set, the step passes even when an
                // LED state failed, while the failed results stay recorded.
                if (!Hauptfenster.ignore_error)
                    return erg_aus & erg_g & erg_r & erg_26_g;
                else
                    return true;
            }
            catch (System.Exception exef)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message);
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                prf_allg.pruefung_reset();
                return false;
            }
        }

        /// <summary>
        /// Runs the LED sequence through prf_allg.led_prüfung, one call per state with result ids 7
        /// to 11. With TSM_IgnorLED checked it only waits 5 s and passes. If
        /// init_verbindung_led_tester returns false, the step returns false here without a message
        /// box or reset.
        /// </summary>
        private bool pruefung_3_1_x_Leds(bool einzelschritt)
        {


            if (Hauptfenster.TSM_IgnorLED.Checked)
            {
                Hauptfenster.add_debug_log("LED Prüfung Übersrpungen, keine eyeVision!");
                        Hauptfenster.add_debug_log("Warte 5 Sekunden.....");
                System.Threading.Thread.Sleep(5000);
                Hauptfenster.add_debug_log("LED Prüfung fertig");
                return true;
            }
             

            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(2);
            Hauptfenster.add_debug_log("Setze Spannung: "+'\t' + spannung.ToString() + " und Strom:" + strom.ToString());
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            Hauptfenster.add_debug_log("Schalte Matrix");

            string x = "";
            if (einzelschritt == true)
            {
                gerate.dev_netzteil.PowerOff(1);
                x = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);
            gerate.dev_netzteil.PowerOn(1);
            System.Threading.Thread.Sleep(500);
            if (prf_allg.init_verbindung_led_tester() == false)
            {
                return false;
            }

            try
            {
                String file = "";

                bool erg_aus = false;
                bool erg_g = false;
                bool erg_r = false;
                bool erg_26_g = false;

                byte[] write_data = new byte[] { 0x04 };

                // FT is tested after HFT, so when both flags are set the FT file wins. When
                // neither is set, file stays empty for all four calls.
                if (Hauptfenster.HFT)
                    file=@"Led_aus_hft.xml";
                if (Hauptfenster.FT)
                    file = @"Led_aus_ft.xml";

                erg_aus = prf_allg.led_prüfung(7, write_data, "LEDs aus", file, true);

                byte[] write_data_gruen = new byte[] { 0x01 };

                if (Hauptfenster.HFT)
                    file = @"Led_V24_Gruen_hft.xml";
                if (Hauptfenster.FT)
                    file = @"Led_V24_Gruen_ft.xml";

                erg_g = prf_allg.led_prüfung(8, write_data_gruen, "V24 Grün", file, true);

                byte[] write_data_rot = new byte[] { 0x02 };

                if (Hauptfenster.HFT)
                    file = @"Led_V24_Rot_hft.xml";
                if (Hauptfenster.FT)
                    file = @"Led_V24_Rot_ft.xml";

                erg_r = prf_allg.led_prüfung(9, write_data_rot, "V24 Rot", file, true);

                byte[] write_data_gruen_26 = new byte[] { 0x03 };

                if (Hauptfenster.HFT)
                    file = @"Led_V26_Gruen_hft.xml";
                if (Hauptfenster.FT)
                    file = @"Led_V26_Gruen_ft.xml";

                erg_26_g = prf_allg.led_prüfung(10, write_data_gruen_26, "V26 Grün", file, true);


                byte[] write_data_aus = new byte[] { 0x00 };
                file = "";
                 // The last call writes 0x00 with an empty file name and false as last argument;
                 // its result does not enter the return value.
                 prf_allg.led_prüfung(11, write_data_aus, "Automatisch", file,false);
               
                Hauptfenster.add_debug_log("LED Auswertung Fertig: Ergebnisse: " + erg_aus.ToString() + " " + erg_g.ToString() + " " + erg_r.ToString() + " " + erg_26_g.ToString());
                if (!Hauptfenster.ignore_error)
                    return erg_aus & erg_g & erg_r & erg_26_g;
                else
                    return true;
            }
            catch (System.Exception exef)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message);
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                prf_allg.pruefung_reset();
                return false;
            }
        }
        
        /// <summary>
        /// Closes factory mode after the LED group and records result 12 as the inverse of
        /// istEntriegelt, so it passes only when the module reports locked. The settle wait reuses
        /// tolerance 6's Item4, the same value the open step passes to factorymode_open.
        /// </summary>
        private bool pruefung_3_2_0_Factory_close(bool einzelschritt)
        {
            ListViewItem item;
            item = new ListViewItem();

            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(2);

            Hauptfenster.add_debug_log("pruefung_3_2_0_Factory_close: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);

            Hauptfenster.add_debug_log("Schalte Matrix");
            string x = "";
            if (einzelschritt == true)
            {
                gerate.dev_netzteil.PowerOff(1);
                x = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            
            try
            {
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(6).Item4);
                prf_allg.factorymode_close();
                Boolean entriegelt =  prf_allg.istEntriegelt();

                    return prf_allg.add_pruefergebnis(12, !entriegelt, "");
                
            }
            catch (System.Exception exef)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message);
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Calibrates the analog voltage output. Modus 1 power-cycles the module, opens factory
        /// mode, optionally resets the stored calibration, selects the bipolar mode, sets the raw
        /// process format and measures three output points. Modus 2 selects the 0..10 V mode and
        /// measures two. Corrections from the AnalogOut Calc methods go to indexes 101 and 98 and
        /// are saved. Any false entry in erg fails the step; another modus value runs only the
        /// common part.
        /// </summary>
        private bool pruefung_4_x_x_Ableich_Out(int modus,bool einzelschritt)
        {

            List<bool> erg = new List<bool>();
            ListViewItem item;
            item = new ListViewItem();
            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(2);
            Hauptfenster.add_debug_log("pruefung_4_x_x_Ableich: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            
            Hauptfenster.add_debug_log("Schalte Matrix");

            string x = "";
            // The single | evaluates both sides, which has the same effect as || here; modus 1
            // always starts from a powered-off module and a reset matrix.
            if ((modus == 1) |(einzelschritt==true))
            {
                gerate.dev_netzteil.PowerOff(1);
                x = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");

            try
            {         
                if ((modus == 1)|| (einzelschritt == true))
                {
                    prf_allg.reset_device(true, false, false, 3, 4);  //wegen Fehlerhafter Unterspannungserkennung Modul.
                }

                
                // The three output set points: modus 1 uses all three in order, modus 2 only
                // data_lo and data_reset.
                byte[] data_norm = new byte[] { 0x95, 0x56 };
                byte[] data_lo = new byte[] { 0x00, 0x00 };
                byte[] data_reset = new byte[] { 0x6A, 0xAA };
                byte[] write_data2 = new byte[0];
                
                // The current path is opened and 100 ms pass before the voltage path closes,
                // because both use MO_Out_P4 on row 5.
                set_messe_strom(false);
                System.Threading.Thread.Sleep(100);
                set_messe_spannung(true);

                prf_allg.wait_IO_Link_ready(3000);
                System.Threading.Thread.Sleep(500);
                Hauptfenster.add_debug_log("factorymode_open");
                // factorymode_open(1) runs for both modes, ahead of the mode-specific open with
                // its tolerance wait.
                prf_allg.factorymode_open(1);
                if (modus == 1)
                {

                    bool factory = prf_allg.factorymode_open(prf_allg.get_toleranz(14).Item4);
                    erg.Add(prf_allg.add_pruefergebnis(14, prf_allg.istEntriegelt(), ""));

                    // reset_modul_abgleich is a window setting. When it is set,
                    // abgleich_reset_fdactory(5000, 5) runs before the mode switch and any
                    // measurement.
                    if (Hauptfenster.reset_modul_abgleich)
                    {
                        Hauptfenster.add_debug_log("abgleich_reset_fdactory");
                        prf_allg.abgleich_reset_fdactory(5000, 5);
                    }
                    //schreibe norm spannung                
                    Double gemessen_norm = 0.0;
                    Double gemessen_lo = 0.0;
                    Double gemessen_hi = 0.0;
                    Double gemessen_ref_lo = 0.0; Double gemessen_ref_full = 0.0; Double gemessen_ref_hi = 0.0;

                    //-10...10
                    Hauptfenster.add_debug_log("WriteDeviceData -10..10V");
                    byte[] cmd_modus_norm = new byte[] { 0x07 };
                    // switch_mode's numeric return is recorded as result 15.
                    // pruefung_4_x_x_Ueberpruefung_UOUT_FULL sends the same byte 0x07 when it
                    // switches mode.
                    Double modus_spannung_ioort = prf_allg.switch_mode(cmd_modus_norm, prf_allg.get_toleranz(15).Item4, 3);
                    erg.Add(prf_allg.add_pruefergebnis(15, modus_spannung_ioort, ""));
                   

                    Hauptfenster.add_debug_log("RAW Modus aktivieren");
                    byte[] prozessformat = new byte[] { 2 };
                    // Index 148 gets the value 2, which the log calls RAW mode. The current output
                    // calibration and both input calibrations write the same before they measure.
                    gerate.dev_IOlink.WriteDeviceData(148, 0, prozessformat);
                    

                    Byte[] alter_wert = new Byte[2];
                    gerate.dev_IOlink.ReadDeviceData(101, 0, out alter_wert);
                    gerate.dev_IOlink.ReadDeviceData(98, 0, out alter_wert);

                    Hauptfenster.add_debug_log("IO_link Gebe -10V aus");
                    gerate.dev_IOlink.ProcessData(data_norm, out write_data2);
                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(16).Item4);

               
                    // Results 16 to 18 record the constant 1 after each set point's tolerance
                    // wait, and their returns join erg.
                    erg.Add(prf_allg.add_pruefergebnis(16, 1, ""));
                    gemessen_norm= gerate.dev_multimerter.get_spannung_DC(0, 0);
                    // The mean from read_spannung_mittel, with its first sample dropped, is the
                    // value this point contributes to the calculation.
                    gemessen_ref_hi= read_spannung_mittel(0, OUT_SW_Abgl_r_spann_anz);
                    Hauptfenster.add_debug_log("Messe Spannung: " + gemessen_ref_hi.ToString());

                    Hauptfenster.add_debug_log("IO_link Gebe -0V aus");                    
                    gerate.dev_IOlink.ProcessData(data_lo, out write_data2);
                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(17).Item4);

                    erg.Add(prf_allg.add_pruefergebnis(17, 1, ""));
                    gemessen_lo = gerate.dev_multimerter.get_spannung_DC(0, 0);
                    gemessen_ref_lo= read_spannung_mittel(0, OUT_SW_Abgl_r_spann_anz);
                    Hauptfenster.add_debug_log("Messe Spannung: " + gemessen_ref_lo.ToString());

                    Hauptfenster.add_debug_log("IO_link Gebe 10V aus");
                    gerate.dev_IOlink.ProcessData(data_reset, out write_data2);
                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(18).Item4);

                    erg.Add(prf_allg.add_pruefergebnis(18, 1, ""));
                    gemessen_hi = gerate.dev_multimerter.get_spannung_DC(0, 0);
                    gemessen_ref_full= read_spannung_mittel(0, OUT_SW_Abgl_r_spann_anz);
                    Hauptfenster.add_debug_log("Messe Spannung: " + gemessen_ref_full.ToString());

                    // The AnalogOut helper is used only through its Calc methods and their out
                    // values.
                    ME.Test.IO_Link_Adapter.AnalogOut analogout = new ME.Test.IO_Link_Adapter.AnalogOut();
                    UInt16 adjustlowervalue;
                    UInt16 adjustuppervalue;
                    Int16 sinemaxvalue;

                    byte[] origwerte = new byte[2];
                    gerate.dev_IOlink.ReadDeviceData(101, 0, out origwerte);



                    // Targets -10000, 0 and 10000 are paired in order with the three means times
                    // 1000: a mean of -9.9876 becomes -9987.6. The point taken after data_norm
                    // pairs with -10000 and the one after data_reset with 10000.
                    analogout.CalcAdjustBipolarVoltage(-10000, 0, 10000, (float)gemessen_ref_hi * 1000, (float)gemessen_ref_lo * 1000, (float)gemessen_ref_full * 1000, out adjustlowervalue, out adjustuppervalue, out sinemaxvalue);


                    try
                    {
                        Hauptfenster.add_debug_log("Schreibe Korrekturwerte: " + adjustlowervalue.ToString() + " " + adjustuppervalue.ToString() + " " + sinemaxvalue.ToString());
                        Byte[] wert;
                        // Each correction is sent high byte first: on a little-endian machine
                        // BitConverter gives 0x0102 as 0x02, 0x01, and Array.Reverse turns that
                        // into 0x01, 0x02. adjustlowervalue goes to index 101 subindex 2,
                        // adjustuppervalue to 101 subindex 6, and sinemaxvalue to 98 subindex 2.
                        wert = BitConverter.GetBytes(adjustlowervalue);
                        Array.Reverse(wert);
                        gerate.dev_IOlink.WriteDeviceData(101, 2, wert);

                        wert = BitConverter.GetBytes(adjustuppervalue);
                        Array.Reverse(wert);
                        gerate.dev_IOlink.WriteDeviceData(101, 6, wert);

                        wert = BitConverter.GetBytes(sinemaxvalue);
                        Array.Reverse(wert);
                        gerate.dev_IOlink.WriteDeviceData(98, 2, wert);


                        System.Threading.Thread.Sleep(prf_allg.get_toleranz(19).Item4);

                        //speichern commando
                        Byte[] speichern_cmd = new Byte[1] { 0xA5 };
                        // Same save sequence as Io_link_speichern_abgleich, but inline: tolerance
                        // 19's wait, the save byte, warten, 2000 ms, result 19, a device reset and
                        // a further tolerance 19 wait.
                        gerate.dev_IOlink.WriteDeviceData(0x61, 0, speichern_cmd);
                       
                        prf_allg.warten(prf_allg.get_toleranz(19).Item4, " bis Speicherung durchgeführt ist.");
                        System.Threading.Thread.Sleep(2000);
                        erg.Add(prf_allg.add_pruefergebnis(19, 1, ""));
                        prf_allg.reset_device(true, false, false, 3, 4);
                        System.Threading.Thread.Sleep(prf_allg.get_toleranz(19).Item4);
                    }
                    catch (System.Exception exec)
                    {
                        string meldung = exec.Message;
                        // A failed write records 0 as result 19 and lets the step go on to the
                        // cleanup.
                        erg.Add(prf_allg.add_pruefergebnis(19, 0, ""));
                    }
                }
                // Modus 2 does no device reset of its own. It opens factory mode with tolerance
                // 24's wait and calibrates 0..10 V from two points.
                if (modus == 2)
                {





                    //abgleich auf 0...10V 
                    bool factory_2 = prf_allg.factorymode_open(prf_allg.get_toleranz(24).Item4);
                    erg.Add(prf_allg.add_pruefergebnis(24, prf_allg.istEntriegelt(), ""));

                    Double gemessen_norm = 0.0;
                    Double gemessen_hi = 0.0;

                    Hauptfenster.add_debug_log("WriteDeviceData 0..10V");
                    byte[] cmd_modus_norm = new byte[] { 0x06 };
                    Double modus_spannung_ioort = prf_allg.switch_mode(cmd_modus_norm, prf_allg.get_toleranz(25).Item4, 3);
                    erg.Add(prf_allg.add_pruefergebnis(25, modus_spannung_ioort, ""));

                    Hauptfenster.add_debug_log("RAW Modus aktivieren");
                    byte[] prozessformat = new byte[] { 2 };
                    gerate.dev_IOlink.WriteDeviceData(148, 0, prozessformat);


                    Hauptfenster.add_debug_log("IO_link Gebe -0V aus");
                    gerate.dev_IOlink.ProcessData(data_lo, out write_data2);
                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(26).Item4);

                    
                    erg.Add(prf_allg.add_pruefergebnis(26, 1, ""));
                    gemessen_norm= read_spannung_mittel(0, OUT_SW_Abgl_r_spann_anz);
                    Hauptfenster.add_debug_log("Messe Spannung: " + gemessen_norm.ToString());

                    Hauptfenster.add_debug_log("IO_link Gebe 10V aus");
                    gerate.dev_IOlink.ProcessData(data_reset, out write_data2);
                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(27).Item4);

                    
                    erg.Add(prf_allg.add_pruefergebnis(27, 1, ""));
                    gemessen_hi=read_spannung_mittel(0, OUT_SW_Abgl_r_spann_anz);
                    Hauptfenster.add_debug_log("Messe Spannung: " + gemessen_hi.ToString());


                    ME.Test.IO_Link_Adapter.AnalogOut analogout = new ME.Test.IO_Link_Adapter.AnalogOut();
                    UInt16 adjustlowervalue;
                    Int16 adjustuppervalue;
                    // Two-point unipolar calculation with targets 0 and 10000 against the means
                    // times 1000. The first point is taken after data_lo, the second after
                    // data_reset.
                    analogout.CalcAdjustUnipolarVoltage(0, 10000, (float)gemessen_norm * 1000, (float)gemessen_hi * 1000, out adjustlowervalue, out adjustuppervalue);


                    try
                    {
                        Hauptfenster.add_debug_log("Schreibe Korrekturwerte: " + adjustlowervalue.ToString() + " " + adjustuppervalue.ToString());

                        // Io_link_speichern_abgleich writes the lower value to 101 subindex 1 and
                        // the upper to 98 subindex 1, then saves and restarts. Step 28's tolerance
                        // also sets the wait before the save.
                        if (Io_link_speichern_abgleich(28, BitConverter.GetBytes(adjustlowervalue), BitConverter.GetBytes(adjustuppervalue), 1, 1))
                            erg.Add(prf_allg.add_pruefergebnis(28, 1, ""));
                        else
                            erg.Add(prf_allg.add_pruefergebnis(28, 0, ""));
                    }
                    catch
                    {
                        erg.Add(prf_allg.add_pruefergebnis(28, 0, ""));
                    }


                }
                // Both measurement paths are opened before the verdict, on success and on a
                // recorded failure alike; only an exception skips them.
                set_messe_spannung(false);
                set_messe_strom(false);

                // Every bool in erg must be true. An empty list, as with a modus other than 1 or
                // 2, returns true.
                for (int o1 = 0; o1 < erg.Count; o1++)
                    if (erg[o1] == false)
                        return false;

                return true;
            }
            catch (System.Exception exef)
            {
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Calibrates the analog current output in two points per range: modus 1 for 0..20 mA with
        /// results 32 to 36, modus 2 for 4..20 mA with results 40 to 44. The module is reset only
        /// with einzelschritt, which then also records result 31. Means from read_strom_mittel are
        /// scaled by 1,000,000 for the AnalogOut Calc call, and the corrections are saved at
        /// subindex 3 or 4.
        /// </summary>
        private bool pruefung_5_x_x_Ableich_out(int modus, bool einzelschritt)
        {
            List<bool> erg = new List<bool>();
            ListViewItem item;
            item = new ListViewItem();

            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(2);
            Hauptfenster.add_debug_log("pruefung_5_x_x_Ableich_out: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            

            Hauptfenster.add_debug_log("Schalte Matrix");

            string x = "";
            if (einzelschritt == true)
            {
                gerate.dev_netzteil.PowerOff(1);
                x = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            try
            {
                if (einzelschritt == true)
                {
                    prf_allg.reset_device(true, false, false, 3, 4);
                    prf_allg.add_pruefergebnis(31, 1, "");
                }
                set_messe_spannung(false);
                System.Threading.Thread.Sleep(100);
                // The voltage path is opened and 100 ms pass before the current path closes, since
                // both share MO_Out_P4 on row 5.
                set_messe_strom(true);


                // Set points: modus 1 uses data_norm and data_lo, modus 2 uses data_hi and
                // data_reset.
                byte[] data_norm = new byte[] { 0x05, 0x55 };
                byte[] data_lo = new byte[] { 0x65, 0x55 };
                byte[] data_hi = new byte[] { 0x15, 0x55 };
                byte[] data_reset = new byte[] { 0x6A, 0xAA };
                byte[] write_data2 = new byte[0];

                prf_allg.wait_IO_Link_ready(3000);
                System.Threading.Thread.Sleep(500);
                Hauptfenster.add_debug_log("factorymode_open");              
                prf_allg.factorymode_open(1);
                if (modus == 1)
                {
                    
                    
                        bool factory = false;
                        factory = prf_allg.factorymode_open(prf_allg.get_toleranz(32).Item4);
                        erg.Add(prf_allg.add_pruefergebnis(32, prf_allg.istEntriegelt(), ""));

                           
                        Double gemessen_norm = 0.0;
                        Double gemessen_lo = 0.0;

                        Hauptfenster.add_debug_log("WriteDeviceData 0..20mA");
                        byte[] cmd_modus_norm = new byte[] { 0x08 };
                        Double modus_spannung_ioort = prf_allg.switch_mode(cmd_modus_norm, prf_allg.get_toleranz(33).Item4, 3);
                        erg.Add(prf_allg.add_pruefergebnis(33, modus_spannung_ioort, ""));
                        Hauptfenster.add_debug_log("ProcessDataFormat auf RAW");
                        byte[] prozessformat = new byte[] { 2 };
                        gerate.dev_IOlink.WriteDeviceData(148, 0, prozessformat);



                        Hauptfenster.add_debug_log("IO_link Gebe 1mA aus");
                        gerate.dev_IOlink.ProcessData(data_norm, out write_data2);

                        System.Threading.Thread.Sleep(prf_allg.get_toleranz(34).Item4);

                        erg.Add(prf_allg.add_pruefergebnis(34, 1, ""));
                        gemessen_norm = gerate.dev_multimerter.getStromDC(0, 0, false);
                        // gemessen_norm ends up as the read_strom_mittel mean, in the amperes the
                        // multimeter returns, with every sample counted.
                        gemessen_norm= read_strom_mittel(0, OUT_SW_Abgl_r_strom_anz);
                        Hauptfenster.add_debug_log("Messe Strom: " + gemessen_norm.ToString());

                        Hauptfenster.add_debug_log("IO_link Gebe 19mA aus");
                        gerate.dev_IOlink.ProcessData(data_lo, out write_data2);
                        System.Threading.Thread.Sleep(prf_allg.get_toleranz(35).Item4);

                     
                        erg.Add(prf_allg.add_pruefergebnis(35, 1, ""));
                        gemessen_lo = gerate.dev_multimerter.getStromDC(0, 0, false);
                        gemessen_lo = read_strom_mittel(0, OUT_SW_Abgl_r_strom_anz);
                        Hauptfenster.add_debug_log("Messe Strom: " + gemessen_lo.ToString());


                    ME.Test.IO_Link_Adapter.AnalogOut analogout = new ME.Test.IO_Link_Adapter.AnalogOut();
                    UInt16 adjustlowervalue;
                    Int16 adjustuppervalue;

                        // Multiplying amperes by 1,000,000 gives millionths, matching targets 1000
                        // and 19000 for the 1 mA and 19 mA points the log names: a mean of
                        // 0.0010123 becomes 1012.3.
                        analogout.CalcAdjustCompleteCurrent(1000f, 19000f, (float)gemessen_norm * 1000000, (float)gemessen_lo * 1000000, out adjustlowervalue, out adjustuppervalue);


                        try
                        {
                            Hauptfenster.add_debug_log("Schreibe Korrekturwerte: " + adjustlowervalue.ToString() + " " + adjustuppervalue.ToString());

                            // The lower value goes to 101 subindex 3 and the upper to 98 subindex
                            // 3. A false return records 0 for result 36, an exception records 2.
                            if (Io_link_speichern_abgleich(36, BitConverter.GetBytes(adjustlowervalue), BitConverter.GetBytes(adjustuppervalue), 3, 3))
                                erg.Add(prf_allg.add_pruefergebnis(36, 1, ""));
                            else
                                erg.Add(prf_allg.add_pruefergebnis(36, 0, ""));
                    }
                        catch
                        {
                            erg.Add(prf_allg.add_pruefergebnis(36, 2, ""));
                        }
                    }
                if (modus == 2)
                {

                    
                        
                        bool factory;
                        factory = prf_allg.factorymode_open(prf_allg.get_toleranz(40).Item4);       
                        erg.Add(prf_allg.add_pruefergebnis(40, prf_allg.istEntriegelt(), ""));

                        
                        Double gemessen_norm = 0.0;
                        Double gemessen_hi = 0.0;

                            Hauptfenster.add_debug_log("WriteDeviceData 4..20mA");
                            byte[] cmd_modus_norm = new byte[] { 0x09 };
                            Double modus_spannung_ioort = prf_allg.switch_mode(cmd_modus_norm, prf_allg.get_toleranz(41).Item4, 3);
                            erg.Add(prf_allg.add_pruefergebnis(41, modus_spannung_ioort, ""));

                            Hauptfenster.add_debug_log("ProcessDataFormat auf RAW");
                            byte[] prozessformat = new byte[] { 2 };
                            gerate.dev_IOlink.WriteDeviceData(148, 0, prozessformat);

                            Hauptfenster.add_debug_log("IO_link Gebe 4mA aus");
                            gerate.dev_IOlink.ProcessData(data_hi, out write_data2);

                            System.Threading.Thread.Sleep(prf_allg.get_toleranz(42).Item4);

                        
                        erg.Add(prf_allg.add_pruefergebnis(42, 1, ""));
                        gemessen_norm= read_strom_mittel(0, OUT_SW_Abgl_r_strom_anz);
                        Hauptfenster.add_debug_log("Messe Strom: " + gemessen_norm.ToString());



                            Hauptfenster.add_debug_log("IO_link Gebe 20mA aus");
                            gerate.dev_IOlink.ProcessData(data_reset, out write_data2);

                            System.Threading.Thread.Sleep(prf_allg.get_toleranz(43).Item4);

                        
                        erg.Add(prf_allg.add_pruefergebnis(43, 1, ""));
                        gemessen_hi = read_strom_mittel(0, OUT_SW_Abgl_r_strom_anz);
                        Hauptfenster.add_debug_log("Messe Strom: " + gemessen_hi.ToString());


                        ME.Test.IO_Link_Adapter.AnalogOut analogout = new ME.Test.IO_Link_Adapter.AnalogOut();
                        UInt16 adjustlowervalue;
                        Int16 adjustuppervalue;
                             
                        int reg_low= 4000;
                        int reg_hi = 20000;
                        // Targets 4000 and 20000 use the same millionths scale: a mean of
                        // 0.0040075 becomes 4007.5.
                        analogout.CalcAdjustHigherCurrent(reg_low, reg_hi, (float)gemessen_norm * 1000000, (float)gemessen_hi * 1000000, out adjustlowervalue, out adjustuppervalue);


                        try
                        {
                            Hauptfenster.add_debug_log("Schreibe Korrekturwerte: " + adjustlowervalue.ToString() + " " + adjustuppervalue.ToString());
                       
                        // Subindex 4 at both indexes. Here an exception records 0, not 2 as in
                        // modus 1.
                        if (Io_link_speichern_abgleich(44, BitConverter.GetBytes(adjustlowervalue), BitConverter.GetBytes(adjustuppervalue),4,4))
                            erg.Add(prf_allg.add_pruefergebnis(44, 1, ""));
                        else
                            erg.Add(prf_allg.add_pruefergebnis(44, 0, ""));
                    }
                    catch
                    {
                        erg.Add(prf_allg.add_pruefergebnis(44, 0, ""));
                    }
                    }

                set_messe_spannung(false);
                set_messe_strom(false);

                for (int o1 = 0; o1 < erg.Count; o1++)
                    if (erg[o1] == false)
                        return false;

                return true;
            }
            catch (System.Exception exef)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message);
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Calibrates the analog voltage input. The calibrator supplies 9 V, then 1 V; the module's
        /// raw readings are averaged over IN_SW_Abgl_r_spann_anz reads, and the AnalogIn Calc
        /// methods turn target and measured counts into corrections. Modus 1 uses the bipolar mode
        /// and results 14 to 20, modus 2 the 0..10 V mode and results 27 to 33. The feed paths are
        /// opened at the end.
        /// </summary>
        private bool pruefung_4_x_x_Ableich_In(int modus, bool einzelschritt)
        {
            List<bool> erg = new List<bool>();
            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(2);
            Hauptfenster.add_debug_log("pruefung_4_x_x_Ableich: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            gerate.dev_kalibrator.reset();
            Hauptfenster.add_debug_log("Schalte Matrix");
            string x = "";

            if ((modus == 1)|(einzelschritt == true))
            {
                gerate.dev_netzteil.PowerOff(1);
                x = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);
            // The current feed is opened and 100 ms pass before the voltage feed closes with
            // normal polarity; both use MO_Out_P2 and MO_Out_P3 on rows 7 and 8.
            set_speise_strom(false);
            System.Threading.Thread.Sleep(100);
            set_speise_spannung(true,false);
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            try
            {
             

                if ((modus == 1) || (einzelschritt == true))
                {
                                       
                    prf_allg.reset_device(true, false, false, 3, 4);

                }

                double spannung_ist_norm = 0;
                double spannung_ist_hi = 0;

                prf_allg.wait_IO_Link_ready(3000);
                System.Threading.Thread.Sleep(500);
                Hauptfenster.add_debug_log("factorymode_open");
                prf_allg.factorymode_open(1);

                if (modus == 1)
                {

               
                    // Result ids 14 to 19 are the same ones pruefung_4_x_x_Ableich_Out uses in
                    // modus 1, so both calibrations read the same tolerance entries.
                    bool factory = prf_allg.factorymode_open(prf_allg.get_toleranz(14).Item4); ;
                    erg.Add(prf_allg.add_pruefergebnis(14, prf_allg.istEntriegelt(), ""));
               
                    // Unlike in the output calibration, a failing calibration reset here has its
                    // own catch, which resets the test and returns false before any measurement.
                    if (Hauptfenster.reset_modul_abgleich)
                    {
                        try
                        {
                            Hauptfenster.add_debug_log("Abgleich zurücksetzten");
                            prf_allg.abgleich_reset_fdactory(5000, 5);
                        }
                        catch (System.Exception exef)
                        {
                            prf_allg.pruefung_reset();
                            MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }

                    bool entriegelt = prf_allg.istEntriegelt();
                    //-10...10
                   Hauptfenster.add_debug_log("WriteDeviceData -10..10V");
                    byte[] cmd_modus_norm = new byte[] { 0x02 };
                    Double modus_spannung_ioort = prf_allg.switch_mode(cmd_modus_norm, prf_allg.get_toleranz(15).Item4, 3);
                    erg.Add(prf_allg.add_pruefergebnis(15, modus_spannung_ioort, ""));
                    Hauptfenster.add_debug_log("RAW Modus aktivieren");
                    byte[] prozessformat = new byte[] { 2 };
                    gerate.dev_IOlink.WriteDeviceData(148, 0, prozessformat);
                    

                    //abgleich 
                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(15).Item4);
                    Hauptfenster.add_debug_log("Kalibrator U=9.0V");
                    // The value is set before setOutputEnable, so the first voltage the module
                    // sees is 9 V.
                    gerate.dev_kalibrator.setSpannungAusgang(9);
                    gerate.dev_kalibrator.setOutputEnable();
                  
                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(16).Item4);

                    erg.Add(prf_allg.add_pruefergebnis(16, 1, ""));
                    // With raw true, counts are scaled by get_AnalogFrom_RAW_U; the _bi in the
                    // reader's name matters only for non-raw reads.
                    spannung_ist_norm = read_spannung_mittel_ioling_bi(IN_SW_Abgl_r_spann_anz, true);

                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(17).Item4);

                
                    erg.Add(prf_allg.add_pruefergebnis(17, 1, ""));
                    entriegelt = prf_allg.istEntriegelt();

                    Hauptfenster.add_debug_log("Kalibrator U=1V");
                    gerate.dev_kalibrator.setSpannungAusgang(1);

                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(18).Item4);

                  
                    erg.Add(prf_allg.add_pruefergebnis(18, 1, ""));

                    
                    spannung_ist_hi = read_spannung_mittel_ioling_bi(IN_SW_Abgl_r_spann_anz, true);

                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(19).Item4);

                    
                    erg.Add(prf_allg.add_pruefergebnis(19, 1, ""));
                    //KALIBRATOR OFF

                    gerate.dev_kalibrator.setOutputDisable();
                    entriegelt = prf_allg.istEntriegelt();



                    ME.Test.IO_Link_Adapter.AnalogIn analogin = new ME.Test.IO_Link_Adapter.AnalogIn();
                    UInt16 adjustlowervalue;
                    Int16 adjustuppervalue;
                    // Targets and measurements are all counts: 1 V and 9 V give 2730 and 24575,
                    // and the means are turned back into truncated counts by the same factor. The
                    // order is low target, high target, the reading at 1 V (spannung_ist_hi), then
                    // the reading at 9 V (spannung_ist_norm).
                    analogin.CalcAdjustBipolarVoltage(get_RAWFromAnalog_U(1), get_RAWFromAnalog_U(9), get_RAWFromAnalog_U(spannung_ist_hi), get_RAWFromAnalog_U(spannung_ist_norm), out adjustlowervalue, out adjustuppervalue);

                    try
                    {
                        Hauptfenster.add_debug_log("Schreibe Korrekturwerte: " + adjustlowervalue.ToString() + " " + adjustuppervalue.ToString());

                        // The lower correction goes to 101 subindex 2 and the upper to 98 subindex
                        // 2. A false return records 0 for result 20, an exception records 2.
                        if (Io_link_speichern_abgleich(20, BitConverter.GetBytes(adjustlowervalue), BitConverter.GetBytes(adjustuppervalue), 2, 2))
                            erg.Add(prf_allg.add_pruefergebnis(20, 1, ""));
                        else
                            erg.Add(prf_allg.add_pruefergebnis(20, 0, ""));
                    }
                    catch
                    {
                        erg.Add(prf_allg.add_pruefergebnis(20, 2, ""));
                    }


                }
                // Only the factorymode_open(1) call above opens factory mode for this branch, and
                // istEntriegelt is recorded as result 27.
                if (modus == 2)
                {

                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(25).Item4);
                    bool entriegelt = prf_allg.istEntriegelt();
                    erg.Add(prf_allg.add_pruefergebnis(27, prf_allg.istEntriegelt(), ""));

                    Hauptfenster.add_debug_log("WriteDeviceData 0..10V");
                    byte[] cmd_modus_norm = new byte[] { 0x01 };
                    // Mode byte 0x01; pruefung_4_x_x_Ueberpruefung_Uin_HI sends the same byte when
                    // it switches mode.
                    Double modus_spannung_ioort = prf_allg.switch_mode(cmd_modus_norm, prf_allg.get_toleranz(28).Item4, 3);
                    erg.Add(prf_allg.add_pruefergebnis(28, modus_spannung_ioort, ""));

                    Hauptfenster.add_debug_log("RAW Modus aktivieren");
                    byte[] prozessformat = new byte[] { 2 };
                    gerate.dev_IOlink.WriteDeviceData(148, 0, prozessformat);

                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(28).Item4);
                    Hauptfenster.add_debug_log("Kalibrator U=9.0V");
                    gerate.dev_kalibrator.setSpannungAusgang(9);
                    gerate.dev_kalibrator.setOutputEnable();

                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(29).Item4);

                    erg.Add(prf_allg.add_pruefergebnis(29, 1, ""));
                    spannung_ist_norm = read_spannung_mittel_ioling_bi(IN_SW_Abgl_r_spann_anz, true);


                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(30).Item4);

                    erg.Add(prf_allg.add_pruefergebnis(30, 1, ""));
                    Hauptfenster.add_debug_log("Kalibrator U=1.0V");
                    gerate.dev_kalibrator.setSpannungAusgang(1);
                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(31).Item4);

                    erg.Add(prf_allg.add_pruefergebnis(31, 1, ""));

                    spannung_ist_hi = read_spannung_mittel_ioling_bi(IN_SW_Abgl_r_spann_anz, true);

                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(32).Item4);

                    erg.Add(prf_allg.add_pruefergebnis(32, 1, ""));

                    //KALIBRATOR OFF
                    gerate.dev_kalibrator.setOutputDisable();

                    ME.Test.IO_Link_Adapter.AnalogIn analogin = new ME.Test.IO_Link_Adapter.AnalogIn();
                    UInt16 adjustlowervalue;
                    Int16 adjustuppervalue;
                    analogin.CalcAdjustUnipolarVoltage(get_RAWFromAnalog_U(1), get_RAWFromAnalog_U(9), get_RAWFromAnalog_U(spannung_ist_hi), get_RAWFromAnalog_U(spannung_ist_norm), out adjustlowervalue, out adjustuppervalue);


                    try
                    {
                        Hauptfenster.add_debug_log("Schreibe Korrekturwerte: " + adjustlowervalue.ToString() + " " + adjustuppervalue.ToString());
                        // The wait before saving comes from step 31's tolerance, while the outcome
                        // is recorded as result 33; subindex 1 is used at both indexes.
                        if (Io_link_speichern_abgleich(31, BitConverter.GetBytes(adjustlowervalue), BitConverter.GetBytes(adjustuppervalue), 1, 1))
                        {
                            erg.Add(prf_allg.add_pruefergebnis(33, 1, ""));
                        }
                        else
                            erg.Add(prf_allg.add_pruefergebnis(33, 0, ""));
                    }
                    catch
                    {
                        erg.Add(prf_allg.add_pruefergebnis(33, 2, ""));
                    }


                }
                // set_speise_spannung disables the calibrator output before opening its
                // crosspoints, and set_speise_strom then opens the current path as well.
                set_speise_spannung(false, false);
                set_speise_strom(false);

                for (int o1 = 0; o1 < erg.Count; o1++)
                    if (erg[o1] == false)
                        return false;

                return true;
            }
            catch (System.Exception exef)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message);
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Calibrates the analog current input with the calibrator as a current source: modus 1
        /// uses 2 mA and 18 mA in mode 3 with results 38 to 44, modus 2 uses 5.6 mA and 18.4 mA in
        /// mode 4 with results 49 to 55. The integer mean Item2, not the scaled value, goes into
        /// the AnalogIn Calc call, next to targets made by get_RAW_FromAnalog_I.
        /// </summary>
        private bool pruefung_5_x_x_Ableich_in(int modus, bool einzelschritt)
        {
            List<bool> erg = new List<bool>();
            ListViewItem item;
            item = new ListViewItem();

            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(2);
            Hauptfenster.add_debug_log("pruefung_5_x_x_Ableich_in: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            gerate.dev_kalibrator.reset();
            Hauptfenster.add_debug_log("Schalte Matrix");

            string x = "";

            if (einzelschritt == true)
            {
                gerate.dev_netzteil.PowerOff(1);
                x = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);
            // The voltage feed is opened first, then after 100 ms the current feed closes.
            // setStromAusgang takes amperes, as 0.002 for the logged 2 mA shows.
            set_speise_spannung(false, false);
            System.Threading.Thread.Sleep(100);
            set_speise_strom(true);
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            try
            {

                if (einzelschritt == true)
                {

                    prf_allg.reset_device(true, false, false, 3, 4);
                    prf_allg.add_pruefergebnis(37, 1, "");
                }

                prf_allg.wait_IO_Link_ready(3000);
                System.Threading.Thread.Sleep(500);
                Hauptfenster.add_debug_log("factorymode_open");
                prf_allg.factorymode_open(1);
                if (modus == 1)
                {

                    
                    // Tolerance 38's Item4 is slept first and then also passed to
                    // factorymode_open.
                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(38).Item4);
                        bool factory = prf_allg.factorymode_open(prf_allg.get_toleranz(38).Item4);
                        erg.Add(prf_allg.add_pruefergebnis(38, prf_allg.istEntriegelt(), ""));

                        Hauptfenster.add_debug_log("WriteDeviceData 0..20mA");

                        byte[] cmd_modus_norm = new byte[] { 3 };
                        Double modus_spannung_ioort = prf_allg.switch_mode(cmd_modus_norm, prf_allg.get_toleranz(39).Item4, 3);
                        erg.Add(prf_allg.add_pruefergebnis(39, modus_spannung_ioort, ""));
                        Hauptfenster.add_debug_log("ProcessDataFormat auf RAW");
                        byte[] prozessformat = new byte[] { 2 };
                        gerate.dev_IOlink.WriteDeviceData(148, 0, prozessformat);


                        System.Threading.Thread.Sleep(prf_allg.get_toleranz(39).Item4);
                        Hauptfenster.add_debug_log("Kalibrator I=2mA");
                        gerate.dev_kalibrator.setStromAusgang(0.002);
                        gerate.dev_kalibrator.setOutputEnable();
                        
                        System.Threading.Thread.Sleep(prf_allg.get_toleranz(40).Item4);

                        erg.Add(prf_allg.add_pruefergebnis(40, 1, ""));
                        // Item2 of this tuple, the integer mean count, is what the Calc call below
                        // uses.
                        Tuple<Double, int> erg_messung = read_strom_mittel_ioling_full(IN_SW_Abgl_r_strom_anz, true);

                        System.Threading.Thread.Sleep(prf_allg.get_toleranz(41).Item4);

                   
                        erg.Add(prf_allg.add_pruefergebnis(41, 1, ""));

                        Hauptfenster.add_debug_log("Kalibrator I=18mA");
                        gerate.dev_kalibrator.setStromAusgang(0.018);
                        gerate.dev_kalibrator.setOutputEnable();
                        System.Threading.Thread.Sleep(prf_allg.get_toleranz(42).Item4);
                        
                        erg.Add(prf_allg.add_pruefergebnis(42, 1, ""));
                        
                    Tuple<Double, int> erg_messung_2 = read_strom_mittel_ioling_full(IN_SW_Abgl_r_strom_anz, true);
                        System.Threading.Thread.Sleep(prf_allg.get_toleranz(43).Item4);
                        

                        erg.Add(prf_allg.add_pruefergebnis(43, 1, ""));

                        // The output is switched off before the calculation and save, so the
                        // module input is unfed during the save and restart.
                        gerate.dev_kalibrator.setOutputDisable();

                       

                        ME.Test.IO_Link_Adapter.AnalogIn analogin = new ME.Test.IO_Link_Adapter.AnalogIn();
                        UInt16 adjustlowervalue;
                        Int16 adjustuppervalue;
                        Hauptfenster.add_debug_log("abgleich.CalcAdjustCompleteCurrent: " + get_RAW_FromAnalog_I(2).ToString() + " " + get_RAW_FromAnalog_I(18).ToString() + " " + erg_messung.Item2.ToString() + " " + erg_messung_2.Item2.ToString()); 
                        // With means of, say, 2540 and 22790 counts, the call gets 2533, 22805,
                        // 2540, 22790: the targets from get_RAW_FromAnalog_I(2) and (18), then the
                        // two Item2 means.
                        analogin.CalcAdjustCompleteCurrent(get_RAW_FromAnalog_I(2), get_RAW_FromAnalog_I(18), erg_messung.Item2, erg_messung_2.Item2, out adjustlowervalue, out adjustuppervalue);

                                try
                        {
                            Hauptfenster.add_debug_log("Schreibe Korrekturwerte: " + adjustlowervalue.ToString() + " " + adjustuppervalue.ToString());

                            // Subindex 3 at both indexes. Step 44's tolerance sets the wait before
                            // saving, and 44 is also the result id.
                            if (Io_link_speichern_abgleich(44, BitConverter.GetBytes(adjustlowervalue), BitConverter.GetBytes(adjustuppervalue), 3, 3))
                                erg.Add(prf_allg.add_pruefergebnis(44, 1, ""));
                            else
                                erg.Add(prf_allg.add_pruefergebnis(44, 0, ""));
                    }
                        catch
                        {
                            erg.Add(prf_allg.add_pruefergebnis(44, 0, ""));
                        }
                    }
                if (modus == 2)
                {

                  
                        // Modus 2 does no factory open of its own either; istEntriegelt is
                        // recorded as result 49 after tolerance 49's wait.
                        System.Threading.Thread.Sleep(prf_allg.get_toleranz(49).Item4);
                        bool entriegelt = prf_allg.istEntriegelt();
                        erg.Add(prf_allg.add_pruefergebnis(49, prf_allg.istEntriegelt(), ""));

                        //abgleich auf 4..20mA 

                        Hauptfenster.add_debug_log("WriteDeviceData 4..20mA");
                        byte[] cmd_modus_norm = new byte[] { 4 };
                        Double modus_spannung_ioort = prf_allg.switch_mode(cmd_modus_norm, prf_allg.get_toleranz(50).Item4, 3);
                        erg.Add(prf_allg.add_pruefergebnis(50, modus_spannung_ioort, ""));
                        Hauptfenster.add_debug_log("ProcessDataFormat auf RAW");
                        byte[] prozessformat = new byte[] { 2 };
                        gerate.dev_IOlink.WriteDeviceData(148, 0, prozessformat);



                        System.Threading.Thread.Sleep(prf_allg.get_toleranz(50).Item4);
                        Hauptfenster.add_debug_log("Kalibrator I=5.6mA");
                        gerate.dev_kalibrator.setStromAusgang(0.0056);
                        gerate.dev_kalibrator.setOutputEnable();

                        System.Threading.Thread.Sleep(prf_allg.get_toleranz(51).Item4);

                        erg.Add(prf_allg.add_pruefergebnis(51, 1, ""));
                        System.Threading.Thread.Sleep(prf_allg.get_toleranz(52).Item4);
                        // The hi reader is used, but with raw true its scaling is the same RAW_I
                        // conversion, and only Item2 enters the calculation.
                        Tuple<Double, int> gemessen_norm_1 = read_strom_mittel_ioling_hi(IN_SW_Abgl_r_strom_anz, true);

                     
                        erg.Add(prf_allg.add_pruefergebnis(52, 1, ""));

                        Hauptfenster.add_debug_log("Kalibrator I=18.4mA");
                        gerate.dev_kalibrator.setStromAusgang(0.0184);
                        gerate.dev_kalibrator.setOutputEnable();
                        System.Threading.Thread.Sleep(prf_allg.get_toleranz(53).Item4);
                       
                        erg.Add(prf_allg.add_pruefergebnis(53, 1, ""));
                        System.Threading.Thread.Sleep(prf_allg.get_toleranz(54).Item4);
                        Tuple<Double, int> gemessen_norm_2 = read_strom_mittel_ioling_hi(IN_SW_Abgl_r_strom_anz, true);

                  
                        erg.Add(prf_allg.add_pruefergebnis(54, 1, ""));

                        gerate.dev_kalibrator.setOutputDisable();



                        ME.Test.IO_Link_Adapter.AnalogIn analogin = new ME.Test.IO_Link_Adapter.AnalogIn();
                        Hauptfenster.add_debug_log("abgleich.CalcAdjustHigherCurrent: " + get_RAW_FromAnalog_I(5.6).ToString() + " " + get_RAW_FromAnalog_I(18.4).ToString() + " " + gemessen_norm_1.Item2.ToString() + " " + gemessen_norm_2.Item2.ToString());
                        
                        UInt16 adjustlowervalue;
                        Int16 adjustuppervalue;

                        // Targets are 7095 for 5.6 (7095.15 truncated) and 23312 for 18.4
                        // (23312.63 truncated).
                        analogin.CalcAdjustHigherCurrent(get_RAW_FromAnalog_I(5.6), get_RAW_FromAnalog_I(18.4), gemessen_norm_1.Item2, gemessen_norm_2.Item2, out adjustlowervalue, out adjustuppervalue);

                        try
                        {
                            Hauptfenster.add_debug_log("Schreibe Korrekturwerte: " + adjustlowervalue.ToString() + " " + adjustuppervalue.ToString());

                        // The wait uses step 51's tolerance, while the outcome goes to result 55;
                        // subindex 4 is used at both indexes.
                        if (Io_link_speichern_abgleich(51, BitConverter.GetBytes(adjustlowervalue), BitConverter.GetBytes(adjustuppervalue), 4, 4))
                            erg.Add(prf_allg.add_pruefergebnis(55, 1, ""));
                        else
                            erg.Add(prf_allg.add_pruefergebnis(55, 0, ""));
                    }
                    catch
                    {
                        erg.Add(prf_allg.add_pruefergebnis(55, 2, ""));
                    }


                }
                    set_speise_spannung(false, false);
                set_speise_strom(false);

                for (int o1 = 0; o1 < erg.Count; o1++)
                    if (erg[o1] == false)
                        return false;

                return true;
            }
            catch (System.Exception exef)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message);
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            
        }

        /// <summary>
        /// Runs a timed current measurement with the calibrator feeding 14.5 mA, for Wand_Out,
        /// Pf_Out_2ch, In and Pf_In modules only; other types return true with no hardware action.
        /// Result ids are offsets from 59: 59 for the optional reset, 60 for the unlock state, 61
        /// for the mode, and 62 and 63 record 1. The loop only updates a list row, so the verdict
        /// rests on ids 60 to 63.
        /// </summary>
        private bool pruefung_6_Messaufbau_Temperatur(bool einzelschritt)
        {
            int pruefnumer = 0;
            if ((artikel_geweahlt.modul_type == (int)Modul_typ.ISHW_IO_Link_Wand_Out) || (artikel_geweahlt.modul_type == (int)Modul_typ.ISHW_IO_Link_Pf_Out_2ch) || (artikel_geweahlt.modul_type == (int)Modul_typ.ISHW_IO_Link_In) || (artikel_geweahlt.modul_type == (int)Modul_typ.ISHW_IO_Link_Pf_In))
                pruefnumer = 59;
            else
                return true;

            List<bool> erg = new List<bool>();
            ListViewItem item;
            item = new ListViewItem();

            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(2);
            Hauptfenster.add_debug_log("pruefung_6_Messaufbau_Temperatur: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            gerate.dev_kalibrator.reset();
            Hauptfenster.add_debug_log("Schalte Matrix");

            string x = "";
            if (einzelschritt == true)
            {
                gerate.dev_netzteil.PowerOff(1);
                x = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);
            set_speise_spannung(false, false);
            System.Threading.Thread.Sleep(100);
            set_speise_strom(true);
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            try
            {

                if (einzelschritt == true)
                {
                   
                    prf_allg.reset_device(true, false, false, 3, 4);
                    prf_allg.add_pruefergebnis(pruefnumer, 1, "");
                }

                prf_allg.wait_IO_Link_ready(3000);
                System.Threading.Thread.Sleep(500);
                Hauptfenster.add_debug_log("factorymode_open");
                // Factory mode is opened once here, with step 60's tolerance; unlike the
                // calibrations there is no preceding factorymode_open(1).
                bool factory = prf_allg.factorymode_open(prf_allg.get_toleranz(pruefnumer +1).Item4);
                erg.Add(prf_allg.add_pruefergebnis(pruefnumer + 1, prf_allg.istEntriegelt(), ""));
                Hauptfenster.add_debug_log("WriteDeviceData 0..20mA");
                byte[] cmd_modus_norm = new byte[] { 3 };
                Double modus_spannung_ioort = prf_allg.switch_mode(cmd_modus_norm, prf_allg.get_toleranz(pruefnumer+ 2).Item4, 3);
                erg.Add(prf_allg.add_pruefergebnis(pruefnumer + 2, modus_spannung_ioort, ""));

                Hauptfenster.add_debug_log("Kalibrator I=14.5mA");
                // 14.5 mA is given in amperes, and the output is enabled only after the value is
                // set.
                gerate.dev_kalibrator.setStromAusgang(0.0145);
                gerate.dev_kalibrator.setOutputEnable();
                
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefnumer + 3).Item4);
                erg.Add(prf_allg.add_pruefergebnis(pruefnumer + 3, 1, ""));

                erg.Add(prf_allg.add_pruefergebnis(pruefnumer + 4, 1, ""));
                ListViewItem lvi_temperatur = new ListViewItem();
                lvi_temperatur.Text = "Messe Strom";
                lvi_temperatur.SubItems.Add("");
                lvi_temperatur.SubItems.Add("");
                lvi_temperatur.SubItems.Add("0");
                lvi_temperatur.BackColor = Color.YellowGreen;
                prf_allg.einzelpruefung_add(lvi_temperatur);


                // The pass count is step 63's Item4 divided by 1000 in integer arithmetic, re-read
                // on every pass: 30000 gives 30 passes, anything below 1000 gives none. Each pass
                // takes IN_SW_Uebr_r_strom_anz reads with their waits, so the time spent is set by
                // the pass count and sample count.
                for (int a = 0; a < (prf_allg.get_toleranz(pruefnumer + 4).Item4/1000); )
                {

                    a++;
                    System.Threading.Thread.Sleep(1);
                   Tuple<Double, int> erg_messung = read_strom_mittel_ioling_full(IN_SW_Uebr_r_strom_anz, false);
                    // The row shows the pass counter, the Item2 count, Item1, and Item1 / 1000
                    // passed through FindePraefix with unit A; an Item1 of 14.5 goes in as 0.0145.
                    prf_allg.einzelpruefung_update(lvi_temperatur, "... Warten, Messe Strom: " + a.ToString(), erg_messung.Item2.ToString(), erg_messung.Item1.ToString(), prf_allg.FindePraefix(erg_messung.Item1 / 1000.0, "A").ToString());
                    Application.DoEvents();

                }

                set_speise_spannung(false, false);
                set_speise_strom(false);

                for (int o1 = 0; o1 < erg.Count; o1++)
                    if (erg[o1] == false)
                        return false;

                return true;
            }
            catch (System.Exception exef)
            {
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Power-cycles the module at a fixed 24 V and 0.1 A, restarts it, opens factory mode and
        /// copies eight identity parameters (0x10 to 0x17) into window fields as text. A product
        /// name at 0x12 containing "FAILSAFE", or, for the three output types, one without "MULT",
        /// triggers a full identity rewrite through schreibe_moduldaten(false, true). Each finding
        /// is shown as a colored row.
        /// </summary>
        private bool get_modul_diag()
        {



            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(2);
            gerate.dev_netzteil.PowerOff(1);
            // The supply is set while off and switched on only after the matrix reset below.
            gerate.dev_netzteil.setSpannung(24.0, 1);
            gerate.dev_netzteil.setStrom(0.1, 1);
            gerate.dev_netzteil.PowerOff(1);
            Hauptfenster.add_debug_log("Schalte Matrix");

            string x = "";

            x = gerate.dev_matrix.ident();
            gerate.dev_matrix.reset();

            System.Threading.Thread.Sleep(100);

            // Only the ground link is closed before power on; set_power_master_pruefling follows
            // only in the FAILSAFE branch.
            set_power_master_ground(1, true);
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");


            ListViewItem item;
            item = new ListViewItem();
            item.Text = "ModuleDiagnose";
            item.SubItems.Add("");
            item.SubItems.Add("");
            
            try
            {
                prf_allg.reset_device(true, false, false, 3, 4);
                 bool factory = prf_allg.factorymode_open(10);

                Byte[] daten_0x10 = new Byte[2];
                // ReadDeviceData assigns its out array, so the two-byte array created above is
                // replaced by whatever the module returns. Encoding.Default turns it into text
                // using the runtime's default code page.
                gerate.dev_IOlink.ReadDeviceData(0x10, 0, out daten_0x10);
                Hauptfenster.modul_infos_VendorName = System.Text.Encoding.Default.GetString(daten_0x10);
                Byte[] daten_0x11 = new Byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x11, 0, out daten_0x11);
                Hauptfenster.modul_infos_VendorText = System.Text.Encoding.Default.GetString(daten_0x11);
                Byte[] daten_0x12 = new Byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x12, 0, out daten_0x12);
                Hauptfenster.modul_infos_ProductName = System.Text.Encoding.Default.GetString(daten_0x12);
                Byte[] daten_0x13 = new Byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x13, 0, out daten_0x13);
                Hauptfenster.modul_infos_ProductID = System.Text.Encoding.Default.GetString(daten_0x13);
                Byte[] daten_0x14 = new Byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x14, 0, out daten_0x14);
                Hauptfenster.modul_infos_ProductText = System.Text.Encoding.Default.GetString(daten_0x14);
                Byte[] daten_0x15 = new Byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x15, 0, out daten_0x15);
                Hauptfenster.modul_infos_SerialNumber = System.Text.Encoding.Default.GetString(daten_0x15);
                Byte[] daten_0x16 = new Byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x16, 0, out daten_0x16);
                Hauptfenster.modul_infos_HardwareRevision = System.Text.Encoding.Default.GetString(daten_0x16);
                Byte[] daten_0x17 = new Byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x17, 0, out daten_0x17);
                Hauptfenster.modul_infos_FirmwareRevision = System.Text.Encoding.Default.GetString(daten_0x17);

                Byte[] daten_name = new Byte[2];
                // The product name check reads 0x12 again into its own array and string.
                gerate.dev_IOlink.ReadDeviceData(0x12, 0, out daten_name);
                string name= System.Text.Encoding.Default.GetString(daten_name);
                item.SubItems.Add(name);

                if (name.Contains("FAILSAFE"))
                {               
                    item.BackColor = Color.Violet;
                    prf_allg.einzelpruefung_add(item);
                    // schreibe_moduldaten with all true writes the device type and the vendor and
                    // product data. With ignore_error set, a failed rewrite does not stop the
                    // method, and the ground and pin links are closed again afterwards.
                    if (!schreibe_moduldaten(false, true) && !Hauptfenster.ignore_error)
                        return false;
                    set_power_master_ground(1, true);
                    set_power_master_pruefling(3, 4, true);
                }
                else
                {
                    item.BackColor = Color.YellowGreen;
                    prf_allg.einzelpruefung_add(item);
                }

                // For the three output types, factory mode is opened again and the name must
                // contain "MULT". A successful rewrite returns true at once.
                if ((artikel_geweahlt.modul_type == (int)Modul_typ.ISHW_IO_Link_Pf_Out) || (artikel_geweahlt.modul_type == (int)Modul_typ.ISHW_IO_Link_Wand_Out) || (artikel_geweahlt.modul_type == (int)Modul_typ.ISHW_IO_Link_Pf_Out_2ch))
                {
                    prf_allg.factorymode_open(10);

                    Byte[] daten_name_ = new Byte[2];
                    gerate.dev_IOlink.ReadDeviceData(0x12, 0, out daten_name_);
                    string name_= System.Text.Encoding.Default.GetString(daten_name_);
                    ListViewItem item_2 = new ListViewItem();
                    item_2.Text = "ModuleDiagnose Produktname";
                    item_2.SubItems.Add("MULT-PAR");
                    item_2.SubItems.Add("MULT-PAR");
                    item_2.SubItems.Add(name_);
                    if (name_.Contains("MULT")==false )
                    {
                        item_2.BackColor = Color.Red;
                        prf_allg.einzelpruefung_add(item_2);
                        if (schreibe_moduldaten(false, true))
                            return true;

                        // With ignore_error set, a failed rewrite falls through to the final true.
                        if (!Hauptfenster.ignore_error)
                            return false;
                    }
                    else
                    {
                        item_2.BackColor = Color.YellowGreen;
                        prf_allg.einzelpruefung_add(item_2);
                    }
                }
            }
            catch (System.Exception exef)
            {
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

           
            // Reaching here means every check passed, or ignore_error let a failure through.
            return true;
        }

        /// <summary>
        /// Two-argument overload with re_abgleich false.
        /// </summary>
        private bool schreibe_moduldaten(bool einzelschritt, bool all)
        {
            return schreibe_moduldaten( einzelschritt, all, false);

        }
        /// <summary>
        /// Writes identity data into the module in factory mode, then saves and restarts it. The
        /// branch depends on re_abgleich, all and Hauptfenster.modul_typ; the range tests compare
        /// Modul_typ values numerically, so they depend on the enum's member order.
        /// write_moduldaten results decide "ok" or "fail" per row, while write_io_link rows are
        /// recorded as ok unless an exception occurs.
        /// </summary>
        private bool schreibe_moduldaten(bool einzelschritt, bool all, bool re_abgleich)
        {

            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(2);
            Hauptfenster.add_debug_log("schreibe_moduldaten: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            gerate.dev_kalibrator.reset();
            Hauptfenster.add_debug_log("Schalte Matrix");

            string x = "";
            if (einzelschritt == true)
            {
                gerate.dev_netzteil.PowerOff(1);
                x = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            prf_allg.wait_IO_Link_ready(3000);
            System.Threading.Thread.Sleep(500);
            try
            {                        
                // Factory mode is opened with argument 1000 before any write.
                prf_allg.factorymode_open(1000);

                #region schreiben
                // Device_ID
                if ((re_abgleich==true)&&(all == false))
                {
                    // Re-adjust case: only the device type at index 104 is written, 10 for
                    // ISHW_IO_Link_Out and 5 for In or Pf_In. Other types fall back to the
                    // article's own device type and log an error text.
                    Byte[] geraetetyp = null;
                    if (Hauptfenster.modul_typ ==(int)Modul_typ.ISHW_IO_Link_Out)
                    {
                        geraetetyp = new Byte[] { 10 };
                        Hauptfenster.add_debug_log("Reabgleich DeviceType 0x68 für HFT Output AOUT: " + BitConverter.ToString(geraetetyp));
                    }else if (Hauptfenster.modul_typ == (int)Modul_typ.ISHW_IO_Link_In || Hauptfenster.modul_typ == (int)Modul_typ.ISHW_IO_Link_Pf_In)
                    {
                        geraetetyp = new Byte[] { 5 };
                        Hauptfenster.add_debug_log("Reabgleich DeviceType 0x68 für HFT INPUT AIN: " + BitConverter.ToString(geraetetyp));
                    }
                    else
                    {
                        geraetetyp = artikel_geweahlt.modul_DeviceType;
                        Hauptfenster.add_debug_log("Fehler Reabgleich DeviceType 0x68  für unbekanntes Modul!!" + BitConverter.ToString(geraetetyp));
                    }
                    Hauptfenster.add_debug_log("Schreibe DeviceType 0x68: " + BitConverter.ToString(geraetetyp));
                    prf_allg.write_io_link(104, 0, geraetetyp);
                    prf_allg.add_preufergebnis("Schreibe DeviceType 0x68: " + BitConverter.ToString(geraetetyp), "", "", "ok", true);
                }
                else if ((Hauptfenster.modul_typ >= (int)Modul_typ.ISHW_IO_Link_Out & Hauptfenster.modul_typ <= (int)Modul_typ.ISHW_IO_Link_Pf_In) | all)
                {
                                   
                    // Reached for types from ISHW_IO_Link_Out to ISHW_IO_Link_Pf_In, or whenever
                    // all is true. Because all also satisfies this test, a call with all true
                    // never reaches the serial number branch below.
                    Hauptfenster.add_debug_log("Schreibe DeviceType 0x68: " + BitConverter.ToString(artikel_geweahlt.modul_DeviceType));
                    prf_allg.write_io_link(104, 0, artikel_geweahlt.modul_DeviceType);
                    prf_allg.add_preufergebnis("Schreibe DeviceType 0x68: " + BitConverter.ToString(artikel_geweahlt.modul_DeviceType), "", "", "ok", true);

                    // Vender Name immer neu schreiben
                    Hauptfenster.add_debug_log("Schreibe VendorName 0x80 RAW: " + artikel_geweahlt.modul_VendorName);
                    // A "fail" row is recorded but stops neither the remaining writes nor the
                    // save.
                    bool ok = prf_allg.write_moduldaten(128, artikel_geweahlt.modul_VendorName);
                    prf_allg.add_preufergebnis("Schreibe VendorName 0x80: " + artikel_geweahlt.modul_VendorName, "", "", ok ? "ok" : "fail", ok);

                    // Vender Text immer neu schreiben
                    Hauptfenster.add_debug_log("Schreibe VendorText 0x81 RAW: " + artikel_geweahlt.modul_VendorText);
                    ok = prf_allg.write_moduldaten(129, artikel_geweahlt.modul_VendorText);
                    prf_allg.add_preufergebnis("Schreibe VendorText 0x81: " + artikel_geweahlt.modul_VendorText, "", "", ok ? "ok" : "fail", ok);


                    // VendorID at index 138 is written only when the article's modul_wrt_VendorID
                    // is set.
                    if (artikel_geweahlt.modul_wrt_VendorID == true)
                    {
                        Hauptfenster.add_debug_log("Schreibe VendorID 0x8A: " + BitConverter.ToString(artikel_geweahlt.modul_VendorID));
                        ok = prf_allg.write_moduldaten(138, artikel_geweahlt.modul_VendorID);
                        prf_allg.add_preufergebnis("Schreibe VendorID 0x8A: " + BitConverter.ToString(artikel_geweahlt.modul_VendorID), "", "", ok ? "ok" : "fail", ok);
                    }
                    else
                    {
                        Hauptfenster.add_debug_log("ÜBERSPRINGE Schreibe VendorID 0x8A");
                    }


                    Hauptfenster.add_debug_log("Schreibe Produktname RAW: " + artikel_geweahlt.modul_ProduktName);
                    ok = prf_allg.write_moduldaten(130, artikel_geweahlt.modul_ProduktName);
                    prf_allg.add_preufergebnis("Schreibe Produktname 0x82: " + artikel_geweahlt.modul_ProduktName, "", "", ok ? "ok" : "fail", ok);

                    Hauptfenster.add_debug_log("Schreibe ProduktID 0x83 RAW: " + artikel_geweahlt.modul_ProduktID);
                    ok = prf_allg.write_moduldaten(131, artikel_geweahlt.modul_ProduktID);
                    prf_allg.add_preufergebnis("Schreibe ProduktID 0x83: " + artikel_geweahlt.modul_ProduktID, "", "", ok ? "ok" : "fail", ok);

                    Hauptfenster.add_debug_log("Schreibe ProduktText 0x84 RAW: " + artikel_geweahlt.modul_ProduktText);
                    ok = prf_allg.write_moduldaten(132, artikel_geweahlt.modul_ProduktText);
                    prf_allg.add_preufergebnis("Schreibe ProduktText 0x84: " + artikel_geweahlt.modul_ProduktText, "", "", ok ? "ok" : "fail", ok);

                    Hauptfenster.add_debug_log("schreibe deviceid 0x88: " + BitConverter.ToString(artikel_geweahlt.modul_DeviceID));
                    // DeviceID at index 136 goes through write_io_link, which returns nothing
                    // here, so its row shows ok unless the call throws.
                    prf_allg.write_io_link(136, 0, artikel_geweahlt.modul_DeviceID);
                    prf_allg.add_preufergebnis("Schreibe DeviceId 0x88: " + BitConverter.ToString(artikel_geweahlt.modul_DeviceID), "", "", "ok", true);


                }
                else if (((Hauptfenster.modul_typ>= (int)Modul_typ.ISHW_IO_Link_Pf_Out)&&(Hauptfenster.modul_typ<=(int)Modul_typ.ISHW_IO_Link_Pf_Out_2ch))| all)
                {
                    // Types from ISHW_IO_Link_Pf_Out to ISHW_IO_Link_Pf_Out_2ch get serial
                    // numbers, VendorID, hardware revision, production code and specific tag. The
                    // serial strings come from the window and are encoded as ASCII, so any
                    // non-ASCII character is sent as '?'.
                    Hauptfenster.add_debug_log("Schreibe MESerialNumber 0x89: " + Hauptfenster.modul_ME_Serial);
                    Byte[] write_data22 = System.Text.Encoding.ASCII.GetBytes(Hauptfenster.modul_ME_Serial);
                    prf_allg.write_io_link(137, 0, write_data22);
                    prf_allg.add_preufergebnis("Schreibe MESerialNumber 0x89: " + Hauptfenster.modul_ME_Serial, "", "", "ok", true);


                    Hauptfenster.add_debug_log("Schreibe SerialNumber 0x85: " + Hauptfenster.modul_Serial);
                    Byte[] write_data3 = System.Text.Encoding.ASCII.GetBytes(Hauptfenster.modul_Serial);
                    prf_allg.write_io_link(133, 0, write_data3);
                    prf_allg.add_preufergebnis("Schreibe SerialNumber 0x85: " + Hauptfenster.modul_Serial, "", "", "ok", true);


                    if (artikel_geweahlt.modul_wrt_VendorID == true)
                    {
                        Hauptfenster.add_debug_log("Schreibe VendorID 0x8A: " + BitConverter.ToString(artikel_geweahlt.modul_VendorID));
                        prf_allg.write_io_link(138, 0, artikel_geweahlt.modul_VendorID);
                        prf_allg.add_preufergebnis("Schreibe VendorID 0x8A: " + BitConverter.ToString(artikel_geweahlt.modul_VendorID), "", "", "ok", true);
                    }
                    else
                    {
                        Hauptfenster.add_debug_log("ÜBERSPRINGE Schreibe VendorID 0x8A");
                    }
                    // HardwareRevision is written only when the article's string is not empty; the
                    // specific tag below follows the same rule.
                    if (artikel_geweahlt.modul_HardwareRevision != "")
                    {
                        Hauptfenster.add_debug_log("Schreibe HardwareRevision 0x86: " + artikel_geweahlt.modul_HardwareRevision);
                        Byte[] write_data4 = System.Text.Encoding.ASCII.GetBytes(artikel_geweahlt.modul_HardwareRevision);
                        prf_allg.write_io_link(134, 0, write_data4);
                        prf_allg.add_preufergebnis("Schreibe HardwareRevision 0x86: " + artikel_geweahlt.modul_HardwareRevision, "", "", "ok", true);
                    }
                    // The production code comes from prf_allg and is stored on the window before
                    // being written to index 135.
                    Hauptfenster.modul_MEProductionCode = prf_allg.get_modul_MEProductionCode();
                    Hauptfenster.add_debug_log("Schreibe MEProductionCode 0x87: "+ Hauptfenster.modul_MEProductionCode);
                    bool ok = prf_allg.write_moduldaten(135, Hauptfenster.modul_MEProductionCode);
                    prf_allg.add_preufergebnis("Schreibe MEProductionCode 0x87: " + Hauptfenster.modul_MEProductionCode, "", "", ok ? "ok" : "fail", ok);

                    if (artikel_geweahlt.modul_SpecificTag != "")
                    {
                        Hauptfenster.add_debug_log("Schreibe modul_SpecificTag RAW: " + artikel_geweahlt.modul_SpecificTag);
                        ok = prf_allg.write_moduldaten(24, artikel_geweahlt.modul_SpecificTag);
                        prf_allg.add_preufergebnis("Schreibe modul_SpecificTag 0x18: " + artikel_geweahlt.modul_SpecificTag, "", "", ok ? "ok" : "fail", ok);
                    }
                }
                else
                {
                    // An unknown type records a failed row; with ignore_error set, the method
                    // still goes on to the save.
                    prf_allg.add_preufergebnis("Modul Type " + artikel_geweahlt.modul_type.ToString() + " ungueltig oder unbekannt ", "", "", "Fehler", false);
                    if (!Hauptfenster.ignore_error)
                        return false;
                }
                #endregion
                //speichern
                Hauptfenster.add_debug_log("Speichern....");
                Byte[] speichern_cmd = new Byte[1] { 0xA5 };
                // Save byte 0xA5 to 0x61, a fixed 2500 ms wait, a reset with its second flag true,
                // then a wait for IO-Link readiness with 10000. The final "Speichern" row is
                // recorded only if none of these threw.
                prf_allg.write_io_link(0x61, 0, speichern_cmd);
                prf_allg.warten(2500, " bis Speicherung durchgeführt ist.");
                prf_allg.reset_device(true, true, false, 3, 4);
                prf_allg.wait_IO_Link_ready(10000);

                prf_allg.add_preufergebnis("Speichern", "", "", "OK", true);
            }
            catch (System.Exception exef)
            {
                // The exception's full text is recorded; with ignore_error set, the method still
                // returns true.
                prf_allg.add_preufergebnis("Fehler: ", "", "", exef.ToString(), false);
                if (!Hauptfenster.ignore_error)
                    return false;
            }
        
           
            return true;
        }

        /// <summary>
        /// Writes only the specific tag through prf_allg.write_moduldata_SpecificTag, after the
        /// usual wiring and a wait for IO-Link readiness, without opening factory mode or saving
        /// here.
        /// </summary>
        private bool schreibe_moduldaten_ohne_Factory( bool einzelschritt)
        {
           
            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(2);
            Hauptfenster.add_debug_log("schreibe_moduldaten_ohne_Factory: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            gerate.dev_kalibrator.reset();
            Hauptfenster.add_debug_log("Schalte Matrix");

            string x = "";
            if (einzelschritt == true)
            {
                gerate.dev_netzteil.PowerOff(1);
                x = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            prf_allg.wait_IO_Link_ready(3000);
            System.Threading.Thread.Sleep(500);
            try
            {

                #region schreiben
                prf_allg.write_moduldata_SpecificTag();
                #endregion

            }
            catch (System.Exception exef)
            {
                prf_allg.add_preufergebnis("Fehler: ", "", "", exef.ToString(), false);
                if (!Hauptfenster.ignore_error)
                    return false;
            }


            return true;
        }
        #region Pruefgruppenüberprüfung

        /// <summary>
        /// Verifies the calibrated voltage output at three set points in the bipolar range. Mode
        /// byte 0x07 is sent only for article types from ISHW_IO_Link_Out to
        /// ISHW_IO_Link_Pf_Out_2ch, and the status byte at index 68 is recorded as result 15. Each
        /// point's mean from read_spannung_mittel is recorded as results 20 to 22 with extra
        /// arguments 1 to 3. The whole body, wiring included, sits in one try.
        /// </summary>
        public bool pruefung_4_x_x_Ueberpruefung_UOUT_FULL(bool einzelschritt)
        {
            try
            { 
            List<bool> erg = new List<bool>();
            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(2);
            Hauptfenster.add_debug_log("pruefung_4_x_x_Ueberpruefung_UOUT_FULL: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);

            Hauptfenster.add_debug_log("Schalte Matrix");
            string x = "";
            if (einzelschritt == true)
            {
                gerate.dev_netzteil.PowerOff(1);
                x = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);
           
            set_messe_strom(false);
            System.Threading.Thread.Sleep(100);
            set_messe_spannung(true);


            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");

                prf_allg.wait_IO_Link_ready(2000);
                byte[] write_data = new byte[] { 0x94, 0x00 };
                byte[] write_data2 = new byte[] { 0x00, 0x01 };
                byte[] write_data3 = new byte[] { 0x6C, 0x00 };
                byte[] write_data4 = new byte[0];
                // Types outside the output range skip the mode switch and wait tolerance 15's
                // Item4 twice instead.
                if ((artikel_geweahlt.modul_type >= (int)Modul_typ.ISHW_IO_Link_Out) && (artikel_geweahlt.modul_type <= (int)Modul_typ.ISHW_IO_Link_Pf_Out_2ch))
                {
                    Hauptfenster.add_debug_log("WriteDeviceData -10..10V");
                    byte[] cmd_modus_norm = new byte[] { 0x07 };
                    prf_allg.switch_mode(cmd_modus_norm, prf_allg.get_toleranz(15).Item4, 3);
                    prf_allg.wait_IO_Link_ready((uint)prf_allg.get_toleranz(15).Item4);
                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(15).Item4);
                }
                else
                {
                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(15).Item4);
                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(15).Item4);
                }


                byte[] statusout = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(68, 0, out statusout);
                erg.Add(prf_allg.add_pruefergebnis(15, Convert.ToDouble(statusout[0].ToString()), ""));
                Hauptfenster.add_debug_log("IO_link Gebe -10V aus");
                // Each set point is followed by its own tolerance wait, and the first sample of
                // each series is dropped by read_spannung_mittel.
                gerate.dev_IOlink.ProcessData(write_data, out write_data4);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(20).Item4);
                double new_value = read_spannung_mittel(0, OUT_SW_Uebr_r_spann_anz);
                erg.Add(prf_allg.add_pruefergebnis(20, new_value, "V", 1));

                Hauptfenster.add_debug_log("IO_link Gebe -0V aus");
                gerate.dev_IOlink.ProcessData(write_data2, out write_data4);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(21).Item4);
                new_value = read_spannung_mittel(0, OUT_SW_Uebr_r_spann_anz);
                erg.Add(prf_allg.add_pruefergebnis(21, new_value, "V", 2));

                Hauptfenster.add_debug_log("IO_link Gebe -10V aus");
                gerate.dev_IOlink.ProcessData(write_data3, out write_data4);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(22).Item4);
                new_value = read_spannung_mittel(0, OUT_SW_Uebr_r_spann_anz);
                erg.Add(prf_allg.add_pruefergebnis(22, new_value, "V", 3));


            // The current path is opened, then after 100 ms the voltage path, so both end open.
            set_messe_strom(false);
            System.Threading.Thread.Sleep(100);
            set_messe_spannung(false);

                for (int o1 = 0; o1 < erg.Count; o1++)
                    if (erg[o1] == false)
                        return false;

                return true;
            }
            catch (System.Exception exef)
            {
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Checks the 0..10 V range: mode byte 0x06 for output-range types, the status at 68 as
        /// result 25, then write_data2 and write_data3 as results 29 and 30 with extra arguments 4
        /// and 5. After the mode switch only the tolerance 25 sleep follows, with no wait for
        /// IO-Link readiness as in UOUT_FULL.
        /// </summary>
        public bool pruefung_4_x_x_Ueberpruefung_UOUT_HI(bool einzelschritt)
        {

            try
            { 
            List<bool> erg = new List<bool>();
            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(2);
            Hauptfenster.add_debug_log("pruefung_4_x_x_Ueberpruefung_UOUT_HI: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);

            Hauptfenster.add_debug_log("Schalte Matrix");
            string x = "";
            if (einzelschritt == true)
            {
                gerate.dev_netzteil.PowerOff(1);
                x = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);          
            set_messe_strom(false);
            System.Threading.Thread.Sleep(100);
            set_messe_spannung(true);


            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");

                prf_allg.wait_IO_Link_ready(2000);
                byte[] write_data = new byte[] { 0x94, 0x00 };
                byte[] write_data2 = new byte[] { 0x00, 0x01 };
                byte[] write_data3 = new byte[] { 0x6C, 0x00 };
                byte[] write_data4 = new byte[0];
                if ((artikel_geweahlt.modul_type >= (int)Modul_typ.ISHW_IO_Link_Out) && (artikel_geweahlt.modul_type <= (int)Modul_typ.ISHW_IO_Link_Pf_Out_2ch))
                {
                    Hauptfenster.add_debug_log("WriteDeviceData 0..10V");
                    byte[] cmd_modus_norm = new byte[] { 0x06 };
                    prf_allg.switch_mode(cmd_modus_norm, prf_allg.get_toleranz(25).Item4, 3);
                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(25).Item4);
                }
                else
                {
                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(25).Item4);
                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(25).Item4);
                }



                byte[] statusout = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(68, 0, out statusout);
                erg.Add(prf_allg.add_pruefergebnis(25, Convert.ToDouble(statusout[0].ToString()), ""));
                Hauptfenster.add_debug_log("IO_link Gebe 0V aus");
                gerate.dev_IOlink.ProcessData(write_data2, out write_data4);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(29).Item4);
                double new_value = read_spannung_mittel(0, OUT_SW_Uebr_r_spann_anz);
                erg.Add(prf_allg.add_pruefergebnis(29, new_value, "V", 4));

                Hauptfenster.add_debug_log("IO_link Gebe 10V aus");
                gerate.dev_IOlink.ProcessData(write_data3, out write_data4);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(30).Item4);
                new_value = read_spannung_mittel(0, OUT_SW_Uebr_r_spann_anz);
                erg.Add(prf_allg.add_pruefergebnis(30, new_value, "V", 5));


            set_messe_strom(false);
            System.Threading.Thread.Sleep(100);
            set_messe_spannung(false);

                for (int o1 = 0; o1 < erg.Count; o1++)
                    if (erg[o1] == false)
                        return false;

                return true;
            }
            catch (System.Exception exef)
            {
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Verifies the voltage input with the calibrator at 10 V, then 0 V, then 10 V with the
        /// feed reversed, reading scaled values through the _bi reader (count / 2764.8). The waits
        /// come from tolerances 21, 22 and 23, while the results are 21, 23 and 25 with extra
        /// arguments 10, 12 and 14.
        /// </summary>
        public bool pruefung_4_x_x_Ueberpruefung_Uin_FULL(bool einzelschritt)
        {
            try
            { 
            List<bool> erg = new List<bool>();
            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(2);
            Hauptfenster.add_debug_log("pruefung_4_x_x_Ueberpruefung_Uin_FULL: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            gerate.dev_kalibrator.reset();
            Hauptfenster.add_debug_log("Schalte Matrix");
            string x = "";
            if (einzelschritt == true)
            {
                gerate.dev_netzteil.PowerOff(1);
                x = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);
            set_speise_strom(false);
            System.Threading.Thread.Sleep(100);
            set_speise_spannung(true, false);
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");


                prf_allg.wait_IO_Link_ready(2000);
                byte[] cmd_modus_norm;
                // Mode byte 0x02 is written only when the article type lies in the output range.
                // For other types the module keeps its current mode, and index 68 is still read
                // and recorded as result 15.
                if ((artikel_geweahlt.modul_type >= (int)Modul_typ.ISHW_IO_Link_Out) && (artikel_geweahlt.modul_type <= (int)Modul_typ.ISHW_IO_Link_Pf_Out_2ch))
                {
                    cmd_modus_norm = new byte[] { 0x02 };
                    Hauptfenster.add_debug_log("WriteDeviceData -10..10V");
                    prf_allg.switch_mode(cmd_modus_norm, prf_allg.get_toleranz(15).Item4, 3);
                    prf_allg.wait_IO_Link_ready((uint)prf_allg.get_toleranz(15).Item4);
                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(15).Item4);
                }

                byte[] statusout = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(68, 0, out statusout);
                erg.Add(prf_allg.add_pruefergebnis(15, Convert.ToDouble(statusout[0].ToString()), ""));
                Hauptfenster.add_debug_log("Kalibrator U=10V");
                gerate.dev_kalibrator.setSpannungAusgang(10);
                gerate.dev_kalibrator.setOutputEnable();
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(21).Item4);
                // Non-raw reads scale counts by 2764.8: a mean of 27640 counts gives about 9.997.
                Double gemessen_norm_hi = read_spannung_mittel_ioling_bi(IN_SW_Uebr_r_spann_anz, false);
                erg.Add(prf_allg.add_pruefergebnis(21, gemessen_norm_hi, "V", 10));

                Hauptfenster.add_debug_log("Kalibrator U=0V");
                gerate.dev_kalibrator.setSpannungAusgang(0);
                gerate.dev_kalibrator.setOutputEnable();
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(22).Item4);
                gemessen_norm_hi = read_spannung_mittel_ioling_bi(IN_SW_Uebr_r_spann_anz, false);
                erg.Add(prf_allg.add_pruefergebnis(23, gemessen_norm_hi, "V", 12));

                Hauptfenster.add_debug_log("Kalibrator Verpolen, um negative Spannungen zu erzeugen");
                // The output is disabled and 100 ms pass before set_speise_spannung(true, true)
                // swaps the polarity.
                gerate.dev_kalibrator.setOutputDisable();
                System.Threading.Thread.Sleep(100);
                set_speise_spannung(true, true);

                Hauptfenster.add_debug_log("Kalibrator U=-10V");
                // The calibrator is set to +10 again; the reversed wiring makes it reach the
                // module as -10, the value the log names.
                gerate.dev_kalibrator.setSpannungAusgang(10);
                gerate.dev_kalibrator.setOutputEnable();
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(23).Item4);


                gemessen_norm_hi = read_spannung_mittel_ioling_bi(IN_SW_Uebr_r_spann_anz, false);
                erg.Add(prf_allg.add_pruefergebnis(25, gemessen_norm_hi, "V", 14));

                // Cleanup disables the output, then opens the current feed and the voltage feed,
                // with a 100 ms pause before each.
                gerate.dev_kalibrator.setOutputDisable();
                System.Threading.Thread.Sleep(100);
                set_speise_strom(false);
                System.Threading.Thread.Sleep(100);
                set_speise_spannung(false, false);

                for (int o1 = 0; o1 < erg.Count; o1++)
                    if (erg[o1] == false)
                        return false;

                return true;
            }
            catch (System.Exception exef)
            {
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// 0..10 V input check: mode byte 0x01 for output-range types, the status as result 28,
        /// then 10 V and 0 V as results 34 and 36 with extra arguments 15 and 17. Reads go through
        /// the _bi reader with non-raw scaling, as in the bipolar check.
        /// </summary>
        public bool pruefung_4_x_x_Ueberpruefung_Uin_HI(bool einzelschritt)
        {
            try
            { 
            List<bool> erg = new List<bool>();
            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(2);
            Hauptfenster.add_debug_log("pruefung_4_x_x_Ueberpruefung_Uin_HI: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            gerate.dev_kalibrator.reset();
            Hauptfenster.add_debug_log("Schalte Matrix");
            string x = "";
            if (einzelschritt == true)
            {
                gerate.dev_netzteil.PowerOff(1);
                x = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);
            set_speise_strom(false);
            System.Threading.Thread.Sleep(100);
            set_speise_spannung(true, false);
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");


                prf_allg.wait_IO_Link_ready(2000);
                byte[] cmd_modus_norm;
                if ((artikel_geweahlt.modul_type >= (int)Modul_typ.ISHW_IO_Link_Out) && (artikel_geweahlt.modul_type <= (int)Modul_typ.ISHW_IO_Link_Pf_Out_2ch))
                {
                    cmd_modus_norm = new byte[] { 0x01 };
                    Hauptfenster.add_debug_log("WriteDeviceData 0..10V");
                    prf_allg.switch_mode(cmd_modus_norm, prf_allg.get_toleranz(28).Item4, 3);
                    prf_allg.wait_IO_Link_ready((uint)prf_allg.get_toleranz(28).Item4);
                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(28).Item4);
                }

                byte[] statusout = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(68, 0, out statusout);
                erg.Add(prf_allg.add_pruefergebnis(28, Convert.ToDouble(statusout[0].ToString()), ""));
                Hauptfenster.add_debug_log("Kalibrator U=10V");
                gerate.dev_kalibrator.setSpannungAusgang(10);
                gerate.dev_kalibrator.setOutputEnable();
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(34).Item4);
                Double gemessen_norm_hi = read_spannung_mittel_ioling_bi(IN_SW_Uebr_r_spann_anz, false);
                erg.Add(prf_allg.add_pruefergebnis(34, gemessen_norm_hi, "V", 15));

                Hauptfenster.add_debug_log("Kalibrator U=0V");
                gerate.dev_kalibrator.setSpannungAusgang(0);
                gerate.dev_kalibrator.setOutputEnable();
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(36).Item4);
               
                gemessen_norm_hi = read_spannung_mittel_ioling_bi(IN_SW_Uebr_r_spann_anz, false);
                erg.Add(prf_allg.add_pruefergebnis(36, gemessen_norm_hi, "V", 17));

                set_speise_strom(false);
                System.Threading.Thread.Sleep(100);
                set_speise_spannung(false, false);

                for (int o1 = 0; o1 < erg.Count; o1++)
                    if (erg[o1] == false)
                        return false;

                return true;
            }
            catch (System.Exception exef)
            {
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Checks the 0..20 mA output at two set points: mode byte 0x08 for output-range types, the
        /// status as result 33, and cmd_1ma and cmd_19ma averaged by read_strom_mittel as results
        /// 37 and 38 in amperes, with extra arguments 6 and 7.
        /// </summary>
        public bool pruefung_5_x_x_Ueberpruefung_IOUT_FULL(bool einzelschritt)
        {

            try
            {
                List<bool> erg = new List<bool>();
                Double strom = prf_allg.get_paramter(1);
                Double spannung = prf_allg.get_paramter(2);
                Hauptfenster.add_debug_log("pruefung_5_x_x_Ueberpruefung_IOUT_FULL: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
                gerate.dev_netzteil.setSpannung(spannung, 1);
                gerate.dev_netzteil.setStrom(strom, 1);

                Hauptfenster.add_debug_log("Schalte Matrix");
                string x = "";
                if (einzelschritt == true)
                {
                    gerate.dev_netzteil.PowerOff(1);
                    x = gerate.dev_matrix.ident();
                    gerate.dev_matrix.reset();
                }
                set_power_master_ground(1, true);
                set_power_master_pruefling(3, 4, true);
                set_messe_spannung(false);
                System.Threading.Thread.Sleep(100);
                // The voltage path is opened, and after 100 ms the current path with Sys_R500
                // closes, the same order as in the current calibration.
                set_messe_strom(true);


                gerate.dev_netzteil.PowerOn(1);
                Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");

                prf_allg.wait_IO_Link_ready(2000);


                byte[] cmd_1ma = new byte[] { 0x05, 0x66 };
                byte[] cmd_19ma = new byte[] { 0x66, 0x99 };
                byte[] write_data2 = new byte[0];
                byte[] statusout;
                if ((artikel_geweahlt.modul_type >= (int)Modul_typ.ISHW_IO_Link_Out) && (artikel_geweahlt.modul_type <= (int)Modul_typ.ISHW_IO_Link_Pf_Out_2ch))
                {
                    Hauptfenster.add_debug_log("WriteDeviceData 0..20mA");
                    byte[] cmd_modus_norm = new byte[] { 0x08 };
                    prf_allg.switch_mode(cmd_modus_norm, prf_allg.get_toleranz(33).Item4, 3);
                    prf_allg.wait_IO_Link_ready((uint)prf_allg.get_toleranz(33).Item4);
                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(33).Item4);
                }
                statusout = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(68, 0, out statusout);
                erg.Add(prf_allg.add_pruefergebnis(33, Convert.ToDouble(statusout[0].ToString()), ""));
                Hauptfenster.add_debug_log("IO_link Gebe 1mA aus");
                gerate.dev_IOlink.ProcessData(cmd_1ma, out write_data2);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(37).Item4);
                double new_value = read_strom_mittel(0, OUT_SW_Uebr_r_strom_anz);
                erg.Add(prf_allg.add_pruefergebnis(37, new_value, "A", 6));

                Hauptfenster.add_debug_log("IO_link Gebe 19mA aus");


                gerate.dev_IOlink.ProcessData(cmd_19ma, out write_data2);

                System.Threading.Thread.Sleep(prf_allg.get_toleranz(38).Item4);
                new_value = read_strom_mittel(0, OUT_SW_Uebr_r_strom_anz);
                erg.Add(prf_allg.add_pruefergebnis(38, new_value, "A", 7));

                set_messe_spannung(false);
                System.Threading.Thread.Sleep(100);
                set_messe_strom(false);

                for (int o1 = 0; o1 < erg.Count; o1++)
                    if (erg[o1] == false)
                        return false;

                return true;
            }
            catch (System.Exception exef)
            {
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// 4..20 mA output check with mode byte 0x09, the status as result 41, and results 45 and
        /// 46 with extra arguments 8 and 9. cmd_oben and cmd_low are the same byte pairs that
        /// UOUT_FULL sends as write_data2 and write_data3.
        /// </summary>
        public bool pruefung_5_x_x_Ueberpruefung_IOUT_HI(bool einzelschritt)
        {

            try
            {
            List<bool> erg = new List<bool>();
            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(2);
            Hauptfenster.add_debug_log("pruefung_5_x_x_Ueberpruefung_IOUT_HI: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);

            Hauptfenster.add_debug_log("Schalte Matrix");
            string x = "";
            if (einzelschritt == true)
            {
                gerate.dev_netzteil.PowerOff(1);
                x = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);
            set_messe_spannung(false);
            System.Threading.Thread.Sleep(100);
            set_messe_strom(true);


          gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");

                prf_allg.wait_IO_Link_ready(2000);


                byte[] cmd_oben = new byte[] { 0x00, 0x01 };
                byte[] cmd_low = new byte[] { 0x6C, 0x00 };
                byte[] write_data2 = new byte[0];
                byte[] statusout;
                if ((artikel_geweahlt.modul_type >= (int)Modul_typ.ISHW_IO_Link_Out) && (artikel_geweahlt.modul_type <= (int)Modul_typ.ISHW_IO_Link_Pf_Out_2ch))
                {
                    Hauptfenster.add_debug_log("WriteDeviceData 4..20mA");
                    byte[] cmd_modus_norm = new byte[] { 0x09 };
                    prf_allg.switch_mode(cmd_modus_norm, prf_allg.get_toleranz(41).Item4, 3);
                    prf_allg.wait_IO_Link_ready((uint)prf_allg.get_toleranz(41).Item4);
                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(41).Item4);
                }
                statusout = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(68, 0, out statusout);
                erg.Add(prf_allg.add_pruefergebnis(41, Convert.ToDouble(statusout[0].ToString()), ""));
                Hauptfenster.add_debug_log("IO_link Gebe 4mA aus");
                gerate.dev_IOlink.ProcessData(cmd_oben, out write_data2);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(45).Item4);
                double new_value = read_strom_mittel(0, OUT_SW_Uebr_r_strom_anz);
                erg.Add(prf_allg.add_pruefergebnis(45, new_value, "A", 8));

                Hauptfenster.add_debug_log("IO_link Gebe 20mA aus");


                gerate.dev_IOlink.ProcessData(cmd_low, out write_data2);

                System.Threading.Thread.Sleep(prf_allg.get_toleranz(46).Item4);
                new_value = read_strom_mittel(0, OUT_SW_Uebr_r_strom_anz);
                erg.Add(prf_allg.add_pruefergebnis(46, new_value, "A", 9));

                set_messe_spannung(false);
                System.Threading.Thread.Sleep(100);
                set_messe_strom(false);

                for (int o1 = 0; o1 < erg.Count; o1++)
                    if (erg[o1] == false)
                        return false;

                return true;
            }
            catch (System.Exception exef)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message);
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Checks the 0..20 mA input with the calibrator at 20 mA and then 0 mA, with mode byte
        /// 0x03 for output-range types and the status as result 39.
        /// </summary>
        public bool pruefung_5_x_x_Ueberpruefung_Iin_FULL(bool einzelschritt)
        {
            try
            { 
            List<bool> erg = new List<bool>();
            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(2);
            Hauptfenster.add_debug_log("pruefung_5_x_x_Ueberpruefung_Iin_FULL: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            gerate.dev_kalibrator.reset();
            Hauptfenster.add_debug_log("Schalte Matrix");
            string x = "";
            if (einzelschritt == true)
            {
                gerate.dev_netzteil.PowerOff(1);
                x = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);
            set_speise_spannung(false, false);
            System.Threading.Thread.Sleep(100);
            set_speise_strom(true);
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");


                prf_allg.wait_IO_Link_ready(2000);
                byte[] cmd_norm;
                if ((artikel_geweahlt.modul_type >= (int)Modul_typ.ISHW_IO_Link_Out) && (artikel_geweahlt.modul_type <= (int)Modul_typ.ISHW_IO_Link_Pf_Out_2ch))
                {
                    cmd_norm = new byte[] { 0x03 };
                    Hauptfenster.add_debug_log("WriteDeviceData 0..20mA");
                    prf_allg.switch_mode(cmd_norm, prf_allg.get_toleranz(39).Item4, 3);
                    prf_allg.wait_IO_Link_ready((uint)prf_allg.get_toleranz(39).Item4);
                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(39).Item4);
                }

                byte[] statusout = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(68, 0, out statusout);
                erg.Add(prf_allg.add_pruefergebnis(39, Convert.ToDouble(statusout[0].ToString()), ""));
                Hauptfenster.add_debug_log("Kalibrator I=20mA");
                gerate.dev_kalibrator.setStromAusgang(0.020);
                gerate.dev_kalibrator.setOutputEnable();
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(45).Item4);
                // Item1 (count / 1382.4) is divided by 1000 before it is recorded in amperes as
                // result 45: 20.01 becomes 0.02001. The 0 mA point goes to result 47 the same way.
                Tuple<Double, int> gemessen_norm_hi = read_strom_mittel_ioling_full(IN_SW_Uebr_r_strom_anz, false);
                erg.Add(prf_allg.add_pruefergebnis(45, gemessen_norm_hi.Item1 / 1000.0, "A", 18));


                Hauptfenster.add_debug_log("Kalibrator I=0mA");
                gerate.dev_kalibrator.setStromAusgang(0);
                gerate.dev_kalibrator.setOutputEnable();

                System.Threading.Thread.Sleep(prf_allg.get_toleranz(47).Item4);
                gemessen_norm_hi = read_strom_mittel_ioling_full(IN_SW_Uebr_r_strom_anz, false);
                erg.Add(prf_allg.add_pruefergebnis(47, gemessen_norm_hi.Item1 / 1000.0, "A", 20));


                gerate.dev_kalibrator.setOutputDisable();
                set_speise_spannung(false, false);
                System.Threading.Thread.Sleep(100);
                set_speise_strom(false);

                for (int o1 = 0; o1 < erg.Count; o1++)
                    if (erg[o1] == false)
                        return false;

                return true;
            }
            catch (System.Exception exef)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message);
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// 4..20 mA input check at 20 mA and then 4 mA through the hi reader, which adds 4.0 after
        /// scaling. Mode byte 0x04 goes only to output-range types, the status is result 50, and
        /// results 56 and 58 take their waits from the same ids.
        /// </summary>
        public bool pruefung_5_x_x_Ueberpruefung_Iin_HI(bool einzelschritt)
        {
            try
            { 
            List<bool> erg = new List<bool>();
            Double strom = prf_allg.get_paramter(1);
            Double spannung = prf_allg.get_paramter(2);
            Hauptfenster.add_debug_log("pruefung_5_x_x_Ueberpruefung_Iin_HI: Setze Spannung:" + spannung.ToString() + " und Strom:" + strom.ToString());
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            gerate.dev_kalibrator.reset();
            Hauptfenster.add_debug_log("Schalte Matrix");
            string x = "";
            if (einzelschritt == true)
            {
                gerate.dev_netzteil.PowerOff(1);
                x = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling(3, 4, true);
            set_speise_spannung(false, false);
            System.Threading.Thread.Sleep(100);
            set_speise_strom(true);
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");


                prf_allg.wait_IO_Link_ready(2000);
                byte[] cmd_norm;
                if ((artikel_geweahlt.modul_type >= (int)Modul_typ.ISHW_IO_Link_Out) && (artikel_geweahlt.modul_type <= (int)Modul_typ.ISHW_IO_Link_Pf_Out_2ch))
                {
                    cmd_norm = new byte[] { 0x04 };
                    Hauptfenster.add_debug_log("WriteDeviceData 4..20mA");
                    prf_allg.switch_mode(cmd_norm, prf_allg.get_toleranz(50).Item4, 3);
                    prf_allg.wait_IO_Link_ready((uint)prf_allg.get_toleranz(50).Item4);
                    System.Threading.Thread.Sleep(prf_allg.get_toleranz(50).Item4);
                }

                byte[] statusout = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(68, 0, out statusout);
                erg.Add(prf_allg.add_pruefergebnis(50, Convert.ToDouble(statusout[0].ToString()), ""));
                Hauptfenster.add_debug_log("Kalibrator I=20mA");
                gerate.dev_kalibrator.setStromAusgang(0.020);
                gerate.dev_kalibrator.setOutputEnable();
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(56).Item4);
                // Item1 is divided by 1000 for the "A" unit, so a reading of 19.98 is recorded as
                // 0.01998 with extra argument 21.
                Tuple<Double, int> gemessen_norm_hi = read_strom_mittel_ioling_hi(IN_SW_Uebr_r_strom_anz, false);
                erg.Add(prf_allg.add_pruefergebnis(56, gemessen_norm_hi.Item1 / 1000.0, "A", 21));

                Hauptfenster.add_debug_log("Kalibrator I=4mA");
                gerate.dev_kalibrator.setStromAusgang(0.004);
                gerate.dev_kalibrator.setOutputEnable();

                System.Threading.Thread.Sleep(prf_allg.get_toleranz(58).Item4);
                gemessen_norm_hi = read_strom_mittel_ioling_hi(IN_SW_Uebr_r_strom_anz, false);
                erg.Add(prf_allg.add_pruefergebnis(58, gemessen_norm_hi.Item1 / 1000.0, "A", 23));

                gerate.dev_kalibrator.setOutputDisable();
                set_speise_spannung(false, false);
                System.Threading.Thread.Sleep(100);
                set_speise_strom(false);

                for (int o1 = 0; o1 < erg.Count; o1++)
                    if (erg[o1] == false)
                        return false;

                return true;
            }
            catch (System.Exception exef)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message);
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + exef.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        #endregion
        #endregion
    }
}
