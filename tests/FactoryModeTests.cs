using System;
using System.IO;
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
            fenster.config_dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(fenster.config_dir);
            File.WriteAllText(fenster.config_dir + "pruef_config_parameter.shsw", "");
            fenster.Show();
            Editoren.artikel.str_artikel artikel = new Editoren.artikel.str_artikel();
            artikel.modul_type = (int)gl.enum_dev_type.no_module;

            str_geraete_schrank gerate = fenster.gerate;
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
                valdalio.Init(ref iolink);
                Assert.False(allg.istEntriegelt());

                Assert.True(allg.factorymode_open(0));
                Assert.True(allg.istEntriegelt());
                Assert.True(valdalio.istEntriegelt(iolink));

                Assert.True(allg.factorymode_close());
                Assert.False(allg.istEntriegelt());
                Assert.False(valdalio.istEntriegelt(iolink));
            }
        }

        [Fact]
        public void Falscher_Schluessel_laesst_Modul_gesperrt()
        {
            using (frm_pruefsystem fenster = new frm_pruefsystem())
            {
                pruefungen_allg allg = pruefungen(fenster);
                str_geraete_schrank gerate = fenster.gerate;
                gerate.dev_IOlink.WriteDeviceData(0x60, 0, new byte[] { 0x12, 0x34, 0x56, 0x78 });
                Assert.False(allg.istEntriegelt());
            }
        }
    }
}
