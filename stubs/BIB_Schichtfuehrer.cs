// Stand-in for the shift-leader library BIB_Schichtfuehrer, which can't be had here: the shift-leader users
// (kept in the log folder it is given, passwords encoded), the log files, and the password encoding.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace BIB_Schichtfuehrer
{
    public class schichtfuehrer
    {
        public struct str_user
        {
            public string username;
            public string passwort_kodiert;
        }

        public List<str_user> user = new List<str_user>();
        readonly string log_pfad, sicherung_pfad, version;

        string user_datei { get { return Path.Combine(log_pfad, "schichtfuehrer_user.shsw"); } }

        /// <summary>Loads the users already saved in the log folder. Paths ending with '\' as config.shsw holds them.</summary>
        public schichtfuehrer(string log_pfad, string sicherung_pfad, string passwort, string version, string auftrag, int anzahl, int fehler, int wiederholungen)
        {
            this.log_pfad = ordner(log_pfad);
            this.sicherung_pfad = ordner(sicherung_pfad);
            this.version = version;
            if (File.Exists(user_datei))
                foreach (string zeile in File.ReadAllLines(user_datei))
                    user.Add(new str_user { username = zeile.Split(';')[0], passwort_kodiert = zeile.Split(';')[1] });
        }

        /// <summary>A relative folder counts from the exe's folder; '\' works on any system.</summary>
        static string ordner(string pfad)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, pfad.Replace('\\', Path.DirectorySeparatorChar));
        }

        public void add_user(string name, string passwort)
        {
            user.Add(new str_user { username = name, passwort_kodiert = new PasswordEncoder().EncryptWithByteArray(passwort) });
        }

        public void del_user(string name)
        {
            user.RemoveAll(u => u.username == name);
        }

        public void save_user()
        {
            Directory.CreateDirectory(log_pfad);
            File.WriteAllLines(user_datei, user.Select(u => u.username + ";" + u.passwort_kodiert));
        }

        /// <summary>Creates the log file in the log folder and in the backup folder, if not there yet.</summary>
        public void init_datei()
        {
            foreach (string pfad in new[] { log_pfad, sicherung_pfad })
            {
                Directory.CreateDirectory(pfad);
                string datei = Path.Combine(pfad, "schichtfuehrer_log.csv");
                if (!File.Exists(datei)) File.WriteAllText(datei, "Schichtfuehrer-Log, Version " + version + Environment.NewLine);
            }
        }
    }

    /// <summary>Reversible: UTF-8 bytes XOR a fixed key, as Base64 (one line, no ';').</summary>
    public class PasswordEncoder
    {
        static readonly byte[] schluessel = Encoding.ASCII.GetBytes("Schichtfuehrer");

        public string EncryptWithByteArray(string text)
        {
            return Convert.ToBase64String(xor(Encoding.UTF8.GetBytes(text)));
        }

        public string DecryptWithByteArray(string text)
        {
            return Encoding.UTF8.GetString(xor(Convert.FromBase64String(text)));
        }

        static byte[] xor(byte[] daten)
        {
            for (int i = 0; i < daten.Length; i++) daten[i] ^= schluessel[i % schluessel.Length];
            return daten;
        }
    }
}
