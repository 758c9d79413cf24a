/*
 * Runs complete sequences of the SW articles against the test stand. The theory expects GUT for
 * two article numbers, every group abgeschlossen and no failing "0" flag. The second test copies
 * every config file to a temp directory and narrows one window of the output table, so the run
 * must end SCHLECHT with that step shown in red.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Pruefsystem.Tests
{
    public class SwAblaufTests
    {
        [Theory]
        [InlineData("5200-01501-2300001")]
        [InlineData("5000-01501-1300001")]
        public void Ablauf_gegen_den_Pruefstand_ist_gut(string artikelnummer)
        {
            using (frm_pruefsystem fenster = Bedienung.fenster(artikelnummer, "SW000815"))
            {
                Bedienung.starten(fenster);
                Assert.Equal("GUT", fenster.lbl_ergebnis.Text);
                Assert.All(fenster.lst_gruppe.Items.Cast<ListViewItem>(), g => Assert.Equal("abgeschlossen", g.SubItems[1].Text));
                Assert.DoesNotContain("0", fenster.lst_ok_nio.Items.Cast<string>());
            }
        }

        [Fact]
        public void Verfehltes_Toleranzfenster_wird_rot_und_nicht_gut()
        {
            using (frm_pruefsystem fenster = Bedienung.fenster("5200-01501-2300001", "SW000816"))
            {
                // The whole directory is copied because the run reads several config files from
                // config_dir.
                string quelle = fenster.config_dir;
                fenster.config_dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(fenster.config_dir);
                foreach (string datei in Directory.GetFiles(quelle))
                    File.Copy(datei, fenster.config_dir + Path.GetFileName(datei));
                // The window the uncalibrated output would meet; the calibrated module gives 10.00 V.
                string[] zeilen = File.ReadAllLines(fenster.config_dir + "pruef_config_io_link_out_sw.shsw");
                // The new limits are 10.05 to 10.2, so the calibrated 10.00 V lies below the
                // minimum and fails.
                zeilen[22] = "22;Ausgang 10V [V];10.05;10.2;20";
                File.WriteAllLines(fenster.config_dir + "pruef_config_io_link_out_sw.shsw", zeilen);

                Bedienung.starten(fenster);
                Assert.Equal("SCHLECHT", fenster.lbl_ergebnis.Text);
                // Single needs exactly one row with this text.
                ListViewItem schritt = fenster.lst_pruefung.Items.Cast<ListViewItem>().Single(i => i.Text == "Ausgang 10V [V]");
                Assert.Equal(System.Drawing.Color.Red, schritt.BackColor);
            }
        }
    }
}
