/*
 * Carregar loads a member's instalments into _ltCc, which is both the grid's data source and the
 * list that painting, ticking and totals index by row. Marcar toggles open instalments, and
 * AtualizarSelecionado re-totals them with interest. Receber writes the settlement to the database
 * first and only then fills the output properties. Every action that succeeds ends in Finalizar,
 * which records the report type, raises Imprimir and closes, so the caller reads the properties
 * after the form is gone. Nothing works on instalments before a member is loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MaximusHelper.Db;
using SelroVia._ClassesUtil;
using Soldaren.Comp;
using Soldaren.Comp.Classes.Convenio;
using Soldaren.Comp.Classes.Produtos;

namespace DalnoMex
{
    /// <summary>
    /// Agreement (convênio) desk: the operator loads a member and sees the instalments of the member's
    /// purchases (HISTORICO..ComprasConvenio), then either receives the instalments ticked, at the till
    /// (F5) or on the card machine (F6), which settles them; or asks the member's statement (F7); or the
    /// slip of the purchase of the current row (F8). The dialog only gathers: the caller prints, records
    /// the movements and the payment details (_comprasConvenioPagamentoDetalhes) when Imprimir is true,
    /// following _eTipoRelatorio.
    /// </summary>
    public partial class FrmPagtoConvenio : XtraForm
    {
        /// <summary>An instalment of an agreement purchase, as HISTORICO..ComprasConvenio keeps it.</summary>
        public class ParcelaConvenio
        {
            public long Autorizacao { get; set; }
            public int Parcela { get; set; }
            public int TotParc { get; set; }
            public DateTime Data { get; set; }
            public DateTime DataVencimento { get; set; }
            /// <summary>
            /// Amount of the instalment without interest; the totals add Juro to it.
            /// </summary>
            public double Valor { get; set; }

            /// <summary>Interest kept on the instalment's row.</summary>
            public double Juros { get; set; }

            /// <summary>Interest due on the instalment: its row's interest once it is overdue.</summary>
            public double Juro => DataVencimento < DateTime.Today ? Juros : 0;

            /// <summary>A open, P pending, B paid (returned purchases, D, are not listed).</summary>
            public string Status { get; set; }

            public int CodEmpresa { get; set; }
            /// <summary>
            /// Bound to the check column, but the grid is read-only, so this value changes only
            /// through Marcar.
            /// </summary>
            public bool Selecionado { get; set; }
        }

        // Payment methods of the receipt, by the codes the callers print: 1 cash, 2 card, 3 and 4 cheque
        // (4 post-dated), any other transfer.
        private static readonly KeyValuePair<int, string>[] Formas =
        {
            new KeyValuePair<int, string>(1, "DINHEIRO"), new KeyValuePair<int, string>(2, "CARTÃO"),
            new KeyValuePair<int, string>(3, "CHEQUE"), new KeyValuePair<int, string>(4, "CHEQUE PRÉ-DATADO"),
            new KeyValuePair<int, string>(5, "TRANSFERÊNCIA")
        };

        /// <summary>
        /// Stays false when the form closes without a completed action, which tells the caller
        /// there is nothing to print.
        /// </summary>
        public bool Imprimir { get; private set; }
        public eTipoRelatorio _eTipoRelatorio { get; private set; }
        public int CodConveniado { get; private set; }
        public string NomeConv { get; private set; }
        /// <summary>
        /// Null until a member is loaded. Its order is the grid's row order, which RowPrePaint and
        /// Marcar rely on when they index it by row.
        /// </summary>
        public List<ParcelaConvenio> _ltCc { get; private set; }
        public double ValorSelecionado { get; private set; }
        /// <summary>
        /// The amount due with interest, before any discount. The discount is kept apart in
        /// ValorDesc, and the till confirmation shows their difference.
        /// </summary>
        public double ValorPago { get; private set; }
        public double ValorDesc { get; private set; }
        public int CodFP { get; private set; }
        public string NomeFP { get; private set; }

        /// <summary>What was received or which purchase: printed on the slips.</summary>
        public string AutorizacoesImp { get; private set; }

        /// <summary>
        /// Starts empty and is replaced only by Receber; the purchase slip and the statement leave
        /// it as it was.
        /// </summary>
        public List<ComprasConvenioPagamentoDetalhe> _comprasConvenioPagamentoDetalhes { get; private set; } = new List<ComprasConvenioPagamentoDetalhe>();
        public List<ProdutoGeral2> produtos { get; private set; }
        public DateTime DataCompra { get; private set; }
        public string EmpresaCompra { get; private set; }
        /// <summary>
        /// Only the key Juros is set here, by ComprovanteCompra.
        /// </summary>
        public Dictionary<string, decimal> InfoComprovanteConvenio { get; } = new Dictionary<string, decimal>();

        public FrmPagtoConvenio()
        {
            InitializeComponent();
            // Receber casts the selected item back to KeyValuePair, so the combo must stay bound
            // to Formas.
            cmbForma.DataSource = Formas;
            ActiveControl = txtCodigo;
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            Pesquisar();
        }

        private void btnReceber_Click(object sender, EventArgs e)
        {
            Receber(eTipoRelatorio.PagtoDinheiro);
        }

        private void btnReceberPos_Click(object sender, EventArgs e)
        {
            Receber(eTipoRelatorio.ComprovantePagto);
        }

        private void btnExtrato_Click(object sender, EventArgs e)
        {
            Extrato();
        }

        private void btnCompra_Click(object sender, EventArgs e)
        {
            ComprovanteCompra();
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the check column toggles. Header clicks have row index -1 and are ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0) Marcar(e.RowIndex);
        }

        private void dgv_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            var p = _ltCc[e.RowIndex];
            // Open instalments past their due date are drawn red. Paid ones stay black whatever
            // their date.
            dgv.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Aberta(p) && p.DataVencimento < DateTime.Today ? Color.Red : Color.Black;
        }

        private void FrmPagtoConvenio_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see these keys before the focused control does.
            // SuppressKeyPress keeps Enter and Space from also acting on the text box or grid
            // cell.
            switch (e.KeyCode)
            {
                case Keys.Enter when txtCodigo.Focused:
                    e.SuppressKeyPress = true;
                    // Text that is not a whole number is ignored without a message.
                    if (int.TryParse(txtCodigo.Text.Trim(), out var codigo)) Carregar(codigo);
                    break;
                case Keys.Space when dgv.Focused && dgv.CurrentRow != null:
                    e.SuppressKeyPress = true;
                    Marcar(dgv.CurrentRow.Index);
                    break;
                case Keys.F5: Receber(eTipoRelatorio.PagtoDinheiro); break;
                case Keys.F6: Receber(eTipoRelatorio.ComprovantePagto); break;
                case Keys.F7: Extrato(); break;
                case Keys.F8: ComprovanteCompra(); break;
                case Keys.Escape: Close(); break;
            }
        }

        private static bool Aberta(ParcelaConvenio p)
        {
            // A and P both count as open. B and any other status cannot be ticked or painted as
            // overdue.
            return p.Status == "A" || p.Status == "P";
        }

        private void Pesquisar()
        {
            var consulta = new FrmConsultaSql
            {
                _DataSource = new DbHelper().GetDataTable(DbHelper.CriarComando("SELECT C.CodPessoa, P.Nome FROM DETNEW..Conveniados C " +
                                                                                "INNER JOIN DETNEW..Pessoa P ON P.CodPessoa = C.CodPessoa ORDER BY P.Nome")),
                SourceMember = "Nome"
            };
            consulta.ShowDialog();
            // Retorno is null when the lookup is closed without a choice; otherwise it is used as
            // the member code.
            if (consulta.Retorno == null)
                return;
            txtCodigo.Text = Convert.ToString(consulta.Retorno);
            Carregar(consulta.Retorno.ToInt32());
        }

        private void Carregar(int codigo)
        {
            var dados = new DbHelper().GetDataTable(DbHelper.CriarComando("SELECT P.Nome, C.Credito, C.Saldo FROM DETNEW..Conveniados C " +
                                                                          "INNER JOIN DETNEW..Pessoa P ON P.CodPessoa = C.CodPessoa WHERE C.CodPessoa = @CodPessoa")
                                                              .AddParametro("@CodPessoa", codigo));
            // An unknown code leaves the previous member, list and ticks in place.
            if (dados.Rows.Count == 0)
            {
                Mbox.Show("CONVENIADO NÃO ENCONTRADO.", MboxBtn.OK, MboxImg.Alerta);
                return;
            }
            CodConveniado = codigo;
            NomeConv = Convert.ToString(dados.Rows[0]["Nome"]);
            lblConveniado.Text = NomeConv + "   CRÉDITO " + dados.Rows[0]["Credito"].ToDecimal().ToString("N2") + "   SALDO " + dados.Rows[0]["Saldo"].ToDecimal().ToString("N2");
            // Returned purchases are left out, and the list is ordered by due date, then
            // authorization, then instalment, so the oldest due comes first. A fresh list also
            // drops every earlier tick.
            _ltCc = new DbHelper().GetListaObjetos<ParcelaConvenio>(DbHelper.CriarComando(
                "SELECT Autorizacao, Parcela, TotParc, Data, DataVencimento, Valor, Juros, Status, CodEmpresa FROM HISTORICO..ComprasConvenio " +
                "WHERE CodPessoa = @CodPessoa AND Status <> 'D' ORDER BY DataVencimento, Autorizacao, Parcela").AddParametro("@CodPessoa", codigo));
            dgv.DataSource = _ltCc;
            AtualizarSelecionado();
            dgv.Focus();
        }

        /// <summary>Ticks or unticks an open instalment; paid ones cannot be received again.</summary>
        private void Marcar(int linha)
        {
            var p = _ltCc[linha];
            if (!Aberta(p))
                return;
            p.Selecionado = !p.Selecionado;
            // ParcelaConvenio raises no change notifications, so the row is repainted by hand to
            // show the new tick.
            dgv.InvalidateRow(linha);
            AtualizarSelecionado();
        }

        private void AtualizarSelecionado()
        {
            // Overdue instalments count with their interest. For example, ticking 100.00 overdue
            // with Juros 5 and 50.00 not yet due shows 155.00. Before any member is loaded the
            // total is 0.00.
            lblSelecionado.Text = "SELECIONADO R$ " + (_ltCc ?? new List<ParcelaConvenio>()).Where(p => p.Selecionado).Sum(p => p.Valor + p.Juro).ToString("N2");
        }

        /// <summary>Settles the ticked instalments (status B) and hands the caller what to record and print.</summary>
        private void Receber(eTipoRelatorio tipo)
        {
            // Also reached before a member is loaded; _ltCc is then null and the list comes out
            // empty.
            var parcelas = (_ltCc ?? new List<ParcelaConvenio>()).Where(p => p.Selecionado).ToList();
            if (parcelas.Count == 0)
            {
                Mbox.Show("SELECIONE AS PARCELAS A RECEBER.", MboxBtn.OK, MboxImg.Alerta);
                return;
            }
            var forma = (KeyValuePair<int, string>)cmbForma.SelectedItem;
            var selecionado = parcelas.Sum(p => p.Valor);
            // Worked case: instalments of 100 and 50, the first overdue with Juros 5, give
            // selecionado 150 and devido 155. A discount of 10 then asks for 145.00. A discount
            // equal to devido is allowed and asks for 0.00.
            var devido = selecionado + parcelas.Sum(p => p.Juro);
            var desconto = (double)numDesc.Value;
            if (desconto > devido)
            {
                Mbox.Show("DESCONTO MAIOR QUE O VALOR A RECEBER.", MboxBtn.OK, MboxImg.Alerta);
                return;
            }
            // At the till the question shows the net amount and the chosen method; on the card
            // machine it shows only the number of instalments.
            var pergunta = tipo == eTipoRelatorio.PagtoDinheiro
                ? "CONFIRMA O RECEBIMENTO DE R$ " + (devido - desconto).ToString("N2") + " EM " + forma.Value + "?"
                : "CONFIRMA O RECEBIMENTO NO POS DE " + parcelas.Count + " PARCELA(S)?";
            if (Mbox.Show(pergunta, MboxBtn.YesNo, MboxImg.Question) != DialogResult.Yes)
                return;

            try
            {
                // Sends one UPDATE per instalment, matched on authorization, instalment, member
                // and store, all as one list. If it throws, nothing in memory or in the output
                // properties has changed, and the form stays open.
                new DbHelper().ExecuteNonQueryListaComandos(parcelas.Select(p => DbHelper.CriarComando(
                        "UPDATE HISTORICO..ComprasConvenio SET Status = 'B' WHERE Autorizacao = @Autorizacao AND Parcela = @Parcela " +
                        "AND CodPessoa = @CodPessoa AND CodEmpresa = @CodEmpresa")
                    .AddParametro("@Autorizacao", p.Autorizacao).AddParametro("@Parcela", p.Parcela)
                    .AddParametro("@CodPessoa", CodConveniado).AddParametro("@CodEmpresa", p.CodEmpresa)).ToList(), eTipoReplicacao.Volta);
            }
            catch (Exception ex)
            {
                Mbox.Show("NÃO FOI POSSÍVEL BAIXAR AS PARCELAS: " + ex.Message, MboxBtn.OK, MboxImg.Erro);
                return;
            }
            // Once they are B in memory, Aberta rejects them, so Marcar no longer changes them and
            // they paint black.
            parcelas.ForEach(p => p.Status = "B");

            ValorSelecionado = selecionado;
            ValorPago = devido;
            ValorDesc = desconto;
            CodFP = forma.Key;
            NomeFP = forma.Value;
            // Writes one line per instalment, with its amount without interest to two decimals.
            // For example, authorization 123, instalment 2 of 3 gives a line starting AUT.: 123
            // PARC.: 2/3.
            AutorizacoesImp = string.Join("\n", parcelas.Select(p => "AUT.: " + p.Autorizacao + " PARC.: " + p.Parcela + "/" + p.TotParc + " R$ " + p.Valor.ToString("F")));
            // Juros here takes Juro, the interest due today, so instalments not yet overdue carry
            // 0 even when their row holds interest.
            _comprasConvenioPagamentoDetalhes = parcelas.Select(p => new ComprasConvenioPagamentoDetalhe
            {
                Autorizacao = p.Autorizacao,
                Parcela = p.Parcela,
                Valor = p.Valor,
                Juros = p.Juro
            }).ToList();
            Finalizar(tipo);
        }

        private void Extrato()
        {
            // The statement needs only a loaded member. Ticks are not required, and nothing is
            // written.
            if (_ltCc == null)
            {
                Mbox.Show("INFORME O CONVENIADO.", MboxBtn.OK, MboxImg.Alerta);
                return;
            }
            Finalizar(eTipoRelatorio.Relatorio4via);
        }

        /// <summary>The purchase of the current row: its products, date, store and interest.</summary>
        private void ComprovanteCompra()
        {
            // Works on the current row whatever its status or tick; with no current row it asks
            // for a purchase.
            if (!(dgv.CurrentRow?.DataBoundItem is ParcelaConvenio parcela))
            {
                Mbox.Show("SELECIONE A COMPRA.", MboxBtn.OK, MboxImg.Alerta);
                return;
            }
            // Products are matched by authorization, member and store. The aliases rename columns
            // to the ProdutoGeral2 properties they fill.
            produtos = new DbHelper().GetListaObjetos<ProdutoGeral2>(DbHelper.CriarComando(
                "SELECT CodProduto, Descricao AS DescricaoProduto, Quant AS Quantidade, PrecoUnitario AS PrecoLiquido, PrecoTotal " +
                "FROM HISTORICO..ProdComprasConv WHERE Autorizacao = @Autorizacao AND CodPessoa = @CodPessoa AND CodEmpresa = @CodEmpresa")
                .AddParametro("@Autorizacao", parcela.Autorizacao).AddParametro("@CodPessoa", CodConveniado).AddParametro("@CodEmpresa", parcela.CodEmpresa));
            AutorizacoesImp = parcela.Autorizacao.ToString();
            DataCompra = parcela.Data;
            EmpresaCompra = parcela.CodEmpresa.ToString();
            // Interest of the whole purchase: sums Juro over all its listed instalments. A
            // purchase of three instalments with only one overdue, at Juros 2, gives 2.
            InfoComprovanteConvenio["Juros"] = (decimal)_ltCc.Where(p => p.Autorizacao == parcela.Autorizacao && p.CodEmpresa == parcela.CodEmpresa).Sum(p => p.Juro);
            Finalizar(eTipoRelatorio.ComprovanteCompras);
        }

        private void Finalizar(eTipoRelatorio tipo)
        {
            // Type and Imprimir are set before Close, so they are already in place when the caller
            // regains control.
            _eTipoRelatorio = tipo;
            Imprimir = true;
            Close();
        }
    }
}
