using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ACBrFramework.ECF;
using DalnoMex;
using DalnoMex.ApiWsPbmCaixa;
using DalnoMex.Estruturas;
using DalnoMex.Gerenciadores;
using DevExpress.XtraEditors;
using NFCe.Classes.NFE;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Classes.Geral;
using Soldaren.Comp.Classes.Produtos;
using Xunit;
using Geral = DalnoMex.Geral;

namespace Tests.Pdv
{
    /// <summary>The jobs of the main screen (map A §2a), through its menus, keys and timers, with no database.</summary>
    [Collection("Pdv")]
    public sealed class FrmPrincipalTests : IDisposable
    {
        private const string SemBanco = "Conexão com o banco de dados não configurada.";

        public FrmPrincipalTests()
        {
            Caixa.Reiniciar();
        }

        public void Dispose()
        {
            Caixa.Reiniciar();
        }

        /// <summary>The job on the main screen, made on the job's thread; the screens it left open are closed after.</summary>
        private static void NaTela(Dialogos dialogos, Action<FrmPrincipal> job)
        {
            dialogos.Executar(() =>
            {
                var tela = Caixa.TelaPrincipal();
                try
                {
                    job(tela);
                }
                finally
                {
                    foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                        f.Dispose();
                    tela.Dispose();
                }
            });
        }

        private static T C<T>(FrmPrincipal tela, string nome)
        {
            return Caixa.Campo<T>(tela, nome);
        }

        /// <summary>The shift opened or closed as the screen shows it (CaixaAberto).</summary>
        private static void Operador(FrmPrincipal tela, bool aberto)
        {
            Dialogos.Chamar(tela, typeof(FrmPrincipal), "CaixaAberto", aberto);
        }

        private static void Produtos()
        {
            _Produtos.Produtos = new List<ProdutoGeral2>
            {
                new ProdutoGeral2 { CodProduto = 1001, DescricaoProduto = "DIPIRONA 500MG", CodBarra = "7891234567895", MedControlado = "N", Preco = 5m, PrecoLiquido = 5m },
                new ProdutoGeral2 { CodProduto = 1002, DescricaoProduto = "CLONAZEPAM 2MG", CodBarra = "7890000000019", MedControlado = "S", Preco = 9m, PrecoLiquido = 9m }
            };
        }

        [Theory]
        [InlineData("VendaAbertura", "Operador Fechado!")]
        [InlineData("VendaConsultar", "Operador fechado.")]
        [InlineData("RecebimentoConv", "Operado Fechado!")]
        [InlineData("recargaCelularToolStripMenuItem", "Operado Fechado!")]
        public void Com_o_operador_fechado_os_trabalhos_de_venda_recusam(string item, string mensagem)
        {
            var dialogos = new Dialogos();

            NaTela(dialogos, tela =>
            {
                Operador(tela, false);
                Caixa.Clicar(tela, item);
            });

            Assert.Equal(new[] { mensagem }, dialogos.Textos);
            Assert.False(Geral.VendaAberta);
        }

        [Theory]
        [InlineData(null, 1, "Não existe uma Configuração de nfce para este terminal")]
        [InlineData("1", 0, "Operador ja esta Aberto")]
        public void Abrir_operador_pede_a_NFCe_configurada_e_o_caixa_fechado(string serie, int aba, string mensagem)
        {
            NFCeConfig.NFCeSerie = serie;
            var dialogos = new Dialogos();

            NaTela(dialogos, tela =>
            {
                C<TabControl>(tela, "TcCaixa").SelectedIndex = aba;
                Caixa.Clicar(tela, "OperadorAbertura");
            });

            Assert.StartsWith(mensagem, Assert.Single(dialogos.Textos));
        }

        [Fact]
        public void Abrir_operador_pede_o_login_que_sem_banco_nao_valida_e_o_caixa_segue_fechado()
        {
            NFCeConfig.NFCeSerie = "1";
            var dialogos = new Dialogos().Responder<FrmLogin>(login =>
            {
                var caixas = Dialogos.Todos(login).OfType<TextBox>().ToList();
                caixas[0].Text = "caixa";
                caixas[1].Text = "123";
                login.AcceptButton.PerformClick();
            });
            var aba = -1;

            NaTela(dialogos, tela =>
            {
                Operador(tela, false);
                Caixa.Clicar(tela, "OperadorAbertura");
                aba = C<TabControl>(tela, "TcCaixa").SelectedIndex;
            });

            Assert.Equal(new[] { typeof(FrmLogin) }, dialogos.Janelas);
            Assert.Equal(SemBanco, Assert.Single(dialogos.Erros).Message);
            Assert.False(Geral.obj.ValidarUsuario);
            Assert.Equal(0, Geral.operador);
            Assert.Equal(1, aba);
        }

