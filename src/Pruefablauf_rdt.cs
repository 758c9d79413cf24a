using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing;
using System.Reflection;

namespace Pruefsystem
{
    /// <summary>
    /// Keeps no state beyond the four references passed to the constructor. Instruments, result
    /// lists and the selected article are shared with the main window and prf_allg, so crosspoints,
    /// supply settings and modul_type changed here stay in effect for whatever test code runs next.
    /// </summary>
    class Pruefablauf_rdt
    {
        /// <summary>
        /// Main window: gives the debug log, the FT, HFT, ignore_error and TSM_IgnorLED flags and
        /// the config directory, and receives the module info strings read in get_modul_diag.
        /// </summary>
        private frm_pruefsystem Hauptfenster;
        /// <summary>
        /// Shared helper for result rows, parameters (get_paramter), tolerances (get_toleranz),
        /// IO-Link writes, waits, device resets and factory-mode handling; nearly every step
        /// reports through it.
        /// </summary>
        private pruefungen_allg prf_allg;
        /// <summary>
        /// Instrument set: supplies (dev_netzteil), switching matrix, calibrator, IO-Link master
        /// and LED camera checker (dev_led_eye).
        /// </summary>
        private str_geraete_schrank gerate;
        /// <summary>
        /// Article under test. Only its modul_type is read here, to decide whether the RTD-specific
        /// data write and the MULT name check run.
        /// </summary>
        private Editoren.artikel.str_artikel artikel_geweahlt;

        /// <summary>
        /// Stores the shared objects and then calls pruef_init at once, so constructing this class
        /// resets the supply, the matrix and the IO-Link connection. The bool that pruef_init
        /// returns is not kept.
        /// </summary>
        public Pruefablauf_rdt(frm_pruefsystem Hauptfenster, pruefungen_allg prf_allg, str_geraete_schrank gerate, Editoren.artikel.str_artikel artikel_geweahlt)
        {
            this.prf_allg = prf_allg;
            this.gerate = gerate;
            this.Hauptfenster = Hauptfenster;
            this.artikel_geweahlt = artikel_geweahlt;
            Hauptfenster.add_debug_log("Pruefablauf_std_in_out INIT");
            pruef_init();
        }

        /// <summary>
        /// Changes the module type both on the article and in prf_allg, so that get_modul_diag and
        /// schreibe_moduldaten, which compare artikel_geweahlt.modul_type with the two RTD types,
        /// and the shared helper work from the same value.
        /// </summary>
        public void set_modultype(int modultyp)
        {
            Hauptfenster.add_debug_log("Stelle Modultype um: " + modultyp.ToString());
            artikel_geweahlt.modul_type = modultyp;

            prf_allg.set_modultype(modultyp);
        }




