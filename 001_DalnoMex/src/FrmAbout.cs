using System.Reflection;
using System.Windows.Forms;
using DalnoMex.Gerenciadores;
using DevExpress.XtraEditors;

namespace DalnoMex
{
    /// <summary>
    /// Support window of a module ("PDV"): the program's version, this terminal and store, and how to reach
    /// the software house (_Terminal.DadosSH).
    /// </summary>
    public partial class FrmAbout : XtraForm
    {
        public FrmAbout(string modulo)
        {
            InitializeComponent();
            Text = "SUPORTE - " + modulo;
            var sh = _Terminal.DadosSH;
            lblInfo.Text = Application.ProductName + " - " + modulo + "\n" +
                           "Versão.: " + Assembly.GetExecutingAssembly().GetName().Version + "\n" +
                           "Terminal.: " + _Terminal.NumTerminal + "   Loja.: " + _Terminal.NumLoja + "\n\n" +
                           sh.RazSocial + "\n" +
                           "CNPJ.: " + sh.CNPJ + "\n" +
                           "Contato.: " + sh.Contato + "\n" +
                           "Telefone.: " + sh.Telefone + "\n" +
                           "E-mail.: " + sh.Email;
        }
    }
}