        [Theory]
        [InlineData(DialogResult.No, false)]
        [InlineData(DialogResult.Yes, true)]
        public void Sair_no_caixa_24_horas_pergunta_se_fecha_o_operador(DialogResult resposta, bool fecha)
        {
            _Terminal.CaixaVinteQuatroHoras = true;
            var dialogos = new Dialogos(resposta);
            var saida = new FormClosingEventArgs(CloseReason.UserClosing, false);

            NaTela(dialogos, tela =>
            {
                Operador(tela, true);
                Dialogos.Chamar(tela, typeof(Form), "OnFormClosing", saida);
            });

            Assert.Equal(new[] { "O OPERADOR SERÁ FECHADO DESEJA CONTINUAR?" }, dialogos.Textos);
            // Yes: the shift is closed (AbertFechamentoCaixa, a failure only logged) and the screen goes.
            Assert.Equal(!fecha, saida.Cancel);
        }

        [Theory]
        [InlineData(true, 0, "Venda em aberto.")]
        [InlineData(false, -1, "Data computador diferente data de abertura do operador!")]
        public void Abrir_venda_recusa_com_venda_em_aberto_ou_turno_de_outro_dia(bool vendaAberta, int diasTurno, string mensagem)
        {
            Geral.VendaAberta = vendaAberta;
            _Operador.DataAbertura = DateTime.Now.AddDays(diasTurno);
            var dialogos = new Dialogos();

            NaTela(dialogos, tela =>
            {
                Operador(tela, true);
                Geral.VendaAberta = vendaAberta;
                Caixa.Clicar(tela, "VendaAbertura");
            });

            Assert.StartsWith(mensagem, Assert.Single(dialogos.Textos));
            // The sale stays marked open, so F3 or F5 is what goes on from here.
            Assert.True(Geral.VendaAberta);
        }

        [Fact]
        public void Abrir_venda_sem_banco_para_ao_procurar_o_cupom_em_aberto_antes_das_informacoes_da_venda()
        {
            _Operador.DataAbertura = DateTime.Now;
            var dialogos = new Dialogos();
            Exception erro = null;
            var relogios = false;

            NaTela(dialogos, tela =>
            {
                Operador(tela, true);
                Geral.EmProcesso = true;
                erro = Record.Exception(() => Caixa.Clicar(tela, "VendaAbertura"));
                relogios = C<Timer>(tela, "timer1").Enabled && C<Timer>(tela, "TmVersao").Enabled;
            });

            Assert.Equal(SemBanco, erro?.Message);
            Assert.Empty(dialogos.Janelas);
            Assert.False(Geral.EmProcesso);
            Assert.True(relogios);
        }

        [Theory]
        [InlineData(false, "10", false, "1001", "Não é permitido venda direta!")]
        [InlineData(true, "", false, "1001", "Pré-Venda não selecionada.")]
        [InlineData(true, "10", true, "1001", "Não é possível adicionar produtos em pré venda(s) quando a forma de pagamento for convênio.")]
        [InlineData(true, "10;11", false, "9999", "Codigo não cadastrado")]
        [InlineData(true, "10", false, "1002", "Medicamento Controlado, so pode ser registrado por prevenda!")]
        public void Item_pelo_codigo_recusado_sem_venda_direta_pre_venda_convenio_codigo_ou_controlado(bool vendaDireta, string preVendas, bool convenio, string codigo, string mensagem)
        {
            _Terminal.NPVendaDireta = vendaDireta;
            Geral.NumeroVenda = preVendas;
            _PreVenda.PreVendaAtual = new List<Autorizacao>
            {
                new Autorizacao { Numero = 10, Fechamento = convenio ? new[] { new DadosFechamento { Descricao = "CONVENIO", CodFormaPagto = 4 } } : null }
            };
            Produtos();
            var dialogos = new Dialogos();

            NaTela(dialogos, tela =>
            {
                Operador(tela, true);
                var codigoProduto = C<TextEdit>(tela, "TxtCodigoProduto");
                codigoProduto.EditValue = codigo;
                Dialogos.Tecla(codigoProduto, '\r');
            });

            Assert.Equal(new[] { mensagem }, dialogos.Textos);
            Assert.Empty(Geral.obj.ProdutosCupom);
        }