        /// <summary>
        /// Supply test group. The nominal-voltage current test (result index 2) runs before the
        /// second current test (index 1, voltage from parameter 60), and the row reports the
        /// combined outcome.
        /// </summary>
        public bool pruefgruppe_Versorgung()
        {
            ListViewItem item = new ListViewItem();

            item.Text = "Versorgung";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);
            // When the equipment status check fails, no test step runs and the row ends as
            // Gerätefehler.
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // && short-circuits: if the nominal test fails, pruefung_0_0_0 is not called and
                // no result is written for index 1.
                if (pruefung_0_1_0_Stromaufnahme_norm() && pruefung_0_0_0_Stromaufnahme_unter(false))
                {
                    // The same ListViewItem is taken out of the group list, rewritten and added
                    // back so the row shows the final state; every branch of every group method
                    // repeats this with its own text and colour.
                    prf_allg.pruefgruppe_remove(item);
                    // Clearing the subitems also empties the item text, because a ListViewItem
                    // keeps its text as subitem 0, so Text must be set again before the status
                    // subitem is added.
                    item.SubItems.Clear();
                    item.Text = "Versorgung";
                    item.SubItems.Add("abgeschlossen");
                    item.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(item);
                    return true;
                }
                else
                {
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
        /// LED group: opens factory mode (index 9), runs the LED checks (indices 10 to 14) and
        /// closes factory mode (index 15), in that order.
        /// </summary>
        public bool pruefgruppe_LED()
        {
            ListViewItem item = new ListViewItem();

            item.Text = "LED";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // A failing step stops the chain: when opening or the LED check fails,
                // pruefung_5_2_0_Factory_close is not called and the device stays as the earlier
                // step left it.
                if (pruefung_5_0_0_Factory_open(false) && pruefung_5_1_x_Leds(false) && pruefung_5_2_0_Factory_close(false))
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
        /// Writes the module data through schreibe_moduldaten. title is the row text chosen by the
        /// caller, and einzelschritt makes the step reset the matrix before wiring.
        /// </summary>
        public bool pruefgruppe_Preagung(String title, bool einzelschritt)
        {
            ListViewItem item = new ListViewItem();

            item.Text = title;
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                if (schreibe_moduldaten(einzelschritt))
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
        /// Runs the temperature and wire-break checks of pruefung_4_0_0 (result indices 3 to 8)
        /// under a title chosen by the caller.
        /// </summary>
        public bool pruefgruppe_Temperatur(string title, bool einzelschritt)
        {
            ListViewItem item = new ListViewItem();
            item.Text = title;
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                if (pruefung_4_0_0_Temperaturmessung(einzelschritt))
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
        /// Runs the supply-voltage monitoring test (indices 16 to 20) under the given title.
        /// </summary>
        public bool pruefgruppe_Spannungsüberwachung(string title, bool einzelschritt)
        {
            ListViewItem item = new ListViewItem();
            item.Text = title;
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                if (pruefung_6_0_0_Spannungsüberwachung(einzelschritt))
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
        /// Runs the bootloader LED test (indices 21 to 23). That step returns true at once when LED
        /// checks are switched off in the main window, so the row then shows abgeschlossen without
        /// any measurement.
        /// </summary>
        public bool pruefgruppe_Bootloader(string title, bool einzelschritt)
        {
            ListViewItem item = new ListViewItem();
            item.Text = title;
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                if (pruefung_7_0_0_Bootloader(einzelschritt))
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
        /// Runs the range calibration of pruefung_8_0_0, which computes gain and offset values and
        /// stores them in the device.
        /// </summary>
        public bool pruefgruppe_Kalibrierung(string title, bool einzelschritt)
        {
            ListViewItem item = new ListViewItem();
            item.Text = title;
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                if (pruefung_8_0_0_Kalibrierung(einzelschritt))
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
        /// Runs the calibration check, which measures every mode at two calibrator settings and
        /// compares the readings with fixed expected temperatures.
        /// </summary>
        public bool pruefgruppe_Check_Kalibrierung(string title, bool einzelschritt)
        {
            ListViewItem item = new ListViewItem();
            item.Text = title;
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                if (pruefung_9_0_0_Check_Kalibrierung(einzelschritt))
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
        /// Writes module data through prf_allg.write_moduldata_SpecificTag, without the
        /// factory-mode open, save and close sequence that pruefgruppe_Preagung runs.
        /// </summary>
        public bool pruefgruppe_data_ohne_factory_mode(bool einzelschritt)
        {
            ListViewItem item = new ListViewItem();
            item.Text = "Daten ohne Factorymode";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                if (schreibe_moduldaten_ohne_Factory(einzelschritt))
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
        /// Reads identification and diagnosis strings and may rewrite module data when they do not
        /// match; the work is done in get_modul_diag.
        /// </summary>
        public bool pruefgruppe_modul_diag()
        {
            ListViewItem item = new ListViewItem();
            item.Text = "Modul Diagnose";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                if (get_modul_diag())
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
        /// Restores factory settings through prf_allg.werkseinstellungen; apart from the row
        /// handling, the step runs entirely in the shared helper.
        /// </summary>
        public bool pruefgruppe_modul_reset()
        {
            ListViewItem item = new ListViewItem();
            item.Text = "Modul Werkseinstellungen";
            item.SubItems.Add("Bearbeitung");
            item.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(item);
            if (Hauptfenster.aktu_geraete_status(true))
            {
                if (prf_allg.werkseinstellungen())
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

        #region pruefung_daten
        #region pruef_init()
        //Funktion Prüfsystem intialisiern   
        public bool pruef_init()       
        {
            // pruef_init resets the supply and the matrix and then reconnects the IO-Link master.
            // Exceptions from the two IO-Link blocks are swallowed, so only a failing supply or
            // matrix reset reaches the outer catch and makes the method return false.
            try
            {
                Hauptfenster.add_debug_log("Pruefsystem pruef_init");

                Hauptfenster.add_debug_log("pruef_init: Netzteile Reset");
                gerate.dev_netzteil.reset();

                Hauptfenster.add_debug_log("pruef_init: matrix Reset");
                gerate.dev_matrix.reset();

                Hauptfenster.add_debug_log("pruef_init: IOLink Master Reset");
                try
                {
                    gerate.dev_IOlink.Disconnect();
                    // Disconnect, a one-second pause and Connect give the master a fresh session;
                    // an exception here is ignored and the next block tries Connect once more.
                    System.Threading.Thread.Sleep(1000);
                    gerate.dev_IOlink.Connect();
                }
                catch
                {

                }
                
                // This Connect runs even when the one above succeeded, and its failure is ignored
                // as well, so a missing IO-Link connection does not make pruef_init return false.
                try
                {
                    Hauptfenster.add_debug_log("pruef_init: ioLinkdevice Init");
                    gerate.dev_IOlink.Connect();

                }
                catch
                {

                }
                Hauptfenster.add_debug_log("pruef_init: OK!");


                return true;

            }
            catch (Exception e)
            {
                // On a supply or matrix failure the shared test state is reset, the error is
                // logged and shown in a modal dialog, and false is returned.
                prf_allg.pruefung_reset();
                Hauptfenster.add_debug_log("Fehler in Funktion: pruef_init Meldung: \n" + e.Message);
                MessageBox.Show("Fehler in Funktion: pruef_init Meldung: \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }//End: pruef_init()
        #endregion
        

        /// <summary>
        /// Closes, or with set false opens, the crosspoints on row 1 that join the supply 1 low
        /// side to the IO-Link master low side; every powered step builds this common ground first.
        /// </summary>
        private void set_power_master_ground(int y1, bool set)
        {
            Hauptfenster.add_debug_log("Verbinde=" + set + " Netzteil(-),126 mit IOMaster(-),187 ");
            gerate.dev_matrix.Set_Corsspoint(1, "U1_LO", set);
            gerate.dev_matrix.Set_Corsspoint(1, "Master_LO", set);
        }
        /// <summary>
        /// Puts the supply 1 high side and device input pin 1 on row y1, so the device is fed from
        /// supply 1; the callers here pass row 2.
        /// </summary>
        private void set_power_master_pruefling(int y1, int y2, bool set)
        {
            Hauptfenster.add_debug_log("Verbinde=" + set + " Netzteil(+),125 mit Pruefling(InPin1),190 ");
            gerate.dev_matrix.Set_Corsspoint(y1, "U1_HI", set);
            gerate.dev_matrix.Set_Corsspoint(y1, "MO_IN_P1", set);
        }
        /// <summary>
        /// Closes (set true) or opens (set false) the crosspoints between supply 1 and the master.
        /// </summary>
        private void set_ext_power_master(int y_gnd, int y_vcc, bool set)
        {
            // Row y_gnd joins the two low sides and row y_vcc the two high sides. pruefung_6_0_0
            // passes rows 1 and 2 and then adds supply 2's low side to row 2 as well.
            Hauptfenster.add_debug_log("Verbinde=" + set + " Netzteil(-),126 mit IOMaster(-),187 über Schine: " + y_gnd);
            gerate.dev_matrix.Set_Corsspoint(y_gnd, "U1_LO", set);
            gerate.dev_matrix.Set_Corsspoint(y_gnd, "Master_LO", set);

            Hauptfenster.add_debug_log("Verbinde=" + set + " Netzteil(+),125 mit IOMaster(+),186 über Schine: " + y_vcc);
            gerate.dev_matrix.Set_Corsspoint(y_vcc, "U1_HI", set);
            gerate.dev_matrix.Set_Corsspoint(y_vcc, "Master_HI", set);
        }

        /// <summary>
        /// Rows 5 and 6 take the meter voltage inputs across device output pins 4 and 3, and the
        /// Sys_R1 ends sit on the same rows, so that resistor lies in parallel with the measured
        /// pins while set.
        /// </summary>
        private void set_messe_spannung(bool set)
        {
            Hauptfenster.add_debug_log("Verbinde=" + set + "  Multimert(V+),122 auf  Pruefling(OutPin4),24");
            gerate.dev_matrix.Set_Corsspoint(5, "MO_Out_P4", set);
            gerate.dev_matrix.Set_Corsspoint(5, "DMM_U_HI", set);
            gerate.dev_matrix.Set_Corsspoint(5, "Sys_R1_HI", set);

            Hauptfenster.add_debug_log("Verbinde Multimert(V-),123 auf  Pruefling(OutPin3),23");
            gerate.dev_matrix.Set_Corsspoint(6, "MO_Out_P3", set);
            gerate.dev_matrix.Set_Corsspoint(6, "DMM_U_LO", set);
            gerate.dev_matrix.Set_Corsspoint(6, "Sys_R1_LO", set);
        }

        /// <summary>
        /// Builds a series path: pin 4 to the R500 resistor on row 5, the resistor's other end to
        /// the meter current input on row 6, and the meter current return to pin 3 on row 7, so the
        /// current passes through both.
        /// </summary>
        private void set_messe_strom(bool set)
        {
            Hauptfenster.add_debug_log("Verbinde=" + set + "  Multimert(I+),121 auf  Pruefling(OutPin4),24 und dazwischen R500,62,64");
            gerate.dev_matrix.Set_Corsspoint(5, "MO_Out_P4", set);
            gerate.dev_matrix.Set_Corsspoint(5, "Sys_R500_HI", set);
            gerate.dev_matrix.Set_Corsspoint(6, "Sys_R500_LO", set);
            gerate.dev_matrix.Set_Corsspoint(6, "DMM_MA_HI", set);

            Hauptfenster.add_debug_log("Verbinde=" + set + "  Multimert(I-),124 auf  Pruefling(OutPin3),23");
            gerate.dev_matrix.Set_Corsspoint(7, "MO_Out_P3", set);
            gerate.dev_matrix.Set_Corsspoint(7, "DMM_MA_LO", set);
        }

        /// <summary>
        /// Feeds a calibrator voltage onto pins 2 and 4; verpolt swaps which of the two pins gets
        /// the plus side.
        /// </summary>
        private void set_speise_spannung(bool set, bool verpolt)
        {
            // The output is disabled and all four possible pin links on rows 5 and 6 are opened
            // first, whatever polarity was set before, so both polarities are never closed
            // together. The method leaves the output disabled, and callers must enable it
            // afterwards.
            gerate.dev_kalibrator.setOutputDisable();
            System.Threading.Thread.Sleep(100);
            //disconnect all verbindungen from martel
            gerate.dev_matrix.Set_Corsspoint(5, "CAL_U_HI", false);
            gerate.dev_matrix.Set_Corsspoint(5, "MO_Out_P4", false);
            gerate.dev_matrix.Set_Corsspoint(6, "CAL_U_LO", false);
            gerate.dev_matrix.Set_Corsspoint(6, "MO_Out_P2", false);

            gerate.dev_matrix.Set_Corsspoint(5, "CAL_U_HI", false);
            gerate.dev_matrix.Set_Corsspoint(5, "MO_Out_P2", false);
            gerate.dev_matrix.Set_Corsspoint(6, "CAL_U_LO", false);
            gerate.dev_matrix.Set_Corsspoint(6, "MO_Out_P4", false);

            if (verpolt)
            {
                Hauptfenster.add_debug_log("Verbinde=" + set + "  Martel(U+),130 auf  Pruefling (Pin4),24");
                gerate.dev_matrix.Set_Corsspoint(5, "CAL_U_HI", set);
                gerate.dev_matrix.Set_Corsspoint(5, "MO_Out_P4", set);

                Hauptfenster.add_debug_log("Verbinde=" + set + "  Martel(U-),131 auf  Pruefling (Pin2),22");
                gerate.dev_matrix.Set_Corsspoint(6, "CAL_U_LO", set);
                gerate.dev_matrix.Set_Corsspoint(6, "MO_Out_P2", set);
            }
            else
            {
                Hauptfenster.add_debug_log("Verbinde=" + set + "  Martel(U+),130 auf  Pruefling (Pin2),22");
                gerate.dev_matrix.Set_Corsspoint(5, "CAL_U_HI", set);
                gerate.dev_matrix.Set_Corsspoint(5, "MO_Out_P2", set);

                Hauptfenster.add_debug_log("Verbinde=" + set + "  Martel(U-),131 auf  Pruefling (Pin4),24");
                gerate.dev_matrix.Set_Corsspoint(6, "CAL_U_LO", set);
                gerate.dev_matrix.Set_Corsspoint(6, "MO_Out_P4", set);
            }

        }
        /// <summary>
        /// Two-flag resistance wiring: pins 1 and 3 on rows 5 and 6, and with vier also the sense
        /// pair on pins 2 and 4 on rows 7 and 8. It leaves the calibrator output disabled.
        /// </summary>
        private void set_speise_ohm(bool set, bool vier)
        {
            gerate.dev_kalibrator.setOutputDisable();
            System.Threading.Thread.Sleep(100);
            Hauptfenster.add_debug_log("Verbinde=" + set + "  Martel(R+),136 auf  Pruefling (Pin1),21");
            gerate.dev_matrix.Set_Corsspoint(5, "CAL_R_HI", set);
            gerate.dev_matrix.Set_Corsspoint(5, "MO_Out_P1", set);

            Hauptfenster.add_debug_log("Verbinde=" + set + "  Martel(R-),137 auf  Pruefling (Pin3),23");
            gerate.dev_matrix.Set_Corsspoint(6, "CAL_R_LO", set);
            gerate.dev_matrix.Set_Corsspoint(6, "MO_Out_P3", set);

            if (vier)
            {
                Hauptfenster.add_debug_log("Verbinde=" + set + "  Martel(R+),138 auf  Pruefling (Pin2),22");
                gerate.dev_matrix.Set_Corsspoint(7, "CAL_R_4W_HI", set);
                gerate.dev_matrix.Set_Corsspoint(7, "MO_Out_P2", set);

                Hauptfenster.add_debug_log("Verbinde=" + set + "  Martel(R-),139 auf  Pruefling (Pin4),24");
                gerate.dev_matrix.Set_Corsspoint(8, "CAL_R_4W_LO", set);
                gerate.dev_matrix.Set_Corsspoint(8, "MO_Out_P4", set);
            }
            // When opening, the sense links on rows 7 and 8 are opened as well even if vier is
            // false, so an earlier four-wire setup cannot stay connected.
            if (!set)
            {
                Hauptfenster.add_debug_log("Verbinde=" + false + "  Martel(R+),138 auf  Pruefling (Pin2),22");
                gerate.dev_matrix.Set_Corsspoint(7, "CAL_R_4W_HI", false);
                gerate.dev_matrix.Set_Corsspoint(7, "MO_Out_P2", false);

                Hauptfenster.add_debug_log("Verbinde=" + false + "  Martel(R-),139 auf  Pruefling (Pin4),24");
                gerate.dev_matrix.Set_Corsspoint(8, "CAL_R_4W_LO", false);
                gerate.dev_matrix.Set_Corsspoint(8, "MO_Out_P4", false);
            }
        }

        /// <summary>
        /// Four-flag variant used by the test steps. Each flag controls one calibrator-to-pin link
        /// on its own row (pin 1 on row 4, pin 3 on row 5, pin 2 on row 6, pin 4 on row 7), so
        /// single wires can be opened to simulate a break. These rows differ from those of the
        /// two-flag variant.
        /// </summary>
        private void set_speise_ohm(bool set_pin1, bool set_pin3, bool set_vierleiter_pin2, bool set_vierleiter_pin4)
        {

            // Every call turns the calibrator output off and waits 100 ms before switching, so
            // callers must call setOutputEnable after each change, as the temperature and
            // calibration steps do.
            gerate.dev_kalibrator.setOutputDisable();
            System.Threading.Thread.Sleep(100);
            Hauptfenster.add_debug_log("Verbinde=" + set_pin1 + "  Martel(R+),136 auf  Pruefling (Pin1),21");
            gerate.dev_matrix.Set_Corsspoint(4, "CAL_R_HI", set_pin1);
            gerate.dev_matrix.Set_Corsspoint(4, "MO_Out_P1", set_pin1);

            Hauptfenster.add_debug_log("Verbinde=" + set_pin3 + "  Martel(R-),137 auf  Pruefling (Pin3),23");
            gerate.dev_matrix.Set_Corsspoint(5, "CAL_R_LO", set_pin3);
            gerate.dev_matrix.Set_Corsspoint(5, "MO_Out_P3", set_pin3);

            Hauptfenster.add_debug_log("Verbinde=" + set_vierleiter_pin2 + "  Martel(R+),138 auf  Pruefling (Pin2),22");
            gerate.dev_matrix.Set_Corsspoint(6, "CAL_R_4W_HI", set_vierleiter_pin2);
            gerate.dev_matrix.Set_Corsspoint(6, "MO_Out_P2", set_vierleiter_pin2);

            Hauptfenster.add_debug_log("Verbinde=" + set_vierleiter_pin4 + "  Martel(R-),139 auf  Pruefling (Pin4),24");
            gerate.dev_matrix.Set_Corsspoint(7, "CAL_R_4W_LO", set_vierleiter_pin4);
            gerate.dev_matrix.Set_Corsspoint(7, "MO_Out_P4", set_vierleiter_pin4);
        }
        /// <summary>
        /// Writes two calibration data sets to indexes 0x65 and 0x62, saves them by writing 0xA5 to
        /// index 0x61, waits 2.5 s and power-cycles the device. It returns false only when a read
        /// or write throws.
        /// </summary>
        private bool Io_link_speichern_abgleich(int pruefindex, byte[] daten_0x65, byte[] daten_0x62, int index_x65, int index_x62)
        {
            //espeicher Abgleichsdaten in EEPROM(Faktorymode) und in Flash (EntryMode)

            try
            {
                // The factory mode state is only logged; the writes are sent whether or not the
                // device is unlocked.
                bool factorymodus = prf_allg.istEntriegelt();
                Hauptfenster.add_debug_log("Faktorymodus: " + factorymodus);

                Hauptfenster.add_debug_log("Lese Alte werte");
                byte[] AltAbgleich = new byte[2];
                // out replaces the preallocated array, so its length is whatever the master
                // returns; both reads only feed the log.
                gerate.dev_IOlink.ReadDeviceData(0x65, 0x0, out AltAbgleich);
                Hauptfenster.add_debug_log("Alte werte: " + BitConverter.ToString(AltAbgleich));
                gerate.dev_IOlink.ReadDeviceData(0x62, 0x0, out AltAbgleich);
                Hauptfenster.add_debug_log("Alte werte: " + BitConverter.ToString(AltAbgleich));
                // Array.Reverse works in place, so the caller's arrays are reversed too: after the
                // call they hold the order sent to the device, and a second call with the same
                // arrays would send them in their first order again.
                Array.Reverse(daten_0x65);
                gerate.dev_IOlink.WriteDeviceData(0x65, index_x65, daten_0x65);
                Array.Reverse(daten_0x62);
                gerate.dev_IOlink.WriteDeviceData(0x62, index_x62, daten_0x62);


                Hauptfenster.add_debug_log("Speichern");
                // Item4 of the tolerance entry for pruefindex is the delay in milliseconds before
                // the save command.
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);
                byte[] daten_0x61 = new byte[] { 0xA5 };
                gerate.dev_IOlink.WriteDeviceData(0x61, 0, daten_0x61); //speichrn im eeprom
                Hauptfenster.add_debug_log("Neustarten.....");
            }
            catch
            {
                // Any exception ends the method before the wait and the power cycle, without a log
                // entry.
                return false;
            }

            // The wait and the power-cycle reset run only after the save command was sent without
            // an exception.
            prf_allg.warten(2500, " bis Speicherung durchgeführt ist.");
            prf_allg.reset_device(true, false, false, 2, 4); //komplter reset - power cycle
            Hauptfenster.add_debug_log(".....Neustarten Fertig");


            return true;


        }

        #region helper functions


        /// <summary>
        /// Builds a signed 16-bit value from the first two bytes, first byte high; casting that
        /// byte to sbyte sign-extends it. Example: {0xFF, 0x38} gives -1, shifted -256, OR 0x38
        /// gives -200. Arrays shorter than two bytes throw IndexOutOfRangeException.
        /// </summary>
        public static int IntFromArray(byte[] value)
        {
            int valueref = (sbyte)value[0];
            valueref <<= 8;
            valueref |= value[1];
            return valueref;
        }
        /// <summary>
        /// Divides by 10 × 27648 / 100 = 2764.8 counts per unit, so 27648 gives 10.0 and -13824
        /// gives -5.0.
        /// </summary>
        public static double get_AnalogFromS7_U_Bi(int value)
        {
            return value / (10.0 * 27648.0 / 100.0);
        }
        public static double get_AnalogFromS7_U_Bi(byte[] value)
        {
            return get_AnalogFromS7_U_Bi(IntFromArray(value));
        }
        /// <summary>
        /// Inverse of the scaling above. The cast truncates toward zero: 1.5 × 2764.8 = 4147.2
        /// becomes 4147.
        /// </summary>
        public static int get_S7FromAnalog_U_Bi(double value)
        {
            return (int)(value * (10.0 * 27648.0 / 100.0));
        }
        /// <summary>
        /// Divides by 2730.58333 counts per unit, so 13653 counts give about 5.0.
        /// </summary>
        public static double get_AnalogFromS7_U_Uni(int value)
        {
            return value / 2730.58333;
        }
        public static double get_AnalogFromS7_U_Uni(byte[] value)
        {
            return get_AnalogFromS7_U_Uni(IntFromArray(value));
        }
        static int get_S7FromAnalog_U_Uni(double value)
        {
            return (int)(value * 2730.58333);
        }

        /// <summary>
        /// 1382.4 counts per unit: 27648 gives 20.0 and 13824 gives 10.0.
        /// </summary>
        public static double get_AnalogFromS7_I_full(int value)
        {
            return value / 1382.4;
        }
        public static double get_AnalogFromS7_I_full(byte[] value)
        {
            return get_AnalogFromS7_I_full(IntFromArray(value));
        }
        static int get_S7FromAnalog_I_full(double value)
        {
            return (int)(value * 1382.4);
        }
        /// <summary>
        /// 1266.9906666 counts per unit: 25340 counts give about 20.0.
        /// </summary>
        public static double get_AnalogFrom_RAW_I(int value)
        {
            return value / 1266.9906666;
        }
        public static double get_AnalogFrom_RAW_I(byte[] value)
        {
            return get_AnalogFrom_RAW_I(IntFromArray(value));
        }
        static int get_RAW_FromAnalog_I(double value)
        {
            return (int)(value * 1266.9906666);
        }


        /// <summary>
        /// Offset scale: 0 counts give 4.0 and every 1728 counts add 1.0, so 27648 gives 20.0.
        /// </summary>
        public static double get_AnalogFromS7_I_hi(int value)
        {
            return value / 1728.0 + 4;
        }
        public static double get_AnalogFromS7_I_hi(byte[] value)
        {
            return get_AnalogFromS7_I_hi(IntFromArray(value));
        }
        /// <summary>
        /// Inverse: 12.0 gives (12 - 4) × 1728 = 13824; values below 4 give negative counts.
        /// </summary>
        static int get_S7FromAnalog_I_hi(double value)
        {
            return (int)((value - 4) * 1728.0);
        }
        /// <summary>
        /// Same divisor as the _U_Uni conversion with one more decimal place: 27306 counts give
        /// about 10.0.
        /// </summary>
        public static double get_AnalogFrom_RAW_U(int value)
        {
            return value / 2730.583333;
        }
        public static double get_AnalogFrom_RAW_U(byte[] value)
        {
            return get_AnalogFrom_RAW_U(IntFromArray(value));
        }
        public static int get_RAWFromAnalog_U(double value)
        {
            return (int)(value * 2730.583333);
        }

        /// <summary>
        /// Reads the process data from the master and decodes its first two bytes as a signed
        /// high-byte-first value through IntFromArray; process data shorter than two bytes throw.
        /// </summary>
        int read_prozessdaten_value()
        {
            byte[] data = new byte[0];
            Hauptfenster.add_debug_log("Lese Prozessdaten");
            gerate.dev_IOlink.ProcessData(null, out data);

            int Value = IntFromArray(data);
            
            return Value;
        }
        double read_prozessdaten_value_in_Celius()
        {
            return ( this.read_prozessdaten_value_in_Celius(0.1));
        }
        /// <summary>
        /// Process value times faktor: with the default 0.1 a raw 235 becomes 23.5 °C and -1900
        /// becomes -190.0. The check step passes 0.01 for mode 19, so a raw 12000 becomes 120.0.
        /// </summary>
        double read_prozessdaten_value_in_Celius(double faktor)
        {
            byte[] data = new byte[0];
            Hauptfenster.add_debug_log("Lese Prozessdaten");
            gerate.dev_IOlink.ProcessData(null, out data);

            int Value = IntFromArray(data);
            double value_in_celius = Value * faktor;
            return value_in_celius;
        }

        /// <summary>
        /// Reads four bytes from index 0x93 subindex 2 and returns them as a signed 32-bit value.
        /// </summary>
        int read_aux_adc_raw_value()
        {
            Hauptfenster.add_debug_log("Lese read_aux_adc_raw_value");
            byte[] daten = new byte[4];
            gerate.dev_IOlink.ReadDeviceData(0x93, 0x2, out daten);
            // BitConverter reads in the machine's byte order, little-endian on a PC; the reversal
            // makes the first received byte the most significant one.
            Array.Reverse(daten);
            int value = BitConverter.ToInt32(daten, 0);
            Hauptfenster.add_debug_log("read_aux_adc_raw_value: " + BitConverter.ToString(daten));


            return value;
        }

        /// <summary>
        /// Averages anzahl readings of the aux ADC, with wait_ms between them; pruefung_8_0_0 takes
        /// both counts from parameters 91 and 92.
        /// </summary>
        int read_aux_adc_raw_value_MW(int anzahl, int wait_ms)
        {
            List<int> werte = new List<int>();
            int Summe = 0;
            for (int i = 0; i < anzahl; i++)
            {
                int wert = read_aux_adc_raw_value();
                werte.Add(wert);
                Summe += wert;
                System.Threading.Thread.Sleep(wait_ms);
            }
            Hauptfenster.add_debug_log("Lese read_aux_adc_raw_value Mittelwert");
            // Integer division truncates toward zero: readings 10, 11 and 11 give 32 / 3 = 10.
            // anzahl 0 divides by zero and throws.
            return Summe / anzahl;

        }




        /// <summary>
        /// Reads four bytes from index 0x93 subindex 1 and returns them as a signed 32-bit value
        /// after the same byte reversal as the aux reading; lese_temperatur_raw_idx93 uses this raw
        /// value for calibration.
        /// </summary>
        int read_main_adc_raw_value()
        {
            Hauptfenster.add_debug_log("Lese read_main_adc_raw_value");
            byte[] daten = new byte[4];
            gerate.dev_IOlink.ReadDeviceData(0x93, 0x1, out daten);
            Array.Reverse(daten);
            uint ADU_VALUE_2 = (BitConverter.ToUInt32(daten, 0));
            int ADU_VALUE = (BitConverter.ToInt32(daten, 0));
            Hauptfenster.add_debug_log("read_main_adc_raw_value: " + BitConverter.ToString(daten));



            return ADU_VALUE;

        }

        #endregion







        /// <summary>
        /// Current test at the voltage from parameter 60 with the limit from parameter 57; records
        /// the mean of 20 supply current readings in amperes as result index 1.
        /// </summary>
        bool pruefung_0_0_0_Stromaufnahme_unter(bool einzelschritt)
        {
            int pruefindex = 1;
            ListViewItem item = new ListViewItem();

            double strom = prf_allg.get_paramter(57);
            double spannung = prf_allg.get_paramter(60);

            Hauptfenster.add_debug_log("pruefung_0_0_0_Stromaufnahme_unter: Setze Spannung:" + spannung + " und Strom:" + strom);

            //Netzteile ausschalten
            gerate.dev_netzteil.reset();
            
            // Voltage and limit are sent twice, through setSpannung and setStrom on channel 1 and
            // again through set_volt and set_curr.
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            gerate.dev_netzteil.set_volt(0, spannung);
            gerate.dev_netzteil.set_curr(strom, 0, false);
            Hauptfenster.add_debug_log("Schalte Matrix");

            // In single-step mode the output is switched off and the matrix reset so the wiring
            // starts afresh. Inside a group the matrix keeps the links of the previous step, and
            // the set calls below only add to them.
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();

            }


            // Ground first, then supply to device input pin 1; the supply output is switched on
            // only after both links are in place.
            set_power_master_ground(1, true); // gemeinsamen Massepunkt herstellen
            set_power_master_pruefling(2, 4, true); //Netzteil an IO-Link Master

            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");

            // Settling delay in milliseconds from the tolerance entry of index 1.
            System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);

            try
            {
                double gemessen_I = 0.0;
                double kleinste = 100.0;

                // 20 readings 130 ms apart span about 2.6 s. The smallest reading is only logged;
                // the stored value is the mean, so readings summing 0.5 A give 0.025 A.
                for (int i = 0; i < 20; i++)
                {
                    System.Threading.Thread.Sleep(130);
                    double stromausgabe = gerate.dev_netzteil.getStromGemessen(1);
                    Hauptfenster.add_debug_log("pruefung_0_0_0_Stromaufnahme_unter Messwert:" + stromausgabe);
                    gemessen_I = gemessen_I + stromausgabe;
                    if (stromausgabe < kleinste) kleinste = stromausgabe;
                }
                Hauptfenster.add_debug_log("pruefung_0_0_0_Stromaufnahme_unter Kleinste:" + kleinste);
                Hauptfenster.add_debug_log("pruefung_0_0_0_Stromaufnahme_unter MW:" + gemessen_I / 20.0);
                // The bool returned by add_pruefergebnis for this value becomes the step result.
                return prf_allg.add_pruefergebnis(pruefindex, gemessen_I / 20.0, "A");
            }
            catch (Exception e)
            {
                // Any instrument exception resets the shared test state and is logged and shown in
                // a dialog with the method name; the step then fails.
                Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message);
                prf_allg.pruefung_reset();


                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }//End: pruefung_0_0_0_Stromaufnahme_unter()

        /// <summary>
        /// Current test at the voltage from parameter 58; records the mean of 20 readings as index
        /// 2. Unlike pruefung_0_0_0 it resets the matrix on every call.
        /// </summary>
        bool pruefung_0_1_0_Stromaufnahme_norm()
        {
            int pruefindex = 2;
            ListViewItem item = new ListViewItem();

            double strom = prf_allg.get_paramter(57);
            double spannung = prf_allg.get_paramter(58);//24.0;

            Hauptfenster.add_debug_log("pruefung_0_1_0_Stromaufnahme_norm: Setze Spannung:" + spannung + " und Strom:" + strom);

            //Netzteile ausschalten
            gerate.dev_netzteil.reset();
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            Hauptfenster.add_debug_log("Schalte Matrix");

         

            // The matrix identity string is read but not used further; reset is called before this
            // step sets its own crosspoints.
            string indentity = gerate.dev_matrix.ident();
            gerate.dev_matrix.reset();


            set_power_master_ground(1, true);// gemeinsamen Massepunkt herstellen
            set_power_master_pruefling(2, 4, true); //Netzteil an IO-Link Master

            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");

            System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);

            try
            {

                // One more second after the tolerance delay, then 20 readings taken back to back
                // with no pause, averaged into index 2.
                System.Threading.Thread.Sleep(1000);

                double gemessen_I = 0.0;
                for (int i = 0; i < 20; i++)
                    gemessen_I = gemessen_I + gerate.dev_netzteil.getStromGemessen(1);

                return prf_allg.add_pruefergebnis(pruefindex, gemessen_I / 20.0, "A");
            }
            catch (Exception e)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message);
                prf_allg.pruefung_reset();


                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }//End: pruefung_0_1_0_Stromaufnahme_norm()

        /// <summary>
        /// Opens factory mode and records the outcome as result index 9. The device is powered and
        /// given up to 3 s to report IO-Link ready, plus 1 s, before the unlock attempt.
        /// </summary>
        bool pruefung_5_0_0_Factory_open(bool einzelschritt)
        {
            int pruefindex = 9;
            ListViewItem item = new ListViewItem();

            double strom = prf_allg.get_paramter(57);
            double spannung = prf_allg.get_paramter(58);//24.0;

            Hauptfenster.add_debug_log("pruefung_5_0_0_Factory_open: Setze Spannung:" + spannung + " und Strom:" + strom);
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);

            Hauptfenster.add_debug_log("Schalte Matrix");

            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                string indentity = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();

            }

            set_power_master_ground(1, true);

            set_power_master_pruefling(2, 4, true); //Netzteil an IO-Link Master

            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            prf_allg.wait_IO_Link_ready(3000);
            System.Threading.Thread.Sleep(1000);

            try
            {
                // The timeout passed to factorymode_open is Item4 of tolerance entry 6.
                bool Ergebnis = prf_allg.factorymode_open(prf_allg.get_toleranz(6).Item4);



                return prf_allg.add_pruefergebnis(pruefindex, Ergebnis, "");
            }
            catch (Exception e)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message);
                prf_allg.pruefung_reset();


                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }//End: pruefung_5_0_0_Factory_open()


        /// <summary>
        /// LED check with the camera calls written out in place: writes each pattern to index 0x6A,
        /// runs an XML job chosen by FT or HFT and records indices 10 to 14. pruefung_5_1_x_Leds
        /// does the same through prf_allg.led_prüfung.
        /// </summary>
        bool pruefung_5_1_x_Leds_save(bool einzelschritt)
        {

            int pruefindex = 10;
            // With the ignore-LED menu item checked the step passes at once, without touching the
            // hardware and without recording results.
            if (Hauptfenster.TSM_IgnorLED.Checked)
            {
                return true;
            
            }
            double strom = prf_allg.get_paramter(57);
            double spannung = prf_allg.get_paramter(58);//24.0;

            Hauptfenster.add_debug_log("pruefung_5_1_x_Leds: Setze Spannung:" + spannung + " und Strom:" + strom);
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);

            Hauptfenster.add_debug_log("Schalte Matrix");

            string indentity = "";
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                indentity = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();

            }

            set_power_master_ground(1, true);
            set_power_master_pruefling(2, 4, true); //Netzteil an IO-Link Master

            gerate.dev_netzteil.PowerOn(1);
            System.Threading.Thread.Sleep(500);
            // Relays 2 and 4 are set to false, then the calibrator resistance from parameter 61 is
            // switched onto pins 1 and 3 with 250 ms to settle before the LEDs are checked.
            prf_allg.set_relais_2_4(false);
            set_speise_ohm(true, true, false, false);

            gerate.dev_kalibrator.setOhmAusgang(prf_allg.get_paramter(61));
            gerate.dev_kalibrator.setOutputEnable();
            System.Threading.Thread.Sleep(250);




            try
            {
                Hauptfenster.add_debug_log("LED Socket Close");
                // The LED checker is disconnected and reconnected with 500 ms pauses before use. A
                // failed reconnect ends the step with a dialog, and an exception also resets the
                // shared test state.
                gerate.dev_led_eye.eyeVision_disconnect();


                Hauptfenster.add_debug_log("LED Warte");

                System.Threading.Thread.Sleep(500);
                Hauptfenster.add_debug_log("LED Reconnect");
                bool solltrueSein = gerate.dev_led_eye.eyeVision_connect();
                System.Threading.Thread.Sleep(500);
                if (!solltrueSein)
                {
                    MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_connect() Antwort: " + solltrueSein, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }


            }
            catch (Exception e)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message);
                prf_allg.pruefung_reset();


                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message + "\n" + "\n" + "Eyevision absturz", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                
                bool led_ft = false;
                bool led_v24_gruen = false;
                bool led_v24_rot = false;
                bool led_v26_gruen = false;

                // Opens factory mode with a zero timeout; the result is not checked.
                prf_allg.factorymode_open(0);


                //Prüfung AUS Dez 4	0000 0100	
                byte[] Datensatz_Kanal1 = new byte[1] { 0x04 };
                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x04");
                prf_allg.write_io_link(0x6A, 0x0, Datensatz_Kanal1);
                // Each pattern waits Item4 of its own tolerance entry plus 100 ms before the image
                // is evaluated.
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);
                System.Threading.Thread.Sleep(100);


                Hauptfenster.add_debug_log("LED Auswertung AUS");


                // FT and HFT each select their own XML job. If both flags are set, both jobs run
                // and the second one decides erg_all; if neither is set, erg_all keeps its value
                // from the last evaluation.
                if (Hauptfenster.FT)
                    if (!gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + "Led_aus_ft.xml"))
                    {
                        MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_aus_ft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }


                if (Hauptfenster.HFT)
                    if (!gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + "Led_aus_hft.xml"))
                    {
                        MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_aus_hft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                // erg_all is the checker's overall verdict. When it is false, false is recorded;
                // otherwise its true value is copied into the LED flag and recorded.
                if (!gerate.dev_led_eye.erg_all)
                {
                    for (int i = 0; i < gerate.dev_led_eye.led_count; i++)
                    {
                    }
                    prf_allg.add_pruefergebnis(pruefindex, led_ft, "");
                }
                else
                {
                    led_ft = gerate.dev_led_eye.erg_all;
                    prf_allg.add_pruefergebnis(pruefindex, led_ft, "");
                }



                // Between patterns the 0x04 pattern is written again and held 100 ms, so each LED
                // state is entered from the same starting pattern.
                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x04");
                //Zwischenschritt
                prf_allg.write_io_link(0x6A, 0x0, Datensatz_Kanal1);
                System.Threading.Thread.Sleep(100);


                // The index advances once per pattern: 10 off, 11 V24 green, 12 V24 red, 13 V26
                // green, 14 switch-off.
                pruefindex++;
                //Prüfung V24 GRÜN Dez 1 0000 0001
                byte[] Datensatz_Kanal2 = new byte[1] { 0x01 };
                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x01");
                prf_allg.write_io_link(0x6A, 0x0, Datensatz_Kanal2);

                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);
                System.Threading.Thread.Sleep(100);

                Hauptfenster.add_debug_log("LED Auswertung V24 Gruen");


                if (Hauptfenster.FT)
                    if (!gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + "Led_V24_Gruen_ft.xml"))
                    {
                        MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_V24_Gruen_ft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                if (Hauptfenster.HFT)
                    if (!gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + "Led_V24_Gruen_hft.xml"))
                    {
                        MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_V24_Gruen_hft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
               
                if (!gerate.dev_led_eye.erg_all)
                {
                    for (int i = 0; i < gerate.dev_led_eye.led_count; i++)
                    {
                    }
                    prf_allg.add_pruefergebnis(pruefindex, led_v26_gruen, "");
                }
                else
                {
                    led_v24_gruen = gerate.dev_led_eye.erg_all;
                    prf_allg.add_pruefergebnis(pruefindex, led_v24_gruen, "");
                }

                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x04");
                //Zwischenschritt
                prf_allg.write_io_link(0x6A, 0x0, Datensatz_Kanal1);
                System.Threading.Thread.Sleep(100);
                pruefindex++;

                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x02");
                //Prüfung V24 ROT Dez 2  0000 0010
                byte[] Datensatz_Kanal3 = new byte[1] { 0x02 };
                prf_allg.write_io_link(0x6A, 0x0, Datensatz_Kanal3);

                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);
                System.Threading.Thread.Sleep(100);

                Hauptfenster.add_debug_log("LED Auswertung V24 ROT");



                if (Hauptfenster.FT)
                    if (!gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + "Led_V24_Rot_ft.xml"))
                    {
                        MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_V24_Rot_hft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                if (Hauptfenster.HFT)
                    if (!gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + "Led_V24_Rot_hft.xml"))
                    {
                        MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_V24_Rot_hft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                if (!gerate.dev_led_eye.erg_all)
                {
                    for (int i = 0; i < gerate.dev_led_eye.led_count; i++)
                    {
                    }
                    prf_allg.add_pruefergebnis(pruefindex, led_v24_rot, "");
                }
                else
                {
                    led_v24_rot = gerate.dev_led_eye.erg_all;
                    prf_allg.add_pruefergebnis(pruefindex, led_v24_rot, "");
                }



                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x04");
                //Zwischenschritt
                prf_allg.write_io_link(0x6A, 0x0, Datensatz_Kanal1);
                System.Threading.Thread.Sleep(100);
                pruefindex++;

                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x03");
                //Prüfung V26 GRÜN Dez 3  0000 0011
                byte[] Datensatz_Kanal4 = new byte[1] { 0x03 };
                prf_allg.write_io_link(0x6A, 0x0, Datensatz_Kanal4);

                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);
                System.Threading.Thread.Sleep(100);

                Hauptfenster.add_debug_log("LED Auswertung V26 Gruen");
                if (Hauptfenster.FT)
                    if (!gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + "Led_V26_Gruen_ft.xml"))
                    {
                        MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_V26_Gruen_ft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                if (Hauptfenster.HFT)
                    if (!gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + "Led_V26_Gruen_hft.xml"))
                    {
                        MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_V26_Gruen_ft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                if (!gerate.dev_led_eye.erg_all)
                {
                    for (int i = 0; i < gerate.dev_led_eye.led_count; i++)
                    {
                    }
                    prf_allg.add_pruefergebnis(pruefindex, led_v26_gruen, "");
                }
                else
                {
                    led_v26_gruen = gerate.dev_led_eye.erg_all;
                    prf_allg.add_pruefergebnis(pruefindex, led_v26_gruen, "");
                }
                pruefindex++;

                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x00");
                //auschalten
                byte[] Datensatz_Kanal5 = new byte[1] { 0x00 };
                prf_allg.write_io_link(0x6A, 0x0, Datensatz_Kanal5);

                // The switch-off wait uses tolerance entry 11, and index 14 always records the
                // value 1.
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(11).Item4);
                prf_allg.add_pruefergebnis(pruefindex, 1, "");

