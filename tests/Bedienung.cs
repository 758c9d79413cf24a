using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Pruefsystem.Tests
{
    /// <summary>The main window as a user drives it: article chosen, serial typed, Start clicked.</summary>
    static class Bedienung
    {
        /// <summary>The shown main window with the article (number;description) chosen and the serial typed.</summary>
        public static frm_pruefsystem fenster(string artikel, string serial)
        {
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            frm_pruefsystem fenster = new frm_pruefsystem();
            fenster.Show();
            fenster.cmb_artikel.SelectedIndex = fenster.cmb_artikel.Items.Cast<string>().ToList().FindIndex(n => n.StartsWith(artikel + ";"));
            fenster.txt_serial.Text = serial;
            return fenster;
        }

        /// <summary>Clicks Start and pumps the window's messages until the verdict shows.</summary>
        public static void starten(frm_pruefsystem fenster)
        {
            fenster.btn_start.PerformClick();
            warten_bis(() => fenster.btn_start.Enabled);
        }

        /// <summary>Runs the groups on a worker thread, as the run code does, while the window pumps its messages.</summary>
        public static T im_lauf<T>(Func<T> gruppen)
        {
            Task<T> lauf = Task.Run(gruppen);
            warten_bis(() => lauf.IsCompleted);
            return lauf.Result;
        }

        static void warten_bis(Func<bool> fertig)
        {
            DateTime ende = DateTime.Now.AddMinutes(6);
            while (!fertig() && DateTime.Now < ende)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(fertig(), "Ablauf nicht beendet (Dialog offen?)");
        }
    }
}
