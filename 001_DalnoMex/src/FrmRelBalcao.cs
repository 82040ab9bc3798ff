using System;
using System.Data;
using DevExpress.XtraEditors;
using MaximusHelper.Db;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// The prints the counter left for this till (CAIXA..Impressoes with Status 0: delivery slips, point
    /// exchanges…): the operator prints the chosen one, or all, on the till's printer, and each printed one
    /// gets Status 1.
    /// </summary>
    public partial class FrmRelBalcao : XtraForm
    {
        private readonly DbHelper _db = new DbHelper();

        public FrmRelBalcao()
        {
            InitializeComponent();
        }

        private void FrmRelBalcao_Load(object sender, EventArgs e)
        {
            Carregar();
        }

        private void dgvImpressoes_SelectionChanged(object sender, EventArgs e)
        {
            txtRelatorio.Text = Convert.ToString(Selecionada()?["Relatorio"]).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            Carregar();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            var linha = Selecionada();
            if (linha != null)
                Imprimir(linha);
            Carregar();
        }

        private void btnTodas_Click(object sender, EventArgs e)
        {
            foreach (DataRowView linha in ((DataTable)dgvImpressoes.DataSource).DefaultView)
                Imprimir(linha.Row);
            Carregar();
        }

        private DataRow Selecionada()
        {
            return (dgvImpressoes.CurrentRow?.DataBoundItem as DataRowView)?.Row;
        }

        private void Carregar()
        {
            dgvImpressoes.DataSource = _db.GetDataTable(DbHelper.CriarComando("SELECT Data, CAST(Relatorio AS nvarchar(max)) AS Relatorio FROM CAIXA..Impressoes WHERE Status = 0 ORDER BY Data"));
            if (dgvImpressoes.Rows.Count == 0)
                txtRelatorio.Text = string.Empty;
        }

        /// <summary>The queue has no key of its own: a print is told apart by its time and text.</summary>
        private void Imprimir(DataRow linha)
        {
            try
            {
                Geral.bema.GerarRelatoriosGerenciais(Convert.ToString(linha["Relatorio"]));
                _db.ExecuteNonQuery(DbHelper.CriarComando("UPDATE CAIXA..Impressoes SET Status = 1 WHERE Status = 0 AND Data = @Data AND CAST(Relatorio AS nvarchar(max)) = @Relatorio")
                                            .AddParametro("@Data", linha["Data"]).AddParametro("@Relatorio", linha["Relatorio"]), eTipoReplicacao.Nenhum);
            }
            catch (Exception ex)
            {
                Mbox.Show("Erro ao imprimir - " + ex.Message, MboxBtn.Ok, MboxImg.Erro);
            }
        }
    }
}
