/*
 * Runs the shared steps of an IO-Link module test. It loads tolerance, readjust and parameter
 * tables from semicolon-separated files chosen by module type, checks measured values against them
 * and lists each result, coloured pass or fail, in the form's ListViews. Device work goes through
 * the equipment bundle gerate: writes to the module normally pass through write_io_link, which
 * keeps writes 500 ms apart and reconnects the IO-Link master on failure, while reset_device,
 * setFactoryMode and the readjust resets drive the registers directly. List changes are marshalled
 * to the UI thread with Invoke, while waits and message boxes block the calling test thread. The
 * tables must be loaded, as the constructor does, before get_toleranz, get_reabgleich or
 * get_paramter is called.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ME.Test.IO_Link_Adapter;
using System.Text;


namespace Pruefsystem
{
    /// <summary>
    /// Holds the state of one test run: the two result lists, the loaded tables, the prefix switch
    /// and the selected article. All are fixed by the constructor except modul_type, which
    /// set_modultype changes, and the tables, which reinit_pruefung reloads.
    /// </summary>
    class pruefungen_allg
    {
        /// <summary>
        /// Per-check rows: item text plus three subitems (min, max, actual), with a YellowGreen or
        /// Red back colour that einzelpruefung_add mirrors into Hauptfenster.lst_ok_nio.
        /// </summary>
        ListView lst_pruefung;
        /// <summary>
        /// Test group rows. This class only adds, removes and clears them, with no colour
        /// bookkeeping.
        /// </summary>
        ListView lst_gruppe;

        /// <summary>
        /// Lines of the tolerance file chosen by lade_toleranzen. get_toleranz splits line nr at
        /// ';' and reads the description from field 1, min from 2, max from 3 and a time in ms from
        /// 4.
        /// </summary>
        string[] toleranzen;
        /// <summary>
        /// Lines of the parameter file. get_paramter reads the number in field 1 of line nr.
        /// </summary>
        string[] parameter;
        /// <summary>
        /// Lines of the readjust file, in the same layout as toleranzen. Only the first four
        /// branches of lade_toleranzen set it, so the other module types keep whatever was loaded
        /// before.
        /// </summary>
        string[] re_abgleich;
        /// <summary>
        /// When true, FindePraefix scales values into 1..999 and adds an SI prefix; when false it
        /// prints them unscaled.
        /// </summary>
        bool praefix;

        /// <summary>
        /// Shared with the rest of the program: this class reads its option flags and config_dir,
        /// logs through it, and also writes back re_abgleich, hold_on and modul_MEProductionCode.
        /// </summary>
        frm_pruefsystem Hauptfenster;
        /// <summary>
        /// Article data. Its modul_type picks the config files, and its strings and byte arrays are
        /// what schreibe_moduldaten_allg writes to the module.
        /// </summary>
        Editoren.artikel.str_artikel artikel_geweahlt;

        /// <summary>
        /// Equipment bundle (power supply, multimeter, switching matrix, IO-Link master, LED
        /// testers). Every hardware call in this class goes through it.
        /// </summary>
        str_geraete_schrank gerate;
        


        /// <summary>
        /// Loads the tables before touching the lists, so a missing or unreadable config file
        /// throws out of the constructor before anything is cleared. Each Invoke runs its delegate
        /// on the thread that owns the list and waits for it to finish.
        /// </summary>
        public pruefungen_allg(frm_pruefsystem Hauptfenster, ListView lst_gruppe, ListView lst_pruefung, str_geraete_schrank gerate,
                               bool praefix, Editoren.artikel.str_artikel artikel_geweahlt)
        {
            this.Hauptfenster = Hauptfenster;
            this.gerate = gerate;
            this.lst_pruefung = lst_pruefung;
            this.lst_gruppe = lst_gruppe;
            this.praefix = praefix;
            this.artikel_geweahlt = artikel_geweahlt;

            lade_toleranzen();
            lade_paramter();

            lst_gruppe.Invoke(new MethodInvoker(delegate()
            {
                lst_gruppe.Items.Clear();
            }));

            lst_pruefung.Invoke(new MethodInvoker(delegate()
            {
                // In the only_testmodus_test mode earlier rows stay in the check list.
                // reinit_pruefung, by contrast, clears it in every mode.
                if (!Hauptfenster.only_testmodus_test)
                    lst_pruefung.Items.Clear();
            }));

            // new DateTime() is DateTime.MinValue, so the first write_io_link finds the 500 ms gap
            // long passed and sends at once.
            last_write = new DateTime();
        }

        /// <summary>
        /// Only changes modul_type. The loaded tables stay as they are until reinit_pruefung calls
        /// lade_toleranzen again.
        /// </summary>
        public void set_modultype(int modultyp)
        {
            Hauptfenster.add_debug_log("Stelle Modultype um: \t" + modultyp.ToString());
            this.artikel_geweahlt.modul_type = modultyp;
        }

        /// <summary>
        /// Adds the row on the UI thread and records its verdict in lst_ok_nio: "1" for YellowGreen
        /// and "0" for Red. Rows of any other colour get no entry. The two lists therefore stay
        /// index-aligned only while every row is green or red, and einzelpruefung_remove relies on
        /// that alignment.
        /// </summary>
        public void einzelpruefung_add(ListViewItem item)
        {
            lst_pruefung.Invoke(new MethodInvoker(delegate()
            {
                lst_pruefung.Items.Add(item);
                // Scrolls to the new last row so the latest result stays in view.
                lst_pruefung.EnsureVisible(lst_pruefung.Items.Count - 1);

                if (item.BackColor == Color.YellowGreen)
                    Hauptfenster.lst_ok_nio.Items.Add("1");

                if (item.BackColor == Color.Red)
                    Hauptfenster.lst_ok_nio.Items.Add("0");
            }));
        }

        /// <summary>
        /// Expects an item with at least three subitems, as the add methods build. Subitems 1 and 2
        /// (min and max) change only while debug_infos is set; the text and subitem 3 (actual)
        /// always change. The colour and the lst_ok_nio entry are left as they were.
        /// </summary>
        public void einzelpruefung_update(ListViewItem item, string text, string SubItems_1, string SubItems_2, string SubItems_3)
        {
            lst_pruefung.Invoke(new MethodInvoker(delegate()
            {

                    item.Text = text;

                    if (Hauptfenster.debug_infos)
                    {
                        item.SubItems[1].Text = SubItems_1;
                        item.SubItems[2].Text = SubItems_2;
                    }

                    item.SubItems[3].Text = SubItems_3;
            }));
        }

        /// <summary>
        /// Lists a result that is already text, with no tolerance lookup; the caller decides pass
        /// or fail. schreibe_moduldaten_allg uses it with empty min and max and "ok" or "fail" as
        /// the actual value.
        /// </summary>
        public void add_preufergebnis(string text, string min, string max, string ist, bool status)
        {
            Hauptfenster.add_debug_log("Add Pruefergebniss: \t" + text + " - Min: " + min + " - Max: " + max + " - Ist: " + ist + " - Bewertung: " + status.ToString());

            ListViewItem item = new ListViewItem();
            item.Text = text;

            item.SubItems.Add(min);
            item.SubItems.Add(max);
            item.SubItems.Add(ist);

            // The colour is the verdict that einzelpruefung_add turns into the "1" or "0" entry of
            // lst_ok_nio.
            if (status)
                item.BackColor = Color.YellowGreen;
            else
                item.BackColor = Color.Red;

            // Goes through einzelpruefung_add so that the lst_ok_nio count moves in step with the
            // row.
            einzelpruefung_add(item);
        }

        /// <summary>
        /// Adds a group row on the UI thread and scrolls to it.
        /// </summary>
        public void pruefgruppe_add(ListViewItem item)
        {
            lst_gruppe.Invoke(new MethodInvoker(delegate()
            {
                lst_gruppe.Items.Add(item);
                lst_gruppe.EnsureVisible(lst_gruppe.Items.Count - 1);
            }));
        }

        /// <summary>
        /// Uses the row's position in lst_pruefung as the position in lst_ok_nio, which matches
        /// only while both lists were filled in step by einzelpruefung_add. The index is read
        /// before the row is removed, because removing it first would shift the positions. A row
        /// that is neither green nor red removes nothing from lst_ok_nio. An item that is not in
        /// the list gives index -1, and RemoveAt then throws for a green or red row.
        /// </summary>
        void einzelpruefung_remove(ListViewItem item)
        {
            lst_pruefung.Invoke(new MethodInvoker(delegate()
            {
                int index = lst_pruefung.Items.IndexOf(item);
            
                if (item.BackColor == Color.YellowGreen)
                    Hauptfenster.lst_ok_nio.Items.RemoveAt(index);

                if (item.BackColor == Color.Red)
                    Hauptfenster.lst_ok_nio.Items.RemoveAt(index);
            
                lst_pruefung.Items.Remove(item);
            }));
        }

        /// <summary>
        /// Removes a group row on the UI thread. Removing an item that is not in the list does
        /// nothing.
        /// </summary>
        public void pruefgruppe_remove(ListViewItem item)
        {
            lst_gruppe.Invoke(new MethodInvoker(delegate()
            {
                lst_gruppe.Items.Remove(item);
            }));
        }

        /// <summary>
        /// Maps true to 1 and false to 0 and checks that number against the tolerance line. A check
        /// meant to pass on true therefore needs a line whose range holds 1. With min 1 and max 1,
        /// true gives 1 and passes; false gives 0 and fails. The praefix argument is the unit text
        /// passed to FindePraefix.
        /// </summary>
        public bool add_pruefergebnis(int tol_nr, bool ist, String praefix)
        {
            int int_ist = 0;
            if (ist)
                int_ist = 1;

            return add_pruefergebnis(tol_nr, int_ist, praefix);
        }

        /// <summary>
        /// Same check with readjust number 0, which turns the readjust test off.
        /// </summary>
        public bool add_pruefergebnis(int tol_nr, double ist, String praefix)
        {
            return (add_pruefergebnis(tol_nr, ist, praefix, 0));
        }

        /// <summary>
        /// Checks ist against the inclusive min and max of tolerance line tol_nr and lists the row.
        /// It returns true on a pass, and also on a fail while ignore_error is set. The unit in
        /// praefix only shapes the listed text; the comparison uses the raw doubles.
        /// </summary>
        public bool add_pruefergebnis(int tol_nr, double ist, String praefix, int re_abgleich_nr)
        {

            Tuple<string, double, double, int> werte = get_toleranz(tol_nr);

            ListViewItem item = new ListViewItem();

            double min = werte.Item2;
            double max = werte.Item3;

            item.Text = werte.Item1;
            // FindePraefix already returns a string, so the ToString calls leave the text
            // unchanged.
            item.SubItems.Add(FindePraefix(min, praefix).ToString());
            item.SubItems.Add(FindePraefix(max, praefix).ToString());
            item.SubItems.Add(FindePraefix(ist, praefix).ToString());

            Hauptfenster.add_debug_log("RAW-Werte: \tText: " + item.Text +"Min: "+ min.ToString() + " Max: " + max.ToString() + " Ist: " + ist.ToString());
            Hauptfenster.add_debug_log("FindePraefix Runde für Eintrag in Liste:\t Min: " + FindePraefix(min, praefix).ToString() + 
                " Max: " + FindePraefix(max, praefix) .ToString()+ " Ist: " + FindePraefix(ist, praefix).ToString());
            // The single-step pause comes before the verdict, so the operator sees the measured
            // value before the coloured row appears.
            hold_pruef(item.Text, FindePraefix(ist, praefix).ToString());

            bool Abgleich = false;
            // A nonzero re_abgleich_nr also looks up a readjust window, and an ist inside it asks
            // for readjustment. Example: tolerance 4.9..5.1, window 5.2..5.5 and ist 5.3 give a
            // red row, a false return and Hauptfenster.re_abgleich set to true.
            if (re_abgleich_nr != 0)
            {
                // With an empty readjust table get_reabgleich returns the range 0..0, so only an
                // ist of exactly 0 falls inside the window.
                Tuple<string, double, double, int> werte_re_abgleich = get_reabgleich(re_abgleich_nr);
                Hauptfenster.add_debug_log("Abgleich RAW-Werte: \t Min: " + werte_re_abgleich.Item2.ToString() +" Max: " + werte_re_abgleich.Item3.ToString()+ " Ist: " + ist.ToString() );
                if((ist >= werte_re_abgleich.Item2) && (ist <= werte_re_abgleich.Item3))
                {
                    Hauptfenster.add_debug_log("Abgleich angefordert!");
                    Abgleich = true;
                }
            }

            // Both bounds are inclusive. With min 4.9 and max 5.1, an ist of exactly 5.1 passes.
            if ((ist >= min) &&
                (ist <= max))
            {
                item.BackColor = Color.YellowGreen;
                einzelpruefung_add(item);
                return true;
            }
            else
            {
                item.BackColor = Color.Red;
                einzelpruefung_add(item);

                // ignore_error turns a fail into a true return and also skips the readjust flag.
                // The row is still listed red and counted as "0".
                if (!Hauptfenster.ignore_error)
                {
                    // This class only ever sets the flag to true and never clears it.
                    if (Abgleich)
                        Hauptfenster.re_abgleich = true;

                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Reloads all three tables for the current modul_type and empties both lists, ignoring
        /// only_testmodus_test. Call it after set_modultype so that the new type's files take
        /// effect.
        /// </summary>
        public void reinit_pruefung()
        {
            lade_toleranzen();
            lade_paramter();

            lst_gruppe.Invoke(new MethodInvoker(delegate()
            {
                lst_gruppe.Items.Clear();
            }));

            lst_pruefung.Invoke(new MethodInvoker(delegate()
            {
                lst_pruefung.Items.Clear();
            }));
        }

        /// <summary>
        /// Acts only while hold_on is set. A modal box shows the check text and the value and
        /// blocks the test thread until the operator answers.
        /// </summary>
        void hold_pruef(string beschreibung, string ist_wert)
        {
            if (Hauptfenster.hold_on)
            {
                DialogResult Result = MessageBox.Show("Prüfung wird angehaltet. Zum Fortsetzen mit OK bestätigen \n\n" + beschreibung + "\n Aktueller Messwert: " + ist_wert + "\n\n(Im Einzelschrittmodus kann der Ist-Wert unter Umständen (Timings) nicht korrekt sein)", "Einzelschritt", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                // Cancel clears hold_on, so all later checks run without stopping until something
                // sets it again.
                if (Result == DialogResult.Cancel)
                {
                    MessageBox.Show("Prüfung wird nun ohne Unterbrechung fortgesetzt", "Einzelschritt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Hauptfenster.hold_on = false;
                }
            }
        }

        /// <summary>
        /// Chooses the tolerance file, and for the first four groups also the readjust file, from
        /// modul_type. The IO-Link in type and the AIN device range share one pair of files, the
        /// out type and the AOUT range another, and the two Modul_typ groups tested next use the
        /// files ending in _sw. The range tests rely on the order of gl.enum_dev_type between its
        /// Multi and 4_20mA members. A type that matches no branch leaves both tables as they were;
        /// on the constructor's first call that means null, and get_toleranz then throws.
        /// </summary>
        void lade_toleranzen()
        {
            if ((artikel_geweahlt.modul_type == (int)Modul_typ.Allg_Modul_Io_Link_In) ||
                ((artikel_geweahlt.modul_type >= (int)gl.enum_dev_type.FT_AIN_Multi) && (artikel_geweahlt.modul_type <= (int)gl.enum_dev_type.FT_AIN_4_20mA)))
            {
                toleranzen = System.IO.File.ReadAllLines(Hauptfenster.config_dir + "pruef_config_io_link_in.shsw", Encoding.Default);
                re_abgleich = System.IO.File.ReadAllLines(Hauptfenster.config_dir + "pruef_config_io_link_abgleich.shsw", Encoding.Default);
            }
            else if ((artikel_geweahlt.modul_type == (int)Modul_typ.Allg_Modul_Io_Link_Out) ||
                     ((artikel_geweahlt.modul_type >= (int)gl.enum_dev_type.FT_AOUT_Multi) && (artikel_geweahlt.modul_type <= (int)gl.enum_dev_type.FT_AOUT_4_20mA)))
            {
                toleranzen = System.IO.File.ReadAllLines(Hauptfenster.config_dir + "pruef_config_io_link_out.shsw", Encoding.Default);
                re_abgleich = System.IO.File.ReadAllLines(Hauptfenster.config_dir + "pruef_config_io_link_abgleich.shsw", Encoding.Default);
            }

            else if ((artikel_geweahlt.modul_type == (int)Modul_typ.ISHW_IO_Link_Pf_In) ||
                     (artikel_geweahlt.modul_type == (int)Modul_typ.ISHW_IO_Link_In) ||
                     (artikel_geweahlt.modul_type == (int)Modul_typ.ISHW_IO_Link_Wand_Out) ||
                     (artikel_geweahlt.modul_type == (int)Modul_typ.ISHW_IO_Link_Pf_Out_2ch))
            {
                toleranzen = System.IO.File.ReadAllLines(Hauptfenster.config_dir + "pruef_config_io_link_in_sw.shsw", Encoding.Default);
                re_abgleich = System.IO.File.ReadAllLines(Hauptfenster.config_dir + "pruef_config_io_link_abgleich_sw.shsw", Encoding.Default);
            }
            else if ((artikel_geweahlt.modul_type == (int)Modul_typ.ISHW_IO_Link_Pf_Out) ||
                     (artikel_geweahlt.modul_type == (int)Modul_typ.ISHW_IO_Link_Out))
            {
                toleranzen = System.IO.File.ReadAllLines(Hauptfenster.config_dir + "pruef_config_io_link_out_sw.shsw", Encoding.Default);
                re_abgleich = System.IO.File.ReadAllLines(Hauptfenster.config_dir + "pruef_config_io_link_abgleich_sw.shsw", Encoding.Default);
            }
            else if (artikel_geweahlt.modul_type == (int)Modul_typ.MIRAQ_RTD_In ||
                     artikel_geweahlt.modul_type == (int)Modul_typ.MIRAQ_RTD_Out)
            {
                // The RTD and TH branches load no readjust file, so re_abgleich keeps its earlier
                // lines, or stays null on a first load.
                toleranzen = System.IO.File.ReadAllLines(Hauptfenster.config_dir + "pruef_config_io_link_rtd.shsw", Encoding.Default);
            }
            else if (artikel_geweahlt.modul_type == (int)Modul_typ.MIRAQ_TH_In ||
                     artikel_geweahlt.modul_type == (int)Modul_typ.MIRAQ_TH_Out)
            {
                toleranzen = System.IO.File.ReadAllLines(Hauptfenster.config_dir + "pruef_config_io_link_th.shsw", Encoding.Default);
            }
        }

        /// <summary>
        /// One parameter file serves every module type. It is read without an explicit encoding,
        /// unlike the tolerance files.
        /// </summary>
        void lade_paramter()
        {
            parameter = System.IO.File.ReadAllLines(Hauptfenster.config_dir + "pruef_config_parameter.shsw");
        }

        /// <summary>
        /// nr is a zero-based line index, so any header line in the file counts. Field 0 is not
        /// read. A line with fewer than five fields, or a number that does not parse, throws.
        /// </summary>
        public Tuple<string, double, double, int> get_toleranz(int nr)
        {
            string[] werte;
            double max, min;
            String beschreibung;

            werte = toleranzen[nr].Split(';');
            beschreibung = werte[1];
            // Each '.' becomes ',' before parsing with the current culture, so the file may use
            // either mark as long as that culture takes ',' as the decimal separator. Example:
            // "3;U_out;4.9;5.1;200" gives description U_out, min 4.9, max 5.1 and time 200.
            min = double.Parse(werte[2].Replace('.', ','),System.Globalization.NumberStyles.Any);
            max = double.Parse(werte[3].Replace('.', ','), System.Globalization.NumberStyles.Any);
            // The time field is used by the LED checks as a settle time in ms and by
            // abgleich_reset_fdactory as a pause.
            int zeit = Convert.ToInt32(werte[4]);

            Hauptfenster.add_debug_log("Values \t: Nr:" + nr.ToString() + " - Beschreibung: " + beschreibung + " - Min: " + min.ToString() + " - Max: " + max.ToString()+ " - Zeit: " + zeit.ToString());

            return new Tuple<string, double, double, int>(beschreibung, min, max,zeit);
        }

        /// <summary>
        /// Same layout and parsing as get_toleranz, except that an empty table yields ("Keine
        /// Konfig", 0, 0, 0) instead of reading a line.
        /// </summary>
        public Tuple<string, double, double, int> get_reabgleich(int nr)
        {
            double max = 0, min = 0;
            string beschreibung = "Keine Konfig";
            int zeit = 0;
            
            Hauptfenster.add_debug_log("get_reabgleich: " + nr.ToString());

            // Only an empty array takes this early return. Index 0 is never requested here,
            // because add_pruefergebnis treats 0 as "no readjust".
            if (re_abgleich.Length == 0)
            {
                Hauptfenster.add_debug_log("get_reabgleich \t: " + nr.ToString() + " Reabgleichkonfiguration nicht geladen.");
                return new Tuple<string, double, double, int>(beschreibung, min, max, zeit);
            }

            String[] werte = re_abgleich[nr].Split(';');
            
            Hauptfenster.add_debug_log("get_reabgleich Werte\t: " + werte.Length.ToString());
            Hauptfenster.add_debug_log("get_reabgleich Werte\t: " + werte.ToString());

            beschreibung = werte[1];
            min = double.Parse(werte[2].Replace('.', ','), System.Globalization.NumberStyles.Any);
            max = double.Parse(werte[3].Replace('.', ','), System.Globalization.NumberStyles.Any);
            zeit = Convert.ToInt32(werte[4]);

            return new Tuple<string, double, double, int>(beschreibung, min, max, zeit);
        }

        public double get_paramter(int nr)
        {
            string[] werte;
            double wert;

            werte = parameter[nr].Split(';');
            wert = double.Parse(werte[1].Replace('.', ','), System.Globalization.NumberStyles.Any);

            Hauptfenster.add_debug_log("Werte \t[" + nr.ToString() + "]: " + wert.ToString());

            return wert;
        }

        /// <summary>
        /// Waits without a reason text.
        /// </summary>
        public void warten(int ms)
        {
            warten(ms, "");
        }

        /// <summary>
        /// Logs the wait and its reason, then blocks the calling thread for ms milliseconds.
        /// Nothing else can run on that thread meanwhile.
        /// </summary>
        public void warten(int ms, string infotext)
        {
            Hauptfenster.add_debug_log("Warten: \t" + ms.ToString()+"ms, " + infotext);
            System.Threading.Thread.Sleep(ms);
        }

        /// <summary>
        /// Brings the bench back to a known state: power supply, multimeter, the LED tester that
        /// matches the cabinet flags, the switching matrix, then a master reconnect. The steps
        /// share one try, so an exception skips the resets after it; it is logged and shown in a
        /// box, not rethrown. reset_device and init_verbindung_led_tester call this when they give
        /// up.
        /// </summary>
        public void pruefung_reset()
        {
            try
            {
                Hauptfenster.add_debug_log("pruefung_reset");
                Hauptfenster.add_debug_log("Netzteil reset");
                gerate.dev_netzteil.reset();

                Hauptfenster.add_debug_log("Multimerter reset");
                gerate.dev_multimerter.reset();


                if (Hauptfenster.Schrank_valdalio_analog)
                {
                    Hauptfenster.add_debug_log("EyeVision reset");
                    gerate.dev_led_eye.eyeVision_disconnect();
                }
                if (Hauptfenster.Schrank_shsw)
                {
                    Hauptfenster.add_debug_log("SHSw LED reset");
                    gerate.dev_led_shsw.led_reset_device();
                }

                Hauptfenster.add_debug_log("Matrix reset");
                gerate.dev_matrix.reset();

                Hauptfenster.add_debug_log("IoLinkmaster reset");
                gerate.dev_IOlink.Disconnect();
                // The master gets a 1 s gap between Disconnect and Connect.
                System.Threading.Thread.Sleep(1000);
                gerate.dev_IOlink.Connect();
            }
            catch (Exception ex)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion \t: " + ex.Message);
                MessageBox.Show("Fehler in Funktion: pruefung_reset Meldung: \n" + ex.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// With praefix off it returns the number and unit joined without a space. Otherwise it
        /// multiplies or divides by 1000 until the magnitude lies in [1, 1000), counting the steps
        /// in expo, and then maps expo to an SI letter. Example: 0.0047 with unit "A" takes one
        /// step to 4.7 with expo -1 and gives "4.7 mA" (decimal mark per current culture); 1500
        /// with "Ohm" gives "1.5 kOhm".
        /// </summary>
        public String FindePraefix(double wert, String einheit)
        {
            if (praefix == false)
            {
                return wert.ToString() + einheit;
            }
            else
            {
                int expo = 0;

                // Zero skips scaling, keeps expo 0 and comes out as "0 " plus the unit.
                if (wert != 0)
                {
                    // The loops for positive and negative values mirror each other, so the sign is
                    // kept while the magnitude is scaled; -0.002 becomes -2 with expo -1.
                    if (wert > 0)
                    {
                        while (wert < 1.0)
                        {
                            wert *= 1000;
                            expo -= 1;
                        }
                        while (wert >= 1000)
                        {
                            wert *= 0.001;
                            expo += 1;
                        }
                    }
                    else
                    {
                        while (wert > -1.0)
                        {
                            wert *= 1000;
                            expo -= 1;
                        }
                        while (wert <= -1000)
                        {
                            wert *= 0.001;
                            expo += 1;
                        }
                    }
                }

                // This local string holds the prefix letter and hides the bool field of the same
                // name for the rest of the block.
                String praefix;

                switch (expo)
                {
                    case (-8): praefix = "y"; break;
                    case (-7): praefix = "z"; break;
                    case (-6): praefix = "a"; break;
                    case (-5): praefix = "f"; break;
                    case (-4): praefix = "p"; break;
                    case (-3): praefix = "n"; break;
                    case (-2): praefix = "µ"; break;
                    case (-1): praefix = "m"; break;
                    case (0): praefix = ""; break;
                    case (1): praefix = "k"; break;
                    case (2): praefix = "M"; break;
                    case (3): praefix = "G"; break;
                    case (4): praefix = "T"; break;
                    case (5): praefix = "P"; break;
                    case (6): praefix = "E"; break;
                    case (7): praefix = "Z"; break;
                    case (8): praefix = "Y"; break;
                    // Exponents beyond ±8 get an empty prefix.
                    default: praefix = ""; break;
                }
                try
                {
                    // Rounding happens after scaling, so the digit count applies to the shown
                    // number: 4.69999 rounded to 3 places gives 4.7.
                    wert = Math.Round(wert, Hauptfenster.einheiten_komma_stellen);
                }
                catch
                {
                    wert = Math.Round(wert, 3);
                }
                return wert.ToString() + " " + praefix + einheit;
            }
        }

        /// <summary>
        /// Example: soll "12XX" accepts ist "12ab" and also the shorter "1", and rejects "13ab".
        /// </summary>
        public bool vergleiche_string(String soll, String ist)
        {
            int index = 0;

            // Only the length of ist is compared, and an ist longer than soll does not match. An
            // 'X' or 'x' in soll matches any character.
            if (ist.Length > soll.Length)
                return false;
            while (index < ist.Length)
            {
                if (ist[index] != soll[index])
                {
                    if ((soll[index] == 'X') || (soll[index] == 'x'))
                    {
                        /* OK */
                    }
                    else
                    {
                        return false;
                    }
                }
                index++;
            }
            return true;
        }

        /// <summary>
        /// Builds the production code from the current date, the form's plant codes and the
        /// hardware and firmware revisions. With year 2024, week 07, Werk "A", Halle "B", hardware
        /// "HW 02" and firmware "FW 01.3", the result is "4A0B7-2-1.3".
        /// </summary>
        public string get_modul_MEProductionCode()
        {
            string MEProductionCode ="";
            string year_x;
            // Only the last digit of the year is used later (year_x[3]).
            year_x = DateTime.Now.Year.ToString();

            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("de-DE");

            System.Globalization.Calendar cal = ci.Calendar;
            System.Globalization.CalendarWeekRule week_rule = ci.DateTimeFormat.CalendarWeekRule;
            DayOfWeek firstdayoftheweek = ci.DateTimeFormat.FirstDayOfWeek;

            // de-DE counts weeks from Monday, with the first four-day week as week 1. D2 pads the
            // number to two digits so that week[0] and week[1] exist; week 7 becomes "07".
            string week = cal.GetWeekOfYear(DateTime.Now, week_rule, firstdayoftheweek).ToString("D2");

            Hauptfenster.add_debug_log("get_modul_MEProductionCode Year: \t" + year_x);
            Hauptfenster.add_debug_log("get_modul_MEProductionCode KW: \t" + week);
            Hauptfenster.add_debug_log("get_modul_MEProductionCode Werk: \t" + Hauptfenster._infos_Werk_MEProductionCode);
            Hauptfenster.add_debug_log("get_modul_MEProductionCode Halle: \t" + Hauptfenster._infos_Halle_MEProductionCode);

            // Interleaves the parts: year digit, Werk code, tens digit of the week, Halle code,
            // units digit of the week.
            MEProductionCode += year_x[3]; ;
            MEProductionCode += Hauptfenster._infos_Werk_MEProductionCode;
            MEProductionCode += week[0];
            MEProductionCode += Hauptfenster._infos_Halle_MEProductionCode;
            MEProductionCode += week[1];

            // The article's hardware revision takes priority. Only when it is empty is the
            // revision read from the module used, and that value is appended as it is, without
            // stripping.
            if (artikel_geweahlt.modul_HardwareRevision != "")
            {
                Hauptfenster.add_debug_log("ArtikelDaten:\t HardwareRevision: "+ artikel_geweahlt.modul_HardwareRevision.Replace("HW", ""));
                String parsed_data_x = "";

                Hauptfenster.add_debug_log("Lösche 'HW' in HardwareRevision");
                // "HW 02" loses "HW", is trimmed to "02" and then loses its one leading zero,
                // giving "-2".
                parsed_data_x += artikel_geweahlt.modul_HardwareRevision.Replace("HW", "");
                    
                Hauptfenster.add_debug_log("Lösche leerzeichen in HardwareRevision");
                parsed_data_x = parsed_data_x.Trim();
                // Only one leading zero goes, so "002" becomes "02". A remainder that is empty
                // after trimming makes this index access throw.
                if(parsed_data_x[0] == '0')
                {
                        Hauptfenster.add_debug_log("Lösche 1. Null in HardwareRevision");
                        parsed_data_x = parsed_data_x.Substring(1);
                }
                    MEProductionCode += "-" + parsed_data_x;
            }
            else
            {
                Hauptfenster.add_debug_log("ModulDaten: \tHardwareRevision: " + Hauptfenster.modul_infos_HardwareRevision);
                MEProductionCode += "-" + Hauptfenster.modul_infos_HardwareRevision;
            }

            // The firmware revision always comes from the module and goes through the same strip,
            // trim and one-zero removal: "FW 01.3" becomes "-1.3".
            Hauptfenster.add_debug_log("ModulDaten: \t FirmwareRevision: " + Hauptfenster.modul_infos_FirmwareRevision.Replace("FW", ""));
            String parsed_data_y = "";

            Hauptfenster.add_debug_log("Lösche 'FW' in FirmwareRevision");
            parsed_data_y += Hauptfenster.modul_infos_FirmwareRevision.Replace("FW", "");

            Hauptfenster.add_debug_log("Lösche leerzeichen in FirmwareRevision");
            parsed_data_y = parsed_data_y.Trim();
            if (parsed_data_y[0] == '0')
            {
                Hauptfenster.add_debug_log("Lösche 1. Null in FirmwareRevision");
                parsed_data_y = parsed_data_y.Substring(1);
            }
            MEProductionCode += "-" + parsed_data_y;
            Hauptfenster.add_debug_log("get_modul_MEProductionCode: \t" + MEProductionCode);

            return MEProductionCode;
        }

        /// <summary>
        /// Writes one index/subindex through the master, with up to four attempts. It returns true
        /// on success and never returns false. After four failed attempts it throws with the last
        /// error text, including its stack trace.
        /// </summary>
        public bool write_io_link(int index, int subindex, byte[] daten)
        {
            int versuche = 4;
            int retrys = 0;
            string fehler = "";
            

            while(versuche > 0) { 

                Hauptfenster.add_debug_log("Allg. Write_io_link() Daten;:\t Retrys: \"" + retrys.ToString() + "\" Index: \"" + index.ToString() + "\" Subindex: \"" + subindex.ToString() + "\" Daten: \"" + BitConverter.ToString(daten) + "\"");
                try
                {
                        // Before each attempt it polls every 100 ms until 500 ms have passed since
                        // the last successful write.
                        while ((DateTime.Now - last_write).TotalMilliseconds < 500)
                        {
                            Hauptfenster.add_debug_log("Allg. Write_io_link() - > Warten vor erneutem Schreiben, mindestabstand noch nicht eingehalten");
                            System.Threading.Thread.Sleep(100);
                        }

                        gerate.dev_IOlink.WriteDeviceData(index, subindex, daten);
                        retrys++;
                        Hauptfenster.add_debug_log("Allg. Write_io_link() - > Daten erfolgreich gesendet");
                        // Only a successful write restarts the spacing clock; failed attempts are
                        // spaced by the reconnect waits instead.
                        last_write = DateTime.Now;
                        return (true);
                }

                catch (Exception ex)
                {
                        // On an exception the master is disconnected, given 1 s, reconnected and
                        // waited on. If the module does not become ready, the new exception leaves
                        // the method at once, with no further attempts.
                        fehler = ex.ToString();
                        Hauptfenster.add_debug_log("Allg. Write_io_link() FEHLER - Disconnect Master");
                        gerate.dev_IOlink.Disconnect();
                        Hauptfenster.add_debug_log("Allg. Write_io_link() FEHLER - Warten.....");
                        System.Threading.Thread.Sleep(1000);
                        Hauptfenster.add_debug_log("Allg. Write_io_link() FEHLER - Connect Master");
                        gerate.dev_IOlink.Connect();
                        Hauptfenster.add_debug_log("Allg. Write_io_link() FEHLER - Warte auf Bereitschaft......");
                        gerate.dev_IOlink.waitReady(3000);
                        if (wait_IO_Link_ready(Convert.ToUInt16(get_paramter(97))) != true)
                        {
                            Hauptfenster.add_debug_log("Allg. Write_io_link() ..... Modul wurde nicht in der Zeit bereit");
                            throw new Exception("Allg. Write_io_link() Modul nicht bereit.");
                        }
                        Hauptfenster.add_debug_log("Allg. Write_io_link() FEHLER - ..... Warte auf Bereitschaft - Fertig");
                }
                versuche--;
            }
            throw new Exception(fehler);
        }



        /// <summary>
        /// Time of the last successful write_io_link. Every write through that method uses it to
        /// keep the 500 ms gap; the direct WriteDeviceData calls elsewhere in this class neither
        /// wait for it nor update it.
        /// </summary>
        private DateTime last_write; 

        /// <summary>
        /// Writes the identification block from the article and form data. Strings go through
        /// write_moduldaten, which reports failure as false, so those rows can show "fail". Byte
        /// arrays go through write_io_link, whose failure throws out of this method and skips every
        /// later field; their rows therefore always show "ok". The hardware revision and
        /// SpecificTag are written only when not empty, and VendorID only when modul_wrt_VendorID
        /// is set.
        /// </summary>
        public void schreibe_moduldaten_allg()
        {
            Hauptfenster.add_debug_log("Schreibe VendorName 0x80 RAW: \t" + this.artikel_geweahlt.modul_VendorName);
            // Each field is listed with the result of its write_moduldaten: "ok", or "fail" in red
            // when the write failed.
            bool ok = write_moduldaten(0x80, this.artikel_geweahlt.modul_VendorName);
            // Each write is followed by its own row, so the list shows how far the sequence got.
            add_preufergebnis("Schreibe VendorName 0x80: " + this.artikel_geweahlt.modul_VendorName, "", "", ok ? "ok" : "fail", ok);

            Hauptfenster.add_debug_log("Schreibe VendorText 0x81 RAW: \t" + this.artikel_geweahlt.modul_VendorText);
            ok = write_moduldaten(0x81, this.artikel_geweahlt.modul_VendorText);
            add_preufergebnis("Schreibe VendorText 0x81: " + this.artikel_geweahlt.modul_VendorText, "", "", ok ? "ok" : "fail", ok);

            Hauptfenster.add_debug_log("Schreibe Produktname 0x82 RAW: \t" + this.artikel_geweahlt.modul_ProduktName);
            ok = write_moduldaten(0x82, this.artikel_geweahlt.modul_ProduktName);
            add_preufergebnis("Schreibe Produktname 0x82: " + this.artikel_geweahlt.modul_ProduktName, "", "", ok ? "ok" : "fail", ok);

            Hauptfenster.add_debug_log("Schreibe ProduktID 0x83 RAW: \t" + this.artikel_geweahlt.modul_ProduktID);
            ok = write_moduldaten(0x83, this.artikel_geweahlt.modul_ProduktID);
            add_preufergebnis("Schreibe ProduktID 0x83: " + this.artikel_geweahlt.modul_ProduktID, "", "", ok ? "ok" : "fail", ok);

            Hauptfenster.add_debug_log("Schreibe ProduktText 0x84 RAW: \t" + this.artikel_geweahlt.modul_ProduktText);
            ok = write_moduldaten(0x84, this.artikel_geweahlt.modul_ProduktText);
            add_preufergebnis("Schreibe ProduktText 0x84: " + this.artikel_geweahlt.modul_ProduktText, "", "", ok ? "ok" : "fail", ok);

            Hauptfenster.add_debug_log("Schreibe SerialNumber 0x85 RAW: \t" + Hauptfenster.modul_Serial);
            ok = write_moduldaten(0x85, Hauptfenster.modul_Serial);
            add_preufergebnis("Schreibe SerialNumber 0x85: " + Hauptfenster.modul_Serial, "", "", ok ? "ok" : "fail", ok);

            if (this.artikel_geweahlt.modul_HardwareRevision != "")
            {
                Hauptfenster.add_debug_log("Schreibe HardwareRevision 0x86 RAW: \t" + this.artikel_geweahlt.modul_HardwareRevision);
                ok = write_moduldaten(0x86, this.artikel_geweahlt.modul_HardwareRevision);
                add_preufergebnis("Schreibe HardwareRevision 0x86: " + this.artikel_geweahlt.modul_HardwareRevision, "", "", ok ? "ok" : "fail", ok);
            }

            // Stored on Hauptfenster first, so the code written to the module is also available to
            // the rest of the program.
            Hauptfenster.modul_MEProductionCode = get_modul_MEProductionCode();
            Hauptfenster.add_debug_log("Schreibe MEProductionCode 0x87: \t" + Hauptfenster.modul_MEProductionCode);
            ok = write_moduldaten(0x87, Hauptfenster.modul_MEProductionCode);
            add_preufergebnis("Schreibe MEProductionCode 0x87: " + Hauptfenster.modul_MEProductionCode, "", "", ok ? "ok" : "fail", ok);

            Hauptfenster.add_debug_log("schreibe deviceid 0x88: \t" + BitConverter.ToString(this.artikel_geweahlt.modul_DeviceID));
            write_io_link(0x88, 0x00, this.artikel_geweahlt.modul_DeviceID);
            add_preufergebnis("Schreibe DeviceId 0x88: " + BitConverter.ToString(this.artikel_geweahlt.modul_DeviceID), "", "", "ok", true);


            Hauptfenster.add_debug_log("Schreibe MESerialNumber 0x89: \t" + Hauptfenster.modul_ME_Serial);
            // ASCII encoding turns any non-ASCII character of the serial into '?'.
            byte[] msgMeSerial = Encoding.ASCII.GetBytes(Hauptfenster.modul_ME_Serial);
            write_io_link(0x89, 0x00, msgMeSerial);
            add_preufergebnis("Schreibe MESerialNumber 0x89: " + Hauptfenster.modul_ME_Serial, "", "", "ok", true);

            if (this.artikel_geweahlt.modul_wrt_VendorID)
            {
                Hauptfenster.add_debug_log("Schreibe VendorID 0x8A: \t" + BitConverter.ToString(this.artikel_geweahlt.modul_VendorID));
                write_io_link(0x8A, 0x00, this.artikel_geweahlt.modul_VendorID);
                add_preufergebnis("Schreibe VendorID 0x8A: " + BitConverter.ToString(this.artikel_geweahlt.modul_VendorID), "", "", "ok", true);
            }
            else
            {
                Hauptfenster.add_debug_log("ÜBERSPRINGE Schreibe VendorID 0x8A");
            }

            Hauptfenster.add_debug_log("Schreibe DeviceType 0x68: \t" + BitConverter.ToString(this.artikel_geweahlt.modul_DeviceType));
            write_io_link(0x68, 0x00, this.artikel_geweahlt.modul_DeviceType);
            add_preufergebnis("Schreibe DeviceType 0x68: " + BitConverter.ToString(this.artikel_geweahlt.modul_DeviceType), "", "", "ok", true);

            if (this.artikel_geweahlt.modul_SpecificTag != "")
            {
                Hauptfenster.add_debug_log("Schreibe modul_SpecificTag RAW: \t" + this.artikel_geweahlt.modul_SpecificTag);
                ok = write_moduldaten(0x18, this.artikel_geweahlt.modul_SpecificTag);
                add_preufergebnis("Schreibe modul_SpecificTag 0x18: " + this.artikel_geweahlt.modul_SpecificTag, "", "", ok ? "ok" : "fail", ok);
            }

            // The TH module types also get fixed offset and gain blocks of 6 bytes each.
            if (this.artikel_geweahlt.modul_type == (int)Modul_typ.MIRAQ_TH_In ||
                this.artikel_geweahlt.modul_type == (int)Modul_typ.MIRAQ_TH_Out
                )
            {
                byte[] off = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                Hauptfenster.add_debug_log("Schreibe OffsetAdjustValue_TH 0x63: \t" + BitConverter.ToString(off));
                write_io_link(0x63, 0x00, off);
                add_preufergebnis("Schreibe OffsetAdjustValue_TH 0x63: " + BitConverter.ToString(off), "", "", "ok", true);

                byte[] gain = { 0x80, 0x00, 0x80, 0x00, 0x80, 0x00 };
                Hauptfenster.add_debug_log("Schreibe GainAdjustValue_TH 0x66: \t" + BitConverter.ToString(gain));
                write_io_link(0x66, 0x00, gain);
                add_preufergebnis("Schreibe GainAdjustValue_TH 0x66: " + BitConverter.ToString(gain), "", "", "ok", true);
            }

            // The RTD types get 12-byte blocks. These are the same values abgleich_reset_rtd
            // writes to 0x64 and 0x67 and then checks on read-back.
            if (this.artikel_geweahlt.modul_type == (int)Modul_typ.MIRAQ_RTD_In ||
                this.artikel_geweahlt.modul_type == (int)Modul_typ.MIRAQ_RTD_Out)
            {
                byte[] off = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                Hauptfenster.add_debug_log("Schreibe OffsetAdjustValue_RTD 0x64: \t" + BitConverter.ToString(off));
                write_io_link(0x64, 0x00, off);
                add_preufergebnis("Schreibe OffsetAdjustValue_RTD 0x64: " + BitConverter.ToString(off), "", "", "ok", true);

                byte[] gain = { 0x80, 0x00, 0x80, 0x00, 0x80, 0x00, 0x80, 0x00, 0x80, 0x00, 0x80, 0x00 };
                Hauptfenster.add_debug_log("Schreibe GainAdjustValue_RTD 0x67: \t" + BitConverter.ToString(gain));
                write_io_link(0x67, 0x00, gain);
                add_preufergebnis("Schreibe GainAdjustValue_RTD 0x67: " + BitConverter.ToString(gain), "", "", "ok", true);
            }

            // The LED adjust block is written for every module type, as the last step.
            byte[] LED = { 0xb4, 0x50, 0xb4 };
            Hauptfenster.add_debug_log("Schreibe LEDAdjustValue 0x69: \t" + BitConverter.ToString(LED));
            write_io_link(0x69, 0x00, LED);
            add_preufergebnis("Schreibe LEDAdjustValue 0x69: " + BitConverter.ToString(LED), "", "", "ok", true);
        }

        /// <summary>
        /// If no SpecificTag is configured, the method does nothing and still returns true. A failed
        /// write of the tag is listed as "fail" and gives false.
        /// </summary>
        public bool write_moduldata_SpecificTag()
        {
            // If no SpecificTag is set, the method ends right after the first log line.
            Hauptfenster.add_debug_log("Start");
            if (this.artikel_geweahlt.modul_SpecificTag != "")
            {
                
                try
                {
                    Hauptfenster.add_debug_log("Ausführen");

                    Hauptfenster.add_debug_log(" Prüfe FactoryMode");
                    // The lock state is restored around the write: an unlocked module is locked
                    // via factorymode_close for the write and unlocked again through the private
                    // factorymode_open afterwards.
                    bool entriegelt = istEntriegelt();
                    Hauptfenster.add_debug_log(" Prüfe FactoryMode: \t" + entriegelt.ToString());
                     
                    if(entriegelt)
                        factorymode_close();

                    Hauptfenster.add_debug_log("Schreibe modul_SpecificTag RAW: \t" + this.artikel_geweahlt.modul_SpecificTag);
                    // write_moduldaten reports failure as false; turning that into an exception
                    // sends it to the catch, which lists the "fail" row.
                    if (!write_moduldaten(0x18, this.artikel_geweahlt.modul_SpecificTag))
                        throw new Exception("write_moduldaten 0x18 fehlgeschlagen");
                    add_preufergebnis("Schreibe modul_SpecificTag 0x18: \t" + this.artikel_geweahlt.modul_SpecificTag, "", "", "ok", true);

                    if(entriegelt)
                       factorymode_open();
                    Hauptfenster.add_debug_log("Ende");
                    return true;
                }
                catch(Exception ex)
                {
                    add_preufergebnis("Schreibe modul_SpecificTag 0x18: \t" + this.artikel_geweahlt.modul_SpecificTag, "", "", "fail", false);
                    Hauptfenster.add_debug_log("Fehler: \t" + ex.Message.ToString());
                    return false;
                }
            }
            else
            {
                Hauptfenster.add_debug_log("Fertig, wurde nicht ausgeführt");
                return true;
            }
            
        }

        /// <summary>
        /// Adds 200 ms before and 500 ms after the master's waitReady. Any exception from waitReady
        /// becomes false, and each caller decides how to recover.
        /// </summary>
        public bool wait_IO_Link_ready(UInt32 timeout)
        {
            try
            {
                System.Threading.Thread.Sleep(200);
                Hauptfenster.add_debug_log("Warte auf Bereitschaft IO-LINK. Max zeit [ms]: \t" + timeout.ToString());
                gerate.dev_IOlink.waitReady(timeout);
                System.Threading.Thread.Sleep(500);
            }
            catch (Exception ex)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: wait_IO_Link_ready Meldung: \t"+ex.Message);
                return false;
            }
            Hauptfenster.add_debug_log("Ist Bereit");
            return true;
        }

        /// <summary>
        /// Writes four zero bytes to index 0x60, where setFactoryMode writes its unlock code.
        /// Because it goes through write_io_link, it retries and reconnects before returning false.
        /// </summary>
        public bool factorymode_close()
        {
            byte[] msgFactoryMode = new byte[4];

            try
            {
                Hauptfenster.add_debug_log("factorymode_close() allg");
                write_io_link(0x60, 0x00, msgFactoryMode);
            }
            catch (Exception ex)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: factorymode_close Meldung: \t" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Unlocks only when the module reports locked, then waits pause ms. The return value is a
        /// fresh read of the state, so true means the module now reports unlocked, whether it
        /// already was or just became so.
        /// </summary>
        public bool factorymode_open(int pause)
        {
            Hauptfenster.add_debug_log("allg.factorymode() prüfen, öffnen");

            if (istEntriegelt() == false)
            {
                Hauptfenster.add_debug_log("allg.factorymode() wird geöffnet.....");
                factorymode_open();
                System.Threading.Thread.Sleep(pause);
            }
            else
            {
                Hauptfenster.add_debug_log("allg.factorymode() bereits geöffnet");
            }
            
            return istEntriegelt();
        }

        /// <summary>
        /// Sends the unlock code. True only means no exception occurred; the read-back state is
        /// logged, not checked.
        /// </summary>
        private bool factorymode_open()
        {
            Hauptfenster.add_debug_log("allg.factorymode_open() ");

            try
            {
                setFactoryMode();
            }
            catch (Exception ex)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: allg factorymode_open.setFactoryMode Meldung: \t" + ex.Message);
                return false;
            }

            try
            {
                string str_modulantwort = "";
                // The ref overload fills the module's answer as text for the log.
                istEntriegelt(ref str_modulantwort);
                Hauptfenster.add_debug_log("allg factorymode_open.istEntriegelt() ModulAntwort: \t" + str_modulantwort);
            }
            catch (Exception ex)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: allg factorymode_open.istEntriegelt Meldung: \t" + ex.Message);
                return false;
            }

            // Short pause after the unlock before the caller goes on.
            System.Threading.Thread.Sleep(50);
            Hauptfenster.add_debug_log("allg.factorymode_open() Fertig: OK");
            return true;
        }

        /// <summary>
        /// Encodes as ASCII, so each non-ASCII character becomes '?' before the write; "Prüfung" is
        /// sent as "Pr?fung".
        /// </summary>
        public bool write_moduldaten(int index, String raw_daten)
        {
            return (write_moduldaten(index, Encoding.ASCII.GetBytes(raw_daten)));
        }

        /// <summary>
        /// With fix_lenght_modulinfos set, the current content of the index is read first and its
        /// length becomes the field length: longer data is cut and shorter data is padded with zero
        /// bytes. Example: a 16-byte field and "ABC" give 'A','B','C' and 13 zero bytes; 20 bytes
        /// of data give the first 16. Either way any exception, including the one write_io_link
        /// throws after its retries, gives false.
        /// </summary>
        public bool write_moduldaten(int index, byte[] raw_daten)
        {
            if (Hauptfenster.fix_lenght_modulinfos)
            {
                try
                {
                    Hauptfenster.add_debug_log("\"write_moduldaten\" Lese index: "+index.ToString() + " aus um Feld länge zu ermittel");
                    byte[] msg = new byte[2];
                    // The read replaces msg with the module's answer, so the two-byte initial
                    // array plays no part.
                    gerate.dev_IOlink.ReadDeviceData(index, 0, out msg);
                    Hauptfenster.add_debug_log("\"write_moduldaten\" Lese index: " + index.ToString() + " Feldlänge: " + msg.Length);

                    // The 500 ms pause separates this read from the write; write_io_link's own
                    // spacing only counts earlier writes.
                    warten(500, "write_moduldaten \t Wartezeit zwischen Read und Write");

                    Hauptfenster.add_debug_log("\"write_moduldaten\"  RAW: " + Encoding.ASCII.GetString(raw_daten));
                    // A new array starts as all zeros, which gives the padding when the data is
                    // shorter than the field.
                    byte[] myarray = new byte[msg.Length];
                    
                    
                    if(msg.Length < raw_daten.Length)
                        Buffer.BlockCopy(raw_daten, 0, myarray, 0, myarray.Length);
                    else
                        Buffer.BlockCopy(raw_daten, 0, myarray, 0, raw_daten.Length);

                    write_io_link(index, 0, myarray);
                    Hauptfenster.add_debug_log("\"write_moduldaten\": " + Encoding.ASCII.GetString(myarray));
                    return true;
                }
                catch (Exception bug)
                {
                    Hauptfenster.add_debug_log("write_moduldaten FEHLER: \n" + bug.Message);
                    return false;
                }
            }
            else
            {
                try
                {
                    Hauptfenster.add_debug_log("\"write_moduldaten\" Achtung Daten werden ohne Längenprüfung geschrieben! \nOption wurde in den allg. Einstellungen deaktivert!");
                    Hauptfenster.add_debug_log("\"write_moduldaten\"  RAW: " + Encoding.ASCII.GetString(raw_daten));
                    // Without the option the bytes go out unchanged, whatever the field length on
                    // the module.
                    write_io_link(index, 0, raw_daten);
                    Hauptfenster.add_debug_log("\"write_moduldaten\": " + Encoding.ASCII.GetString(raw_daten));
                    return true;
                }
                catch  (Exception bug)
                {
                    Hauptfenster.add_debug_log("write_moduldaten ohne Längenprüfung FEHLER: \n" + bug.Message);
                    return false;
                }

            }
        }

        public void set_relais_2_4(bool close)
        {
            Hauptfenster.add_debug_log("set_relais_2_4() \t Schalte Relais Pin2 und Pin4: " + close.ToString());
            Hauptfenster.add_debug_log("set_relais_2_4() \t Verbinde=" + close.ToString() + "  Relais 3 + und - mit y 1 und y 2");

            gerate.dev_matrix.Set_Corsspoint(1, "REL_GND", close);
            gerate.dev_matrix.Set_Corsspoint(2, "REL_3", close);

        }
        
        public void set_relais_1_2(bool close)
        {
            Hauptfenster.add_debug_log("set_relais_1_() \tSchalte Relais Pin1 und Pin2: " + close.ToString());

            Hauptfenster.add_debug_log("set_relais_1_2() \tVerbinde=" + close.ToString() + "  Relais 1 + und - mit y 1 und y 2");
            gerate.dev_matrix.Set_Corsspoint(1, "REL_GND", close);
            gerate.dev_matrix.Set_Corsspoint(2, "REL_1", close);
        }

        public void set_relais_100Ohm(bool close)
        {
            if (close)
            {
                set_relais_1300Ohm(false);
                set_relais_120Ohm(false);
            }

            Hauptfenster.add_debug_log("Schalte Relais \t 100Ohm: " + close.ToString());
            Hauptfenster.add_debug_log("\tVerbinde=" + close.ToString() + "  Relais 2 + und - mit y 1 und y 2");
            gerate.dev_matrix.Set_Corsspoint(1, "REL_GND", close);
            gerate.dev_matrix.Set_Corsspoint(2, "REL_2", close);
        }

        /// <summary>
        /// Same exclusive pattern as set_relais_100Ohm, with REL_4.
        /// </summary>
        public void set_relais_120Ohm(bool close)
        {
            if (close)
            {
                set_relais_1300Ohm(false);
                set_relais_100Ohm(false);
            }

            Hauptfenster.add_debug_log("Schalte Relais \t 120Ohm: " + close.ToString());
            Hauptfenster.add_debug_log("\tVerbinde=" + close.ToString() + "  Relais 4 + und - mit y 1 und y 2");
            gerate.dev_matrix.Set_Corsspoint(1, "REL_GND", close);
            gerate.dev_matrix.Set_Corsspoint(2, "REL_4", close);
        }

        /// <summary>
        /// Same exclusive pattern as set_relais_100Ohm, with REL_5.
        /// </summary>
        public void set_relais_1300Ohm(bool close)
        {
            if (close)
            {
                set_relais_120Ohm(false);
                set_relais_100Ohm(false);
            }

            Hauptfenster.add_debug_log("Schalte Relais \t 1300Ohm: " + close.ToString());
            Hauptfenster.add_debug_log("\tVerbinde=" + close.ToString() + "  Relais 5 + und - mit y 1 und y 2");
            gerate.dev_matrix.Set_Corsspoint(1, "REL_GND", close);
            gerate.dev_matrix.Set_Corsspoint(2, "REL_5", close);
        }

        /// <summary>
        /// Writes 0x82 to index 0x02 through write_io_link and then waits 2 s. reset_device writes
        /// the same byte directly when its werkseinstellungen flag is set. Any exception gives
        /// false.
        /// </summary>
        public bool werkseinstellungen()
        {
            try
            {
                Hauptfenster.add_debug_log("Werkseinstellungen -> Schreibe 0x82 in Register 0x02");

                byte[] msg = {0x82 };

                write_io_link(0x02, 0x00, msg);
                System.Threading.Thread.Sleep(2000);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool abgleich_reset_rtd(int time_schreibe_korrektur = 5000, int retry = 5)
        {
            if (get_paramter(98) == 0)
            {
                return false;
            }


            byte[] _read_enc_ch1 = new byte[2];
            byte[] _read_enc_ch2 = new byte[2];

            byte[] write_value_corr_sensor = new byte[] {
                                        0x00, 0x00,
                                        0x00, 0x00,
                                        0x00, 0x00,
                                        0x00, 0x00,
                                        0x00, 0x00,
                                        0x00, 0x00
                                  };

            byte[] write_value_enc = new byte[]{    0x80, 0x00,
                                                    0x80, 0x00,
                                                    0x80, 0x00,
                                                    0x80, 0x00,
                                                    0x80, 0x00,
                                                    0x80, 0x00
                                           };
        
            
            bool erfolg = false;

            
            try
            {
                
                while ((retry > 0) && (erfolg == false))
                {
                    retry--;
                    setFactoryMode();
                    System.Threading.Thread.Sleep(1000);
                    bool entriegelt = istEntriegelt();

                    byte[] msg = new byte[2];
                    // The reads before and after writing only feed the log; the verdict uses the
                    // reads taken after the reset.
                    gerate.dev_IOlink.ReadDeviceData(0x64, 0x00, out msg);
                    Hauptfenster.add_debug_log("abgleich_reset_fdactory() Vor reset - ReadDeviceData(0x64, 0x0, \t" + BitConverter.ToString(msg));
                    gerate.dev_IOlink.ReadDeviceData(0x67, 0x00, out msg);
                    Hauptfenster.add_debug_log("abgleich_reset_fdactory() Vor reset -  ReadDeviceData(0x67, 0x0, \t" + BitConverter.ToString(msg));
                    System.Threading.Thread.Sleep(1000);
                    // These calls go straight to the master, bypassing write_io_link's spacing and
                    // retries; the 1 s sleeps keep them apart instead.
                    gerate.dev_IOlink.WriteDeviceData(0x64, 0x00, write_value_corr_sensor);
                    System.Threading.Thread.Sleep(1000);
                    gerate.dev_IOlink.WriteDeviceData(0x67, 0x00, write_value_enc);
                    System.Threading.Thread.Sleep(1000);
                    gerate.dev_IOlink.ReadDeviceData(0x64, 0x00, out msg);
                    Hauptfenster.add_debug_log("abgleich_reset_fdactory() Nach Reset - ReadDeviceData(0x64, 0x0, \t" + BitConverter.ToString(msg));
                    gerate.dev_IOlink.ReadDeviceData(0x67, 0x00, out msg);
                    Hauptfenster.add_debug_log("abgleich_reset_fdactory() Nach Reset - ReadDeviceData(0x67, 0x0, \t" + BitConverter.ToString(msg));
                    System.Threading.Thread.Sleep(1000);

                    //Reset  über das Factory Reset Register (0x61)
                    //------------------------------------------------
                    byte[] speichern_cmd = new byte[1];
                    speichern_cmd[0] = 0xA5;
                    gerate.dev_IOlink.WriteDeviceData(0x61, 0x00, speichern_cmd);
                    warten(time_schreibe_korrektur, " bis Speicherung durchgeführt ist.");
                    byte[] led_cmd = new byte[1];
                    led_cmd[0] = 0xFF;
                    gerate.dev_IOlink.WriteDeviceData(0x6A, 0x00, led_cmd);
                    System.Threading.Thread.Sleep(500);
                    reset_device(false, true, false, 3, 4);
                    //------------------------------------------------

                    setFactoryMode();

                    // The out parameters replace the two-byte arrays declared above with whatever
                    // the module returns.
                    gerate.dev_IOlink.ReadDeviceData(0x64, 0x00, out _read_enc_ch1);
                    Hauptfenster.add_debug_log("abgleich_reset_fdactory() Nach Reset - ReadDeviceData(0x64, 0x0, \t" + BitConverter.ToString(_read_enc_ch1));
                    gerate.dev_IOlink.ReadDeviceData(0x67, 0x00, out _read_enc_ch2);
                    Hauptfenster.add_debug_log("abgleich_reset_fdactory() Nach Reset - ReadDeviceData(0x67, 0x0, \t" + BitConverter.ToString(_read_enc_ch2));

                    // SequenceEqual also requires equal length, so a read-back of a different size
                    // fails the attempt.
                    erfolg = _read_enc_ch1.SequenceEqual(write_value_corr_sensor) && _read_enc_ch2.SequenceEqual(write_value_enc);


                    if (erfolg)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        public void reset_device(bool hard, bool soft, bool werkseinstellungen, int y1, int y2 = -1)
        {
            // A failed ready wait reconnects the master and loops again with only the hard reset,
            // at most twice, so there are three passes at most.
            int retry = 2;

            bool hard_bool = hard;
            bool soft_bool  = soft;

            while (true)
            {
                Hauptfenster.add_debug_log("reset_device() Restversuche: \t" + retry.ToString());
                try
                {
                    //------------------------------------------------
                    if(werkseinstellungen)
                    {
                        Hauptfenster.add_debug_log("reset_device() Werkseinstellungen -> Schreibe 0x82 in Register 0x02");
                        System.Threading.Thread.Sleep(1000);
                        byte[] msgWerkseinstellungen = { 0x82 };
                        gerate.dev_IOlink.WriteDeviceData(0x02, 0x00, msgWerkseinstellungen);
                        System.Threading.Thread.Sleep(500);
                        Hauptfenster.add_debug_log("Werkseinstellungen -> fertig");
                    }
                    //------------------------------------------------
                    if (soft_bool)
                    {
                        Hauptfenster.add_debug_log("reset_device() Software Reset -> Schreibe 0x80 in Register 0x02");
                        System.Threading.Thread.Sleep(1700);
                        byte[] msgreset = { 0x80 };
                        gerate.dev_IOlink.WriteDeviceData(0x02, 0x00, msgreset);
                        System.Threading.Thread.Sleep(Convert.ToInt16(get_paramter(96)));
                        Hauptfenster.add_debug_log("reset_device() Software Reset -> fertig");
                    }
                    //------------------------------------------------
                    if (hard_bool)
                    {
                        Hauptfenster.add_debug_log("reset_device() Hardware Reset -> Schalte Spannung Prüefling aus");
                        Hauptfenster.add_debug_log("reset_device() Reset Master");
                        try
                        {
                            // Disconnect is tried three times with errors ignored, around
                            // switching the module's power off, so a failing Disconnect does not
                            // stop the hard reset.
                            gerate.dev_IOlink.Disconnect();
                        }
                        catch
                        {
                        }
                        try
                        {
                            gerate.dev_IOlink.Disconnect();
                        }
                        catch
                        {
                        }
                        gerate.dev_netzteil.PowerOff(1);
                        set_power_master_pruefling(y1, y2, false);
                        try
                        {
                            gerate.dev_IOlink.Disconnect();
                        }
                        catch
                        {
                            /*Mache nichts weiter*/
                        }
                        System.Threading.Thread.Sleep(2000);
                        gerate.dev_IOlink.Connect();
                        System.Threading.Thread.Sleep(2500);
                        System.Threading.Thread.Sleep(Convert.ToInt16(get_paramter(95)));

                        Hauptfenster.add_debug_log("reset_device() Schalte Spannung Prüefling an");
                        set_power_master_pruefling(y1, y2, true);
                        gerate.dev_netzteil.PowerOn(1);
                        System.Threading.Thread.Sleep(5000);
                    }
                    //------------------------------------------------
                    try
                    {
                        Hauptfenster.add_debug_log("reset_device() Warte auf Bereitschaft......");
                        System.Threading.Thread.Sleep(500);
                        // A false from the ready wait becomes an exception, so the recovery code
                        // below handles a timeout and a thrown error the same way.
                        if (wait_IO_Link_ready(Convert.ToUInt16(get_paramter(97))) != true)
                        {
                            Hauptfenster.add_debug_log("reset_device() ..... Modul wurde nicht in der Zeit bereit");
                            throw new Exception("reset_device() Modul nicht bereit.");
                        }
                        Hauptfenster.add_debug_log("reset_device() ..... Warte auf Bereitschaft fertig");
                        System.Threading.Thread.Sleep(500);
                    }
                    catch (Exception bug)
                    {
                        try
                        {
                            Hauptfenster.add_debug_log("reset_device() Disconnect Master");
                            try
                            {

                                gerate.dev_IOlink.Disconnect();
                            }
                            catch
                            {
                                //Egal...
                            }
                            System.Threading.Thread.Sleep(5000);

                            Hauptfenster.add_debug_log("reset_device() Connect Master");
                            gerate.dev_IOlink.Connect();
                            // continue restarts the loop from inside the catch with only the hard
                            // reset enabled. The break at the end of the loop is reached only
                            // after success or a final failure.
                            if (retry > 0)
                            {
                                retry--;
                                werkseinstellungen = false;
                                soft_bool = false;
                                hard_bool = true;

                                continue;
                            }
                            // Rethrown into the catch just below, which resets the bench and logs
                            // the message.
                            throw new Exception(bug.Message);
                        }
                        catch (Exception bug2)
                        {
                            pruefung_reset();
                            Hauptfenster.add_debug_log("Fehler in Funktion: \t" + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + bug2.Message + ": \n");
                        }
                    }
                }
                catch (Exception bug)
                {
                    // Errors from the reset steps themselves end up here without a retry.
                    pruefung_reset();
                    Hauptfenster.add_debug_log("Fehler in Funktion: \t" + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + bug.Message + ": \n");
                }
                break;
            }
                Hauptfenster.add_debug_log("reset_device() Fertig");
        }

        /// <summary>
        /// Routes the supply's positive output (U1_HI) to module input pin 1 on line y1. When a
        /// second line y2 is given, MA_Out_P1 and MO_IN_P1 on y1 are first opened, whatever set is,
        /// and MO_IN_P1 is then switched again together with U1_HI. The master's pin-2 output goes
        /// to module pin 2 on y2. With y2 = -1 only the supply path on y1 is switched.
        /// </summary>
        void set_power_master_pruefling(int y1, int y2, bool set)
        {
            Hauptfenster.add_debug_log("set_power_master_pruefling() -> \t Y1=" + y1.ToString() + ", Y2=" + y2.ToString() + ", Set=" + set.ToString());

            if(y2 != -1)
            { 
               
                Hauptfenster.add_debug_log("set_power_master_pruefling() ->\t Verbinde=" + set.ToString() + " IOMaster(Out1),188 mit Pruefling(InPin1),190 ");
                gerate.dev_matrix.Set_Corsspoint(y1, "MA_Out_P1", false);
                gerate.dev_matrix.Set_Corsspoint(y1, "MO_IN_P1", false);
            }
            

            Hauptfenster.add_debug_log("set_power_master_pruefling() ->\t Verbinde=" + set.ToString() + " Netzteil(+),125 mit Pruefling(InPin1),190 ");
            gerate.dev_matrix.Set_Corsspoint(y1, "U1_HI", set);
            gerate.dev_matrix.Set_Corsspoint(y1, "MO_IN_P1", set);

            if(y2 != -1)
            { 
                Hauptfenster.add_debug_log("set_power_master_pruefling() ->\t Verbinde=" + set.ToString() + " IOMaster(Out2),189 mit Pruefling(InPin2),191 ");
                gerate.dev_matrix.Set_Corsspoint(y2, "MA_Out_P2", set);
                gerate.dev_matrix.Set_Corsspoint(y2, "MO_IN_P2", set);
            }
        }

        /// <summary>
        /// Closes U1_LO with Master_LO on line y_gnd and U1_HI with Master_HI on line y_vcc,
        /// connecting the master to the supply.
        /// </summary>
        public void set_ext_power_master(int y_gnd, int y_vcc, bool set)
        {
            Hauptfenster.add_debug_log("Verbinde=" + set.ToString() + " Netzteil(-),126 mit IOMaster(-),187 über Schine: " + y_gnd.ToString());
            gerate.dev_matrix.Set_Corsspoint(y_gnd, "U1_LO", true);
            gerate.dev_matrix.Set_Corsspoint(y_gnd, "Master_LO", true);

            Hauptfenster.add_debug_log("Verbinde=" + set.ToString() + " Netzteil(+),125 mit IOMaster(+),186 über Schine: " + y_vcc.ToString());
            gerate.dev_matrix.Set_Corsspoint(y_vcc, "U1_HI", true);
            gerate.dev_matrix.Set_Corsspoint(y_vcc, "Master_HI", true);
        }

        /// <summary>
        /// Writes the mode bytes to index 0x44, waits sleep ms and reads index 68 back; 68 is 0x44
        /// in decimal. It compares the first byte read with DeviceType_mode[0] and returns the read
        /// mode as soon as they match. Otherwise it returns the last mode read after trys attempts,
        /// or 99 if no read succeeded. Because of the do-while, a trys of 0 or less still gives one
        /// attempt.
        /// </summary>
        public double switch_mode(byte[] DeviceType_mode, int sleep, int trys = 3)
        {
            double mode_ist = 99;
            // Going through ToString keeps the byte value: 0x02 becomes 2.0.
            double mode_soll = Convert.ToDouble(DeviceType_mode[0].ToString());
            do
            {
                try
                {
                    trys--;
                    Hauptfenster.add_debug_log("allg.switch_mode() Soll Modus: \t" + mode_soll.ToString());
                    gerate.dev_IOlink.WriteDeviceData(0x44, 0x00, DeviceType_mode);
                    // Each attempt writes the same index twice: once directly and once through
                    // write_io_link with its spacing and retries.
                    write_io_link(68, 0, DeviceType_mode);
                    
                    warten(sleep, "allg.switch_mode() Warten nach Schreibvorgang. \t" + sleep.ToString());
                    byte[] msg = new byte[2];
                    gerate.dev_IOlink.ReadDeviceData(68, 0, out msg);
                    mode_ist = Convert.ToDouble(msg[0].ToString());

                    Hauptfenster.add_debug_log("allg.switch_mode() Ist Modus: \t" + mode_ist.ToString());
                    if(mode_ist == mode_soll)
                        return mode_ist;
                    else
                          Hauptfenster.add_debug_log("allg.switch_mode() Neuer Versuch. Modus wechsel fehlgeschlagen. Warte 500ms .....");
                }

                catch
                {
                    // An exception adds 2.5 s to the usual 500 ms pause before the next attempt.
                    System.Threading.Thread.Sleep(2500);
                }
                
                System.Threading.Thread.Sleep(500);

            } while ((mode_ist != mode_soll) && (trys > 0));

            return mode_ist;
        }

        /// <summary>
        /// When the LED check is set to ignore or manual, it returns true without connecting
        /// anything.
        /// </summary>
        public bool init_verbindung_led_tester()
        {
            Hauptfenster.add_debug_log("init_verbindung_led_tester()");

            if(Hauptfenster.TSM_IgnorLED.Checked  || Hauptfenster.TSM_manuelLED.Checked)
            {
                Hauptfenster.add_debug_log("init_verbindung_led_tester() Nicht verbinden, ignor!");
                return true;
            }
            try
            {
                if (Hauptfenster.Schrank_shsw)
                {
                    // For this cabinet the tester counts as connected when it reports a non-empty
                    // vers; nothing is reconnected here.
                    if ( gerate.dev_led_shsw.vers != "")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Hauptfenster.add_debug_log("LED Socket Close");
                    // Camera cabinets always drop and reopen the connection, with 500 ms pauses,
                    // so each run starts on a fresh connection.
                    gerate.dev_led_eye.eyeVision_disconnect();

                    Hauptfenster.add_debug_log("LED Warte");
                    System.Threading.Thread.Sleep(500);

                    Hauptfenster.add_debug_log("LED Reconnect");
                    bool verbunden = gerate.dev_led_eye.eyeVision_connect();
                    System.Threading.Thread.Sleep(500);

                    if (verbunden == false)
                    {

                        MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_connect() Antwort: " + verbunden.ToString(), "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            catch (Exception bug)
            {
                Hauptfenster.add_debug_log("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + bug.Message + "");
                // The bench is reset before the box appears, so it is already in a known state
                // when the operator reads the message.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + ": \n" + bug.Message + "\n\nKameraSystem absturz", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Chooses the LED check from the form options. Ignore returns true and lists nothing, and
        /// manual asks the operator. Otherwise the cabinet flag picks the automatic tester, with
        /// Schrank_valdalio_analog checked first. idx_toleranz supplies both the settle time (field
        /// 4) and the result row.
        /// </summary>
        public bool led_prüfung(int idx_toleranz, byte[] LED_value, string LED_farbe, String eyevision_LED_confi_xml, bool pruefen)
        {
            if (Hauptfenster.TSM_IgnorLED.Checked)
            {
                return true;
            }
            else if (Hauptfenster.TSM_manuelLED.Checked)
            {
                return led_prüfung_manuel(idx_toleranz, LED_value, LED_farbe,pruefen);
            }
            else
            {
                if (Hauptfenster.Schrank_valdalio_analog)
                    return led_prüfung_auto_eye_Vision(idx_toleranz, LED_value, LED_farbe, eyevision_LED_confi_xml, pruefen);
                else if (Hauptfenster.Schrank_shsw)
                    return led_prüfung_auto_shsw(idx_toleranz, LED_value, LED_farbe,pruefen);
            }
            // With no cabinet flag set it returns false without listing a row.
            return false;
        }

        /// <summary>
        /// Sets the LED through index 0x6A and waits the tolerance line's time plus 100 ms. With
        /// pruefen false it returns true without a row.
        /// </summary>
        private bool led_prüfung_auto_shsw(int idx_toleranz, byte[] LED_value, string LED_farbe, bool pruefen)
        {
            Hauptfenster.add_debug_log("led_prüfung_auto_shsw() LED Auswertung Auto: "+ LED_farbe);
            bool erg = false;

            write_io_link(0x6A, 0x00, LED_value);
            System.Threading.Thread.Sleep(get_toleranz(idx_toleranz).Item4);
            System.Threading.Thread.Sleep(100);

            if (pruefen == false)
                return true;
            
            gerate.dev_led_shsw.led_reset_device();
            System.Threading.Thread.Sleep(200);

            gerate.dev_led_shsw.led_start();
            int led_anzahl = 0;
            // The poll has no time limit: it checks every 500 ms until the tester reports at least
            // two LEDs.
            while (led_anzahl < 2)
            {
                gerate.dev_led_shsw.check_LED_anzahl(out led_anzahl);
                System.Threading.Thread.Sleep(500);
            }
            string[] LED_farbe_erg = new string[100];

            string LED_farbe_str = "";
            int port = 0;
            // The port comes from "V24" or "V26" in LED_farbe, with V26 winning if both appear,
            // and stays 0 if neither does.
            if (LED_farbe.ToUpper().Contains("V24"))
                port = (int)Led_switch_to.v24;
            if (LED_farbe.ToUpper().Contains("V26"))
                port = (int)Led_switch_to.v26;

            erg = gerate.dev_led_shsw.check_LED(port,out LED_farbe_erg, out LED_farbe_str);

            
            // The tester's own return value is discarded; the verdict comes only from matching
            // colour words. Example: "V24 grün" is upper-cased with the current culture to "V24
            // GRÜN" and passes when the tester's text contains "gruen". "AUS" passes only when
            // entries 0 and 1 both contain "kein".
            erg = false;
            if (LED_farbe.ToUpper().Contains("AUS") && (LED_farbe_erg[0].Contains("kein")) && (LED_farbe_erg[1].Contains("kein")))
            {
                erg = true;
            }
            if (LED_farbe.ToUpper().Contains("GRÜN") && (LED_farbe_str.Contains("gruen")))
            {
                erg = true;
            }
            if (LED_farbe.ToUpper().Contains("ROT") && (LED_farbe_str.Contains("rot")))
            {
                erg = true;
            }

            // Listed through the bool overload, so the tolerance line must accept 1 for a pass.
            add_pruefergebnis(idx_toleranz, erg,"");
            gerate.dev_led_shsw.led_stop();

            // After each check, pass or fail, 0x04 is written to 0x6A, the same final write the
            // other two LED checks make.
            byte[] msgLED = { 0x04 };
            write_io_link(0x6A, 0x00, msgLED);
            System.Threading.Thread.Sleep(100);
            Hauptfenster.add_debug_log("led_prüfung_auto_shsw() LED Auswertung Manuel Fertig, Ergebnis: " + erg.ToString());
            return erg;
        }
        /// <summary>
        /// Sets the LED and waits the same way as the shsw variant; with pruefen false it returns
        /// true without a row.
        /// </summary>
        private bool led_prüfung_auto_eye_Vision(int idx_toleranz, byte[] LED_value, string LED_farbe, String eyevision_LED_confi_xml, bool pruefen)
        {
            Hauptfenster.add_debug_log("led_prüfung_auto_eye_Vision() LED Auswertung Auto: " + LED_farbe);
            bool erg = false;

            write_io_link(0x6A, 0x00, LED_value);
            System.Threading.Thread.Sleep(get_toleranz(idx_toleranz).Item4);
            System.Threading.Thread.Sleep(100);

            if (pruefen == false)
                return true;


            // With FT and HFT both set, the camera check runs twice. A failed run shows a box and
            // returns false without a row.
            if (Hauptfenster.FT)
                if (gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + eyevision_LED_confi_xml) == false)
                {
                    MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir " + eyevision_LED_confi_xml, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

            if (Hauptfenster.HFT)
                if (gerate.dev_led_eye.eyeVision_pruefung_xml(Hauptfenster.config_dir + eyevision_LED_confi_xml) == false)
                {
                    MessageBox.Show("Fehler in Funktion: gerate.dev_led.eyeVision_pruefung_xml(Hauptfenster.config_dir " + eyevision_LED_confi_xml, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

            // erg stays false unless erg_all is true, so the verdict is erg_all.
            if (gerate.dev_led_eye.erg_all)
                erg = gerate.dev_led_eye.erg_all;
            add_pruefergebnis(idx_toleranz, erg,"");

            byte[] msgLED = { 0x04 };
            write_io_link(0x6A, 0x00, msgLED);
            System.Threading.Thread.Sleep(100);
            Hauptfenster.add_debug_log("led_prüfung_auto_eye_Vision() LED Auswertung Manuel Fertig, Ergebnis: "+ erg.ToString());
            return erg;
        }

        /// <summary>
        /// Unlike the automatic checks, pruefen false still lists a pass row.
        /// </summary>
        private bool led_prüfung_manuel(int idx_toleranz, byte[] LED_value, string LED_farbe, bool pruefen)
        {
            Hauptfenster.add_debug_log("led_prüfung_manuel() LED Auswertung Manuel " + LED_farbe);
            bool erg = false;

            write_io_link(0x6A, 0x00, LED_value);
            System.Threading.Thread.Sleep(get_toleranz(idx_toleranz).Item4);
            System.Threading.Thread.Sleep(100);

            if (pruefen == false)
            { 
                add_pruefergebnis(idx_toleranz, true,"");
                return true;
            }

            DialogResult result = MessageBox.Show("Bitte LEDs am Prüfling anschauen.\n\nLeuchtet die LED in der Farbe: " + LED_farbe + "?", "Manuelle LED prüfung", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // Any answer other than Yes lists a fail row and returns false.
            if (result != DialogResult.Yes)
            {
                add_pruefergebnis(idx_toleranz, false,"");
            }
            else
            {
                add_pruefergebnis(idx_toleranz, true,"");
                erg = true;
            }
            byte[] msgLED = { 0x04 };

            write_io_link(0x6A, 0x00, msgLED);
            System.Threading.Thread.Sleep(100);
            Hauptfenster.add_debug_log("led_prüfung_manuel() LED Auswertung Manuel Fertig, Ergebnis: " + erg.ToString());
            return erg;
        }


        /// <summary>
        /// Builds the unlock code from the module's own data. It reads indices 0x13 and 0x15,
        /// appends one zero byte to each, turns both into ASCII char arrays and passes them to
        /// Authentification.GenerateHashCode. The 32-bit result is written straight to index 0x60,
        /// bypassing write_io_link. Exceptions from the reads and the write reach the caller.
        /// </summary>
        public void setFactoryMode()
        {


            byte[] productCode = null;
            byte[] productSerialNumber = null;
            byte[] factoryMode = null;
            gerate.dev_IOlink.ReadDeviceData(0x13, 0x00, out productCode);
            Hauptfenster.add_debug_log("setFactoryMode() Read 0x13: " + Encoding.Default.GetString(productCode).ToString());
            gerate.dev_IOlink.ReadDeviceData(0x15, 0x00, out productSerialNumber);
            Hauptfenster.add_debug_log("setFactoryMode() Read 0x15: " + Encoding.Default.GetString(productSerialNumber).ToString());

            if (productCode == null || productSerialNumber == null)
            {
                throw new Exception("Ungültige Antwort von IOLink Gerät beim setzen des Factory Modes.");
            }

            // The extra zero byte makes each char array end with '\0'.
            Array.Resize(ref productCode, productCode.Length + 1);
            Array.Resize(ref productSerialNumber, productSerialNumber.Length + 1);

            productCode[productCode.Length - 1] = 0x00;
            productSerialNumber[productSerialNumber.Length - 1] = 0x00;


            Authentification authentification = new Authentification();
            char[] chars_x = System.Text.Encoding.ASCII.GetString(productCode).ToCharArray();
            char[] chars_y = System.Text.Encoding.ASCII.GetString(productSerialNumber).ToCharArray();

            Hauptfenster.add_debug_log("setFactoryMode() pid: " + new string(chars_x).ToString());
            Hauptfenster.add_debug_log("setFactoryMode() snr: " + new string(chars_y).ToString());


            uint value = authentification.GenerateHashCode(chars_x, chars_y);
            Hauptfenster.add_debug_log("setFactoryMode() ME.Test.IO_Link_Adapter.Authentification.GenerateHashCode: " + value.ToString());
            // BitConverter gives the machine's byte order; the reverse on little-endian machines
            // puts the most significant byte first.
            factoryMode = BitConverter.GetBytes(value);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(factoryMode);
            }
            Hauptfenster.add_debug_log("setFactoryMode() Write 0x60: " + Encoding.Default.GetString(factoryMode).ToString());

            gerate.dev_IOlink.WriteDeviceData(0x60, 0x00, factoryMode);

        }

        /// <summary>
        /// Reads index 0x40 and returns whether bit 3 (mask 0x08) of its first byte is set. Read
        /// errors reach the caller.
        /// </summary>
        public bool getBitUeberstrom()
        {
            byte[] msg = null;
            gerate.dev_IOlink.ReadDeviceData(0x40, 0x00, out msg);
            if ((msg[0] & 0x08) != 0)
                return true;
            return false;
        }

        public bool abgleich_reset_fdactory(int time_schreibe_korrektur = 5000, int retry = 5)
        {
            byte[] _read_enc_ch1 = new byte[2];
            byte[] _read_enc_ch2 = new byte[2];

            byte[] write_value_enc = new byte[]{    0x80, 0x00,
                                                    0x80, 0x00,
                                                    0x80, 0x00,
                                                    0x80, 0x00,
                                                    0x80, 0x00,
                                                    0x80, 0x00,
                                                    0x80, 0x00,
                                                    0x80, 0x00
                                           };

            byte[] write_value_corr_sensor = new byte[]{
                                    0x00, 0x00,
                                    0x00, 0x00,
                                    0x00, 0x00,
                                    0x00, 0x00
            };
            bool erfolg = false;

            
            try
            {
                while ((retry > 0) && (erfolg == false))
                {
                    retry--;
                    setFactoryMode();
                    System.Threading.Thread.Sleep(1000);
                    bool entriegelt = istEntriegelt();

                    byte[] msg = new byte[2];
                    gerate.dev_IOlink.ReadDeviceData(0x65, 0x00, out msg);
                    Hauptfenster.add_debug_log("abgleich_reset_fdactory() Vor reset - ReadDeviceData(0x65, 0x0, \t" + BitConverter.ToString(msg));
                    gerate.dev_IOlink.ReadDeviceData(0x62, 0x00, out msg);
                    Hauptfenster.add_debug_log("abgleich_reset_fdactory() Vor reset -  ReadDeviceData(0x62, 0x0, \t" + BitConverter.ToString(msg));
                    System.Threading.Thread.Sleep(1000);
                    // Direct writes, spaced by 1 s sleeps instead of write_io_link's gap.
                    gerate.dev_IOlink.WriteDeviceData(0x65, 0x00, write_value_enc);
                    System.Threading.Thread.Sleep(1000);
                    gerate.dev_IOlink.WriteDeviceData(0x62, 0x00, write_value_corr_sensor);
                    System.Threading.Thread.Sleep(1000);
                    gerate.dev_IOlink.ReadDeviceData(0x65, 0x00, out msg);
                    Hauptfenster.add_debug_log("abgleich_reset_fdactory() Nach Reset - ReadDeviceData(0x65, 0x0, \t" + BitConverter.ToString(msg));
                    gerate.dev_IOlink.ReadDeviceData(0x62, 0x00, out msg);
                    Hauptfenster.add_debug_log("abgleich_reset_fdactory() Nach Reset - ReadDeviceData(0x62, 0x0, \t" + BitConverter.ToString(msg));
                    System.Threading.Thread.Sleep(1000);

                    //Reset  über das Factory Reset Register (0x61)
                    //------------------------------------------------
                    byte[] speichern_cmd = new byte[1];
                    speichern_cmd[0] = 0xA5;
                    gerate.dev_IOlink.WriteDeviceData(0x61, 0x00, speichern_cmd);
                    warten(time_schreibe_korrektur, " bis Speicherung durchgeführt ist.");
                    byte[] led_cmd = new byte[1];
                    led_cmd[0] = 0xFF;
                    gerate.dev_IOlink.WriteDeviceData(0x6A, 0x00, led_cmd);
                    System.Threading.Thread.Sleep(500);
                    reset_device(false, true, false, 3, 4);
                    //------------------------------------------------

                    entriegelt = factorymode_open(get_toleranz(14).Item4);

                    // These read-backs follow the renewed unlock and decide the attempt.
                    gerate.dev_IOlink.ReadDeviceData(0x65, 0x00, out _read_enc_ch1);
                    Hauptfenster.add_debug_log("abgleich_reset_fdactory() Nach Reset - ReadDeviceData(0x65, 0x0, \t" + BitConverter.ToString(_read_enc_ch1));
                    gerate.dev_IOlink.ReadDeviceData(0x62, 0x00, out _read_enc_ch2);
                    Hauptfenster.add_debug_log("abgleich_reset_fdactory() Nach Reset - ReadDeviceData(0x62, 0x0, \t" + BitConverter.ToString(_read_enc_ch2));
                    // Both read-backs must equal the written arrays, length included.
                    erfolg = _read_enc_ch1.SequenceEqual(write_value_enc) && _read_enc_ch2.SequenceEqual(write_value_corr_sensor);
                    if (erfolg)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch
            {
                return false;
            }
            
        }

        /// <summary>
        /// Reads index 0x90, which must be exactly four bytes. Unlocked means bit 7 of byte 0 is
        /// set or byte 3 equals 132; 0x80 0x00 0x00 0x00 gives true. modulantwort lists the bytes
        /// in decimal from byte 3 down to byte 0. Any exception, including a wrong length, gives
        /// false and leaves modulantwort unchanged.
        /// </summary>
        public bool istEntriegelt(ref String modulantwort)
        {
            try
            {
                byte[] msg = null;
                gerate.dev_IOlink.ReadDeviceData(0x90, 0x00, out msg);
                if (msg == null || msg.Length != 4)
                {
                    throw new Exception("Die Antwort von ISDU Index 0x90 auf dem IOLink Gerät ist zu kurz.");
                }
                if ((Convert.ToInt32(msg[0]) & 128) == 128 || Convert.ToInt32(msg[3]) == 132)
                {
                    modulantwort = "Die Antwort von ISDU Index 0x90: " + msg[3].ToString() + " " + msg[2].ToString() + " " + msg[1].ToString() + " " + msg[0].ToString();
                    return true;
                }
                else
                {
                    modulantwort = "Die Antwort von ISDU Index 0x90: " + msg[3].ToString() + " " + msg[2].ToString() + " " + msg[1].ToString() + " " + msg[0].ToString();
                }
                return false;

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Same check without the answer text.
        /// </summary>
        public bool istEntriegelt()
        {
            String str_x = "";
            return istEntriegelt(ref str_x);
        }



    }

}
