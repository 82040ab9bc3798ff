using System;
using System.Collections.Generic;
using System.Globalization;
using DalnoMex;
using DalnoMex.Gerenciadores;
using MaximusHelper;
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
                Caixa.ComConfiguracao(configuracao, () => dialogos.Executar(() =>
                    Dialogos.Chamar(null, typeof(FrmInicial).Assembly.GetType("DalnoMex.Program"), "Main")));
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

        [Fact]
        public void Tela_principal_sem_banco_para_no_construtor_ao_ler_a_configuracao_de_estoque()
        {
            var erro = Assert.Throws<InvalidOperationException>(() => new Dialogos().Executar(() => new FrmPrincipal()));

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
            FrmPrincipal tela = null;

            dialogos.Executar(() =>
            {
                tela = Caixa.TelaPrincipal();
                tela.Show();
            });

            // The title carries the version and the build date read back from it.
            Assert.Contains(" Versão.: 1.0.", tela.Text);
            // NFC-e terminals have the NFC-e menu; ECF terminals the ECF and fiscal menus and the X and Z readings.
            Assert.Equal(nfce, Caixa.Campo<System.Windows.Forms.ToolStripMenuItem>(tela, "nFCEToolStripMenuItem").Available);
            Assert.Equal(!nfce, Caixa.Campo<System.Windows.Forms.ToolStripMenuItem>(tela, "MenuECF").Available);
            Assert.Equal(!nfce, Caixa.Campo<System.Windows.Forms.ToolStripMenuItem>(tela, "ECFReducaoZ").Enabled);
            // The load goes no further than the open-coupon check, which needs the database: the screen does not stay open.
            Assert.False(tela.Visible);
            Assert.False(Geral.obj.CaixaAberto);
        }
    }
}
