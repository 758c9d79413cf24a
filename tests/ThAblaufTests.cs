/*
 * Tests the TH article sequence. kalibrieren_und_pruefen runs Kalibrierung and then Check
 * Kalibrierung through im_lauf and returns both results in that order. One test runs the whole
 * sequence and expects GUT with 11 groups. The other two use fixed resistors instead of the
 * calibrator, or a static module error factor of 1.05. With that factor the calibration still
 * passes but the check fails. The factor goes back to 1.003 in finally, because the static value
 * is shared with other tests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Pruefsystem.Tests
{
    public class ThAblaufTests
    {
        /// <summary>Kalibrierung and Check_Kalibrierung of the TH sequence on a worker thread.</summary>
        static bool[] kalibrieren_und_pruefen(frm_pruefsystem fenster)
        {
            return Bedienung.im_lauf(() =>
            {
                pruefungen_allg allg = new pruefungen_allg(fenster, fenster.lst_gruppe, fenster.lst_pruefung, fenster.gerate, false, fenster.artikel_gewaehlt);
                Pruefablauf_th th = new Pruefablauf_th(fenster, allg, fenster.gerate, fenster.artikel_gewaehlt);
                return new[] { th.pruefgruppe_Kalibrierung("Kalibrierung", false), th.pruefgruppe_Check_Kalibrierung("Check Kalibrierung", false) };
            });
        }

        [Fact]
        public void TH_Artikel_vom_Start_bis_zum_Urteil_GUT()
        {
            using (frm_pruefsystem fenster = Bedienung.fenster("5000-00501-1400001;HFT TH", "00000042"))
            {
                Bedienung.starten(fenster);
                Assert.Equal("GUT", fenster.lbl_ergebnis.Text);
                Assert.Equal(11, fenster.lst_gruppe.Items.Count);
            }
        }

        [Fact]
        public void Feste_Widerstaende_statt_Kalibrator_kalibrieren_und_pruefen()
        {
            using (frm_pruefsystem fenster = Bedienung.fenster("5000-00501-1400001;FT TH", "00000043"))
            {
                // Switches the ohm sources to relays before the worker thread starts, so both
                // groups run that way.
                fenster.use_relais_for_ohm = true;
                Assert.Equal(new[] { true, true }, kalibrieren_und_pruefen(fenster));
            }
        }

        [Fact]
        public void Modulfehler_ausserhalb_des_Abgleichbereichs_faellt_im_Check_durch()
        {
            using (frm_pruefsystem fenster = Bedienung.fenster("5000-00501-1400001;FT TH", "00000043"))
            {
                Pruefstand.Th_fehler_faktor = 1.05;
                try
                {
                    // A factor of 1.05 still passes Kalibrierung, but Check Kalibrierung has to
                    // fail.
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
