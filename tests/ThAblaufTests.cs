using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Pruefsystem;
using Xunit;

namespace Pruefsystem.Tests
{
    public class ThAblaufTests
    {
        /// <summary>The main window shown, the TH article chosen, a serial typed and a new module of it in the adapter.</summary>
        static frm_pruefsystem fenster_mit_th(string art)
        {
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            frm_pruefsystem fenster = new frm_pruefsystem();
            fenster.Show();
            fenster.cmb_artikel.SelectedIndex = fenster.cmb_artikel.Items.Cast<string>().ToList().FindIndex(n => n.StartsWith("5000-00501-1400001;" + art + ";"));
            fenster.txt_serial.Text = "00000042";
            Pruefstand.Modul_einsetzen(fenster.modul_typ);
            return fenster;
        }

        /// <summary>Pumps the window's messages until fertig, at most 6 minutes.</summary>
        static void pumpen(Func<bool> fertig)
        {
            DateTime ende = DateTime.Now.AddMinutes(6);
            while (!fertig() && DateTime.Now < ende)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(fertig());
        }

        /// <summary>Kalibrierung and Check_Kalibrierung of the TH sequence on a worker thread.</summary>
        static bool[] kalibrieren_und_pruefen(frm_pruefsystem fenster)
        {
            Task<bool[]> lauf = Task.Run(() =>
            {
                pruefungen_allg allg = new pruefungen_allg(fenster, fenster.lst_gruppe, fenster.lst_pruefung, fenster.gerate, false, fenster.artikel_gewaehlt);
                Pruefablauf_th th = new Pruefablauf_th(fenster, allg, fenster.gerate, fenster.artikel_gewaehlt);
                return new[] { th.pruefgruppe_Kalibrierung("Kalibrierung", false), th.pruefgruppe_Check_Kalibrierung("Check Kalibrierung", false) };
            });
            pumpen(() => lauf.IsCompleted);
            return lauf.Result;
        }

        [Fact]
        public void TH_Artikel_vom_Start_bis_zum_Urteil_GUT()
        {
            using (frm_pruefsystem fenster = fenster_mit_th("HFT TH"))
            {
                fenster.btn_start.PerformClick();
                pumpen(() => fenster.btn_start.Enabled);
                Assert.Equal("GUT", fenster.lbl_ergebnis.Text);
                Assert.Equal(11, fenster.lst_gruppe.Items.Count);
            }
        }

        [Fact]
        public void Feste_Widerstaende_statt_Kalibrator_kalibrieren_und_pruefen()
        {
            using (frm_pruefsystem fenster = fenster_mit_th("FT TH"))
            {
                fenster.use_relais_for_ohm = true;
                Assert.Equal(new[] { true, true }, kalibrieren_und_pruefen(fenster));
            }
        }

        [Fact]
        public void Modulfehler_ausserhalb_des_Abgleichbereichs_faellt_im_Check_durch()
        {
            using (frm_pruefsystem fenster = fenster_mit_th("FT TH"))
            {
                Pruefstand.Th_fehler_faktor = 1.05;
                try
                {
                    Assert.Equal(new[] { true, false }, kalibrieren_und_pruefen(fenster));
                }
                finally
                {
                    Pruefstand.Th_fehler_faktor = 1.003;
                }
            }
        }
    }
}
