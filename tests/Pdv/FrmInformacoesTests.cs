/*
 * Opens FrmInformacoes modally with scripted operator actions queued in a Dialogos and checks the
 * shared sale state afterwards. The PBM pre-sale service points either at a ServidorSoap listener
 * or at an unused port. The constructor resets the cashier state, turns on direct sale and loads
 * one salesperson and one customer; Dispose restores the service URL and resets again. Informacoes
 * queues the form's own action first, then one action per window it opens in the order they
 * appear. Documento is the action for FrmCPF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DalnoMex;
using DalnoMex.Gerenciadores;
using Soldaren.Comp.Classes.Geral;
using Tests.Produtos;
using Xunit;
using Geral = DalnoMex.Geral;

namespace Tests.Pdv
{
    /// <summary>
    /// The sale's information screen (FrmInformacoes, opened by F2 on the main screen): the direct sale
    /// recorded as a pre-sale in the PBM web service (a listener on this machine), the salesperson, the
    /// customer's CPF/CNPJ asked by FrmCPF.
    /// </summary>
    [Collection("Pdv")]
    public sealed class FrmInformacoesTests : IDisposable
    {
        private const string Ns = "http://tempuri.org/";
        /// <summary>
        /// Captured once per test instance so Dispose can restore the URL that the tests redirect.
        /// </summary>
        private readonly string urlServico = _PreVenda.apiWsPbm.Url;

        public FrmInformacoesTests()
        {
            Caixa.Reiniciar();
            _Terminal.UsaVendaDireta = true;
            // Code 5 is the only valid salesperson, which is why 9 is rejected in the test below.
            Caixa.Vendedores(new List<Usuario> { new Usuario { Codigo = 5, Nome = "ANA" } });
            // Customer 1 (the counter's) is not among those loaded: the sale takes a placeholder with no document.
            _Cliente.Clientes = new List<Cliente> { new Cliente { id = 2, Nome = "JOAO", CPF = "52998224725" } };
        }

        public void Dispose()
        {
            _PreVenda.apiWsPbm.Url = urlServico;
            Caixa.Reiniciar();
        }

        /// <summary>FrmInformacoes shown as VendaAbertura_Click shows it, the operator's actions given, then those on the windows it opens.</summary>
        private static void Informacoes(Dialogos dialogos, Action<FrmInformacoes> operador, params Action<Form>[] janelas)
        {
            // The form itself is the first window shown, so its action goes first; the remaining
            // actions are consumed by the windows it opens, in order.
            dialogos.Acoes.Enqueue(f => operador((FrmInformacoes)f));
            foreach (var janela in janelas)
                dialogos.Acoes.Enqueue(janela);
            // dialogos is disposed after the form, so it covers every window raised while
            // ShowDialog blocks.
            using (dialogos)
            using (var informacoes = new FrmInformacoes())
                informacoes.ShowDialog();
        }

        private static T Controle<T>(Form tela, string nome) where T : Control
        {
            // Searches nested containers too and takes the first match; a missing name throws
            // IndexOutOfRangeException on the empty array.
            return (T)tela.Controls.Find(nome, true)[0];
        }

        private static Action<Form> Documento(string documento)
        {
            return cpf =>
            {
                Assert.IsType<FrmCPF>(cpf);
                // The document box is taken as the last TextBox of the window.
                Privado.Todos(cpf).OfType<TextBox>().Last().Text = documento;
                cpf.AcceptButton.PerformClick();
                // If the document was rejected the window stays open with no result; cancelling
                // closes it so the outer ShowDialog can return.
                if (cpf.DialogResult == DialogResult.None)
                    cpf.DialogResult = DialogResult.Cancel;
            };
        }

        /// <summary>
        /// A valid CPF and a valid CNPJ are stored without punctuation. A CPF with a wrong check
        /// digit and one of repeated digits raise the warning and leave the placeholder's document
        /// 1111111111111.
        /// </summary>
        [Theory]
        [InlineData("529.982.247-25", "52998224725", null)]
        [InlineData("11.222.333/0001-81", "11222333000181", null)]
        [InlineData("529.982.247-24", "1111111111111", "CPF / CNPJ INVÁLIDO!")]
        [InlineData("111.111.111-11", "1111111111111", "CPF / CNPJ INVÁLIDO!")]
        public void Venda_direta_grava_a_pre_venda_no_servico_e_pede_o_documento_do_cliente(string digitado, string documento, string aviso)
        {
            // GravaPreVendasResult 77 is the number the service returns; it becomes both
            // NumeroVenda and the pre-sale's Numero.
            using (var servico = new ServidorSoap("<GravaPreVendasResponse xmlns=\"" + Ns + "\"><GravaPreVendasResult>77</GravaPreVendasResult></GravaPreVendasResponse>"))
            {
                _PreVenda.apiWsPbm.Url = servico.Url;
                var dialogos = new Dialogos();

                Informacoes(dialogos, informacoes =>
                {
                    Controle<TextBox>(informacoes, "txtCodVen").Text = "5";
                    Controle<Button>(informacoes, "BtnConfirmar").PerformClick();
                }, Documento(digitado));
                // Waits for the listener's task so Requisicao is set before it is parsed.
                servico.Aguardar();

                var aut = XDocument.Parse(servico.Requisicao).Descendants(XName.Get("Aut", Ns)).Single();
                Assert.Equal("5", (string)aut.Element(XName.Get("NumVendedorPv", Ns)));
                Assert.Equal("-1", (string)aut.Element(XName.Get("NumDav", Ns)));
                Assert.Equal("77", Geral.NumeroVenda);
                Assert.Equal(77, Assert.Single(_PreVenda.PreVendaAtual).Numero);
                Assert.True(Geral.VendaDireta);
                Assert.True(Geral.VendaAberta);
                Assert.Equal(5, Geral.Vendedor);
                // 1 is the counter customer's id, even though only customer 2 is loaded.
                Assert.Equal(1, Geral.Cliente);
                // FrmCPF opens because the placeholder customer has no valid document (Documento checks the window, its failure kept in Erros).
                Assert.Equal(documento, _Cliente.CliAtual.CPF);
                // The first two texts are skipped; whatever follows them is FrmCPF's warning, if
                // any.
                Assert.Equal(aviso == null ? new string[0] : new[] { aviso }, dialogos.Textos.Skip(2));
                Assert.Empty(dialogos.Erros);
            }
        }

        [Theory]
        [InlineData("", "SELECIONE UM VENDEDOR PARA CRIAR A VENDA")]
        [InlineData("9", "Vendedor Inválido")]
        public void Sem_vendedor_valido_a_venda_nao_abre_e_cancelar_fecha_sem_venda(string vendedor, string mensagem)
        {
            // No service here: a pre-sale written would be an error.
            _PreVenda.apiWsPbm.Url = "http://127.0.0.1:9/WSPBM/Service1.asmx";
            var dialogos = new Dialogos();

            Informacoes(dialogos, informacoes =>
            {
                var codigo = Controle<TextBox>(informacoes, "txtCodVen");
                codigo.Text = vendedor;
                // A code is entered with Enter in the box, and an empty box is tried through
                // Confirmar instead; either way Cancela then closes the form.
                if (vendedor.Length > 0)
                    codigo.Tecla('\r');
                else
                    Controle<Button>(informacoes, "BtnConfirmar").PerformClick();
                Controle<Button>(informacoes, "BtnCancela").PerformClick();
            });

            // The last text shown is the rejection, and none of the sale state was set.
            Assert.Equal(mensagem, dialogos.Textos.Last());
            Assert.Empty(dialogos.Erros);
            Assert.Equal("", Geral.NumeroVenda);
            Assert.False(Geral.VendaAberta);
            Assert.False(Geral.VendaDireta);
            Assert.Null(_PreVenda.PreVendaAtual);
        }

        [Fact]
        public void Sem_venda_direta_abre_a_lista_de_pre_vendas_que_sem_banco_nao_carrega_e_a_venda_nao_abre()
        {
            _Terminal.UsaVendaDireta = false;
            var resultado = DialogResult.None;

            using (new Dialogos())
            using (var informacoes = new FrmInformacoes())
            {
                // Record.Exception keeps the failed loading of the pre-sale list from ending the
                // test, so the state after it can still be checked.
                Record.Exception(() => informacoes.ShowDialog());
                resultado = informacoes.DialogResult;
            }

            Assert.NotEqual(DialogResult.OK, resultado);
            Assert.False(Geral.VendaAberta);
            Assert.Equal("", Geral.NumeroVenda);
            Assert.Null(_PreVenda.PreVendaAtual);
        }
    }
}
