// Stand-in for the test bench itself (no library of its own): the one state that every device stand-in in stubs/
// works on (supply, matrix, calibrator, IO-Link master) and the simulated module with its ISDU records.
// Writes of 0x80..0x86 show again at 0x10..0x16 (0x87, the production code, does not); 0x40 bit 3 is set while the
// module would draw more than the current limit of supply channel 1.
//
// Measurement models: one file per sequence (Pruefstand_SW.cs, Pruefstand_RTD.cs, Pruefstand_TH.cs) implements
// the partial methods of its family below. The bench calls only the hooks of the inserted module's family
// (Modul_typ 12..17 SW, 18/19 RTD, 20/21 TH); each hook gets the plain default by ref and may replace it:
//   Einsetzen_X()                          a module of the family was inserted: seed its own records
//   Isdu_lesen_X(index, sub, ref daten)    answer of a record read (stored record, 0x40, 0x90, 0x45); e.g. 0x93 raw ADC words
//   Prozessdaten_X(ref eingang)            process data in (default 2 zero bytes); Prozessdaten_aus = last output written
//   Multimeter_X(strom, ref wert)          DMM reading in A (strom) or V (default 0)
//   Led_farben_X(ref farben)               what the LEDs {V24, V26} show: "kein", "gruen", "rot" (default: 0x6A test pattern)
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Pruefsystem
{
    public static partial class Pruefstand
    {
        // Supply channels (the code uses 1 and 2; ch2 is stacked on ch1 in series), index = channel
        public static double[] Spannung = new double[3];
        public static double[] Strombegrenzung = new double[3];
        public static bool[] Ausgang_ein = new bool[3];
        // Closed matrix crosspoints as "y:name"
        public static HashSet<string> Koppelpunkte = new HashSet<string>();
        // Calibrator: the quantity it sources ("V", "A", "Ohm" or ""), its set values and output
        public static string Kal_art = "";
        public static double Kal_volt, Kal_ampere, Kal_ohm;
        public static bool Kal_ein;
        public static bool Master_verbunden;

        // The module: type of the inserted article, ISDU records by index, the snapshot 0x61 = 0xA5 keeps
        public static int Modul_typ;
        public static Dictionary<int, byte[]> Isdu, Gesichert;
        public static bool Entriegelt;
        public static byte[] Prozessdaten_aus = new byte[2];
        static bool war_versorgt;

        static bool SW { get { return Modul_typ >= (int)gl.enum_dev_type.FT_AOUT_MULTI_SW && Modul_typ <= (int)gl.enum_dev_type.HFT_AIN_MULTI_SW; } }
        static bool RTD { get { return Modul_typ == (int)gl.enum_dev_type.HFT_RTD || Modul_typ == (int)gl.enum_dev_type.FT_RTD; } }
        static bool TH { get { return Modul_typ == (int)gl.enum_dev_type.HFT_TH || Modul_typ == (int)gl.enum_dev_type.FT_TH; } }

        static partial void Einsetzen_SW();
        static partial void Einsetzen_RTD();
        static partial void Einsetzen_TH();
        static partial void Isdu_lesen_SW(int index, int subindex, ref byte[] daten);
        static partial void Isdu_lesen_RTD(int index, int subindex, ref byte[] daten);
        static partial void Isdu_lesen_TH(int index, int subindex, ref byte[] daten);
        static partial void Prozessdaten_SW(ref byte[] eingang);
        static partial void Prozessdaten_RTD(ref byte[] eingang);
        static partial void Prozessdaten_TH(ref byte[] eingang);
        static partial void Multimeter_SW(bool strom, ref double wert);
        static partial void Led_farben_SW(ref string[] farben);
        static partial void Led_farben_RTD(ref string[] farben);
        static partial void Led_farben_TH(ref string[] farben);

        static Pruefstand()
        {
            Modul_einsetzen((int)gl.enum_dev_type.no_module);
        }

        /// <summary>A new module of the article type: identity 0x10..0x17, locked, kept as its snapshot.</summary>
        public static void Modul_einsetzen(int typ)
        {
            Modul_typ = typ;
            Isdu = new Dictionary<int, byte[]>();
            string[] identitaet = { "Hersteller", "Hersteller Text", "IO-Link Modul", "PID-0001", "Simuliertes Modul", "SN000001", "HW01", "FW01" };
            for (int i = 0; i < identitaet.Length; i++) Isdu[0x10 + i] = Encoding.ASCII.GetBytes(identitaet[i]);
            if (SW) Einsetzen_SW();
            if (RTD) Einsetzen_RTD();
            if (TH) Einsetzen_TH();
            Gesichert = Kopie(Isdu);
            Entriegelt = false;
            war_versorgt = Versorgt;
        }

        /// <summary>Module supply: channel 1, with channel 2 in series on top when both are on.</summary>
        public static double Modulspannung()
        {
            return Ausgang_ein[1] ? Spannung[1] + (Ausgang_ein[2] ? Spannung[2] : 0) : 0;
        }

        /// <summary>The module runs from 9 V on.</summary>
        public static bool Versorgt { get { return Modulspannung() >= 9; } }

        /// <summary>Called by the supply after every change: a power-on restarts the module.</summary>
        public static void Netzteil_geaendert()
        {
            if (Versorgt && !war_versorgt)
            {
                Modul_des_Artikels();
                Neustart();
            }
            war_versorgt = Versorgt;
        }

        /// <summary>
        /// At power-on the operator has put the module of the article and serial typed in the main window into the
        /// adapter: a new one when either changed.
        /// </summary>
        static void Modul_des_Artikels()
        {
            foreach (frm_pruefsystem fenster in System.Windows.Forms.Application.OpenForms.OfType<frm_pruefsystem>().ToList())
                if (fenster.modul_typ != Modul_typ || fenster.modul_Serial != Modul_serial)
                {
                    Modul_einsetzen(fenster.modul_typ);
                    Modul_serial = fenster.modul_Serial;
                }
        }
        static string Modul_serial;

        /// <summary>Power-on and the resets 0x02 = 0x80/0x82: the snapshot comes back, locked, raw format 0x94 forgotten.</summary>
        static void Neustart()
        {
            Isdu = Kopie(Gesichert);
            Isdu.Remove(0x94);
            Entriegelt = false;
            Prozessdaten_aus = new byte[2];
        }

        /// <summary>Constant power of 0.6 W drawn from the module supply, up to the current limit.</summary>
        public static double Strom(int kanal)
        {
            if (kanal < 1 || !Ausgang_ein[kanal] || !Versorgt) return 0;
            return Math.Min(Strombegrenzung[kanal], 0.6 / Modulspannung());
        }

        /// <summary>Throws like the master does when it is not connected or the module does not answer.</summary>
        public static void Erreichbar()
        {
            if (!Master_verbunden) throw new Exception("IO-Link Master nicht verbunden.");
            if (!Versorgt) throw new Exception("IO-Link Gerät antwortet nicht (keine Versorgung).");
        }

        public static byte[] Isdu_lesen(int index, int subindex)
        {
            Erreichbar();
            byte[] daten;
            if (index == 0x90)
                daten = new byte[] { (byte)(Entriegelt ? 0x80 : 0), 0, 0, 0 };
            else if (index == 0x40)
                daten = new byte[] { (byte)(0.6 / Modulspannung() > Strombegrenzung[1] ? 0x08 : 0) };
            else if (index == 0x45)
                daten = new byte[] { 0, 0, 0, (byte)((Modulspannung() < 18 ? 0x20 : 0) | (Modulspannung() > 30 ? 0x10 : 0)) };
            else
                daten = Isdu.ContainsKey(index) ? (byte[])Isdu[index].Clone() : new byte[0];
            if (SW) Isdu_lesen_SW(index, subindex, ref daten);
            if (RTD) Isdu_lesen_RTD(index, subindex, ref daten);
            if (TH) Isdu_lesen_TH(index, subindex, ref daten);
            return daten;
        }

        /// <summary>A sub-index above 0 writes item sub of the record (items as long as the data).</summary>
        public static void Isdu_schreiben(int index, int subindex, byte[] daten)
        {
            Erreichbar();
            if (index == 0x60)
            {
                if (daten.All(b => b == 0)) Entriegelt = false;
                else if (daten.SequenceEqual(Schluessel())) Entriegelt = true;
                return;
            }
            if (index == 0x61 && daten[0] == 0xA5) { Gesichert = Kopie(Isdu); return; }
            if (index == 0x02 && (daten[0] == 0x80 || daten[0] == 0x82)) { Neustart(); return; }
            byte[] satz = daten;
            if (subindex > 0)
            {
                satz = Isdu.ContainsKey(index) ? Isdu[index] : new byte[0];
                int ab = (subindex - 1) * daten.Length;
                if (satz.Length < ab + daten.Length) Array.Resize(ref satz, ab + daten.Length);
                Array.Copy(daten, 0, satz, ab, daten.Length);
            }
            Isdu[index] = (byte[])satz.Clone();
            if (index >= 0x80 && index <= 0x86) Isdu[index - 0x70] = (byte[])daten.Clone();
        }

        /// <summary>The unlock key: the hash of the module's own 0x13 and 0x15, most significant byte first.</summary>
        static byte[] Schluessel()
        {
            uint hash = new ME.Test.IO_Link_Adapter.Authentification().GenerateHashCode(Zeichen(0x13), Zeichen(0x15));
            return new byte[] { (byte)(hash >> 24), (byte)(hash >> 16), (byte)(hash >> 8), (byte)hash };
        }

        static char[] Zeichen(int index)
        {
            return (Encoding.ASCII.GetString(Isdu[index]) + "\0").ToCharArray();
        }

        static Dictionary<int, byte[]> Kopie(Dictionary<int, byte[]> satz)
        {
            return satz.ToDictionary(e => e.Key, e => (byte[])e.Value.Clone());
        }

        public static byte[] Prozessdaten(byte[] ausgang)
        {
            Erreichbar();
            if (ausgang != null) Prozessdaten_aus = (byte[])ausgang.Clone();
            byte[] eingang = new byte[2];
            if (SW) Prozessdaten_SW(ref eingang);
            if (RTD) Prozessdaten_RTD(ref eingang);
            if (TH) Prozessdaten_TH(ref eingang);
            return eingang;
        }

        public static double Multimeter(bool strom)
        {
            double wert = 0;
            if (SW) Multimeter_SW(strom, ref wert);
            return wert;
        }

        /// <summary>What the LEDs {V24, V26} show; the 0x6A test patterns 1/2/3 light V24 green, V24 red, V26 green.</summary>
        public static string[] Led_farben()
        {
            string[] farben = { "kein", "kein" };
            byte[] muster = Isdu.ContainsKey(0x6A) ? Isdu[0x6A] : new byte[0];
            if (Versorgt && muster.Length > 0 && muster[0] >= 1 && muster[0] <= 3)
                farben[muster[0] == 3 ? 1 : 0] = muster[0] == 2 ? "rot" : "gruen";
            if (SW) Led_farben_SW(ref farben);
            if (RTD) Led_farben_RTD(ref farben);
            if (TH) Led_farben_TH(ref farben);
            return farben;
        }
    }
}
