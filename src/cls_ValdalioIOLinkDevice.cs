/*
 * Wraps a cls_IOLink connection for the test system: Init and Uninit manage a caller-held
 * connection through a ref parameter, and the other methods read or write ISDU indices on the
 * device. istEntriegelt reads index 0x90 and checks its 4-byte reply. setFactoryMode reads indices
 * 0x13 and 0x15, hashes them and writes the result to 0x60. abgleich_reset_fdactory runs
 * setFactoryMode and then writes a fixed sequence of indices with pauses between them. Init must
 * run before any other method.
 */
using System;
using System.Text;
using DeviceLib;

namespace Pruefsystem
{
    public class cls_ValdalioIOLinkDevice
    {
        /// <summary>
        /// Initialisiert IOLink
        /// </summary>
        public void Init(ref cls_IOLink iolink)
        {
            // The caller's variable serves as the connected flag, so pass null to connect.
            if (iolink != null)
                throw new Exception("Init für IOLinkDevice wurde bereits ausgeführt.");
            // The new object is assigned through ref before Connect runs, so if Connect throws,
            // the caller's variable is already non-null and a second Init will throw.
            iolink = new cls_IOLink();
            iolink.Connect();
        }

        /// <summary>
        /// Deinitialisiert IOLink
        /// </summary>
        public void Uninit(ref cls_IOLink iolink)
        {
            if (iolink == null)
                throw new Exception("IOLinkDevice ist nicht Initialisiert.");
            iolink.Disconnect();
            // Clearing the reference lets Init run again.
            iolink = null;
        }
        /// <summary>
        /// liefert true bei sicherem zustand
        /// </summary>
        public bool istEntriegelt(cls_IOLink iolink, ref string modulantwort)
        {
            try
            {
                byte[] data = null;
                // If the read fails, the method returns false and leaves modulantwort unchanged.
                if (iolink.ReadDeviceData(0x90, 0, ref data) == false)
                    return false;
                // Only a reply of exactly 4 bytes is accepted, and the exception is caught below,
                // so a reply of any other length gives false.
                if (data == null || data.Length != 4)
                    throw new Exception("Die Antwort von ISDU Index 0x90 auf dem IOLink Gerät ist zu kurz.");
                // True when the top bit of data[0] is set or when data[3] equals 132. For example,
                // {0x81,0,0,5} passes through the bit test and {0x01,0,0,132} passes through the
                // byte test.
                if ((System.Convert.ToInt32(data[0]) & 0x80) == (0x80)|| (System.Convert.ToInt32(data[3]) == 132))
                {
                    // The bytes are listed from data[3] down to data[0].
                    modulantwort= "Die Antwort von ISDU Index 0x90: " + data[3] + " " + data[2] + " " + data[1] + " " + data[0];
                    return true;
                }
                else
                {
                    modulantwort = "Die Antwort von ISDU Index 0x90: " + data[3] + " " + data[2] + " " + data[1] + " " + data[0];
                }
            }
            catch
            {
                // Any exception, including the length check, gives false.
                return false;
            }
            return false;
        }


        /// <summary>
        /// Overload that discards the reply text.
        /// </summary>
        public bool istEntriegelt(cls_IOLink iolink)
        {
            string x = "";
            return istEntriegelt(iolink, ref x);
        }