        [Fact]
        public void Item_pelo_codigo_de_barras_sem_banco_para_na_busca_de_promocao_e_o_erro_vai_para_o_log()
        {
            _Terminal.NPVendaDireta = true;
            Geral.NumeroVenda = "10";
            Geral.VendaAberta = true;
            _PreVenda.PreVendaAtual = new List<Autorizacao> { new Autorizacao { Numero = 10 } };
            Produtos();
            var log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyyMMdd") + ".txt");
            var antes = File.Exists(log) ? new FileInfo(log).Length : 0;
            var dialogos = new Dialogos();
            object codigoDepois = null;

            NaTela(dialogos, tela =>
            {
                Operador(tela, true);
                C<TextEdit>(tela, "TxtQuantidade").EditValue = "2";
                var codigoProduto = C<TextEdit>(tela, "TxtCodigoProduto");
                codigoProduto.EditValue = "7891234567895";
                Dialogos.Tecla(codigoProduto, '\r');
                codigoDepois = codigoProduto.EditValue;
            });

            Assert.Empty(dialogos.Textos);
            Assert.Empty(Geral.obj.ProdutosCupom);
            Assert.Equal("", codigoDepois);
            string novo;
            using (var leitor = new StreamReader(log, Encoding.UTF8))
            {
                leitor.BaseStream.Seek(antes, SeekOrigin.Begin);
                novo = leitor.ReadToEnd();
            }
            Assert.Contains("ADD PRODUTO LISTA OBJETO-PRODUTO", novo);
            Assert.Contains("ProdPromocaoMult", novo);
            Assert.Contains(SemBanco, novo);
        }

        [Theory]
        [InlineData("3*7891234567895", "7891234567895", "3", 3)]
        [InlineData("0*7891234567895", "7891234567895", "1", 1)]
        [InlineData("7891234567895", "7891234567895", "1", 1)]
        public void Quantidade_vezes_codigo_vai_para_a_entrada_do_item(string digitado, string codigo, string quantidade, int qtde)
        {
            // No pre-sale selected: the entry stops at that check and leaves the fields as the key left them.
            _Terminal.NPVendaDireta = true;
            var dialogos = new Dialogos();

            NaTela(dialogos, tela =>
            {
                var txtQuantidade = C<TextEdit>(tela, "TxtQuantidade");
                txtQuantidade.EditValue = digitado;
                Dialogos.Tecla(txtQuantidade, '\r');
                Assert.Equal(codigo, C<TextEdit>(tela, "TxtCodigoProduto").EditValue);
                Assert.Equal(quantidade, Convert.ToString(txtQuantidade.EditValue));
                Assert.Equal(qtde, C<int>(tela, "Quantidade"));
            });

            Assert.Equal(new[] { "Pré-Venda não selecionada." }, dialogos.Textos);
        }

        [Theory]
        [InlineData("", '5', false)]
        [InlineData("3", '*', false)]
        [InlineData("", '*', true)]
        [InlineData("3*", '*', true)]
        [InlineData("1234", '*', true)]
        [InlineData("3", 'a', true)]
        public void Quantidade_aceita_digitos_e_um_asterisco_depois_de_ate_tres_digitos(string texto, char tecla, bool recusada)
        {
            var refusou = false;

            NaTela(new Dialogos(), tela =>
            {
                var txtQuantidade = C<TextEdit>(tela, "TxtQuantidade");
                txtQuantidade.EditValue = texto;
                refusou = Dialogos.Tecla(txtQuantidade, tecla);
            });

            Assert.Equal(recusada, refusou);
        }