                Hauptfenster.add_debug_log("LED Auswertung Fertig");

                //Kalibrator ausgang disable
                gerate.dev_kalibrator.setOutputDisable();
                //Relais 2 und 4 setzen
                set_speise_ohm(false, false, false, false);
                prf_allg.set_relais_2_4(false);


                // With ignore_error set the step passes even when single LED results failed; those
                // results stay recorded.
                if (!Hauptfenster.ignore_error)
                    return (led_ft & led_v24_gruen & led_v24_rot & led_v26_gruen);
                else
                    return true;
            }
            catch (Exception e)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message);
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                prf_allg.pruefung_reset();
                return false;
            }
        }
        /// <summary>
        /// LED check called by pruefgruppe_LED. The wiring matches the inline variant above, but
        /// each pattern is written, waited for and judged by prf_allg.led_prüfung, which records
        /// indices 10 to 13 and then 14 for the switch-off.
        /// </summary>
        bool pruefung_5_1_x_Leds(bool einzelschritt)
        {
            int pruefindex = 10;
            // With LED checks disabled the step only waits 5 s and passes, recording nothing.
            if (Hauptfenster.TSM_IgnorLED.Checked)
            {
                Hauptfenster.add_debug_log("LED Prüfung Übersrpungen, keine eyeVision!");
                Hauptfenster.add_debug_log("Warte 5 Sekunden.....");
                System.Threading.Thread.Sleep(5000);
                Hauptfenster.add_debug_log("LED Prüfung fertig");

                return true;
            }
            double strom = prf_allg.get_paramter(57);
            double spannung = prf_allg.get_paramter(58);//24.0;

            Hauptfenster.add_debug_log("pruefung_5_1_x_Leds: Setze Spannung:" + spannung + " und Strom:" + strom);
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);

            Hauptfenster.add_debug_log("Schalte Matrix");

            string indentity = "";
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                indentity = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();

            }

            set_power_master_ground(1, true);
            set_power_master_pruefling(2, 4, true);

            gerate.dev_netzteil.PowerOn(1);
            System.Threading.Thread.Sleep(500);
           //Relais2_4
            prf_allg.set_relais_2_4(false);
            set_speise_ohm(true, true, false, false);

            gerate.dev_kalibrator.setOhmAusgang(prf_allg.get_paramter(61));
            gerate.dev_kalibrator.setOutputEnable();
            System.Threading.Thread.Sleep(250);

            // The LED checker connection is verified before any pattern is written; on failure
            // false is returned before the try block, so the clean-up at its end does not run.
            if (!prf_allg.init_verbindung_led_tester()) // überprüfe verbindungen schon hier sonst scheitern die led-Tests ggf. 
                return false;

            try
            {
                string dateiname = "";
                bool led_ft = false;
                bool led_v24_gruen = false;
                bool led_v24_rot = false;
                bool led_v26_gruen = false;

                prf_allg.factorymode_open(0);

                //Prüfung AUS Dez 4	0000 0100	
                byte[] Datensatz_Kanal1 = new byte[1] { 0x04 };
                // FT is tested after HFT, so FT wins when both are set. With neither set,
                // dateiname keeps its previous value, which is empty for the first pattern.
                if (Hauptfenster.HFT)
                    dateiname = "Led_aus_hft.xml";
                if(Hauptfenster.FT)
                    dateiname = "Led_aus_ft.xml";

               // led_prüfung returns this pattern's result; the four results are combined with &
               // at the end.
               led_ft = prf_allg.led_prüfung(pruefindex, Datensatz_Kanal1, "LEDs aus", dateiname, true);
                pruefindex++;


                //Prüfung V24 GRÜN Dez 1 0000 0001
                byte[] Datensatz_Kanal2 = new byte[1] { 0x01 };
                if (Hauptfenster.HFT)
                    dateiname = "Led_V24_Gruen_hft.xml";
                if (Hauptfenster.FT)
                    dateiname = "Led_V24_Gruen_ft.xml";
                led_v24_gruen = prf_allg.led_prüfung(pruefindex, Datensatz_Kanal2, "V24 Grün", dateiname, true);
                pruefindex++;


                //Prüfung V24 ROT Dez 2  0000 0010
                byte[] Datensatz_Kanal3 = new byte[1] { 0x02 };
                if (Hauptfenster.HFT)
                    dateiname = "Led_V24_Rot_hft.xml";
                if (Hauptfenster.FT)
                    dateiname = "Led_V24_Rot_ft.xml";
                led_v24_rot = prf_allg.led_prüfung(pruefindex, Datensatz_Kanal3, "V24 Rot", dateiname, true);
                pruefindex++;

                //Prüfung V26 GRÜN Dez 3  0000 0011
                byte[] Datensatz_Kanal4 = new byte[1] { 0x03 };
                if (Hauptfenster.HFT)
                    dateiname = "Led_V26_Gruen_hft.xml";
                if (Hauptfenster.FT)
                    dateiname = "Led_V26_Gruen_ft.xml";
                led_v26_gruen = prf_allg.led_prüfung(pruefindex, Datensatz_Kanal4, "V26 Grün", dateiname, true);


                //auschalten
                byte[] Datensatz_Kanal5 = new byte[1] { 0x00 };
                String xml_ausw = "";
                // Switch-off pattern 0x00 at the fixed index 14, with an empty job name and false;
                // its return value is ignored.
                prf_allg.led_prüfung(14, Datensatz_Kanal5, "Automatisch", xml_ausw, false);


                Hauptfenster.add_debug_log("LED Auswertung Fertig: Ergebnisse: " + led_ft + " " + led_v24_gruen + " " + led_v24_rot + " " + led_v26_gruen);

                //Kalibrator ausgang disable
                gerate.dev_kalibrator.setOutputDisable();
                //Relais 2 und 4 setzen
                set_speise_ohm(false, false, false, false);
                prf_allg.set_relais_2_4(false);

                // With ignore_error set the step passes regardless of the four LED results.
                if (!Hauptfenster.ignore_error)
                    return (led_ft & led_v24_gruen & led_v24_rot & led_v26_gruen);
                else
                    return true;
               
            }
            catch (Exception e)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message);
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                prf_allg.pruefung_reset();
                return false;
            }
        }


        /// <summary>
        /// Closes factory mode and passes when istEntriegelt reports the device locked afterwards,
        /// because result index 15 receives !factorymodus. The supply values here come from
        /// parameters 1 and 2.
        /// </summary>
        bool pruefung_5_2_0_Factory_close(bool einzelschritt)
        {
            int pruefindex = 15;
            ListViewItem item = new ListViewItem();

            double strom = prf_allg.get_paramter(1);
            double spannung = prf_allg.get_paramter(2);

            Hauptfenster.add_debug_log("pruefung_3_2_0_Factory_close: Setze Spannung:" + spannung + " und Strom:" + strom);
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            Hauptfenster.add_debug_log("Schalte Matrix");

            string indentity = "";
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                indentity = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();

            }

            set_power_master_ground(1, true);
            set_power_master_pruefling(2, 4, true); //Netzteil an IO-Link Master
            
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");

            try
            {
                // Waits Item4 of tolerance entry 6 before closing.
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(6).Item4);

                prf_allg.factorymode_close();


                bool factorymodus = prf_allg.istEntriegelt();

                return prf_allg.add_pruefergebnis(pruefindex, !factorymodus, "");
            }
            catch (Exception e)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message);
                prf_allg.pruefung_reset();


                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }//End: pruefung_5_2_0_Factory_close()


        /// <summary>
        /// Power-cycles the device, opens factory mode and reads the identification indexes 0x10 to
        /// 0x17 into the main window. It then checks the name at 0x12 for RD or RTD, for FAILSAFE
        /// and, for the RTD module types, for MULT, rewriting module data through
        /// schreibe_moduldaten when FAILSAFE or a missing MULT is found.
        /// </summary>
        bool get_modul_diag()
        {
            double strom = prf_allg.get_paramter(57);
            double spannung = prf_allg.get_paramter(58);//24.0;

            gerate.dev_netzteil.PowerOff(1);
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            //Netzteile ausschalten
            gerate.dev_netzteil.PowerOff(1);
            Hauptfenster.add_debug_log("Schalte Matrix");

            string identity = "";
            identity = gerate.dev_matrix.ident();
            gerate.dev_matrix.reset();
            System.Threading.Thread.Sleep(100);

         
            // Only the common ground is closed here, not the supply-to-device link that other
            // steps add with set_power_master_pruefling.
            set_power_master_ground(1, true);
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");





            try
            {
                // reset_device with its first flag set is the same call that
                // Io_link_speichern_abgleich uses for the power cycle; factorymode_open gets a
                // timeout of 10 and its result is not checked.
                prf_allg.reset_device(true, false, false, 2, 4);

                bool Ergebnis = prf_allg.factorymode_open(10);

                //Modul Informations einlesen
                byte[] daten = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x10, 0x0, out daten);
                // Each index is read into a fresh array whose length comes from the device, and
                // decoded with the platform's default encoding.
                Hauptfenster.modul_infos_VendorName = System.Text.Encoding.Default.GetString(daten).ToString();
                byte[] daten1 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x11, 0x0, out daten1);
                Hauptfenster.modul_infos_VendorText = System.Text.Encoding.Default.GetString(daten1).ToString();
                byte[] daten2 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x12, 0x0, out daten2);
                Hauptfenster.modul_infos_ProductName = System.Text.Encoding.Default.GetString(daten2).ToString();
                byte[] daten3 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x13, 0x0, out daten3);
                Hauptfenster.modul_infos_ProductID = System.Text.Encoding.Default.GetString(daten3).ToString();
                byte[] daten4 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x14, 0x0, out daten4);
                Hauptfenster.modul_infos_ProductText = System.Text.Encoding.Default.GetString(daten4).ToString();
                byte[] daten5 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x15, 0x0, out daten5);
                Hauptfenster.modul_infos_SerialNumber = System.Text.Encoding.Default.GetString(daten5).ToString();
                byte[] daten6 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x16, 0x0, out daten6);
                Hauptfenster.modul_infos_HardwareRevision = System.Text.Encoding.Default.GetString(daten6).ToString();
                byte[] daten7 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x17, 0x0, out daten7);
                Hauptfenster.modul_infos_FirmwareRevision = System.Text.Encoding.Default.GetString(daten7).ToString();


                //--Modul Diagnose---Daten einlesen
                byte[] daten8 = new byte[2];
                // Index 0x12, the one read above for ProductName, is read again and must contain
                // RD or RTD; a mismatch is shown red and returns false unless ignore_error is set.
                gerate.dev_IOlink.ReadDeviceData(0x12, 0x0, out daten8);
                string result12 = System.Text.Encoding.Default.GetString(daten8);
                ListViewItem item = new ListViewItem();
                item.Text = "ModuleDiagnose Produktart";
                item.SubItems.Add("....RTD.....");
                item.SubItems.Add("....RTD.....");
                item.SubItems.Add(result12);
                if (result12.Contains("RD") || result12.Contains("RTD"))
                {
                    item.BackColor = Color.YellowGreen;
                    prf_allg.einzelpruefung_add(item);
                }
                else
                {
                    item.BackColor = Color.Red;
                    prf_allg.einzelpruefung_add(item);
                    if (!Hauptfenster.ignore_error)
                        return false;

                }

                ListViewItem item1 = new ListViewItem();
                item1.Text = "ModuleDiagnose";
                item1.SubItems.Add("");
                item1.SubItems.Add("");
                item1.SubItems.Add(result12);

                // A name containing FAILSAFE is shown violet and triggers a full module data write
                // without matrix reset; only a failed write with ignore_error off ends the method.
                if (result12.Contains("FAILSAFE"))
                {
                    item1.BackColor = Color.Violet;
                    prf_allg.einzelpruefung_add(item1);
                    if (!schreibe_moduldaten(false) && !Hauptfenster.ignore_error)
                        return false;
                }
                else
                {
                    item1.BackColor = Color.YellowGreen;
                    prf_allg.einzelpruefung_add(item1);
                }




                // For the two RTD module types, factory mode is opened again and 0x12 must contain
                // MULT. When it does not, the data are rewritten and a successful write returns
                // true at once.
                if (artikel_geweahlt.modul_type == (int)Modul_typ.MIRAQ_RTD_In || artikel_geweahlt.modul_type == (int)Modul_typ.MIRAQ_RTD_Out)
                {
                    prf_allg.factorymode_open(10);
                    byte[] daten22 = new byte[2];
                    gerate.dev_IOlink.ReadDeviceData(0x12, 0x0, out daten22);
                    string result122 = System.Text.Encoding.Default.GetString(daten22);

                    ListViewItem item2 = new ListViewItem();
                    item2.Text = "ModuleDiagnose Produktname";
                    item2.SubItems.Add("MULT-PAR");
                    item2.SubItems.Add("MULT-PAR");
                    item2.SubItems.Add(result122);
                    if (!result122.Contains("MULT"))
                    {
                        item2.BackColor = Color.Red;
                        prf_allg.einzelpruefung_add(item2);
                        if (schreibe_moduldaten(false))
                            return true;
                        
                        if (!Hauptfenster.ignore_error)
                        {
                            return false;
                        }
                            
                    }
                    else
                    {
                        item2.BackColor = Color.YellowGreen;
                        prf_allg.einzelpruefung_add(item2);
                    }


                }


            }
            catch (Exception e)
            {

                // This catch writes no debug log entry; it resets the shared test state, shows the
                // error and returns false.
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;

        }//End: get_modul_diag()


        #region schreibe_moduldaten--funktionert i.O. 
        /// <summary>
        /// Unlocks the device, writes the module data set through schreibe_moduldaten_allg for the
        /// RTD types, saves it, locks again and resets; the rows it produces go through
        /// add_preufergebnis.
        /// </summary>
        bool schreibe_moduldaten(bool einzelschritt)
        {
            double strom = prf_allg.get_paramter(57);
            double spannung = prf_allg.get_paramter(58);//24.0;

            Hauptfenster.add_debug_log("schreibe_moduldaten: Setze Spannung:" + spannung + " und Strom:" + strom);
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);

            gerate.dev_kalibrator.reset();
            Hauptfenster.add_debug_log("Schalte Matrix");

            string indentity = "";
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                indentity = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            
            set_power_master_ground(1, true);
            set_power_master_pruefling(2, 4, true); //Netzteil an IO-Link Master

            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            prf_allg.wait_IO_Link_ready(3000);
            System.Threading.Thread.Sleep(500);

            try
            {
                bool Ergebnis = prf_allg.factorymode_open(1000);

                // Only MIRAQ_RTD_In and MIRAQ_RTD_Out get data written. Any other type records an
                // error row and, unless ignore_error is set, returns before the save with factory
                // mode still open.
                if (artikel_geweahlt.modul_type == (int)Modul_typ.MIRAQ_RTD_In || artikel_geweahlt.modul_type == (int)Modul_typ.MIRAQ_RTD_Out)
                {
                    prf_allg.schreibe_moduldaten_allg();
                }
                else
                {
                    prf_allg.add_preufergebnis("Modul Type " + artikel_geweahlt.modul_type.ToString() + " ungueltig oder unbekannt, Erwartet: 18 (HFT RTD) oder 19 (FT RTD) ", "", "", "Fehler", false);
                    if (!Hauptfenster.ignore_error)
                        return false;

                }


                Hauptfenster.add_debug_log("Speichern....");

                byte[] dataSaveFactoryMode = new byte[1] { 0xA5 };

                // Save command 0xA5 to index 0x61, then 2.5 s so the save completes before factory
                // mode is closed.
                prf_allg.write_io_link(0x61, 0x0, dataSaveFactoryMode); //speichrn im eeprom

                prf_allg.warten(2500, " bis Speicherung durchgeführt ist.");

                prf_allg.factorymode_close();


                // After closing: reset_device with all three flags, then up to 10 s for IO-Link
                // ready; the OK row is added after that wait.
                prf_allg.reset_device(true, true, true, 2, 4); //--soft reset der Geräte
                prf_allg.wait_IO_Link_ready(10000);
                prf_allg.add_preufergebnis("Speicherrn", "", "", "OK", true); 
                return true;
            }
            catch (Exception e)
            {
                // An exception records its full text as an error row; with ignore_error set the
                // method falls through and returns true.
                prf_allg.add_preufergebnis("Fehler: ", "", "", e.ToString(), false); 

                if (!Hauptfenster.ignore_error)
                    return false;
            }
            return true;
        }//End: schreibe_moduldaten()

