using BRINOFEN.Tef.SiTef;
using SitefLib;
using System;
using System.Runtime.Serialization;
using Xunit;

namespace Tests.Sitef
{
    /// <summary>
    /// The rules of 004's payment flow that run without SQL Server, against the CliSiTef stand-in.
    /// The controller's constructor reads the store's CNPJ from the database, so it is made here
    /// without it, configured the way the constructor leaves it.
    /// </summary>
    [Collection("SiTef")]
    public class ControladorSiTefTests
    {
        const string SemBanco = "Conexão com o banco de dados não configurada.";

        readonly TelaRoteiro _tela = new TelaRoteiro();
        readonly ConfiguraSitef _cfg = new ConfiguraSitef();
        readonly ControladorSiTef _controlador = (ControladorSiTef)FormatterServices.GetUninitializedObject(typeof(ControladorSiTef));

        public ControladorSiTefTests()
        {
            GerenciadorTef.Tela = _tela;
            Assert.Equal("0", new GerenciadorTef().ConfiguraSitef(_cfg, "[ParmsClient=1=00000000000000;2=11222333000181]"));
            _controlador._configuraSitef = _cfg;
            _controlador._keys = new KeysFormaPagamentoSiTef { CodEmpresa = 1, Id = Guid.NewGuid().ToString() };
            ValidarSitef.DeleteUltimaTransacao();
        }

        static IniciaFuncaoSiTef Venda(string cupom)
        {
            return new IniciaFuncaoSiTef { ValorPagto = "10,00", CupomFiscal = cupom, Operador = "OPERADOR" };
        }

        [Fact]
        public void Campo_devolvido_na_autorizacao_chega_ao_tratador_que_grava_na_tabela()
        {
            var erro = Assert.Throws<InvalidOperationException>(() => _controlador.Autorizar(Venda("1"), 2, 1, false));

            // The first field (100) is written before the outcome is known: with no database the
            // write stops the authorisation, which is neither confirmed nor kept for recovery.
            Assert.Equal(SemBanco, erro.Message);
            Assert.Contains("AutorizacaoSitef_OnTrataComandoTipoCampo", erro.StackTrace);
            Assert.Contains("PersistenciaSiTef.GravarFormaPagSiTef", erro.StackTrace);
            Assert.False(ValidarSitef.ExisteUltimaTransacao());
        }

        [Fact]
        public void Carteira_digital_devolve_o_qr_code_pedido_ao_tratador_que_grava_na_tabela()
        {
            var erro = Assert.Throws<InvalidOperationException>(() => _controlador.Autorizar(Venda("4"), 122, 1, true));

            // The QR code asked for ({DevolveStringQRCode=1}) comes back first, before the wait for the payment.
            Assert.Equal(SemBanco, erro.Message);
            Assert.Contains("AutorizacaoSitef_OnTrataComandoTipoCampo", erro.StackTrace);
            Assert.Empty(_tela.Mensagens);
            Assert.Empty(_tela.Avisos);
        }

        [Fact]
        public void Tratador_grava_o_tipo_da_lista_e_ignora_os_demais()
        {
            var tef = new GerenciadorTef();

            var erro = Assert.Throws<InvalidOperationException>(() => _controlador.AutorizacaoSitef_OnTrataComandoTipoCampo(tef, 0, 134, "x"));
            Assert.Contains("GravarFormaPagSiTef", erro.StackTrace);
            _controlador.AutorizacaoSitef_OnTrataComandoTipoCampo(tef, 0, 146, "10,00");   // not kept: no write
        }

        [Fact]
        public void Pagamento_interrompido_e_desfeito_sem_gravar_nem_guardar_a_transacao()
        {
            _tela.Interrompe = true;

            var ret = _controlador.Autorizar(Venda("2"), 2, 1, false);

            Assert.Equal("", ret.TextoComprovante);
            Assert.Contains("retorno -2", Assert.Single(_tela.Avisos));
            Assert.False(ValidarSitef.ExisteUltimaTransacao());
        }

        /// <summary>
        /// Recovery at start-up: the transaction left in UltimaTransacaoSitef.json is confirmed when
        /// SiTef returned OK and the sale did not confirm it, and undone otherwise.
        /// </summary>
        [Theory]
        [InlineData(true, false, true)]
        [InlineData(true, true, false)]
        [InlineData(false, false, false)]
        public void Transacao_pendente_e_confirmada_ou_desfeita_pelo_registro_de_recuperacao(bool retornoOk, bool confirmada, bool confirma)
        {
            var tef = new GerenciadorTef();
            var anterior = tef.IniciaSitef(new IniciaFuncaoSiTef { Funcao = 112 }, TipoOperacaoSitef.Reimpressao, _cfg).TextoComprovante;
            var inicia = Venda("3");
            inicia.Funcao = 3;
            inicia.DataFiscal = DateTime.Now.ToString("yyyyMMdd");
            inicia.HoraFiscal = DateTime.Now.ToString("HHmmss");
            _tela.Respostas.Enqueue("1");   // single payment
            var pago = tef.IniciaSitef(inicia, TipoOperacaoSitef.Normal, _cfg).TextoComprovante;
            var validar = new ValidarSitef { RetornoOk = retornoOk, Confirmada = confirmada, IniciaFuncaoSiTef = inicia };
            ValidarSitef.SalvaUltimaTransacao(validar);

            _controlador.FinalizaTransacao(ValidarSitef.LerUltimaTransacao());

            var ultimo = tef.IniciaSitef(new IniciaFuncaoSiTef { Funcao = 112 }, TipoOperacaoSitef.Reimpressao, _cfg).TextoComprovante;
            Assert.Equal(confirma ? pago : anterior, ultimo);
            Assert.False(ValidarSitef.ExisteUltimaTransacao());
        }
    }
}
