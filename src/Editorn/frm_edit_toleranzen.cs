/*
 * Edits the tolerance files in the config folder: the combo box lists every file matching
 * pruef_config_io_link_*.shsw, choosing one reads it into one panel_tolleranz row per line, and Ok
 * writes the rows back to the same file in the same order. The fields zeilen and panels are filled
 * together by the selection handler and read together by save_toleranzen, so index i of both
 * belongs to line i of the file. Abbrechen closes without writing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Pruefsystem.Global;

namespace Pruefsystem.Editorn
{
    /// <summary>
    /// Toleranzen: eine Datei pruef_config_io_link_*.shsw waehlen, je Zeile ein panel_tolleranz,
    /// Ok speichert jede Zeile an ihrem Index (get_toleranz liest Zeile n als Pruefschritt n).
    /// </summary>
    public class frm_edit_toleranzen : Form
    {
        private frm_pruefsystem hauptfenster;
        private ComboBox cmb_datei = new ComboBox();
        private Panel pnl_zeilen = new Panel();
        private Button btn_ok = new Button();
        private Button btn_abbrechen = new Button();
        /// <summary>
        /// The file's lines as read, kept so that saving can decide again per line whether the
        /// limits were numbers, and can write back the lines it does not change.
        /// </summary>
        private string[] zeilen = new string[0];
        /// <summary>
        /// One row per entry of zeilen, at the same index; cleared and refilled on each change of
        /// file.
        /// </summary>
        private List<panel_tolleranz> panels = new List<panel_tolleranz>();

        // flag: die Bedeutung ist aus dem einzigen Aufruf (frm_edit_pruefkonstanten, true) nicht ablesbar, daher ohne Wirkung
        public frm_edit_toleranzen(frm_pruefsystem hauptfenster, bool flag)
        {
            this.hauptfenster = hauptfenster;
            Text = "Toleranzen";
            ClientSize = new System.Drawing.Size(1170, 640);
            cmb_datei.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_datei.Location = new System.Drawing.Point(12, 12);
            cmb_datei.Size = new System.Drawing.Size(400, 21);
            cmb_datei.SelectedIndexChanged += cmb_datei_SelectedIndexChanged;
            pnl_zeilen.AutoScroll = true;
            pnl_zeilen.Location = new System.Drawing.Point(12, 40);
            pnl_zeilen.Size = new System.Drawing.Size(1150, 550);
            pnl_zeilen.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btn_abbrechen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btn_abbrechen.Image = Properties.Resources.Cancel;
            btn_abbrechen.Location = new System.Drawing.Point(12, 600);
            btn_abbrechen.Size = new System.Drawing.Size(97, 28);
            btn_abbrechen.Text = "Abbrechen";
            btn_abbrechen.TextImageRelation = TextImageRelation.ImageBeforeText;
            btn_abbrechen.Click += btn_abbrechen_Click;
            btn_ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_ok.Image = Properties.Resources.OK;
            btn_ok.Location = new System.Drawing.Point(1065, 600);
            btn_ok.Size = new System.Drawing.Size(97, 28);
            btn_ok.Text = "Ok";
            btn_ok.TextImageRelation = TextImageRelation.ImageBeforeText;
            btn_ok.Click += btn_ok_Click;
            Controls.AddRange(new Control[] { cmb_datei, pnl_zeilen, btn_abbrechen, btn_ok });

            // Only the file names are listed; the folder is put back in front when reading and
            // writing, which works because config_dir ends with a separator.
            foreach (string datei in Directory.GetFiles(hauptfenster.config_dir, "pruef_config_io_link_*.shsw"))
                cmb_datei.Items.Add(Path.GetFileName(datei));
            // Setting the index raises SelectedIndexChanged, so the first file is loaded at once;
            // with no matching file the list stays empty and Ok saves nothing.
            if (cmb_datei.Items.Count > 0) cmb_datei.SelectedIndex = 0;
        }

        // Grenzen als Zahl: '.' oder ',' als Dezimaltrenner, wie get_toleranz sie nach Replace('.', ',') liest
        private static bool zahl(string wert, out double ergebnis)
        {
            // Commas become points and the text is parsed with the invariant culture, so "0,25"
            // and "0.25" both give 0.25, while text such as "abc" gives false.
            return double.TryParse(wert.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out ergebnis);
        }

        private void cmb_datei_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reading replaces zeilen and all rows, so edits not yet saved in the previous file
            // are dropped.
            zeilen = File.ReadAllLines(hauptfenster.config_dir + cmb_datei.SelectedItem, Encoding.Default);
            pnl_zeilen.Controls.Clear();
            panels.Clear();
            for (int i = 0; i < zeilen.Length; i++)
            {
                string[] f = zeilen[i].Split(';');
                // The sixth field is passed on as it stands, or as empty text when the line has
                // fewer than six fields.
                string raw = f.Length > 5 ? f[5] : "";
                double min, max;
                panel_tolleranz zeile;
                // Zeile 0 ist die Kopfzeile; Zeilen ohne nr;text;min;max;time bleiben wie sie sind
                if (i == 0 || f.Length < 5) zeile = new panel_tolleranz();
                else if (zahl(f[2], out min) && zahl(f[3], out max)) zeile = new panel_tolleranz(hauptfenster.config_dir, f[0], f[1], min, max, f[4], raw);
                else zeile = new panel_tolleranz(hauptfenster.config_dir, f[0], f[1], f[2], f[3], f[4], raw);
                zeile.location(0, i * 23);
                pnl_zeilen.Controls.Add(zeile.get_panel());
                panels.Add(zeile);
            }
        }

        private void save_toleranzen()
        {
            // One output line per input line, so each step keeps the index at which get_toleranz
            // reads it.
            string[] speichern = new string[zeilen.Length];
            for (int i = 0; i < zeilen.Length; i++)
            {
                var w = panels[i].get_values();
                string[] f = zeilen[i].Split(';');
                double zahl_wert;
                // Rows that give no values are written back unchanged. Otherwise the file's own
                // min and max text decide the form again: if both parsed as numbers at load, the
                // edited numbers are written with the invariant culture, so 0.25 is saved as
                // "0.25"; if not, the edited text fields are written. The fifth field comes from
                // Item7 and the sixth from w.Rest.Item2.
                if (w == null) speichern[i] = zeilen[i];
                else if (zahl(f[2], out zahl_wert) && zahl(f[3], out zahl_wert))
                    speichern[i] = w.Item1 + ";" + w.Item2 + ";" + w.Item3.ToString(CultureInfo.InvariantCulture) + ";" + w.Item4.ToString(CultureInfo.InvariantCulture) + ";" + w.Item7 + ";" + w.Rest.Item2;
                else speichern[i] = w.Item1 + ";" + w.Item2 + ";" + w.Item5 + ";" + w.Item6 + ";" + w.Item7 + ";" + w.Rest.Item2;
            }
            // Written with Encoding.Default, the same encoding used for reading.
            File.WriteAllLines(hauptfenster.config_dir + cmb_datei.SelectedItem, speichern, Encoding.Default);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Without a selected file there is nothing to write, so Ok only closes.
            if (cmb_datei.SelectedItem != null) save_toleranzen();
            Close();
        }

        private void btn_abbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
