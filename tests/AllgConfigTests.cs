/*
 * Tests for the main window's general settings dialog, run on a config in a fresh temp folder.
 * temp_config moves the window's config_dir there, and menue_mit_antworten opens the dialog from
 * the menu and answers each modal form in turn. One test changes a setting and checks the saved
 * file, its hash and the window's fields. The other adds and deletes a user and reads the users
 * back through schichtfuehrer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BIB_Schichtfuehrer;
using Xunit;

// Mono's WinForms (libgdiplus/pango) crashes when two test classes build forms on two threads at once,
// and the run tests share the one simulated bench: no two test classes run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pruefsystem.Tests
{
    public class AllgConfigTests
    {
        /// <summary>The shipped config.shsw in a temp folder, its shift-leader folders there too, for the main window.</summary>
        static string[] temp_config(frm_pruefsystem fenster)
        {
            // Reads the shipped config from the window's current config_dir, before that path is
            // moved to the temp folder.
            string[] zeilen = File.ReadAllLines(fenster.config_dir + "config.shsw");
            fenster.config_dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(fenster.config_dir);
            fenster.Schichtfuehrer_Log_pfad = fenster.config_dir + "log\\";
            // Entries 10 and 13 point the log and backup folders into the temp folder, so the test
            // writes nothing into the shipped folders.
            zeilen[10] = "Schichtfuehrer_Log_pfad;" + fenster.config_dir + "log\\;";
            zeilen[13] = "Schichtfuehrer_Sich_pfad;" + fenster.config_dir + "sich\\;";
            File.WriteAllLines(fenster.config_dir + "config.shsw", zeilen);
            return zeilen;
        }

        static T control<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too; a name that is not found throws at [0] instead of
            // returning null.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>Opens the general dialog from the main window's menu and answers each modal dialog that comes up
        /// (the dialog itself, then its input boxes) with the next step, as a user would.</summary>
        static void menue_mit_antworten(frm_pruefsystem fenster, params Action<Form>[] schritte)
        {
            Queue<Action<Form>> offen = new Queue<Action<Form>>(schritte);
            Form zuletzt = null;
            // A WinForms timer ticks on the UI thread, so it keeps running inside the modal loop
            // of the dialog that PerformClick opens.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    // Comparing with zuletzt gives each form one step only. After an input box
                    // closes, the dialog underneath becomes the newest modal form again and takes
                    // the next step.
                    if (dialog == null || dialog == zuletzt || offen.Count == 0) return;
                    zuletzt = dialog;
                    Action<Form> schritt = offen.Dequeue();
                    // BeginInvoke lets the tick return before the step runs, which may open a
                    // further modal form.
                    dialog.BeginInvoke((Action)(() => schritt(dialog)));
                };
                timer.Start();
                fenster.TSM_allg_config.PerformClick();
            }
            // Fails if a dialog the test expected never appeared.
            Assert.Empty(offen);
        }

        static Action<Form> eingabe(string text)
        {
            // Needs the box's AcceptButton to be set, otherwise this throws.
            return box => { box.Controls.OfType<TextBox>().First().Text = text; box.AcceptButton.PerformClick(); };
        }

        [Fact]
        public void Einstellungen_werden_geladen_und_mit_OK_samt_Hash_gespeichert()
        {
            using (frm_pruefsystem fenster = new frm_pruefsystem())
            {
                string[] vorher = temp_config(fenster);
                vorher[2] = "Einheiten;true;";
                vorher[8] = "Schichtfuehrer;true;";
                vorher[17] = "EinheitenStellen;4;";
                File.WriteAllLines(fenster.config_dir + "config.shsw", vorher);
                bool einheiten = false;
                decimal stellen = 0;

                menue_mit_antworten(fenster, dialog =>
                {
                    einheiten = control<CheckBox>(dialog, "checkBox1").Checked;
                    stellen = control<NumericUpDown>(dialog, "num_nachkommastellen").Value;
                    control<NumericUpDown>(dialog, "num_nachkommastellen").Value = 6;
                    control<Button>(dialog, "btn_ok").PerformClick();
                });

                Assert.True(einheiten);
                Assert.Equal(4, stellen);
                string[] nachher = File.ReadAllLines(fenster.config_dir + "config.shsw");
                vorher[17] = "EinheitenStellen;6;";
                Assert.Equal(vorher.Skip(2), nachher.Skip(2));
                string hash = nachher[1];
                // The hash is taken over the lines with field 1 empty, so it is blanked before the
                // hash is recomputed.
                nachher[1] = "";
                Assert.Equal(fenster.make_hash_byt(fenster.string_arr_tobyte_arr(nachher)), hash);
                Assert.Equal(6, fenster.einheiten_komma_stellen);
                Assert.True(fenster.praefix);
                Assert.True(File.Exists(fenster.config_dir + "sich/schichtfuehrer_log.csv"));
            }
        }

        [Fact]
        public void Benutzer_wird_mit_Eingabefenstern_angelegt_und_geloescht()
        {
            using (frm_pruefsystem fenster = new frm_pruefsystem())
            {
                temp_config(fenster);
                string ordner = fenster.config_dir + "log\\";
                // Switches to the user page through the TabControl that is its parent.
                Action<Form> benutzer_tab = dialog => ((TabControl)control<TabPage>(dialog, "tabPage3").Parent).SelectedTab = control<TabPage>(dialog, "tabPage3");
                // Steps in order: the dialog adds a user, the two input boxes take the name and
                // then the password, and the dialog closes with Cancel.
                menue_mit_antworten(fenster,
                    dialog => { benutzer_tab(dialog); control<Button>(dialog, "btn_add").PerformClick(); },
                    eingabe("meier"), eingabe("geheim"),
                    dialog => control<Button>(dialog, "btn_abbrechen").PerformClick());
                // Reading the folder back shows that the new user was stored even though the
                // dialog was cancelled.
                Assert.Contains("meier", new schichtfuehrer(ordner, "", "", "", "", 0, 0, 0).user.Select(u => u.username));

                menue_mit_antworten(fenster, dialog =>
                {
                    benutzer_tab(dialog);
                    control<ListBox>(dialog, "lst_user_list").SelectedItem = "meier";
                    control<Button>(dialog, "btn_del").PerformClick();
                    control<Button>(dialog, "btn_abbrechen").PerformClick();
                });
                Assert.Empty(new schichtfuehrer(ordner, "", "", "", "", 0, 0, 0).user);
            }
        }
    }
}
