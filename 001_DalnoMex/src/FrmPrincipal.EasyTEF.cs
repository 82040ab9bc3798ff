using System;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using System.Xml;
using DalnoMex.Forms.NFCe;
using DalnoMex.Gerenciadores;
using DevExpress.XtraEditors;
using EasyTEF;
using SelroVia._ClassesUtil;
using Soldaren.Comp.Classes.Config;

namespace DalnoMex
{
    /// <summary>
    /// The EasyTEF events (the form is the component's event sink, advised in CarregarEasyTEF) and
    /// the members the other forms call on the main screen.
    /// </summary>
    public partial class FrmPrincipal : XtraForm, IEasyTEFDiscadoEvents
    {
        private const int ECF_RETORNO_OK = 1;
        private const string FORMA_PGTO_CARTAO = "Cartão";
        private IConnectionPoint icp = null;
        private int _idOperador;

        /// <summary>True while the in-till top-up screen (FrmRecargaCelular) is open; the shift cannot close then.</summary>
        public bool TelaRecargaAberta { get; set; }

        #region EasyTEF
        /// <summary>
        /// Creates the EasyTEF component, advises this form as its event sink and reads its
        /// settings from Config.xml of the working directory (UsarTEF, ContraSenha, UsarD-TEF,
        /// "Sim" meaning on). A failure is shown and leaves the component as far as it got.
        /// </summary>
        private void CarregarEasyTEF()
        {
            string temp = "";
            string element = "";
            try
            {
                EasyTEF = new EasyTEFDiscado();

                IConnectionPointContainer icpc = (IConnectionPointContainer)EasyTEF;
                Guid IEasyTEFDiscadoEventsGuid = typeof(IEasyTEFDiscadoEvents).GUID;
                icpc.FindConnectionPoint(ref IEasyTEFDiscadoEventsGuid, out icp);
                icp.Advise(this, out cookie);

                XmlTextReader textReader = new XmlTextReader(Environment.CurrentDirectory + "\\Config.xml");
                textReader.XmlResolver = null;
                while (textReader.Read())
                {
                    switch (textReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            element = textReader.Name;
                            break;
                        case XmlNodeType.Text:
                            if (element == "UsarTEF")
                                temp = textReader.Value;
                            if (element == "ContraSenha")
                                EasyTEF.ContraSenha = textReader.Value;
                            if (element == "UsarD-TEF")
                                EasyTEF.UsarDTEF = textReader.Value == "Sim";
                            break;
                    }
                }
                textReader.Close();
                EasyTEF.FormMsgOperador.Altura = 110;
                EasyTEF.FormMsgOperador.Largura = 400;
                EasyTEF.FormMsgOperador.BotaoOK.Altura = 25;
                EasyTEF.FormMsgOperador.BotaoOK.Largura = 75;
                EasyTEF.Gerenciador = TipoGerenciador.tgPayGo;
                if (temp == "Sim")
                    EasyTEF.AutoVerificarTEF = true;
            }
            catch (Exception e)
            {
                MessageBox.Show("Erro ao carregar a biblioteca EasyTEF: \r\n\r\n" +
                    e.Message, "Carregar EasyTEF", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The lines of a slip image the component passes (an array), one per line.</summary>
        private static string LinhasCupom(object imagemCupomTEF)
        {
            return string.Join("\r\n", (object[])imagemCupomTEF) + "\r\n";
        }

        public void OnGerarIdentificacao(ref int identificacao)
        {
            identificacao = new Random().Next(999999);
        }

        public void OnGerarIdentificador(ref int identificacao)
        {
            identificacao = new Random().Next();
        }

        public void OnAntesEnviarRequisicao(object req)
        {
        }

        /// <summary>The manager's reply: an approved card payment is kept (NSU, amount, instalments) in _FormaPagto.NsuAtuais.</summary>
        public void OnAposLerRespostaRequisicao(object Arquivo)
        {
            _FormaPagto.TrataRespostaTEF(Arquivo);
        }

        public void OnInterromperFluxo(ref bool Interromper)
        {
            Interromper = false;
        }

        public void OnValorPersonalizadoReq(ref object Campo, ref object Valor)
        {
        }

        public void OnAposTransacaoNegada(bool UsarOutraFormaPgto)
        {
        }

        public void OnAntesConfirmacao()
        {
        }

        public void OnAposConfirmacao()
        {
        }

        public void OnAntesNaoConfirmacao()
        {
        }

        public void OnAposNaoConfirmacao()
        {
        }

        public void OnTerminarCancelamentoMultiplosCartoes()
        {
        }

        public void OnImpressoraTemPapel(ref bool operacaoECFOk)
        {
            operacaoECFOk = !UDataEcf.SemPapel;
        }

        public void OnAposImpressoraNaoResponde(bool TentarNovamente)
        {
        }

        public void OnImprimirLeituraX(ref bool operacaoECFOk)
        {
            operacaoECFOk = true;
        }

        // The fiscal-coupon steps (Objeto.GravaVenda): what the ECF answers is what
        // TratarCupomFiscal returns to the caller.

        /// <summary>parametros: { discount }.</summary>
        public void OnIniciarFechamentoCupomFiscal(ref bool operacaoECFOk, object parametros, ref string retorno)
        {
            operacaoECFOk = Geral.bema.IniciaFechamentoCupom(Convert.ToDecimal(((object[])parametros)[0])) == ECF_RETORNO_OK;
        }

        public void OnSubTotalizarCupom(ref bool operacaoECFOk, object parametros, ref string retorno)
        {
        }

        /// <summary>parametros: { ECF payment form, amount }.</summary>
        public void OnEfetuarFormaPagamento(ref bool operacaoECFOk, object parametros, ref string retorno)
        {
            string forma = Convert.ToString(((object[])parametros)[0]);
            double valor = Convert.ToDouble(((object[])parametros)[1]);
            operacaoECFOk = Geral.bema.EfetuaFormaPagto(forma, valor) == ECF_RETORNO_OK;
        }

        public void OnEfetuarFormaPagamentoDescricaoForma(ref bool operacaoECFOk, object parametros, ref string retorno)
        {
        }

        /// <summary>parametros: { the coupon's closing message }.</summary>
        public void OnTerminarFechamentoCupom(ref bool operacaoECFOk, object parametros, ref string retorno)
        {
            operacaoECFOk = Geral.bema.FinalizaFechamentoCupom(Convert.ToString(((object[])parametros)[0])) == ECF_RETORNO_OK;
        }

        public void OnEncerrarCupomFiscal()
        {
            Geral.bema.FechaComprovanteNaoFiscalVinculado();
        }

        public void OnAbrirComprovanteNaoFiscalVinculado(ref bool operacaoECFOK, string NomeFormaPgto, double ValorPgto)
        {
            Geral.bema.CupomFiscalVinculado(NomeFormaPgto, ValorPgto.ToDecimal(), Geral.NroCupom.ToString(), "");
            operacaoECFOK = true;
        }

        /// <summary>The slip is queued as a linked coupon, printed with the sale's other slips.</summary>
        public void OnUsarComprovanteNaoFiscalVinculado(object imagemCupomTEF, ref bool impressaoOk)
        {
            _ECF.GravaCupomVinculado(TipoCupom.Vinculado, LinhasCupom(imagemCupomTEF), "CONVENIO", 0m);
            impressaoOk = true;
        }

        public void OnFecharComprovanteNaoFiscalVinculado()
        {
            Geral.bema.FechaComprovanteNaoFiscalVinculado();
        }

        public void OnAbrirRelatorioGerencial()
        {
        }

        public void OnImprimirRelatorioGerencial(object imagemCupomTEF, ref bool impressaoOk)
        {
            impressaoOk = Geral.bema.GerarRelatoriosGerenciais(LinhasCupom(imagemCupomTEF)) == ECF_RETORNO_OK;
        }

        public void OnFecharRelatorioGerencial(ref bool operacaoECFOk)
        {
            operacaoECFOk = Geral.bema.FechaRelatorioGerencial() == ECF_RETORNO_OK;
        }

        public void OnAntesImprimir1aViaCupomTEF()
        {
        }

        public void OnAposImprimir1aViaCupomTEF()
        {
        }

        /// <summary>
        /// The cheque query FrmFechamento asks for before taking a cheque. Only the EasyTEF TEF
        /// queries cheques: with TEF off, or SiTef, there is nothing to ask and the cheque is taken.
        /// </summary>
        public bool ConsultarCheque(decimal valor, string nroEcf)
        {
            if (Geral.TipoTefGeral != 1 || Geral.GerenciadorTef != GerenciadorTef.EasyTef)
                return true;

            if (EasyTEF == null) CarregarEasyTEF();
            if (EasyTEF == null) return false;

            EasyTEF.ConsultarCheque(Convert.ToDouble(valor), Geral.NroCupom.ToString(), nroEcf);

            return EasyTEF.TransacaoAprovada;
        }

        /// <summary>
        /// The card payment's TEF type (FormaPagto.TipoTef, 1 = through the TEF) becomes the
        /// sale's: FrmFechamento and Objeto.GravaVenda then read Geral.TipoTefGeral to take the
        /// TEF path or the ECF one.
        /// </summary>
        public void AlterarTipoTef(int tipo)
        {
            Geral.TipoTefGeral = Convert.ToByte(tipo);
        }
        #endregion

        /// <summary>The NFC-e query (its normal mode, not the contingency sending).</summary>
        public void consultarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var frm = new FrmNFCeConsulta() { Icon = Icon };
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                Mbox.Show("Erro Consultar NFCe - " + ex.Message, MboxBtn.Ok, MboxImg.Erro);
            }
        }

        /// <summary>Changes the payment form of the open operator's card sales of the day (before the shift closes).</summary>
        private void alterarFormaDePagamentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FrmAlterarMoeda { Icon = Icon }.ShowDialog();
        }

