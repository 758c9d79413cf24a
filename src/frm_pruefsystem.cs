using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;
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
        public int einheiten_komma_stellen = 3;
        public string Schichtfuehrer_Log_pfad = "";
        public string Schichtfuehrer_sicherung_pfad = "";
        public string Schichtfuehrer_Passwort = "";
        public bool use_relais_for_ohm = false;
        public bool fix_lenght_modulinfos = false;

        // Station settings from App.config
        public bool Schrank_valdalio_analog = true;
        public bool Schrank_shsw = false;
        public string _infos_Werk_MEProductionCode = "";
        public string _infos_Halle_MEProductionCode = "";

        // Modes and flags of a run
        public bool hold_on = false;
        public bool ignore_error = false;
        public bool debug_infos = false;
        public bool only_testmodus_test = false;
        public bool reset_modul_abgleich = false;
        public bool re_abgleich = false;

        // The module under test
        public int modul_typ = (int)gl.enum_dev_type.no_module;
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

        readonly object log_lock = new object();

        public frm_pruefsystem()
        {
            InitializeComponent();
            Directory.CreateDirectory(config_dir);

            Schrank_valdalio_analog = einstellung("Schrank_valdalio_analog", "true").ToLower() == "true";
            Schrank_shsw = einstellung("Schrank_shsw", "false").ToLower() == "true";
            _infos_Werk_MEProductionCode = einstellung("Werk_MEProductionCode", "");
            _infos_Halle_MEProductionCode = einstellung("Halle_MEProductionCode", "");

            Text = "Prüfsystem " + version();

            artikel_liste = new artikel(this);
            cmb_artikel.Items.AddRange(artikel_liste.get_artikelnummern());
        }

        string einstellung(string name, string vorgabe)
        {
            return ConfigurationManager.AppSettings[name] ?? vorgabe;
        }

        /// <summary>Safe from any thread: the line goes into the log list on the window.</summary>
        public void add_debug_log(string text)
        {
            string zeile = DateTime.Now.ToString("HH:mm:ss.fff") + " " + text.Replace("\t", " ").Replace("\r", "").Replace("\n", " ");
            lock (log_lock)
            {
                if (lst_log.InvokeRequired)
                {
                    if (lst_log.IsHandleCreated) lst_log.BeginInvoke(new MethodInvoker(delegate () { log_anzeigen(zeile); }));
                }
                else
                {
                    log_anzeigen(zeile);
                }
            }
        }

        void log_anzeigen(string zeile)
        {
            lst_log.Items.Add(zeile);
            if (lst_log.Items.Count > 5000) lst_log.Items.RemoveAt(0);
            lst_log.TopIndex = lst_log.Items.Count - 1;
        }

        public string version()
        {
            return Application.ProductVersion;
        }

        /// <summary>A filename-safe prefix for backup copies: version and time.</summary>
        public string get_version_zeit()
        {
            return version() + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_";
        }

        /// <summary>The lines as text, one after another, each ended by a line break.</summary>
        public byte[] string_arr_tobyte_arr(string[] zeilen)
        {
            StringBuilder text = new StringBuilder();
            foreach (string zeile in zeilen) text.Append(zeile).Append('\n');
            return Encoding.UTF8.GetBytes(text.ToString());
        }

        /// <summary>SHA-256 of the bytes as hex text.</summary>
        public string make_hash_byt(byte[] daten)
        {
            using (SHA256 sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(daten)).Replace("-", "");
        }

        /// <summary>Takes the chosen article: module type, HFT or FT by the type's name.</summary>
        void cmb_artikel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_artikel.SelectedItem == null) return;
            string[] felder = cmb_artikel.SelectedItem.ToString().Split(';');
            artikel_gewaehlt = artikel_liste.get_artikel(felder[felder.Length - 1]);
            modul_typ = artikel_gewaehlt.modul_type;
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
            using (Editorn.frm_edit_toleranzen dialog = new Editorn.frm_edit_toleranzen(this, false)) dialog.ShowDialog();
        }

        void TSM_hold_on_CheckedChanged(object sender, EventArgs e)
        {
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
            if (liste.Tag is int && (int)liste.Tag == e.Column)
            {
                richtung = SortOrder.Descending;
                liste.Tag = -1;
            }
            else liste.Tag = e.Column;
            liste.ListViewItemSorter = new ColumnSorter(e.Column, richtung);
            liste.Sort();
        }
    }
}
