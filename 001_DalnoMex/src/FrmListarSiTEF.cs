/*
 * Loads this store's and terminal's SiTef payment rows for the day picked in dtData into a grid,
 * both when the form opens and on each search. The brand description is filled in memory for every
 * row after the query. Each receipt button then fetches that transaction's receipt text by its
 * hidden Id and passes it to Geral.bema.GerarRelatoriosGerenciais. Both buttons share Reimprimir
 * and differ only in the lookup delegate they pass.
 */
using System;
using System.Data;
using System.Linq;
using BRINOFEN.Tef.SiTef;
using DalnoMex.Gerenciadores;
using DevExpress.XtraEditors;
using MaximusHelper.Db;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// The SiTef transactions of this terminal on a day (CAIXA..FormaPagamentoSitef, whose date field 105
    /// comes as yyyyMMddHHmmss), with the card brand named; the first or second receipt of the chosen one
    /// can be printed again.
    /// </summary>
    public partial class FrmListarSiTEF : XtraForm
    {
        public FrmListarSiTEF()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.Maximus_CAIXA_Cor_Forte;
        }

        private void FrmListarSiTEF_Load(object sender, EventArgs e)
        {
            // Runs the same search as the button, so the grid is filled before the operator acts.
            Pesquisar();
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            Pesquisar();
        }

        private void btnVia1_Click(object sender, EventArgs e)
        {
            // The method group converts to Func<string, int, string>, so each lookup takes the row
            // Id as text plus the store number and returns the receipt text.
            Reimprimir(PersistenciaSiTef.RetonaComprovante1);
        }

        private void btnVia2_Click(object sender, EventArgs e)
        {
            Reimprimir(PersistenciaSiTef.RetonaComprovante2);
        }

        private void Pesquisar()
        {
            // The day is matched as text: field 105 is cast to nvarchar and its first 8
            // characters, the yyyyMMdd part, must equal the picker's day in that same format.
            // Descricao starts as an empty literal so the table has a column to fill below.
            var cmd = DbHelper.CriarComando("SELECT Id, DataHora_Tipo_105 AS DataHora, BandeiraCartao_Tipo_132 AS Bandeira, '' AS Descricao, " +
                                            "NsuSitef_Tipo_133 AS NsuSitef, NsuHostAutorizador_Tipo_134 AS NsuHost, NumeroParcelas_Tipo_505 AS Parcelas, " +
                                            "ValorOperacao AS Valor, NumNfce, NumPrevenda, Impressa FROM CAIXA..FormaPagamentoSitef " +
                                            "WHERE CodEmpresa = @CodEmpresa AND NumTerminal = @NumTerminal " +
                                            "AND LEFT(CAST(DataHora_Tipo_105 AS nvarchar(max)), 8) = @Dia ORDER BY NumSequencial DESC")
                              .AddParametro("@CodEmpresa", _Terminal.NumLoja).AddParametro("@NumTerminal", _Terminal.NumTerminal)
                              .AddParametro("@Dia", dtData.Value.ToString("yyyyMMdd"));
            var tabela = new DbHelper().GetDataTable(cmd);
            var bandeiras = BandeiraCartao.BandeiraCartoes();
            // A brand code with no match, or a null description, leaves Descricao empty instead of
            // throwing.
            foreach (DataRow linha in tabela.Rows)
                linha["Descricao"] = bandeiras.FirstOrDefault(b => b.Codigo == Convert.ToString(linha["Bandeira"]))?.Descricao?.Trim() ?? string.Empty;
            dgvTransacoes.DataSource = tabela;
            // Id stays in the bound table, because Reimprimir reads it from the row, but is hidden
            // from view.
            if (dgvTransacoes.Columns.Contains("Id"))
                dgvTransacoes.Columns["Id"].Visible = false;
        }

        private void Reimprimir(Func<string, int, string> comprovante)
        {
            // With no current row, for example an empty grid, nothing happens and no message is
            // shown.
            var linha = (dgvTransacoes.CurrentRow?.DataBoundItem as DataRowView)?.Row;
            if (linha == null)
                return;
            var texto = comprovante(Convert.ToString(linha["Id"]), _Terminal.NumLoja);
            // Empty or whitespace-only text shows an alert instead of printing.
            if (string.IsNullOrWhiteSpace(texto))
            {
                Mbox.Show("Transação sem comprovante.", MboxBtn.Ok, MboxImg.Alerta);
                return;
            }
            Geral.bema.GerarRelatoriosGerenciais(texto);
        }
    }
}