        /// <summary>The day's returns, counted and summed by payment form.</summary>
        private void formasPagamentoDevolucoesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FrmExibirFormaPagtoDev { Icon = Icon }.ShowDialog();
        }

        /// <summary>The top-up provider's administration: balance, slips, pending top-ups and reports.</summary>
        private void administracaoRecargasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FrmAdmRecargas { Icon = Icon }.ShowDialog();
        }

        /// <summary>Reloads the caches the sale reads: products, payment forms, salespeople, PBM closings, tax-benefit codes.</summary>
        public void AtualizarCadastros_Click(object sender, EventArgs e)
        {
            try
            {
                _Produtos.Carregar();
                _FormaPagto.Carregar();
                _Vendedor.Carregar();
                _PBM.Carregar();
                _ProdCodBeneficioFiscal.Carregar();
            }
            catch (Exception ex)
            {
                Mbox.Show("Erro ao atualizar os cadastros - " + ex.Message, MboxBtn.Ok, MboxImg.Erro);
            }
        }

        /// <summary>
        /// Refreshes what the screen shows after the version check of TmVersao: with the shift
        /// open, the operator (name read again) and the terminal; the sale on screen is left as it is.
        /// </summary>
        private void AtualizarGeral()
        {
            if (!Geral.obj.CaixaAberto)
                return;

            SetInfOperador();
            lblTerminal.Text = " TE.: " + _Terminal.NumTerminal + " NºS.:" + Geral.NumSerieECF;
        }
    }
}
