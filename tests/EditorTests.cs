/*
 * Tests the parameter and tolerance editors by calling their private handlers through reflection.
 * fenster_mit_parametern copies the parameter file from the window's default config directory into
 * a fresh temp directory, so edits never touch the source. The first test changes a constant,
 * clicks Ok, and checks the rewritten 100-line file, the backup and the value pruefungen_allg
 * reads. The second test writes its own tolerance file and checks that only the edited line
 * changes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pruefsystem.Editorn;
using Xunit;

namespace Pruefsystem.Tests
{
    public class EditorTests
    {
        const BindingFlags privat = BindingFlags.NonPublic | BindingFlags.Instance;

        static frm_pruefsystem fenster_mit_parametern()
        {
            frm_pruefsystem fenster = new frm_pruefsystem();
            // The source path has to be taken before config_dir is replaced, or the copy would
            // read from the empty temp directory.
            string quelle = fenster.config_dir + "pruef_config_parameter.shsw";
            fenster.config_dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(fenster.config_dir);
            File.Copy(quelle, fenster.config_dir + "pruef_config_parameter.shsw");
            return fenster;
        }

        /// <summary>
        /// Reads a private instance field by name. GetField returns null for an unknown name, so a
        /// misspelt name ends in a NullReferenceException.
        /// </summary>
        static object feld(object objekt, string name)
        {
            return objekt.GetType().GetField(name, privat).GetValue(objekt);
        }

        static void klick(object dialog, string methode)
        {
            // Passes a null sender and EventArgs.Empty, which fits the (object, EventArgs) event
            // handler signature.
            dialog.GetType().GetMethod(methode, privat).Invoke(dialog, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void Pruefkonstante_geaendert_Ok_sichert_alte_Datei_und_schreibt_neue()
        {
            using (frm_pruefsystem fenster = fenster_mit_parametern())
            {
                frm_edit_pruefkonstanten dialog = new frm_edit_pruefkonstanten(fenster);
                // Load has to run first so the controls hold the file's values. The 0.5 check
                // confirms the copied source.
                klick(dialog, "frm_edit_pruefkonstanten_Load");
                NumericUpDown strom = (NumericUpDown)feld(dialog, "num_modul_strom");
                Assert.Equal(0.5m, strom.Value);
                strom.Value = 0.75m;
                klick(dialog, "btn_ok_Click");

                // Ok oeffnet den Toleranzeditor mit Show()
                Form toleranzen = Application.OpenForms.OfType<frm_edit_toleranzen>().Single();
                // Ok opens the tolerance editor without blocking, so it is found among the open
                // forms and closed. Single fails if there is none or more than one.
                toleranzen.Close();

                string[] zeilen = File.ReadAllLines(fenster.config_dir + "pruef_config_parameter.shsw");
                // Index 1 must hold the new value written with a dot. Index 80 checks that an
                // untouched line keeps its value. The two matching files are the new file and its
                // backup, whose name ends the same way.
                Assert.Equal(100, zeilen.Length);
                Assert.Equal("modul_strom;0.75", zeilen[1]);
                Assert.Equal("modul_RTD_kali_prf_02;3875.488", zeilen[80]);
                Assert.Equal(2, Directory.GetFiles(fenster.config_dir, "*pruef_config_parameter.shsw").Length);

                // the sequences read the new value, as on the station's German Windows
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                fenster.Show();
                Editoren.artikel.str_artikel ohne_modul = new Editoren.artikel.str_artikel { modul_type = (int)gl.enum_dev_type.no_module };
                // Index 1 is the modul_strom line. It has to read back as 0.75 under de-DE, even
                // though the dot is not the decimal separator there.
                Assert.Equal(0.75, new pruefungen_allg(fenster, fenster.lst_gruppe, fenster.lst_pruefung, fenster.gerate, false, ohne_modul).get_paramter(1));
            }
        }

        [Fact]
        public void Toleranzgrenze_geaendert_gespeichert_jede_Zeile_an_ihrem_Index()
        {
            using (frm_pruefsystem fenster = fenster_mit_parametern())
            {
                string datei = fenster.config_dir + "pruef_config_io_link_th.shsw";
                // The rows cover a comma decimal without a trailing semicolon, text limits, a bare
                // number and an extra column. The expected file shows that only the edited row is
                // rewritten (dot decimal, trailing semicolon) and every other line stays as it
                // was, at its own index.
                File.WriteAllLines(datei, new[] { "Nr;Beschreibung;Min;Max;Zeit", "1;Strom;0,01;0.08;100", "2;Version;V8.1;V8.9;0;", "3", "4;Spannung;23.5;24.5;50;U=*1*V" });
                using (frm_edit_toleranzen dialog = new frm_edit_toleranzen(fenster, false))
                {
                    // Per the expected file, panels[1] is the editor row for the Strom line.
                    object zeile = ((System.Collections.IList)feld(dialog, "panels"))[1];
                    ((NumericUpDown)feld(zeile, "num_max")).Value = 0.09m;
                    klick(dialog, "btn_ok_Click");
                }
                Assert.Equal(new[] { "Nr;Beschreibung;Min;Max;Zeit", "1;Strom;0.01;0.09;100;", "2;Version;V8.1;V8.9;0;", "3", "4;Spannung;23.5;24.5;50;U=*1*V" },
                             File.ReadAllLines(datei));
            }
        }
    }
}
