// Stand-in for the DeviceLib library: its IO-Link class, which talks to the same simulated module as the
// IO-Link master of Geraete.Geräteklassen (Pruefstand.cs), and the cube type the cabinet struct names.
using Pruefsystem;

namespace DeviceLib
{
    public class valdalio_cube_20 { }

    public class cls_IOLink
    {
        public void Connect()
        {
            Pruefstand.Master_verbunden = true;
        }

        public void Disconnect()
        {
            Pruefstand.Master_verbunden = false;
        }

        /// <summary>False when the module does not answer.</summary>
        public bool ReadDeviceData(int index, int subindex, ref byte[] daten)
        {
            try
            {
                daten = Pruefstand.Isdu_lesen(index, subindex);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public void WriteDeviceData(int index, int subindex, byte[] daten)
        {
            Pruefstand.Isdu_schreiben(index, subindex, daten);
        }
    }
}