        [Fact]
        public void Pesquisa_de_produto_leva_o_escolhido_para_a_entrada_com_quantidade_1()
        {
            _Terminal.NPVendaDireta = true;
            Produtos();
            var dialogos = new Dialogos().Responder<FrmPesquisaProdutosVendas>(f =>
            {
                f._produto = _Produtos.Buscar(1001);
                f.Close();
            });
            object codigo = null, quantidade = null;

            NaTela(dialogos, tela =>
            {
                Operador(tela, true);
                Caixa.Clicar(tela, "VendaConsultar");
                codigo = C<TextEdit>(tela, "TxtCodigoProduto").EditValue;
                quantidade = C<TextEdit>(tela, "TxtQuantidade").EditValue;
            });

            Assert.Equal(typeof(FrmPesquisaProdutosVendas), dialogos.Janelas[0]);
            Assert.Equal("1001", codigo);
            Assert.Equal("1", quantidade);
            Assert.Equal("Pré-Venda não selecionada.", dialogos.Textos[1]);
        }

        [Fact]
        public void Cancelar_item_liga_e_desliga_o_modo_de_cancelamento_so_com_cupom_aberto()
        {
            Geral.VendaDireta = true;
            var dialogos = new Dialogos();

            NaTela(dialogos, tela =>
            {
                Geral.VendaAberta = true;
                Caixa.Clicar(tela, "TolCancelarItem");
                Assert.True(C<bool>(tela, "cancelar"));
                Assert.Equal("Cancelar Item", C<LabelControl>(tela, "LblInfoVendas").Text);
                Caixa.Clicar(tela, "TolCancelarItem");
                Assert.False(C<bool>(tela, "cancelar"));
                Geral.VendaAberta = false;
                Caixa.Clicar(tela, "TolCancelarItem");
                Assert.False(C<bool>(tela, "cancelar"));
            });

            Assert.Equal(new[] { "Não existe cupom em aberto!" }, dialogos.Textos);
        }

