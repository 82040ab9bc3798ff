using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ACBrFramework.ECF;
using DalnoMex;
using DalnoMex.Gerenciadores;
using MaximusHelper;
using Soldaren.Comp.Classes.Produtos;
using Xunit;

namespace Tests.Pdv
{
    /// <summary>The start (Program → FrmInicial → FrmPrincipal) on a terminal with no PBM web service and no database.</summary>
    [Collection("Pdv")]
    public sealed class InicioTests : IDisposable
    {
        private const string SemBanco = "Conexão com o banco de dados não configurada.";

        public InicioTests()
        {
            Caixa.Reiniciar();
        }

        public void Dispose()
        {
            Caixa.Reiniciar();
        }

        [Fact]
        public void Inicio_le_o_terminal_da_configuracao_e_sem_o_servico_PBM_para_com_a_mensagem_sem_abrir_a_tela_principal()
        {
            var dialogos = new Dialogos();
            var configuracao = new Dictionary<string, string> { { "NumTerminal", "7" }, { "NumLoja", "3" }, { "VersaoAtual", "12" } };

            var cultura = CultureInfo.DefaultThreadCurrentCulture;
            var culturaUI = CultureInfo.DefaultThreadCurrentUICulture;
            try
            {
                using (dialogos)
                    Caixa.ComConfiguracao(configuracao, () => Privado.Chamar(null, typeof(FrmInicial).Assembly.GetType("DalnoMex.Program"), "Main"));
            }
            finally
            {
                // Main makes pt-BR the culture of every new thread of the process; the other tests keep theirs.
                CultureInfo.DefaultThreadCurrentCulture = cultura;
                CultureInfo.DefaultThreadCurrentUICulture = culturaUI;
            }

            Assert.Equal(7, _Terminal.NumTerminal);
            Assert.Equal(3, _Terminal.NumLoja);
            Assert.Equal(12, _Terminal.VersaoAtual);
            Assert.Equal(3, GerenciadorStatico.NumeroLoja);
            // The connection string comes from the PBM web service, which does not answer on this machine.
            Assert.StartsWith("Não foi possível iniciar o sistema: ", Assert.Single(dialogos.Textos));
            Assert.False(Geral.UsrValido);
            Assert.Null(Geral.FrmP);
        }

        /// <summary>
        /// The start with the database connection already made (Conectar returns at once when its string is
        /// set), so that it goes on to load the terminal: with no database it stops at its first query that
        /// fails (the terminal's own reading swallows its errors).
        /// </summary>
        private static FrmInicial Iniciar(Dialogos dialogos)
        {
            FrmInicial inicial = null;
            _Persistencia.stringdeconexao1 = "sem servidor";
            try
            {
                using (dialogos)
                    Application.Run(inicial = new FrmInicial());
            }
            finally
            {
                _Persistencia.stringdeconexao1 = null;
            }
            return inicial;
        }

        [Fact]
        public void Inicio_carrega_a_configuracao_NFCe_com_o_terminal()
        {
            _Terminal.Nfce = true;
            var dialogos = new Dialogos();

            var inicial = Iniciar(dialogos);

            // The NFC-e settings are the terminal's query that stops it, before the products are loaded.
            Assert.Equal("Carregando o terminal...", inicial.Campo<Label>("lblMensagem").Text);
            Assert.Equal("Não foi possível iniciar o sistema: " + SemBanco, Assert.Single(dialogos.Textos));
        }

        [Theory]
        [InlineData("Epson", ModeloECF.Epson, "COM3")]
        // With no printer saved the probe tries each model on COM1 to COM5; with no database to save the one it finds, it goes on to the last.
        [InlineData("", ModeloECF.ESCEcf, "COM5")]
        public void Inicio_de_terminal_ECF_ativa_a_impressora_salva_ou_a_procura(string marca, ModeloECF modelo, string porta)
        {
            _Terminal.Dados = new Terminal { MarcaImp = marca, PortaImp = "COM3" };

            Iniciar(new Dialogos());

            Assert.True(UDataEcf.ACBrECF.Ativo);
            Assert.Equal(modelo, UDataEcf.ACBrECF.Modelo);
            Assert.Equal(porta, UDataEcf.ACBrECF.Device.Porta);
        }

