/*
 * Runs a small WinForms test harness for TEF payment operations: on load it builds one shared
 * ConfiguraSitef, and the operation combo decides which function codes fill the function combo.
 * The Process button dispatches on the operation index to authorize, cancel or reprint. Authorize
 * and cancel each create a fresh GerenciadorTef, subscribe a field-command handler, start the
 * transaction with the shared configuration, then finalize it and show the returned receipt text.
 * Reprint goes through ControladorSiTef with only the function code.
 */
using BRINOFEN.Tef.SiTef;
using SitefLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TestesSitef
{
    public partial class FrmTestesSitef : Form
    {
        /// <summary>
        /// Filled once by ConfiguraSitef() during Load and passed to every IniciaSitef call, so
        /// Load must run before any Process click.
        /// </summary>
        ConfiguraSitef _configuraSitef;

        public FrmTestesSitef()
        {
            InitializeComponent();

        }

        private void FrmTestesSitef_Load(object sender, EventArgs e)
        {
            // Configuration comes first; setting the index to 0 then fires
            // CmbOperacoes_SelectedIndexChanged, which loads the authorization functions and shows
            // the amount/coupon/operator panel.
            ConfiguraSitef();

            CmbOperacoes.SelectedIndex = 0;
        }

        private string ConfiguraSitef()
        {
            _configuraSitef = new ConfiguraSitef();
            _configuraSitef.IdLoja = "00000000";
            _configuraSitef.IdTerminal = "CX000001";
            _configuraSitef.IpSiTef = "127.0.0.1";

            GerenciadorTef gerenciador = new GerenciadorTef();

            // The returned status string is passed back to the caller unchanged.
            string vRetorno = gerenciador.ConfiguraSitef(_configuraSitef, "[ParmsClient=1=00000000000000;2=00000000000000]");

            return vRetorno;
        }

        private void CmbOperacoes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hidden up front so that only the authorization case shows it again; cancel and
            // reprint don't read those text boxes.
            panelDadosAutorizacao.Visible = false;

            switch (CmbOperacoes.SelectedIndex)
            {
                // 1 - Autorização
                case 0:
                    CmbFuncoes.DataSource = new List<string>()
                    {
                        "0 - Menu genérico",
                        "2 - Debito",
                        "3 - Credito",

                    };
                    panelDadosAutorizacao.Visible = true;
                    break;
                // 2 - Cancelamento
                case 1:
                    CmbFuncoes.DataSource = new List<string>()
                    {
                        "110 - Transações Gerenciais",
                    };
                    break;

                // 3 - Reimpressão
                case 2:
                    CmbFuncoes.DataSource = new List<string>()
                    {
                        "110 - Transações Gerenciais",
                        "112 - Re-impressão"
                    };
                    break;
            }

            // Selects the first entry of whichever list was just bound.
            CmbFuncoes.SelectedIndex = 0;
        }

        private void BtnProcessar_Click(object sender, EventArgs e)
        {
            // Cases follow the designer's item order in CmbOperacoes: 0 authorize, 1 cancel, 2
            // reprint.
            switch (CmbOperacoes.SelectedIndex)
            {
                // 1 - Autorização
                case 0:
                    Autorizar();
                    break;
                // 2 - Cancelamento
                case 1:
                    Cancelar();
                    break;

                // 3 - Reimpressão
                case 2:
                    ReImprimir();
                    break;
            }
        }

        #region Autorizar Sitef

        private void Autorizar()
        {
            // The numeric code is the text before the first hyphen, e.g. "3 - Credito" splits to
            // "3 ", which trims to 3.
            int vFuncao = Convert.ToInt32(CmbFuncoes.SelectedItem.ToString().Split('-')[0].Trim());

            IniciaFuncaoSiTef vIniFuncao = new IniciaFuncaoSiTef();
            vIniFuncao.Funcao = vFuncao;
            vIniFuncao.ValorPagto = TxtValorPagto.Text;
            vIniFuncao.CupomFiscal = TxtCupom.Text;
            // Eight-digit date and six-digit time, e.g. 14:05:09 becomes "140509"; the same values
            // are reused when finalizing.
            vIniFuncao.DataFiscal = DateTime.Now.ToString("yyyyMMdd");
            vIniFuncao.HoraFiscal = DateTime.Now.ToString("HHmmss");
            vIniFuncao.Operador = TxtOperador.Text;

            GerenciadorTef gerenciador = new GerenciadorTef();
            // A new manager per call means the handler is attached exactly once for this
            // transaction.
            gerenciador.OnTrataComandoTipoCampo += new GerenciadorTef.ComandoTipoCampoHandler(AutorizacaoSitef_OnTrataComandoTipoCampo);
            RetOperacaoSitef retorno = gerenciador.IniciaSitef(vIniFuncao, TipoOperacaoSitef.Pagamento,_configuraSitef, true);

            // The transaction is confirmed only when a non-blank receipt comes back; otherwise no
            // finalize call is made and the text box keeps any earlier receipt.
            if (retorno.TextoComprovante.Trim().Length > 0 )
            {
                TxtComprovante.Text = retorno.TextoComprovante;
                gerenciador.FinalizarTransacaoSiTef(vIniFuncao.CupomFiscal, vIniFuncao.DataFiscal, vIniFuncao.HoraFiscal, ConfirmaTransacaoTef.Confirmada);
            }

        }

        private void AutorizacaoSitef_OnTrataComandoTipoCampo(object sender, int comando, int tipoCampo, string informacao)
        {
            GerenciadorTef gerenciador = sender as GerenciadorTef;

            if (gerenciador.ListaTipoCampoRetDefault.Contains(tipoCampo) == true)
            {
            }
        }
        #endregion Autorizar Sitef

        #region Cancelar Sitef

        private void Cancelar()
        {
            // Fourteen digits down to the second, used as the coupon number so each cancellation
            // started in a different second gets its own identifier.
            string vControle = DateTime.Now.ToString("yyyyMMddHHmmss");

            IniciaFuncaoSiTef vIniFuncao = new IniciaFuncaoSiTef()
            {
                Funcao = Convert.ToInt32(CmbFuncoes.SelectedItem.ToString().Split('-')[0].Trim()),
                ValorPagto = "",
                CupomFiscal = vControle,
                NumeroLancamento = "123",
                DataFiscal = DateTime.Now.ToString("yyyyMMdd"),
                HoraFiscal = DateTime.Now.ToString("HHmmss"),
                Operador = "",
                UsarSenhaSupervisor = true,
                SenhaSupervisor = "123",
                TipoCampoSitef = null
            };

            GerenciadorTef gerenciador = new GerenciadorTef();
            gerenciador.OnTrataComandoTipoCampo += new GerenciadorTef.ComandoTipoCampoHandler(CancelamentoSitef_OnTrataComandoTipoCampo);

            RetOperacaoSitef retorno = gerenciador.IniciaSitef(vIniFuncao, TipoOperacaoSitef.Cancelamento, _configuraSitef, true);

            // With a blank receipt the transaction is finalized as not confirmed; otherwise it is
            // confirmed first and then its receipt is shown.
            if (retorno.TextoComprovante.Trim().Length == 0)
            {
                gerenciador.FinalizarTransacaoSiTef(vIniFuncao.CupomFiscal, vIniFuncao.DataFiscal, vIniFuncao.HoraFiscal, ConfirmaTransacaoTef.NaoConfirmada);
            }
            else
            {
                gerenciador.FinalizarTransacaoSiTef(vIniFuncao.CupomFiscal, vIniFuncao.DataFiscal, vIniFuncao.HoraFiscal, ConfirmaTransacaoTef.Confirmada);
                TxtComprovante.Text = retorno.TextoComprovante;
            }
        }

        private void CancelamentoSitef_OnTrataComandoTipoCampo(object sender, int comando, int tipoCampo, string informacao)
        {
            GerenciadorTef gerenciador = sender as GerenciadorTef;

            if (gerenciador.ListaTipoCampoRetDefault.Contains(tipoCampo) == true)
            {
            }
        }


        #endregion Cancelar Sitef

        #region Reimpressão

        private void ReImprimir()
        {
            IniciaFuncaoSiTef vIniFuncao = new IniciaFuncaoSiTef();
            vIniFuncao.Funcao = Convert.ToInt32(CmbFuncoes.SelectedItem.ToString().Split('-')[0].Trim());

            ControladorSiTef gerenciador = new ControladorSiTef();
            // Only the function code is passed here; no shared configuration or handler is
            // involved.
            string comprovante = gerenciador.ReImprimir(vIniFuncao.Funcao).TextoComprovante;

            // An empty receipt leaves whatever text is already displayed.
            if (comprovante.Length > 0)
            {
                TxtComprovante.Text = comprovante;
            }
        }

        #endregion Reimpressão

        private void BtnMsgPinpad_Click(object sender, EventArgs e)
        {
            GerenciadorTef gerenciador = new GerenciadorTef();

            // Uses a new manager with no configuration argument to send a fixed message to the
            // pinpad.
            gerenciador.EscreverMsgPinPad("Loja Exemplo");
        }
    }
}
