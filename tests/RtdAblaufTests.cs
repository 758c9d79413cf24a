using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Pruefsystem.Tests
{
    public class RtdAblaufTests
    {
        /// <summary>The main window as a user leaves it before Start: HFT RTD article chosen, serial typed.</summary>
        static frm_pruefsystem rtd_fenster()
        {
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            frm_pruefsystem fenster = new frm_pruefsystem();
            fenster.Show();
            fenster.cmb_artikel.SelectedIndex = fenster.cmb_artikel.Items.Cast<string>().ToList().FindIndex(n => n.StartsWith("5000-00501-1500001;HFT RTD;"));
            fenster.txt_serial.Text = "RTD-0001";
            return fenster;
        }

        /// <summary>Pumps the window's messages until fertig holds (at most 5 minutes).</summary>
        static void warten_bis(Func<bool> fertig)
        {
            DateTime ende = DateTime.Now.AddMinutes(5);
            while (!fertig() && DateTime.Now < ende)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(fertig(), "Ablauf nicht beendet (Dialog offen?)");
        }

        [Fact]
        public void RTD_Artikel_vom_Startknopf_bis_GUT()
        {
            using (frm_pruefsystem fenster = rtd_fenster())
            {
                fenster.btn_start.PerformClick();
                warten_bis(() => fenster.btn_start.Enabled);

                Assert.Equal("GUT", fenster.lbl_ergebnis.Text);
                Assert.Equal(11, fenster.lst_gruppe.Items.Cast<ListViewItem>().Count(g => g.SubItems[1].Text == "abgeschlossen"));
            }
        }

        [Fact]
        public void Modulfehler_jenseits_der_Kalibrierung_faellt_in_der_Kontrolle_auf()
        {
            using (frm_pruefsystem fenster = rtd_fenster())
            {
                Pruefstand.RTD_fehler_gain = 0.02;
                try
                {
                    Task<bool[]> lauf = Task.Run(() =>
                    {
                        pruefungen_allg allg = new pruefungen_allg(fenster, fenster.lst_gruppe, fenster.lst_pruefung, fenster.gerate, fenster.praefix, fenster.artikel_gewaehlt);
                        Pruefablauf_rdt rtd = new Pruefablauf_rdt(fenster, allg, fenster.gerate, fenster.artikel_gewaehlt);
                        return new[] { rtd.pruefgruppe_Kalibrierung("Kalibrierung", false), rtd.pruefgruppe_Check_Kalibrierung("Check Kalibrierung", false) };
                    });
                    warten_bis(() => lauf.IsCompleted);

                    Assert.Equal(new[] { false, false }, lauf.Result);
                }
                finally
                {
                    Pruefstand.RTD_fehler_gain = 0.004;
                }
            }
        }
    }
}