#endregion end schreibe moduldaten


        #region schreibe_moduldaten_ohne_Factory
        /// <summary>
        /// Same power-up as schreibe_moduldaten but without unlock or save;
        /// prf_allg.write_moduldata_SpecificTag does the writing and its bool is the result.
        /// </summary>
        bool schreibe_moduldaten_ohne_Factory(bool einzelschritt)
        {
            double strom = prf_allg.get_paramter(57);
            double spannung = prf_allg.get_paramter(58);//24.0;

            Hauptfenster.add_debug_log("schreibe_moduldaten: Setze Spannung:" + spannung + " und Strom:" + strom);
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);

            gerate.dev_kalibrator.reset();
            Hauptfenster.add_debug_log("Schalte Matrix");

            string indentity = "";
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                indentity = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }

            set_power_master_ground(1, true);
            set_power_master_pruefling(2, 4, true);
            
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            prf_allg.wait_IO_Link_ready(3000);
            System.Threading.Thread.Sleep(500);

            try
            {
                return prf_allg.write_moduldata_SpecificTag();
            }
            catch (Exception e)
            {
                prf_allg.add_preufergebnis("Fehler: ", "", "", e.ToString(), false);

                if (!Hauptfenster.ignore_error)
                    return false;
            }
            return true;
        }//End: schreibe_moduldaten_ohne_Factory()

        #endregion end schreibe_moduldaten_ohne_Factory


        /// <summary>
        /// Temperature and wire-break checks at result indices 3 to 8: a reading with the
        /// calibrator on pins 1 and 3, a 4-wire reading, two wire breaks read from bit 2 of byte 2
        /// of index 0x45, a 3-wire status and a final 3-wire reading. Every result must pass.
        /// </summary>
        bool pruefung_4_0_0_Temperaturmessung(bool einzelschritt)
        {
            int pruefindex = 3;
            ListViewItem item = new ListViewItem();

            double strom = prf_allg.get_paramter(57);
            double spannung = prf_allg.get_paramter(58);//24.0;

            Hauptfenster.add_debug_log("pruefung_4_0_0_Temperaturmessung: Setze Spannung:" + spannung + " und Strom:" + strom);
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            Hauptfenster.add_debug_log("Schalte Matrix");

            string indentity = "";
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                indentity = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }


            set_power_master_ground(1, true);
            set_power_master_pruefling(2, 4, true); //Netzteil an IO-Link Master

            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            gerate.dev_netzteil.PowerOn(1);
            
            Hauptfenster.add_debug_log("Warten auf IO-Link Ready");

            prf_allg.wait_IO_Link_ready(3000);
            System.Threading.Thread.Sleep(500);
            

            // reset_device with only its third flag set, then another wait for IO-Link ready,
            // before any measurement.
            prf_allg.reset_device(false, false, true, 2, 4);
            prf_allg.wait_IO_Link_ready(3000);

            try
            {
                double gemessen_Tmp = 0;

                List<bool> erg = new List<bool>();

                // Relays 2 and 4 false and pins 1 and 3 connected; the calibrator resistance from
                // parameter 61 is then enabled with 250 ms to settle.
                prf_allg.set_relais_2_4(false);
                set_speise_ohm(true, true, false, false);
         
                Hauptfenster.add_debug_log("pruefung_4_0_0_Temperaturmessung() gerate.dev_kalibrator.setOhmAusgang ");
                gerate.dev_kalibrator.setOhmAusgang(prf_allg.get_paramter(61));
                Hauptfenster.add_debug_log("pruefung_4_0_0_Temperaturmessung() gerate.dev_kalibrator.setOutputEnable ");
                gerate.dev_kalibrator.setOutputEnable();
                System.Threading.Thread.Sleep(250);


                // The first reading, at index 3, uses only pins 1 and 3 and waits Item4 of
                // tolerance entry 3.
                pruefindex = 3;
                Hauptfenster.add_debug_log("Warten " + prf_allg.get_toleranz(pruefindex).Item4);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);
                gemessen_Tmp = read_prozessdaten_value_in_Celius();
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, gemessen_Tmp, "°C"));


                pruefindex++;


                Hauptfenster.add_debug_log("Umschalten auf 4-Leiter Messung");
                // All four pins connected for the index 4 reading.
                set_speise_ohm(true, true, true, true);
        
                //0x48 = Besondere einstellung 4-Leiter Messung
                byte[] vierleiter_0x48 = new byte[1] { 0x02 };
                // 0x48=2 selects 4-wire measurement, and 0x48=1 selects 3-wire (below). The
                // calibrator output is enabled again afterward because set_speise_ohm turns it
                // off.
                prf_allg.write_io_link(0x48, 0x0, vierleiter_0x48);
                gerate.dev_kalibrator.setOutputEnable();
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4);
             

                gemessen_Tmp = read_prozessdaten_value_in_Celius();
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, gemessen_Tmp, "°C"));
                pruefindex++;

                // Opening pin 1 while keeping the sense wires creates a wire break that should
                // show up in 0x45. The calibrator output is enabled again after each switch, as
                // set_speise_ohm turns it off.
                set_speise_ohm(false, true, true, true);
                gerate.dev_kalibrator.setOutputEnable();

                Hauptfenster.add_debug_log("Simuliere Wire-Break");

                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4);
                byte[] data3 = new byte[4];
                gerate.dev_IOlink.ReadDeviceData(0x45, 0x0, out data3);
                // Byte 2 of the 0x45 data as an 8-character binary string, most significant bit
                // first, so character 5 is bit 2 (value 4): 0x04 gives 00000100 and the value 1.0,
                // 0x00 gives 0.0. Data shorter than three bytes throw and end the step through the
                // catch.
                string bitsString3 = System.Convert.ToString(data3[2], 2).PadLeft(8, '0');
                Hauptfenster.add_debug_log("Lese Daten von 0x45:  " + BitConverter.ToString(data3, 0) + " BitArray: " + bitsString3);

                erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(bitsString3[5].ToString()), ""));
                pruefindex++;

                // Pin 1 closed again and pin 4 opened, a break on a sense wire, read the same way
                // at index 6.
                set_speise_ohm(true, true, true, false);
                gerate.dev_kalibrator.setOutputEnable();

                Hauptfenster.add_debug_log("Simuliere Wire-Break");

                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4);
                byte[] data4 = new byte[4];
                gerate.dev_IOlink.ReadDeviceData(0x45, 0x0, out data4);
                string bitsString4 = System.Convert.ToString(data4[2], 2).PadLeft(8, '0');
                Hauptfenster.add_debug_log("Lese Daten von 0x45:  " + BitConverter.ToString(data4, 0) + " BitArray: " + bitsString4);

                erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(bitsString4[5].ToString()), ""));
                pruefindex++;


                // The output is enabled before the 3-wire write; the wiring stays as the previous
                // call left it, with pin 4 open.
                gerate.dev_kalibrator.setOutputEnable();
                Hauptfenster.add_debug_log("Umschalten auf 3-Leiter Messung");
                //0x48 = Besondere einstellung 3-Leiter Messung
                byte[] dreileiter_0x48 = new byte[1] { 0x01 };
                prf_allg.write_io_link(0x48, 0x0, dreileiter_0x48);

                byte[] data5 = new byte[4];
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4);
                gerate.dev_IOlink.ReadDeviceData(0x45, 0x0, out data5);
                string bitsString5 = System.Convert.ToString(data5[2], 2).PadLeft(8, '0');
                Hauptfenster.add_debug_log("Lese Daten von 0x45:  " + BitConverter.ToString(data5, 0) + " BitArray: " + bitsString5);

                erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(bitsString5[5].ToString()), ""));
                pruefindex++;


                // Last reading at index 8, in 3-wire mode with pin 4 still open.
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4);
                gemessen_Tmp = read_prozessdaten_value_in_Celius();
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, gemessen_Tmp, "°C"));




                // Output off, all calibrator pin links open and relays 2 and 4 false before the
                // results are evaluated; a single false result fails the step, but all indices
                // have been recorded by then.
                gerate.dev_kalibrator.setOutputDisable();
                set_speise_ohm(false, false, false, false);
                prf_allg.set_relais_2_4(false);

                for (int i = 0; i < erg.Count; i++)
                    if (!erg[i])
                        return false;

                return true;
            }
            catch (Exception e)
            {
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }//End: pruefung_4_0_0_Temperaturmessung()

        /// <summary>
        /// Sets the two supplies that pruefung_6_0_0 and pruefung_7_0_0 wire in series: up to 28 V
        /// goes to supply 1 and the rest to supply 2.
        /// </summary>
        void set_spannung_dual(double spannung)
        {
            double netzteil_1 = 0;
            double netzteil_2 = 0;

            // Example: 30 V gives 28 V and 2 V. 10 V gives 10 V and 0.1 V, so the series chain
            // then carries 10.1 V. Exactly 28 takes the else branch.
            if (spannung > 28)
            {
                gerate.dev_netzteil.setSpannung(28, 1);
                gerate.dev_netzteil.setSpannung(spannung - 28, 2);
                netzteil_1 = 28;
                netzteil_2 = spannung - 28;
            }
            else
            {
                gerate.dev_netzteil.setSpannung(spannung, 1);
                gerate.dev_netzteil.setSpannung(0.1, 2);
                netzteil_1 = spannung;
                netzteil_2 = 0.1;
            }

            Hauptfenster.add_debug_log("set_spannung_dual: Setze Spannung 1 :" + netzteil_1 + " Setze Spannung 2 :" + netzteil_2);
        }
        /// <summary>
        /// True when bit pos is set: pos 5 tests 0x20 and pos 4 tests 0x10, so 0x30 has both.
        /// </summary>
        bool IsBitSet(byte b, int pos)
        {
            return (b & (1 << pos)) != 0;
        }



        /// <summary>
        /// Supply voltage monitoring at indices 16 to 20. The device is fed from supplies 1 and 2
        /// in series while the master stays on supply 1; the total is stepped through parameters 62
        /// to 65, and bits 5 and 4 of byte 3 of index 0x45 are checked at each level.
        /// </summary>
        bool pruefung_6_0_0_Spannungsüberwachung(bool einzelschritt)
        {
            int pruefindex = 16;
            ListViewItem item = new ListViewItem();

            double strom = prf_allg.get_paramter(57);
            double spannung = prf_allg.get_paramter(58);//24.0;

            Hauptfenster.add_debug_log("pruefung_6_0_0_Spannungsüberwachung: Setze Spannung:" + spannung + " und Strom:" + strom);


            //fremde Netzeil ebenfalls abschalten
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            // Supply 2 starts at 0 V with the same current limit, and both outputs are switched
            // off before the matrix is reset.
            gerate.dev_netzteil.setSpannung(0.0, 2);
            gerate.dev_netzteil.setStrom(strom, 2);

            //Netzteile ausschalten
            gerate.dev_netzteil.PowerOff(1);
            gerate.dev_netzteil.PowerOff(2);

            gerate.dev_matrix.reset();
            Hauptfenster.add_debug_log("Schalte Matrix");

            string indentity = "";
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                indentity = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();

            }



            set_power_master_ground(1, true);
            // Rows 1 and 2 tie master ground to supply 1 minus and master plus to supply 1 plus.
            set_ext_power_master(1, 2, true);//Netzteil weiterschalten, damit spannung überschritten wird
            Hauptfenster.add_debug_log("Schalte zweites Netzteil in Reihe dazu, Versorgung Master weiterhin nur über Netzteil 1");
            Hauptfenster.add_debug_log("Verbinde Netzteil 1 (+),125 mit Netzteil 2 (-),128 über Schine: " + 2);

            // Row 2 now also carries supply 2 minus, stacking supply 2 on top of supply 1; row 3
            // then takes supply 2 plus to device input pin 1.
            gerate.dev_matrix.Set_Corsspoint(2, "U1_HI", true);
            gerate.dev_matrix.Set_Corsspoint(2, "U2_LO", true);

            Hauptfenster.add_debug_log("Verbinde Netzteil 2 (+),127 mit Prüfling (+),190 über Schine: " + 3);

            gerate.dev_matrix.Set_Corsspoint(3, "U2_HI", true);
            gerate.dev_matrix.Set_Corsspoint(3, "MO_IN_P1", true);

            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 1 ein");
            gerate.dev_netzteil.PowerOn(2);
            Hauptfenster.add_debug_log("Warten auf IO-Link Ready");

            prf_allg.wait_IO_Link_ready(3000);
            System.Threading.Thread.Sleep(500); 


            prf_allg.reset_device(false, false, true, 2, 4);
            prf_allg.wait_IO_Link_ready(3000);

           
            try
            {
                List<bool> erg = new List<bool>();

                //schalte relais nun 
                prf_allg.set_relais_2_4(false);
                set_speise_ohm(true, true, false, false);
                gerate.dev_kalibrator.setOhmAusgang(prf_allg.get_paramter(61));
                gerate.dev_kalibrator.setOutputEnable();
                System.Threading.Thread.Sleep(250);

                // out replaces the two-byte array with the master's data; ToInt32 and voltage[3]
                // need at least four bytes, and fewer throw into the catch.
                byte[] voltage = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x45, 0x0, out voltage);
                string hex = BitConverter.ToString(voltage, 0);
                Hauptfenster.add_debug_log("Lese Daten von 0x45:  " + BitConverter.ToString(voltage, 0));
                int iValue = BitConverter.ToInt32(voltage, 0);




                // Baseline at nominal voltage, index 16: with bits 5 and 4 both clear, 0 is
                // recorded.
                bool device_voltage_enable = IsBitSet(voltage[3], 5);

                bool low_voltage = IsBitSet(voltage[3], 4);

                if ((!device_voltage_enable) && (!low_voltage))
                    erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(0), ""));
                else
                    erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(voltage[3].ToString("X2")), ""));
                pruefindex++;


                //sollte Fehler oder kein Fehler signalisieren
                spannung = prf_allg.get_paramter(62);// 24.0;
                Hauptfenster.add_debug_log("Setze Spannung auf :  " + spannung);

                // Parameter 62 level, index 17: with bit 5 set, 20 is recorded, the same number
                // that the hex text of a byte with only bit 5 set (0x20) yields.
                set_spannung_dual(spannung);

                Hauptfenster.add_debug_log("Warten " + prf_allg.get_toleranz(pruefindex).Item4);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);

                byte[] voltage_1 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x45, 0x0, out voltage_1);
                Hauptfenster.add_debug_log("Lese Daten von 0x45:  " + BitConverter.ToString(voltage_1, 0));

                int iValue1 = BitConverter.ToInt32(voltage_1, 0);

                bool device_voltage_enable1 = IsBitSet(voltage_1[3], 5);

                if (device_voltage_enable1)
                    erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(20), ""));
                else
                    erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(voltage_1[3].ToString("X2")), ""));
                pruefindex++;



                //sollte kein Fehler wegen VoltageLow signalisieren
                spannung = prf_allg.get_paramter(63);// 10.0;
                Hauptfenster.add_debug_log("Setze Spannung auf :  " + spannung);
                // Parameter 63 level, index 18: expected with both bits clear, recorded as 0.
                set_spannung_dual(spannung);
                Hauptfenster.add_debug_log("Warten " + prf_allg.get_toleranz(pruefindex).Item4);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);

                byte[] voltage_2 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x45, 0x0, out voltage_2);
                Hauptfenster.add_debug_log("Lese Daten von 0x45:  " + BitConverter.ToString(voltage_2, 0));
                int iValue2 = BitConverter.ToInt32(voltage_2, 0);
                bool device_voltage_enable2 = IsBitSet(voltage_2[3], 5);

                bool low_voltage_2 = IsBitSet(voltage_2[3], 4);

                if ((!device_voltage_enable2) && (!low_voltage_2))
                    erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(0), ""));
                else
                    erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(voltage_2[3].ToString("X2")), ""));
                pruefindex++;

                //sollte Fehler signalisieren VoltageLow
                spannung = prf_allg.get_paramter(64);// 8.5;
                Hauptfenster.add_debug_log("Setze Spannung auf :  " + spannung);
                // Parameter 64 level, index 19: bit 4 set records 10, matching the hex text of
                // 0x10; bit 5 is not tested at this level.
                set_spannung_dual(spannung);

                Hauptfenster.add_debug_log("Warten " + prf_allg.get_toleranz(pruefindex).Item4);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);

                byte[] voltage_3 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x45, 0x0, out voltage_3);
                Hauptfenster.add_debug_log("Lese Daten von 0x45:  " + BitConverter.ToString(voltage_3, 0));
                int iValue3 = BitConverter.ToInt32(voltage_3, 0);

                bool low_voltage_3 = IsBitSet(voltage_3[3], 4);

                if (low_voltage_3)
                    erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(10), ""));
                else
                    erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(voltage_3[3].ToString("X2")), ""));
                pruefindex++;

                //sollte fehler von device_voltage_enable auhc wieder aufhören und low_voltage ebenfalls
                spannung = prf_allg.get_paramter(65);//24.0;
                Hauptfenster.add_debug_log("Setze Spannung auf :  " + spannung);
                // Parameter 65 level, index 20: both bits must be clear again, recorded as 0.
                set_spannung_dual(spannung);
                Hauptfenster.add_debug_log("Warten " + prf_allg.get_toleranz(pruefindex).Item4);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);

                byte[] voltage_4 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x45, 0x0, out voltage_4);
                Hauptfenster.add_debug_log("Lese Daten von 0x45:  " + BitConverter.ToString(voltage_4, 0));
                int iValue4 = BitConverter.ToInt32(voltage_4, 0);

                bool device_voltage_enable4 = IsBitSet(voltage_4[3], 5);
                bool low_voltage_4 = IsBitSet(voltage_4[3], 4);

                if ((!device_voltage_enable4) && (!low_voltage_4))
                    erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(0), ""));
                else
                    erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(voltage_4[3].ToString("X2")), ""));

                // Clean-up: calibrator off, pin links open and relays false, then
                // set_ext_power_master opens the four crosspoints it closed on rows 1 and 2.
                gerate.dev_kalibrator.setOutputDisable();
                set_speise_ohm(false, false, false, false);
                prf_allg.set_relais_2_4(false);
                set_ext_power_master(1, 2, false);

                // pruefung_reset and a 2 s wait run before the result list is evaluated.
                prf_allg.pruefung_reset();
                prf_allg.warten(2000, "Reset_Device nach Spannungstest");


                for (int i = 0; i < erg.Count; i++)
                    if (!erg[i])
                        return false;

                return true;
            }
            catch (Exception e)
            {
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }//End: pruefung_6_0_0_Spannungsüberwachung()



        /// <summary>
        /// Bootloader LED test at indices 21 to 23. The device is powered through input pins 1 and
        /// 2 from the stacked supplies and one LED state is checked; pin 1 is then dropped for 300
        /// ms at a higher voltage and a second LED state is checked.
        /// </summary>
        bool pruefung_7_0_0_Bootloader(bool einzelschritt)
        {

            int pruefindex = 21;

            // Passes at once when LED checks are disabled, as in the LED step.
            if (Hauptfenster.TSM_IgnorLED.Checked)
            {
                return true;
            }




            ListViewItem item = new ListViewItem();

            double strom = prf_allg.get_paramter(57);
            double spannung = prf_allg.get_paramter(58);//24.0;

            Hauptfenster.add_debug_log("pruefung_7_0_0_Bootloader: Setze Spannung:" + spannung + " und Strom:" + strom);

            gerate.dev_netzteil.setStrom(strom, 1);
            // Supply 2 gets a current limit of 0.001, and both outputs are switched off before the
            // matrix reset.
            gerate.dev_netzteil.setStrom(0.001, 2);

            gerate.dev_netzteil.PowerOff(1);
            gerate.dev_netzteil.PowerOff(2);

            gerate.dev_matrix.reset();
            Hauptfenster.add_debug_log("Schalte Matrix");
            // Relays 2 and 4 are set true and then false again inside the try, followed by the
            // calibrator resistance on pins 1 and 3.
            prf_allg.set_relais_2_4(true);
            try
            {
                //schalte relais nun 
                prf_allg.set_relais_2_4(false);
                set_speise_ohm(true, true, false, false);
                gerate.dev_kalibrator.setOhmAusgang(prf_allg.get_paramter(61));
                gerate.dev_kalibrator.setOutputEnable();
                System.Threading.Thread.Sleep(250);
                List<bool> erg = new List<bool>();




                bool verbinden = true;
                Hauptfenster.add_debug_log("Verbinde=" + verbinden + " Netzteil(-),126 mit IOMaster(-),187 über Schine: " + 1.ToString());

                // Row 1 is the common ground, row 2 joins supply 1 plus to supply 2 minus, and row
                // 3 takes supply 2 plus to device input pin 2. The voltages from parameter 66 are
                // set before the supplies are switched on.
                gerate.dev_matrix.Set_Corsspoint(1, "U1_LO", verbinden);
                gerate.dev_matrix.Set_Corsspoint(1, "Master_LO", verbinden);


                
                Hauptfenster.add_debug_log("Verbinde=" + verbinden + " Netzteil 1 (+),125 mit Netzteil 2 (-),128 über Schine: " + 2.ToString());

                gerate.dev_matrix.Set_Corsspoint(2, "U1_HI", verbinden);
                gerate.dev_matrix.Set_Corsspoint(2, "U2_LO", verbinden);
                Hauptfenster.add_debug_log("Verbinde=" + verbinden + " Netzteil 2 (+),127 mit Pruefling(InPin2),191 über Schine: " + 3.ToString());

                gerate.dev_matrix.Set_Corsspoint(3, "U2_HI", verbinden);
                gerate.dev_matrix.Set_Corsspoint(3, "MO_IN_P2", verbinden);
                spannung = prf_allg.get_paramter(66);
                set_spannung_dual(spannung);

                prf_allg.warten(100);

                gerate.dev_netzteil.PowerOn(1);
                gerate.dev_netzteil.PowerOn(2);

                Hauptfenster.add_debug_log("Verbinde=" + verbinden + " Netzteil(+),125 mit Pruefling(InPin1),190 über Schine: " + 2.ToString());

                // Row 2 also gets device input pin 1, so pin 1 sits at supply 1 plus while pin 2
                // sits at the sum of both supplies.
                gerate.dev_matrix.Set_Corsspoint(2, "U1_HI", verbinden);

                gerate.dev_matrix.Set_Corsspoint(2, "MO_IN_P1", verbinden);

                try
                {
                    Hauptfenster.add_debug_log("LED Socket Close");
                    gerate.dev_led_eye.eyeVision_disconnect();


                    Hauptfenster.add_debug_log("LED Warte");

                    System.Threading.Thread.Sleep(500);
                    Hauptfenster.add_debug_log("LED Reconnect");
                    bool solltrueSein = gerate.dev_led_eye.eyeVision_connect();
                    System.Threading.Thread.Sleep(500);
                    if (!solltrueSein)
                    {
                        MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_connect() Antwort: " + solltrueSein, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }


                }
                catch (Exception e)
                {
                    Hauptfenster.add_debug_log("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message);
                    prf_allg.pruefung_reset();


                    MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message + "\n" + "\n" + "Eyevision absturz", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }







                bool Led_bootloader_Gruen2_hft = false;
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);

                System.Threading.Thread.Sleep(100);
                Hauptfenster.add_debug_log("LED Auswertung Bootloader Gruen LED2");

                // Only the HFT job files are used in this step, whatever FT and HFT are set to.
                if (!gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + "Led_bootloader_Gruen2_hft.xml"))
                {
                    MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_bootloader_Gruen2_hft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Same verdict rule as in the LED step: erg_all false records false, otherwise its
                // true value; the flag is also added to erg.
                if (!gerate.dev_led_eye.erg_all)
                {
                    for (int i = 0; i < gerate.dev_led_eye.led_count; i++)
                    {
                    }
                    prf_allg.add_pruefergebnis(pruefindex, Led_bootloader_Gruen2_hft, "");
                }
                else
                {
                    Led_bootloader_Gruen2_hft = gerate.dev_led_eye.erg_all;
                    prf_allg.add_pruefergebnis(pruefindex, Led_bootloader_Gruen2_hft, "");
                }

                erg.Add(Led_bootloader_Gruen2_hft);

                //---Spannung wieder hoch stellen ! Netzteil 1 auf 24V für  Led_bootloader_Gruen1.xml
                spannung = prf_allg.get_paramter(67);// 24.0;
                // Parameter 67 sets the new stack voltage, with 100 ms to settle before pin 1 is
                // interrupted.
                set_spannung_dual(spannung);
                

                prf_allg.warten(100, " - bis Spannung stabil ist");

                
                // einmal Kontakt simulieren
                Hauptfenster.add_debug_log("Prüfling abschalten");
                Boolean wertset = false;
                Hauptfenster.add_debug_log("Verbinde=" + wertset + " Netzteil(+),125 mit Pruefling(InPin1),190 über Schine: " + 2.ToString());
                // Pin 1 is disconnected from row 2 for 300 ms and then connected again; the LED
                // state after this interruption is checked at index 22.
                gerate.dev_matrix.Set_Corsspoint(2, "U1_HI", wertset);
                gerate.dev_matrix.Set_Corsspoint(2, "MO_IN_P1", wertset);

                prf_allg.warten(300, " - Prüfling L+ abschalten und einschalten");

                Hauptfenster.add_debug_log("Prüfling einschalten");
                //Kurz unterbrochene Stromversorung Testmodul wieder herstellen
                wertset = true;
                Hauptfenster.add_debug_log("Verbinde=" + wertset + " Netzteil(+),125 mit Pruefling(InPin1),190 über Schine: " + 2.ToString());
                gerate.dev_matrix.Set_Corsspoint(2, "U1_HI", wertset);
                gerate.dev_matrix.Set_Corsspoint(2, "MO_IN_P1", wertset);
                pruefindex++;

                bool Led_bootloader_Gruen1_hft = false;
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);



                //LED Bootloader_Gruen1
                System.Threading.Thread.Sleep(100);
                Hauptfenster.add_debug_log("LED Auswertung Bootloader Gruen LED1");


                if (!gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + "Led_bootloader_Gruen1_hft.xml"))
                {
                    MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_bootloader_Gruen1_hft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                
                if (!gerate.dev_led_eye.erg_all)
                {
                    for (int i = 0; i < gerate.dev_led_eye.led_count; i++)
                    {
                    }
                    prf_allg.add_pruefergebnis(pruefindex, Led_bootloader_Gruen1_hft, "");
                }
                else
                {
                    Led_bootloader_Gruen1_hft = gerate.dev_led_eye.erg_all;
                    prf_allg.add_pruefergebnis(pruefindex, Led_bootloader_Gruen1_hft, "");
                }

                erg.Add(Led_bootloader_Gruen1_hft);
                pruefindex++;
                // Index 23 records true after the IO-Link ready wait, whatever that wait reports.
                Hauptfenster.add_debug_log("Warten auf IO-Link Ready");
                prf_allg.wait_IO_Link_ready(3000);
                prf_allg.add_pruefergebnis(pruefindex, (true), "");
                erg.Add((true));


                //Kalibrator ausgang disable
                gerate.dev_kalibrator.setOutputDisable();
                //Relais 2 und 4 setzen
                set_speise_ohm(false, false, false, false);
                prf_allg.set_relais_2_4(false);

                prf_allg.pruefung_reset();

                for (int i = 0; i < erg.Count; i++)
                    if (!erg[i])
                        return false;

                return true;
            }

            catch (Exception e)
            {
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }


        }//End: pruefung_7_0_0_Bootloader()


        /// <summary>
        /// Measures one calibration point: sets the calibrator resistance, makes sure 0x48 and then
        /// mode register 0x44 hold the wanted first byte, waits, and returns the main ADC raw value
        /// through messergebnis.
        /// </summary>
        List<bool> lese_temperatur_raw_idx93(ref int pruefnr, byte[] idx_44, byte[] idx_48, double ohm_ausgabe, ref int messergebnis)
        {
            List<bool> erg = new List<bool>();

            Hauptfenster.add_debug_log("Stelle Kalibrator auf Wert: " + ohm_ausgabe);
            gerate.dev_kalibrator.setOhmAusgang(ohm_ausgabe);
            // The calibrator setting itself is recorded as passed at the current pruefnr.
            erg.Add(prf_allg.add_pruefergebnis(pruefnr, true, ""));

            gerate.dev_kalibrator.setOutputEnable();
            // Waits Item4 of the current index's tolerance with the output enabled before the
            // registers are checked.
            prf_allg.warten(prf_allg.get_toleranz(pruefnr).Item4);

            //test idx_48
            Hauptfenster.add_debug_log("lese_temperatur() - Prüfe idx_48");
            byte[] data48 = new byte[2];
            gerate.dev_IOlink.ReadDeviceData(0x48, 0x0, out data48);
            // Only the first byte is compared. A mismatch writes 0x48, waits, reads it back and
            // records the value read at the next index; a register that already matches uses no
            // index.
            if (data48[0] != idx_48[0])
            {
                pruefnr = pruefnr + 1;
                Hauptfenster.add_debug_log("lese_temperatur() - Update register idx_48");
                prf_allg.write_io_link(0x48, 0x0, idx_48);
                prf_allg.warten(prf_allg.get_toleranz(pruefnr).Item4, " Warten nach Schreibvorgang.");
                gerate.dev_IOlink.ReadDeviceData(0x48, 0x0, out data48);
                erg.Add(prf_allg.add_pruefergebnis(pruefnr, Convert.ToDouble(data48[0].ToString()), ""));
            }

            //test idx_44
            Hauptfenster.add_debug_log("lese_temperatur() - Prüfe idx_44");
            byte[] data = new byte[2];
            gerate.dev_IOlink.ReadDeviceData(0x44, 0x0, out data);
            // Mode register 0x44 is changed through prf_allg.switch_mode with a delay and the
            // argument 3, and the returned number is recorded at the next index.
            if (data[0] != idx_44[0])
            {
                pruefnr = pruefnr + 1;
                Hauptfenster.add_debug_log("lese_temperatur() - Update register idx_44");
                double gemessen = prf_allg.switch_mode(idx_44, prf_allg.get_toleranz(pruefnr).Item4, 3);
                erg.Add(prf_allg.add_pruefergebnis(pruefnr, gemessen, ""));
            }

            //warten auf Messergebnis, Rohwert lesen
            pruefnr = pruefnr + 1;
            // Index trace: entering with pruefnr 26 and both registers matching, the calibrator is
            // recorded at 26 and the raw reading at 27, and the caller sees 27; with both
            // registers rewritten it ends at 29.
            prf_allg.warten(prf_allg.get_toleranz(pruefnr).Item4, " bis Messung startet.");
            messergebnis = read_main_adc_raw_value();
            erg.Add(prf_allg.add_pruefergebnis(pruefnr, true, ""));

            return erg;
        }



        #region pruefung_8_0_0_Kalibrierung
        /// <summary>
        /// Range calibration at indices 24 to 64: clears the stored calibration, unlocks and
        /// measures two calibrator points per 0x44 mode (23, 22, 21, 20, 19) in 4-wire mode. It
        /// fits gain and offset per mode, adds an offset-only value from the aux ADC, writes the
        /// six pairs to 0x67 and 0x64 and saves them with 0xA5 to 0x61.
        /// </summary>
        bool pruefung_8_0_0_Kalibrierung(bool einzelschritt)
        {
            int pruefindex = 24;
            ListViewItem item = new ListViewItem();

            double strom = prf_allg.get_paramter(57);
            double spannung = prf_allg.get_paramter(58);//24.0;

            Hauptfenster.add_debug_log("pruefung_8_0_0_Kalibrierung: Setze Spannung:" + spannung + " und Strom:" + strom);
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);

            Hauptfenster.add_debug_log("Schalte Matrix");
            string indentity = "";
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                indentity = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();

            }


            set_power_master_ground(1, true);
            set_power_master_pruefling(2, -1, true); //Netzteil an IO-Link Master

            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Warten auf IO-Link Ready");

            prf_allg.wait_IO_Link_ready(3000);
            System.Threading.Thread.Sleep(500);

            
            try
            {
                byte[] gain_idx67 = new byte[12];
                byte[] offset_idx64 = new byte[12];

                UInt16 Gain_link = 0;
                short offset_ohm = 0;
                int messwert1_raw = 0;
                int messwert2_raw = 0;
              
            
                
                
                bool messung_korrekt = false;
                List<bool> ergebnisse_pruefung = new List<bool>();
                // abgleich_reset_rtd with 5000 and 5, a reset and a ready wait come before the
                // first record at index 24.
                prf_allg.abgleich_reset_rtd(5000, 5);
                prf_allg.reset_device(false, false, true, 2, 4);
                prf_allg.wait_IO_Link_ready(3000);

                ergebnisse_pruefung.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                pruefindex++;

                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4);                
                // Both the wait and the unlock timeout come from tolerance entry 25. Index 25
                // records istEntriegelt, so a device that stays locked fails the step while the
                // measurements still run.
                bool Ergebnis_factory = prf_allg.factorymode_open(prf_allg.get_toleranz(pruefindex).Item4);
                
                ergebnisse_pruefung.Add(prf_allg.add_pruefergebnis(pruefindex, prf_allg.istEntriegelt(), ""));
                prf_allg.wait_IO_Link_ready(3000);
        
                pruefindex++;
                // All four pins connected for 4-wire measurement; lese_temperatur_raw_idx93 sets
                // 0x48 to 2 where needed.
                set_speise_ohm(true, true, true, true);

                /////---------------index 0--------
                ergebnisse_pruefung.AddRange(lese_temperatur_raw_idx93(ref pruefindex, new byte[] { 23 }, new byte[] { 0x2 }, prf_allg.get_paramter(68), ref messwert1_raw));

                pruefindex++;
                ////---------------index 1--------
                ergebnisse_pruefung.AddRange(lese_temperatur_raw_idx93(ref pruefindex, new byte[] { 23 }, new byte[] { 0x2 }, prf_allg.get_paramter(69), ref messwert2_raw));
                pruefindex++;

                // Mode 23: nominal points 200 and 3800 at ADC gain 1; the two raw values just read
                // are fitted into Gain_link and offset_ohm.
                messung_korrekt = berechnung_Ohm(200, 3800, messwert1_raw, messwert2_raw, 1, ref Gain_link, ref offset_ohm);
                Hauptfenster.add_debug_log("Ergbnis: Faktor GAINadj: " + Gain_link + " und OFFSETadj: " + offset_ohm);
                ergebnisse_pruefung.Add(prf_allg.add_pruefergebnis(pruefindex, messung_korrekt, ""));

                // GetBytes gives the machine's little-endian order; after Reverse the high byte
                // comes first, so 0x8000 becomes 80-00 and an offset of 250 becomes 00-FA.
                byte[] data16A = BitConverter.GetBytes(Gain_link);
                Array.Reverse(data16A);

                byte[] data16B = BitConverter.GetBytes(offset_ohm);
                Array.Reverse(data16B);

                Hauptfenster.add_debug_log("Ergbnis: Faktor GAINadj: " + BitConverter.ToString(data16A) + " und OFFSETadj: " + BitConverter.ToString(data16B));

                // Slot layout of the 12-byte arrays: value k in the order of modes 23, 22, 21, 20,
                // 19 and then the aux value goes to bytes 2k and 2k+1, so mode 23 uses bytes 0-1
                // and the aux value bytes 10-11.
                gain_idx67[0] = data16A[0];
                gain_idx67[1] = data16A[1];

                offset_idx64[0] = data16B[0];
                offset_idx64[1] = data16B[1];

                Hauptfenster.add_debug_log("Ergbnis: Zwischenspeicher GAIN_0x66: " + BitConverter.ToString(gain_idx67));
                Hauptfenster.add_debug_log("Ergbnis: Zwischenspeicher Offset_0x63: " + BitConverter.ToString(offset_idx64));

                pruefindex++;


                ////---------------index 2---------
                set_speise_ohm(true, true, true, true);

                // set_speise_ohm above disabled the calibrator; the enable inside
                // lese_temperatur_raw_idx93 turns it on again.
                ergebnisse_pruefung.AddRange(lese_temperatur_raw_idx93(ref pruefindex, new byte[] { 22 }, new byte[] { 0x2 }, prf_allg.get_paramter(70), ref messwert1_raw));
                pruefindex++;

                ////---------------index 3--------
                ergebnisse_pruefung.AddRange(lese_temperatur_raw_idx93(ref pruefindex, new byte[] { 22 }, new byte[] { 0x2 }, prf_allg.get_paramter(71), ref messwert2_raw));
                pruefindex++;

                // Mode 22: nominal 100 and 1900 at ADC gain 2. berechnung_Ohm changes the ref
                // values only when it accepts the gain; otherwise the variables keep their earlier
                // contents.
                messung_korrekt = berechnung_Ohm(100, 1900, messwert1_raw, messwert2_raw, 2, ref Gain_link, ref offset_ohm);
                Hauptfenster.add_debug_log("Ergbnis: Faktor GAINadj: " + Gain_link + " und OFFSETadj: " + offset_ohm);
                ergebnisse_pruefung.Add(prf_allg.add_pruefergebnis(pruefindex, messung_korrekt, ""));



                byte[] data16C = BitConverter.GetBytes(Gain_link);
                Array.Reverse(data16C);

                byte[] data16D = BitConverter.GetBytes(offset_ohm);
                Array.Reverse(data16D);

                Hauptfenster.add_debug_log("Ergbnis: Faktor GAINadj: " + BitConverter.ToString(data16C) + " und OFFSETadj: " + BitConverter.ToString(data16D));

                //overwrite_arrays 
                gain_idx67[2] = data16C[0];
                gain_idx67[3] = data16C[1];

                offset_idx64[2] = data16D[0];
                offset_idx64[3] = data16D[1];

                Hauptfenster.add_debug_log("Ergbnis: Zwischenspeicher GAIN_0x66: " + BitConverter.ToString(gain_idx67));
                Hauptfenster.add_debug_log("Ergbnis: Zwischenspeicher Offset_0x63: " + BitConverter.ToString(offset_idx64));



                pruefindex++;

                ////---------------index 4--------
                set_speise_ohm(true, true, true, true);
                ergebnisse_pruefung.AddRange(lese_temperatur_raw_idx93(ref pruefindex, new byte[] { 21 }, new byte[] { 0x2 }, prf_allg.get_paramter(72), ref messwert1_raw));
                pruefindex++;

                ////---------------index 5--------
                ergebnisse_pruefung.AddRange(lese_temperatur_raw_idx93(ref pruefindex, new byte[] { 21 }, new byte[] { 0x2 }, prf_allg.get_paramter(73), ref messwert2_raw));
                pruefindex++;


                // Mode 21: nominal 40 and 760 at ADC gain 4.
                messung_korrekt = berechnung_Ohm(40, 760, messwert1_raw, messwert2_raw, 4, ref Gain_link, ref offset_ohm);
                Hauptfenster.add_debug_log("Ergbnis: Faktor GAINadj: " + Gain_link + " und OFFSETadj: " + offset_ohm);
                ergebnisse_pruefung.Add(prf_allg.add_pruefergebnis(pruefindex, messung_korrekt, ""));



                byte[] data16E = BitConverter.GetBytes(Gain_link);
                Array.Reverse(data16E);

                byte[] data16F = BitConverter.GetBytes(offset_ohm);
                Array.Reverse(data16F);

                Hauptfenster.add_debug_log("Ergbnis: Faktor GAINadj: " + BitConverter.ToString(data16E) + " und OFFSETadj: " + BitConverter.ToString(data16F));

                //overwrite_arrays 
                gain_idx67[4] = data16E[0];
                gain_idx67[5] = data16E[1];

                offset_idx64[4] = data16F[0];
                offset_idx64[5] = data16F[1];

                Hauptfenster.add_debug_log("Ergbnis: Zwischenspeicher GAIN_0x66: " + BitConverter.ToString(gain_idx67));
                Hauptfenster.add_debug_log("Ergbnis: Zwischenspeicher Offset_0x63: " + BitConverter.ToString(offset_idx64));



                pruefindex++;

                ////---------------index 6--------
                set_speise_ohm(true, true, true, true);
                ergebnisse_pruefung.AddRange(lese_temperatur_raw_idx93(ref pruefindex, new byte[] { 20 }, new byte[] { 0x2 }, prf_allg.get_paramter(74), ref messwert1_raw));
                pruefindex++;

                ////---------------index 7--------
                ergebnisse_pruefung.AddRange(lese_temperatur_raw_idx93(ref pruefindex, new byte[] { 20 }, new byte[] { 0x2 }, prf_allg.get_paramter(75), ref messwert2_raw));
                pruefindex++;


                // Mode 20: nominal 20 and 380 at ADC gain 8.
                messung_korrekt = berechnung_Ohm(20, 380, messwert1_raw, messwert2_raw, 8, ref Gain_link, ref offset_ohm);
                Hauptfenster.add_debug_log("Ergbnis: Faktor GAINadj: " + Gain_link + " und OFFSETadj: " + offset_ohm);
                ergebnisse_pruefung.Add(prf_allg.add_pruefergebnis(pruefindex, messung_korrekt, ""));

              


                byte[] data16G = BitConverter.GetBytes(Gain_link);
                Array.Reverse(data16G);

                byte[] data16H = BitConverter.GetBytes(offset_ohm);
                Array.Reverse(data16H);

                Hauptfenster.add_debug_log("Ergbnis: Faktor GAINadj: " + BitConverter.ToString(data16G) + " und OFFSETadj: " + BitConverter.ToString(data16H));

                //overwrite_arrays 
                gain_idx67[6] = data16G[0];
                gain_idx67[7] = data16G[1];

                offset_idx64[6] = data16H[0];
                offset_idx64[7] = data16H[1];

                Hauptfenster.add_debug_log("Ergbnis: Zwischenspeicher GAIN_0x66: " + BitConverter.ToString(gain_idx67));
                Hauptfenster.add_debug_log("Ergbnis: Zwischenspeicher Offset_0x63: " + BitConverter.ToString(offset_idx64));

                pruefindex++;

                ////---------------index 8--------
                set_speise_ohm(true, true, true, true);
                ergebnisse_pruefung.AddRange(lese_temperatur_raw_idx93(ref pruefindex, new byte[] { 19 }, new byte[] { 0x2 }, prf_allg.get_paramter(76), ref messwert1_raw));
                pruefindex++;

                ////---------------index 9--------
                ergebnisse_pruefung.AddRange(lese_temperatur_raw_idx93(ref pruefindex, new byte[] { 19 }, new byte[] { 0x2 }, prf_allg.get_paramter(77), ref messwert2_raw));
                pruefindex++;


                // Mode 19: nominal 55 and 145 at ADC gain 16.
                messung_korrekt = berechnung_Ohm(55, 145, messwert1_raw, messwert2_raw, 16, ref Gain_link, ref offset_ohm);
                Hauptfenster.add_debug_log("Ergbnis: Faktor GAINadj: " + Gain_link + " und OFFSETadj: " + offset_ohm);
                ergebnisse_pruefung.Add(prf_allg.add_pruefergebnis(pruefindex, messung_korrekt, ""));



            
                byte[] data16I = BitConverter.GetBytes(Gain_link);
                Array.Reverse(data16I);

                byte[] data16J = BitConverter.GetBytes(offset_ohm);
                Array.Reverse(data16J);

                Hauptfenster.add_debug_log("Ergbnis: Faktor GAINadj: " + BitConverter.ToString(data16I) + " und OFFSETadj: " + BitConverter.ToString(data16J));

                //overwrite_arrays 
                gain_idx67[8] = data16I[0];
                gain_idx67[9] = data16I[1];

                offset_idx64[8] = data16J[0];
                offset_idx64[9] = data16J[1];

                Hauptfenster.add_debug_log("Ergbnis: Zwischenspeicher GAIN_0x66: " + BitConverter.ToString(gain_idx67));
                Hauptfenster.add_debug_log("Ergbnis: Zwischenspeicher Offset_0x63: " + BitConverter.ToString(offset_idx64));

                pruefindex++;

                ////---------------index 10--------

                Hauptfenster.add_debug_log("Stelle Kalibrator auf Wert: " + prf_allg.get_paramter(78));
                // Last point: calibrator at parameter 78, relays 1 and 2 true, mode 20 and 0x48 =
                // 1, then the averaged aux ADC reading gives an offset-only adjustment.
                gerate.dev_kalibrator.setOhmAusgang(prf_allg.get_paramter(78));
                ergebnisse_pruefung.Add(prf_allg.add_pruefergebnis(pruefindex, (true), ""));


                gerate.dev_kalibrator.setOutputEnable();
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4);
                //relais 1 und 2 setzen
                prf_allg.set_relais_1_2(true);

                pruefindex++;

                Hauptfenster.add_debug_log("Update register idx_44");
                double gemessen = prf_allg.switch_mode(new byte[] { 20 }, prf_allg.get_toleranz(pruefindex).Item4, 3);
                ergebnisse_pruefung.Add(prf_allg.add_pruefergebnis(pruefindex, gemessen, ""));
                pruefindex++;

                Hauptfenster.add_debug_log("Update register idx_48");
                prf_allg.write_io_link(0x48, 0x0, new byte[] {  0x1 });
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, "Warten nach Schreiben");
                byte[] daten_48 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x48, 0x0, out daten_48);
                ergebnisse_pruefung.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(daten_48[0].ToString()), ""));
                pruefindex++;

               
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, " bis Messung startet.");
                // Reading count and spacing come from parameters 91 and 92; Convert.ToInt32 rounds
                // them to whole numbers.
                messwert1_raw = read_aux_adc_raw_value_MW(Convert.ToInt32(prf_allg.get_paramter(91)), Convert.ToInt32(prf_allg.get_paramter(92)));
                pruefindex++;

                // The aux value gets the neutral gain 0x8000 and an offset from its single
                // reading; its record is passed without any check.
                berechnung_Ohm_single(messwert1_raw, ref Gain_link, ref offset_ohm);
                Hauptfenster.add_debug_log("Ergbnis: Faktor GAINadj: " + Gain_link + " und OFFSETadj: " + offset_ohm);
                ergebnisse_pruefung.Add(prf_allg.add_pruefergebnis(pruefindex, (true), ""));



                byte[] data16K = BitConverter.GetBytes(Gain_link);
                Array.Reverse(data16K);

                byte[] data16L = BitConverter.GetBytes(offset_ohm);
                Array.Reverse(data16L);

                Hauptfenster.add_debug_log("Ergbnis: Faktor GAINadj: " + BitConverter.ToString(data16K) + " und OFFSETadj: " + BitConverter.ToString(data16L));

                //overwrite_arrays 
                gain_idx67[10] = data16K[0];
                gain_idx67[11] = data16K[1];

                offset_idx64[10] = data16L[0];
                offset_idx64[11] = data16L[1];

                Hauptfenster.add_debug_log("Ergbnis: Zwischenspeicher GAIN_0x66: " + BitConverter.ToString(gain_idx67));
                Hauptfenster.add_debug_log("Ergbnis: Zwischenspeicher Offset_0x63: " + BitConverter.ToString(offset_idx64));

                // The stored 0x64 and 0x67 contents are logged before writing, after writing and
                // after saving, so they can be compared in the debug log.
                byte[] get_original_0x64 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x64, 0x0, out get_original_0x64);
                Hauptfenster.add_debug_log("Abgleich RDT() Vor reset - ReadDeviceData(0x64, 0x0, \t" + BitConverter.ToString(get_original_0x64));

                gerate.dev_IOlink.ReadDeviceData(0x67, 0x0, out get_original_0x64);
                Hauptfenster.add_debug_log("Abgleich RDT()Vor reset -  ReadDeviceData(0x67, 0x0, \t" + BitConverter.ToString(get_original_0x64));

                //speichern 

                pruefindex = 62;
                // pruefindex is set to 62 directly, so the write and save results always land on
                // 62, 63 and 64, however many register updates moved the counter earlier.
                Hauptfenster.add_debug_log("Speichern der Offset-Werte in 0x64");

                bool Ergebnis = prf_allg.write_io_link(0x64, 0x0, offset_idx64);
                ergebnisse_pruefung.Add(prf_allg.add_pruefergebnis(pruefindex, Ergebnis, ""));
                pruefindex++;
               
                Hauptfenster.add_debug_log("Speichern der Gain-Werte in 0x67");
              
                Ergebnis = prf_allg.write_io_link(0x67, 0x0, gain_idx67);
                ergebnisse_pruefung.Add(prf_allg.add_pruefergebnis(pruefindex, Ergebnis, ""));

                gerate.dev_IOlink.ReadDeviceData(0x64, 0x0, out get_original_0x64);
                Hauptfenster.add_debug_log("Abgleich RDT() Vor reset, nach schreiben - ReadDeviceData(0x64, 0x0, \t" + BitConverter.ToString(get_original_0x64));
                gerate.dev_IOlink.ReadDeviceData(0x67, 0x0, out get_original_0x64);
                Hauptfenster.add_debug_log("Abgleich RDT()Vor reset, nach schreiben -  ReadDeviceData(0x67, 0x0, \t" + BitConverter.ToString(get_original_0x64));

                pruefindex++;


                Hauptfenster.add_debug_log("Im Eeprom sichern");
                byte[] dataSave = new byte[1] { 0xA5 };
                // 0xA5 to 0x61 saves the written values; the wait that follows uses tolerance
                // entry 64.
                Ergebnis = prf_allg.write_io_link(0x61, 0x0, dataSave);
                ergebnisse_pruefung.Add(prf_allg.add_pruefergebnis(pruefindex, Ergebnis, ""));
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, " bis Speicherung durchgeführt ist.");
                
                gerate.dev_IOlink.ReadDeviceData(0x64, 0x0, out get_original_0x64);
                Hauptfenster.add_debug_log("Abgleich RDT() Nach Speichern - ReadDeviceData(0x64, 0x0, \t" + BitConverter.ToString(get_original_0x64));
                gerate.dev_IOlink.ReadDeviceData(0x67, 0x0, out get_original_0x64);
                Hauptfenster.add_debug_log("Abgleich RDT() Nach Speichern -  ReadDeviceData(0x67, 0x0, \t" + BitConverter.ToString(get_original_0x64));
                
                

                 // pruefung_reset runs before the results are checked, so it also runs when a
                 // record failed.
                 prf_allg.pruefung_reset();


                //ok if nothing fails
                for (int i = 0; i < ergebnisse_pruefung.Count; i++)
                    if (!ergebnisse_pruefung[i])
                        return false;
                return true;
            }
            catch (Exception e)
            {
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }//End: pruefung_8_0_0_Kalibrierung()


        /// <summary>
        /// Two-point fit from raw ADC counts: both counts are converted, gain is the span of the
        /// nominal points over the span of the converted values, optionally divided by parameter
        /// 99, and offset is the first nominal point minus the scaled first value. The gain must
        /// lie strictly between 0.99 and 1.01, or false is returned with the ref values untouched.
        /// </summary>
        bool berechnung_Ohm(int Messpunkt1, int Messpunkt2, int raw_value1, int raw_value2, int adc_gain, ref ushort GAINadj, ref short OFFSETadj)
        {
            // The division by adc_gain is done in double, so no fraction of the raw counts is lost:
            // with adc_gain 8 and raw -1003 the quotient is 125.375.
            double tatsächlicher_wert1 = -raw_value1 / (double)adc_gain * 0.0004792213439941406;
            double tatsächlicher_wert2 = -raw_value2 / (double)adc_gain * 0.0004792213439941406;
            Hauptfenster.add_debug_log("berechnung: Messpunkt1: " + Messpunkt1 + " Messwert1: " + tatsächlicher_wert1 + " Messpunkt2: " + Messpunkt2 + " Messwert2: " + tatsächlicher_wert2);

            // Example: nominal 200 and 3800 converted as 199.0 and 3780.0 give gain 3600 / 3581 ≈
            // 1.0053 and offset 200 - 199.0 × 1.0053 ≈ -0.056. Equal converted values give an
            // infinite gain, which the range check rejects.
            double FAKTOR_GAIN = (Messpunkt2 - Messpunkt1) / (tatsächlicher_wert2 - tatsächlicher_wert1);
            // Parameter 99 scales the gain only when it is non-zero; 0 leaves the gain as
            // measured.
            if (prf_allg.get_paramter(99) != 0)
                FAKTOR_GAIN = FAKTOR_GAIN / prf_allg.get_paramter(99);

            // The offset is computed after any parameter-99 division, so it matches the gain that
            // is stored.
            double FAKTOR_OFFSET = (Messpunkt1 - (tatsächlicher_wert1 * FAKTOR_GAIN));

            //GAINadj ist nur zwischen 0,99 und 1,01 darstellbar
            if (((FAKTOR_GAIN) >= (1.01)) || ((FAKTOR_GAIN) <= (0.99)))
            {
                return false;
            }

            Hauptfenster.add_debug_log("berechnung: GAIN: " + FAKTOR_GAIN + " OFFSET: " + FAKTOR_OFFSET);
            // Gain encoding (gain - 0.99) × 100 × 32768: 1.0 becomes 32768 (0x8000) and 1.005
            // becomes 49152. Convert.ToUInt16 rounds to the nearest integer.
            GAINadj = Convert.ToUInt16(((FAKTOR_GAIN - 0.99) * 100) * 32768);
            // Offset in steps of 0.001: -0.056 becomes -56. Values beyond the Int16 range, about
            // ±32.767, make Convert.ToInt16 throw, which ends pruefung_8_0_0 through its catch.
            OFFSETadj = Convert.ToInt16(FAKTOR_OFFSET * 1000); //1-Bit = 0,001 Ohm
            Hauptfenster.add_debug_log("berechnung: GAINadj: " + GAINadj + " OFFSETadj: " + OFFSETadj);

            return true;
        }
        /// <summary>
        /// Offset-only variant for a single reading at ADC gain 1: the gain stays neutral and the
        /// offset is the negated converted value.
        /// </summary>
        void berechnung_Ohm_single(int raw_value1, ref ushort GAINadj, ref short OFFSETadj)
        {
            // Dividing by 1 leaves the count unchanged, so raw -1000 gives 0.479, an offset of
            // -0.479 and a stored -479.
            double tatsächlicher_wert1 = -raw_value1 / 1 * 0.0004792213439941406;
            double FAKTOR_OFFSET = (0 - tatsächlicher_wert1);

            // 0x8000 is what berechnung_Ohm produces for a gain of exactly 1.0.
            GAINadj = 0x8000; //neutraler Wert
            OFFSETadj = Convert.ToInt16(FAKTOR_OFFSET * 1000);


        }

        /// <summary>
        /// Uses the default conversion factor 0.1 for the process value.
        /// </summary>
        List<bool> lese_temperatur(ref int pruefnr, byte[] idx_44, byte[] idx_48, double soll_value, double ohm_ausgabe)
        {
            return lese_temperatur(ref pruefnr, idx_44, idx_48, soll_value, ohm_ausgabe, 0.1);

        }

        /// <summary>
        /// Checks one point: sets the calibrator, makes sure 0x44 and then 0x48 hold the wanted
        /// first byte, reads the process value in degrees and, unless soll_value is -9999, records
        /// soll minus measured. pruefnr ends on the last index used.
        /// </summary>
        List<bool> lese_temperatur(ref int pruefnr, byte[] idx_44, byte[] idx_48,  double soll_value, double ohm_ausgabe, double umrechnungsfaktor)
        {
            double gemessen_Tmp = 0;
            List<bool> erg = new List<bool>();

            Hauptfenster.add_debug_log("Stelle Kalibrator auf Wert: " + ohm_ausgabe);
            gerate.dev_kalibrator.setOhmAusgang(ohm_ausgabe);
            erg.Add(prf_allg.add_pruefergebnis(pruefnr, true, ""));

            gerate.dev_kalibrator.setOutputEnable();
            prf_allg.warten(prf_allg.get_toleranz(pruefnr).Item4);

            //////---test idx_44--schritt1-------------
            Hauptfenster.add_debug_log("lese_temperatur() - Prüfe idx_44");
            byte[] data = new byte[2];
            gerate.dev_IOlink.ReadDeviceData(0x44, 0x0, out data);
            // The mode comes first here, the reverse of lese_temperatur_raw_idx93, and the 0x48
            // readback follows the write without a wait.
            if (data[0] != idx_44[0])
            {
                pruefnr = pruefnr + 1;
                Hauptfenster.add_debug_log("lese_temperatur() - Update register idx_44");
                double gemessen = prf_allg.switch_mode(idx_44, prf_allg.get_toleranz(pruefnr).Item4, 3);
                erg.Add(prf_allg.add_pruefergebnis(pruefnr, gemessen, ""));
            }

            /////------test idx_48 -schritt 2------------------------
            Hauptfenster.add_debug_log("lese_temperatur() - Prüfe idx_48");
            byte[] data48 = new byte[2];
            gerate.dev_IOlink.ReadDeviceData(0x48, 0x0, out data48);
            if (data48[0] != idx_48[0])
            {
                pruefnr = pruefnr + 1;
                Hauptfenster.add_debug_log("lese_temperatur() - Update register idx_48");
                prf_allg.write_io_link(0x48, 0x0, idx_48);
                gerate.dev_IOlink.ReadDeviceData(0x48, 0x0, out data48);
                erg.Add(prf_allg.add_pruefergebnis(pruefnr, Convert.ToDouble(data48[0].ToString()), ""));
            }

            //////----warten auf korrektes Messergebnis--schritt3--------------------------------
            pruefnr = pruefnr + 1;
            // Index trace: starting at 66 with both registers matching, the calibrator is recorded
            // at 66, the temperature at 67 and the deviation at 68; the caller's increment starts
            // the next point at 69.
            prf_allg.warten(prf_allg.get_toleranz(pruefnr).Item4, " bis Messung startet.");
            gemessen_Tmp = read_prozessdaten_value_in_Celius(umrechnungsfaktor);
            erg.Add(prf_allg.add_pruefergebnis(pruefnr, gemessen_Tmp, "°C"));

            //schritt4 met abweichung in grad
            if (soll_value != -9999)
            {
                pruefnr = pruefnr + 1;
                // Deviation is soll minus measured: soll 840 and a reading of 839.5 give 0.5 °C,
                // judged by this index's tolerance.
                double abweichung = soll_value - gemessen_Tmp;
                Hauptfenster.add_debug_log("lese_temperatur() - Abweichung in Grad: " + abweichung);
                erg.Add(prf_allg.add_pruefergebnis(pruefnr, abweichung, "°C"));
            }

            return erg;
        }


        /// <summary>
        /// Calibration check from index 65. After a reset it measures each 0x44 mode at two
        /// calibrator settings (parameters 79 to 88) in 4-wire mode against fixed expected
        /// temperatures, then mode 20 in 3-wire mode with pin 4 open (parameters 89 and 90), and
        /// finally records 0x48 after another reset.
        /// </summary>
        bool pruefung_9_0_0_Check_Kalibrierung(bool einzelschritt)
        {
            int pruefindex = 65;
            ListViewItem item = new ListViewItem();
            double strom = prf_allg.get_paramter(57);
            double spannung = prf_allg.get_paramter(58);//24.0;
            Hauptfenster.add_debug_log("pruefung_8_0_0_Kalibrierung: Setze Spannung:" + spannung + " und Strom:" + strom);
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            Hauptfenster.add_debug_log("Schalte Matrix");
            string indentity = "";
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                indentity = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }

            set_power_master_ground(1, true);
            set_power_master_pruefling(2, -1, true);

            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Warten auf IO-Link Ready");
            prf_allg.wait_IO_Link_ready(3000);
            System.Threading.Thread.Sleep(500);

            try
            {
                List<bool> erg = new List<bool>();

                prf_allg.reset_device(false, false, true, 2, 4);
                prf_allg.wait_IO_Link_ready(3000);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, (true), ""));

                // 4-wire wiring for the first ten points; lese_temperatur enforces 0x48 = 2 where
                // needed.
                set_speise_ohm(true, true, true, true);
                pruefindex++;

                ////---------------index 0--------
                erg.AddRange(lese_temperatur(ref pruefindex, new byte[] { 23 }, new byte[] { 0x2 }, -190.0, prf_allg.get_paramter(79)));
                pruefindex++;

                ////---------------index 1--------
                erg.AddRange(lese_temperatur(ref pruefindex, new byte[] { 23 }, new byte[] { 0x2 }, 840.0, prf_allg.get_paramter(80)));
                pruefindex++;

                ////---------------index 2--------
                erg.AddRange(lese_temperatur(ref pruefindex, new byte[] { 22 }, new byte[] { 0x2 }, -190.0, prf_allg.get_paramter(81)));
                pruefindex++;

                ////---------------index 3--------
                erg.AddRange(lese_temperatur(ref pruefindex, new byte[] { 22 }, new byte[] { 0x2 }, 840.0, prf_allg.get_paramter(82)));
                pruefindex++;

                ////---------------index 4--------
                erg.AddRange(lese_temperatur(ref pruefindex, new byte[] { 21 }, new byte[] { 0x2 }, -190.0, prf_allg.get_paramter(83)));
                pruefindex++;

                ////---------------index 5--------
                erg.AddRange(lese_temperatur(ref pruefindex, new byte[] { 21 }, new byte[] { 0x2 }, 840.0, prf_allg.get_paramter(84)));
                pruefindex++;

                ////---------------index 6--------
                erg.AddRange(lese_temperatur(ref pruefindex, new byte[] { 20 }, new byte[] { 0x2 }, -190.0, prf_allg.get_paramter(85)));
                pruefindex++;

                ////---------------index 7--------
                erg.AddRange(lese_temperatur(ref pruefindex, new byte[] { 20 }, new byte[] { 0x2 }, 840.0, prf_allg.get_paramter(86)));
                pruefindex++;

                ////---------------index 8--------
                erg.AddRange(lese_temperatur(ref pruefindex, new byte[] { 19 }, new byte[] { 0x2 }, -110.0, prf_allg.get_paramter(87), 0.01));
                // Mode 19 uses the factor 0.01, so a raw 12000 reads as 120.0 °C against the
                // expected 120.0.
                pruefindex++;

                ////---------------index 9--------
                erg.AddRange(lese_temperatur(ref pruefindex, new byte[] { 19 }, new byte[] { 0x2 }, 120.0, prf_allg.get_paramter(88), 0.01));


                //--------------------here pin 4 open--------------------

                Hauptfenster.add_debug_log("3-LeiterMessunge, Öffne Pin 4");
                // Opening pin 4 leaves pins 1, 3 and 2 connected, and the next two points ask for
                // 0x48 = 1.
                set_speise_ohm(true, true, true, false);
                pruefindex++;

                ////---------------index 10--------
                erg.AddRange(lese_temperatur(ref pruefindex, new byte[] { 20 }, new byte[] { 0x1 }, -190.0, prf_allg.get_paramter(89)));
                pruefindex++;

                ////---------------index 11--------
                erg.AddRange(lese_temperatur(ref pruefindex, new byte[] { 20 }, new byte[] { 0x1 }, 840.0, prf_allg.get_paramter(90)));

                // All pin links opened; this also leaves the calibrator output disabled.
                set_speise_ohm(false, false, false, false);
                pruefindex++;

                // After the reset, index 0x48 is read and its first byte is recorded as a number
                // at the last index.
                prf_allg.reset_device(false, false, true, 2, 4);
                prf_allg.wait_IO_Link_ready(3000);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, (true), ""));
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, " Warten bis bereit.");
                pruefindex++;

                byte[] daten = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x48, 0x0, out daten);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(daten[0].ToString()), ""));

                prf_allg.pruefung_reset();

                for (int i = 0; i < erg.Count; i++)
                    if (!erg[i])
                        return false;

                return true;
            }
            catch (Exception e)
            {
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }//End: pruefung_9_0_0_Check_Kalibrierung()
        #endregion
        #endregion
    }
}
