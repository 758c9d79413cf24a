/*
 * Runs the RTD article end to end through the Bedienung helpers. The first test starts a run and
 * expects GUT, with 11 groups marked abgeschlossen. The second raises the test stand's RTD gain
 * error to 0.02 and runs Kalibrierung and Check Kalibrierung on a worker thread through im_lauf,
 * expecting both to fail. The finally block puts back 0.004, because Pruefstand.RTD_fehler_gain is
 * static and other tests see it.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Pruefsystem.Tests
{
    public class RtdAblaufTests
    {
        [Fact]
        public void RTD_Artikel_vom_Startknopf_bis_GUT()
        {
            using (frm_pruefsystem fenster = Bedienung.fenster("5000-00501-1500001;HFT RTD", "RTD-0001"))
            {
                Bedienung.starten(fenster);

                Assert.Equal("GUT", fenster.lbl_ergebnis.Text);
                // Counts the groups whose second column reads abgeschlossen.
                Assert.Equal(11, fenster.lst_gruppe.Items.Cast<ListViewItem>().Count(g => g.SubItems[1].Text == "abgeschlossen"));
            }
        }

        [Fact]
        public void Modulfehler_jenseits_der_Kalibrierung_faellt_in_der_Kontrolle_auf()
        {
            using (frm_pruefsystem fenster = Bedienung.fenster("5000-00501-1500001;HFT RTD", "RTD-0002"))
            {
                Pruefstand.RTD_fehler_gain = 0.02;
                try
                {
                    bool[] ergebnis = Bedienung.im_lauf(() =>
                    {
                        // Passes fenster.praefix where the TH helper passes false.
                        pruefungen_allg allg = new pruefungen_allg(fenster, fenster.lst_gruppe, fenster.lst_pruefung, fenster.gerate, fenster.praefix, fenster.artikel_gewaehlt);
                        Pruefablauf_rdt rtd = new Pruefablauf_rdt(fenster, allg, fenster.gerate, fenster.artikel_gewaehlt);
                        return new[] { rtd.pruefgruppe_Kalibrierung("Kalibrierung", false), rtd.pruefgruppe_Check_Kalibrierung("Check Kalibrierung", false) };
                    });

                    Assert.Equal(new[] { false, false }, ergebnis);
                }
                finally
                {
                    Pruefstand.RTD_fehler_gain = 0.004;
                }
            }
        }
    }
}
