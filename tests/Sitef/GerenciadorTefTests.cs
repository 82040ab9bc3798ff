using SitefLib;
using System.Collections.Generic;
using Xunit;

namespace Tests.Sitef
{
    /// <summary>
    /// SitefLib's loop against the native CliSiTef32I.dll stand-in (stubs/CliSiTef).
    /// </summary>
    [Collection("SiTef")]
    public class GerenciadorTefTests
    {
        readonly TelaRoteiro _tela = new TelaRoteiro();
        readonly GerenciadorTef _tef = new GerenciadorTef();
        readonly ConfiguraSitef _cfg = new ConfiguraSitef { IdLoja = "00000000", IdTerminal = "CX000001", IpSiTef = "127.0.0.1" };

        public GerenciadorTefTests()
        {
            GerenciadorTef.Tela = _tela;
            Assert.Equal("0", _tef.ConfiguraSitef(_cfg, "[ParmsClient=1=00000000000000;2=00000000000000]"));
        }

        static IniciaFuncaoSiTef Funcao(int funcao, string valor = "", string hora = "103000")
        {
            return new IniciaFuncaoSiTef { Funcao = funcao, ValorPagto = valor, CupomFiscal = "1", DataFiscal = "20250115", HoraFiscal = hora, Operador = "OPERADOR" };
        }

        [Fact]
        public void Debito_de_10_termina_com_comprovante_do_valor_e_campos_no_evento()
        {
            var campos = new Dictionary<int, string>();
            _tef.OnTrataComandoTipoCampo += (s, comando, tipo, informacao) => { Assert.Same(_tef, s); campos[tipo] = informacao; };

            var ret = _tef.IniciaSitef(Funcao(2, "10,00"), TipoOperacaoSitef.Pagamento, _cfg, true);

            Assert.Contains("VALOR R$ 10,00", ret.TextoComprovante);
            Assert.Contains("15/01/2025", ret.TextoComprovante);
            Assert.Contains("VIA CLIENTE", ret.TextoComprovante);
            Assert.Contains("VIA ESTABELECIMENTO", ret.TextoComprovante);
            Assert.Equal(campos[133], ret.NsuTef);
            Assert.Equal(campos[134], ret.NsuHostTef);
            Assert.Equal("1", ret.QuantParcelaTef);
            Assert.Equal("10,00", ret.ValorPagto);
            Assert.Equal("20250115103000", campos[105]);
            Assert.Contains("VALOR R$ 10,00", campos[121]);
            Assert.All(campos.Keys, tipo => Assert.Contains(tipo, _tef.ListaTipoCampoRetDefault));
            Assert.Empty(_tela.Perguntas);
            Assert.Empty(_tela.Avisos);
            _tef.FinalizarTransacaoSiTef("1", "20250115", "103000", ConfirmaTransacaoTef.Confirmada);
        }

        [Fact]
        public void Menu_generico_leva_ao_credito_parcelado_com_as_parcelas_digitadas()
        {
            _tela.Respostas = new Queue<string>(new[] { "2", "3", "4" }); // credit, instalments by the administrator, 4 instalments

            var ret = _tef.IniciaSitef(Funcao(0, "1.234,56"), TipoOperacaoSitef.Normal, _cfg);

            Assert.Empty(_tela.Avisos);
            Assert.Equal(3, _tela.Perguntas.Count);
            Assert.Equal("4", ret.QuantParcelaTef);
            Assert.Contains("CREDITO PARCELADO EM 4 VEZES", ret.TextoComprovante);
            Assert.Contains("VALOR R$ 1234,56", ret.TextoComprovante);
            _tef.FinalizarTransacaoSiTef("1", "20250115", "103000", ConfirmaTransacaoTef.Desfazer);
        }

        [Fact]
        public void Operador_interrompe_a_espera_do_cartao_retorno_menos_2_sem_comprovante()
        {
            _tela.Interrompe = true;

            var ret = _tef.IniciaSitef(Funcao(2, "10,00"), TipoOperacaoSitef.Pagamento, _cfg);

            Assert.Equal("", ret.TextoComprovante);
            Assert.Equal("", ret.NsuTef);
            Assert.Contains("retorno -2", Assert.Single(_tela.Avisos));
        }

        [Fact]
        public void Menu_cancelado_pelo_operador_encerra_a_funcao()
        {
            _tela.Respostas.Enqueue(null);

            var ret = _tef.IniciaSitef(Funcao(110), TipoOperacaoSitef.Cancelamento, _cfg);

            Assert.Equal("", ret.TextoComprovante);
            Assert.Contains("retorno -2", Assert.Single(_tela.Avisos));
        }

        [Fact]
        public void Cancelamento_pelo_menu_gerencial_com_senha_do_supervisor_dada()
        {
            var campos = new Dictionary<int, string>();
            _tef.OnTrataComandoTipoCampo += (s, comando, tipo, informacao) => campos[tipo] = informacao;
            _tela.Respostas = new Queue<string>(new[] { "2", "10,00", "15012025", "000123" });
            var inicia = Funcao(110);
            inicia.UsarSenhaSupervisor = true;
            inicia.SenhaSupervisor = "123";

            var ret = _tef.IniciaSitef(inicia, TipoOperacaoSitef.Cancelamento, _cfg, true);

            Assert.DoesNotContain("Senha do supervisor", _tela.Perguntas);
            Assert.Equal(4, _tela.Perguntas.Count);
            Assert.Contains("CANCELAMENTO", ret.TextoComprovante);
            Assert.Contains("DOC. ORIGINAL 000123 DE 15/01/2025", ret.TextoComprovante);
            Assert.Equal("10,00", ret.ValorPagto);
            Assert.True(campos.ContainsKey(1321));
            _tef.FinalizarTransacaoSiTef("1", "20250115", "103000", ConfirmaTransacaoTef.Confirmada);
        }

        [Fact]
        public void Reimpressao_devolve_o_ultimo_comprovante_confirmado()
        {
            var pago = _tef.IniciaSitef(Funcao(2, "25,50", "111111"), TipoOperacaoSitef.Pagamento, _cfg);
            _tef.FinalizarTransacaoSiTef("1", "20250115", "111111", ConfirmaTransacaoTef.Confirmar);
            _tef.IniciaSitef(Funcao(2, "99,00", "222222"), TipoOperacaoSitef.Pagamento, _cfg);
            _tef.FinalizarTransacaoSiTef("1", "20250115", "222222", ConfirmaTransacaoTef.NaoConfirmada);

            var ret = _tef.IniciaSitef(new IniciaFuncaoSiTef { Funcao = 112 }, TipoOperacaoSitef.Reimpressao, _cfg);

            Assert.Contains("VALOR R$ 25,50", pago.TextoComprovante);
            Assert.Equal(pago.TextoComprovante, ret.TextoComprovante);
        }

        [Fact]
        public void Teste_de_comunicacao_termina_sem_comprovante_e_sem_aviso()
        {
            var ret = _tef.IniciaSitef(new IniciaFuncaoSiTef { Funcao = 111 }, TipoOperacaoSitef.Reimpressao, _cfg);

            Assert.Equal("", ret.TextoComprovante);
            Assert.Empty(_tela.Avisos);
            Assert.Contains(_tela.Mensagens, m => m.Contains("OK"));
        }
    }
}
