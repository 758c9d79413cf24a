/*
 * Tests unlocking, locking and module-data writes through pruefungen_allg on the window's device
 * cabinet. pruefungen copies the parameters to a temp directory, shows the window, sets the
 * article to no module, resets and powers the supply, connects the master and then builds the
 * check object. The tests read the lock state through both pruefungen_allg and a separately
 * initialised device object. They also disconnect the master to force writes to fail, and write a
 * wrong value to index 0x60.
 */
using System;
using System.IO;
using System.Linq;
using DeviceLib;
using Pruefsystem;
using Xunit;

namespace Pruefsystem.Tests
{
    public class FactoryModeTests
    {
        /// <summary>The general checks on the window's devices, with the module powered and the master connected.</summary>
        static pruefungen_allg pruefungen(frm_pruefsystem fenster)
        {
            string parameter = fenster.config_dir + "pruef_config_parameter.shsw";
            fenster.config_dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(fenster.config_dir);
            File.Copy(parameter, fenster.config_dir + "pruef_config_parameter.shsw");
            fenster.Show();
            Editoren.artikel.str_artikel artikel = fenster.artikel_gewaehlt;
            artikel.modul_type = (int)gl.enum_dev_type.no_module;

            str_geraete_schrank gerate = fenster.gerate;
            // The reset comes first, so settings from an earlier run do not carry over into the
            // supply values set next.
            gerate.dev_netzteil.reset();
            gerate.dev_netzteil.setSpannung(24, 1);
            gerate.dev_netzteil.setStrom(0.1, 1);
            gerate.dev_netzteil.PowerOn(1);
            gerate.dev_IOlink.Connect();
            return new pruefungen_allg(fenster, fenster.lst_gruppe, fenster.lst_pruefung, gerate, false, artikel);
        }

        [Fact]
        public void Factory_Mode_oeffnen_und_schliessen()
        {
            using (frm_pruefsystem fenster = new frm_pruefsystem())
            {
                pruefungen_allg allg = pruefungen(fenster);
                cls_ValdalioIOLinkDevice valdalio = new cls_ValdalioIOLinkDevice();
                cls_IOLink iolink = null;
                // A second device object reads the lock state separately, so unlocking is
                // confirmed beyond what pruefungen_allg reports.
                valdalio.Init(ref iolink);
                Assert.False(allg.istEntriegelt());

                // Opening must unlock, and closing must lock again, as seen by both objects.
                Assert.True(allg.factorymode_open(0));
                Assert.True(allg.istEntriegelt());
                Assert.True(valdalio.istEntriegelt(iolink));

                Assert.True(allg.factorymode_close());
                Assert.False(allg.istEntriegelt());
                Assert.False(valdalio.istEntriegelt(iolink));
            }
        }

        [Fact]
        public void Moduldaten_die_nicht_geschrieben_werden_sind_rot_und_nicht_ok()
        {
            using (frm_pruefsystem fenster = new frm_pruefsystem())
            {
                fenster.cmb_artikel.SelectedIndex = 0;
                fenster.artikel_gewaehlt.modul_SpecificTag = "TAG-1";
                fenster.modul_infos_HardwareRevision = "HW01";
                fenster.modul_infos_FirmwareRevision = "FW01";
                fenster.fix_lenght_modulinfos = true;
                pruefungen_allg allg = pruefungen(fenster);
                // The master is disconnected after setup so the writes below meet a broken link.
                fenster.gerate.dev_IOlink.Disconnect();

                Assert.False(allg.write_moduldata_SpecificTag());
                // Each write adds a row to lst_pruefung. The assertion takes the text before ':'
                // of every red row, starting with the SpecificTag write from the line above.
                allg.schreibe_moduldaten_allg();

                // the first write_io_link (0x88) reconnects the master, so only the writes before it fail
                Assert.Equal(new[] { "Schreibe modul_SpecificTag 0x18", "Schreibe VendorName 0x80", "Schreibe VendorText 0x81", "Schreibe Produktname 0x82",
                                     "Schreibe ProduktID 0x83", "Schreibe ProduktText 0x84", "Schreibe SerialNumber 0x85", "Schreibe MEProductionCode 0x87" },
                             fenster.lst_pruefung.Items.Cast<System.Windows.Forms.ListViewItem>().Where(z => z.BackColor == System.Drawing.Color.Red).Select(z => z.Text.Split(':')[0]));
            }
        }

        [Fact]
        public void Falscher_Schluessel_laesst_Modul_gesperrt()
        {
            using (frm_pruefsystem fenster = new frm_pruefsystem())
            {
                pruefungen_allg allg = pruefungen(fenster);
                str_geraete_schrank gerate = fenster.gerate;
                // Writes four bytes to index 0x60, subindex 0; the test name treats them as a
                // wrong key.
                gerate.dev_IOlink.WriteDeviceData(0x60, 0, new byte[] { 0x12, 0x34, 0x56, 0x78 });
                Assert.False(allg.istEntriegelt());
            }
        }
    }
}
