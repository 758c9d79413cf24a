// Stand-in for the station's device library, namespace Geraete.Global: the control wrappers for supply, matrix,
// multimeter and calibrator. Each works on the shared bench state (Pruefstand.cs).
using Pruefsystem;

namespace Geraete.Global
{
    public class gbl_steuer_netzteil
    {
        public void reset()
        {
            for (int kanal = 0; kanal < Pruefstand.Spannung.Length; kanal++)
            {
                Pruefstand.Spannung[kanal] = 0;
                Pruefstand.Strombegrenzung[kanal] = 0;
                Pruefstand.Ausgang_ein[kanal] = false;
            }
            Pruefstand.Netzteil_geaendert();
        }

        public void setSpannung(double volt, int kanal)
        {
            Pruefstand.Spannung[kanal] = volt;
            Pruefstand.Netzteil_geaendert();
        }

        public void set_volt(int kanal, double volt)
        {
            setSpannung(volt, kanal);
        }

        public void setStrom(double ampere, int kanal)
        {
            Pruefstand.Strombegrenzung[kanal] = ampere;
        }

        public void set_curr(double ampere, int kanal, bool schalter)
        {
            setStrom(ampere, kanal);
        }

        public void PowerOn(int kanal)
        {
            Pruefstand.Ausgang_ein[kanal] = true;
            Pruefstand.Netzteil_geaendert();
        }

        public void PowerOff(int kanal)
        {
            Pruefstand.Ausgang_ein[kanal] = false;
            Pruefstand.Netzteil_geaendert();
        }

        public double getStromGemessen(int kanal)
        {
            return Pruefstand.Strom(kanal);
        }
    }

    public class gbl_steuer_matrix
    {
        public void Set_Corsspoint(int y, string name, bool close)
        {
            if (close) Pruefstand.Koppelpunkte.Add(y + ":" + name);
            else Pruefstand.Koppelpunkte.Remove(y + ":" + name);
        }

        public string ident()
        {
            return "Koppelmatrix (Stand-in)";
        }

        public void reset()
        {
            Pruefstand.Koppelpunkte.Clear();
        }
    }

    public class gbl_steuer_multimeter_raw
    {
        public void reset()
        {
        }

        public double get_spannung_DC(double bereich, double aufloesung)
        {
            return Pruefstand.Multimeter(false);
        }

        public double getStromDC(double bereich, double aufloesung, bool schalter)
        {
            return Pruefstand.Multimeter(true);
        }
    }

    public class gbl_steuer_kalibrator
    {
        public void reset()
        {
            Pruefstand.Kal_ein = false;
            Pruefstand.Kal_art = "";
            Pruefstand.Kal_volt = Pruefstand.Kal_ampere = Pruefstand.Kal_ohm = 0;
        }

        public void setOutputEnable()
        {
            Pruefstand.Kal_ein = true;
        }

        public void setOutputDisable()
        {
            Pruefstand.Kal_ein = false;
        }

        public void setSpannungAusgang(double volt)
        {
            Pruefstand.Kal_art = "V";
            Pruefstand.Kal_volt = volt;
        }

        public void setStromAusgang(double ampere)
        {
            Pruefstand.Kal_art = "A";
            Pruefstand.Kal_ampere = ampere;
        }

        public void setOhmAusgang(double ohm)
        {
            Pruefstand.Kal_art = "Ohm";
            Pruefstand.Kal_ohm = ohm;
        }
    }
}
