using System.Drawing;

namespace Pruefsystem.Properties
{
    /// <summary>
    /// The button images of the dialogs, embedded from the PNG files beside this file (blank
    /// placeholders).
    /// </summary>
    internal static class Resources
    {
        static Bitmap bild(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("Pruefsystem.Properties." + name + ".png"));
        }

        internal static Bitmap Add4 { get { return bild("Add4"); } }
        internal static Bitmap Remove_1 { get { return bild("Remove_1"); } }
        internal static Bitmap OK { get { return bild("OK"); } }
        internal static Bitmap Cancel { get { return bild("Cancel"); } }
    }
}
