using System;
using System.Windows.Forms;

namespace TestesSitef
{
    static class Program
    {
        /// <summary>
        /// Opens the SiTef test form.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An exception left by an event handler is shown in the framework's dialog and the form
            // stays open, as on Windows; Mono, seeing no interactive session, would end the program.
            Application.ThreadException += (s, e) => new ThreadExceptionDialog(e.Exception).ShowDialog();
            Application.Run(new FrmTestesSitef());
        }
    }
}
