// Stand-in for the RTD module's measurement (no library of its own): the hooks of Pruefstand.cs for Modul_typ 18/19.
// The input sees the calibrator's ohms through the sensor pins the matrix connects (2-, 3- or 4-wire after 0x48);
// 0x93 gives the raw ADC words with the module's own error, the process data the temperature (Pt curve, R0 and
// resolution after 0x44) corrected with the gain/offset records 0x67/0x64; 0x45 byte 2 bit 2 is the wire break.
using System;
using System.Linq;
using System.Text;

namespace Pruefsystem
{
    public static partial class Pruefstand
    {
        // The module's input error: R_gemessen = R * (1 + RTD_fehler_gain) + RTD_fehler_offset; the aux ADC reads RTD_fehler_aux
        public static double RTD_fehler_gain = 0.004, RTD_fehler_offset = 0.15, RTD_fehler_aux = 0.02;
        const double RTD_adc_ohm = 4020.0 / (1 << 23);
        const double RTD_A = 3.9083e-3, RTD_B = -5.775e-7, RTD_C = -4.183e-12;

        static partial void Einsetzen_RTD()
        {
            Isdu[0x12] = Encoding.ASCII.GetBytes("IOL AI-RTD-STR-MULT-PAR");
            Isdu[0x44] = new byte[] { 20 };
            Isdu[0x48] = new byte[] { 0 };
        }

        // 0x44: 23 Pt1000, 22 Pt500, 21 Pt200, 20 Pt100, 19 Pt100 in 0.01 °C; the ADC gain doubles from range to range
        static int RTD_bereich { get { return Isdu[0x44][0]; } }
        static int RTD_schaltung { get { return Isdu[0x48][0]; } }

        static bool RTD_verbunden(string kalibrator, string pin)
        {
            return Koppelpunkte.Any(p => p.EndsWith(":" + pin) && Koppelpunkte.Contains(p.Split(':')[0] + ":" + kalibrator));
        }

        /// <summary>Ohms at the input as the module measures them; NaN when the output is off or a pin of the wiring is open.</summary>
        static double RTD_eingang()
        {
            bool offen = !Kal_ein || Kal_art != "Ohm" || !RTD_verbunden("CAL_R_HI", "MO_Out_P1") || !RTD_verbunden("CAL_R_LO", "MO_Out_P3")
                || (RTD_schaltung >= 1 && !RTD_verbunden("CAL_R_4W_HI", "MO_Out_P2")) || (RTD_schaltung == 2 && !RTD_verbunden("CAL_R_4W_LO", "MO_Out_P4"));
            return offen ? double.NaN : Kal_ohm * (1 + RTD_fehler_gain) + RTD_fehler_offset;
        }

        static partial void Isdu_lesen_RTD(int index, int subindex, ref byte[] daten)
        {
            if (index == 0x45 && double.IsNaN(RTD_eingang())) daten[2] |= 0x04;
            if (index != 0x93) return;
            double ohm = subindex == 2 ? RTD_fehler_aux : RTD_eingang() * (1 << (23 - RTD_bereich));
            int roh = double.IsNaN(ohm) ? 8388607 : (int)Math.Max(-8388608, Math.Min(8388607, -Math.Round(ohm / RTD_adc_ohm)));
            daten = new byte[] { (byte)(roh >> 24), (byte)(roh >> 16), (byte)(roh >> 8), (byte)roh };
        }

        /// <summary>The module's correction of slot n: gain 0x8000 = 1.0 in steps of 1/3276800 from 0.99, offset in mΩ.</summary>
        static double RTD_korrigiert(double ohm, int slot)
        {
            byte[] gain = Isdu.ContainsKey(0x67) && Isdu[0x67].Length == 12 ? Isdu[0x67] : null;
            byte[] offset = Isdu.ContainsKey(0x64) && Isdu[0x64].Length == 12 ? Isdu[0x64] : null;
            return ohm * (0.99 + (gain == null ? 0x8000 : gain[2 * slot] << 8 | gain[2 * slot + 1]) / 3276800.0)
                + (offset == null ? 0 : (short)(offset[2 * slot] << 8 | offset[2 * slot + 1])) / 1000.0;
        }

        /// <summary>Temperature of the Pt curve (IEC 60751) at R/R0.</summary>
        static double RTD_temperatur(double verhaeltnis)
        {
            double t = (-RTD_A + Math.Sqrt(RTD_A * RTD_A - 4 * RTD_B * (1 - verhaeltnis))) / (2 * RTD_B);
            for (int i = 0; i < 10 && t < 0; i++)
                t -= (1 + RTD_A * t + RTD_B * t * t + RTD_C * (t - 100) * t * t * t - verhaeltnis) / (RTD_A + 2 * RTD_B * t + RTD_C * (4 * t * t * t - 300 * t * t));
            return t;
        }

        static partial void Prozessdaten_RTD(ref byte[] eingang)
        {
            double ohm = RTD_korrigiert(RTD_eingang(), 23 - RTD_bereich) - (RTD_schaltung == 1 ? RTD_korrigiert(RTD_fehler_aux, 5) : 0);
            double r0 = new[] { 100, 100, 200, 500, 1000 }[RTD_bereich - 19];
            double wert = double.IsNaN(ohm) ? short.MaxValue : Math.Round(RTD_temperatur(ohm / r0) / (RTD_bereich == 19 ? 0.01 : 0.1));
            short pv = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, wert));
            eingang = new byte[] { (byte)(pv >> 8), (byte)pv };
        }

        /// <summary>Without a test pattern in 0x6A (none, 0 automatic, 0xFF) the running module shows V24 green.</summary>
        static partial void Led_farben_RTD(ref string[] farben)
        {
            byte[] muster = Isdu.ContainsKey(0x6A) ? Isdu[0x6A] : new byte[0];
            if (Versorgt && (muster.Length == 0 || muster[0] == 0 || muster[0] > 4)) farben[0] = "gruen";
        }
    }
}
