// Stand-in for the EyeVision camera library (EyeVisionDLL): judges the LEDs the simulated module shows
// (Pruefstand.Led_farben) against what the recipe's file name names.
using System.IO;
using System.Linq;
using Pruefsystem;

namespace EyeVisionDLL
{
    public class eyeVisionDLL
    {
        public bool erg_all;
        public int led_count;
        bool verbunden;

        public bool eyeVision_connect()
        {
            verbunden = true;
            return true;
        }

        public void eyeVision_disconnect()
        {
            verbunden = false;
        }

        /// <summary>Recipe "…_aus…": every LED off; otherwise the colour it names (Gruen/Rot) on the LED it names (V26, else V24).</summary>
        public bool eyeVision_pruefung_xml(string xml)
        {
            if (!verbunden) return false;
            string rezept = Path.GetFileNameWithoutExtension(xml).ToLower();
            string[] farben = Pruefstand.Led_farben();
            led_count = farben.Count(f => f != "kein");
            erg_all = rezept.Contains("_aus") ? led_count == 0 : rezept.Contains(farben[rezept.Contains("v26") ? 1 : 0]);
            return true;
        }
    }
}
