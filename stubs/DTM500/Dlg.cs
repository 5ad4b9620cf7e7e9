// Stand-in for the frame's message box service (IDlg): a real WinForms message box showing what it was given.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public partial class Dlg : IDlg
    {
        private static Dlg instance;

        public static IDlg GetInstance
        {
            get { return instance ?? (instance = new Dlg()); }
        }

        /// <summary>Set by a test only: the answer given instead of showing the box.</summary>
        public static DialogResult? Answer { get; set; }

        /// <summary>Every text shown, caption first then text, for a test to read.</summary>
        public static List<string> Shown { get; } = new List<string>();

        public DialogResult DTGMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options, string caption, string helpFile, int helpId)
        {
            Shown.Add(caption + ": " + text);
            if (Answer.HasValue) return Answer.Value;
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }

        public void CleanUp() { }
    }
}
