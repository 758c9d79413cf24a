using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Pruefsystem
{
    static class Program
    {
        /// <summary>
        /// The sequences parse every limit with Replace('.', ',') in the current culture, so the UI
        /// thread and every thread started later run with de-DE.
        /// </summary>
        [STAThread]
        static void Main()
        {
            CultureInfo kultur = new CultureInfo("de-DE");
            Thread.CurrentThread.CurrentCulture = kultur;
            Thread.CurrentThread.CurrentUICulture = kultur;
            CultureInfo.DefaultThreadCurrentCulture = kultur;
            CultureInfo.DefaultThreadCurrentUICulture = kultur;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frm_pruefsystem());
        }
    }
}