        /// <summary>
        /// setzt den Factory Mode (Write 0x60)
        /// </summary>
        public void setFactoryMode(cls_IOLink iolink,frm_pruefsystem hauptfenster=null)
        {

            byte[] pid = null;
            byte[] snr = null;
            // The return values of both reads are ignored, and only the null check below detects a
            // failed read.
            iolink.ReadDeviceData(0x13, 0x00, ref pid);
            iolink.ReadDeviceData(0x15, 0x00, ref snr);
            if (pid == null || snr == null)
            {
                throw new Exception("Ungültige Antwort von IOLink Gerät beim setzen des Factory Modes.");
            }
            if(hauptfenster!=null) hauptfenster.add_debug_log("setFactoryMode() Read 0x13: "+Encoding.Default.GetString(pid).ToString());
            if (hauptfenster != null) hauptfenster.add_debug_log("setFactoryMode() Read 0x15: " + Encoding.Default.GetString(snr).ToString());

            // Appending a zero byte terminates each array before it becomes a char array for
            // GenerateHashCode.
            Array.Resize<byte>(ref pid, pid.Length + 1);
            Array.Resize<byte>(ref snr, snr.Length + 1);
            pid[pid.Length - 1] = 0; //endbyte

            snr[snr.Length - 1] = 0; //endbyte
            ME.Test.IO_Link_Adapter.Authentification auth = new ME.Test.IO_Link_Adapter.Authentification();
            char[] data1 = Encoding.ASCII.GetString(pid).ToCharArray();
            char[] data2 = Encoding.ASCII.GetString(snr).ToCharArray();
            if (hauptfenster != null) hauptfenster.add_debug_log("setFactoryMode() pid: " + new String(data1));
            if (hauptfenster != null) hauptfenster.add_debug_log("setFactoryMode() snr: " + new String(data2));
            uint hashcode = auth.GenerateHashCode(data1, data2);
            if (hauptfenster != null) hauptfenster.add_debug_log("setFactoryMode() ME.Test.IO_Link_Adapter.Authentification.GenerateHashCode: " + hashcode);
            // BitConverter uses host byte order, and reversing on little-endian hosts writes the
            // bytes big-endian, so 0x12345678 is sent as 12 34 56 78.
            byte[] snrhash = BitConverter.GetBytes(hashcode);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(snrhash);
            }
            if (hauptfenster != null) hauptfenster.add_debug_log("setFactoryMode() Write 0x60: " + Encoding.Default.GetString(snrhash).ToString());
            iolink.WriteDeviceData(0x60, 0x00, snrhash);
        }


        /// <summary>
        /// liefert true wenn Überstrom auf einem Port aktiv ist
        /// </summary>
        public bool getBitUeberstrom(cls_IOLink iolink)
        {
            byte[] data = null;

            // Unlike istEntriegelt, a failed read throws here instead of returning false.
            if (iolink.ReadDeviceData(0x40, 0, ref data) == false || data == null)
                throw new Exception("Ungültige Antwort von ISDU Index 0x40 auf dem IOLink Gerät.");
            // Tests bit 3 of the first byte, so 0x0C gives true and 0x04 gives false.
            if ((data[0] & 0x08) != 0) return true;
            else return false;
        }

        /// <summary>
        /// Writes to 0x65, 0x62, 97 and 0x6A in that order after setFactoryMode. Any exception
        /// gives false, so true only means that no call threw.
        /// </summary>
        public bool abgleich_reset_fdactory(cls_IOLink iolink)
        {
            try{
                setFactoryMode(iolink, null);
                System.Threading.Thread.Sleep(1000);
                bool entriegelt = istEntriegelt(iolink);
                // The reset payload is 16 bytes of eight 0x80,0x00 pairs, and data is 8 zero
                // bytes.
                byte[] reset = new byte[] { 0x80, 0x00, 0x80, 0x00, 0x80, 0x00, 0x80, 0x00, 0x80, 0x00, 0x80, 0x00, 0x80, 0x00, 0x80, 0x00 };
                byte[] data = new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
                System.Threading.Thread.Sleep(1000);
                iolink.WriteDeviceData(0x65, 0, reset);
                System.Threading.Thread.Sleep(1000);
                iolink.WriteDeviceData(0x62, 0, data);
                System.Threading.Thread.Sleep(1000);
                System.Threading.Thread.Sleep(1000);
                byte[] datao= { 0xA5 };
                iolink.WriteDeviceData(97, 0, datao);
                System.Threading.Thread.Sleep(1000);
                byte[] data2 = { 0xFF };


                iolink.WriteDeviceData(0x6A, 0, data2);
                // The final pause is 500 ms, while the earlier pauses are 1 s each.
                System.Threading.Thread.Sleep(500);
                return true;

            }catch{
                return false;
            }
        }





    }
    //End Namespace
}
