/*
 * The steps run in a fixed order on Shown, and each one puts a progress text on the label. Any
 * exception during the settings, connection or loading steps shows the error and closes the form.
 * The login dialog is reached only after every step has loaded. The form always closes at the end,
 * and the caller reads Geral.UsrValido to decide what follows.
 */
using System;
using System.Configuration;
using DalnoMex.Gerenciadores;
using DevExpress.XtraEditors;
using MaximusHelper;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// The start screen: reads the terminal's settings (appSettings NumTerminal, NumLoja, VersaoAtual of the
    /// program's .config), connects to the database, loads the terminal and the caches the sale uses, and
    /// logs the operator in. It closes with Geral.UsrValido set when the main screen may open.
    /// </summary>
    public partial class FrmInicial : XtraForm
    {
        public FrmInicial()
        {
            InitializeComponent();
        }

        private void Mensagem(string texto)
        {
            lblMensagem.Text = texto;
            // Refresh repaints at once, since the loading below runs on the UI thread and would
            // otherwise keep the new text from showing.
            lblMensagem.Refresh();
        }

        private static int Config(string chave)
        {
            return ConfigurationManager.AppSettings[chave].ToInt32();
        }

        private void FrmInicial_Shown(object sender, EventArgs e)
        {
            // Reset first, so every early return leaves the operator not validated.
            Geral.UsrValido = false;
            try
            {
                _Terminal.NumTerminal = Config("NumTerminal");
                _Terminal.NumLoja = Config("NumLoja");
                _Terminal.VersaoAtual = Config("VersaoAtual");
                GerenciadorStatico.NumeroLoja = _Terminal.NumLoja;

                Mensagem("Conectando ao servidor...");
                _Persistencia.Conectar();

                Mensagem("Carregando o terminal...");
                _Terminal.Carregar();
                Geral.obj = new Objeto();
                Geral.bema = new Bemafi32();
                Geral.frmTef = new FrmMensProgTEF();
                // An NFC-e terminal gets a made-up serial, so terminal 5 gives "NFCE05". Other
                // terminals use the ECF number from the terminal data loaded above.
                Geral.NumSerieECF = _Terminal.Nfce ? "NFCE0" + _Terminal.NumTerminal : _Terminal.Dados.NroECF;
                if (!_Terminal.Nfce) Geral.bema.BuscarImpBanco();
                // The printer search is skipped for NFC-e and also when ACBrECF is already active.
                if (!_Terminal.Nfce && !UDataEcf.ACBrECF.Ativo) Geral.bema.Buscar();
                NFCe.Classes.NFE.NFCeConfig.Config(_Terminal.NumTerminal);

                Mensagem("Carregando produtos e formas de pagamento...");
                _Produtos.Carregar();
                _FormaPagto.Carregar();
                _ProdCodBeneficioFiscal.Carregar();
                _Vendedor.Carregar();
                _PBM.Carregar();
            }
            catch (Exception ex)
            {
                Mbox.Show("Não foi possível iniciar o sistema: " + ex.Message, MboxBtn.OK, MboxImg.Erro);
                // Closing here skips the login, so UsrValido stays false.
                Close();
                return;
            }

            Mensagem("Aguardando o login do operador...");
            Geral.obj.ParametroLogin = "";
            using (var login = new FrmLogin())
            {
                login.ShowDialog(this);
                // Read after the dialog closes; only a validated login fills the operator number,
                // name and UsrValido.
                if (Geral.obj.ValidarUsuario)
                {
                    Geral.operador = Geral.obj.Operador.ToInt32();
                    Geral.NomeOperador = _Operador.BuscaNomeUsr(login.Login);
                    Geral.UsrValido = true;
                }
            }
            Close();
        }
    }
}
