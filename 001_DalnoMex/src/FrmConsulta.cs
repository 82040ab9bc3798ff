using System.Windows.Forms;

namespace DalnoMex
{
    /// <summary>
    /// Generic pick-an-item window over items of type T. The main screen only keeps an instance of it
    /// (FrmPrincipal._frmcon) and never shows it, so the window has nothing beyond its frame.
    /// </summary>
    public class FrmConsulta<T> : Form
    {
        public FrmConsulta()
        {
            Text = "CONSULTA";
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
