/*
 * Runs the steps of a module test station and reports each group of steps as a row in the main
 * window. Each public pruefgruppe_ method shows a yellow row, checks the station with
 * Hauptfenster.aktu_geraete_status, runs one or more private test steps and then shows the row
 * again with its final status. A test step sets channel 1 (and sometimes 2) of dev_netzteil and
 * closes named crosspoints on numbered buses of dev_matrix. Some steps also feed a resistance or
 * voltage from dev_kalibrator, and most talk to the module through dev_IOlink reads and writes.
 * Each reading is recorded under a numbered index with prf_allg.add_pruefergebnis, whose bool
 * result becomes the verdict. Matrix and supply state carries over from step to step, so with
 * einzelschritt false a step builds on the routing the previous step left closed.
 */
using static Pruefsystem.Editoren.artikel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Pruefsystem
{
    /// <summary>
    /// Everything here runs on the calling thread and blocks with Thread.Sleep or prf_allg.warten,
    /// so one group can take from a few seconds to minutes. Most private steps catch their own
    /// exceptions. They call prf_allg.pruefung_reset, show a MessageBox and return false, so
    /// callers see a failed step rather than an exception. Hauptfenster.ignore_error turns many of
    /// these false results into true.
    /// </summary>
    class Pruefablauf_th
    {
        /// <summary>
        /// Main window. It receives every add_debug_log line and holds the run flags read here (FT,
        /// HFT, ignore_error, use_relais_for_ohm, TSM_IgnorLED, config_dir). get_modul_diag also
        /// writes the modul_infos_ text fields on it.
        /// </summary>
        private frm_pruefsystem Hauptfenster;
        /// <summary>
        /// Shared test helper. It gives numbered parameters through get_paramter and tolerance
        /// tuples through get_toleranz, and it records results by index. It also drives the relays,
        /// factory mode, device resets and the visible waits. In this class the Item4 of a
        /// tolerance tuple is only ever used as a wait time in milliseconds.
        /// </summary>
        pruefungen_allg prf_allg;
        /// <summary>
        /// Station devices used directly: supply channels 1 and 2, the crosspoint matrix addressed
        /// by bus number and signal name, the IO-Link master, the calibrator source and the LED
        /// camera.
        /// </summary>
        private str_geraete_schrank gerate;
        /// <summary>
        /// Selected article. Only modul_type is used: set_modultype writes it, and
        /// schreibe_moduldaten and get_modul_diag branch on it.
        /// </summary>
        str_artikel artikel_geweahlt;

        /// <summary>
        /// Construction already touches the hardware, because pruef_init runs last: supply reset,
        /// matrix reset, and an IO-Link reconnect with a one-second pause. Its bool result is
        /// dropped. A failed init therefore shows only as a log line and a message box, and the
        /// object is still created.
        /// </summary>
        public Pruefablauf_th(frm_pruefsystem Hauptfenster, pruefungen_allg prf_allg, str_geraete_schrank gerate, str_artikel artikel_geweahlt)
        {
            this.prf_allg = prf_allg;
            this.gerate = gerate;
            this.Hauptfenster = Hauptfenster;
            this.artikel_geweahlt = artikel_geweahlt;
            Hauptfenster.add_debug_log("Pruefablauf_std_in_out INIT");
            pruef_init();
        }

        /// <summary>
        /// Call this before schreibe_moduldaten or get_modul_diag, because both read modul_type
        /// from artikel_geweahlt. The same value goes to prf_allg so that its data writes use the
        /// same type as the checks here.
        /// </summary>
        public void set_modultype(int modultyp)
        {
            Hauptfenster.add_debug_log("Stelle Modultype um: " + modultyp.ToString());
            artikel_geweahlt.modul_type = modultyp;
            prf_allg.set_modultype(modultyp);
        }

        /// <summary>
        /// Supply group. The row is shown yellow with "Bearbeitung" while the steps run. It is then
        /// replaced by "abgeschlossen" on yellow-green, "Fehler" on red when a step fails, or
        /// "Gerätefehler" on red when the station check fails. All pruefgruppe_ methods below
        /// follow this same pattern and differ only in the step they call and in the row title.
        /// </summary>
        public bool pruefgruppe_Versorgung()
        {
            ListViewItem elb = new ListViewItem();
            elb.Text = "Versorgung";
            elb.SubItems.Add("Bearbeitung");
            elb.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(elb);
            // The station check gates the steps. If it returns false, no test step runs and the
            // group ends with "Gerätefehler".
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // The nominal-current step must run first. It resets the supply and the matrix and
                // closes the supply routing, and the undervoltage step then runs with
                // einzelschritt false on top of that routing. Because of the short-circuit &&, a
                // failed nominal step skips the undervoltage step entirely.
                if (pruefung_0_1_0_Stromaufnahme_norm() && pruefung_0_0_0_Stromaufnahme_unter(false))
                {
                    // The same ListViewItem is reused. It is taken out of the group list,
                    // rewritten and added again, so the list shows it in its final state.
                    prf_allg.pruefgruppe_remove(elb);
                    // SubItems.Clear also removes sub-item 0, which holds the item's own text.
                    // That is why Text is assigned again before the status sub-item is added;
                    // without it the row would show no title.
                    elb.SubItems.Clear();
                    elb.Text = "Versorgung";
                    elb.SubItems.Add("abgeschlossen");
                    elb.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(elb);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(elb);
                    elb.SubItems.Clear();
                    elb.Text = "Versorgung";
                    elb.SubItems.Add("Fehler");
                    elb.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(elb);
                    return false;
                }
            }
            else
            {
                // This is reached only when the station check fails. The row was already added
                // yellow above, so it is swapped for the red "Gerätefehler" version.
                prf_allg.pruefgruppe_remove(elb);
                elb.SubItems.Clear();
                elb.Text = "Versorgung";
                elb.SubItems.Add("Gerätefehler");
                elb.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(elb);
                return false;
            }
        }


        /// <summary>
        /// LED group with a fixed title. It opens factory mode, checks the LEDs and closes factory
        /// mode again, in that order.
        /// </summary>
        public bool pruefgruppe_LED()
        {
            ListViewItem elb = new ListViewItem();
            elb.Text = "LED";
            elb.SubItems.Add("Bearbeitung");
            elb.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(elb);

            if (Hauptfenster.aktu_geraete_status(true))
            {
                // The short-circuit && means a failed factory open skips both the LED check and
                // the close step. A failed LED check skips the close step. Only if all three pass
                // does the row turn yellow-green.
                if (pruefung_5_0_0_Factory_open(false) && pruefung_5_1_x_Leds(false) && pruefung_5_2_0_Factory_close(false))
                {
                    prf_allg.pruefgruppe_remove(elb);
                    elb.SubItems.Clear();
                    elb.Text = "LED";
                    elb.SubItems.Add("abgeschlossen");
                    elb.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(elb);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(elb);
                    elb.SubItems.Clear();
                    elb.Text = "LED";
                    elb.SubItems.Add("Fehler");
                    elb.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(elb);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(elb);
                elb.SubItems.Clear();
                elb.Text = "LED";
                elb.SubItems.Add("Gerätefehler");
                elb.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(elb);
                return false;
            }
        }

        /// <summary>
        /// Module data group. The caller chooses the row title, and einzelschritt is passed through
        /// to schreibe_moduldaten, which writes the data, stores it and resets the module.
        /// </summary>
        public bool pruefgruppe_Preagung(string title, bool einzelschritt)
        {
            ListViewItem elb = new ListViewItem();
            elb.Text = title;
            elb.SubItems.Add("Bearbeitung");
            elb.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(elb);

            if (Hauptfenster.aktu_geraete_status(true))
            {
                // The group passes when schreibe_moduldaten returns true. With ignore_error set,
                // that method returns true on most of its failure paths too.
                if (schreibe_moduldaten(einzelschritt))
                {
                    prf_allg.pruefgruppe_remove(elb);
                    elb.SubItems.Clear();
                    elb.Text = title;
                    elb.SubItems.Add("abgeschlossen");
                    elb.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(elb);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(elb);
                    elb.SubItems.Clear();
                    elb.Text = title;
                    elb.SubItems.Add("Fehler");
                    elb.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(elb);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(elb);
                elb.SubItems.Clear();
                elb.Text = title;
                elb.SubItems.Add("Gerätefehler");
                elb.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(elb);
                return false;
            }
        }

        /// <summary>
        /// Temperature group. The caller chooses the title, and einzelschritt is passed through.
        /// The single step checks three readings: an internal measurement, one with a resistance
        /// source, and one with a voltage source.
        /// </summary>
        public bool pruefgruppe_Temperatur(string title, bool einzelschritt)
        {
            ListViewItem elb = new ListViewItem();
            elb.Text = title;
            elb.SubItems.Add("Bearbeitung");
            elb.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(elb);

            if (Hauptfenster.aktu_geraete_status(true))
            {
                // This is true only if all three temperature readings in the step passed their
                // recorded checks.
                if (pruefung_4_0_0_Temperaturmessung(einzelschritt))
                {
                    prf_allg.pruefgruppe_remove(elb);
                    elb.SubItems.Clear();
                    elb.Text = title;
                    elb.SubItems.Add("abgeschlossen");
                    elb.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(elb);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(elb);
                    elb.SubItems.Clear();
                    elb.Text = title;
                    elb.SubItems.Add("Fehler");
                    elb.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(elb);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(elb);
                elb.SubItems.Clear();
                elb.Text = title;
                elb.SubItems.Add("Gerätefehler");
                elb.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(elb);
                return false;
            }
        }

        /// <summary>
        /// Supply monitoring group. The caller chooses the title. The step raises the module supply
        /// through several levels and checks two status bits the module reports at each level.
        /// </summary>
        public bool pruefgruppe_Spannungsüberwachung(string title, bool einzelschritt)
        {
            ListViewItem elb = new ListViewItem();
            elb.Text = title;
            elb.SubItems.Add("Bearbeitung");
            elb.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(elb);

            if (Hauptfenster.aktu_geraete_status(true))
            {
                if (pruefung_6_0_0_Spannungsüberwachung(einzelschritt))
                {
                    prf_allg.pruefgruppe_remove(elb);
                    elb.SubItems.Clear();
                    elb.Text = title;
                    elb.SubItems.Add("abgeschlossen");
                    elb.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(elb);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(elb);
                    elb.SubItems.Clear();
                    elb.Text = title;
                    elb.SubItems.Add("Fehler");
                    elb.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(elb);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(elb);
                elb.SubItems.Clear();
                elb.Text = title;
                elb.SubItems.Add("Gerätefehler");
                elb.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(elb);
                return false;
            }
        }

        /// <summary>
        /// Bootloader group. The caller chooses the title. The step is skipped as passed when the
        /// LED-ignore menu option is checked, because it relies on the LED camera.
        /// </summary>
        public bool pruefgruppe_Bootloader(string title, bool einzelschritt)
        {
            ListViewItem elb = new ListViewItem();
            elb.Text = title;
            elb.SubItems.Add("Bearbeitung");
            elb.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(elb);

            if (Hauptfenster.aktu_geraete_status(true))
            {
                if (pruefung_7_0_0_Bootloader(einzelschritt))
                {
                    prf_allg.pruefgruppe_remove(elb);
                    elb.SubItems.Clear();
                    elb.Text = title;
                    elb.SubItems.Add("abgeschlossen");
                    elb.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(elb);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(elb);
                    elb.SubItems.Clear();
                    elb.Text = title;
                    elb.SubItems.Add("Fehler");
                    elb.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(elb);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(elb);
                elb.SubItems.Clear();
                elb.Text = title;
                elb.SubItems.Add("Gerätefehler");
                elb.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(elb);
                return false;
            }
        }

        /// <summary>
        /// Calibration group. The caller chooses the title. The step measures raw ADC values at two
        /// reference points per range, computes gain and offset words, writes them to the module
        /// and stores them.
        /// </summary>
        public bool pruefgruppe_Kalibrierung(string title, bool einzelschritt)
        {
            ListViewItem elb = new ListViewItem();
            elb.Text = title;
            elb.SubItems.Add("Bearbeitung");
            elb.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(elb);

            if (Hauptfenster.aktu_geraete_status(true))
            {
                // A true result needs every recorded index from 21 to 44 to pass, including the
                // three writes to the module.
                if (pruefung_8_0_0_Kalibrierung(einzelschritt))
                {
                    prf_allg.pruefgruppe_remove(elb);
                    elb.SubItems.Clear();
                    elb.Text = title;
                    elb.SubItems.Add("abgeschlossen");
                    elb.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(elb);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(elb);
                    elb.SubItems.Clear();
                    elb.Text = title;
                    elb.SubItems.Add("Fehler");
                    elb.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(elb);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(elb);
                elb.SubItems.Clear();
                elb.Text = title;
                elb.SubItems.Add("Gerätefehler");
                elb.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(elb);
                return false;
            }
        }

        /// <summary>
        /// Calibration check group. The caller chooses the title. The step applies known
        /// resistances and voltages after calibration and records both the temperature readings and
        /// their differences from fixed reference values.
        /// </summary>
        public bool pruefgruppe_Check_Kalibrierung(string title, bool einzelschritt)
        {
            ListViewItem elb = new ListViewItem();
            elb.Text = title;
            elb.SubItems.Add("Bearbeitung");
            elb.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(elb);

            if (Hauptfenster.aktu_geraete_status(true))
            {
                if (pruefung_9_0_0_Check_Kalibrierung(einzelschritt))
                {
                    prf_allg.pruefgruppe_remove(elb);
                    elb.SubItems.Clear();
                    elb.Text = title;
                    elb.SubItems.Add("abgeschlossen");
                    elb.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(elb);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(elb);
                    elb.SubItems.Clear();
                    elb.Text = title;
                    elb.SubItems.Add("Fehler");
                    elb.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(elb);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(elb);
                elb.SubItems.Clear();
                elb.Text = title;
                elb.SubItems.Add("Gerätefehler");
                elb.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(elb);
                return false;
            }
        }

        /// <summary>
        /// Data write without opening factory mode. The result comes from
        /// prf_allg.write_moduldata_SpecificTag, or from ignore_error when that call throws.
        /// </summary>
        public bool pruefgruppe_data_ohne_factory_mode(bool einzelschritt)
        {
            ListViewItem elb = new ListViewItem();
            elb.Text = "Daten ohne Factorymode";
            elb.SubItems.Add("Bearbeitung");
            elb.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(elb);

            if (Hauptfenster.aktu_geraete_status(true))
            {
                if (schreibe_moduldaten_ohne_Factory(einzelschritt))
                {
                    prf_allg.pruefgruppe_remove(elb);
                    elb.SubItems.Clear();
                    elb.Text = "Daten ohne Factorymode";
                    elb.SubItems.Add("abgeschlossen");
                    elb.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(elb);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(elb);
                    elb.SubItems.Clear();
                    elb.Text = "Daten ohne Factorymode";
                    elb.SubItems.Add("Fehler");
                    elb.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(elb);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(elb);
                elb.SubItems.Clear();
                elb.Text = "Daten ohne Factorymode";
                elb.SubItems.Add("Gerätefehler");
                elb.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(elb);
                return false;
            }
        }

        /// <summary>
        /// Module identification group. It takes no einzelschritt argument because get_modul_diag
        /// always resets the matrix itself before it reads anything.
        /// </summary>
        public bool pruefgruppe_modul_diag()
        {
            ListViewItem elb = new ListViewItem();
            elb.Text = "Modul Diagnose";
            elb.SubItems.Add("Bearbeitung");
            elb.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(elb);

            if (Hauptfenster.aktu_geraete_status(true))
            {
                if (get_modul_diag())
                {
                    prf_allg.pruefgruppe_remove(elb);
                    elb.SubItems.Clear();
                    elb.Text = "Modul Diagnose";
                    elb.SubItems.Add("abgeschlossen");
                    elb.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(elb);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(elb);
                    elb.SubItems.Clear();
                    elb.Text = "Modul Diagnose";
                    elb.SubItems.Add("Fehler");
                    elb.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(elb);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(elb);
                elb.SubItems.Clear();
                elb.Text = "Modul Diagnose";
                elb.SubItems.Add("Gerätefehler");
                elb.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(elb);
                return false;
            }
        }

        /// <summary>
        /// Factory-settings group. It does no supply or matrix setup of its own, so
        /// prf_allg.werkseinstellungen acts on whatever state the previous step left. The group
        /// status is simply that call's result.
        /// </summary>
        public bool pruefgruppe_modul_reset()
        {
            ListViewItem elb = new ListViewItem();
            elb.Text = "Modul Werkseinstellungen";
            elb.SubItems.Add("Bearbeitung");
            elb.BackColor = Color.Yellow;
            prf_allg.pruefgruppe_add(elb);

            if (Hauptfenster.aktu_geraete_status(true))
            {
                if (prf_allg.werkseinstellungen())
                {
                    prf_allg.pruefgruppe_remove(elb);
                    elb.SubItems.Clear();
                    elb.Text = "Modul Werkseinstellungen";
                    elb.SubItems.Add("abgeschlossen");
                    elb.BackColor = Color.YellowGreen;
                    prf_allg.pruefgruppe_add(elb);
                    return true;
                }
                else
                {
                    prf_allg.pruefgruppe_remove(elb);
                    elb.SubItems.Clear();
                    elb.Text = "Modul Werkseinstellungen";
                    elb.SubItems.Add("Fehler");
                    elb.BackColor = Color.Red;
                    prf_allg.pruefgruppe_add(elb);
                    return false;
                }
            }
            else
            {
                prf_allg.pruefgruppe_remove(elb);
                elb.SubItems.Clear();
                elb.Text = "Modul Werkseinstellungen";
                elb.SubItems.Add("Gerätefehler");
                elb.BackColor = Color.Red;
                prf_allg.pruefgruppe_add(elb);
                return false;
            }
        }




        //**************  UNTERPROGRAMME *****

        public bool pruef_init()
        {
            // Brings the station to a known state. It resets the supply, then the matrix, then
            // reconnects the IO-Link master. Only a failure of the supply or matrix reset makes
            // the method return false.
            try
            {
                Hauptfenster.add_debug_log("Pruefsystem pruef_init");
                Hauptfenster.add_debug_log("pruef_init: Netzteile Reset");
                // The supply is reset before the matrix, so no output is live while the
                // crosspoints are reset.
                gerate.dev_netzteil.reset();
                Hauptfenster.add_debug_log("pruef_init: matrix Reset");
                gerate.dev_matrix.reset();
                Hauptfenster.add_debug_log("pruef_init: IOLink Master Reset");
                // Errors from the IO-Link disconnect or connect are swallowed. Init still logs OK
                // and returns true when the master is absent or refuses the reconnect.
                try
                {
                    gerate.dev_IOlink.Disconnect();
                    // The master gets one second after Disconnect before Connect is called again.
                    System.Threading.Thread.Sleep(1000);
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
                // The order on failure is: prf_allg reset, then the log entry, then a blocking
                // message box, and finally the false result.
                prf_allg.pruefung_reset();
                Hauptfenster.add_debug_log("Fehler in Funktion: pruef_init Meldung: \n" + e.Message);
                MessageBox.Show("Fehler in Funktion: pruef_init Meldung: \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Closes, or opens when set is false, U1_LO and Master_LO on matrix bus 1. Per the log
        /// text, this ties the supply's negative side to the IO-Link master's negative side. Every
        /// powered step here calls it before it closes the plus side.
        /// </summary>
        private void set_power_master_ground(int y1, bool set)
        {
        
            Hauptfenster.add_debug_log("Verbinde="+set+" Netzteil(-),126 mit IOMaster(-),187 ");
            gerate.dev_matrix.Set_Corsspoint(1, "U1_LO", set);
            gerate.dev_matrix.Set_Corsspoint(1, "Master_LO", set);
        }

        /// <summary>
        /// Closes U1_HI and MO_IN_P1 on bus y1, which feeds the module's input pin 1 from supply
        /// channel 1. Callers in this class pass bus 2, keeping the plus side apart from the ground
        /// bus 1.
        /// </summary>
        private void set_power_master_pruefling_plus(int y1, bool set)
        {

            Hauptfenster.add_debug_log("Verbinde=" + set + " Netzteil(+),125 mit Pruefling(InPin1),190 ");
            gerate.dev_matrix.Set_Corsspoint(y1, "U1_HI", set);
            gerate.dev_matrix.Set_Corsspoint(y1, "MO_IN_P1", set);
        }


        /// <summary>
        /// Feeds the IO-Link master from supply channel 1 over two buses: negative sides on y_gnd
        /// and positive sides on y_vcc. The supply monitoring step uses buses 1 and 2 and later
        /// puts channel 2 in series on bus 2. Calling it with set false opens exactly the four
        /// crosspoints it closed.
        /// </summary>
        private void set_ext_power_master(int y_gnd,int y_vcc, bool set)
        {
            Hauptfenster.add_debug_log("Verbinde=" + set + " Netzteil(-),126 mit IOMaster(-),187 über Schine: "  + y_gnd);
            gerate.dev_matrix.Set_Corsspoint(y_gnd, "U1_LO", set);
            gerate.dev_matrix.Set_Corsspoint(y_gnd, "Master_LO", set);
            Hauptfenster.add_debug_log("Verbinde=" + set + " Netzteil(+),125 mit IOMaster(+),186 über Schine: "  + y_vcc);
            gerate.dev_matrix.Set_Corsspoint(y_vcc, "U1_HI", set);
            gerate.dev_matrix.Set_Corsspoint(y_vcc, "Master_HI", set);
        }

        /// <summary>
        /// Routes output pin 4 and pin 3 to the meter's voltage inputs and the R1 resistor on buses
        /// 5 and 6. Those buses are also used by set_speise_spannung and set_speise_ohm, so
        /// everything closed on them at the same time is joined.
        /// </summary>
        private void set_messe_spannung(bool set)
        {  
            Hauptfenster.add_debug_log("Verbinde="+ set + "  Multimert(V+),122 auf  Pruefling(OutPin4),24" );
            gerate.dev_matrix.Set_Corsspoint(5, "MO_Out_P4", set);
            gerate.dev_matrix.Set_Corsspoint(5, "DMM_U_HI", set);
            gerate.dev_matrix.Set_Corsspoint(5, "Sys_R1_HI", set);
            Hauptfenster.add_debug_log("Verbinde Multimert(V-),123 auf  Pruefling(OutPin3),23");
            gerate.dev_matrix.Set_Corsspoint(6, "MO_Out_P3", set);
            gerate.dev_matrix.Set_Corsspoint(6, "DMM_U_LO", set);
            gerate.dev_matrix.Set_Corsspoint(6, "Sys_R1_LO", set);
        }

        /// <summary>
        /// Puts the R500 resistor in series between output pin 4 and the meter's current input. Pin
        /// 4 goes to R500 high on bus 5, R500 low joins the meter's mA input on bus 6, and pin 3
        /// returns to the meter's mA low side on bus 7.
        /// </summary>
        private void set_messe_strom(bool set)
        {  
            Hauptfenster.add_debug_log("Verbinde="+ set + "  Multimert(I+),121 auf  Pruefling(OutPin4),24 und dazwischen R500,62,64");
            gerate.dev_matrix.Set_Corsspoint(5, "MO_Out_P4", set);
            gerate.dev_matrix.Set_Corsspoint(5, "Sys_R500_HI", set);
            gerate.dev_matrix.Set_Corsspoint(6, "Sys_R500_LO", set);
            gerate.dev_matrix.Set_Corsspoint(6, "DMM_MA_HI", set);
            Hauptfenster.add_debug_log("Verbinde=" + set + "  Multimert(I-),124 auf  Pruefling(OutPin3),23");
            gerate.dev_matrix.Set_Corsspoint(7, "MO_Out_P3", set);
            gerate.dev_matrix.Set_Corsspoint(7, "DMM_MA_LO", set);
        }

        /// <summary>
        /// Connects the calibrator's voltage output to output pins 2 and 4 in the chosen polarity.
        /// When set is false it only disconnects. The method always disables the calibrator output
        /// first, so every caller has to call setOutputEnable again after routing.
        /// </summary>
        private void set_speise_spannung(bool set,bool verpolt)
        {
            //kalibrator disable:
            gerate.dev_kalibrator.setOutputDisable();
            // The 100 ms pause after disabling the calibrator lets its output drop before any
            // crosspoint is switched.
            System.Threading.Thread.Sleep(100);
            // All eight crosspoints of both polarities are opened, whatever the previous state
            // was. Both polarities are therefore never closed together, and a routing left behind
            // by an earlier call is always cleared.
            gerate.dev_matrix.Set_Corsspoint(5, "CAL_U_HI", false);
            gerate.dev_matrix.Set_Corsspoint(5, "MO_Out_P4", false);
            gerate.dev_matrix.Set_Corsspoint(6, "CAL_U_LO", false);
            gerate.dev_matrix.Set_Corsspoint(6, "MO_Out_P2", false);
            gerate.dev_matrix.Set_Corsspoint(5, "CAL_U_HI", false);
            gerate.dev_matrix.Set_Corsspoint(5, "MO_Out_P2", false);
            gerate.dev_matrix.Set_Corsspoint(6, "CAL_U_LO", false);
            gerate.dev_matrix.Set_Corsspoint(6, "MO_Out_P4", false);
            // With verpolt set, calibrator high goes to pin 4 and low to pin 2. The calibration
            // steps pair this with a negated calibrator voltage, for example parameter 47 / -1000.
            if (verpolt)
            {
                Hauptfenster.add_debug_log("Verbinde=" + set + "  Martel(U+),130 auf  Pruefling (Pin4),24" );
                gerate.dev_matrix.Set_Corsspoint(5, "CAL_U_HI", set);
                gerate.dev_matrix.Set_Corsspoint(5, "MO_Out_P4", set);
                Hauptfenster.add_debug_log("Verbinde=" + set + "  Martel(U-),131 auf  Pruefling (Pin2),22" );
                gerate.dev_matrix.Set_Corsspoint(6, "CAL_U_LO", set);
                gerate.dev_matrix.Set_Corsspoint(6, "MO_Out_P2", set);
            }
            else
            {
                Hauptfenster.add_debug_log("Verbinde=" + set + "  Martel(U+),130 auf  Pruefling (Pin2),22" );
                gerate.dev_matrix.Set_Corsspoint(5, "CAL_U_HI", set);
                gerate.dev_matrix.Set_Corsspoint(5, "MO_Out_P2", set);
                Hauptfenster.add_debug_log("Verbinde=" + set + "  Martel(U-),131 auf  Pruefling (Pin4),24" );
                gerate.dev_matrix.Set_Corsspoint(6, "CAL_U_LO", set);
                gerate.dev_matrix.Set_Corsspoint(6, "MO_Out_P4", set);               
            }
        }

        /// <summary>
        /// Connects the calibrator's resistance output to output pins 1 and 3 over buses 5 and 6.
        /// When set is false it also drops all three fixed-resistor relays.
        /// </summary>
        private void set_speise_ohm(bool set)
        {
            // The relays are only dropped on the way out. With set true they are left as they are,
            // and callers switch the 100, 120 or 1300 ohm relay themselves before or after this
            // call.
            if (set==false)
            {
                prf_allg.set_relais_100Ohm(false);
                prf_allg.set_relais_120Ohm(false);
                prf_allg.set_relais_1300Ohm(false);
            }
            //kalibrator disable:
            gerate.dev_kalibrator.setOutputDisable();
            System.Threading.Thread.Sleep(100);
            Hauptfenster.add_debug_log("Verbinde=" + set + "  Martel(R+),136 auf  Pruefling (Pin1),21");
            gerate.dev_matrix.Set_Corsspoint(5, "CAL_R_HI", set);
            gerate.dev_matrix.Set_Corsspoint(5, "MO_Out_P1", set);
            Hauptfenster.add_debug_log("Verbinde=" + set + "  Martel(R-),137 auf  Pruefling (Pin3),23" );
            gerate.dev_matrix.Set_Corsspoint(6, "CAL_R_LO", set);
            gerate.dev_matrix.Set_Corsspoint(6, "MO_Out_P3", set);
        }

        /// <summary>
        /// Writes two byte arrays to indices 0x65 and 0x62 at the given sub-indices and waits for
        /// the tolerance of pruefindex. It then writes 0xa5 to 0x61, waits 2.5 s and resets the
        /// device. The old contents of both indices are read only for the log.
        /// </summary>
        private bool Io_link_speichern_abgleich(int pruefindex, byte[] daten_0x65, byte[] daten_0x62, int index_x65, int index_x62)
        {
            try
            {
                bool entriegelt = prf_allg.istEntriegelt();
                Hauptfenster.add_debug_log("Faktorymodus: " + entriegelt);
                Hauptfenster.add_debug_log("Lese Alte werte");
                byte[] data = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x65, 0, out data);
                Hauptfenster.add_debug_log("Alte werte: " + BitConverter.ToString(data));
                gerate.dev_IOlink.ReadDeviceData(0x62, 0, out data);
                Hauptfenster.add_debug_log("Alte werte: " + BitConverter.ToString(data));

                // Array.Reverse works in place, so the caller's arrays come back reversed. Passing
                // the same arrays a second time would write them in their original order.
                Array.Reverse(daten_0x65);
                gerate.dev_IOlink.WriteDeviceData(0x65, index_x65, daten_0x65);

                Array.Reverse(daten_0x62);
                gerate.dev_IOlink.WriteDeviceData(0x62, index_x62, daten_0x62);

                Hauptfenster.add_debug_log("Speichern");
                // The wait comes from the Item4 of the tolerance entry for pruefindex, in
                // milliseconds.
                Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);
                byte[] daten_0x61 = new byte[1] { 0xa5 };
                gerate.dev_IOlink.WriteDeviceData(0x61, 0, daten_0x61);
                Hauptfenster.add_debug_log("Neustarten.....");
            }
            catch
            {
                // Any IO-Link exception returns false at once, skipping the 2.5 s wait and the
                // device reset below.
                return false;
            }
            prf_allg.warten(2500, " bis Speicherung durchgeführt ist.");
            prf_allg.reset_device(true,false,false,2,-1);
            Hauptfenster.add_debug_log(".....Neustarten Fertig");
            return true;
        }

        //ANALOG methoden:
        public static int IntFromArray(byte[] value)
        {
            // Reads a big-endian signed 16-bit value from the first two bytes. Later bytes are
            // ignored, and fewer than two bytes throw IndexOutOfRangeException. Example: {0x01,
            // 0x2C} gives 256 | 44 = 300.
            int result = (sbyte)value[0];   // casting carries sign bit
            result <<= 8;
            // The low byte is ORed in unsigned, so the sign comes only from the first byte.
            // Example: {0xFF, 0x38} gives -1 << 8 = -256, and -256 | 0x38 = -200.
            result |= (value[1]);
            return result;
        }

        //scaling U value ranging +-11.74v:
        public static double get_AnalogFromS7_U_Bi(int value)//bi = bipolar
        {
            // Integer-to-double division with no rounding. Example: 27648 gives 10.0 and -13824
            // gives -5.0.
            return value / 2764.8;
        }

        //scaling U value ranging +-11.74v:
        public static double get_AnalogFromS7_U_Bi(byte[] value)
        {
            // The two bytes are decoded big-endian and signed by IntFromArray. Example: {0x6C,
            // 0x00} is 27648, which gives 10.0.
            return get_AnalogFromS7_U_Bi(IntFromArray(value));
        }

        //scaling back to S7:
        public static int get_S7FromAnalog_U_Bi(double value)
        {
            // The cast to int truncates toward zero. Example: 1.0 gives 2764.8 and returns 2764,
            // and -1.0 gives -2764.
            double ret = value * 2764.8;
            return ((int)ret);
        }

        //scaling U value ranging +-11.74v:
        public static double get_AnalogFromS7_U_Uni(int value)
        {
            // Uses a different divisor from the bipolar scale. Example: 27306 gives about 10.0001,
            // and 0 gives 0.
            return value / 2730.58333;
        }

        //scaling U value ranging +-11.74v:
        public static double get_AnalogFromS7_U_Uni(byte[] value)
        {
            // Same big-endian decoding as the other byte overloads, then the unipolar divisor.
            return get_AnalogFromS7_U_Uni(IntFromArray(value));
        }
        private static int get_S7FromAnalog_U_Uni(double value)
        {
            // The cast truncates toward zero. Example: 10.0 gives 27305.8333 and returns 27305.
            double ret = value * 2730.58333;
            return ((int)ret);
        }

        //scaling I value ranging 0 - 23.52mA:
        public static double get_AnalogFromS7_I_full(int value)
        {
            // Example: 27648 gives 20.0 and 13824 gives 10.0.
            return value / 1382.4;
        }

        //scaling I value ranging 0 - 23.52mA:
        public static double get_AnalogFromS7_I_full(byte[] value)
        {
            // The decoded value is signed, so a first byte of 0x80 or above gives a negative
            // current.
            return get_AnalogFromS7_I_full(IntFromArray(value));
        }
        private static int get_S7FromAnalog_I_full(double value)
        {
            // The cast truncates. Example: 4.0 gives 5529.6 and returns 5529.
            double ret = value * 1382.4;
            return ((int)ret);
        }

        //scaling I value ranging 0 - 24.9mA:
        public static double get_AnalogFrom_RAW_I(int value)
        {
            // Example: 25340 gives about 20.0, and 12670 gives about 10.0.
            return value / 1266.9906666;
        }

        //scaling I value ranging 0 - 24.9mA:
        public static double get_AnalogFrom_RAW_I(byte[] value)
        {
            // Big-endian signed decoding, then the raw current divisor.
            return get_AnalogFrom_RAW_I(IntFromArray(value));
        }
        private static int get_RAW_FromAnalog_I(double value)
        {
            // The cast truncates. Example: 20.0 gives about 25339.8 and returns 25339.
            double ret = value * 1266.9906666;
            return ((int)ret);
        }

        //scaling I value cranging from 4.000 - 20.576:
        public static double get_AnalogFromS7_I_hi(int value)
        {
            // Offset scale starting at 4. Example: 0 gives 4.0, 13824 gives 12.0 and 27648 gives
            // 20.0. A negative count gives a value below 4.
            return value / 1728.0 + 4;
        }

        //scaling I value cranging from 4.000 - 20.576:
        public static double get_AnalogFromS7_I_hi(byte[] value)
        {
            // Big-endian signed decoding, then the offset scale.
            return get_AnalogFromS7_I_hi(IntFromArray(value));
        }
        private static int get_S7FromAnalog_I_hi(double value)
        {
            // Inverse of the offset scale, truncated. Example: 12.0 gives 13824, and 3.0 gives
            // -1728.
            double ret = (value - 4) * 1728;
            return ((int)ret);
        }

        //scaling U value ranging -11.74 - +11.74v:
        public static double get_AnalogFrom_RAW_U(int value)
        {
            // Same divisor as the unipolar voltage scale, carried to one more digit. Example:
            // -27306 gives about -10.0.
            return value / 2730.583333;
        }

        //scaling U value ranging -11.74 - +11.74v:
        public static double get_AnalogFrom_RAW_U(byte[] value)
        {
            // Big-endian signed decoding, then the raw voltage divisor.
            return get_AnalogFrom_RAW_U(IntFromArray(value));
        }
        public static int get_RAWFromAnalog_U(double value)
        {
            // The cast truncates toward zero. Example: -5.0 gives about -13652.9 and returns
            // -13652.
            double ret = value * 2730.583333;
            return ((int)ret);
        }

        //read Prozessdaten
        private int read_prozessdaten_value()
        {
            // ProcessData is called with no output data, and only the process data the module
            // returns in data_out is used.
            byte[] data = null;
            byte[] data_out = new byte[0];
            Hauptfenster.add_debug_log("Lese Prozessdaten");
            gerate.dev_IOlink.ProcessData(data, out data_out);
            // Only the first two returned bytes are decoded, as a signed big-endian count. A reply
            // shorter than two bytes throws, and the calling step's catch block handles it.
            int wert = IntFromArray(data_out);
            return wert;
        }

        private double read_prozessdaten_value_in_Celius()
        {
            byte[] data = null;
            byte[] data_out = new byte[0];
            Hauptfenster.add_debug_log("Lese Prozessdaten");
            gerate.dev_IOlink.ProcessData(data, out data_out);
            // The count is in tenths of a degree. Example: 300 gives 30.0 °C and -200 gives -20.0
            // °C. Every temperature reading in this class goes through this method.
            int wert = IntFromArray(data_out);
            return wert * 0.1;
        }

        private int read_aux_adc_raw_value()
        {
            Hauptfenster.add_debug_log("Lese read_aux_adc_raw_value");
            // The four-byte array is replaced by the out argument, so its size here does not limit
            // the reply. ToInt32 below needs at least four bytes.
            byte[] data = new byte[4];
            gerate.dev_IOlink.ReadDeviceData(0x93, 2, out data);
            // The reversal turns the module's big-endian order into the little-endian order
            // BitConverter uses. Example: a reply 00 00 01 00 becomes 00 01 00 00 and reads as
            // 256. The log shows the bytes after reversal.
            Array.Reverse(data);
            int wert = BitConverter.ToInt32(data, 0);
            Hauptfenster.add_debug_log("read_aux_adc_raw_value: " + BitConverter.ToString(data));
            return wert;
        }

        /// <summary>
        /// Averages anzahl readings of the auxiliary ADC and waits wait_ms after each one,
        /// including the last.
        /// </summary>
        private int read_aux_adc_raw_value_MW(int anzahl,int wait_ms)
        {
            List<int> raw_werte = new List<int>();
            int raw_mittelwert = 0;

            for (int i = 0; i < anzahl; i++)
            {
                int wert = read_aux_adc_raw_value();
                raw_werte.Add(wert);
                raw_mittelwert = raw_mittelwert + wert;
                Thread.Sleep(wait_ms);
            }
            Hauptfenster.add_debug_log("Lese read_aux_adc_raw_value Mittelwert");
            // Integer division truncates toward zero. Example: 10, 11 and 11 sum to 32, and 32 / 3
            // gives 10. An anzahl of 0 throws DivideByZeroException, which ends in the calibration
            // step's catch block.
            return raw_mittelwert/ anzahl;
        }

        /// <summary>
        /// Same decoding as read_aux_adc_raw_value, but sub-index 1 of 0x93 instead of sub-index 2.
        /// </summary>
        private int read_main_adc_raw_value()
        {
            Hauptfenster.add_debug_log("Lese read_main_adc_raw_value");
            byte[] data1 = new byte[4];
            gerate.dev_IOlink.ReadDeviceData(0x93, 1, out data1);
            Array.Reverse(data1);
            int wert = BitConverter.ToInt32(data1, 0);
            Hauptfenster.add_debug_log("read_main_adc_raw_value: " + BitConverter.ToString(data1));
            return wert;
        }
        /// <summary>
        /// Measures supply current at the voltage from parameter 36, with the current limit from
        /// parameter 33. It records the mean of 20 readings under index 1. In the supply group it
        /// runs second, on the routing the nominal step left closed.
        /// </summary>
        private bool pruefung_0_0_0_Stromaufnahme_unter(bool einzelschritt)
        {
            int pruefindex = 1;

            double strom = prf_allg.get_paramter(33);
            double spannung = prf_allg.get_paramter(36);
            Hauptfenster.add_debug_log("pruefung_0_0_0_Stromaufnahme_unter: Setze Spannung:" + spannung + " und Strom:" + strom);
            // Nexgtkonfigurieren Sie die Spannungs- und Stromquelle
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);

            Hauptfenster.add_debug_log("Schalte Matrix");
            string matrix_ident = "";
            // In single-step mode, channel 1 is switched off and the matrix reset so the step
            // starts from a clean routing. In sequence mode the routing of the previous step is
            // kept and only the two supply routes below are added.
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                matrix_ident = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling_plus(2, true);


            //Schalten Sie den Kanal ein
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            // This settling time comes from the Item4 of tolerance index 1, in milliseconds.
            System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);
            try
            {
                double stromaufnahme_gemessen = 0;
                // 100 is only a start value for the minimum. Any reading below 100 A replaces it,
                // and the minimum is used only in the log.
                double stromaufnahme_kleinste = 100;

                // 20 readings, each 130 ms after the last, take at least 2.6 s in addition to the
                // time each read takes.
                for (int i = 0; i < 20; i++)
                {
                 System.Threading.Thread.Sleep(130);
                 double stromaufnahme_gemessen_einzel = gerate.dev_netzteil.getStromGemessen(1);
                     Hauptfenster.add_debug_log("pruefung_0_0_0_Stromaufnahme_unter Messwert:" + stromaufnahme_gemessen_einzel);
                stromaufnahme_gemessen = stromaufnahme_gemessen + stromaufnahme_gemessen_einzel;
                        if (stromaufnahme_gemessen_einzel< stromaufnahme_kleinste)
                    {
                        stromaufnahme_kleinste = stromaufnahme_gemessen_einzel;
                    }
                }
                Hauptfenster.add_debug_log("pruefung_0_0_0_Stromaufnahme_unter Kleinste:" + stromaufnahme_kleinste);
                Hauptfenster.add_debug_log("pruefung_0_0_0_Stromaufnahme_unter MW:" + stromaufnahme_gemessen / 20);
                // Only the mean is judged. Example: 20 readings summing to 0.9 A record 0.045 A.
                return prf_allg.add_pruefergebnis(pruefindex, stromaufnahme_gemessen / 20, "A");
            }
            catch (Exception e)
            {
                // On an exception the step resets through prf_allg and shows a blocking message
                // box, and the group turns red as "Fehler".
                Hauptfenster.add_debug_log("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message);
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }



        /// <summary>
        /// Measures supply current at the voltage from parameter 34, the voltage most steps here
        /// use, and records the mean under index 2. It always resets the supply and the matrix
        /// itself, which is why the supply group runs it first.
        /// </summary>
        private bool pruefung_0_1_0_Stromaufnahme_norm()
        {
            int pruefindex = 2;

            double strom = prf_allg.get_paramter(33);
            double spannung = prf_allg.get_paramter(34);
            Hauptfenster.add_debug_log("pruefung_0_1_0_Stromaufnahme_norm: Setze Spannung:" + spannung + " und Strom:" + strom);
            // Nexgtkonfigurieren Sie die Spannungs- und Stromquelle
            gerate.dev_netzteil.reset();
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            Hauptfenster.add_debug_log("Schalte Matrix");
            string matrix_ident = "";
            // The matrix ident is read before the reset. The returned string is not used further
            // here.
            matrix_ident = gerate.dev_matrix.ident();
            gerate.dev_matrix.reset();
            set_power_master_ground(1, true);
            set_power_master_pruefling_plus(2, true);
            //Schalten Sie den Kanal ein
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);
            //Lesen der EIngefolgter Strom, nach entsprechender Zeit:
            try
            {
                // After the tolerance wait for index 2, a further second passes before the 20
                // readings. The readings follow each other with no pause.
                System.Threading.Thread.Sleep(1000);
                double stromaufnahme_gemessen = 0;
                for (int n = 0; n < 20; n++)
                    stromaufnahme_gemessen = stromaufnahme_gemessen + gerate.dev_netzteil.getStromGemessen(1);
                return prf_allg.add_pruefergebnis(pruefindex, stromaufnahme_gemessen / 20, "A");
            }
            catch (Exception e)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message);
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Same measurement as the undervoltage step, using the voltage from parameter 35 and index
        /// 3. The minimum reading is only logged, under the undervoltage step's name.
        /// </summary>
        private bool pruefung_0_2_0_Stromaufnahme_uber(bool einzelschritt)
        {
            int pruefindex = 3;

            double strom = prf_allg.get_paramter(33);
            double spannung =prf_allg.get_paramter(35);
            Hauptfenster.add_debug_log("pruefung_0_2_0_Stromaufnahme_uber: Setze Spannung:" + spannung + " und Strom:" + strom);
            // Nexgtkonfigurieren Sie die Spannungs- und Stromquelle
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);

            Hauptfenster.add_debug_log("Schalte Matrix");
            string matrix_ident = "";
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                matrix_ident = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling_plus(2, true);

            //Schalten Sie den Kanal ein
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);
            try
            {
                double stromaufnahme_gemessen = 0;
                double stromaufnahme_gemessen_einzel = 0;
                double stromaufnahme_kleinste = 100;
                for (int n = 0; n < 20; n++)
                {
                    System.Threading.Thread.Sleep(130);
                    stromaufnahme_gemessen_einzel = gerate.dev_netzteil.getStromGemessen(1);
                    stromaufnahme_gemessen = stromaufnahme_gemessen + stromaufnahme_gemessen_einzel;
                    if (stromaufnahme_gemessen_einzel < stromaufnahme_kleinste)
                    {
                        stromaufnahme_kleinste = stromaufnahme_gemessen_einzel;
                    }
                }
                Hauptfenster.add_debug_log("pruefung_0_2_0_Stromaufnahme_unter Kleinste:" + stromaufnahme_kleinste);
                Hauptfenster.add_debug_log("pruefung_0_2_0_Stromaufnahme_unter MW:" + stromaufnahme_gemessen / 20);
                return prf_allg.add_pruefergebnis(pruefindex, stromaufnahme_gemessen / 20, "A");
            }
            catch (Exception e)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message);
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Powers the module at the parameter 34 voltage, waits for IO-Link, opens factory mode and
        /// records whether that worked under index 6. The LED group needs this to succeed before
        /// the LED and close steps run.
        /// </summary>
        private bool pruefung_5_0_0_Factory_open(bool einzelschritt)
        {
            int pruefindex = 6;
            double strom = prf_allg.get_paramter(33);
            double spannung = prf_allg.get_paramter(34);
            Hauptfenster.add_debug_log("pruefung_5_0_0_Factory_open: Setze Spannung:" + spannung + " und Strom:" + strom);

            // Nexgtkonfigurieren Sie die Spannungs- und Stromquelle
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            Hauptfenster.add_debug_log("Schalte Matrix");
            string matrix_ident = "";
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                matrix_ident = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling_plus(2, true);

            //Schalten Sie den Kanal ein
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            // It waits up to 3 s for IO-Link to report ready, then a fixed second before factory
            // mode is opened.
            prf_allg.wait_IO_Link_ready(3000);
            System.Threading.Thread.Sleep(1000);
            try
            {
                // The wait passed to factorymode_open is the Item4 of tolerance index 6. The close
                // step uses the same entry for its own wait.
                bool open = prf_allg.factorymode_open(prf_allg.get_toleranz(6).Item4);
                return prf_allg.add_pruefergebnis(pruefindex, open, "");
            }
            catch (Exception e)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message);
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Camera-based LED check that calls the camera directly for each LED state instead of
        /// through prf_allg.led_prüfung. It records indices 7 to 11. The LED-ignore option makes it
        /// pass at once.
        /// </summary>
        private bool pruefung_5_1_x_Leds_save(bool einzelschritt)
        {
            // With LED checks ignored, this returns before any power or matrix change.
            if (Hauptfenster.TSM_IgnorLED.Checked) return true;
            double strom = prf_allg.get_paramter(33);
            double spannung = prf_allg.get_paramter(34);
            Hauptfenster.add_debug_log("pruefung_5_1_x_Leds: Setze Spannung:" + spannung + " und Strom:" + strom);

            // Nexgtkonfigurieren Sie die Spannungs- und Stromquelle
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            Hauptfenster.add_debug_log("Schalte Matrix");
            string matrix_ident = "";
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                matrix_ident = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling_plus(2, true);
            //Schalten Sie den Kanal ein
            gerate.dev_netzteil.PowerOn(1);
            System.Threading.Thread.Sleep(500);

            try
            {
                Hauptfenster.add_debug_log("LED Socket Close");
                // The camera connection is closed and reopened with 500 ms pauses so each run
                // starts with a fresh socket. A failed reconnect returns false without resetting
                // the test.
                gerate.dev_led_eye.eyeVision_disconnect();
                Hauptfenster.add_debug_log("LED Warte");
                System.Threading.Thread.Sleep(500);
                Hauptfenster.add_debug_log("LED Reconnect");
                bool ret = gerate.dev_led_eye.eyeVision_connect();
                System.Threading.Thread.Sleep(500);
                if (ret == false)
                {
                    MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_connect() Antwort: " + ret, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch (Exception e)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message);
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message + "\n\nEyevision absturz", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            try
            {
                bool pruefer_ergebnis_7 = false;
                bool pruefer_ergebnis_8 = false;
                bool pruefer_ergebnis_9 = false;
                bool pruefer_ergebnis_10 = false;

                //AUS
                prf_allg.factorymode_open(0);
                // The code written to 0x6A is named as "LEDs off" here. Each later LED state is
                // written only after this code, with 100 ms in between.
                byte[] data_0x6a_leds_aus = new byte[1] { 0x04 };
                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x04");
            // Each wait after a write is the Item4 of that LED's tolerance index (7 to 10) plus a
            // fixed 100 ms, before the camera evaluates the image.
            prf_allg.write_io_link(0x6a, 0, data_0x6a_leds_aus);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(7).Item4);
                System.Threading.Thread.Sleep(100);
                Hauptfenster.add_debug_log("LED Auswertung AUS");
                // Both flags are checked independently. With FT and HFT both set, both camera
                // files run and only the second result is kept. A camera call that returns false
                // ends the step with false and a message box.
                if (Hauptfenster.FT)
                    if (gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + "Led_aus_ft.xml") == false)
                    {
                        MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_aus_ft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                if (Hauptfenster.HFT)
                    if (gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + "Led_aus_hft.xml") == false)
                    {
                        MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_aus_hft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                // erg_all holds the camera's overall verdict for the last evaluated file. The
                // recorded result is false unless it is true.
                if (gerate.dev_led_eye.erg_all == false)
                {
                    prf_allg.add_pruefergebnis(7, pruefer_ergebnis_7, "");
                }
                else
                {
                    pruefer_ergebnis_7 = gerate.dev_led_eye.erg_all;
                    prf_allg.add_pruefergebnis(7, pruefer_ergebnis_7, "");
                }

                //V24 gruen
                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x04");
                prf_allg.write_io_link(0x6a, 0, data_0x6a_leds_aus);
                System.Threading.Thread.Sleep(100);
                byte[] data_0x6a_leds_V24_Gruen = new byte[1] { 0x01 };
                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x01");
                prf_allg.write_io_link(0x6a, 0, data_0x6a_leds_V24_Gruen);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(8).Item4);
                System.Threading.Thread.Sleep(100);
                Hauptfenster.add_debug_log("LED Auswertung V24 Gruen");
                if (Hauptfenster.FT)
                    if (gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + "Led_V24_Gruen_ft.xml") == false)
                    {
                        MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_V24_Gruen_ft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                if (Hauptfenster.HFT)
                    if (gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + "Led_V24_Gruen_hft.xml") == false)
                    {
                        MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_V24_Gruen_hft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                if (gerate.dev_led_eye.erg_all == false)
                {
                    prf_allg.add_pruefergebnis(8, pruefer_ergebnis_10, "");
                }
                else
                {
                    pruefer_ergebnis_8 = gerate.dev_led_eye.erg_all;
                    prf_allg.add_pruefergebnis(8, pruefer_ergebnis_8, "");
                }
                //V24 rot
                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x04");
                prf_allg.write_io_link(0x6a, 0, data_0x6a_leds_aus);
                System.Threading.Thread.Sleep(100);
                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x02");
                byte[] data_0x6a_leds_V24_Rot = new byte[1] { 0x02 };
                prf_allg.write_io_link(0x6a, 0, data_0x6a_leds_V24_Rot);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(9).Item4);
                System.Threading.Thread.Sleep(100);
                Hauptfenster.add_debug_log("LED Auswertung V24 ROT");
                if (Hauptfenster.FT)
                    if (gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + "Led_V24_Rot_ft.xml") == false)
                    {
                        MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_V24_Rot_hft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                if (Hauptfenster.HFT)
                    if (gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + "Led_V24_Rot_hft.xml") == false)
                    {
                        MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_V24_Rot_hft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                if (gerate.dev_led_eye.erg_all == false)
                {
                    prf_allg.add_pruefergebnis(9, pruefer_ergebnis_9, "");
                }
                else
                {
                    pruefer_ergebnis_9 = gerate.dev_led_eye.erg_all;
                    prf_allg.add_pruefergebnis(9, pruefer_ergebnis_9, "");
                }
                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x04");
                prf_allg.write_io_link(0x6a, 0, data_0x6a_leds_aus);
                System.Threading.Thread.Sleep(100);

                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x03");
                byte[] data_0x6a_leds_V26_Gruen = new byte[1] { 0x03 };
                prf_allg.write_io_link(0x6a, 0, data_0x6a_leds_V26_Gruen);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(10).Item4);
                System.Threading.Thread.Sleep(100);
                Hauptfenster.add_debug_log("LED Auswertung V26 Gruen");
                if (Hauptfenster.FT)
                    if (gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + "Led_V26_Gruen_ft.xml") == false)
                    {
                        MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_V26_Gruen_ft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                if (Hauptfenster.HFT)
                    if (gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + "Led_V26_Gruen_hft.xml") == false)
                    {
                        MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_V26_Gruen_ft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                if (gerate.dev_led_eye.erg_all == false)
                {
                    prf_allg.add_pruefergebnis(10, pruefer_ergebnis_10, "");
                }
                else
                {
                    pruefer_ergebnis_10 = gerate.dev_led_eye.erg_all;
                    prf_allg.add_pruefergebnis(10, pruefer_ergebnis_10, "");
                }
                Hauptfenster.add_debug_log("dev_IOlink.WriteDeviceData: 0x6A, 0, 0x00");
                byte[] data_0x6a_leds_1_3 = new byte[1] { 0x00 };


                prf_allg.write_io_link(0x6a, 0, data_0x6a_leds_1_3);

                System.Threading.Thread.Sleep(prf_allg.get_toleranz(11).Item4);
                prf_allg.add_pruefergebnis(11, 1, "");
                Hauptfenster.add_debug_log("LED Auswertung Fertig");
                // The four verdicts are combined with non-short-circuit &, and all four have
                // already been recorded. With ignore_error set the step passes regardless.
                if (Hauptfenster.ignore_error == false) return (pruefer_ergebnis_7 & pruefer_ergebnis_8 & pruefer_ergebnis_9 & pruefer_ergebnis_10);
                else return true;
            }
            catch (Exception e)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message);
                MessageBox.Show("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                prf_allg.pruefung_reset();
                return false;
            }
        }

        /// <summary>
        /// Checks four LED states through prf_allg.led_prüfung under indices 7 to 10, then writes
        /// the final LED code under index 11. With the LED-ignore option it passes after a
        /// five-second pause, without power or camera.
        /// </summary>
        private bool pruefung_5_1_x_Leds(bool einzelschritt)
        {
            int pruefindex = 7;
            if (Hauptfenster.TSM_IgnorLED.Checked)
            {
                Hauptfenster.add_debug_log("LED Prüfung Übersrpungen, keine eyeVision!");
                Hauptfenster.add_debug_log("Warte 5 Sekunden.....");
                // The five-second pause in ignore mode happens before any supply or matrix action.
                // The following close step then starts from the routing the open step left.
                System.Threading.Thread.Sleep(5000);
                Hauptfenster.add_debug_log("LED Prüfung fertig");
                return true;
            }


            double strom = prf_allg.get_paramter(33);
            double spannung = prf_allg.get_paramter(34);
            Hauptfenster.add_debug_log("pruefung_5_1_x_Leds: Setze Spannung:" + spannung + " und Strom:" + strom);

            // Nexgtkonfigurieren Sie die Spannungs- und Stromquelle
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            Hauptfenster.add_debug_log("Schalte Matrix");
            string matrix_ident = "";
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                matrix_ident = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling_plus(2, true);
            //Schalten Sie den Kanal ein
            gerate.dev_netzteil.PowerOn(1);
            System.Threading.Thread.Sleep(500);
            // If the LED tester connection cannot be set up, the step returns false at once. Power
            // and routing stay on, and no test reset happens.
            if (!prf_allg.init_verbindung_led_tester()) return false;
            try
            {
                // The file name starts empty and is set only by the HFT or FT flag. With both set,
                // FT wins because it is assigned second. With neither set, every check gets an
                // empty name.
                String xml="";
                bool pruefer_ergebnis_7 = false;
                bool pruefer_ergebnis_8 = false;
                bool pruefer_ergebnis_9 = false;
                bool pruefer_ergebnis_10 = false;
                //AUS
                prf_allg.factorymode_open(0);
                byte[] data_0x6a_leds_aus = new byte[1] { 0x04 };
                if (Hauptfenster.HFT) xml = "Led_aus_hft.xml";
                if (Hauptfenster.FT) xml = "Led_aus_ft.xml";
                // pruefindex moves 7, 8, 9, 10 across the four checks, and each check uses its own
                // index for the tolerance lookup and the record.
                pruefer_ergebnis_7=prf_allg.led_prüfung(pruefindex, data_0x6a_leds_aus, "LEDs aus", xml, true);
                pruefindex++;
                //V24 gruen
                byte[] data_0x6a_leds_V24_Gruen = new byte[1] { 0x01 };
                if (Hauptfenster.HFT) xml = "Led_V24_Gruen_hft.xml";
                if (Hauptfenster.FT) xml = "Led_V24_Gruen_ft.xml";
                pruefer_ergebnis_8 = prf_allg.led_prüfung(pruefindex, data_0x6a_leds_V24_Gruen, "V24 Grün", xml, true);
                pruefindex++;
                //V24 rot
                byte[] data_0x6a_leds_V24_Rot = new byte[1] { 0x02 };
                if (Hauptfenster.HFT) xml = "Led_V24_Rot_hft.xml";
                if (Hauptfenster.FT) xml = "Led_V24_Rot_ft.xml";
                pruefer_ergebnis_9 = prf_allg.led_prüfung(pruefindex, data_0x6a_leds_V24_Rot, "V24 Rot", xml, true);
                pruefindex++;
                //V26  gruen
                byte[] data_0x6a_leds_V26_Gruen = new byte[1] { 0x03 };
                if (Hauptfenster.HFT) xml = "Led_V26_Gruen_hft.xml";
                if (Hauptfenster.FT) xml = "Led_V26_Gruen_ft.xml";
                pruefer_ergebnis_10 = prf_allg.led_prüfung(pruefindex, data_0x6a_leds_V26_Gruen, "V26 Grün", xml, true);
                
                byte[] data_0x6a_leds_1_3 = new byte[1] { 0x00 };
                // Index 11 writes code 0x00 with no camera file and false as the last argument.
                // Its result does not count toward the step verdict.
                prf_allg.led_prüfung(11, data_0x6a_leds_1_3, "Automatisch", "", false);

                Hauptfenster.add_debug_log("LED Auswertung Fertig: Ergebnisse: " + pruefer_ergebnis_7 + " " + pruefer_ergebnis_8 + " " + pruefer_ergebnis_9 + " " + pruefer_ergebnis_10);
                // All four LED verdicts must be true unless ignore_error is set.
                if (Hauptfenster.ignore_error == false) return (pruefer_ergebnis_7 & pruefer_ergebnis_8 & pruefer_ergebnis_9 & pruefer_ergebnis_10);
                else return true;
            }
            catch (Exception e)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message);
                MessageBox.Show("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                prf_allg.pruefung_reset();
                return false;
            }

        }

        /// <summary>
        /// Closes factory mode and records the inverted unlock state under index 12, so the step
        /// passes only when the module reports that it is no longer unlocked.
        /// </summary>
        private bool pruefung_5_2_0_Factory_close(bool einzelschritt)
        {
            int pruefindex = 12;
            // Unlike the other steps, current and voltage come from parameters 1 and 2 rather than
            // 33 and 34.
            double strom =prf_allg.get_paramter(1);
            double spannung = prf_allg.get_paramter(2);
            Hauptfenster.add_debug_log("pruefung_3_2_0_Factory_close: Setze Spannung:" + spannung + " und Strom:" + strom);

            // Nexgtkonfigurieren Sie die Spannungs- und Stromquelle
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            Hauptfenster.add_debug_log("Schalte Matrix");
            string matrix_ident = "";
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                matrix_ident = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling_plus(2, true);

            //Schalten Sie den Kanal ein
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            try
            {
                // This reuses the wait from tolerance index 6, the same entry the open step uses.
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(6).Item4);
                prf_allg.factorymode_close();
                bool entriegelt = prf_allg.istEntriegelt();
                // istEntriegelt true means still unlocked, which is recorded as false.
                return prf_allg.add_pruefergebnis(pruefindex, !entriegelt, "");
            }
            catch (Exception e)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message);
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Reads the module identification into the main window. Indices 16–23 are read as text in
        /// the system's default code page. Product name index 18 is read again: it must contain
        /// "TH", and "FAILSAFE" in it triggers a new write of module data; a failed write gives
        /// false unless ignore_error is set. For modul_type 20 or 21, the name must also contain
        /// "MULT". If it does not, a successful rewrite still counts as passed.
        /// </summary>
        private bool get_modul_diag()
        {
            // The supply is switched off before and after the new values are set, so the module
            // starts from off whatever state the previous step left.
            double strom = prf_allg.get_paramter(33);
            double spannung = prf_allg.get_paramter(34);

            // Nexgtkonfigurieren Sie die Spannungs- und Stromquelle
            gerate.dev_netzteil.PowerOff(1);
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            gerate.dev_netzteil.PowerOff(1);
            Hauptfenster.add_debug_log("Schalte Matrix");
            string matrix_ident = "";
            matrix_ident = gerate.dev_matrix.ident();
            // The matrix is always reset here, so this step never builds on earlier routing. Only
            // the ground route on bus 1 is closed again below.
            gerate.dev_matrix.reset();
            System.Threading.Thread.Sleep(100);
            set_power_master_ground(1, true);
            //Schalten Sie den Kanal ein
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            try
            {
                // A device reset comes before any identification read. The bool arguments and 2,
                // -1 are passed on to prf_allg as in the other reset calls.
                prf_allg.reset_device(true, false, false, 2, -1);

                // factorymode_open is given a wait of 10 here. Its result is not part of the
                // diagnosis verdict.
                bool factorymode = prf_allg.factorymode_open(10);
                //VendorName:
                byte[] data_16 = new byte[2];
                // Each two-byte array is replaced by the out argument, so the strings below hold
                // the full reply of each index, not just two bytes.
                gerate.dev_IOlink.ReadDeviceData(16, 0, out data_16);
                Hauptfenster.modul_infos_VendorName= System.Text.Encoding.Default.GetString(data_16).ToString();
                //VendorText:
                byte[] data_17 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(17, 0, out data_17);
                Hauptfenster.modul_infos_VendorText = System.Text.Encoding.Default.GetString(data_17).ToString();
                //ProductName:
                byte[] data_18 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(18, 0, out data_18);
                Hauptfenster.modul_infos_ProductName = System.Text.Encoding.Default.GetString(data_18).ToString();
                //ProductID:
                byte[] data_19 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(19, 0, out data_19);
                Hauptfenster.modul_infos_ProductID = System.Text.Encoding.Default.GetString(data_19).ToString();
                //ProductText:
                byte[] data_20 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(20, 0, out data_20);
               Hauptfenster.modul_infos_ProductText = System.Text.Encoding.Default.GetString(data_20).ToString();
                //SerialNumber:
                byte[] data_21 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(21, 0, out data_21);
                Hauptfenster.modul_infos_SerialNumber = System.Text.Encoding.Default.GetString(data_21).ToString();
                //HardwareRevision:
                byte[] data_22 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(22, 0, out data_22);
                Hauptfenster.modul_infos_HardwareRevision = System.Text.Encoding.Default.GetString(data_22).ToString();
                //FirmwareRevision:
                byte[] data_23 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(23, 0, out data_23);
                Hauptfenster.modul_infos_FirmwareRevision = System.Text.Encoding.Default.GetString(data_23).ToString();

                //Produktart
                byte[] data_diag = new byte[2];
                // Index 18 is read a second time for the product check. Its text is shown in the
                // row next to the expected pattern.
                gerate.dev_IOlink.ReadDeviceData(18, 0, out data_diag);
                string Produktart = System.Text.Encoding.Default.GetString(data_diag);
                ListViewItem lb = new ListViewItem();
                lb.Text = "ModuleDiagnose Produktart";
                lb.SubItems.Add("....TH.....");
                lb.SubItems.Add("....TH.....");
                lb.SubItems.Add(Produktart);
                // String.Contains is an ordinal, case-sensitive check, so "th" in lower case does
                // not count as a match.
                if (Produktart.Contains("TH") == false)
                {
                    lb.BackColor = Color.Red;
                    prf_allg.einzelpruefung_add(lb);
                    // With ignore_error set, a missing "TH" only colours the row red and the
                    // diagnosis goes on.
                    if (Hauptfenster.ignore_error == false) return false;
                }
                else
                {
                    lb.BackColor = Color.YellowGreen;
                    prf_allg.einzelpruefung_add(lb);
                }
                //Diag
                ListViewItem l1_diag = new ListViewItem();
                l1_diag.Text = "ModuleDiagnose";
                l1_diag.SubItems.Add("");
                l1_diag.SubItems.Add("");
                l1_diag.SubItems.Add(Produktart);
                // The FAILSAFE row is shown violet and triggers a full module data write, which
                // also resets the module. The step continues only if that write succeeds or
                // ignore_error is set.
                if (Produktart.Contains("FAILSAFE"))
                {
                    l1_diag.BackColor = Color.Violet;
                    prf_allg.einzelpruefung_add(l1_diag);
                    if (schreibe_moduldaten(false) == false && Hauptfenster.ignore_error == false) return false;
                }
                else
                {
                    l1_diag.BackColor = Color.YellowGreen;
                    prf_allg.einzelpruefung_add(l1_diag);
                }
                // The extra name check applies only to the two module types handled by
                // schreibe_moduldaten. For every other type the step ends with true here.
                if (artikel_geweahlt.modul_type== (int)Modul_typ.MIRAQ_TH_In || artikel_geweahlt.modul_type == (int)Modul_typ.MIRAQ_TH_Out)
                {
                    // Factory mode is opened again because the FAILSAFE branch above may have
                    // closed it and reset the module.
                    prf_allg.factorymode_open(10);
                    gerate.dev_IOlink.ReadDeviceData(18, 0, out data_diag);
                    string diag_produktart_2 = System.Text.Encoding.Default.GetString(data_diag).ToString();
                    ListViewItem l2_diag = new ListViewItem();
                    l2_diag.Text = "ModuleDiagnose Produktname";
                    l2_diag.SubItems.Add("MULT-PAR");
                    l2_diag.SubItems.Add("MULT-PAR");
                    l2_diag.SubItems.Add(diag_produktart_2);
                    if (diag_produktart_2.Contains("MULT") == false)
                    {
                        l2_diag.BackColor = Color.Red;
                        prf_allg.einzelpruefung_add(l2_diag);
                        // A successful rewrite ends the step with true without reading the name
                        // again. If the rewrite fails, the result falls back to ignore_error.
                        if (schreibe_moduldaten(false)) return true;
                        if (Hauptfenster.ignore_error == false) return false;
                    }
                    else
                    {
                        l2_diag.BackColor = Color.YellowGreen;
                        prf_allg.einzelpruefung_add(l2_diag);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception during the reads resets the test and shows a message box. This
                // catch writes no debug log entry.
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }



        /// <summary>
        /// Powers the module, opens factory mode, writes type-specific module data through
        /// prf_allg, stores it, closes factory mode and resets the device. The default branch of
        /// the switch is the only path on which the module type itself makes it fail.
        /// </summary>
        private bool schreibe_moduldaten(bool einzelschritt)
        {
            double strom = prf_allg.get_paramter(33);
            double spannung =prf_allg.get_paramter(34);
            Hauptfenster.add_debug_log("schreibe_moduldaten: Setze Spannung:" + spannung + " und Strom:" + strom);
            // Konfigurieren Sie die Spannungs- und Stromquelle
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            // The calibrator is reset so that no source left from a calibration step feeds the
            // module while its data is written.
            gerate.dev_kalibrator.reset();
            Hauptfenster.add_debug_log("Schalte Matrix");
            string matrix_ident = "";
            // The matrix is reset only in single-step mode, as in the other steps. From
            // get_modul_diag the call comes with false and keeps that step's routing.
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                matrix_ident = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling_plus(2, true);

            gerate.dev_netzteil.PowerOn(1);
            //Schalten Sie den Kanal ein
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            // It waits up to 3 s for IO-Link ready plus 500 ms before factory mode is opened with
            // a wait of 1000.
            prf_allg.wait_IO_Link_ready(3000);
            System.Threading.Thread.Sleep(500);
            Hauptfenster.add_debug_log("IO-LINK.");
            try
            {
                bool factorymode = prf_allg.factorymode_open(1000);
                // Only the two module types listed here get a data write. For any other value the
                // unknown type is recorded as a failed row; with ignore_error set, the method goes
                // on and still stores and resets.
                switch (artikel_geweahlt.modul_type)
                {
                    case (int)Modul_typ.MIRAQ_TH_In:
                    case (int)Modul_typ.MIRAQ_TH_Out:
                        prf_allg.schreibe_moduldaten_allg();
                        break;
                    default:
                        prf_allg.add_preufergebnis("Modul Type " + artikel_geweahlt.modul_type + " ungueltig oder unbekannt, Erwartet: 20 (HFT TH) oder 21 (FT TH) ", "", "", "Fehler", false);
                        if (Hauptfenster.ignore_error == false) { return false; }
                        break;
                }

                Hauptfenster.add_debug_log("Speichern....");
                // The code writes 0xa5 to index 0x61 after a data write, and then waits 2.5 s with
                // a visible countdown text before it closes factory mode.
                byte[] daten_0x61 = new byte[1] { 0xa5 };
                prf_allg.write_io_link(0x61, 0, daten_0x61);

                prf_allg.warten(2500, " bis Speicherung durchgeführt ist.");
                prf_allg.factorymode_close();
                // After the reset the method waits up to 10 s for IO-Link, longer than the 3 s
                // used elsewhere, before it records the store as OK.
                prf_allg.reset_device(true, true, true, 2, -1);
                prf_allg.wait_IO_Link_ready(10000);
                prf_allg.add_preufergebnis("Speicherrn", "", "", "OK", true);
                // Both branches end with true. Without an exception, the verdict depends only on
                // the module type check above.
                if (Hauptfenster.ignore_error == false)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                // The full exception text is recorded as a failed row, and the method returns
                // false unless ignore_error is set.
                prf_allg.add_preufergebnis("Fehler: ", "", "", e.ToString(), false);
                if (Hauptfenster.ignore_error == false) { return false; }
            }
            return true;
        }

        /// <summary>
        /// Same power-up and wait as schreibe_moduldaten, but it skips factory mode and the
        /// store-and-reset sequence. The verdict is the result of write_moduldata_SpecificTag.
        /// </summary>
        private bool schreibe_moduldaten_ohne_Factory(bool einzelschritt)
        {
            double strom = prf_allg.get_paramter(33);
            double spannung = prf_allg.get_paramter(34);
            Hauptfenster.add_debug_log("schreibe_moduldaten: Setze Spannung:" + spannung + " und Strom:" + strom);
            // Konfigurieren Sie die Spannungs- und Stromquelle
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            gerate.dev_kalibrator.reset();
            Hauptfenster.add_debug_log("Schalte Matrix");
            string matrix_ident = "";
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                matrix_ident = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling_plus(2, true);

            gerate.dev_netzteil.PowerOn(1);
            //Schalten Sie den Kanal ein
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
                if (Hauptfenster.ignore_error == false) { return false; }
            }
            return true;
        }

        /// <summary>
        /// Checks three temperature readings under indices 3, 4 and 5. The first is with no source,
        /// the second with a resistance source and 0x47 set to 0x02, the third with a voltage
        /// source and 0x47 set to 0x00. Every reading is recorded before the verdict, and the
        /// sources are switched off before the verdict is formed.
        /// </summary>
        private bool pruefung_4_0_0_Temperaturmessung(bool einzelschritt)
        {
            int pruefindex = 3;

            double strom = prf_allg.get_paramter(33);
            double spannung = prf_allg.get_paramter(34);
            Hauptfenster.add_debug_log("pruefung_4_0_0_Temperaturmessung: Setze Spannung:" + spannung + " und Strom:" + strom);
            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);

            Hauptfenster.add_debug_log("Schalte Matrix");
            string matrix_ident = "";
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                matrix_ident = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling_plus(2, true);

            //Schalten Sie den Kanal ein
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Warten auf IO-Link Ready");
            prf_allg.wait_IO_Link_ready(3000);
            System.Threading.Thread.Sleep(500);

            // The device reset and a further IO-Link wait come after power-up, so the module
            // measures from a fresh start.
            prf_allg.reset_device(false, false, true, 2, -1);
            prf_allg.wait_IO_Link_ready(3000);
            try
            {
                double Messwert = 0;
                List<bool> erg = new List<bool>();
                pruefindex = 3;
                // Relay 2_4 is switched on before the first reading and off again before the
                // voltage source is connected.
                prf_allg.set_relais_2_4(true);
                Hauptfenster.add_debug_log("Warten " + prf_allg.get_toleranz(pruefindex).Item4);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);
                // The wait before each reading is the Item4 of that reading's own tolerance index.
                Messwert = read_prozessdaten_value_in_Celius();
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, Messwert, "°C"));
                pruefindex++;
                // set_speise_ohm disables the calibrator output, so the resistance output is set
                // and enabled only after it. In relay mode the 120 ohm relay is used instead of
                // the value from parameter 37.
                set_speise_ohm(true);
                if (!Hauptfenster.use_relais_for_ohm)
                {
                    gerate.dev_kalibrator.setOhmAusgang(prf_allg.get_paramter(37));
                    gerate.dev_kalibrator.setOutputEnable();
                }
                else
                {
                    prf_allg.set_relais_120Ohm(true);
                }
                // 250 ms lets the resistance source settle before the mode byte is written to
                // 0x47.
                System.Threading.Thread.Sleep(250);
                Hauptfenster.add_debug_log("Umschalten auf externe Vergleichsstelle");
                byte[] data_0x47_external = new byte[1] { 0x02 };
            prf_allg.write_io_link(0x47, 0, data_0x47_external);
                Hauptfenster.add_debug_log("Warten " + prf_allg.get_toleranz(pruefindex).Item4);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);
                Messwert = read_prozessdaten_value_in_Celius();
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, Messwert, "°C"));
                // The resistance source is disconnected before the 0x47 mode is changed back and
                // before the voltage source is routed.
                set_speise_ohm(false);
                if (Hauptfenster.use_relais_for_ohm)
                    prf_allg.set_relais_120Ohm(false);
                pruefindex++;
                Hauptfenster.add_debug_log("Umschalten auf Messung ohne Vergleichsstelle");
                byte[] data_0x47_no_tube = new byte[1] { 0x00 };
            prf_allg.write_io_link(0x47, 0, data_0x47_no_tube);
                prf_allg.set_relais_2_4(false);

                System.Threading.Thread.Sleep(50);
                // Normal polarity: calibrator high to pin 2 and low to pin 4. This method disables
                // the output, so the output is set and enabled after it.
                set_speise_spannung(true, false);
                // Parameter 38 is divided by 1000 before it reaches the calibrator. Example: 10
                // gives 0.01.
                gerate.dev_kalibrator.setSpannungAusgang(prf_allg.get_paramter(38) / 1000);
                gerate.dev_kalibrator.setOutputEnable();

                Hauptfenster.add_debug_log("Warten " + prf_allg.get_toleranz(pruefindex).Item4);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);

                Messwert = read_prozessdaten_value_in_Celius();
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, Messwert, "°C"));
                // Cleanup runs before the verdict: voltage route opened, relay off, resistance
                // route and relays dropped, and the voltage route opened again.
                set_speise_spannung(false,false);
                prf_allg.set_relais_2_4(false);
                set_speise_ohm(false);
                set_speise_spannung(false, false);
                // One failed reading is enough to fail the step, even though all three were
                // recorded and shown.
                for (int i = 0; i < erg.Count; i++) if (erg[i] == false) return false;

                return true;
            }
            catch (Exception e)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() +
                    ": \n" + e.Message);
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() +
                    ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Splits a target voltage over the two channels, which the callers wire in series. Channel
        /// 1 is capped at 28 V and channel 2 carries the rest. Example: 30 gives 28 V plus 2 V, and
        /// 24 gives 24 V plus 0.1 V.
        /// </summary>
        private void set_spannung_dual(double spannung)
        {
            double neg,pos;
            // At exactly 28.0 the else branch applies, so the module sees 28.0 plus the 0.1 V that
            // channel 2 keeps.
            if (spannung>28.0)
            {
                gerate.dev_netzteil.setSpannung(28.0, 1);
                gerate.dev_netzteil.setSpannung(spannung- 28.0, 2); 
                pos = 28.0;
                neg = spannung - 28.0;
            }
            else
            {
                gerate.dev_netzteil.setSpannung(spannung , 1);
                // Channel 2 is never set below 0.1 V here, so in the series setup the sum is
                // always 0.1 V above the requested value up to 28 V.
                gerate.dev_netzteil.setSpannung(0.1, 2);
                pos = spannung;
                neg = 0.1;
               
            }
            Hauptfenster.add_debug_log("set_spannung_dual: Setze Spannung 1 :" + pos + " Setze Spannung 2 :" + neg);
        }

        private bool IsBitSet( byte b, int pos)
        {
            // pos counts from the least significant bit. Example: pos 5 tests mask 0x20 and pos 4
            // tests mask 0x10.
            return (b & (1 << pos)) != 0;
        }

            /// <summary>
            /// Steps the module supply through the nominal value and parameters 39 to 42, with
            /// channel 2 in series. At each level it checks bits 5 and 4 of byte 3 of index 0x45,
            /// under indices 13 to 17. The IO-Link master stays on channel 1 alone, so only the
            /// module's supply changes.
            /// </summary>
            private bool pruefung_6_0_0_Spannungsüberwachung(bool einzelschritt)
        {
            int pruefindex = 13;

            double strom = prf_allg.get_paramter(33);
            double spannung = prf_allg.get_paramter(34);
            Hauptfenster.add_debug_log("pruefung_6_0_0_Spannungsüberwachung: Setze Spannung:" + spannung + " und Strom:" + strom);

            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);
            // Channel 2 starts at 0 V with the same current limit, so the first reading sees only
            // channel 1.
            gerate.dev_netzteil.setSpannung(0.000, 2);
            gerate.dev_netzteil.setStrom(strom, 2);

            // Both channels are switched off and the matrix reset before routing, even without
            // einzelschritt, so earlier routing never carries into this step.
            gerate.dev_netzteil.PowerOff(1);
            gerate.dev_netzteil.PowerOff(2);
            gerate.dev_matrix.reset();
            Hauptfenster.add_debug_log("Schalte Matrix");
            string matrix_ident = "";
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                matrix_ident = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            prf_allg.set_relais_2_4(true);
            set_power_master_ground(1, true);
            // This closes the master's plus on bus 2 together with channel 1 plus. The two
            // crosspoints below add channel 2's minus to bus 2, so channel 2 sits on top of
            // channel 1.
            set_ext_power_master(1,2,true);
            Hauptfenster.add_debug_log("Verbinde Netzteil 1 (+),125 mit Netzteil 2 (-),128 über Schine: "+2 );
            gerate.dev_matrix.Set_Corsspoint(2, "U1_HI", true);
            gerate.dev_matrix.Set_Corsspoint(2, "U2_LO", true);
            Hauptfenster.add_debug_log("Verbinde Netzteil 2 (+),127 mit Prüfling (+),190 über Schine: "+3 );
            // Bus 3 takes channel 2 plus to the module's input pin 1. The module is fed by the sum
            // of both channels.
            gerate.dev_matrix.Set_Corsspoint(3, "U2_HI", true);
            gerate.dev_matrix.Set_Corsspoint(3, "MO_IN_P1", true);
            // Schalten Sie den Kanal ein
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 1 ein");
            gerate.dev_netzteil.PowerOn(2);
            Hauptfenster.add_debug_log("Warten auf IO-Link Ready");
            prf_allg.wait_IO_Link_ready(3000);
            System.Threading.Thread.Sleep(500);

            // A device reset and a second IO-Link wait come before the first status read.
            prf_allg.reset_device(false, false, true, 2,-1);
            prf_allg.wait_IO_Link_ready(3000);
            try
            {
                List<bool> erg = new List<bool> ();
                byte[] data_0x45 = new byte[2];
                // The reply replaces the two-byte array and must hold at least four bytes. Byte 3
                // is tested below and ToInt32 reads bytes 0 to 3, so a shorter reply throws and
                // ends in the catch block.
                gerate.dev_IOlink.ReadDeviceData(0x45, 0, out data_0x45);
                string data= BitConverter.ToString(data_0x45, 0);
                Hauptfenster.add_debug_log("Lese Daten von 0x45:  " + BitConverter.ToString(data_0x45, 0));
                int eingangsstatus = BitConverter.ToInt32(data_0x45, 0);
                bool ue, vs;
                // Byte 3 carries the two flags checked at every level: bit 5 is read into ue and
                // bit 4 into vs.
                ue = IsBitSet(data_0x45[3], 5);
                vs = IsBitSet(data_0x45[3], 4);
                if (ue == false && vs == false) erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(0), "")); else erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(data_0x45[3].ToString("X2")), ""));

                pruefindex++;
                spannung = prf_allg.get_paramter(39);
                Hauptfenster.add_debug_log("Setze Spannung auf :  " + spannung);
                set_spannung_dual(spannung);
                Hauptfenster.add_debug_log("Warten " + prf_allg.get_toleranz(pruefindex).Item4);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);
                byte[] data_0x45_in_1 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x45, 0, out data_0x45_in_1);
                Hauptfenster.add_debug_log("Lese Daten von 0x45:  " + BitConverter.ToString(data_0x45_in_1, 0));
                int eingangsstatus_in_1 = BitConverter.ToInt32(data_0x45_in_1, 0);

                bool ue_in_1, vs_in_1;
                ue_in_1 = IsBitSet(data_0x45_in_1[3], 5);
                vs_in_1 = IsBitSet(data_0x45_in_1[3], 4);
                // At the parameter 39 level, ue set and vs clear records 20. This matches the
                // fallback for a byte of exactly 0x20, while 0x21 records 21 and fails if the
                // limit is 20.
                if (ue_in_1 == true && vs_in_1 == false) erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(20), "")); else erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(data_0x45_in_1[3].ToString("X2")), ""));
                pruefindex++;
                spannung = prf_allg.get_paramter(40);
                Hauptfenster.add_debug_log("Setze Spannung auf :  " + spannung);
                set_spannung_dual(spannung);
                Hauptfenster.add_debug_log("Warten " + prf_allg.get_toleranz(pruefindex).Item4);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);
                byte[] data_0x45_in_2 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x45, 0, out data_0x45_in_2);
                Hauptfenster.add_debug_log("Lese Daten von 0x45:  " + BitConverter.ToString(data_0x45_in_2, 0));
                int eingangsstatus_in_2 = BitConverter.ToInt32(data_0x45_in_2, 0);
                bool ue_in_2, vs_in_2;
                ue_in_2 = IsBitSet(data_0x45_in_2[3], 5);
                vs_in_2 = IsBitSet(data_0x45_in_2[3], 4);
                // At the parameter 40 level both flags are expected clear again, recorded as 0.
                if (ue_in_2 == false && vs_in_2 == false) erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(0), "")); else erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(data_0x45_in_2[3].ToString("X2")), ""));

                pruefindex++;
                spannung = prf_allg.get_paramter(41);
                Hauptfenster.add_debug_log("Setze Spannung auf :  " + spannung);
                set_spannung_dual(spannung);
                Hauptfenster.add_debug_log("Warten " + prf_allg.get_toleranz(pruefindex).Item4);
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);
                byte[] data_0x45_ue = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x45, 0, out data_0x45_ue);
                Hauptfenster.add_debug_log("Lese Daten von 0x45:  " + BitConverter.ToString(data_0x45_ue, 0));
                int eingangsstatus_ue = BitConverter.ToInt32(data_0x45_ue, 0);
                bool ue_ue , vs_ue;

                ue_ue = IsBitSet(data_0x45_ue[3], 5);
                vs_ue = IsBitSet(data_0x45_ue[3], 4);
                // At the parameter 41 level only vs is expected, recorded as 10. A byte of exactly
                // 0x10 gives the same 10 through the fallback.
                if (ue_ue == false && vs_ue == true) erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(10), "")); else erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(data_0x45_ue[3].ToString("X2")), ""));

                pruefindex++;
                spannung = prf_allg.get_paramter(42);
                Hauptfenster.add_debug_log("Setze Spannung auf :  " + spannung);
                set_spannung_dual(spannung);
                Hauptfenster.add_debug_log("Warten " + prf_allg.get_toleranz(pruefindex).Item4);
                // This level waits through prf_allg.warten instead of Thread.Sleep. It waits for
                // the Item4 of tolerance index 17.
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4);
                byte[] data_0x45_in_3 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x45, 0, out data_0x45_in_3);
                Hauptfenster.add_debug_log("Lese Daten von 0x45:  " + BitConverter.ToString(data_0x45_in_3, 0));
                int eingangsstatus_in_3= BitConverter.ToInt32(data_0x45_in_3, 0);
                bool ue_in_3, vs_in_3;
                ue_in_3 = IsBitSet(data_0x45_in_3[3], 5);
                vs_in_3 = IsBitSet(data_0x45_in_3[3], 4);
                if (ue_in_3 == false && vs_in_3 == false) erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(0), "")); else erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(data_0x45_in_3[3].ToString("X2")), ""));
                prf_allg.set_relais_2_4(false);
                set_ext_power_master(1, 2, false);
                // The relay and the series routing are released and the test reset before the
                // verdict. The 2 s wait then lets the module restart before the next step.
                prf_allg.pruefung_reset();
                prf_allg.warten(2000,"Reset_Device nach Spannungstest");
                // Every level was recorded; any one false result fails the step.
                for (int i = 0; i < erg.Count; i++) if (erg[i] == false) return false;
                return true;
            }
            catch (Exception e)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message);
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Brings the module up with a voltage on input pin 2 from the two channels in series, and
        /// checks one LED under index 18. It then briefly removes pin 1, checks another LED under
        /// index 19 and records IO-Link ready under index 20.
        /// </summary>
        private bool pruefung_7_0_0_Bootloader(bool einzelschritt)
        {
            // The LED-ignore option skips this step as passed, because both checks use the camera.
            if (Hauptfenster.TSM_IgnorLED.Checked) return true;
            int pruefindex = 18;
            double strom = prf_allg.get_paramter(33);
            double spannung = prf_allg.get_paramter(34);
            Hauptfenster.add_debug_log("pruefung_7_0_0_Bootloader: Setze Spannung:" + spannung + " und Strom:" + strom);

            gerate.dev_netzteil.setStrom(strom, 1);
            // Channel 2 gets a 1 mA current limit. No voltage is set until set_spannung_dual
            // below.
            gerate.dev_netzteil.setStrom(0.001, 2);

            gerate.dev_netzteil.PowerOff(1);
            gerate.dev_netzteil.PowerOff(2);
            // The matrix is always reset here, whatever einzelschritt is.
            gerate.dev_matrix.reset();
            Hauptfenster.add_debug_log("Schalte Matrix");
            prf_allg.set_relais_2_4(true);
            try
            {

                List<bool> erg = new List<bool>();
                bool verbinden=true;
                Hauptfenster.add_debug_log("Verbinde="+ verbinden + " Netzteil(-),126 mit IOMaster(-),187 über Schiene: "+1 );
                gerate.dev_matrix.Set_Corsspoint(1, "U1_LO", verbinden);
                gerate.dev_matrix.Set_Corsspoint(1, "Master_LO", verbinden);
                Hauptfenster.add_debug_log("Verbinde=" + verbinden + " Netzteil 1 (+),125 mit Netzteil 2 (-),128 über Schiene: " + 2);
                // Channel 1 plus and channel 2 minus share bus 2, so channel 2 is stacked on
                // channel 1 as in the supply monitoring step.
                gerate.dev_matrix.Set_Corsspoint(2, "U1_HI", verbinden);
                gerate.dev_matrix.Set_Corsspoint(2, "U2_LO", verbinden);
                Hauptfenster.add_debug_log("Verbinde=" + verbinden + " Netzteil 2 (+),127 mit Pruefling(InPin2),191 über Schiene: "+3 );
                // The series voltage goes to input pin 2 here, not to pin 1 as in the other steps.
                gerate.dev_matrix.Set_Corsspoint(3, "U2_HI", verbinden);
                gerate.dev_matrix.Set_Corsspoint(3, "MO_IN_P2", verbinden);
                spannung = prf_allg.get_paramter(43);
                // Parameter 43 is split over both channels before they are switched on, so the
                // module sees the target level as soon as power is applied.
                set_spannung_dual(spannung);
                prf_allg.warten(100, "");
                gerate.dev_netzteil.PowerOn(1);
                gerate.dev_netzteil.PowerOn(2);
                Hauptfenster.add_debug_log("Verbinde="+ verbinden + " Netzteil(+),125 mit Pruefling(InPin1),190 über Schine: "+2 );
                // Pin 1 is joined to bus 2 after power-on and gets channel 1 alone, while pin 2
                // keeps the series voltage.
                gerate.dev_matrix.Set_Corsspoint(2, "U1_HI", verbinden);
                gerate.dev_matrix.Set_Corsspoint(2, "MO_IN_P1", verbinden);
                //eyevision is activ
                try
                {
                    Hauptfenster.add_debug_log("LED Socket Close");
                    // The camera socket is closed and reopened with 500 ms pauses, as in the LED
                    // steps. A failed reconnect returns false before any LED is evaluated.
                    gerate.dev_led_eye.eyeVision_disconnect();
                    Hauptfenster.add_debug_log("LED Warte");
                    System.Threading.Thread.Sleep(500);
                    Hauptfenster.add_debug_log("LED Reconnect");
                    bool ret = gerate.dev_led_eye.eyeVision_connect();
                    System.Threading.Thread.Sleep(500);
                    if (ret == false)
                    {
                        MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_connect() Antwort: " + ret, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                catch (Exception e)
                {
                    Hauptfenster.add_debug_log("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message);
                    prf_allg.pruefung_reset();
                    MessageBox.Show("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message + "\n\nEyevision absturz", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                bool pruefer_ergebnis_18;
                bool pruefer_ergebnis_19;
                pruefer_ergebnis_18 = false;
                // The wait before the first LED check is the Item4 of tolerance index 18 plus a
                // fixed 100 ms.
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);
                System.Threading.Thread.Sleep(100);
                Hauptfenster.add_debug_log("LED Auswertung Bootloader Gruen LED2");
                // Both camera files use the hft names whatever the FT and HFT flags are set to.
                if (gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + "Led_bootloader_Gruen2_hft.xml") == false)
                {
                    MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_bootloader_Gruen2_hft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (gerate.dev_led_eye.erg_all == false)
                {
                    prf_allg.add_pruefergebnis(pruefindex, pruefer_ergebnis_18, "");
                }
                else
                {
                    pruefer_ergebnis_18 = gerate.dev_led_eye.erg_all;
                    prf_allg.add_pruefergebnis(pruefindex, pruefer_ergebnis_18, "");
                }
                // Each verdict is collected and judged only at the end, after the relay is
                // released and the test reset.
                erg.Add(pruefer_ergebnis_18);

                // Parameter 44 is applied to the series supply before pin 1 is cycled.
                spannung = prf_allg.get_paramter(44);
                set_spannung_dual(spannung);
                prf_allg.warten(100," - bis Spannung stabil ist");
                Hauptfenster.add_debug_log("Prüfling abschalten");
                verbinden = false;
                Hauptfenster.add_debug_log("Verbinde=" + verbinden + " Netzteil(+),125 mit Pruefling(InPin1),190 über Schine: " + 2);
                gerate.dev_matrix.Set_Corsspoint(2, "U1_HI", verbinden);
                gerate.dev_matrix.Set_Corsspoint(2, "MO_IN_P1", verbinden);
                // Pin 1 stays disconnected for 300 ms while pin 2 keeps its supply, then it is
                // connected again.
                prf_allg.warten(300, " - Prüfling L+ abschalten und einschalten");
                Hauptfenster.add_debug_log("Prüfling einschalten");
                verbinden = true;
                Hauptfenster.add_debug_log("Verbinde=" + verbinden + " Netzteil(+),125 mit Pruefling(InPin1),190 über Schine: " + 2);
                gerate.dev_matrix.Set_Corsspoint(2, "U1_HI", verbinden);
                gerate.dev_matrix.Set_Corsspoint(2, "MO_IN_P1", verbinden);
                pruefindex++;
                pruefer_ergebnis_19 = false;
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);
                System.Threading.Thread.Sleep(100);
                Hauptfenster.add_debug_log("LED Auswertung Bootloader Gruen LED1");
                if (gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + "Led_bootloader_Gruen1_hft.xml") == false)
                {
                    MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir + Led_bootloader_Gruen1_hft.xml", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (gerate.dev_led_eye.erg_all == false)
                {
                    prf_allg.add_pruefergebnis(pruefindex, pruefer_ergebnis_19, "");
                }
                else
                {
                    pruefer_ergebnis_19 = gerate.dev_led_eye.erg_all;
                    prf_allg.add_pruefergebnis(pruefindex, pruefer_ergebnis_19, "");
                }
                erg.Add(pruefer_ergebnis_19);
                pruefindex++;
                Hauptfenster.add_debug_log("Warten auf IO-Link Ready");
                // Index 20 is recorded as passed without a check. The IO-Link wait before it is
                // not judged.
                prf_allg.wait_IO_Link_ready(3000);
                prf_allg.add_pruefergebnis(pruefindex, true, "");
                erg.Add(true);
                prf_allg.set_relais_2_4(false);
                // The test reset comes before the verdict, so the routing is released even when an
                // LED check failed.
                prf_allg.pruefung_reset();
                for (int i = 0; i < erg.Count; i++) if (erg[i] == false) return false;
                return true;
            }
            catch (Exception e)
            {
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Calibrates three input ranges in turn and writes their gain and offset words to the
        /// module. The resistance range goes in bytes 0 and 1, the first voltage range in bytes 2
        /// and 3, and the second voltage range in bytes 4 and 5 of the 0x66 and 0x63 buffers. The
        /// results are recorded under indices 21 to 44; indices that only mark progress are
        /// recorded as true.
        /// </summary>
        private bool pruefung_8_0_0_Kalibrierung(bool einzelschritt)
        {
            int pruefindex = 21;
            double strom = prf_allg.get_paramter(33);
            double spannung = prf_allg.get_paramter(34);
            Hauptfenster.add_debug_log("pruefung_8_0_0_Kalibrierung: Setze Spannung:" + spannung + " und Strom:" + strom);

            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);

            Hauptfenster.add_debug_log("Schalte Matrix");
            // This matrix ident is held only inside the block and not used further.
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                string matrix_ident = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling_plus(2, true);
            //Schalten Sie den Kanal ein
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Warten auf IO-Link Ready");
            prf_allg.wait_IO_Link_ready(3000);
            System.Threading.Thread.Sleep(500);
            try
            {
                byte[] data_0x66 = new byte[6];
                byte[] data_0x63 = new byte[6];
                int raw_value1 = 0;
                int raw_value2 = 0;
                List<bool> erg = new List<bool>();

                // The module is reset and given up to 3 s for IO-Link before index 21 is recorded.
                prf_allg.reset_device(false, false, true, 2,-1);
                prf_allg.wait_IO_Link_ready(3000);
                Hauptfenster.add_debug_log("Faktor und Offsetwerte löschen");

                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                pruefindex++;
                System.Threading.Thread.Sleep(prf_allg.get_toleranz(pruefindex).Item4);
                // Factory mode is opened with the wait from tolerance index 22. The recorded
                // result is the unlock state read right after, not the return value of the open.
                bool factorymode = prf_allg.factorymode_open(prf_allg.get_toleranz(pruefindex).Item4);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, prf_allg.istEntriegelt(), ""));
                prf_allg.wait_IO_Link_ready(3000);

                pruefindex++;


                // The first reference is either the calibrator set to parameter 45 or the 100 ohm
                // relay. In both cases it only reaches the module after set_speise_ohm below.
                if (!Hauptfenster.use_relais_for_ohm)
                {
                    Hauptfenster.add_debug_log("Schalte Kalibrator auf " + prf_allg.get_paramter(45) + " Ohm");
                    gerate.dev_kalibrator.setOhmAusgang(prf_allg.get_paramter(45));
                }
                else
                {
                    prf_allg.set_relais_100Ohm(true);
                }
                prf_allg.set_relais_2_4(true);
                // This call disables the calibrator output. The resistance output is enabled at
                // the next setOutputEnable, after the mode switch and the 0x47 write.
                set_speise_ohm(true);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                pruefindex++;
                Hauptfenster.add_debug_log("Write DeviceTyp Typ E");

                // The type code written through switch_mode is named "Typ E" in the log. The
                // result of switch_mode is recorded under index 24 as a number.
                byte[] daten_device_type = new byte[] { 0x0E };
                double modus_e = prf_allg.switch_mode(daten_device_type, prf_allg.get_toleranz(pruefindex).Item4, 3);


                erg.Add(prf_allg.add_pruefergebnis(pruefindex, modus_e, ""));

                pruefindex++;
                Hauptfenster.add_debug_log("Externe Vergleichstabelle PT1000");
                // The code writes 0x03 to 0x47 and records byte 0 of the read-back under index 25.
                byte[] data_type_PT1000_e = new byte[] { 0x03 };
            prf_allg.write_io_link(0x47, 0, data_type_PT1000_e);
                Hauptfenster.add_debug_log("Prüfen Externe Vergleichstabelle PT1000");
                byte[] data_status_of_asic1 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x47, 0, out data_status_of_asic1);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(data_status_of_asic1[0].ToString()), ""));

                // From this point the calibrator's resistance output reaches the module. In relay
                // mode the calibrator output is not in the path, because the source is the relay.
                gerate.dev_kalibrator.setOutputEnable();
                pruefindex++;
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, "");
                Hauptfenster.add_debug_log("Messwert ");
                // The averaging count and the spacing in milliseconds come from parameters 93 and
                // 94. Example: 10 and 50 take about 0.5 s. A count of 0 throws, which ends in the
                // catch block.
                raw_value1 = read_aux_adc_raw_value_MW(Convert.ToInt32(prf_allg.get_paramter(93)), Convert.ToInt32(prf_allg.get_paramter(94)));
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                pruefindex++;
                // The second reference is parameter 46 on the calibrator, which is disabled while
                // it is changed, or the 1300 ohm relay.
                if (!Hauptfenster.use_relais_for_ohm)
                {
                    gerate.dev_kalibrator.setOutputDisable();
                    Hauptfenster.add_debug_log("Schalte Kalibrator auf " + prf_allg.get_paramter(46) + " Ohm");
                    gerate.dev_kalibrator.setOhmAusgang(prf_allg.get_paramter(46));
                    gerate.dev_kalibrator.setOutputEnable();
                }
                else
                {
                    prf_allg.set_relais_1300Ohm(true);
                }
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                pruefindex++;
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, "");
 
                Hauptfenster.add_debug_log("Messwert 2 ");
                raw_value2 = read_aux_adc_raw_value_MW(Convert.ToInt32(prf_allg.get_paramter(93)), Convert.ToInt32(prf_allg.get_paramter(94)));
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                // After the second reading the resistance source is switched off, and then the
                // route is opened and all relays are dropped by set_speise_ohm(false).
                if (!Hauptfenster.use_relais_for_ohm)
                {
                    gerate.dev_kalibrator.setOutputDisable();
                }
                else
                {
                    prf_allg.set_relais_1300Ohm(false);
                }
                set_speise_ohm(false);
                pruefindex++;


                

                Hauptfenster.add_debug_log("Berechnung Faktor aus Messwert 1: " + raw_value1 + " und Messwert2: " + raw_value2);
                // Both words start at 0 and keep that value if berechnung_Ohm rejects the fit.
                ushort GAINadj = 0;
                short OFFSETadj = 0;
                // The set points 100 and 1300 must match the resistances applied above. Changing
                // parameter 45 or 46 without changing these constants gives a wrong gain. The bool
                // result is not checked; an out-of-range gain leaves both words at 0.
                berechnung_Ohm(100, 1300, raw_value1, raw_value2, 1, ref GAINadj, ref OFFSETadj);
                Hauptfenster.add_debug_log("Ergbnis: Faktor GAINadj: " + GAINadj + " und OFFSETadj: " + OFFSETadj);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                // GetBytes gives little-endian bytes and the reversal makes them big-endian.
                // Example: GAINadj 29491 (0x7333) becomes 73 33, and OFFSETadj -500 (0xFE0C)
                // becomes FE 0C.
                byte[] gain = BitConverter.GetBytes(GAINadj);
                Array.Reverse(gain);
                byte[] offset = BitConverter.GetBytes(OFFSETadj);
                Array.Reverse(offset);
                Hauptfenster.add_debug_log("Ergbnis: Faktor GAINadj: " + BitConverter.ToString(gain) + " und OFFSETadj: " + BitConverter.ToString(offset));
                // The resistance range fills bytes 0 and 1 of both six-byte buffers. Nothing is
                // written to the module until indices 42 and 43.
                data_0x66[0] = gain[0];
                data_0x66[1] = gain[1];
                data_0x63[0] = offset[0];
                data_0x63[1] = offset[1];
                Hauptfenster.add_debug_log("Ergbnis: Zwischenspeicher GAIN_0x66: " + BitConverter.ToString(data_0x66));
                Hauptfenster.add_debug_log("Ergbnis: Zwischenspeicher Offset_0x63: " + BitConverter.ToString(data_0x63));
                // Index 30 follows directly on index 29, the resistance calculation. It is
                // assigned explicitly here rather than by increment.
                pruefindex = 30;
                prf_allg.set_relais_2_4(false);
                Hauptfenster.add_debug_log("keine Vergleichsstelle");
                // The code writes 0x00 to 0x47 and records byte 0 of the read-back under index 30.
                byte[] data_type_noTube = new byte[] { 0x00 };
            prf_allg.write_io_link(0x47, 0, data_type_noTube);


                Hauptfenster.add_debug_log("keine Vergleichsstelle");
                byte[] data_status_of_asic2 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x47, 0, out data_status_of_asic2);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(data_status_of_asic2[0].ToString()), ""));


                pruefindex++;
                gerate.dev_kalibrator.setOutputDisable();
                Hauptfenster.add_debug_log("Schalte Kalibrator auf " + prf_allg.get_paramter(47) + " mV");
                // Parameter 47 is negated and scaled by 1/1000 and applied with reversed wiring.
                // Example: 8 gives -0.008.
                gerate.dev_kalibrator.setSpannungAusgang(prf_allg.get_paramter(47) / -1000);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                // set_speise_spannung disables the calibrator, so it is enabled only after the
                // routing is in place.
                set_speise_spannung(true, true);
                gerate.dev_kalibrator.setOutputEnable();
                pruefindex++;
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, "");
                Hauptfenster.add_debug_log("Messwert ");
                // The main ADC is read once per point, unlike the averaged auxiliary reading of
                // the resistance range.
                raw_value1 = read_main_adc_raw_value();
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                pruefindex++;
                gerate.dev_kalibrator.setOutputDisable();
                Hauptfenster.add_debug_log("Schalte Kalibrator auf " + prf_allg.get_paramter(48) + " mV");
                // Parameter 48 is scaled by 1/1000 and applied with normal polarity. Example: 75
                // gives 0.075.
                gerate.dev_kalibrator.setSpannungAusgang(prf_allg.get_paramter(48) / 1000);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                set_speise_spannung(true, false);
                gerate.dev_kalibrator.setOutputEnable();
                pruefindex++;
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, "");
 
                Hauptfenster.add_debug_log("Messwert ");
                raw_value2 = read_main_adc_raw_value();
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                set_speise_spannung(false, false);
                gerate.dev_kalibrator.setOutputDisable();
                pruefindex++;

                Hauptfenster.add_debug_log("Berechnung Faktor aus Messwert 1: " + raw_value1 + " und Messwert2: " + raw_value2);
                GAINadj = 0;
                OFFSETadj = 0;
                // The set points -8 and 75 are fixed here, while the applied voltages come from
                // parameters 47 and 48, so both have to agree for a correct gain. The divisor 8 is
                // applied to both raw counts before scaling.
                berechnung_mV(-8, 75, raw_value1, raw_value2, 8, ref GAINadj, ref OFFSETadj);
                Hauptfenster.add_debug_log("Ergbnis: Faktor GAINadj: " + GAINadj + " und OFFSETadj: " + OFFSETadj);

                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                gain = BitConverter.GetBytes(GAINadj);
                Array.Reverse(gain);
                offset = BitConverter.GetBytes(OFFSETadj);
                Array.Reverse(offset);
                Hauptfenster.add_debug_log("Ergbnis: Faktor GAINadj: " + BitConverter.ToString(gain) + " und OFFSETadj: " + BitConverter.ToString(offset));
                // The first voltage range fills bytes 2 and 3 and leaves the resistance words in
                // bytes 0 and 1.
                data_0x66[2] = gain[0];
                data_0x66[3] = gain[1];
                data_0x63[2] = offset[0];
                data_0x63[3] = offset[1];
                Hauptfenster.add_debug_log("Ergbnis: Zwischenspeicher GAIN_0x66: " + BitConverter.ToString(data_0x66));
                Hauptfenster.add_debug_log("Ergbnis: Zwischenspeicher Offset_0x63: " + BitConverter.ToString(data_0x63));
                // Index 36 follows index 35, this range's calculation.
                pruefindex = 36;
                gerate.dev_kalibrator.setOutputDisable();
                Hauptfenster.add_debug_log("Schalte Kalibrator auf " + prf_allg.get_paramter(49) + " mV");
                // Parameter 49 is negated and applied with reversed wiring before the type change.
                // The module therefore switches mode while the reference is already present.
                gerate.dev_kalibrator.setSpannungAusgang(prf_allg.get_paramter(49) / -1000);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                set_speise_spannung(true, true);
                gerate.dev_kalibrator.setOutputEnable();
                pruefindex++;
                Hauptfenster.add_debug_log("Write DeviceTyp Typ R");
                // The type code written here is named "Typ R" in the log. Its switch_mode result
                // is recorded under index 37.
                byte[] data_device_typeR = new byte[] { 0x0F };
                double modus_r = prf_allg.switch_mode(data_device_typeR, prf_allg.get_toleranz(pruefindex).Item4, 3);


                erg.Add(prf_allg.add_pruefergebnis(pruefindex, modus_r, ""));
                pruefindex++;
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, "");
 
                Hauptfenster.add_debug_log("Messwert ");
                raw_value1 = read_main_adc_raw_value();
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                pruefindex++;
                gerate.dev_kalibrator.setOutputDisable();
                Hauptfenster.add_debug_log("Schalte Kalibrator auf " + prf_allg.get_paramter(50) + " mV");
                gerate.dev_kalibrator.setSpannungAusgang(prf_allg.get_paramter(50) / 1000);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                set_speise_spannung(true, false);
                gerate.dev_kalibrator.setOutputEnable();
                pruefindex++;
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, "");
 
                Hauptfenster.add_debug_log("Messwert ");
                raw_value2 = read_main_adc_raw_value();
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                set_speise_spannung(false, false);
                gerate.dev_kalibrator.setOutputDisable();
                pruefindex++;

                // Berechnen
                Hauptfenster.add_debug_log("Berechnung Faktor aus Messwert 1: " + raw_value1 + " und Messwert2: " + raw_value2);
                GAINadj = 0;
                OFFSETadj = 0;
                // The set points -20 and 20 must match parameters 49 and 50, and the divisor 16 is
                // applied to both raw counts.
                berechnung_mV(-20, 20, raw_value1, raw_value2, 16, ref GAINadj, ref OFFSETadj);
                Hauptfenster.add_debug_log("Ergbnis: Faktor GAINadj: " + GAINadj + " und OFFSETadj: " + OFFSETadj);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                gain = BitConverter.GetBytes(GAINadj);
                Array.Reverse(gain);
                offset = BitConverter.GetBytes(OFFSETadj);
                Array.Reverse(offset);
                Hauptfenster.add_debug_log("Ergbnis: Faktor GAINadj: " + BitConverter.ToString(gain) + " und OFFSETadj: " + BitConverter.ToString(offset));
                // The second voltage range fills bytes 4 and 5, which completes both buffers.
                data_0x66[4] = gain[0];
                data_0x66[5] = gain[1];
                data_0x63[4] = offset[0];
                data_0x63[5] = offset[1];
                Hauptfenster.add_debug_log("Ergbnis: Zwischenspeicher GAIN_0x66: " + BitConverter.ToString(data_0x66));
                Hauptfenster.add_debug_log("Ergbnis: Zwischenspeicher Offset_0x63: " + BitConverter.ToString(data_0x63));
                // Index 42 follows index 41, the last calculation.
                pruefindex = 42;
                Hauptfenster.add_debug_log("Speichern der Offset-Werte in 0x63");
                bool geschrieben;
                // The offsets are written to 0x63 before the gains go to 0x66. Each write result
                // is recorded as its own index.
                geschrieben = prf_allg.write_io_link(0x63, 0, data_0x63);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, geschrieben, ""));
                pruefindex++;
                Hauptfenster.add_debug_log("Speichern der Gain-Werte in 0x66");
                geschrieben = prf_allg.write_io_link(0x66, 0, data_0x66);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, geschrieben, ""));

                pruefindex++;
                Hauptfenster.add_debug_log("Im Eeprom sichern");
                byte[] data_0x61 = new byte[1] { 0xa5 };
                // The code then writes 0xa5 to 0x61 and waits for the Item4 of tolerance index 44
                // before the test reset.
                geschrieben = prf_allg.write_io_link(0x61, 0, data_0x61);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, geschrieben, ""));
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, " bis Speicherung durchgeführt ist.");

                prf_allg.pruefung_reset();
                // Any failed index from 21 to 44 fails the calibration, even though the buffers
                // were written.
                for (int i = 0; i < erg.Count; i++) if (erg[i] == false) return false;
                return true;
            }
            catch (Exception e)
            {
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Converts two raw resistance readings into values and fits a line through the two set
        /// points. The gain and offset words are written through the ref parameters only when the
        /// factor is above 0.99 and below 1.01.
        /// </summary>
        private bool berechnung_Ohm(int Messpunkt1, int Messpunkt2, int raw_value1, int raw_value2, int adc_gain, ref UInt16 GAINadj, ref Int16 OFFSETadj)
        {
            // Both operands are int, so the division by adc_gain is integer division. With
            // adc_gain 1, as the caller passes, it is exact. The negation turns a negative raw
            // count into a positive value. Example: -208000 gives about 99.68.
            double val = -raw_value1 / adc_gain * 0.0004792213439941406;
            double val1 = -raw_value2 / adc_gain * 0.0004792213439941406;
            Hauptfenster.add_debug_log("berechnung: Messpunkt1: " + Messpunkt1 + " Messwert1: " + val + " Messpunkt2: " + Messpunkt2 + " Messwert2: " + val1);
            // This is a two-point line fit: the factor maps the measured span onto the span
            // between the set points. Example: set points 100 and 1300, measured 100.5 and 1301.7,
            // gives factor 1200 / 1201.2 ≈ 0.999. If both readings are equal, the divisor is zero
            // and the factor becomes infinite, which the range check rejects.
            double adj_factor = (Messpunkt2 - Messpunkt1) / (val1 - val);
            // The offset is the first set point minus the corrected first reading. Example: 100.5
            // with factor 0.999 gives 100 - 100.40, about -0.40, stored as OFFSETadj -400.
            double adj_offset = Messpunkt1 - val * adj_factor;
            // A factor outside the range returns false before either ref parameter is written.
            if (adj_factor >= 1.01 || adj_factor <= 0.99) return false;
            else
            {
                Hauptfenster.add_debug_log("berechnung: GAIN: " + adj_factor + " OFFSET: " + adj_offset);
                // The gain is stored relative to 0.99, in steps of 1/3276800. A factor of 0.99
                // gives 0, 1.0 gives 32768, and 0.999 gives about 29491. A factor of 1.01 or more,
                // or 0.99 or less, is rejected above and leaves both words unchanged. Convert
                // rounds to the nearest value; it does not truncate.
                GAINadj = Convert.ToUInt16((adj_factor - 0.99) * 100.0 * 32768);
                OFFSETadj = Convert.ToInt16(adj_offset * 1000.0);
                Hauptfenster.add_debug_log("berechnung: GAINadj: " + GAINadj + " OFFSETadj: " + OFFSETadj);
                return true;
            }
        }

        private bool berechnung_mV(int Messpunkt1, int Messpunkt2, int raw_value1, int raw_value2, int adc_gain, ref UInt16 GAINadj, ref Int16 OFFSETadj)
        {
            // The division by adc_gain is done in double: with adc_gain 8, a raw count of -80007
            // becomes -10000.875 before scaling. Example: -(-800000) / 8 * 0.00014305 ≈ 14.31.
            double val = -raw_value1 / (double)adc_gain * 0.0001430511474609375;
            double val1 = -raw_value2 / (double)adc_gain * 0.0001430511474609375;
            Hauptfenster.add_debug_log("berechnung: Messpunkt1: " + Messpunkt1 + " Messwert1: " + val + " Messpunkt2: " + Messpunkt2 + " Messwert2: " + val1);
            // Example: set points -8 and 75 with readings -8.1 and 75.3 give 83 / 83.4, about
            // 0.99520, which encodes as GAINadj about 17052.
            double adj_factor = (Messpunkt2 - Messpunkt1) / (val1 - val);
            // For the same example the offset is -8 + 8.061, about 0.061, which becomes OFFSETadj
            // 61.
            double adj_offset = Messpunkt1 - val * adj_factor;
            // Readings that are equal give an infinite factor, and NaN fails both comparisons. An
            // infinite factor returns false here. A NaN factor reaches Convert.ToUInt16, which
            // throws, and the exception is handled by the calibration step's catch block.
            if (adj_factor >= 1.01 || adj_factor <= 0.99) return false;
            else
            {
                Hauptfenster.add_debug_log("berechnung: GAIN: " + adj_factor + " OFFSET: " + adj_offset);
                // Same encoding as the resistance channel. The factor must be above 0.99 and
                // below 1.01, or the words stay unchanged.
                GAINadj = Convert.ToUInt16((adj_factor - 0.99) * 100.0 * 32768);
                OFFSETadj = Convert.ToInt16(adj_offset * 1000.0);
                Hauptfenster.add_debug_log("berechnung: GAINadj: " + GAINadj + " OFFSETadj: " + OFFSETadj);
                return true;
            }
        }

        /// <summary>
        /// Checks the calibration with known sources under indices 45 to 70. For each temperature
        /// reading it records both the value and its difference from a fixed expected temperature.
        /// It also records the read-back of the 0x47 mode byte and, at the end, byte 0 of index
        /// 0x44 after a reset.
        /// </summary>
        private bool pruefung_9_0_0_Check_Kalibrierung(bool einzelschritt)
        {
            int pruefindex = 45;

            double strom = prf_allg.get_paramter(33);
            double spannung = prf_allg.get_paramter(34);
            Hauptfenster.add_debug_log("pruefung_9_0_0_Check_Kalibrierung: Setze Spannung:" + spannung + " und Strom:" + strom);

            gerate.dev_netzteil.setSpannung(spannung, 1);
            gerate.dev_netzteil.setStrom(strom, 1);


            Hauptfenster.add_debug_log("Schalte Matrix");
            string matrix_ident = "";
            if (einzelschritt)
            {
                gerate.dev_netzteil.PowerOff(1);
                matrix_ident = gerate.dev_matrix.ident();
                gerate.dev_matrix.reset();
            }
            set_power_master_ground(1, true);
            set_power_master_pruefling_plus(2, true);
            //Schalten Sie den Kanal ein
            Hauptfenster.add_debug_log("Schalte Netzteil Kanal 0 ein");
            gerate.dev_netzteil.PowerOn(1);
            Hauptfenster.add_debug_log("Warten auf IO-Link Ready");
            prf_allg.wait_IO_Link_ready(3000);
            System.Threading.Thread.Sleep(500);

            try
            {
                double Messwert = 0;
                List<bool> erg = new List<bool>();
                // A fixed 5 s pause comes before the first source is applied.
                System.Threading.Thread.Sleep(5000);

                set_speise_ohm(true);
                prf_allg.set_relais_2_4(true);
                // In calibrator mode the first resistance is parameter 51. In relay mode it is the
                // 100 ohm relay, and the expected temperature further down changes with this
                // choice.
                if (!Hauptfenster.use_relais_for_ohm)
                {
                    gerate.dev_kalibrator.setOhmAusgang(prf_allg.get_paramter(51));
                    gerate.dev_kalibrator.setOutputEnable();
                }
                else
                {
                    prf_allg.set_relais_100Ohm(true);
                }
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, "");
                pruefindex++;
                Hauptfenster.add_debug_log("Umschalten auf externe Vergleichsstelle");
                byte[] data_type_PT1000_e = new byte[] { 0x02 };
            prf_allg.write_io_link(0x47, 0, data_type_PT1000_e);
                byte[] data_status_of_asic = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x47, 0, out data_status_of_asic);
                // The code writes 0x02 to 0x47 and records byte 0 of the read-back under index 46.
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(data_status_of_asic[0].ToString()), ""));
                pruefindex++;
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, " bis Messung startet.");
                Messwert = read_prozessdaten_value_in_Celius();
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, Messwert, "°C"));
                pruefindex++;
                // The difference is the expected value minus the reading: -30 °C with the
                // calibrator, 0 °C with the relay. Example: a reading of -29.6 records -0.4.
                if (!Hauptfenster.use_relais_for_ohm)
                    erg.Add(prf_allg.add_pruefergebnis(pruefindex, ((-30) - Messwert), "°C"));
                else
                    erg.Add(prf_allg.add_pruefergebnis(pruefindex, ((0) - Messwert), "°C"));
                pruefindex++;
                // Another fixed 5 s comes before the second resistance. set_speise_ohm(true) does
                // not drop the relay switched on for the first point.
                System.Threading.Thread.Sleep(5000);

                set_speise_ohm(true);
                prf_allg.set_relais_2_4(true);
                if (!Hauptfenster.use_relais_for_ohm)
                {
                    gerate.dev_kalibrator.setOhmAusgang(prf_allg.get_paramter(52));
                    gerate.dev_kalibrator.setOutputEnable();
                }
                else
                {
                    // In relay mode the second point uses the 120 ohm relay. Its expected value is
                    // 51.6 °C, against 90 °C for parameter 52 on the calibrator.
                    prf_allg.set_relais_120Ohm(true);
                }
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, "");
                pruefindex++;
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, " bis Messung startet.");
                Messwert = read_prozessdaten_value_in_Celius();
                // 100 readings 100 ms apart take about 10 s. Only the last one is recorded under
                // index 50 and used for the difference.
                List<double> messwerte = new List<double>();
                for (int z = 0; z < 100; z++)
                {
                    Messwert = read_prozessdaten_value_in_Celius();
                    Thread.Sleep(100);
                    messwerte.Add(Messwert);
                }
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, Messwert, "°C"));
                set_speise_ohm(false);
                pruefindex++;
                // The expected value minus the last reading is recorded under index 51. Example:
                // 89.7 against 90 records 0.3.
                if (!Hauptfenster.use_relais_for_ohm)
                    erg.Add(prf_allg.add_pruefergebnis(pruefindex, 90 - Messwert, "°C"));
                else
                    erg.Add(prf_allg.add_pruefergebnis(pruefindex, 51.6 - Messwert, "°C"));

                prf_allg.set_relais_2_4(true);
                pruefindex++;
                Hauptfenster.add_debug_log("Umschalten auf interne Vergleichsstelle");
                byte[] data_type_PT1000_i = new byte[] { 0x01 };
            // The code writes 0x01 to 0x47, which the log names the internal reference, and
            // records byte 0 of the read-back under index 52.
            prf_allg.write_io_link(0x47, 0, data_type_PT1000_i);
                byte[] data_status_of_asic1 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x47, 0, out data_status_of_asic1);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(data_status_of_asic1[0].ToString()), ""));
                pruefindex++;
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, " bis Messung startet.");
                Messwert = read_prozessdaten_value_in_Celius();
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, Messwert, "°C"));
                pruefindex++;
                Hauptfenster.add_debug_log("Umschalten auf keine Vergleichsstelle");
                // The code writes 0x00 to 0x47 and records the read-back under index 54 before the
                // voltage points begin.
                byte[] data_type_noTube = new byte[] { 0x00 };
            prf_allg.write_io_link(0x47, 0, data_type_noTube);
                byte[] data_status_of_asic2 = new byte[2];
                gerate.dev_IOlink.ReadDeviceData(0x47, 0, out data_status_of_asic2);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(data_status_of_asic2[0].ToString()), ""));
                pruefindex++;

                // From here the voltage source replaces the resistance source. Reversed wiring is
                // paired with the negated parameters 53 and 55.
                set_speise_spannung(true, true);
                prf_allg.set_relais_2_4(false);
                // Parameter 53 is negated and scaled by 1/1000. set_speise_spannung disabled the
                // output just before, so it is enabled again two lines later.
                gerate.dev_kalibrator.setSpannungAusgang(prf_allg.get_paramter(53) / -1000);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                gerate.dev_kalibrator.setOutputEnable();
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, "");
                pruefindex++;
                Hauptfenster.add_debug_log("Umschalten auf Type E");
                byte[] data_device_type = new byte[] { 0x0E };
                // Switching to the type named E comes after the voltage is applied. The expected
                // temperature for this reading is -190 °C.
                double modus_e = prf_allg.switch_mode(data_device_type, prf_allg.get_toleranz(pruefindex).Item4, 3);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, modus_e, ""));
                pruefindex++;
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, " bis Messung startet.");
                Messwert = read_prozessdaten_value_in_Celius();
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, Messwert, "°C"));
                set_speise_spannung(false,false);
                pruefindex++;
                // Example: a reading of -189.5 records -0.5.
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, (-190) - Messwert, "°C"));
                pruefindex++;
                set_speise_spannung(true, false);
                gerate.dev_kalibrator.setSpannungAusgang(prf_allg.get_paramter(54) / 1000);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                gerate.dev_kalibrator.setOutputEnable();
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, "");
                pruefindex++;
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, " bis Messung startet.");
                Messwert = read_prozessdaten_value_in_Celius();
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, Messwert, "°C"));
                set_speise_spannung(false, false);
                pruefindex++;
                // The forward point from parameter 54 is expected at 990 °C.
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, 990 - Messwert, "°C"));
                pruefindex++;
                set_speise_spannung(true, true);
                gerate.dev_kalibrator.setSpannungAusgang(prf_allg.get_paramter(55) / -1000);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                gerate.dev_kalibrator.setOutputEnable();
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, "");
                pruefindex++;
                Hauptfenster.add_debug_log("Umschalten auf Type R");
                byte[] data_device_typ = new byte[] { 0x0F };
                double modus_r = prf_allg.switch_mode(data_device_typ, prf_allg.get_toleranz(pruefindex).Item4, 3);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, modus_r, ""));
                // Besides switch_mode, the same type code 0x0F is written straight to 0x44. Index
                // 70 reads 0x44 back after the reset at the end.
                prf_allg.write_io_link(0x44, 0, data_device_typ);
                pruefindex++;
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, " bis Messung startet.");
                Messwert = read_prozessdaten_value_in_Celius();
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, Messwert, "°C"));
                set_speise_spannung(false, false);
                pruefindex++;
                // The reversed point from parameter 55 under the type named R is expected at -45
                // °C.
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, -45 - Messwert, "°C"));
                pruefindex++;
                set_speise_spannung(true, false);
                gerate.dev_kalibrator.setSpannungAusgang(prf_allg.get_paramter(56) / 1000);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                gerate.dev_kalibrator.setOutputEnable();
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, "");
                pruefindex++;
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, " bis Messung startet.");
                Messwert = read_prozessdaten_value_in_Celius();
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, Messwert, "°C"));
                set_speise_spannung(false, false);
                pruefindex++;
                // The forward point from parameter 56 is expected at 1760 °C. Example: 1758.2
                // records 1.8.
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, 1760 - Messwert, "°C"));
                pruefindex++;

                // The module is reset and given up to 3 s for IO-Link before index 69 is recorded
                // as passed. Index 70 then checks that the type in 0x44 is still set after the
                // reset.
                prf_allg.reset_device(false, false, true, 2, -1);
                prf_allg.wait_IO_Link_ready(3000);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, true, ""));
                prf_allg.warten(prf_allg.get_toleranz(pruefindex).Item4, " Warten bis bereit.");
                pruefindex++;
                byte[] data_device_type_read = new byte[2];
                // Only byte 0 of the reply is recorded, as a decimal number. Example: 0x0F records
                // 15.
                gerate.dev_IOlink.ReadDeviceData(0x44, 0, out data_device_type_read);
                erg.Add(prf_allg.add_pruefergebnis(pruefindex, Convert.ToDouble(data_device_type_read[0].ToString()), ""));


                // The test reset runs before the verdict, so the sources and routing are released
                // even when a reading failed.
                prf_allg.pruefung_reset();
                for (int i = 0; i < erg.Count; i++) if (erg[i] == false) return false;
                return true;
            }
            catch (Exception e)
            {
                prf_allg.pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

    }
}
