/*
 * Drives FrmEntregas without a database, either opened for operator 5 with a Chamador as caller or
 * in back-office mode with the parameterless constructor. Each test gets a shown form and a
 * Dialogos that records messages, answers questions from its Respostas queue and keeps the errors
 * the form handles. Status and Carregar reproduce what the combo and the list query do, expecting
 * the SemBanco failure they cause, and Marcar ticks the selection column. Erro asserts the
 * database failure of an action. The tests then check which buttons, panels and messages follow
 * from the status, the marks and the typed fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using SelroVia._FormsCaixa;
using Xunit;

namespace Tests.SelroVia
{
    /// <summary>
    /// The deliveries screen as the pre-sale screen opens it (operator 5, printing through the caller's
    /// ImprimirRel), or in back-office mode. With no SQL Server the opening stops at the permission check and
    /// every reading or writing stops with the data layer's message; the grid is filled here as the list
    /// query would fill it, to drive the rules that need no server.
    /// </summary>
    [Collection("Formularios")]
    public sealed class FrmEntregasTests : IDisposable
    {
        const string SemBanco = "Conexão com o banco de dados não configurada.";

        /// <summary>Stands where FrmPreVenda is: FrmEntregas prints by calling its ImprimirRel(string).</summary>
        public class Chamador
        {
            /// <summary>
            /// Every text the form sends to ImprimirRel, in order; an empty list means nothing was
            /// printed through the caller.
            /// </summary>
            public readonly List<string> Relatorios = new List<string>();
            public void ImprimirRel(string texto) => Relatorios.Add(texto);
        }

        readonly Chamador chamador = new Chamador();
        readonly FrmEntregas form;
        readonly Dialogos dialogos;

        public FrmEntregasTests()
        {
            // The Dialogos is created after the form but before Show, so the permission check's
            // failure on opening lands in its Erros.
            form = new FrmEntregas(5, chamador);
            dialogos = new Dialogos();
            form.Show();
        }

        public void Dispose()
        {
            // Form first, then the dialogs, so messages raised while closing are still
            // intercepted.
            form.Dispose();
            dialogos.Dispose();
        }

        T C<T>(string nome) => form.Campo<T>(nome);
        DataGridView Grade => C<DataGridView>("dgEntregas");

        /// <summary>Chooses a status in the combo: the list runs again and stops with no database.</summary>
        void Status(int status)
        {
            // Changing the index re-runs the list; erro?.Message is null when nothing was thrown,
            // which fails the assertion.
            var erro = Record.Exception(() => C<ComboBox>("cmbStatus").SelectedIndex = status);
            Assert.Equal(SemBanco, erro?.Message);
        }

        /// <summary>The rows the list query gives (number, coupon, total); the first becomes current and its detail stops with no database.</summary>
        void Carregar(params decimal[] totais)
        {
            var t = new DataTable();
            // Columns the list query returns, all as strings except Total, which is decimal so the
            // form can sum it.
            foreach (var c in new[] { "Numero_ent", "CodOperador_ent", "NumCupom_Ent", "Data_ent", "Nome", "Entregador_ent", "Status_ent", "CodPessoa", "NroEcf_ent", "Endereco_Ent", "Telefone_ent", "Bairro" })
                t.Columns.Add(c);
            t.Columns.Add("Total", typeof(decimal));
            for (int i = 0; i < totais.Length; i++)
                t.Rows.Add(i + 1, 5, 100 + i, DateTime.Today, "CLIENTE " + (i + 1), "JOAO", 1, 0, "1", "RUA " + i, "9999", "CENTRO", totais[i]);
            // Binding makes the first row current, which loads its detail and fails with SemBanco.
            var erro = Record.Exception(() => Grade.DataSource = t);
            Assert.Equal(SemBanco, erro?.Message);
        }

        /// <summary>
        /// Setting ChkSel is what drives the selected total and the actions that work on marked
        /// rows.
        /// </summary>
        void Marcar(int linha, bool marcada = true) => Grade.Rows[linha].Cells["ChkSel"].Value = marcada;

        void Erro(Action acao) => Assert.Equal(SemBanco, Assert.Throws<InvalidOperationException>(acao).Message);

        [Fact]
        public void Abrir_para_na_permissao_sem_banco()
        {
            // Only the opening's permission check failed, and the grid was never filled.
            Assert.Equal(SemBanco, Assert.Single(dialogos.Erros).Message);
            Assert.Null(Grade.DataSource);
        }

        [Fact]
        public void Listar_por_status_para_sem_banco_e_deixa_a_grade_vazia()
        {
            Carregar(10m);
            Status(1);
            Assert.Null(Grade.DataSource);
        }

        [Fact]
        public void Detalhe_da_entrega_corrente_para_sem_banco()
        {
            Carregar(10m);
            Assert.Equal(0, Grade.CurrentRow.Index);
            // The detail grid stays unbound because the detail read failed.
            Assert.Null(C<DataGridView>("dgItens").DataSource);
        }

        [Fact]
        public void Total_dos_selecionados_soma_as_entregas_marcadas()
        {
            Carregar(12.5m, 7.25m, 100m);
            Marcar(0);
            Marcar(1);
            // 12.50 + 7.25 = 19.75, shown with a comma as decimal separator; unticking the first
            // row leaves 7.25.
            Assert.Equal("19,75", C<Label>("lblTotSel").Text);
            Marcar(0, false);
            Assert.Equal("7,25", C<Label>("lblTotSel").Text);
        }

        [Theory]
        [InlineData(1, "BtnDespachar,BtnNegar,BtnAgrupar,BtnTransferir")]
        [InlineData(2, "BtnReceber,BtnNegar,BtnAgrupar,BtnTransferir,btnTransfEntregador")]
        [InlineData(3, "BtnAgrupar,btnTransfEntregador")]
        public void Acoes_F6_habilitam_o_que_o_status_permite(int status, string habilitadas)
        {
            Status(status);
            C<BarItem>("BtnAcao").PerformClick();
            var itens = new[] { "BtnDespachar", "BtnReceber", "BtnNegar", "BtnAgrupar", "BtnTransferir", "btnTransfEntregador" };
            Assert.Equal(habilitadas, string.Join(",", itens.Where(n => C<BarItem>(n).Enabled)));
        }

        [Theory]
        [InlineData("BtnAcao", 0, "Selecione apenas um status.")]
        [InlineData("BtnDespachar", 2, "Selecione apenas um status.")]
        [InlineData("BtnReceber", 1, "Selecione apenas um status")]
        [InlineData("BtnTransferir", 3, "Transferência de entregas é disponível somente para entregas que estejam com status: 'aguardando envio' ou 'em trânsito'")]
        public void Acao_fora_do_seu_status_so_avisa(string item, int status, string aviso)
        {
            if (status > 0) Status(status);
            C<BarItem>(item).PerformClick();
            Assert.Equal(aviso, dialogos.Ultimo);
            Assert.False(C<Control>("gbExtra").Visible || C<Control>("pnTransf").Visible);
        }

        [Fact]
        public void Despachar_pede_o_entregador_e_para_sem_banco_ao_gravar()
        {
            Status(1);
            Carregar(10m);
            C<BarItem>("BtnDespachar").PerformClick();
            Assert.True(C<Control>("gbExtra").Visible);

            // Without a deliveryman the confirmation only warns; with one and a marked row it
            // reaches the write.
            C<Button>("btnConfirma").PerformClick();
            Assert.Equal("Selecione um entregador!", dialogos.Ultimo);

            C<TextBox>("txtEntregador").Text = "JOAO";
            Marcar(0);
            Erro(() => C<Button>("btnConfirma").PerformClick());

            C<Button>("btnCancela").PerformClick();
            Assert.False(C<Control>("gbExtra").Visible);
        }

        [Fact]
        public void Receber_as_marcadas_para_sem_banco()
        {
            Status(2);
            Carregar(10m);
            Marcar(0);
            Erro(() => C<BarItem>("BtnReceber").PerformClick());
        }

        [Fact]
        public void Negar_pergunta_e_com_sim_para_sem_banco()
        {
            Carregar(10m);
            Marcar(0);
            // The queued No answers the question, so nothing runs; the later Yes lets the action
            // reach the write.
            dialogos.Respostas.Enqueue("Não");
            C<BarItem>("BtnNegar").PerformClick();
            Assert.Equal("DESEJA NEGAR AS ENTREGAS SELECIONADAS?", dialogos.Ultimo);

            dialogos.Respostas.Enqueue("Sim");
            Erro(() => C<BarItem>("BtnNegar").PerformClick());
        }

        [Fact]
        public void Agrupar_para_na_permissao_sem_banco()
        {
            Erro(() => C<BarItem>("BtnAgrupar").PerformClick());
        }

        [Fact]
        public void Trocar_entregador_pergunta_e_com_sim_para_na_permissao()
        {
            dialogos.Respostas.Enqueue("Não");
            C<BarItem>("btnTransfEntregador").PerformClick();
            Assert.Equal("DESEJA TRANSFERIR AS ENTREGAS SELECIONADAS?", dialogos.Ultimo);

            dialogos.Respostas.Enqueue("Sim");
            Erro(() => C<BarItem>("btnTransfEntregador").PerformClick());
        }

        [Fact]
        public void Transferir_leva_as_marcadas_ao_operador_de_destino()
        {
            Status(1);
            Carregar(10m, 20m, 30m);
            C<BarItem>("BtnTransferir").PerformClick();
            // Without a marked row the transfer only warns.
            Assert.Equal("Selecione uma entrega.", dialogos.Ultimo);

            Marcar(0);
            Marcar(2);
            C<BarItem>("BtnTransferir").PerformClick();
            var painel = C<Control>("pnTransf");
            Assert.True(painel.Visible);
            // The panel's Tag keeps the Numero_ent values of the marked rows, 1 and 3, and the
            // origin is the form's operator 5.
            Assert.Equal("1,3", painel.Tag);
            Assert.Equal("5", C<TextBox>("txtOpOrigem").Text);
            Assert.Equal("0.00", C<TextBox>("txtValorTrans").Text);

            C<Button>("btnConfTransf").PerformClick();
            Assert.Equal("Informe o operador de destino.", dialogos.Ultimo);

            C<TextBox>("txtOpDestino").Text = "7";
            Erro(() => C<Button>("btnConfTransf").PerformClick());

            // Cancelling hides the panel and clears the Tag and the destination.
            C<Button>("btnCancTransf").PerformClick();
            Assert.False(painel.Visible);
            Assert.Null(painel.Tag);
            Assert.Equal("", C<TextBox>("txtOpDestino").Text);
        }

        [Fact]
        public void Recibos_das_marcadas_param_sem_banco_ao_ler_os_pagamentos()
        {
            Carregar(10m, 20m);
            // With nothing marked the print does not reach the database; once the second row is
            // marked it reads the payments and fails, so nothing is printed.
            C<BarItem>("BtnImprimir").PerformClick();
            Marcar(1);
            Erro(() => C<BarItem>("BtnImprimir").PerformClick());
            Assert.Empty(chamador.Relatorios);
        }

        [Fact]
        public void Imprimir_o_texto_no_pdv_vai_ao_ImprimirRel_de_quem_abriu()
        {
            C<TextBox>("txtImpressao").Text = "<n><ce> TOTAIS ENTREGA </ce></n>";
            C<Control>("pnImprmir").Visible = true;
            // In the mode opened with a caller, the text goes verbatim to the caller's ImprimirRel
            // and the panel closes.
            C<Button>("btnImprmirCA").PerformClick();
            Assert.Equal(new[] { "<n><ce> TOTAIS ENTREGA </ce></n>" }, chamador.Relatorios);
            Assert.False(C<Control>("pnImprmir").Visible);
        }

        [Fact]
        public void Balcao_nova_entrega_F2_para_sem_banco_ao_gravar()
        {
            // New entry is disabled in the form opened with a caller; the back-office form enables
            // it.
            Assert.False(C<BarItem>("BtnAddNovo").Enabled);
            using (var balcao = new FrmEntregas())
            {
                balcao.Show();
                balcao.Campo<BarItem>("BtnAddNovo").PerformClick();
                var grupo = balcao.Campo<Control>("grpNovaEntr");
                Assert.True(grupo.Visible);
                balcao.Campo<TextBox>("txtContato").Text = "D'ARC";
                // buttonX4 reaches the write and fails; buttonX3 then hides the group.
                Erro(() => balcao.Campo<Button>("buttonX4").PerformClick());
                balcao.Campo<Button>("buttonX3").PerformClick();
                Assert.False(grupo.Visible);
            }
        }

        [Fact]
        public void Balcao_totais_por_operador_F7_e_impressao_na_fila_param_sem_banco()
        {
            Assert.False(C<BarItem>("BtnTotalOperador").Enabled);
            using (var balcao = new FrmEntregas())
            {
                balcao.Show();
                balcao.Campo<BarItem>("BtnTotalOperador").PerformClick();
                var painel = balcao.Campo<Control>("pnTotOp");
                Assert.True(painel.Visible);

                balcao.Campo<TextBox>("txtTotOperador").Text = "abc";
                // A non-numeric operator code warns and closes the panel; a numeric one reaches
                // the query.
                balcao.Campo<Button>("btnConfTotOp").PerformClick();
                Assert.Equal("Código de operador inválido", dialogos.Ultimo);
                Assert.False(painel.Visible);

                balcao.Campo<BarItem>("BtnTotalOperador").PerformClick();
                balcao.Campo<TextBox>("txtTotOperador").Text = "7";
                Erro(() => balcao.Campo<Button>("btnConfTotOp").PerformClick());

                balcao.Campo<Control>("pnImprmir").Visible = true;
                // In back-office mode printing goes to the queue, which needs the database, unlike
                // the caller's ImprimirRel in the other mode.
                Erro(() => balcao.Campo<Button>("btnImprmirCA").PerformClick());
            }
        }
    }
}