        [Fact]
        public void Fechamento_sem_pre_venda_registrada_fecha_depois_do_inicio()
        {
            Iniciar(new Dialogos());

            // Closing it ends the TEF progress window, which the start makes.
            using (new Dialogos())
            using (var fechamento = new FrmFechamento(10m))
                Privado.Chamar(fechamento, typeof(Form), "OnFormClosing", new FormClosingEventArgs(CloseReason.UserClosing, false));

            Assert.True(Geral.frmTef.blnFim);
        }

        [Fact]
        public void Abas_do_caixa_mostram_todos_os_controles_na_tela_de_1024x768()
        {
            using (new Dialogos())
            {
                var tela = Caixa.TelaPrincipal();
                tela.Size = new Size(1024, 768);
                var abas = tela.Campo<TabControl>("TcCaixa");
                // Its window lays the pages out, as showing the screen does, without the load (which needs the database).
                Assert.NotEqual(IntPtr.Zero, abas.Handle);
                foreach (TabPage pagina in abas.TabPages)
                {
                    Assert.Equal(abas.DisplayRectangle, pagina.Bounds);
                    foreach (Control c in pagina.Controls)
                        Assert.True(pagina.ClientRectangle.Contains(c.Bounds), c.Name + " " + c.Bounds + " fora de " + pagina.ClientRectangle);
                }
                tela.Dispose();
            }
        }

        [Fact]
        public void Consulta_de_preco_abre_a_pesquisa_de_produtos_e_nada_entra_na_venda()
        {
            _Produtos.Produtos = new List<ProdutoGeral2> { new ProdutoGeral2 { CodProduto = 1001, DescricaoProduto = "DIPIRONA 500MG", Preco = 9.5m } };
            object[] linha = null;
            using (var dialogos = new Dialogos())
            {
                var tela = Caixa.TelaPrincipal();
                dialogos.Acoes.Enqueue(f =>
                {
                    var pesquisa = (FrmPesquisaProdutosVendas)f;
                    pesquisa.Campo<TextBox>("txtPesquisa").Text = "dipirona";
                    Privado.Chamar(pesquisa, typeof(FrmPesquisaProdutosVendas), "Pesquisar");
                    var grade = pesquisa.Campo<DataGridView>("dgv");
                    linha = grade.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray();
                    Privado.Chamar(pesquisa, typeof(FrmPesquisaProdutosVendas), "Escolher"); // Enter on the row closes the search
                });
                Caixa.Clicar(tela, "VendaConsultaPreco");
                Assert.Empty(dialogos.Erros);
                Assert.True(string.IsNullOrEmpty(tela.Campo<Control>("TxtCodigoProduto").Text));
                tela.Dispose();
            }

            Assert.Equal(new object[] { 1001L, "DIPIRONA 500MG", 9.5m }, linha);
            Assert.Empty(Geral.obj.ProdutosCupom);
        }

        [Fact]
        public void Tela_principal_sem_banco_para_no_construtor_ao_ler_a_configuracao_de_estoque()
        {
            var erro = Assert.Throws<InvalidOperationException>(() => { using (new Dialogos()) new FrmPrincipal(); });

            Assert.Equal(SemBanco, erro.Message);
            Assert.Contains("get_W_BLOQVENDANEGATIVO", erro.StackTrace);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Carga_da_tela_mostra_os_menus_do_terminal_e_sem_banco_para_ao_buscar_o_cupom_em_aberto(bool nfce)
        {
            _Terminal.Nfce = nfce;
            var dialogos = new Dialogos();
            FrmPrincipal tela;

            using (dialogos)
            {
                tela = Caixa.TelaPrincipal();
                tela.Show();
                tela.Dispose();
            }

            // The title carries the version and the build date read back from it.
            Assert.Contains(" Versão.: 1.0.", tela.Text);
            // NFC-e terminals have the NFC-e menu; ECF terminals the ECF and fiscal menus and the X and Z readings.
            Assert.Equal(nfce, tela.Campo<System.Windows.Forms.ToolStripMenuItem>("nFCEToolStripMenuItem").Available);
            Assert.Equal(!nfce, tela.Campo<System.Windows.Forms.ToolStripMenuItem>("MenuECF").Available);
            Assert.Equal(!nfce, tela.Campo<System.Windows.Forms.ToolStripMenuItem>("ECFReducaoZ").Enabled);
            // The load goes no further than the open-coupon check, which needs the database.
            Assert.Equal(SemBanco, Assert.Single(dialogos.Erros).Message);
            Assert.False(Geral.obj.CaixaAberto);
        }
    }
}