        [Fact]
        public void Cancelar_cupom_sem_venda_aberta_avisa_e_limpa_os_itens_que_sobraram()
        {
            var dialogos = new Dialogos();
            var linhas = -1;

            NaTela(dialogos, tela =>
            {
                Geral.obj.AddProdutoCupom(new ProdutoGeral2 { CodProduto = 1001 });
                C<ListBoxControl>(tela, "ListBox1").Items.Add("   0000000001001  DIPIRONA");
                Caixa.Clicar(tela, "TolCancelarVenda");
                linhas = C<ListBoxControl>(tela, "ListBox1").Items.Count;
            });

            Assert.Equal(new[] { "Não existe cupom em aberto!" }, dialogos.Textos);
            Assert.Empty(Geral.obj.ProdutosCupom);
            Assert.Equal(0, linhas);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Cancelar_cupom_aberto_limpa_a_venda_e_com_cupom_no_ECF_o_registro_no_log_precisa_do_banco(bool cupomNoEcf)
        {
            var ecf = Caixa.Ecf();
            if (cupomNoEcf)
                ecf.AbreCupom("", "", "", false);
            var dialogos = new Dialogos();
            Exception erro = null;
            string subtotal = null;

            NaTela(dialogos, tela =>
            {
                Geral.VendaAberta = true;
                Geral.obj.AddProdutoCupom(new ProdutoGeral2 { CodProduto = 1001, Quantidade = 1, PrecoLiquido = 5m });
                C<LabelControl>(tela, "LblSubTotal").Text = "R$ 5,00";
                erro = Record.Exception(() => Caixa.Clicar(tela, "TolCancelarVenda"));
                subtotal = C<LabelControl>(tela, "LblSubTotal").Text;
            });

            Assert.Equal(cupomNoEcf ? SemBanco : null, erro?.Message);
            Assert.Empty(dialogos.Textos);
            Assert.Empty(Geral.obj.ProdutosCupom);
            Assert.False(Geral.VendaAberta);
            Assert.Equal("R$ 0,00", subtotal);
        }

        [Fact]
        public void Fechar_venda_sem_itens_recusa()
        {
            var dialogos = new Dialogos();

            NaTela(dialogos, tela => Caixa.Clicar(tela, "VendaFechamento"));

            Assert.Equal(new[] { "Nao há itens nessa venda." }, dialogos.Textos);
        }

        [Fact]
        public void Fechar_venda_abre_o_fechamento_que_sem_banco_nao_carrega_e_a_venda_segue_aberta()
        {
            var dialogos = new Dialogos();

            NaTela(dialogos, tela =>
            {
                Geral.VendaAberta = true;
                Caixa.Definir(tela, "total", 12.5m);
                Caixa.Clicar(tela, "VendaFechamento");
            });

            Assert.Empty(dialogos.Textos);
            Assert.Equal(12.5m, Geral.obj.TotalCompra);
            Assert.False(Geral.obj.VendaFechada);
            Assert.True(Geral.VendaAberta);
        }

        [Fact]
        public void Cartao_pelo_EasyTEF_le_o_Config_xml_e_recusado_avisa_e_nao_paga()
        {
            var config = Path.Combine(Environment.CurrentDirectory, "Config.xml");
            File.WriteAllText(config, "<Config><UsarTEF>Sim</UsarTEF><ContraSenha>4321</ContraSenha><UsarD-TEF>Sim</UsarD-TEF></Config>");
            var dialogos = new Dialogos();
            try
            {
                NaTela(dialogos, tela =>
                {
                    Assert.False(tela.IniciaTransacao("Cartão", 25.5));
                    Assert.Equal("4321", tela.EasyTEF.ContraSenha);
                    Assert.True(tela.EasyTEF.UsarDTEF);
                    Assert.True(tela.EasyTEF.AutoVerificarTEF);

                    Assert.False(tela.TratarPagamentoComCartao(new object[,] { { 10m, "03" }, { 15.5m, "04" } }));
                    Assert.Equal(2, tela.EasyTEF.NumeroDeCartoes);
                });
            }
            finally
            {
                File.Delete(config);
            }

            Assert.Equal(new[] { "Não foi possível terminar o pagamento com cartão." }, dialogos.Textos);
        }

        [Fact]
        public void Recebimento_de_convenio_abre_a_tela_e_sem_impressao_pedida_nada_mais_faz()
        {
            var ecf = Caixa.Ecf();
            var coo = ecf.NumCOO;
            var dialogos = new Dialogos();

            NaTela(dialogos, tela =>
            {
                Operador(tela, true);
                Caixa.Clicar(tela, "RecebimentoConv");
            });

            Assert.Equal(new[] { typeof(FrmPagtoConvenio) }, dialogos.Janelas);
            Assert.Equal(coo, ecf.NumCOO);
            Assert.True(Geral.EmProcesso);
        }

        [Fact]
        public void Movimentacoes_no_caixa_24_horas_pedem_o_operador_aberto()
        {
            _Terminal.CaixaVinteQuatroHoras = true;
            var dialogos = new Dialogos();

            NaTela(dialogos, tela =>
            {
                Operador(tela, false);
                Caixa.Clicar(tela, "TolMovimentacoes");
            });

            Assert.Equal(new[] { "E NECESSARIO QUE OPERADOR ESTEJA ABERTO PARA UTILIZAR A TELA DE MOVIMENTACÕES" }, dialogos.Textos);
        }

        [Fact]
        public void Orcamento_escolhido_sai_na_impressora_com_os_totais_e_os_itens()
        {
            using (var impressora = new ImpressoraRede())
            {
                _Terminal.Nfce = true;
                _Terminal.ImpNFCEESC = 1;
                _Terminal.Dados = new Terminal { Numero = "1", CodEmpresa = 1, MarcaImp = "Bematech", PortaImp = impressora.Porta };
                var orcamento = new Orcamento
                {
                    NumOrcamento = 55, NomeLoja = "FARMACIA TESTE", Telefone = "6233334444", NomeCliente = "MARIA", NomeVendedor = "ANA",
                    DataOrcamento = new DateTime(2025, 1, 15, 10, 30, 0),
                    OrcamentoProdutos = new List<OrcamentoProduto>
                    {
                        new OrcamentoProduto { CodProduto = 1001, Descricao = "DIPIRONA 500MG", Quantidade = 2, ValorProduto = 5m, ValorDesconto = 0.5m },
                        new OrcamentoProduto { CodProduto = 1003, Descricao = "SORO 500ML", Quantidade = 1, ValorProduto = 18m }
                    }
                };
                var dialogos = new Dialogos().Responder<FrmPrintOrcamento>(f =>
                {
                    f._orcamento = orcamento;
                    f._imprimir = true;
                    f.DialogResult = DialogResult.OK;
                });

                NaTela(dialogos, tela => Caixa.Clicar(tela, "mnOrcamentos"));

                Assert.Equal(new[] { typeof(FrmPrintOrcamento) }, dialogos.Janelas);
                var impresso = Assert.Single(impressora.Trabalhos);
                Assert.Contains("ORÇAMENTO N° 55", impresso);
                Assert.Contains("Vendedor: ANA", impresso);
                Assert.Contains("Qtde Produtos:  3", impresso);
                Assert.Contains("V. Total produto: R$ 28,00", impresso);
                Assert.Contains("V. Total desconto: R$ 1,00", impresso);
                Assert.Contains("V. Total c/ desconto: R$ 27,00", impresso);
                Assert.Contains("Cód.: 1001 Desc: DIPIRONA 500MG", impresso);
                Assert.Contains("Qtde: 2 VP: R$ 5,00 VD: R$ 0,50 VT R$ 9,00", impresso);
                Assert.DoesNotContain("<n>", impresso);
            }
        }

        [Fact]
        public void Resposta_da_recarga_entra_na_venda_aberta_como_item_e_o_comprovante_vai_para_a_fila()
        {
            var pasta = Path.Combine(Application.StartupPath, "RECARGA");
            Directory.CreateDirectory(pasta);
            File.WriteAllLines(Path.Combine(pasta, "RESP_CARGA.txt"), new[] { "15,00", "RECARGA VIVO", "PIN 1234" }, Encoding.Default);
            File.WriteAllText(Path.Combine(pasta, "TELAFECHADA.txt"), "");
            var dialogos = new Dialogos();
            string subtotal = null;
            var recargaLigada = true;
            try
            {
                NaTela(dialogos, tela =>
                {
                    Geral.VendaAberta = true;
                    var tmrRecarga = C<Timer>(tela, "tmrRecarga");
                    tmrRecarga.Enabled = true;
                    Dialogos.Tique(tmrRecarga);
                    subtotal = C<LabelControl>(tela, "LblSubTotal").Text;
                    recargaLigada = tmrRecarga.Enabled;
                });

                var item = Assert.Single(Geral.obj.ProdutosCupom);
                Assert.Equal(-1, item.CodProduto);
                Assert.Equal("RECARGA CELULAR", item.DescricaoProduto);
                Assert.Equal(15m, item.PrecoTotal);
                Assert.Equal("R$ 15,00", subtotal);
                var comprovante = Assert.Single(_ECF.Cupons);
                Assert.Equal(TipoCupom.Gerencial, comprovante.Tipo);
                Assert.Equal("RECARGA VIVO\nPIN 1234", comprovante.Texto);
                // Read once; the top-up program's closing marker stops the polling.
                Assert.False(File.Exists(Path.Combine(pasta, "RESP_CARGA.txt")));
                Assert.False(File.Exists(Path.Combine(pasta, "TELAFECHADA.txt")));
                Assert.False(recargaLigada);
                Assert.Empty(dialogos.Textos);
            }
            finally
            {
                Directory.Delete(pasta, true);
            }
        }

        [Theory]
        [InlineData("OperadorFechamento", "")]
        [InlineData("imprimirUltimoComprovanteToolStripMenuItem", "")]
        [InlineData("inutilizarToolStripMenuItem", "Erro inutilizarToolStripMenuItem_Click - ")]
        [InlineData("parametrosToolStripMenuItem", "")]
        [InlineData("AtualizarCadastros", "Erro ao atualizar os cadastros - ")]
        public void Trabalhos_que_precisam_do_banco_param_com_a_mensagem_dele(string item, string prefixo)
        {
            var dialogos = new Dialogos();
            Exception erro = null;

            NaTela(dialogos, tela => erro = Record.Exception(() => Caixa.Clicar(tela, item)));

            // Shut the shift, reprint the SiTef receipt, parameters: the exception, no window; number voiding and cache reload: their message.
            Assert.Equal(prefixo + SemBanco, erro?.Message ?? Assert.Single(dialogos.Textos));
            if (erro != null)
                Assert.Empty(dialogos.Janelas);
        }

        [Fact]
        public void Verificar_TEF_procura_os_gerenciadores_e_sem_nenhum_ativo_avisa()
        {
            Geral.TipoTefGeral = 1;
            _Terminal.UsarTEF = true;
            _Terminal.TipoTef = "1";
            Geral.TefAtivo = true;
            var dialogos = new Dialogos().Responder<FrmMensProg>(f => { });

            NaTela(dialogos, tela => Caixa.Clicar(tela, "verificarTEFToolStripMenuItem"));

            Assert.Contains("Nenhum Tef encontrado!", dialogos.Textos);
            Assert.False(Geral.TefAtivo);
        }

        [Fact]
        public void Menu_fiscal_leitura_X_na_impressora_emite_o_documento_no_ECF()
        {
            var ecf = Caixa.Ecf();
            var coo = int.Parse(ecf.NumCOO);
            var gnf = int.Parse(ecf.NumGNF);
            var dialogos = new Dialogos().Responder<FrmTipoSaidaMF>(f => f.AcceptButton.PerformClick());

            NaTela(dialogos, tela =>
            {
                Caixa.Clicar(tela, "menuFiscal");
                var menuFiscal = Application.OpenForms.OfType<FrmMenuFiscal>().Single();
                ((Button)menuFiscal.Controls.Find("btLeiturax", true)[0]).PerformClick();
            });

            Assert.Equal(new[] { typeof(FrmTipoSaidaMF) }, dialogos.Janelas);
            Assert.Equal(coo + 1, int.Parse(ecf.NumCOO));
            Assert.Equal(gnf + 1, int.Parse(ecf.NumGNF));
        }

        [Theory]
        [InlineData(0, 1, false)]
        [InlineData(1, 0, true)]
        public void Menu_fiscal_memoria_fiscal_vai_para_a_saida_escolhida(int saida, int documentos, bool arquivo)
        {
            var ecf = Caixa.Ecf();
            var gnf = int.Parse(ecf.NumGNF);
            var lmfc = Path.Combine(Application.StartupPath, "LMFC_Completa.txt");
            File.Delete(lmfc);
            var dialogos = new Dialogos().Responder<FrmTipoSaidaMF>(f =>
            {
                Dialogos.Todos(f).OfType<RadioButton>().ElementAt(saida).Checked = true;
                f.AcceptButton.PerformClick();
            });
            try
            {
                NaTela(dialogos, tela =>
                {
                    Caixa.Clicar(tela, "menuFiscal");
                    var menuFiscal = Application.OpenForms.OfType<FrmMenuFiscal>().Single();
                    ((Button)menuFiscal.Controls.Find("btLMFC", true)[0]).PerformClick();
                });

                Assert.Equal(gnf + documentos, int.Parse(ecf.NumGNF));
                Assert.Equal(arquivo, File.Exists(lmfc));
            }
            finally
            {
                File.Delete(lmfc);
            }
        }

        [Fact]
        public void Gerador_Sintegra_grava_o_arquivo_com_os_registros_da_loja()
        {
            NFCe.Classes.Config.Parametros.EmpresaAtual = new EmpresaNf
            {
                Cnpj = "12345678000195", InscEst = "1234567", RazaoSocial = "FARMACIA TESTE LTDA", NomeCidade = "GOIANIA", UF = "GO",
                Telefone = "6233334444", Endereco = "RUA A", NumCasa = "10", Bairro = "CENTRO", CEP = "74000000"
            };
            var dialogos = new Dialogos();

            NaTela(dialogos, tela =>
            {
                Caixa.Clicar(tela, "mnGeradorSintegra");
                var periodo = Application.OpenForms.OfType<DalnoMex.Sintegra.FrmVendasPeriodo>().Single();
                ((Button)periodo.AcceptButton).PerformClick();
            });

            // The sales and invoices of the period need the database; their records are left out and the file still written.
            var aviso = Assert.Single(dialogos.Textos);
            Assert.StartsWith("Arquivo armazenado em: ", aviso);
            var arquivo = aviso.Substring("Arquivo armazenado em: ".Length).Replace('\\', '/');
            try
            {
                var linhas = File.ReadAllLines(arquivo);
                Assert.Equal(new[] { "10", "11", "90" }, linhas.Select(l => l.Substring(0, 2)));
                Assert.StartsWith("1012345678000195", linhas[0]);
                Assert.Contains("FARMACIA TESTE LTDA", linhas[0]);
                Assert.Contains("RUA A", linhas[1]);
                Assert.All(linhas, l => Assert.Equal(126, l.Length));
            }
            finally
            {
                File.Delete(arquivo);
            }
        }

        [Fact]
        public void Mudar_vendedor_troca_o_vendedor_da_venda_pelo_escolhido()
        {
            Caixa.Vendedores(new List<Usuario> { new Usuario { Codigo = 5, Nome = "ANA" }, new Usuario { Codigo = 7, Nome = "BETO" } });
            Geral.Vendedor = 5;
            var dialogos = new Dialogos().Responder<FrmMudaVendedor>(f =>
            {
                ((ComboBox)f.Controls.Find("cmbVendedor", true)[0]).SelectedValue = 7;
                ((Button)f.Controls.Find("cmdConfirma", true)[0]).PerformClick();
            });

            NaTela(dialogos, tela => Caixa.Clicar(tela, "mudarVendedorToolStripMenuItem"));

            Assert.Equal(7, Geral.Vendedor);
        }

        [Fact]
        public void Leitura_X_emite_no_ECF_e_o_registro_do_documento_precisa_do_banco()
        {
            var ecf = Caixa.Ecf();
            var coo = int.Parse(ecf.NumCOO);
            var dialogos = new Dialogos();

            NaTela(dialogos, tela => Caixa.Clicar(tela, "ECFLeituraX"));

            Assert.Equal(coo + 1, int.Parse(ecf.NumCOO));
            Assert.Equal(new[] { SemBanco }, dialogos.Textos);
        }

        [Theory]
        [InlineData(true, 0, null)]
        [InlineData(false, 0, "Operador Aberto, Favor realizar o Fechamento")]
        [InlineData(false, 1, "Deseja Fechar o Dia : ")]
        public void Reducao_Z_so_no_ECF_com_o_operador_fechado_e_confirmada(bool nfce, int aba, string mensagem)
        {
            _Terminal.Nfce = nfce;
            var ecf = Caixa.Ecf();
            var crz = ecf.NumCRZ;
            var dialogos = new Dialogos(DialogResult.No);

            NaTela(dialogos, tela =>
            {
                C<TabControl>(tela, "TcCaixa").SelectedIndex = aba;
                Caixa.Clicar(tela, "ECFReducaoZ");
            });

            if (mensagem == null)
                Assert.Empty(dialogos.Textos);
            else
                Assert.StartsWith(mensagem, Assert.Single(dialogos.Textos));
            Assert.Equal(crz, ecf.NumCRZ);
        }

        [Fact]
        public void Mensagem_pisca_seis_vezes_e_some()
        {
            var cores = new List<System.Drawing.Color>();
            string texto = null;
            var ligado = true;

            NaTela(new Dialogos(), tela =>
            {
                var rotulo = C<LabelControl>(tela, "Label3");
                var pisca = C<Timer>(tela, "TmMensagem");
                rotulo.Text = "VENDA CANCELADA";
                rotulo.BackColor = System.Drawing.Color.Blue;
                pisca.Enabled = true;
                for (var i = 0; i < 6; i++)
                {
                    Dialogos.Tique(pisca);
                    cores.Add(rotulo.BackColor);
                }
                texto = rotulo.Text;
                ligado = pisca.Enabled;
            });

            Assert.Equal(new[] { "Red", "Blue", "Red", "Blue", "Red", "Blue" }, cores.Select(c => c.Name));
            Assert.Equal("", texto);
            Assert.False(ligado);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Relogio_e_verificacao_de_versao_esperam_a_operacao_em_andamento(bool emProcesso)
        {
            Geral.EmProcesso = emProcesso;
            string relogio = null;
            Exception erro = null;

            NaTela(new Dialogos(), tela =>
            {
                Operador(tela, true);
                Geral.EmProcesso = emProcesso;
                Dialogos.Tique(C<Timer>(tela, "tmrRelogio"));
                relogio = C<LabelControl>(tela, "lblRelogio").Text;
                erro = Record.Exception(() => Dialogos.Tique(C<Timer>(tela, "TmVersao")));
            });

            if (emProcesso)
            {
                Assert.Equal("", relogio);
                Assert.Null(erro);
            }
            else
            {
                Assert.StartsWith(DateTime.Now.ToString("dd/MM/yyyy"), relogio);
                // After the version check (its failure swallowed) the screen reads the operator's name again.
                Assert.Equal(SemBanco, erro?.Message);
                Assert.Contains("BuscaNomeUsr", erro.StackTrace);
            }
        }
    }
}
