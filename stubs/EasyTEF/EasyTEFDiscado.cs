// Stand-in for the EasyTEF COM client (EasyTEF.EasyTEFDiscado and its event interface
// IEasyTEFDiscadoEvents), which cannot be had here and has no COM to run on. It answers as a
// dial-up TEF terminal with no card or cheque reader: a card payment or a cheque query asks the
// program for a request identification, sends the request, reads back a declined reply (its lines)
// and reports the refusal; no transaction is ever approved. Events reach the program through the
// connection-point pattern it uses (IConnectionPointContainer.FindConnectionPoint, then
// IConnectionPoint.Advise), kept in-process. Only the members the program calls are here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EasyTEF
{
    public enum TipoMoeda { tmReal }

    public enum TipoGerenciador { tgPayGo }

    /// <summary>The fiscal-printer steps TratarCupomFiscal hands to the program's event handlers.</summary>
    public enum MetodoECF
    {
        tmeIniciarFechamentoCupomFiscal,
        tmeSubTotalizarCupom,
        tmeEfetuarFormaPagamento,
        tmeTerminarFechamentoCupomFiscal
    }

    public enum TipoTEF { ttNenhuma, ttCartao, ttCheque }

    /// <summary>The events the component raises on the program (its COM source interface).</summary>
    public interface IEasyTEFDiscadoEvents
    {
        void OnGerarIdentificacao(ref int identificacao);
        void OnGerarIdentificador(ref int identificacao);
        void OnAntesEnviarRequisicao(object req);
        void OnAposLerRespostaRequisicao(object Arquivo);
        void OnInterromperFluxo(ref bool Interromper);
        void OnValorPersonalizadoReq(ref object Campo, ref object Valor);
        void OnAposTransacaoNegada(bool UsarOutraFormaPgto);
        void OnAntesConfirmacao();
        void OnAposConfirmacao();
        void OnAntesNaoConfirmacao();
        void OnAposNaoConfirmacao();
        void OnTerminarCancelamentoMultiplosCartoes();
        void OnImpressoraTemPapel(ref bool operacaoECFOk);
        void OnAposImpressoraNaoResponde(bool TentarNovamente);
        void OnImprimirLeituraX(ref bool operacaoECFOk);
        void OnIniciarFechamentoCupomFiscal(ref bool operacaoECFOk, object parametros, ref string retorno);
        void OnSubTotalizarCupom(ref bool operacaoECFOk, object parametros, ref string retorno);
        void OnEfetuarFormaPagamento(ref bool operacaoECFOk, object parametros, ref string retorno);
        void OnEfetuarFormaPagamentoDescricaoForma(ref bool operacaoECFOk, object parametros, ref string retorno);
        void OnTerminarFechamentoCupom(ref bool operacaoECFOk, object parametros, ref string retorno);
        void OnEncerrarCupomFiscal();
        void OnAbrirComprovanteNaoFiscalVinculado(ref bool operacaoECFOK, string NomeFormaPgto, double ValorPgto);
        void OnUsarComprovanteNaoFiscalVinculado(object imagemCupomTEF, ref bool impressaoOk);
        void OnFecharComprovanteNaoFiscalVinculado();
        void OnAbrirRelatorioGerencial();
        void OnImprimirRelatorioGerencial(object imagemCupomTEF, ref bool impressaoOk);
        void OnFecharRelatorioGerencial(ref bool operacaoECFOk);
        void OnAntesImprimir1aViaCupomTEF();
        void OnAposImprimir1aViaCupomTEF();
    }

    /// <summary>Size of the operator message window or of its button.</summary>
    public class Dimensoes
    {
        public int Altura { get; set; }
        public int Largura { get; set; }
    }

    public class FormMensagem : Dimensoes
    {
        public Dimensoes BotaoOK { get; } = new Dimensoes();
    }

    public class EasyTEFDiscado : IConnectionPointContainer
    {
        private readonly PontoConexao eventos;

        public EasyTEFDiscado()
        {
            eventos = new PontoConexao(this);
        }

        public string ContraSenha { get; set; }
        public bool UsarDTEF { get; set; }
        public bool AutoVerificarTEF { get; set; }
        public TipoGerenciador Gerenciador { get; set; }
        public FormMensagem FormMsgOperador { get; } = new FormMensagem();
        public int NumeroDeCartoes { get; set; }
        public bool ImprimirComprovante { get; set; } = true;
        public bool TransacaoAprovada { get; private set; }
        public TipoTEF OperacaoTEFAtual { get; private set; }

        /// <summary>
        /// A card payment. The request (dial-up TEF fields: header, identification, document,
        /// amount in cents) gets a declined reply, since there is no card to read.
        /// </summary>
        public void PagarNoCartao(double Valor, TipoMoeda Moeda, string Documento, bool PrimeiroCartao, bool UltimoCartao, string FormaPgto)
        {
            Requisitar("CRT", TipoTEF.ttCartao, Valor, Documento, "CARTAO NAO LIDO");
        }

        /// <summary>A cheque query for the amount (request CHQ); declined, since there is no cheque to read.</summary>
        public void ConsultarCheque(double Valor, string Documento, string FormaPgto)
        {
            Requisitar("CHQ", TipoTEF.ttCheque, Valor, Documento, "CHEQUE NAO LIDO");
        }

        private void Requisitar(string operacao, TipoTEF tipo, double Valor, string Documento, string motivo)
        {
            OperacaoTEFAtual = tipo;
            TransacaoAprovada = false;
            int id = 0;
            eventos.Enviar(s => s.OnGerarIdentificacao(ref id));
            string cab = "000-000 = " + operacao + "\r\n001-000 = " + id + "\r\n";
            string req = cab + "002-000 = " + Documento + "\r\n003-000 = "
                + Math.Round(Valor * 100).ToString(CultureInfo.InvariantCulture) + "\r\n999-999 = 0\r\n";
            eventos.Enviar(s => s.OnAntesEnviarRequisicao(req));
            // The reply reaches the program as its lines, "field = value" each.
            object[] resp = { "000-000 = " + operacao, "001-000 = " + id, "009-000 = FF", "030-000 = TRANSACAO NAO APROVADA: " + motivo, "999-999 = 0" };
            eventos.Enviar(s => s.OnAposLerRespostaRequisicao(resp));
            eventos.Enviar(s => s.OnAposTransacaoNegada(true));
        }

        /// <summary>
        /// Has the program's handler for the step run it on the ECF; retorno is what the handler
        /// reports (false when no handler is connected).
        /// </summary>
        public void TratarCupomFiscal(MetodoECF Metodo, object Parametros, ref bool Retorno)
        {
            bool ok = false;
            string texto = "";
            eventos.Enviar(s =>
            {
                switch (Metodo)
                {
                    case MetodoECF.tmeIniciarFechamentoCupomFiscal: s.OnIniciarFechamentoCupomFiscal(ref ok, Parametros, ref texto); break;
                    case MetodoECF.tmeSubTotalizarCupom: s.OnSubTotalizarCupom(ref ok, Parametros, ref texto); break;
                    case MetodoECF.tmeEfetuarFormaPagamento: s.OnEfetuarFormaPagamento(ref ok, Parametros, ref texto); break;
                    case MetodoECF.tmeTerminarFechamentoCupomFiscal: s.OnTerminarFechamentoCupom(ref ok, Parametros, ref texto); break;
                }
            });
            Retorno = ok;
        }

        /// <summary>Registers the approved card payments on the ECF; no payment is ever approved, so there is none.</summary>
        public bool EfetuarFormasPagamentoCartao()
        {
            return true;
        }

        /// <summary>Prints the approved transactions' slips on the ECF; there are none.</summary>
        public void ImprimirCuponsECF()
        {
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(IEasyTEFDiscadoEvents).GUID)
                throw new COMException("Interface de eventos desconhecida", unchecked((int)0x80040200)); // CONNECT_E_NOCONNECTION
            ppCP = eventos;
        }

        /// <summary>The connection point of IEasyTEFDiscadoEvents: the advised sinks, by cookie.</summary>
        private class PontoConexao : IConnectionPoint
        {
            private readonly EasyTEFDiscado dono;
            private readonly Dictionary<int, IEasyTEFDiscadoEvents> sinks = new Dictionary<int, IEasyTEFDiscadoEvents>();
            private int proximo = 1;

            public PontoConexao(EasyTEFDiscado dono)
            {
                this.dono = dono;
            }

            public void Enviar(Action<IEasyTEFDiscadoEvents> evento)
            {
                foreach (var s in new List<IEasyTEFDiscadoEvents>(sinks.Values))
                    evento(s);
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                if (!(pUnkSink is IEasyTEFDiscadoEvents sink))
                    throw new COMException("O objeto não implementa IEasyTEFDiscadoEvents", unchecked((int)0x80040202)); // CONNECT_E_CANNOTCONNECT
                pdwCookie = proximo++;
                sinks.Add(pdwCookie, sink);
            }

            public void Unadvise(int dwCookie)
            {
                if (!sinks.Remove(dwCookie))
                    throw new COMException("Cookie desconhecido", unchecked((int)0x80040200)); // CONNECT_E_NOCONNECTION
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                pIID = typeof(IEasyTEFDiscadoEvents).GUID;
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                ppCPC = dono;
            }

            public void EnumConnections(out IEnumConnections ppEnum)
            {
                throw new NotImplementedException();
            }
        }
    }
}
