using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DalnoMex
{
    /// <summary>
    /// Pick-a-row dialog over the result of a query (_DataSource): the typed text filters the rows on the
    /// column SourceMember, and Enter or a double-click returns the first column of the chosen row in
    /// Retorno (the code of what was picked). Esc leaves Retorno null.
    /// </summary>
    public partial class FrmConsultaSql : XtraForm
    {
        public DataTable _DataSource { get; set; }

        public string SourceMember { get; set; }

        public object Retorno { get; private set; }

        public FrmConsultaSql()
        {
            InitializeComponent();
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            Filtrar();
        }

        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) Escolher();
        }

        private void FrmConsultaSql_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                Escolher();
            }
            else if (e.KeyCode == Keys.Escape)
                Close();
            else if (txtFiltro.Focused && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up))
                dgv.Focus();
        }

        private void FrmConsultaSql_Load(object sender, EventArgs e)
        {
            dgv.DataSource = _DataSource?.DefaultView;
            ActiveControl = txtFiltro;
        }

        private void Filtrar()
        {
            if (_DataSource == null || string.IsNullOrEmpty(SourceMember) || !_DataSource.Columns.Contains(SourceMember))
                return;
            // Quotes and the LIKE wildcards of the typed text are escaped so they match themselves.
            var texto = txtFiltro.Text.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            _DataSource.DefaultView.RowFilter = texto.Length == 0 ? string.Empty
                : string.Format("CONVERT([{0}], 'System.String') LIKE '%{1}%'", SourceMember.Replace("]", "\\]"), texto);
        }

        private void Escolher()
        {
            if (dgv.CurrentRow?.DataBoundItem is DataRowView linha)
            {
                Retorno = linha.Row[0];
                Close();
            }
        }
    }
}
