/*
 * Checks that ergebnis_speichern writes a finished run to the PostgreSQL tables produkt and
 * ergebnis, and that a failed connection leaves the shown result in place and reports the error.
 * fenster_mit_lauf builds a window that stands for a finished run: an isolated config directory,
 * an article, serial, order number, firmware and two result rows. The first test reads the produkt
 * row back by serial, then its ergebnis rows by the returned testid. The second test points
 * db_server at a port with nothing listening.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using Xunit;

namespace Pruefsystem.Tests
{
    public class DatenbankTests
    {
        /// <summary>
        /// Each call gets its own GUID-named temp directory, so tests share no config files. The
        /// trailing separator matters because config_dir is joined to file names by plain string
        /// concatenation.
        /// </summary>
        static frm_pruefsystem fenster_mit_lauf(string serial)
        {
            frm_pruefsystem fenster = new frm_pruefsystem();
            fenster.config_dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(fenster.config_dir);
            // Picks the article entry whose text begins with "10156210;"; the stored Artikelnummer
            // and Modulbezeichnung are later checked against this choice.
            fenster.cmb_artikel.SelectedIndex = fenster.cmb_artikel.Items.Cast<string>().ToList().FindIndex(n => n.StartsWith("10156210;"));
            fenster.txt_serial.Text = serial;
            fenster.txt_auftrag.Text = "A-4711";
            fenster.modul_infos_FirmwareRevision = "V1.12";
            fenster.lbl_ergebnis.Text = "n.i.O.";
            // as pruefungen_allg.add_preufergebnis / einzelpruefung_add fill the two lists
            foreach (string[] z in new[] { new[] { "Stromaufnahme", "10", "50", "32,5", "1" }, new[] { "Spannung", "23,5", "24,5", "25,1", "0" } })
            {
                ListViewItem item = new ListViewItem(z[0]);
                item.SubItems.Add(z[1]);
                item.SubItems.Add(z[2]);
                item.SubItems.Add(z[3]);
                // A green background marks a passed row ("1") and red a failed one, matching the
                // flag that goes into lst_ok_nio.
                item.BackColor = z[4] == "1" ? Color.YellowGreen : Color.Red;
                fenster.lst_pruefung.Items.Add(item);
                // lst_ok_nio keeps one "1"/"0" flag per row, in the same order as lst_pruefung.
                // One row fails here, so the expected Gut_geprüft is "False" and Anz_Pruefung is
                // 2.
                fenster.lst_ok_nio.Items.Add(z[4]);
            }
            return fenster;
        }

        [Fact]
        public void Lauf_wird_mit_Produkt_und_Ergebnissen_gespeichert()
        {
            string serial = Guid.NewGuid().ToString("N");
            DateTime jetzt = DateTime.Now;
            // Drops the sub-second part and goes back 90 s, e.g. 10:00:05.678 becomes 10:00:05 and
            // then 09:58:35. The stored Date_Time can then equal start exactly, and Dauer should
            // come out at about 90.
            DateTime start = jetzt.AddTicks(-(jetzt.Ticks % TimeSpan.TicksPerSecond)).AddSeconds(-90);
            using (frm_pruefsystem fenster = fenster_mit_lauf(serial))
                fenster.ergebnis_speichern(false, start);

            // Needs a local pruefdaten database that this user can reach.
            using (NpgsqlConnection conn = new NpgsqlConnection("Server=localhost;Database=pruefdaten;User ID=pruefsystem;Password=pruefsystem;"))
            {
                conn.Open();
                NpgsqlCommand produkt = new NpgsqlCommand("SELECT testid, \"Gut_geprüft\", \"Auftragsnummer\", \"Artikelnummer\", \"Modulbezeichnung\", " +
                    "\"Anz_Pruefung\", \"Pruefverlauf\", \"FirmewareVersion\", \"Date_Time\", \"Dauer\" FROM produkt WHERE \"Serial\" = @serial", conn);
                produkt.Parameters.AddWithValue("@serial", serial);
                string testid;
                using (NpgsqlDataReader r = produkt.ExecuteReader())
                {
                    Assert.True(r.Read());
                    testid = r.GetString(0);
                    // Compares columns 1 to 8 as objects, so the pass flag must come back as the
                    // text "False" and the count as the integer 2.
                    Assert.Equal(new object[] { "False", "A-4711", "10156210", "iol ai-u/i-str-mult-par", 2, "10", "V1.12", start },
                                 Enumerable.Range(1, 8).Select(r.GetValue));
                    // The range from 90 to 100 seconds leaves room for the time the save itself
                    // takes.
                    Assert.InRange(r.GetInt32(9), 90, 100);
                    // Exactly one row per serial; the GUID serial keeps earlier runs from
                    // matching.
                    Assert.False(r.Read());
                }

                // Ordering by ergbnis_index returns the rows in list order. GUT holds
                // "True"/"False", derived from the "1"/"0" flags.
                NpgsqlCommand ergebnis = new NpgsqlCommand("SELECT \"Beschreibung\", \"Min\", \"Max\", \"IST\", \"GUT\" FROM ergebnis WHERE \"Testid\" = @testid ORDER BY ergbnis_index", conn);
                ergebnis.Parameters.AddWithValue("@testid", testid);
                using (NpgsqlDataReader r = ergebnis.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal(new object[] { "Stromaufnahme", "10", "50", "32,5", "True" }, Enumerable.Range(0, 5).Select(r.GetValue));
                    Assert.True(r.Read());
                    Assert.Equal(new object[] { "Spannung", "23,5", "24,5", "25,1", "False" }, Enumerable.Range(0, 5).Select(r.GetValue));
                    Assert.False(r.Read());
                }
            }
        }

        [Fact]
        public void Datenbank_nicht_erreichbar_meldet_und_Ergebnis_bleibt()
        {
            using (frm_pruefsystem fenster = fenster_mit_lauf("123"))
            {
                // A connection string built from this value names port 1, where no server is
                // expected to answer.
                fenster.db_server = "localhost;Port=1";
                fenster.ergebnis_speichern(true, DateTime.Now);

                // After the failure the verdict and both result rows must still be shown, and the
                // message appears in the status label and the log.
                Assert.Equal("n.i.O.", fenster.lbl_ergebnis.Text);
                Assert.Equal(2, fenster.lst_pruefung.Items.Count);
                Assert.StartsWith("Datenbank nicht erreichbar", fenster.lbl_geraete.Text);
                Assert.Contains(fenster.lst_log.Items.Cast<string>(), z => z.Contains("Datenbank nicht erreichbar"));
            }
        }
    }
}
