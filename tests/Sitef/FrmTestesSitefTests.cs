/*
 * Tests drive the test program's form the way a user would. The constructor routes every prompt to
 * a TelaRoteiro that answers from a queue and records questions and warnings. Processar picks an
 * operation and a function in the combos, loads the answers and clicks Processar. The checks read
 * the receipt box and confirm that every queued answer was used.
 */
using SitefLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TestesSitef;
using Xunit;

namespace Tests.Sitef
{
    /// <summary>
    /// The jobs of the SiTef test program (007): its form shown, operation and function picked in its
    /// combos, its buttons clicked; the CliSiTef stand-in answers, TelaRoteiro answers the prompts.
    /// </summary>
    [Collection("SiTef")]
    public sealed class FrmTestesSitefTests : IDisposable
    {
        readonly TelaRoteiro _tela = new TelaRoteiro();
        readonly FrmTestesSitef _form = new FrmTestesSitef();

        public FrmTestesSitefTests()
        {
            // Tela is assigned before Show, so prompts raised while Load configures the library
            // already reach this script.
            GerenciadorTef.Tela = _tela;
            _form.Show();   // Load configures CliSiTef and fills the functions of operation 0
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        T Controle<T>(string nome) where T : Control
        {
            // Find searches nested controls. Taking [0] throws if the name is missing.
            return (T)_form.Controls.Find(nome, true)[0];
        }

        void Processar(int operacao, int funcao, params string[] respostas)
        {
            Controle<ComboBox>("CmbOperacoes").SelectedIndex = operacao;
            Controle<ComboBox>("CmbFuncoes").SelectedIndex = funcao;
            // Answers are dequeued in prompt order. The tests assert the queue is empty to prove
            // each answer was actually asked for.
            _tela.Respostas = new Queue<string>(respostas);
            Controle<Button>("BtnProcessar").PerformClick();
        }

        [Fact]
        public void Autorizacao_de_10_mostra_o_comprovante_e_o_confirma()
        {
            Processar(0, 0, "1");   // generic menu: debit card

            var comprovante = Controle<TextBox>("TxtComprovante").Text;
            Assert.Contains("DEBITO A VISTA", comprovante);
            Assert.Contains("CUPOM 1 ", comprovante);
            Assert.Contains("VALOR R$ 10,00", comprovante);
            Assert.Empty(_tela.Respostas);
            Assert.Empty(_tela.Avisos);
            // Confirmed: the reprint gives this receipt back.
            var reimpressao = new GerenciadorTef().IniciaSitef(new IniciaFuncaoSiTef { Funcao = 112 }, TipoOperacaoSitef.Reimpressao, null);
            Assert.Equal(comprovante, reimpressao.TextoComprovante);
        }

        [Fact]
        public void Cancelamento_pelo_menu_gerencial_mostra_o_comprovante_sem_pedir_a_senha()
        {
            // Answers the management menu with option 2, then the value, the original date and the
            // document number. No supervisor password prompt appears among the recorded questions.
            Processar(1, 0, "2", "10,00", "14122026", "000321");

            var comprovante = Controle<TextBox>("TxtComprovante").Text;
            Assert.Contains("CANCELAMENTO", comprovante);
            Assert.Contains("DOC. ORIGINAL 000321 DE 14/12/2026", comprovante);
            Assert.DoesNotContain("Senha do supervisor", _tela.Perguntas);
            Assert.Empty(_tela.Respostas);
        }

        [Fact]
        public void Reimpressao_pelo_ControladorSiTef_para_sem_banco_com_a_mensagem_do_acesso_a_dados()
        {
            // Operation 2, function 1 fails inside the ControladorSiTef constructor, before any
            // receipt is written.
            var erro = Assert.Throws<InvalidOperationException>(() => Processar(2, 1));

            Assert.Equal("Conexão com o banco de dados não configurada.", erro.Message);
            Assert.Contains("ControladorSiTef..ctor", erro.StackTrace);
            Assert.Equal("", Controle<TextBox>("TxtComprovante").Text);
        }

        [Fact]
        public void Mensagem_no_pinpad_e_aceita()
        {
            Controle<Button>("BtnMsgPinpad").PerformClick();

            // Passes when the pinpad message produces no warning on the script screen.
            Assert.Empty(_tela.Avisos);
        }
    }
}
