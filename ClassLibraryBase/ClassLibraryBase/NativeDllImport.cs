using System.Drawing;
using System.Windows.Forms;

namespace ClassLibraryBase
{
    /// <summary>
    /// Gives forms and buttons the program's colour tone. There is no accent colour to read
    /// under Mono, so the tone is the system colours.
    /// </summary>
    public class NativeDllImport
    {
        public static void SyncColor(Form Form)
        {
            Form.BackColor = SystemColors.Control;
            Form.ForeColor = SystemColors.ControlText;
        }

        public static void SyncButton(Control Parent)
        {
            foreach (Control Ctrl in Parent.Controls)
            {
                if (Ctrl is Button)
                {
                    (Ctrl as Button).FlatAppearance.BorderColor = SystemColors.ControlDark;
                    (Ctrl as Button).ForeColor = SystemColors.ControlText;
                }
                SyncButton(Ctrl);
            }
        }
    }
}
