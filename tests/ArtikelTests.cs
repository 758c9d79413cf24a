/*
 * Tests of the article catalog: it is built from defaults in an empty folder, saved to
 * artikel_daten.shsw and loaded back, it persists edits and rejects text containing a semicolon,
 * and choosing an article in the main window sets the module type and the FT/HFT flags.
 */
using System;
using System.IO;
using System.Linq;
using Pruefsystem;
using Pruefsystem.Editoren;
using Xunit;

namespace Pruefsystem.Tests
{
    public class ArtikelTests
    {
        [Fact]
        public void Katalog_wird_aus_Vorgaben_gebaut_gespeichert_und_wieder_geladen()
        {
            using (frm_pruefsystem fenster = new frm_pruefsystem())
            {
                // A new empty folder has no artikel_daten.shsw, so the constructor builds the
                // catalog from its defaults and writes it.
                fenster.config_dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(fenster.config_dir);

                artikel erster = new artikel(fenster);
                Assert.True(File.Exists(fenster.config_dir + "artikel_daten.shsw"));
                string[] nummern = erster.get_artikelnummern();
                Assert.Equal(22, nummern.Length);

                artikel zweiter = new artikel(fenster);
                string[] geladen = zweiter.get_artikelnummern();
                // Compares number and description: field 2 of each entry is the key that
                // get_artikel takes.
                Assert.Equal(nummern.Select(n => n.Split(';')[0] + n.Split(';')[1]), geladen.Select(n => n.Split(';')[0] + n.Split(';')[1]));

                string eintrag = geladen.First(n => n.StartsWith("5000-00501-1400001;FT TH;"));
                artikel.str_artikel th = zweiter.get_artikel(eintrag.Split(';')[2]);
                Assert.Equal((int)gl.enum_dev_type.FT_TH, th.modul_type);
                Assert.Equal("", th.modul_HardwareRevision);
            }
        }

        [Fact]
        public void Text_mit_Semikolon_wird_abgewiesen_und_der_Katalog_bleibt()
        {
            using (frm_pruefsystem fenster = new frm_pruefsystem())
            {
                fenster.config_dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(fenster.config_dir);
                artikel liste = new artikel(fenster);
                string[] nummern = liste.get_artikelnummern();
                artikel.str_artikel geaendert = liste.get_artikel(nummern[0].Split(';')[2]);
                geaendert.modul_VendorText = "Neuer Text";
                // Saved to the file, as the reload at the end shows.
                liste.edit_artikel(geaendert);

                artikel.str_artikel mit_semikolon = liste.get_artikel(nummern[1].Split(';')[2]);
                mit_semikolon.modul_ProduktText = "Analog; 4 Kanal";
                // The entry is rejected with an exception, and the edit before it must survive
                // this.
                Assert.Throws<ArgumentException>(() => liste.edit_artikel(mit_semikolon));

                artikel geladen = new artikel(fenster);
                Assert.Equal("Neuer Text", geladen.get_artikel(geladen.get_artikelnummern()[0].Split(';')[2]).modul_VendorText);
            }
        }

        [Fact]
        public void Artikelwahl_im_Hauptfenster_setzt_Typ_und_HFT()
        {
            using (frm_pruefsystem fenster = new frm_pruefsystem())
            {
                // Entries read "number;description"; the main window needs the index of the entry
                // to select it.
                int index = fenster.cmb_artikel.Items.Cast<string>().ToList().FindIndex(n => n.StartsWith("10156214;"));
                fenster.cmb_artikel.SelectedIndex = index;
                // Choosing article 10156214 sets the module type to HFT_AOUT_MULTI_SW, HFT true
                // and FT false.
                Assert.Equal((int)gl.enum_dev_type.HFT_AOUT_MULTI_SW, fenster.modul_typ);
                Assert.True(fenster.HFT);
                Assert.False(fenster.FT);
                Assert.Equal("", fenster.artikel_gewaehlt.modul_SpecificTag);
            }
        }
    }
}
