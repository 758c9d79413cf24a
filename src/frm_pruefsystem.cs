/*
 * Runs the test station's main window: on start it reads station settings from App.config and
 * config.shsw, creates the cabinet devices and lists the articles, and choosing an article sets
 * the module type and the HFT/FT flag. The Start button checks that a sequence exists for that
 * type and hands the run to a background thread, which calls the sequence groups in a fixed order
 * and stops at the first failing one. The sequences write into lst_gruppe, lst_pruefung and
 * lst_ok_nio; at the end the verdict is shown, and those lists are read back on the UI thread and
 * stored in the database. Log lines from any thread go through add_debug_log, which can also
 * append them to a daily file.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Pruefsystem.Editoren;

namespace Pruefsystem
{
    /// <summary>
    /// The main window of the test station. Every other part of the program takes it as
    /// hauptfenster: it holds the station settings, the flags of the current run and the lists that
    /// the test sequences fill.
    /// </summary>
    public partial class frm_pruefsystem : Form
    {
        /// <summary>The config folder beside the exe, ending with a separator.</summary>
        public string config_dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config") + Path.DirectorySeparatorChar;

        // Settings of the general dialog (config.shsw)
        public bool praefix = false;
        /// <summary>
        /// The default 3 holds until lade_config_shsw reads the value from config.shsw.
        /// </summary>
        public int einheiten_komma_stellen = 3;
        public string Schichtfuehrer_Log_pfad = "";
        public string Schichtfuehrer_sicherung_pfad = "";
        public string Schichtfuehrer_Passwort = "";
        public bool use_relais_for_ohm = false;
        public bool fix_lenght_modulinfos = false;

        // Station settings from App.config
        public bool Schrank_valdalio_analog = true;
        /// <summary>
        /// The cabinet flags are read before geraete_anlegen runs, because they decide which LED
        /// camera objects are created; both may be true at once.
        /// </summary>
        public bool Schrank_shsw = false;
        public string _infos_Werk_MEProductionCode = "";
        public string _infos_Halle_MEProductionCode = "";

        // Modes and flags of a run
        public bool hold_on = false;
        public bool ignore_error = false;
        public bool debug_infos = false;
        public bool only_testmodus_test = false;
        public bool reset_modul_abgleich = false;
        /// <summary>
        /// Set back to false at the start of every run in pruefung_ausfuehren.
        /// </summary>
        public bool re_abgleich = false;

        // The module under test
        public int modul_typ = (int)gl.enum_dev_type.no_module;
        /// <summary>
        /// HFT and FT are opposite once an article is chosen; before that both are false.
        /// </summary>
        public bool HFT = false;
        public bool FT = false;
        public string modul_Serial = "";
        public string modul_ME_Serial = "";
        public string modul_MEProductionCode = "";
        public string modul_infos_VendorName = "";
        public string modul_infos_VendorText = "";
        public string modul_infos_ProductName = "";
        public string modul_infos_ProductID = "";
        public string modul_infos_ProductText = "";
        public string modul_infos_SerialNumber = "";
        public string modul_infos_HardwareRevision = "";
        public string modul_infos_FirmwareRevision = "";

        public artikel artikel_liste;
        public artikel.str_artikel artikel_gewaehlt;

        /// <summary>
        /// Serializes the appends to the debug log file when several threads log at once.
        /// </summary>
        readonly object log_lock = new object();

        public frm_pruefsystem()
        {
            // The controls must exist first: the status check below logs into lst_log and the
            // article list fills cmb_artikel.
            InitializeComponent();
            // Creates the config folder if it is absent, so later reads and the editors find a
            // directory.
            Directory.CreateDirectory(config_dir);

            // A setting counts as on only when its text is "true" in any letter case; a missing
            // key falls back to the given default.
            Schrank_valdalio_analog = einstellung("Schrank_valdalio_analog", "true").ToLower() == "true";
            Schrank_shsw = einstellung("Schrank_shsw", "false").ToLower() == "true";
            _infos_Werk_MEProductionCode = einstellung("Werk_MEProductionCode", "");
            _infos_Halle_MEProductionCode = einstellung("Halle_MEProductionCode", "");
            // The settings come before the devices: geraete_anlegen reads the cabinet flags, and
            // debug_log_an decides whether the first status line also goes to a file.
            lade_config_shsw();

            Text = "Prüfsystem " + version();

            artikel_liste = new artikel(this);
            cmb_artikel.Items.AddRange(artikel_liste.get_artikelnummern());
            // The device check needs gerate, so it runs after the devices exist; here on the UI
            // thread the label is set directly.
            gerate = geraete_anlegen();
            aktu_geraete_status(true);
        }

        string einstellung(string name, string vorgabe)
        {
            // AppSettings gives null for a missing key, which is replaced by the default.
            return ConfigurationManager.AppSettings[name] ?? vorgabe;
        }

        // Debug log also to a file (config.shsw lines 22/23)
        bool debug_log_an = false;
        string debug_log_pfad = "";

        /// <summary>Takes the settings of the general dialog from config.shsw, by line as the dialog writes them.</summary>
        void lade_config_shsw()
        {
            // Without config.shsw every field keeps its default.
            if (!File.Exists(config_dir + "config.shsw")) return;
            string[] zeilen = File.ReadAllLines(config_dir + "config.shsw");
            // Each setting sits in field 1 of a fixed line of the file, counted from 0; the file
            // must reach the highest index read, 49, and each of those lines needs a ';'.
            Func<int, string> wert = i => zeilen[i].Split(';')[1];
            praefix = wert(2) == "true";
            Schichtfuehrer_Passwort = new BIB_Schichtfuehrer.PasswordEncoder().DecryptWithByteArray(wert(9));
            Schichtfuehrer_Log_pfad = wert(10);
            Schichtfuehrer_sicherung_pfad = wert(13);
            // Convert.ToInt32 throws on text that is not a whole number.
            einheiten_komma_stellen = Convert.ToInt32(wert(17));
            debug_log_an = wert(22) == "true";
            // The log folder is taken relative to the exe folder, and backslashes become the
            // platform separator.
            debug_log_pfad = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, wert(23).Replace('\\', Path.DirectorySeparatorChar));
            if (debug_log_an) Directory.CreateDirectory(debug_log_pfad);
            use_relais_for_ohm = wert(48) == "true";
            fix_lenght_modulinfos = wert(49) == "true";
        }

        void TSM_allg_config_Click(object sender, EventArgs e)
        {
            using (frm_edit_all_config dialog = new frm_edit_all_config(this)) dialog.ShowDialog();
            // Reloads after the dialog closes, so changes written to config.shsw take effect
            // without a restart.
            lade_config_shsw();
        }

        /// <summary>Safe from any thread: the line goes into the log list on the window.</summary>
        public void add_debug_log(string text)
        {
            // Time to the millisecond in front; tabs and line feeds become spaces and carriage
            // returns are dropped, so every entry stays one list line.
            string zeile = DateTime.Now.ToString("HH:mm:ss.fff") + " " + text.Replace("\t", " ").Replace("\r", "").Replace("\n", " ");
            lock (log_lock)
            {
                // One file per day: the name ends in the date as yyyyMMdd.
                if (debug_log_an) File.AppendAllText(Path.Combine(debug_log_pfad, "debug_log_" + DateTime.Now.ToString("yyyyMMdd") + ".txt"), zeile + Environment.NewLine);
            }
            // From a worker thread the list is updated through a blocking Invoke; if the list has
            // no handle yet, the line only reaches the file.
            if (lst_log.InvokeRequired)
            {
                if (lst_log.IsHandleCreated) lst_log.Invoke(new MethodInvoker(delegate () { log_anzeigen(zeile); }));
            }
            else
            {
                log_anzeigen(zeile);
            }
        }

        void log_anzeigen(string zeile)
        {
            lst_log.Items.Add(zeile);
            // The list keeps at most 500 lines: adding the 501st removes the oldest.
            if (lst_log.Items.Count > 500) lst_log.Items.RemoveAt(0);
            // Scrolls so that the newest line is visible.
            lst_log.TopIndex = lst_log.Items.Count - 1;
        }

        // Ergebnis-Datenbank (PostgreSQL), Verbindung aus App.config
        public string db_server = ConfigurationManager.AppSettings["DB_Server"];
        string db_user = ConfigurationManager.AppSettings["DB_User"];
        string db_passwort = ConfigurationManager.AppSettings["DB_Passwort"];
        string db_name = ConfigurationManager.AppSettings["DB_Name"];

        /// <summary>
        /// Stores the finished run: one produkt row and one ergebnis row per line of lst_pruefung
        /// (green = passed). Called at the end of every run, also from the worker thread. A
        /// database that can't be reached is shown in the log and in lbl_geraete; the result on
        /// screen stays.
        /// </summary>
        public void ergebnis_speichern(bool gut, DateTime startzeit)
        {
            // All control values are copied first, on the UI thread, so the database work below
            // can run on the worker thread without touching controls.
            string serial = "", auftrag = "", verlauf = "";
            string[][] zeilen = null;
            im_fenster(delegate ()
            {
                serial = txt_serial.Text;
                auftrag = txt_auftrag.Text;
                // verlauf joins every entry of lst_ok_nio into one string, so entries "1", "1",
                // "0" give "110".
                foreach (object nio in lst_ok_nio.Items) verlauf += nio;
                zeilen = new string[lst_pruefung.Items.Count][];
                for (int i = 0; i < zeilen.Length; i++)
                {
                    ListViewItem item = lst_pruefung.Items[i];
                    // A row counts as passed only when its back colour is exactly YellowGreen; the
                    // flag is kept as the text "True" or "False" and compared again when
                    // inserting.
                    zeilen[i] = new string[] { item.Text, item.SubItems[1].Text, item.SubItems[2].Text, item.SubItems[3].Text,
                                               (item.BackColor == System.Drawing.Color.YellowGreen).ToString() };
                }
            });

            string meldung;
            try
            {
                Global.datenbank db = new Global.datenbank(db_server, db_user, db_passwort, db_name, config_dir);
                // Schemas are created before connecting and the tables after it, in this order, on
                // every save before inserting.
                db.create_schemata();
                db.connect_to_DB();
                db.create_produkttable();
                db.create_ergebnis_table();
                // Missing article fields are stored as empty text; the duration is in whole
                // seconds, cut off, so 59.9 s is stored as 59.
                bool ok = db.add_product(gut, serial, auftrag, artikel_gewaehlt.artikelnummer ?? "", artikel_gewaehlt.modul_ProduktName ?? "",
                                         zeilen.Length, (int)(DateTime.Now - startzeit).TotalSeconds, verlauf, version(),
                                         modul_infos_HardwareRevision, modul_infos_FirmwareRevision, startzeit);
                // &= keeps going after a failed row, so every row is attempted and ok ends false
                // if any insert failed.
                foreach (string[] z in zeilen) ok &= db.add_ergebnis(z[4] == "True", z[0], z[1], z[2], z[3]);
                db.disconnect_to_DB();
                meldung = ok ? "" : "Ergebnis nicht vollständig in der Datenbank gespeichert";
            }
            catch (Exception ex)
            {
                // Any exception from creating, connecting or inserting ends here; the verdict on
                // screen is not changed.
                meldung = "Datenbank nicht erreichbar: " + ex.Message;
            }
            add_debug_log(meldung == "" ? "Ergebnis in der Datenbank gespeichert (" + zeilen.Length + " Zeilen)" : meldung);
            // Only a failure replaces the device line, so the operator sees it.
            if (meldung != "") im_fenster(delegate () { lbl_geraete.Text = meldung; });
        }

        void im_fenster(MethodInvoker aktion)
        {
            // Runs the action on the UI thread and waits for it; called on the UI thread, it runs
            // directly.
            if (InvokeRequired) Invoke(aktion); else aktion();
        }

        public string version()
        {
            // The product version of the exe, shown in the title and stored with each result.
            return Application.ProductVersion;
        }

        /// <summary>A filename-safe prefix for backup copies: version and time.</summary>
        public string get_version_zeit()
        {
            // Only digits and underscores follow the version: version, "_", the date, "_", the
            // time, "_".
            return version() + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_";
        }

        /// <summary>The lines as text, one after another, each ended by a line break.</summary>
        public byte[] string_arr_tobyte_arr(string[] zeilen)
        {
            StringBuilder text = new StringBuilder();
            // A '\n' follows every line, including the last, so {"a","b"} becomes "a\nb\n" before
            // UTF-8 encoding.
            foreach (string zeile in zeilen) text.Append(zeile).Append('\n');
            return Encoding.UTF8.GetBytes(text.ToString());
        }

        /// <summary>SHA-256 of the bytes as hex text.</summary>
        public string make_hash_byt(byte[] daten)
        {
            // BitConverter gives upper-case byte pairs joined by '-'; removing the dashes leaves
            // 64 hex characters for the 32-byte hash.
            using (SHA256 sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(daten)).Replace("-", "");
        }

        /// <summary>Takes the chosen article: module type, HFT or FT by the type's name.</summary>
        void cmb_artikel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_artikel.SelectedItem == null) return;
            // The article number is the last ';' field of the list entry.
            string[] felder = cmb_artikel.SelectedItem.ToString().Split(';');
            artikel_gewaehlt = artikel_liste.get_artikel(felder[felder.Length - 1]);
            modul_typ = artikel_gewaehlt.modul_type;
            // HFT is decided by the enum name: type 16 is HFT_AIN_MULTI_SCIL, so HFT; type 13 is
            // FT_AIN_MULTI_SCIL, so FT. A value outside the enum turns into its number as text and
            // counts as FT.
            HFT = ((gl.enum_dev_type)modul_typ).ToString().StartsWith("HFT");
            FT = !HFT;
            add_debug_log("Artikel gewählt: " + artikel_gewaehlt.artikelnummer + " Typ " + modul_typ.ToString() + (HFT ? " HFT" : " FT"));
        }

        void TSM_pruefkonstanten_Click(object sender, EventArgs e)
        {
            using (Editorn.frm_edit_pruefkonstanten dialog = new Editorn.frm_edit_pruefkonstanten(this)) dialog.ShowDialog();
        }

        void TSM_toleranzen_Click(object sender, EventArgs e)
        {
            // The second argument has no effect in frm_edit_toleranzen.
            using (Editorn.frm_edit_toleranzen dialog = new Editorn.frm_edit_toleranzen(this, false)) dialog.ShowDialog();
        }

        void TSM_hold_on_CheckedChanged(object sender, EventArgs e)
        {
            // btn_start_Click copies the check state again when a run starts.
            hold_on = TSM_hold_on.Checked;
        }

        void TSM_ignore_error_CheckedChanged(object sender, EventArgs e)
        {
            ignore_error = TSM_ignore_error.Checked;
        }

        void lst_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // A second click on the same column sorts the other way round.
            ListView liste = (ListView)sender;
            SortOrder richtung = SortOrder.Ascending;
            // Tag remembers the last sorted column: a first click on column 2 sorts ascending and
            // stores 2, a second sorts descending and stores -1, so a third is ascending again.
            if (liste.Tag is int && (int)liste.Tag == e.Column)
            {
                richtung = SortOrder.Descending;
                liste.Tag = -1;
            }
            else liste.Tag = e.Column;
            // The sorter compares the clicked column in the chosen direction; Sort applies it at
            // once.
            liste.ListViewItemSorter = new ColumnSorter(e.Column, richtung);
            liste.Sort();
        }

        /// <summary>
        /// Start button: takes the serial and the article and runs the test on a worker thread, so
        /// the window keeps pumping the list updates that the sequences send through Invoke.
        /// </summary>
        void btn_start_Click(object sender, EventArgs e)
        {
            // Both checks come before anything is changed, so a refused start leaves the window as
            // it was.
            if (cmb_artikel.SelectedItem == null)
            {
                MessageBox.Show("Bitte zuerst einen Artikel wählen.", "Prüfung", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Only types 12 to 21 have a sequence; 0 to 11 and no_module (22) are refused.
            if (modul_typ < (int)Modul_typ.ISHW_IO_Link_Out || modul_typ > (int)Modul_typ.MIRAQ_TH_Out)
            {
                MessageBox.Show("Für den Modultyp " + ((gl.enum_dev_type)modul_typ).ToString() + " gibt es keinen Prüfablauf.", "Prüfung", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            modul_Serial = txt_serial.Text;
            // The same text from txt_serial is used for both serial fields.
            modul_ME_Serial = txt_serial.Text;
            hold_on = TSM_hold_on.Checked;
            // Disabled until pruefung_ausfuehren enables it again at the end of the run, so the
            // button cannot start a second run meanwhile.
            btn_start.Enabled = false;
            lbl_ergebnis.Text = "Prüfung läuft";
            lbl_ergebnis.BackColor = SystemColors.Control;
            lst_ok_nio.Items.Clear();
            // Removing the sorters keeps new rows in the order the sequences add them instead of
            // sorting them into place.
            lst_gruppe.ListViewItemSorter = null;
            lst_pruefung.ListViewItemSorter = null;
            Thread pruefung = new Thread(() => pruefung_ausfuehren());
            // As a background thread the run does not keep the process alive when the window
            // closes.
            pruefung.IsBackground = true;
            pruefung.Start();
        }

        /// <summary>
        /// One test run on the calling (worker) thread: the groups of the article's sequence in
        /// order, stopping at the first that fails; then the verdict and the results into the
        /// database. GUT when every group passed and no step failed.
        /// </summary>
        public bool pruefung_ausfuehren()
        {
            // The start time is taken before the groups run; the database gets it and the duration
            // derived from it.
            DateTime startzeit = DateTime.Now;
            bool gut;
            re_abgleich = false;
            try
            {
                pruefungen_allg prf_allg = new pruefungen_allg(this, lst_gruppe, lst_pruefung, gerate, praefix, artikel_gewaehlt);
                // An exception in any group ends the run as SCHLECHT; it is logged and not thrown
                // on.
                gut = pruefgruppen_ausfuehren(prf_allg);
            }
            catch (Exception ex)
            {
                add_debug_log("Prüfung abgebrochen: " + ex.Message);
                gut = false;
            }
            // Invoke waits, so the change to gut made on the UI thread is seen by the lines after
            // it.
            Invoke(new MethodInvoker(delegate ()
            {
                // A "0" anywhere in lst_ok_nio makes the run SCHLECHT even when every group
                // returned true.
                gut = gut && !lst_ok_nio.Items.Contains("0");
                lbl_ergebnis.Text = gut ? "GUT" : "SCHLECHT";
                lbl_ergebnis.BackColor = gut ? Color.YellowGreen : Color.Red;
                btn_start.Enabled = true;
            }));
            add_debug_log("Prüfung beendet: " + (gut ? "GUT" : "SCHLECHT"));
            // The result is saved after the verdict is shown, still on this worker thread.
            ergebnis_speichern(gut, startzeit);
            return gut;
        }

        bool pruefgruppen_ausfuehren(pruefungen_allg prf_allg)
        {
            // Types 12 to 17 run the SW sequence, 18 and 19 the RTD sequence, and every other type
            // reaching here (20 and 21 after the start check) the TH sequence. Each && chain stops
            // at the first group that returns false.
            if (modul_typ >= (int)Modul_typ.ISHW_IO_Link_Out && modul_typ <= (int)Modul_typ.ISHW_IO_Link_Pf_Out_2ch)
            {
                Pruefablauf_SW_in_out sw = new Pruefablauf_SW_in_out(this, prf_allg, gerate, artikel_gewaehlt);
                // Types 12 and 15 take the output calibration groups; 13, 14, 16 and 17 take the
                // resistance and input calibration groups.
                bool ausgang = modul_typ == (int)Modul_typ.ISHW_IO_Link_Out || modul_typ == (int)Modul_typ.ISHW_IO_Link_Pf_Out;
                // The check after embossing runs only for types 12 to 14; for 15 to 17 the
                // condition before it is already true, so it is skipped.
                return sw.pruefgruppe_Versorgung() && sw.pruefgruppe_Sensor() && sw.pruefgruppe_modul_diag() && sw.pruefgruppe_LED()
                    && (ausgang ? sw.pruefgruppe_Ableich_Aout_V(false) && sw.pruefgruppe_Ableich_Aout_I(false)
                                : sw.pruefgruppe_Messwiderstand_Termperatur(false) && sw.pruefgruppe_Ableich_AIn_V(false) && sw.pruefgruppe_Ableich_AIn_I(false))
                    && sw.pruefgruppe_Preagung("Prägung", false)
                    && (modul_typ > (int)Modul_typ.ISHW_IO_Link_Pf_In || sw.pruefgruppe_Ueberprüfung_nach_preagung(false))
                    && sw.pruefgruppe_data_ohne_factory_mode(false) && sw.pruefgruppe_modul_reset();
            }
            if (modul_typ == (int)Modul_typ.MIRAQ_RTD_In || modul_typ == (int)Modul_typ.MIRAQ_RTD_Out)
            {
                Pruefablauf_rdt rtd = new Pruefablauf_rdt(this, prf_allg, gerate, artikel_gewaehlt);
                return rtd.pruefgruppe_Versorgung() && rtd.pruefgruppe_modul_diag() && rtd.pruefgruppe_Preagung("Prägung", false)
                    && rtd.pruefgruppe_Temperatur("Temperatur", false) && rtd.pruefgruppe_LED()
                    && rtd.pruefgruppe_Spannungsüberwachung("Spannungsüberwachung", false) && rtd.pruefgruppe_Bootloader("Bootloader", false)
                    && rtd.pruefgruppe_Kalibrierung("Kalibrierung", false) && rtd.pruefgruppe_Check_Kalibrierung("Check Kalibrierung", false)
                    && rtd.pruefgruppe_data_ohne_factory_mode(false) && rtd.pruefgruppe_modul_reset();
            }
            Pruefablauf_th th = new Pruefablauf_th(this, prf_allg, gerate, artikel_gewaehlt);
            return th.pruefgruppe_Versorgung() && th.pruefgruppe_modul_diag() && th.pruefgruppe_Preagung("Prägung", false)
                && th.pruefgruppe_Temperatur("Temperatur", false) && th.pruefgruppe_LED()
                && th.pruefgruppe_Spannungsüberwachung("Spannungsüberwachung", false) && th.pruefgruppe_Bootloader("Bootloader", false)
                && th.pruefgruppe_Kalibrierung("Kalibrierung", false) && th.pruefgruppe_Check_Kalibrierung("Check Kalibrierung", false)
                && th.pruefgruppe_data_ohne_factory_mode(false) && th.pruefgruppe_modul_reset();
        }

        /// <summary>The devices of the cabinet; the LED camera is the one of the cabinet type.</summary>
        public str_geraete_schrank gerate;

        str_geraete_schrank geraete_anlegen()
        {
            // Which LED camera is created depends on the cabinet flags; with a flag off its field
            // stays unset.
            str_geraete_schrank g = new str_geraete_schrank();
            g.dev_netzteil = new Geraete.Global.gbl_steuer_netzteil();
            g.dev_matrix = new Geraete.Global.gbl_steuer_matrix();
            g.dev_multimerter = new Geraete.Global.gbl_steuer_multimeter_raw();
            g.dev_kalibrator = new Geraete.Global.gbl_steuer_kalibrator();
            g.dev_IOlink = new Geraete.Geräteklassen.io_link_master_ifm();
            if (Schrank_valdalio_analog) g.dev_led_eye = new EyeVisionDLL.eyeVisionDLL();
            if (Schrank_shsw) g.dev_led_shsw = new Geraete.Geräteklassen.shsw_kamera();
            return g;
        }

        /// <summary>True when every device of the cabinet is there and answers; with anzeigen also shown in lbl_geraete.</summary>
        public bool aktu_geraete_status(bool anzeigen)
        {
            bool bereit;
            string text;
            try
            {
                // Connect can throw; any exception makes the cabinet not ready and puts the
                // message into the status text.
                gerate.dev_IOlink.Connect();
                // The matrix must answer with a non-empty ident, the EyeVision camera must connect
                // when that cabinet flag is set, and the SHSW camera must report a version when
                // its flag is set.
                bereit = gerate.dev_netzteil != null && gerate.dev_multimerter != null && gerate.dev_kalibrator != null
                    && gerate.dev_matrix.ident() != ""
                    && (!Schrank_valdalio_analog || gerate.dev_led_eye.eyeVision_connect())
                    && (!Schrank_shsw || gerate.dev_led_shsw.vers != "");
                text = (bereit ? "Geräte bereit: " : "Geräte nicht bereit: ") + "Netzteil, Multimeter, Kalibrator, " + gerate.dev_matrix.ident()
                    + ", IO-Link-Master" + (Schrank_valdalio_analog ? ", EyeVision" : "") + (Schrank_shsw ? ", " + gerate.dev_led_shsw.vers : "");
            }
            catch (Exception ex)
            {
                bereit = false;
                text = "Geräte nicht bereit: " + ex.Message;
            }
            add_debug_log(text);
            if (anzeigen)
            {
                MethodInvoker zeigen = delegate () { lbl_geraete.Text = text; };
                // BeginInvoke queues the update without waiting, so a worker thread calling this
                // does not block on the window.
                if (lbl_geraete.InvokeRequired) lbl_geraete.BeginInvoke(zeigen);
                else zeigen();
            }
            return bereit;
        }
    }
}
