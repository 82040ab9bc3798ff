/*
 * Lets the user pick a date, lists that day's payment-method devolution records for the current
 * store, and returns the coupon number of the chosen row. Load sets the date to today. The search
 * button rebuilds the grid from BuscarFormaPagtoDevolucoes. A double-click or Enter on a row
 * stores its coupon number in NumCupom and closes the form, so a caller reads NumCupom after the
 * form has closed.
 */
using DevExpress.XtraEditors;
using MaximusHelper;
using MaximusHelper.Db;
using System;
using System.Data;
using System.Windows.Forms;

namespace DalnoMex
{
    public partial class FrmConsultarFormaPagtosDev : XtraForm
    {
        /// <summary>
        /// Stays 0 if the form closes without a row being picked.
        /// </summary>
        public long NumCupom { get; private set; }
        #region Atributos

        private DbHelper _db = new DbHelper();

        #endregion Atributos

        public FrmConsultarFormaPagtosDev()
        {
            InitializeComponent();
        }

        private void FrmExibirFormaPagtoDev_Load(object sender, EventArgs e)
        {
            this.dtPesquisa.DateTime = DateTime.Now;
        }
        private DataTable BuscarFormaPagtoDevolucoes()
        {
            // The LEFT JOIN keeps devolutions whose payment code has no match in formapagto, and
            // COALESCE labels those rows 'Não identificado'. Both sides are cast to DATE, so a
            // record matches whatever its time of day.
            var cmd = DbHelper.CriarComando(@"SELECT NumCupom as NumCupomFormaPagtoDev,
	                                                                COALESCE(Descricao_fp, 'Não identificado') as DescricaoFormaPagtoDev,
                                                                    DataDevolucao AS DataFormaPagtoDev
                                                             FROM CAIXA..DevolucaoFormaPagto
                                                             LEFT JOIN CAIXA..formapagto on formapagto.Codigo_fp = DevolucaoFormaPagto.CodigoFormaPagto
                                                             WHERE CAST(DataDevolucao AS DATE) = CAST(@DataPesquisa AS DATE)
                                                             AND CodEmpresa = @CodEmpresa");
            // Only the date part is sent, so the time held by the editor does not affect the
            // search.
            AdicionarParametro(cmd, "@DataPesquisa", this.dtPesquisa.DateTime.Date);
            AdicionarParametro(cmd, "@CodEmpresa", GerenciadorStatico.NumeroLoja);

            return this._db.GetDataTable(cmd);
        }
        private static void AdicionarParametro(IDbCommand cmd, string nome, object valor)
        {
            var parametro = cmd.CreateParameter();
            parametro.ParameterName = nome;
            // A null value is sent as DBNull.Value so that the parameter carries a SQL NULL.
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
            // Having no focused data row, as on an empty grid, leaves NumCupom unchanged and the
            // form open.
            if (row == null)
                return;
            this.NumCupom = Convert.ToInt32(row["NumCupomFormaPagtoDev"]);
            this.Close();
        }

        private void dgvFormaPagto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter reuses the double-click handler, so the keyboard and the mouse pick a row
                // the same way.
                this.dgvFormaPagto_DoubleClick(sender, e);
            }
        }



        #endregion Eventos do Objetos
    }
}
