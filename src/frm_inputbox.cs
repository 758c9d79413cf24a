/*
 * Shows a fixed-size, centred dialog with a prompt label and one text box; the caller checks
 * ShowDialog for DialogResult.OK and then reads rueckgabe.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Pruefsystem
{
    /// <summary>Asks for one line of text: OK gives DialogResult.OK, the text is in rueckgabe.</summary>
    public class frm_inputbox : Form
    {
        TextBox txt_eingabe = new TextBox { Location = new Point(12, 32), Width = 300 };

        /// <summary>
        /// Reads the box directly, so it still gives the typed text after ShowDialog returns.
        /// </summary>
        public string rueckgabe { get { return txt_eingabe.Text; } }

        public frm_inputbox(string titel, string text)
        {
            Text = titel;
            ClientSize = new Size(324, 96);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            Button btn_ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(156, 62) };
            Button btn_abbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(237, 62) };
            Controls.AddRange(new Control[] { new Label { Text = text, Location = new Point(12, 10), Width = 300 }, txt_eingabe, btn_ok, btn_abbrechen });
            // Enter presses OK and Escape presses Abbrechen; the DialogResult set on each button
            // closes the dialog.
            AcceptButton = btn_ok;
            CancelButton = btn_abbrechen;
        }
    }
}
