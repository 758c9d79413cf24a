// Stand-in for the single-wire analog module (types 12..17) on the bench of Pruefstand.cs: its product name,
// its sensor supply pin, the analog output the multimeter measures and the analog input the calibrator feeds.
// Output and input carry a small module error; in S7 format the module corrects them with the gain words of
// 0x65 (0x8000 = 1) and the offsets of 0x62 (sub-index = mode 1..4, output mode 6..9 minus 5; the bipolar output
// takes sub 6 as gain for values from 0 up), in RAW format (0x94 = 2) it gives the uncorrected values.
// Units of the correction: output mV or µA, input RAW counts, as ME.Test.IO_Link_Adapter.AnalogOut/AnalogIn compute them.
using System;
using System.Linq;
using System.Text;

namespace Pruefsystem
{
    public static partial class Pruefstand
    {
        // Module error: gain and offset (output in mV / µA, input in V / mA)
        const double Fehler_verstaerkung_SW = 0.008;
        const double Fehler_mV_SW = 25, Fehler_uA_SW = 30, Fehler_V_SW = 0.015, Fehler_mA_SW = 0.02;

        static bool Ausgang_SW { get { return Modul_typ == (int)gl.enum_dev_type.FT_AOUT_MULTI_SW || Modul_typ == (int)gl.enum_dev_type.HFT_AOUT_MULTI_SW; } }
        static int Modus_SW { get { return Isdu.ContainsKey(0x44) ? Isdu[0x44][0] : 0; } }
        static bool Roh_SW { get { return Isdu.ContainsKey(0x94) && Isdu[0x94][0] == 2; } }

        static partial void Einsetzen_SW()
        {
            Isdu[0x12] = Encoding.ASCII.GetBytes(Ausgang_SW ? "IOL AO-MULT-SW" : "IOL AI-MULT-SW");
            Isdu[0x65] = new byte[16];
            for (int i = 0; i < 16; i += 2) Isdu[0x65][i] = 0x80;
            Isdu[0x62] = new byte[8];
        }

        static bool Geschlossen_SW(params string[] punkte)
        {
            return punkte.All(p => Koppelpunkte.Contains(p));
        }

        /// <summary>In S7 format: wert * gain / 0x8000 + offset, from the big-endian words of 0x65 and 0x62.</summary>
        static double Korrektur_SW(double wert, int sub_gain, int sub_offset)
        {
            if (Roh_SW) return wert;
            byte[] gain = Isdu[0x65], offset = Isdu[0x62];
            return wert * (gain[2 * sub_gain - 2] << 8 | gain[2 * sub_gain - 1]) / 32768.0 + (short)(offset[2 * sub_offset - 2] << 8 | offset[2 * sub_offset - 1]);
        }

        /// <summary>What the output drives for the process data written: mV in modes 6/7, µA in modes 8/9.</summary>
        static double Analogausgang_SW()
        {
            int modus = Modus_SW;
            bool strom = modus >= 8;
            int wert = (short)(Prozessdaten_aus[0] << 8 | Prozessdaten_aus[1]);
            double soll;
            if (Roh_SW) soll = strom ? wert / 1.3653 : wert / 2.730583;
            else if (modus == 9) soll = 4000 + wert / 1.728;
            else soll = strom ? wert / 1.3824 : wert / 2.7648;
            soll = Korrektur_SW(soll, modus == 7 && soll >= 0 ? 6 : modus - 5, modus - 5);
            return soll * (1 + Fehler_verstaerkung_SW) + (strom ? Fehler_uA_SW : Fehler_mV_SW);
        }

        static partial void Multimeter_SW(bool strom, ref double wert)
        {
            if (!Versorgt) return;
            int modus = Ausgang_SW ? Modus_SW : 0;
            if (!strom && Geschlossen_SW("5:DMM_U_HI", "5:MO_Out_P1", "6:DMM_U_LO", "6:MO_Out_P3"))
                wert = Modulspannung() - 0.3;
            else if (!strom && (modus == 6 || modus == 7) && Geschlossen_SW("5:MO_Out_P4", "5:DMM_U_HI", "6:MO_Out_P3", "6:DMM_U_LO"))
                wert = Analogausgang_SW() / 1e3;
            else if (strom && (modus == 8 || modus == 9) && Geschlossen_SW("5:MO_Out_P4", "5:Sys_R500_HI", "6:DMM_MA_HI", "7:MO_Out_P3", "7:DMM_MA_LO"))
                wert = Analogausgang_SW() / 1e6;
        }

        /// <summary>Input modes 1/2 (V) and 3/4 (mA): the calibrator's value at pins 2/3 in RAW or S7 counts.</summary>
        static partial void Prozessdaten_SW(ref byte[] eingang)
        {
            int modus = Modus_SW;
            if (Ausgang_SW || modus < 1 || modus > 4) return;
            bool strom = modus >= 3;
            double wert = 0;
            if (Kal_ein && !strom && Kal_art == "V" && Geschlossen_SW("7:MO_Out_P2", "8:MO_Out_P3"))
                wert = Geschlossen_SW("7:CAL_U_HI", "8:CAL_U_LO") ? Kal_volt : Geschlossen_SW("7:CAL_U_LO", "8:CAL_U_HI") ? -Kal_volt : 0;
            if (Kal_ein && strom && Kal_art == "A" && Geschlossen_SW("7:CAL_I_HI", "7:MO_Out_P2", "8:CAL_I_LO", "8:MO_Out_P3"))
                wert = Kal_ampere * 1000;
            double faktor = strom ? 1266.9906666 : 2730.583333;
            double zaehler = Korrektur_SW((wert * (1 + Fehler_verstaerkung_SW) + (strom ? Fehler_mA_SW : Fehler_V_SW)) * faktor, modus, modus);
            if (!Roh_SW) zaehler = modus == 4 ? (zaehler / faktor - 4) * 1728 : zaehler / faktor * (strom ? 1382.4 : 2764.8);
            short s = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, Math.Round(zaehler)));
            eingang = new byte[] { (byte)(s >> 8), (byte)s };
        }
    }
}
