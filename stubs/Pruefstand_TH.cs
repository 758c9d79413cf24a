// Stand-in for the measuring part of the thermocouple module (types 20, 21; no library of its own): the TH hooks
// of the simulated bench (Pruefstand.cs). The module measures the thermocouple millivolts the calibrator gives
// (sign by its wiring, 0 while relay 2_4 shorts the input) and the cold-junction resistance (fixed relays or the
// calibrator's ohms), each with its own small error. 0x93 gives the raw ADC words of these, the process data the
// temperature corrected with the gain/offset records 0x66/0x63, by sensor type 0x44 and cold-junction mode 0x47.
using System;
using System.Linq;
using System.Text;

namespace Pruefsystem
{
    public static partial class Pruefstand
    {
        /// <summary>The module's error before calibration on every channel: measured = faktor * true + offset (Ω or mV).</summary>
        public static double Th_fehler_faktor = 1.003, Th_fehler_offset = 0.05;

        // Thermocouple tables (mV, °C), linear between the points: type K, E and R
        static readonly double[][] Typ_K = { new[] { 0, 0.0 }, new[] { 20.644, 500 } };
        static readonly double[][] Typ_E = { new[] { -8.825, -200 }, new[] { -8.561, -190 }, new[] { 0, 0.0 }, new[] { 75.621, 990 } };
        static readonly double[][] Typ_R = { new[] { -0.226, -50 }, new[] { -0.208, -45 }, new[] { 0, 0.0 }, new[] { 21.003, 1760 } };

        /// <summary>A new module: TH name, type K, internal cold junction, neutral calibration.</summary>
        static partial void Einsetzen_TH()
        {
            Isdu[0x12] = Encoding.ASCII.GetBytes("IOL AI-TH-STR-MULT-PAR");
            Isdu[0x44] = new byte[] { 0x0B };
            Isdu[0x47] = new byte[] { 0x01 };
            Isdu[0x63] = new byte[6];
            Isdu[0x66] = new byte[] { 0x80, 0, 0x80, 0, 0x80, 0 };
        }

        /// <summary>0x93/1 main ADC (thermocouple, range by type), 0x93/2 aux ADC (resistance): Int32, high byte first.</summary>
        static partial void Isdu_lesen_TH(int index, int subindex, ref byte[] daten)
        {
            if (index != 0x93) return;
            double roh = subindex == 2 ? Th_fehler(Th_ohm()) / RTD_adc_ohm
                                       : Th_fehler(Th_millivolt()) * (Isdu[0x44][0] == 0x0F ? 16 : 8) / (1200 / Math.Pow(2, 23));
            daten = BitConverter.GetBytes(-(int)Math.Round(roh)).Reverse().ToArray();
        }

        /// <summary>Process data: the temperature in 0.1 °C, Int16 high byte first.</summary>
        static partial void Prozessdaten_TH(ref byte[] eingang)
        {
            int typ = Isdu[0x44][0], vergleichsstelle = Isdu[0x47][0];
            double millivolt = Th_korrigiert(Th_fehler(Th_millivolt()), typ == 0x0F ? 2 : 1);
            double temperatur = Th_tabelle(typ == 0x0E ? Typ_E : typ == 0x0F ? Typ_R : Typ_K, millivolt);
            if (vergleichsstelle == 0x01) temperatur += 25;
            if (vergleichsstelle >= 0x02) temperatur += Pt100(Th_korrigiert(Th_fehler(Th_ohm()), 0));
            short wert = (short)Math.Round(temperatur * 10);
            eingang = new byte[] { (byte)(wert >> 8), (byte)wert };
        }

        /// <summary>Fed on InPin2 the module starts its bootloader, which lights V24 green.</summary>
        static partial void Led_farben_TH(ref string[] farben)
        {
            if (Koppelpunkte.Contains("3:MO_IN_P2")) farben[0] = "gruen";
        }

        /// <summary>Thermocouple input: 0 while relay 2_4 shorts it, else the calibrator's volts as mV, negative on pin 4.</summary>
        static double Th_millivolt()
        {
            if (Koppelpunkte.Contains("1:REL_GND") && Koppelpunkte.Contains("2:REL_3")) return 0;
            if (!Kal_ein || Kal_art != "V" || !Koppelpunkte.Contains("5:CAL_U_HI")) return 0;
            return Kal_volt * 1000 * (Koppelpunkte.Contains("5:MO_Out_P2") ? 1 : Koppelpunkte.Contains("5:MO_Out_P4") ? -1 : 0);
        }

        /// <summary>Cold-junction input: a fixed relay (100, 120, 1300 Ω), else the calibrator's ohms.</summary>
        static double Th_ohm()
        {
            if (Koppelpunkte.Contains("1:REL_GND"))
            {
                if (Koppelpunkte.Contains("2:REL_2")) return 100;
                if (Koppelpunkte.Contains("2:REL_4")) return 120;
                if (Koppelpunkte.Contains("2:REL_5")) return 1300;
            }
            return Kal_ein && Kal_art == "Ohm" && Koppelpunkte.Contains("5:CAL_R_HI") ? Kal_ohm : 0;
        }

        static double Th_fehler(double wert)
        {
            return Th_fehler_faktor * wert + Th_fehler_offset;
        }

        /// <summary>Calibration pair k (0 Ω, 1 type E and K, 2 type R): wert * (0.99 + gain / 3276800) + offset / 1000.</summary>
        static double Th_korrigiert(double wert, int k)
        {
            byte[] gain = Isdu[0x66], offset = Isdu[0x63];
            return wert * (0.99 + (gain[2 * k] << 8 | gain[2 * k + 1]) / 3276800.0) + (short)(offset[2 * k] << 8 | offset[2 * k + 1]) / 1000.0;
        }

        static double Th_tabelle(double[][] tabelle, double millivolt)
        {
            int i = 1;
            while (i < tabelle.Length - 1 && millivolt > tabelle[i][0]) i++;
            double[] a = tabelle[i - 1], b = tabelle[i];
            return a[1] + (millivolt - a[0]) * (b[1] - a[1]) / (b[0] - a[0]);
        }

        /// <summary>PT100 temperature of a resistance: R = 100 (1 + A T + B T²).</summary>
        static double Pt100(double ohm)
        {
            return (-RTD_A + Math.Sqrt(RTD_A * RTD_A - 4 * RTD_B * (1 - ohm / 100))) / (2 * RTD_B);
        }
    }
}
