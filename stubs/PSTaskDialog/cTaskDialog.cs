// Stand-in for the third-party PSTaskDialog library (not served by any registry): shows its
// task-dialog message box as an ordinary message box.
using System.Windows.Forms;

namespace PSTaskDialog
{
    public enum eTaskDialogButtons
    {
        OK
    }

    public enum eSysIcons
    {
        Information
    }

    public static class cTaskDialog
    {
        /// <summary>Kept for callers; this stand-in always shows an ordinary message box.</summary>
        public static bool ForceEmulationMode { get; set; }

        /// <summary>Kept for callers; the message box sizes itself.</summary>
        public static int EmulatedFormWidth { get; set; }

        /// <summary>Shows the instruction and the content under the title; returns the button pressed.</summary>
        public static DialogResult MessageBox(IWin32Window owner, string title, string mainInstruction, string content,
            eTaskDialogButtons buttons, eSysIcons icon)
        {
            string text = string.IsNullOrEmpty(content) ? mainInstruction : mainInstruction + "\r\n\r\n" + content;
            return System.Windows.Forms.MessageBox.Show(owner, text, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
