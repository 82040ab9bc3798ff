using System;
using System.Windows.Forms;
using DalnoMex.Estruturas;
using DevExpress.XtraEditors;

namespace DalnoMex
{
    /// <summary>
    /// Picks a saved quote to print: the open quotes of a period (or one by number) with their items. On
    /// Imprimir the chosen quote is in _orcamento and _imprimir is true; the caller prints it.
    /// </summary>
    public partial class FrmPrintOrcamento : XtraForm
    {
        public bool _imprimir;
        public Orcamento _orcamento;

        public FrmPrintOrcamento()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.Maximus_CAIXA_Cor_Forte;
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            Pesquisar();
        }

        private void dgvOrcamentos_SelectionChanged(object sender, EventArgs e)
        {
            dgvProdutos.DataSource = Selecionado()?.OrcamentoProdutos;
        }

        private void dgvOrcamentos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Imprimir();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            Imprimir();
        }

        private Orcamento Selecionado()
        {
            return dgvOrcamentos.CurrentRow?.DataBoundItem as Orcamento;
        }

        /// <summary>A number typed looks that quote up; otherwise the period is searched, whole days.</summary>
        private void Pesquisar()
        {
            long numero;
            if (long.TryParse(txtNumero.Text.Trim(), out numero) && numero > 0)
            {
                var orcamento = OrcamentoControle.BuscaOrcamento(numero);
                dgvOrcamentos.DataSource = orcamento.NumOrcamento > 0 ? new[] { orcamento } : new Orcamento[0];
            }
            else
                dgvOrcamentos.DataSource = OrcamentoControle.BuscaOrcamentos(dtInicial.Value.Date, dtFinal.Value.Date.AddDays(1).AddSeconds(-1));
            dgvProdutos.DataSource = Selecionado()?.OrcamentoProdutos;
        }

        private void Imprimir()
        {
            _orcamento = Selecionado();
            if (_orcamento == null)
                return;
            _imprimir = true;
            DialogResult = DialogResult.OK;
        }
    }
}
