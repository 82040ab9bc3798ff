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
            Application.Run(new FrmTestesSitef());
        }
    }
}
