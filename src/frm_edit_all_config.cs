/*
 * Loads the settings file config.shsw into the form's controls, lets the user edit them and the
 * shift-leader user list, and writes every setting back as a new file on Ok. Each file entry has
 * the form "label;value;" and is read by its fixed position, so the order in btn_ok_Click and in
 * lade_config_algemein must stay in step. The constructor loads the file first and only then puts
 * built-in defaults into article lists that are still empty. Adding or deleting a user goes
 * through the shared schichtfuehrer instance and is saved at once, whether the form is then closed
 * with Ok or Abbrechen. All other edits live only in the controls until btn_ok_Click writes them.
 */
using BIB_Schichtfuehrer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Pruefsystem
{
    public partial class frm_edit_all_config : Form
    {
        /// <summary>
        /// Main window reference. It supplies config_dir, version(), the shift-leader paths and
        /// password, and the two hashing helpers used when saving.
        /// </summary>
        frm_pruefsystem hauptfenster;
        /// <summary>
        /// Shared user store. btn_add_Click, btn_del_Click and lade_user_liste all read or change
        /// its user list.
        /// </summary>
        schichtfuehrer schicht;
        public frm_edit_all_config(frm_pruefsystem hauptfenster)
        {
            // Must run first, because lade_config_algemein writes straight into the controls that
            // this call creates.
            this.InitializeComponent();
            // Stored before schicht is built, because the next statement reads paths and the
            // password from it.
            this.hauptfenster = hauptfenster;
            // Must be assigned before lade_config_algemein runs, because that method ends with
            // lade_user_liste, which reads schicht.user.
            schicht = new schichtfuehrer(hauptfenster.Schichtfuehrer_Log_pfad, hauptfenster.Schichtfuehrer_sicherung_pfad, hauptfenster.Schichtfuehrer_Passwort, hauptfenster.version(), "", 0, 0, 0); //init klasse ohne inhalte
            // Loads before the defaults below are applied, so a default only lands in a list that
            // the file left empty or did not contain at all.
            lade_config_algemein();

            // If index 24 of the file holds only "Artikel_HFT_AIN_Multi;", this list is empty here
            // and gets both defaults. A list the user emptied and saved therefore shows the
            // defaults again the next time the form opens.
            if (lst_hft_ain_multi.Items.Count == 0)
            {
                lst_hft_ain_multi.Items.Add("10156210");
                lst_hft_ain_multi.Items.Add("10156260");
            }

            if (lst_hft_aout_multi.Items.Count == 0)
            {
                lst_hft_aout_multi.Items.Add("10156211");
                lst_hft_aout_multi.Items.Add("10156261");
            }

            if (list_ft_aout_multi.Items.Count == 0)
            {
                list_ft_aout_multi.Items.Add("5000-00501-2300001"); list_ft_aout_multi.Items.Add("5004-00501-2300001");
            }

            // Each fixed-range FT output list gets a single default entry, and only when the file
            // supplied nothing for it.
            if (list_ft_aout_0_10.Items.Count == 0) list_ft_aout_0_10.Items.Add("5000-00501-2200000");
            if (list_ft_aout_10_10.Items.Count == 0) list_ft_aout_10_10.Items.Add("5000-00501-2210000");
            if (list_ft_aout_0_20.Items.Count == 0) list_ft_aout_0_20.Items.Add("5000-00501-2100000");
            if (list_ft_aout_4_20.Items.Count == 0) list_ft_aout_4_20.Items.Add("5000-00501-2110000");

            // The FT input lists get the same treatment as the output lists above. The
            // single-wire, SCIL, RTD and TH lists have no defaults and can stay empty.
            if (list_ft_ain_multi.Items.Count == 0)
            {
                list_ft_ain_multi.Items.Add("5000-00501-1300001");
                list_ft_ain_multi.Items.Add("5004-00501-1300001");
            }

            if (list_ft_ain_0_10.Items.Count == 0) list_ft_ain_0_10.Items.Add("5000-00501-1200000");
            if (list_ft_ain_10_10.Items.Count == 0) list_ft_ain_10_10.Items.Add("5000-00501-1210000");
            if (list_ft_ain_0_20.Items.Count == 0) list_ft_ain_0_20.Items.Add("5000-00501-1100000");
            if (list_ft_ain_4_20.Items.Count == 0) list_ft_ain_4_20.Items.Add("5000-00501-1110000");
        }

        /// <summary>
        /// Reads config.shsw and copies its entries into the controls by position. Index 0 is the
        /// header and index 1 the hash, so parsing starts at 2. Each entry is split on ';', so
        /// split[0] is the label, which is ignored, and split[1] is the value; "Einheiten;true;"
        /// gives ["Einheiten", "true", ""]. Reads that have no try of their own share the outer
        /// one: the first failure stops all parsing after it, shows a warning, and leaves the
        /// remaining controls at their designer values.
        /// </summary>
        private void lade_config_algemein()
        {
            try
            {
                // If the file is missing, ReadAllLines throws and control goes to the outer catch.
                // The user list is still loaded afterward.
                string[] zeilen = System.IO.File.ReadAllLines(hauptfenster.config_dir + "config.shsw");

                // This flag and the flags at indices 36 and 47 to 49 compare case-insensitively.
                // The others need exactly "true", which btn_ok_Click always writes because it
                // lowercases bool.ToString().
                string[] split = zeilen[2].Split(';');
                if (split[1].ToLower() == "true") this.checkBox1.Checked = true;
                else this.checkBox1.Checked = false;

                split = zeilen[3].Split(';');
                if (split[1] == "true") this.checkBox2.Checked = true;
                else this.checkBox2.Checked = false;

                split = zeilen[4].Split(';');
                if (split[1] == "true") this.checkBox3.Checked = true;
                else this.checkBox3.Checked = false;

                split = zeilen[5].Split(';');
                if (split[1] == "true") this.checkBox4.Checked = true;
                else this.checkBox4.Checked = false;

                split = zeilen[6].Split(';');
                if (split[1] == "true") this.checkBox5.Checked = true;
                else this.checkBox5.Checked = false;

                split = zeilen[7].Split(';');
                if (split[1] == "true") this.checkBox6.Checked = true;
                else this.checkBox6.Checked = false;

                split = zeilen[8].Split(';');
                if (split[1] == "true") this.chk_schichtfueherer.Checked = true;
                else this.chk_schichtfueherer.Checked = false;

                split = zeilen[9].Split(';');
                // The stored value is the output of EncryptWithByteArray in btn_ok_Click. It is
                // turned back into text here for the hidden txt_passwort box.
                PasswordEncoder pw = new PasswordEncoder();
                this.txt_passwort.Text = pw.DecryptWithByteArray(split[1]);

                split = zeilen[10].Split(';');
                // btn_ok_Click writes this path with a trailing backslash before the ';', so the
                // last character is cut off here: "logs\" becomes "logs". An empty value makes
                // Substring throw and ends parsing at this entry.
                this.txt_log_pfad.Text = split[1].Substring(0,split[1].Length-1);

                split = zeilen[11].Split(';');
                // Assigning a Value outside the control's Minimum..Maximum throws.
                // num_serial_retry allows 0 to 10, so a stored 11 stops loading here.
                this.num_serial_retry.Value = System.Convert.ToDecimal(split[1]);

                split = zeilen[12].Split(';');
                // The designer sets no bounds on this control, so the default range of 0 to 100
                // applies.
                this.num_max_err_auft.Value = System.Convert.ToDecimal(split[1]);

                split = zeilen[13].Split(';');
                // This path carries the same trailing backslash as the log path and is trimmed the
                // same way.
                this.lbl_sicherungs_pfad.Text = split[1].Substring(0, split[1].Length - 1);

                split = zeilen[14].Split(';');
                if (split[1] == "true") this.chk_only_bad.Checked = true;
                else this.chk_only_bad.Checked = false;

                split = zeilen[15].Split(';');
                if (split[1] == "true") this.chk_preuf_sperre.Checked = true;
                else this.chk_preuf_sperre.Checked = false;

                split = zeilen[16].Split(';');
                // Minimum is 1 here, so a stored 0 throws and ends the load.
                this.num_anzahl_sperre.Value = System.Convert.ToDecimal(split[1]);

                split = zeilen[17].Split(';');
                // The designer allows 2 to 10. A value outside that range stops parsing, and the
                // remaining entries keep their defaults.
                this.num_nachkommastellen.Value = System.Convert.ToDecimal(split[1]);

                split = zeilen[18].Split(';');
                if (split[1] == "true") this.chk_port_reset.Checked = true;
                else this.chk_port_reset.Checked = false;

                split = zeilen[19].Split(';');
                // Port name, USB user and USB password are stored and read back as plain text,
                // with no backslash handling.
                this.txt_port_name.Text = split[1];

                split = zeilen[20].Split(';');
                this.txt_usb_user.Text = split[1];

                split = zeilen[21].Split(';');
                this.txt_usb_passwd.Text = split[1];

                split = zeilen[22].Split(';');
                if (split[1] == "true") this.chk_save_debug_log.Checked = true;
                else this.chk_save_debug_log.Checked = false;

                split = zeilen[23].Split(';');
                // Unlike the two folder paths above, this one is written without an added
                // backslash, so it is used as it stands.
                this.lbl_debug_log_pfad.Text = split[1];

                // Each entry from 24 to 46 has its own try. When a short file lacks an entry, the
                // IndexOutOfRangeException is swallowed, that list stays empty, and later lists
                // still load. The unguarded reads at 47 to 49 then throw on such a file, but only
                // after all the lists are filled.
                try
                {
                    split = zeilen[24].Split(';');
                    // List entries look like "label;A;B;", which splits into [label, A, B, ""].
                    // Starting at 1 skips the label, and the empty check drops the trailing piece,
                    // so A and B are added. An item containing ';' would come back as two entries.
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.lst_hft_ain_multi.Items.Add(split[i]);
                    }
                }
                catch { }
                
                try
                {
                    split = zeilen[25].Split(';');
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.lst_hft_aout_multi.Items.Add(split[i]);
                    }
                }
                catch { }

                try
                {
                    split = zeilen[26].Split(';');
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.list_ft_aout_multi.Items.Add(split[i]);
                    }
                }
                catch { }

                try
                {
                    split = zeilen[27].Split(';');
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.list_ft_aout_0_10.Items.Add(split[i]);
                    }
                }
                catch { }

                try
                {
                    split = zeilen[28].Split(';');
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.list_ft_aout_10_10.Items.Add(split[i]);
                    }
                }
                catch { }

                try
                {
                    split = zeilen[29].Split(';');
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.list_ft_aout_0_20.Items.Add(split[i]);
                    }
                }
                catch { }

                try
                {
                    split = zeilen[30].Split(';');
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.list_ft_aout_4_20.Items.Add(split[i]);
                    }
                }
                catch { }

                try
                {
                    split = zeilen[31].Split(';');
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.list_ft_ain_multi.Items.Add(split[i]);
                    }
                }
                catch { }

                try
                {
                    split = zeilen[32].Split(';');
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.list_ft_ain_0_10.Items.Add(split[i]);
                    }
                }
                catch { }

                try
                {
                    split = zeilen[33].Split(';');
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.list_ft_ain_10_10.Items.Add(split[i]);
                    }
                }
                catch { }

                try
                {
                    split = zeilen[34].Split(';');
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.list_ft_ain_0_20.Items.Add(split[i]);
                    }
                }
                catch { }

                try
                {
                    split = zeilen[35].Split(';');
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.list_ft_ain_4_20.Items.Add(split[i]);
                    }
                }
                catch { }

                // The Re-Abgleich flag sits between the lists and has its own try, so on a short
                // file it keeps its designer value, unchecked.
                try
                {
                    split = zeilen[36].Split(';');
                    if (split[1].ToLower() == "true") this.chk_reabgleich.Checked = true;
                    else this.chk_reabgleich.Checked = false;
                }
                catch { }

                // The single-wire, SCIL, RTD and TH lists start at index 37. Only their position
                // is used, so this order must match dat[37] to dat[46] in btn_ok_Click.
                try
                {
                    split = zeilen[37].Split(';');
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.list_hft_ain_multi_SW.Items.Add(split[i]);
                    }
                }
                catch { }

                try
                {
                    split = zeilen[38].Split(';');
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.list_hft_ain_multi_SCIL.Items.Add(split[i]);
                    }
                }
                catch { }

                try
                {
                    split = zeilen[39].Split(';');
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.list_hft_aout_multi_SCIL.Items.Add(split[i]);
                    }
                }
                catch { }

                try
                {
                    split = zeilen[40].Split(';');
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.list_ft_ain_multi_SCIL.Items.Add(split[i]);
                    }
                }
                catch { }

                try
                {
                    split = zeilen[41].Split(';');
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.list_ft_ain_multi_SW.Items.Add(split[i]);
                    }
                }
                catch { }

                try
                {
                    split = zeilen[42].Split(';');
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.list_ft_aout_multi_SW_SCLI.Items.Add(split[i]);
                    }
                }
                catch { }

                try
                {
                    split = zeilen[43].Split(';');
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.list_hft_ain_rdt.Items.Add(split[i]);
                    }
                }
                catch { }

                try
                {
                    split = zeilen[44].Split(';');
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.list_ft_ain_rdt.Items.Add(split[i]);
                    }
                }
                catch { }

                try
                {
                    split = zeilen[45].Split(';');
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.list_hft_ain_th.Items.Add(split[i]);
                    }
                }
                catch { }

                try
                {
                    split = zeilen[46].Split(';');
                    for (int i = 1; i < split.Length; i++)
                    {
                        if (split[i] != "")
                            this.list_ft_ain_th.Items.Add(split[i]);
                    }
                }
                catch { }

                // These three reads have no try of their own. A file that ends before index 47
                // reaches the outer catch here, and these boxes stay unchecked.
                split = zeilen[47].Split(';');
                if (split[1].ToLower() == "true") this.chk_artikel_adapter_ignor.Checked = true;
                else this.chk_artikel_adapter_ignor.Checked = false;

                split = zeilen[48].Split(';');
                if (split[1].ToLower() == "true") this.chk_fest_statt_kalibrator.Checked = true;
                else this.chk_fest_statt_kalibrator.Checked = false;

                split = zeilen[49].Split(';');
                if (split[1].ToLower() == "true") this.chk_fix_lengt_modul_infos.Checked = true;
                else this.chk_fix_lengt_modul_infos.Checked = false;
            }
            catch (Exception ex)
            {
                // Shown once, with the exception text. Whatever was parsed before the failure
                // stays in the controls.
                MessageBox.Show("config.shsw konnte nicht vollständig geladen werden, nicht geladene Werte stehen auf Vorgabe:\n" + ex.Message, "Allgemeine Konfiguration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Runs whether or not parsing succeeded, and fills lst_user_list from schicht.
            lade_user_liste();
        }

        /// <summary>
        /// Closes without writing config.shsw. Users added or removed on the Benutzer tab were
        /// already saved by their own handlers.
        /// </summary>
        private void btn_abbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds all 50 entries in the order lade_config_algemein reads them, hashes the array,
        /// stores the hash in dat[1], overwrites the file and closes the form. Booleans are written
        /// lowercase, and lists as "label;item;item;".
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Size 50 covers indices 0 to 49. A new setting needs a larger array and a matching
            // read at the same index in lade_config_algemein.
            string[] dat = new string[50];
            PasswordEncoder pw = new PasswordEncoder();
            string passwort_verschluesselt = pw.EncryptWithByteArray(this.txt_passwort.Text);
            // The header holds the version and the current time, so two saves of identical
            // settings still give different file contents and hashes.
            dat[0] = "File: config.shswVersion: " + hauptfenster.version() + ", Datum: " + DateTime.Now.ToString() + " ";
            dat[0] += "Beschreibung; Wert";
            // Stays empty until the hash is computed, so the hash covers the array with this slot
            // as "". Recomputing it later means emptying this slot first.
            dat[1] = "";
            dat[2] = "Einheiten;" + this.checkBox1.Checked.ToString().ToLower() + ";";
            dat[3] = "Artikelnummer;" + this.checkBox2.Checked.ToString().ToLower() + ";";
            dat[4] = "Artikelnummer - Auto;" + this.checkBox3.Checked.ToString().ToLower() + ";";
            dat[5] = "Auftragsnummer;" + this.checkBox4.Checked.ToString().ToLower() + ";";
            dat[6] = "Auftragsnummer - Auto;" + this.checkBox5.Checked.ToString().ToLower() + ";";
            dat[7] = "Mengeneingabe;" + this.checkBox6.Checked.ToString().ToLower() + ";";
            dat[8] = "Schichtfuehrer;" + this.chk_schichtfueherer.Checked.ToString().ToLower() + ";";
            dat[9] = "Schichtfuehrer_Passwort;" + passwort_verschluesselt + ";";
            // The backslash added here is stripped again on load; "logs" is written as
            // "Schichtfuehrer_Log_pfad;logs\;".
            dat[10] = "Schichtfuehrer_Log_pfad;" + this.txt_log_pfad.Text + "\\;";
            dat[11] = "Schichtfuehrer_max_retry;" + this.num_serial_retry.Value.ToString() + ";";
            dat[12] = "Schichtfuehrer_max_err_auft;" + this.num_max_err_auft.Value.ToString() + ";";
            dat[13] = "Schichtfuehrer_Sich_pfad;" + this.lbl_sicherungs_pfad.Text + "\\;";
            dat[14] = "Schichtfuehrer_only_bad;" + this.chk_only_bad.Checked.ToString().ToLower() + ";";
            dat[15] = "System_sperre;" + this.chk_preuf_sperre.Checked.ToString().ToLower() + ";";
            dat[16] = "System_sperre_anz;" + this.num_anzahl_sperre.Value.ToString() + ";";
            dat[17] = "EinheitenStellen;" + this.num_nachkommastellen.Value.ToString() + ";";
            dat[18] = "USB-Port_Reset;" + this.chk_port_reset.Checked.ToString().ToLower() + ";";
            dat[19] = "USB-Port_Name;" + this.txt_port_name.Text.ToString() + ";";
            dat[20] = "USB-Port_UserName;" + this.txt_usb_user.Text.ToString() + ";";
            dat[21] = "USB-Port_Passwort;" + this.txt_usb_passwd.Text.ToString() + ";";
            dat[22] = "Debug-Log;" + this.chk_save_debug_log.Checked.ToString().ToLower() + ";";
            dat[23] = "Debug-Log_Pfad;" + this.lbl_debug_log_pfad.Text.ToString() + ";";
            dat[24] = "Artikel_HFT_AIN_Multi;";
            // Each item gets its own ';'. Two items give "Artikel_HFT_AIN_Multi;A;B;", and an
            // empty list writes only the label.
            for (int i = 0; i < lst_hft_ain_multi.Items.Count; i++)
            {
                dat[24] += lst_hft_ain_multi.Items[i].ToString() + ";";
            }
            dat[25] = "Artikel_HFT_AOUT_Multi;";
            for (int i = 0; i < lst_hft_aout_multi.Items.Count; i++)
            {
                dat[25] += lst_hft_aout_multi.Items[i].ToString() + ";";
            }
            dat[26] = "Artikel_FT_AOUT_Multi;";
            for (int i = 0; i < list_ft_aout_multi.Items.Count; i++)
            {
                dat[26] += list_ft_aout_multi.Items[i].ToString() + ";";
            }
            dat[27] = "Artikel_FT_AOUT_0_10;";
            for (int i = 0; i < list_ft_aout_0_10.Items.Count; i++)
            {
                dat[27] += list_ft_aout_0_10.Items[i].ToString() + ";";
            }
            dat[28] = "Artikel_FT_AOUT_10_10;";
            for (int i = 0; i < list_ft_aout_10_10.Items.Count; i++)
            {
                dat[28] += list_ft_aout_10_10.Items[i].ToString() + ";";
            }
            dat[29] = "Artikel_FT_AOUT_0_20;";
            for (int i = 0; i < list_ft_aout_0_20.Items.Count; i++)
            {
                dat[29] += list_ft_aout_0_20.Items[i].ToString() + ";";
            }
            dat[30] = "Artikel_FT_AOUT_4_20;";
            for (int i = 0; i < list_ft_aout_4_20.Items.Count; i++)
            {
                dat[30] += list_ft_aout_4_20.Items[i].ToString() + ";";
            }
            dat[31] = "Artikel_FT_AIN_Multi;";
            for (int i = 0; i < list_ft_ain_multi.Items.Count; i++)
            {
                dat[31] += list_ft_ain_multi.Items[i].ToString() + ";";
            }
            dat[32] = "Artikel_FT_in_0_10;";
            for (int i = 0; i < list_ft_ain_0_10.Items.Count; i++)
            {
                dat[32] += list_ft_ain_0_10.Items[i].ToString() + ";";
            }
            dat[33] = "Artikel_FT_Ain_10_10;";
            for (int i = 0; i < list_ft_ain_10_10.Items.Count; i++)
            {
                dat[33] += list_ft_ain_10_10.Items[i].ToString() + ";";
            }
            dat[34] = "Artikel_FT_Ain_0_20;";
            for (int i = 0; i < list_ft_ain_0_20.Items.Count; i++)
            {
                dat[34] += list_ft_ain_0_20.Items[i].ToString() + ";";
            }
            dat[35] = "Artikel_FT_Ain_4_20;";
            for (int i = 0; i < list_ft_ain_4_20.Items.Count; i++)
            {
                dat[35] += list_ft_ain_4_20.Items[i].ToString() + ";";
            }
            // Re-Abgleich sits between the two groups of lists, at index 36, matching its read
            // position.
            dat[36] = "ReAbgeleich;" + this.chk_reabgleich.Checked.ToString().ToLower() + ";";
            dat[37] = "Artikel_hft_ain_multi_SW;";
            for (int i = 0; i < list_hft_ain_multi_SW.Items.Count; i++)
            {
                dat[37] += list_hft_ain_multi_SW.Items[i].ToString() + ";";
            }
            dat[38] = "Artikel_hft_ain_multi_SCIL;";
            for (int i = 0; i < list_hft_ain_multi_SCIL.Items.Count; i++)
            {
                dat[38] += list_hft_ain_multi_SCIL.Items[i].ToString() + ";";
            }
            dat[39] = "Artikel_hft_aout_multi_SCIL;";
            for (int i = 0; i < list_hft_aout_multi_SCIL.Items.Count; i++)
            {
                dat[39] += list_hft_aout_multi_SCIL.Items[i].ToString() + ";";
            }
            dat[40] = "Artikel_ft_ain_multi_SCIL;";
            for (int i = 0; i < list_ft_ain_multi_SCIL.Items.Count; i++)
            {
                dat[40] += list_ft_ain_multi_SCIL.Items[i].ToString() + ";";
            }
            dat[41] = "Artikel_ft_ain_multi_SW;";
            for (int i = 0; i < list_ft_ain_multi_SW.Items.Count; i++)
            {
                dat[41] += list_ft_ain_multi_SW.Items[i].ToString() + ";";
            }
            dat[42] = "Artikel_ft_aout_multi_SW_SCLI;";
            for (int i = 0; i < list_ft_aout_multi_SW_SCLI.Items.Count; i++)
            {
                dat[42] += list_ft_aout_multi_SW_SCLI.Items[i].ToString() + ";";
            }
            // Load ignores the label text and uses only the position, so this entry goes back into
            // list_hft_ain_rdt because it sits at index 43.
            dat[43] = "Artikel_hft_ain_multi_SW;";
            for (int i = 0; i < list_hft_ain_rdt.Items.Count; i++)
            {
                dat[43] += list_hft_ain_rdt.Items[i].ToString() + ";";
            }
            dat[44] = "Artikel_hft_ain_multi_SCIL;";
            for (int i = 0; i < list_ft_ain_rdt.Items.Count; i++)
            {
                dat[44] += list_ft_ain_rdt.Items[i].ToString() + ";";
            }
            dat[45] = "Artikel_hft_ain_multi_SW;";
            for (int i = 0; i < list_hft_ain_th.Items.Count; i++)
            {
                dat[45] += list_hft_ain_th.Items[i].ToString() + ";";
            }
            dat[46] = "Artikel_hft_ain_multi_SCIL;";
            for (int i = 0; i < list_ft_ain_th.Items.Count; i++)
            {
                dat[46] += list_ft_ain_th.Items[i].ToString() + ";";
            }
            dat[47] = "Artikelnummer Adapter Ignor;" + this.chk_artikel_adapter_ignor.Checked.ToString().ToLower() + ";";
            dat[48] = "Feste_Werte_statt_kalibrator;" + this.chk_fest_statt_kalibrator.Checked.ToString().ToLower() + ";";
            dat[49] = "Feste_laenge_fuer_Modulinfos;" + this.chk_fix_lengt_modul_infos.Checked.ToString().ToLower() + ";";
            // string_arr_tobyte_arr and make_hash_byt belong to the main window. If either throws,
            // a message appears and the file is still written with dat[1] empty.
            try
            {
                byte[] dat_hash_byt = hauptfenster.string_arr_tobyte_arr(dat);
                dat[1] = hauptfenster.make_hash_byt(dat_hash_byt);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Fehler beim Generieren des Hashwertes");
            }
            // WriteAllLines replaces any existing file. An exception here is not caught, so Close
            // below is not reached and the form stays open.
            System.IO.File.WriteAllLines(hauptfenster.config_dir + "config.shsw", dat);

            // Only in shift-leader mode: a separate local schichtfuehrer is built from the newly
            // chosen folders, each with the backslash the file stores, and init_datei is called on
            // it. The field schicht is not touched.
            if (this.chk_schichtfueherer.Checked)
            {
                schichtfuehrer schicht = new schichtfuehrer(this.txt_log_pfad.Text + "\\", this.lbl_sicherungs_pfad.Text + "\\", "blabla", this.hauptfenster.version(), "00000", 0, 0, 0);
                schicht.init_datei();
            }

            this.Close();
        }

        /// <summary>
        /// Opens a folder picker, preset to the current log path when the condition holds. The
        /// dialog result is not checked, so the label takes SelectedPath in every case, which after
        /// a cancel is the preset value.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fol = new FolderBrowserDialog();
            if (this.label2.Text != "") fol.SelectedPath = this.txt_log_pfad.Text;
            fol.ShowDialog();
            this.txt_log_pfad.Text = fol.SelectedPath;
        }

        /// <summary>
        /// Same pattern as button1_Click, but for the backup folder saved at index 13 with a
        /// trailing backslash.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fol = new FolderBrowserDialog();
            if (this.label2.Text != "") fol.SelectedPath = this.lbl_sicherungs_pfad.Text;
            fol.ShowDialog();
            this.lbl_sicherungs_pfad.Text = fol.SelectedPath;
        }

        /// <summary>
        /// Asks for a name and then a password; cancelling either dialog adds nothing. rueckgabe is
        /// read before each box is closed. On success the user is added through schicht and saved
        /// at once. The list is rebuilt in every case.
        /// </summary>
        private void btn_add_Click(object sender, EventArgs e)
        {
            string username = "";
            string passwd = "";

            frm_inputbox inp = new frm_inputbox("Neuer Benutzer","Bitte Benutzername eingeben");
            if(inp.ShowDialog() == DialogResult.OK)
            {
                username = inp.rueckgabe;
                inp.Close();

                frm_inputbox inp2 = new frm_inputbox("Neuer Benutzer", "Bitte Passwort eingeben");
                if (inp2.ShowDialog() == DialogResult.OK)
                {
                    passwd = inp2.rueckgabe;
                    inp2.Close();

                    schicht.add_user(username, passwd);
                    schicht.save_user();
                }
            }

            lade_user_liste();
        }

        /// <summary>
        /// Deletes by the displayed name string, not by index, then saves and rebuilds the list.
        /// With nothing selected, nothing happens.
        /// </summary>
        private void btn_del_Click(object sender, EventArgs e)
        {
            if (lst_user_list.SelectedIndex != -1)
            {
                schicht.del_user(lst_user_list.Items[lst_user_list.SelectedIndex].ToString());
                schicht.save_user();
                lade_user_liste();
            }
        }

        /// <summary>
        /// Clears the box and refills it from schicht.user in list order, so after each add or
        /// delete it shows the stored users.
        /// </summary>
        private void lade_user_liste()
        {
            lst_user_list.Items.Clear();
            List <schichtfuehrer.str_user> user = schicht.user;
            for(int i = 0; i < user.Count();i++)
            {
                lst_user_list.Items.Add(user[i].username);
            }
        }

        /// <summary>
        /// Does nothing; all loading happens in the constructor.
        /// </summary>
        private void frm_edit_all_config_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same picker pattern for the debug log folder, which is saved at index 23 without a
        /// trailing backslash.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fol = new FolderBrowserDialog();
            if (this.label2.Text != "") fol.SelectedPath = this.lbl_debug_log_pfad.Text;
            fol.ShowDialog();
            this.lbl_debug_log_pfad.Text = fol.SelectedPath;
        }

        /// <summary>
        /// Adds the typed text to lst_hft_ain_multi, saved as dat[24], with no check for duplicates
        /// or empty text. An empty item is written as ";;" and dropped on the next load.
        /// </summary>
        private void btn_add_hft_ain_multi_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel HFT-AIN", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                lst_hft_ain_multi.Items.Add(artikelnummer);
            }
        }

        /// <summary>
        /// Same as the HFT-AIN add, for lst_hft_aout_multi, which is saved as dat[25].
        /// </summary>
        private void btn_add_hft_aout_multi_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel HFT-AOUT", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                lst_hft_aout_multi.Items.Add(artikelnummer);
            }
        }

        /// <summary>
        /// Removes the selected item, or does nothing when nothing is selected. The removal reaches
        /// the file only if Ok is pressed.
        /// </summary>
        private void btn_del_hft_ain_multi_Click(object sender, EventArgs e)
        {
            if (lst_hft_ain_multi.SelectedIndex != -1)
            {
                lst_hft_ain_multi.Items.RemoveAt(lst_hft_ain_multi.SelectedIndex);
            }
        }

        /// <summary>
        /// Removal from lst_hft_aout_multi (dat[25]); emptying it brings the two constructor
        /// defaults back on the next opening.
        /// </summary>
        private void btn_del_hft_aout_multi_Click(object sender, EventArgs e)
        {
            if (lst_hft_aout_multi.SelectedIndex != -1)
            {
                lst_hft_aout_multi.Items.RemoveAt(lst_hft_aout_multi.SelectedIndex);
            }
        }

        /// <summary>
        /// Removes from list_ft_aout_multi, saved as dat[26]. The guard on -1 avoids RemoveAt with
        /// an invalid index.
        /// </summary>
        private void btn_del_ft_aout_multi_Click(object sender, EventArgs e)
        {
            if (list_ft_aout_multi.SelectedIndex != -1)
            {
                list_ft_aout_multi.Items.RemoveAt(list_ft_aout_multi.SelectedIndex);
            }
        }

        /// <summary>
        /// Removes from list_ft_aout_0_10 (dat[27]); when emptied, its single default returns on
        /// the next opening.
        /// </summary>
        private void btn_del_ft_aout_0_10i_Click(object sender, EventArgs e)
        {
            if (list_ft_aout_0_10.SelectedIndex != -1)
            {
                list_ft_aout_0_10.Items.RemoveAt(list_ft_aout_0_10.SelectedIndex);
            }
        }

        /// <summary>
        /// Removes from list_ft_aout_10_10, stored at dat[28].
        /// </summary>
        private void btn_del_ft_aout_10_10_Click(object sender, EventArgs e)
        {
            if (list_ft_aout_10_10.SelectedIndex != -1)
            {
                list_ft_aout_10_10.Items.RemoveAt(list_ft_aout_10_10.SelectedIndex);
            }
        }

        /// <summary>
        /// Removes from list_ft_aout_0_20, stored at dat[29].
        /// </summary>
        private void btn_del_ft_aout_0_20_Click(object sender, EventArgs e)
        {
            if (list_ft_aout_0_20.SelectedIndex != -1)
            {
                list_ft_aout_0_20.Items.RemoveAt(list_ft_aout_0_20.SelectedIndex);
            }
        }

        /// <summary>
        /// Removes from list_ft_aout_4_20, stored at dat[30].
        /// </summary>
        private void btn_del_ft_aout_4_20_Click(object sender, EventArgs e)
        {
            if (list_ft_aout_4_20.SelectedIndex != -1)
            {
                list_ft_aout_4_20.Items.RemoveAt(list_ft_aout_4_20.SelectedIndex);
            }
        }

        /// <summary>
        /// Removes from list_ft_ain_multi, stored at dat[31]; its two defaults return if the list
        /// is saved empty.
        /// </summary>
        private void btn_del_ft_ain_multi_Click(object sender, EventArgs e)
        {
            if (list_ft_ain_multi.SelectedIndex != -1)
            {
                list_ft_ain_multi.Items.RemoveAt(list_ft_ain_multi.SelectedIndex);
            }
        }

        /// <summary>
        /// Removes from list_ft_ain_0_10, stored at dat[32].
        /// </summary>
        private void btn_del_ft_ain_0_10_Click(object sender, EventArgs e)
        {
            if (list_ft_ain_0_10.SelectedIndex != -1)
            {
                list_ft_ain_0_10.Items.RemoveAt(list_ft_ain_0_10.SelectedIndex);
            }
        }

        /// <summary>
        /// Removes from list_ft_ain_10_10, stored at dat[33].
        /// </summary>
        private void btn_del_ft_ain_10_10_Click(object sender, EventArgs e)
        {
            if (list_ft_ain_10_10.SelectedIndex != -1)
            {
                list_ft_ain_10_10.Items.RemoveAt(list_ft_ain_10_10.SelectedIndex);
            }
        }

        /// <summary>
        /// Removes from list_ft_ain_0_20, stored at dat[34].
        /// </summary>
        private void btn_del_ft_ain_0_20_Click(object sender, EventArgs e)
        {
            if (list_ft_ain_0_20.SelectedIndex != -1)
            {
                list_ft_ain_0_20.Items.RemoveAt(list_ft_ain_0_20.SelectedIndex);
            }
        }

        /// <summary>
        /// Removes from list_ft_ain_4_20, stored at dat[35].
        /// </summary>
        private void btn_del_ft_ain_4_20_Click(object sender, EventArgs e)
        {
            if (list_ft_ain_4_20.SelectedIndex != -1)
            {
                list_ft_ain_4_20.Items.RemoveAt(list_ft_ain_4_20.SelectedIndex);
            }
        }

        /// <summary>
        /// Appends the entered number to list_ft_aout_multi (dat[26]) only when the dialog returns
        /// OK. Input is taken unchecked.
        /// </summary>
        private void btn_addl_ft_aout_multi_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel FT-AOUT Multi", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                list_ft_aout_multi.Items.Add(artikelnummer);
            }
        }

        /// <summary>
        /// Appends to list_ft_aout_0_10 (dat[27]). Nothing is added on cancel.
        /// </summary>
        private void btn_addl_ft_aout_0_10_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel FT-AOUT 0V-10V", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                list_ft_aout_0_10.Items.Add(artikelnummer);
            }
        }

        /// <summary>
        /// Appends to list_ft_aout_10_10 (dat[28]). Nothing is added on cancel.
        /// </summary>
        private void btn_addl_ft_aout_10_10_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel FT-AOUT -10V-10V", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                list_ft_aout_10_10.Items.Add(artikelnummer);
            }
        }

        /// <summary>
        /// Appends to list_ft_aout_0_20 (dat[29]). Nothing is added on cancel.
        /// </summary>
        private void btn_addl_ft_aout_0_20_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel FT-AOUT 0mA-20mA", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                list_ft_aout_0_20.Items.Add(artikelnummer);
            }
        }

        /// <summary>
        /// Appends to list_ft_aout_4_20 (dat[30]). Nothing is added on cancel.
        /// </summary>
        private void btn_addl_ft_aout_4_20_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel FT-AOUT 4mA-20mA", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                list_ft_aout_4_20.Items.Add(artikelnummer);
            }
        }

        /// <summary>
        /// Appends to list_ft_ain_multi (dat[31]). Duplicates are kept and saved twice.
        /// </summary>
        private void btn_add_ft_ain_multi_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel FT-AIN Multi", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                list_ft_ain_multi.Items.Add(artikelnummer);
            }
        }

        /// <summary>
        /// Appends to list_ft_ain_0_10 (dat[32]). Nothing is added on cancel.
        /// </summary>
        private void btn_add_ft_ain_0_10_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel FT-AIN 0V-10V", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                list_ft_ain_0_10.Items.Add(artikelnummer);
            }
        }

        /// <summary>
        /// Appends to list_ft_ain_10_10 (dat[33]). Nothing is added on cancel.
        /// </summary>
        private void btn_add_ft_ain_10_10_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel FT-AIN -10V-10V", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                list_ft_ain_10_10.Items.Add(artikelnummer);
            }
        }

        /// <summary>
        /// Appends to list_ft_ain_0_20 (dat[34]). Nothing is added on cancel.
        /// </summary>
        private void btn_add_ft_ain_0_20_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel FT-AIN 0mA-20mA", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                list_ft_ain_0_20.Items.Add(artikelnummer);
            }
        }

        /// <summary>
        /// Appends to list_ft_ain_4_20 (dat[35]). Nothing is added on cancel.
        /// </summary>
        private void btn_add_ft_ain_4_20_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel FT-AIN 4mA-20mA", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                list_ft_ain_4_20.Items.Add(artikelnummer);
            }
        }

        /// <summary>
        /// Appends to list_ft_aout_multi_SW_SCLI, saved at dat[42]. This list has no constructor
        /// default.
        /// </summary>
        private void btn_add_ft_aout_multi_sw_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel FT-AOUT Multi Single Wire", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                list_ft_aout_multi_SW_SCLI.Items.Add(artikelnummer);
            }
        }

        /// <summary>
        /// Removes from list_ft_aout_multi_SW_SCLI (dat[42]). If it is saved empty, it stays empty
        /// on the next load.
        /// </summary>
        private void btn_del_ft_aout_multi_sw_Click(object sender, EventArgs e)
        {
            if (list_ft_aout_multi_SW_SCLI.SelectedIndex != -1)
            {
                list_ft_aout_multi_SW_SCLI.Items.RemoveAt(list_ft_aout_multi_SW_SCLI.SelectedIndex);
            }
        }

        /// <summary>
        /// Removes from list_ft_ain_multi_SW, stored at dat[41].
        /// </summary>
        private void btn_del_ft_ain_multi_sw_Click(object sender, EventArgs e)
        {
            if (list_ft_ain_multi_SW.SelectedIndex != -1)
            {
                list_ft_ain_multi_SW.Items.RemoveAt(list_ft_ain_multi_SW.SelectedIndex);
            }
        }

        /// <summary>
        /// Removes from list_ft_ain_multi_SCIL, stored at dat[40].
        /// </summary>
        private void btn_del_ft_ain_multi_scil_Click(object sender, EventArgs e)
        {
            if (list_ft_ain_multi_SCIL.SelectedIndex != -1)
            {
                list_ft_ain_multi_SCIL.Items.RemoveAt(list_ft_ain_multi_SCIL.SelectedIndex);
            }
        }

        /// <summary>
        /// Appends to list_ft_ain_multi_SCIL (dat[40]) when the dialog returns OK.
        /// </summary>
        private void btn_add_ft_ain_multi_scil_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel FT-AIN Multi SCIL", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                list_ft_ain_multi_SCIL.Items.Add(artikelnummer);
            }
        }

        /// <summary>
        /// Appends to list_ft_ain_multi_SW (dat[41]) when the dialog returns OK.
        /// </summary>
        private void btn_add_ft_ain_multi_sw_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel FT-AIN Multi Single Wire", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                list_ft_ain_multi_SW.Items.Add(artikelnummer);
            }
        }

        /// <summary>
        /// Removes from list_hft_ain_multi_SW, stored at dat[37].
        /// </summary>
        private void btn_del_hft_ain_multi_sw_Click(object sender, EventArgs e)
        {
            if (list_hft_ain_multi_SW.SelectedIndex != -1)
            {
                list_hft_ain_multi_SW.Items.RemoveAt(list_hft_ain_multi_SW.SelectedIndex);
            }
        }

        /// <summary>
        /// Appends to list_hft_ain_multi_SW (dat[37]). Input is taken unchecked.
        /// </summary>
        private void btn_add_hft_ain_multi_sw_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel HFT-AIN Multi Single Wire", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                list_hft_ain_multi_SW.Items.Add(artikelnummer);
            }
        }

        /// <summary>
        /// Removes from list_hft_ain_multi_SCIL, stored at dat[38].
        /// </summary>
        private void btn_del_hft_ain_multi_sw_scli_Click(object sender, EventArgs e)
        {
            if (list_hft_ain_multi_SCIL.SelectedIndex != -1)
            {
                list_hft_ain_multi_SCIL.Items.RemoveAt(list_hft_ain_multi_SCIL.SelectedIndex);
            }
        }

        /// <summary>
        /// Appends to list_hft_ain_multi_SCIL (dat[38]) when the dialog returns OK.
        /// </summary>
        private void btn_add_hft_ain_multi_sw_scli_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel HFT-AIN Multi Single Wire SCIL", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                list_hft_ain_multi_SCIL.Items.Add(artikelnummer);
            }
        }

        /// <summary>
        /// Removes from list_hft_aout_multi_SCIL, stored at dat[39].
        /// </summary>
        private void btn_del_hft_aout_multi_sw_scli_Click(object sender, EventArgs e)
        {
            if (list_hft_aout_multi_SCIL.SelectedIndex != -1)
            {
                list_hft_aout_multi_SCIL.Items.RemoveAt(list_hft_aout_multi_SCIL.SelectedIndex);
            }
        }

        /// <summary>
        /// Appends to list_hft_aout_multi_SCIL (dat[39]) when the dialog returns OK.
        /// </summary>
        private void btn_add_hft_aout_multi_sw_scli_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel HFT-AOUT Multi Single Wire SCIL", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                list_hft_aout_multi_SCIL.Items.Add(artikelnummer);
            }
        }

        /// <summary>
        /// Removes from list_hft_ain_rdt, which is read back from index 43.
        /// </summary>
        private void btn_del_hft_ain_rdt_Click(object sender, EventArgs e)
        {
            if (list_hft_ain_rdt.SelectedIndex != -1)
            {
                list_hft_ain_rdt.Items.RemoveAt(list_hft_ain_rdt.SelectedIndex);
            }
        }

        /// <summary>
        /// Appends to list_hft_ain_rdt (dat[43]). Nothing is added on cancel.
        /// </summary>
        private void btn_add_hft_ain_rdt_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel HFT-AIN RTD", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                list_hft_ain_rdt.Items.Add(artikelnummer);
            }
        }

        /// <summary>
        /// Removes from list_ft_ain_rdt, which is read back from index 44.
        /// </summary>
        private void btn_del_ft_ain_rdt_Click(object sender, EventArgs e)
        {
            if (list_ft_ain_rdt.SelectedIndex != -1)
            {
                list_ft_ain_rdt.Items.RemoveAt(list_ft_ain_rdt.SelectedIndex);
            }
        }

        /// <summary>
        /// Appends to list_ft_ain_rdt (dat[44]). Nothing is added on cancel.
        /// </summary>
        private void btn_add_ft_ain_rdt_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel FT-AIN RTD", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                list_ft_ain_rdt.Items.Add(artikelnummer);
            }
        }

        /// <summary>
        /// Removes from list_hft_ain_th, which is read back from index 45.
        /// </summary>
        private void btn_del_hft_ain_th_Click(object sender, EventArgs e)
        {
            if (list_hft_ain_th.SelectedIndex != -1)
            {
                list_hft_ain_th.Items.RemoveAt(list_hft_ain_th.SelectedIndex);
            }
        }

        /// <summary>
        /// Appends to list_hft_ain_th (dat[45]). Nothing is added on cancel.
        /// </summary>
        private void btn_add_hft_ain_th_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel HFT-AIN TH", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                list_hft_ain_th.Items.Add(artikelnummer);
            }
        }

        /// <summary>
        /// Removes from list_ft_ain_th, which is read back from index 46.
        /// </summary>
        private void btn_del_ft_ain_th_Click(object sender, EventArgs e)
        {
            if (list_ft_ain_th.SelectedIndex != -1)
            {
                list_ft_ain_th.Items.RemoveAt(list_ft_ain_th.SelectedIndex);
            }
        }

        /// <summary>
        /// Appends to list_ft_ain_th (dat[46]), the last list entry before the three flags at 47 to
        /// 49.
        /// </summary>
        private void btn_add_ft_ain_th_Click(object sender, EventArgs e)
        {
            string artikelnummer = "";
            frm_inputbox inp = new frm_inputbox("Neuer Artikel FT-AIN TH", "Bitte Artikelnummer eingeben");
            if (inp.ShowDialog() == DialogResult.OK)
            {
                artikelnummer = inp.rueckgabe;
                inp.Close();

                list_ft_ain_th.Items.Add(artikelnummer);
            }
        }
    }
}
