// Stand-in for the station's device library, namespace Geraete.Geräteklassen: the device classes. Only the IO-Link
// master and the SHSW LED tester are used by the code; both work on the shared bench state (Pruefstand.cs).
using Pruefsystem;

namespace Geraete.Geräteklassen
{
    public class matrix_pickering { }
    public class matrix_shsw { }
    public class netzteil_tti { }
    public class netzteil_hmp4040 { }
    public class keithley_gpib { }
    public class agilent_multimeter { }
    public class kalibrator_martel3001_gpib { }
    public class kalibrator_martel3001_serial { }
    public class pruef_adapter { }

    public class io_link_master_ifm
    {
        public void Connect()
        {
            Pruefstand.Master_verbunden = true;
        }

        public void Disconnect()
        {
            Pruefstand.Master_verbunden = false;
        }

        /// <summary>Throws when the module is not ready.</summary>
        public void waitReady(uint timeoutMs)
        {
            Pruefstand.Erreichbar();
        }

        public void ReadDeviceData(int index, int subindex, out byte[] daten)
        {
            daten = Pruefstand.Isdu_lesen(index, subindex);
        }

        public void WriteDeviceData(int index, int subindex, byte[] daten)
        {
            Pruefstand.Isdu_schreiben(index, subindex, daten);
        }

        public void ProcessData(byte[] schreiben, out byte[] lesen)
        {
            lesen = Pruefstand.Prozessdaten(schreiben);
        }
    }

    /// <summary>The SHSW LED tester: reports the colours the module's LEDs show (port 1 = V24, 2 = V26).</summary>
    public class shsw_kamera
    {
        public string vers = "SHSW LED-Tester (Stand-in)";

        public void led_reset_device() { }
        public void led_start() { }
        public void led_stop() { }

        public void check_LED_anzahl(out int anzahl)
        {
            anzahl = Pruefstand.Led_farben().Length;
        }

        public bool check_LED(int port, out string[] farben, out string farbe)
        {
            farben = Pruefstand.Led_farben();
            farbe = port > 0 ? farben[port - 1] : "";
            return true;
        }
    }
}
