/*
 * Shows every payment method in formapagto for a chosen date and the current store, with how many
 * devolutions used each method and their total value. Load sets the date to today. The search
 * button replaces the grid's data with the table from BuscarFormaPagtoDevolucoes, which binds its
 * parameters through AdicionarParametro. Double-clicking a row reads that row's payment code.
 */
using DevExpress.XtraEditors;
using MaximusHelper;
using MaximusHelper.Db;
using System;
using System.Data;
using System.Windows.Forms;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    public partial class FrmExibirFormaPagtoDev : XtraForm
    {
        #region Atributos

        private DbHelper _db = new DbHelper();

        #endregion Atributos

        public FrmExibirFormaPagtoDev()
        {
            InitializeComponent();
        }

        private void FrmExibirFormaPagtoDev_Load(object sender, EventArgs e)
        {
            this.dtPesquisa.DateTime = DateTime.Now;
        }
        private DataTable BuscarFormaPagtoDevolucoes()
        {
            // The query starts from formapagto and left-joins the per-code totals, so every
            // payment method is listed, even one with no devolution that day. COALESCE turns that
            // method's missing count and sum into 0 and 0.00. Example: if code 3 had two
            // devolutions of 10.00 and 5.50, its row shows 2 and 15.50, while code 4 with none
            // shows 0 and 0.00. The date and store filters sit inside the subquery, so they limit
            // what is counted, not which methods appear.
            var cmd = DbHelper.CriarComando(@"SELECT Codigo_Fp as CodigoFp,
	                                                                Descricao_fp AS DescricaoFpDev,
	                                                                COALESCE(QuantidadeFpDev, 0) AS QuantidadeFpDev,
	                                                                COALESCE(ValorFpDev, 0.00) AS ValorFpDev
                                                            FROM CAIXA..formapagto
                                                            LEFT JOIN (
	                                                                SELECT CodigoFormaPagto as CodigoFp,
		                                                            COUNT(NumCupom) as QuantidadeFpDev, 
		                                                            SUM(ValorDevolvido) AS ValorFpDev
	                                                                FROM CAIXA..DevolucaoFormaPagto
	                                                                WHERE CAST(DataDevolucao AS DATE) = CAST(@DataPesquisa AS DATE)
                                                                    AND CodEmpresa = @CodEmpresa
	                                                                GROUP BY CodigoFormaPagto
                                                            ) AS FormaPagtoDev ON FormaPagtoDev.CodigoFp = Codigo_fp
                                                            ORDER BY Codigo_fp");
            // Only the date part is sent, and the query also casts both sides to DATE, so time of
            // day is ignored.
            AdicionarParametro(cmd, "@DataPesquisa", this.dtPesquisa.DateTime.Date);
            AdicionarParametro(cmd, "@CodEmpresa", GerenciadorStatico.NumeroLoja);

            return this._db.GetDataTable(cmd);
        }
        /// <summary>
        /// Builds a named parameter through the command itself, so it works with any IDbCommand; a
        /// null value becomes DBNull.Value.
        /// </summary>
        private static void AdicionarParametro(IDbCommand cmd, string nome, object valor)
        {
            var parametro = cmd.CreateParameter();
            parametro.ParameterName = nome;
            parametro.Value = valor ?? DBNull.Value;
            cmd.Parameters.Add(parametro);
        }
        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            this.dgcFormaPagto.DataSource = null;
            this.dgcFormaPagto.DataSource = BuscarFormaPagtoDevolucoes();
        }

        #region Eventos do Objetos

        private void dgvFormaPagto_DoubleClick(object sender, EventArgs e)
        {
            var row = this.dgvFormaPagto.GetDataRow(this.dgvFormaPagto.FocusedRowHandle);
            // With no focused data row, such as an empty grid or a group row, the handler does
            // nothing.
            if (row == null)
                return;
            var codigoFormaPagto = Convert.ToInt32(row["CodigoFp"]);
            Mbox.Show("teste: " + codigoFormaPagto);
        }

        #endregion Eventos do Objetos
    }
}
