/*
 * Opens the till's forms with no database configured and checks how far each one gets. Each test
 * builds a form, then a Dialogos that, on this thread, keeps the text of every modal window and
 * closes it with the next queued answer, a queued action or else the window's Cancel button, and
 * keeps the errors that reach the message loop. A test then compares the last kept text, an
 * exception thrown out of a click, or fields and statics the form changed. Statics changed here
 * (Geral.EmProcesso, Geral.Vendedor, _Terminal.SenhaSangria) are set or restored by the test
 * itself, and the "Formularios" collection keeps these tests from running in parallel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DalnoMex;
using DalnoMex.Gerenciadores;
using DevExpress.XtraGrid;
using Soldaren.Comp.Classes.Caixa;
using Soldaren.Comp.Forms.CAIXA;
using Xunit;

namespace Tests.Admin
{
    /// <summary>
    /// The till's administration and report dialogs (the main screen's menus open them). With no SQL Server
    /// each one stops in its Load with the data layer's message; the rules they apply before reaching the
    /// server are checked on the open form.
    /// </summary>
    [Collection("Formularios")]
    public class FormulariosCaixaTests
    {
        /// <summary>
        /// The data layer's message for a missing connection. Tests match it exactly: as a kept
        /// loop error, as the message of an InvalidOperationException thrown out of a click, or as
        /// the end of a message box text.
        /// </summary>
        const string SemBanco = "Conexão com o banco de dados não configurada.";

        /// <summary>
        /// Maps a theory's name to a new form. FrmMovimentacao is built with false, and any name
        /// not listed falls to the default case.
        /// </summary>
        static Form Criar(string nome)
        {
            switch (nome)
            {
                case "FrmMovimentacao": return new FrmMovimentacao(false);
                case "FrmRelatorios": return new FrmRelatorios();
                case "FrmRelatoriosNovo": return new FrmRelatoriosNovo();
                case "FrmRelBalcao": return new FrmRelBalcao();
                case "FrmListarSiTEF": return new FrmListarSiTEF();
                case "FrmAssociacaoFormaPagamento": return new FrmAssociacaoFormaPagamento();
                case "FrmMudaVendedor": return new FrmMudaVendedor();
                case "FrmAlterarMoeda": return new FrmAlterarMoeda();
                case "FrmFechamentoOperador": return new FrmFechamentoOperador();
                // Covers "FrmFechamentoOperadorNovo" and any unknown name, passing an opening
                // dated today and false.
                default: return new FrmFechamentoOperadorNovo(new AbertFechamentoCaixa { DataAbertura = DateTime.Today }, false);
            }
        }

        /// <summary>
        /// Each form's Load fails at its first query. Assert.Single fails the case if Load keeps no
        /// error or more than one.
        /// </summary>
        [Theory]
        [InlineData("FrmMovimentacao")]            // cash movements: the kinds and the day's list
        [InlineData("FrmRelatorios")]              // operator reports: the operators
        [InlineData("FrmRelatoriosNovo")]          // 24-hour till reports: the closed shifts
        [InlineData("FrmRelBalcao")]               // prints left by the counter
        [InlineData("FrmListarSiTEF")]             // the day's SiTef transactions
        [InlineData("FrmAssociacaoFormaPagamento")] // SiTef brands and payment methods
        [InlineData("FrmMudaVendedor")]            // the salespeople
        [InlineData("FrmAlterarMoeda")]            // today's card sales of the operator
        [InlineData("FrmFechamentoOperador")]      // the shift's closing
        [InlineData("FrmFechamentoOperadorNovo")]  // the 24-hour shift's closing
        public void Abrir_para_sem_banco(string nome)
        {
            // The nested usings end inner first, so the Dialogos is disposed, and its handler and
            // culture are put back, before the form is disposed.
            using (var form = Criar(nome))
            using (var dialogos = new Dialogos())
            {
                // The Load error does not leave Show: it reaches Application.ThreadException,
                // where Dialogos adds it to Erros.
                form.Show();
                Assert.Equal(SemBanco, Assert.Single(dialogos.Erros).Message);
            }
        }

        [Fact]
        public void Movimentacao_sem_tipo_e_valor_nao_grava()
        {
            using (var form = new FrmMovimentacao(false))
            using (var dialogos = new Dialogos())
            {
                form.Show();
                // The click handler runs at once. Its warning box is modal, so Dialogos's timer
                // finds it, keeps its text and closes it with Cancel, because no answers are
                // queued.
                form.Botao("Gravar").PerformClick();
                Assert.Equal("INFORME O TIPO E O VALOR DA MOVIMENTAÇÃO.", dialogos.Ultimo);
            }
        }

        [Fact]
        public void Movimentacao_ao_fechar_solta_os_relogios_da_tela_principal()
        {
            // Starts the static at true, so a false afterwards can only come from the form's
            // closing.
            Geral.EmProcesso = true; // as the main screen's menu leaves it when it opens the form
            using (var form = new FrmMovimentacao(false))
            using (new Dialogos())
            {
                form.Show();
                form.Close();
                Assert.False(Geral.EmProcesso);
            }
        }

        [Fact]
        public void Movimentacao_pede_a_senha_so_para_a_sangria()
        {
            // Kept so the finally block can write the setting back even when an assertion fails.
            var senha = _Terminal.SenhaSangria;
            _Terminal.SenhaSangria = true;
            try
            {
                using (var form = new FrmMovimentacao(false))
                using (var dialogos = new Dialogos())
                {
                    form.Show();
                    var tipo = form.Campo<ComboBox>("cmbTipo");
                    // Replaces the combo's items, so index 0 is SANGRIA and index 1 is SUPRIMENTO.
                    tipo.DataSource = new List<DalnoMex.Movimentacao> { new DalnoMex.Movimentacao { Codigo = 1, Descricao = "SANGRIA" }, new DalnoMex.Movimentacao { Codigo = 2, Descricao = "SUPRIMENTO" } };
                    // A non-zero value, so the only difference between the two clicks is the kind.
                    form.Campo<NumericUpDown>("numValor").Value = 50;
                    tipo.SelectedIndex = 1;
                    // SUPRIMENTO goes straight to saving, which throws out of the click; the empty
                    // Textos on the next line shows that no password window opened first.
                    Assert.Equal(SemBanco, Assert.Throws<InvalidOperationException>(() => form.Botao("Gravar").PerformClick()).Message);
                    Assert.Empty(dialogos.Textos);

                    tipo.SelectedIndex = 0;
                    // With no answer queued, the login window gets its Cancel button. Contains is
                    // used because a kept text joins the window's title, message, labels and text
                    // boxes.
                    form.Botao("Gravar").PerformClick(); // the supervisor's login, left with Esc
                    Assert.Contains("Autorização para a movimentação do caixa.", dialogos.Ultimo);
                }
            }
            finally
            {
                _Terminal.SenhaSangria = senha;
            }
        }

        [Fact]
        public void Muda_vendedor_confirma_o_codigo_escolhido_e_sem_codigo_fica()
        {
            // Written back to Geral.Vendedor after the form is disposed.
            var vendedor = Geral.Vendedor;
            using (var form = new FrmMudaVendedor())
            using (new Dialogos())
            {
                form.Show();
                var codigo = form.Campo<TextBox>("txtCodVend");
                codigo.Text = "";
                // With an empty code, confirming neither hides the form nor changes
                // Geral.Vendedor.
                form.Campo<Button>("cmdConfirma").PerformClick();
                Assert.True(form.Visible);
                Assert.Equal(vendedor, Geral.Vendedor);

                codigo.Text = "12"; // as the salesperson combo fills it
                // A code of "12" ends as Geral.Vendedor == 12, and the form hides.
                form.Campo<Button>("cmdConfirma").PerformClick();
                Assert.Equal(12, Geral.Vendedor);
                Assert.False(form.Visible);
            }
            Geral.Vendedor = vendedor;
        }

        [Fact]
        public void Alterar_moeda_confirma_as_formas_que_somam_o_total_da_venda()
        {
            using (var form = new FrmAlterarMoeda())
            using (var dialogos = new Dialogos())
            {
                form.Show();
                // Two payments: card 10.10 plus cash 5.05, which is marked add, total 15.15.
                form.Campo<DataGridView>("dgFormaPagto").DataSource = FormasDaVenda();
                // The selected total, written with the pt-BR decimal comma that Dialogos sets. It
                // equals 10.10 + 5.05 = 15.15.
                form.Campo<Label>("lblValorTotSelec").Text = "15,15";
                form.Mudancas.Add("2;1;7;1;5,05"); // the cash added to the sale

                form.Campo<Button>("btnConfirma").PerformClick();

                Assert.Equal("Alterado com sucesso", dialogos.Ultimo);
                // A successful confirmation ends with Mudancas set to null.
                Assert.Null(form.Mudancas);
            }
        }

        /// <summary>The sale's payments as its query gives them, with the "add" flag.</summary>
        static DataTable FormasDaVenda()
        {
            var formas = new DataTable();
            // Valor_Cfp is decimal, add is bool, and every other column is a string.
            foreach (var coluna in new[] { "CodFPagto_cfp", "Descricao_fp", "Valor_Cfp", "Nsu_cfp", "NroEcf_cfp", "DataHora_cfp", "add" })
                formas.Columns.Add(coluna, coluna == "Valor_Cfp" ? typeof(decimal) : coluna == "add" ? typeof(bool) : typeof(string));
            // The first row, the card with NSU "123", is the one the Enter test below finds as the
            // current row.
            formas.Rows.Add("2", "CARTAO", 10.10m, "123", "1", "", false);
            formas.Rows.Add("1", "DINHEIRO", 5.05m, "", "1", "", true);
            return formas;
        }

        [Fact]
        public void Alterar_moeda_enter_na_grade_escolhe_a_forma_da_linha_atual()
        {
            using (var form = new FrmAlterarMoeda())
            using (new Dialogos())
            {
                form.Show();
                var grade = form.Campo<DataGridView>("dgFormaPagto");
                grade.DataSource = FormasDaVenda();
                // Enter is sent as the KeyPress char '\r'. The row that is current after binding,
                // the first one, fills the fields: 10.10 shows as "10,10" under pt-BR, and the NSU
                // shows as "123".
                grade.Tecla('\r');
                Assert.Equal("10,10", form.Campo<Control>("txtValor").Text);
                Assert.Equal("123", form.Campo<TextBox>("txtNSU").Text);
            }
        }

        [Fact]
        public void Associacao_nova_bandeira_valida_o_codigo_e_a_descricao()
        {
            using (var form = new FrmAssociacaoFormaPagamento())
            using (var dialogos = new Dialogos())
            {
                form.Show();
                var codigo = form.Campo<TextBox>("txtCodigo");
                // "12" has 2 characters. The validation text lists each failing field on its own
                // line, and Replace drops any "\r" so the lines compare with "\n" alone.
                codigo.Text = "12";
                form.Botao("Incluir").PerformClick();
                Assert.Equal("Código: O Campo deve conter 5 caracteries.\nDescrição: Não pode ser nulo ou em branco.", dialogos.Ultimo.Replace("\r", ""));

                // A 5-character code and a description pass the validation, so the click reaches
                // the data layer and throws.
                codigo.Text = "12345";
                form.Campo<TextBox>("txtDescricao").Text = "cartao da loja";
                Assert.Equal(SemBanco, Assert.Throws<InvalidOperationException>(() => form.Botao("Incluir").PerformClick()).Message);
            }
        }

        [Fact]
        public void Devolucoes_pesquisar_para_sem_banco_e_a_escolhida_volta_pelo_numero()
        {
            using (var form = new FrmConsultarFormaPagtosDev())
            using (var dialogos = new Dialogos())
            {
                // ShowDialog blocks this test, so the checks go in an action. Dialogos runs it
                // through BeginInvoke inside the dialog's own message loop once its timer finds
                // the window.
                dialogos.Acoes.Enqueue(f =>
                {
                    // Searching throws without a database and leaves NumCupom at 0.
                    Assert.Throws<InvalidOperationException>(() => form.Campo<Button>("btnPesquisar").PerformClick());
                    Assert.Equal(0, form.NumCupom);
                    Escolher(form);
                });
                // Returns once the double-click in Escolher has closed the dialog.
                form.ShowDialog(); // as a caller waits for its NumCupom
                // 102 is the NumCupomFormaPagtoDev of row 1, the row Escolher focuses.
                Assert.Equal(102, form.NumCupom);
            }
        }

        static void Escolher(FrmConsultarFormaPagtosDev form)
        {
            // Columns named and typed as the grid's view reads them. Two rows: 101 at index 0 and
            // 102 at index 1.
            var devolucoes = new DataTable();
            devolucoes.Columns.Add("NumCupomFormaPagtoDev", typeof(long));
            devolucoes.Columns.Add("DescricaoFormaPagtoDev");
            devolucoes.Columns.Add("DataFormaPagtoDev", typeof(DateTime));
            devolucoes.Rows.Add(101L, "DINHEIRO", DateTime.Today);
            devolucoes.Rows.Add(102L, "Não identificado", DateTime.Today);
            var grade = form.Campo<GridControl>("dgcFormaPagto");
            grade.DataSource = devolucoes;
            form.Campo<DevExpress.XtraGrid.Views.Grid.GridView>("dgvFormaPagto").FocusedRowHandle = 1;
            // The double-click is raised on the grid's first child control through its protected
            // OnDoubleClick.
            grade.Controls[0].Disparar("OnDoubleClick", EventArgs.Empty);
        }

        [Fact]
        public void Devolucoes_por_forma_pesquisar_para_sem_banco()
        {
            using (var form = new FrmExibirFormaPagtoDev())
            using (new Dialogos())
            {
                form.Show();
                Assert.Throws<InvalidOperationException>(() => form.Campo<Button>("btnPesquisar").PerformClick());
            }
        }

        [Fact]
        public void Recarga_sem_o_provedor_avisa_e_fica_marcada_aberta_ate_fechar()
        {
            // The main screen reads the settings in its constructor, so without a server it cannot be built:
            // the screen stands here unbuilt, as the receiver of FechouTelaCarga.
            var principal = (FrmPrincipal)FormatterServices.GetUninitializedObject(typeof(FrmPrincipal));
            // The object is made without running any constructor; SuppressFinalize keeps its
            // finalizer from running on it.
            GC.SuppressFinalize(principal);
            // Starts true, so the false at the end must come from the recharge form's closing.
            principal.TelaRecargaAberta = true;
            using (var form = new FrmRecargaCelular(principal, 1, 5))
            using (var dialogos = new Dialogos())
            {
                form.Show();
                // The operators query fails, and the message is this prefix followed by the error
                // text.
                Assert.StartsWith("Não foi possível consultar as operadoras de recarga - ", dialogos.Ultimo);
                Assert.True(FrmRecargaCelular.TelaRecargaAberta);

                // With the operator, value, area code and number left empty, Recarregar only
                // warns.
                form.Botao("Recarregar").PerformClick();
                Assert.Equal("Informe a operadora, o valor, o DDD e o número do celular.", dialogos.Ultimo);

                // Closing clears both the static flag and the flag on the main screen it was
                // given.
                form.Close();
                Assert.False(FrmRecargaCelular.TelaRecargaAberta);
                Assert.False(principal.TelaRecargaAberta);
            }
        }

        [Theory]
        [InlineData("", 1, 1, "NUMERACAO PULADA NO SISTEMA", "Informe a série e a faixa de números.")]
        [InlineData("1", 5, 7, "PULADA", "A justificativa deve ter de 15 a 255 caracteres.")]
        [InlineData("1", 5, 7, "NUMERACAO PULADA NO SISTEMA", "Inutilizar os números 5 a 7 da série 1?")]
        public void Inutilizar_confere_serie_faixa_e_justificativa_e_pergunta(string serie, int inicial, int final, string justificativa, string aviso)
        {
            // Answers are used one per modal window in the order the windows open, including any
            // window that Show opens. Windows after the last answer get Cancel.
            using (var form = new FrmNFCeInutilizacao())
            using (var dialogos = new Dialogos("Não"))
            {
                form.Show();
                // Case 1 has an empty series. Case 2's justification "PULADA" has 6 characters,
                // under 15. Case 3's has 27 characters, with the range 5 to 7 and series 1, so it
                // reaches the question.
                form.Campo<TextBox>("txtSerie").Text = serie;
                form.Campo<NumericUpDown>("numInicial").Value = inicial;
                form.Campo<NumericUpDown>("numFinal").Value = final;
                form.Campo<TextBox>("txtJustificativa").Text = justificativa;
                form.Botao("Inutilizar").PerformClick();
                // The last kept text is the warning, or the question, of the given case.
                Assert.Equal(aviso, dialogos.Ultimo);
            }
        }

        [Fact]
        public void Inutilizacao_sem_banco_mostra_o_erro_na_mensagem_do_programa()
        {
            using (var form = new FrmNFCeInutilizacao())
            using (var dialogos = new Dialogos())
            {
                // Load's query of voided numbers fails; the program shows the error in its own
                // message box instead of throwing it.
                form.Show(); // the numbers voided in the period
                Assert.EndsWith("Erro " + SemBanco, dialogos.Ultimo);

                // Queued after Load's box has closed, so it answers the confirmation, and voiding
                // goes on to the database.
                dialogos.Respostas.Enqueue("Sim");
                form.Campo<TextBox>("txtSerie").Text = "1";
                form.Campo<TextBox>("txtJustificativa").Text = "NUMERACAO PULADA NO SISTEMA";
                form.Botao("Inutilizar").PerformClick();
                Assert.EndsWith("Erro " + SemBanco, dialogos.Ultimo);
                // Both failures were shown as messages, so no error reached the loop.
                Assert.Empty(dialogos.Erros);
            }
        }

        [Fact]
        public void Inutilizar_faixa_final_acompanha_a_inicial()
        {
            using (var form = new FrmNFCeInutilizacao())
            using (new Dialogos())
            {
                form.Show();
                // The final number follows the initial one: 40 gives 40.
                form.Campo<NumericUpDown>("numInicial").Value = 40;
                Assert.Equal(40, form.Campo<NumericUpDown>("numFinal").Value);
            }
        }

        [Fact]
        public void Gerenciar_pbm_sem_o_servico_avisa_ao_pesquisar()
        {
            using (var form = new FrmGerPbm())
            using (var dialogos = new Dialogos())
            {
                form.Show();
                // The message does not open during Show, so the test pumps messages until one text
                // is kept, for at most 5000 ms. If none comes, Ultimo is null and StartsWith
                // fails.
                dialogos.Esperar(() => dialogos.Textos.Count > 0);
                Assert.StartsWith("Erro ao pesquisar as pré-vendas - ", dialogos.Ultimo);
            }
        }

        [Fact]
        public void Orcamento_pesquisar_para_sem_banco_e_sem_escolha_nao_imprime()
        {
            using (var form = new FrmPrintOrcamento())
            using (new Dialogos())
            {
                form.Show();
                Assert.Equal(SemBanco, Assert.Throws<InvalidOperationException>(() => form.Botao("Pesquisar").PerformClick()).Message);
                // With no quote chosen, Imprimir leaves _imprimir false and _orcamento null.
                form.Botao("Imprimir").PerformClick();
                Assert.False(form._imprimir);
                Assert.Null(form._orcamento);
            }
        }

        [Fact]
        public void Alterar_forma_da_devolucao_pelo_numero_para_sem_banco()
        {
            using (var form = new FrmAlterarFormaPagtoDev())
            using (new Dialogos())
            {
                form.Show();
                var numero = form.Campo<TextBox>("txtNumCupom");
                numero.Text = "345";
                // Disparar rethrows the handler's own exception rather than
                // TargetInvocationException, so Throws sees the InvalidOperationException.
                var erro = Assert.Throws<InvalidOperationException>(() => numero.Disparar("OnKeyDown", new KeyEventArgs(Keys.Enter)));
                Assert.Equal(SemBanco, erro.Message);
            }
        }

        [Fact]
        public void Parametros_abrem_cada_pagina_ao_escolher_a_aba()
        {
            using (var form = new FrmParametros())
            using (var dialogos = new Dialogos())
            {
                form.Show();
                var abas = form.Campo<TabControl>("tabPaginas");
                // Page 0 holds the NFe settings form once Show has run. Its failed loading shows a
                // box titled "Atenção", and that title comes first in the joined text.
                Assert.IsType<NFCe.Forms.FrmNFeConfig>(Assert.Single(abas.TabPages[0].Controls));
                Assert.Equal("Atenção\nErro Conexão com o banco de dados não configurada.", dialogos.Ultimo);
                // Page 3 stays empty until it is selected, and selecting it builds FrmSefazUFs.
                Assert.Empty(abas.TabPages[3].Controls);
                abas.SelectedIndex = 3;
                Assert.IsType<DalnoMex.Forms.ConfigSefaz.FrmSefazUFs>(Assert.Single(abas.TabPages[3].Controls));
            }
        }

        /// <summary>The menu fiscal's output choice (FrmTipoSaidaMF) answered with a file.</summary>
        static void SaidaEmArquivo(Form saida)
        {
            // Compares the raw caption, '&' included. Single throws if the window has no such
            // radio button, or more than one.
            Privado.Todos(saida).OfType<RadioButton>().Single(r => r.Text == "&Arquivo").Checked = true;
            saida.Botao("Confirma").PerformClick();
        }

        [Fact]
        public void Menu_fiscal_LMFC_pergunta_a_saida_e_em_arquivo_grava_LMFC_Completa()
        {
            // Deleted first, so Exists later can only be true for a file this run wrote.
            var arquivo = System.IO.Path.Combine(Application.StartupPath, "LMFC_Completa.txt");
            System.IO.File.Delete(arquivo);
            Tests.Pdv.Caixa.Ecf();
            try
            {
                using (var form = new FrmMenuFiscal())
                using (var dialogos = new Dialogos())
                {
                    form.Show();
                    // No action is queued, so the output choice closes as Esc would; its kept text
                    // is its title and no file appears.
                    form.Campo<Button>("btLMFC").PerformClick(); // Esc on the output choice: nothing asked of the ECF
                    Assert.Equal("SAÍDA DO RELATÓRIO", dialogos.Ultimo);
                    Assert.False(System.IO.File.Exists(arquivo));

                    // Chooses file output inside the choice window's loop, then confirms.
                    dialogos.Acoes.Enqueue(SaidaEmArquivo);
                    form.Campo<Button>("btLMFC").PerformClick();
                    Assert.True(System.IO.File.Exists(arquivo));
                }
            }
            finally
            {
                // Runs even when an assertion fails, deactivating the ECF and removing the written
                // file.
                UDataEcf.ACBrECF.Desativar();
                System.IO.File.Delete(arquivo);
            }
        }

        [Fact]
        public void Menu_fiscal_grava_a_leitura_x_em_arquivo_e_o_arquivo_mfd_pelo_intervalo_de_coo()
        {
            var leituraX = System.IO.Path.Combine(Application.StartupPath, "LeituraX.txt");
            var mfd = System.IO.Path.Combine(Application.StartupPath, "ArquivoMFD.txt");
            Tests.Pdv.Caixa.Ecf();
            try
            {
                using (var form = new FrmMenuFiscal())
                using (var dialogos = new Dialogos())
                {
                    form.Show();
                    dialogos.Acoes.Enqueue(SaidaEmArquivo);
                    form.Campo<Button>("btLeiturax").PerformClick();
                    Assert.True(System.IO.File.Exists(leituraX));

                    // Selects the COO interval 1 to 5; the written file's text must name that
                    // range.
                    form.Campo<RadioButton>("RdbCoo").Checked = true;
                    form.Campo<TextBox>("txtde").Text = "1";
                    form.Campo<TextBox>("txtate").Text = "5";
                    form.Campo<Button>("btArqMFd").PerformClick();
                    Assert.Contains("COO 1 a 5", System.IO.File.ReadAllText(mfd));
                }
            }
            finally
            {
                // Runs even when an assertion fails, deactivating the ECF and removing both
                // written files.
                UDataEcf.ACBrECF.Desativar();
                System.IO.File.Delete(leituraX);
                System.IO.File.Delete(mfd);
            }
        }
    }
}
