using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalnoMex.Gerenciadores;
using DevExpress.XtraEditors;
using Soldaren.Comp.Classes.Produtos;

namespace DalnoMex
{
    /// <summary>
    /// Product search of the sale screen over the products loaded in memory (_Produtos): the operator types
    /// part of the description, or a code or barcode, and Enter lists what matches; Enter or a double-click
    /// on a row picks it. _produto is the product picked (a copy), or null when the operator gives up.
    /// </summary>
    public partial class FrmPesquisaProdutosVendas : XtraForm
    {
        public ProdutoGeral2 _produto;

        public FrmPesquisaProdutosVendas()
        {
            InitializeComponent();
            ActiveControl = txtPesquisa;
        }

        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) Escolher();
        }

        private void FrmPesquisaProdutosVendas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                if (txtPesquisa.Focused) Pesquisar();
                else Escolher();
            }
            else if (txtPesquisa.Focused && e.KeyCode == Keys.Down)
                dgv.Focus();
        }

        private void Pesquisar()
        {
            var texto = txtPesquisa.Text.Trim();
            if (texto.Length == 0)
                return;
            // A number is tried first as a product code, then as a barcode.
            var porCodigo = long.TryParse(texto, out var codigo) ? _Produtos.Buscar(codigo) ?? _Produtos.Buscar(texto) : null;
            dgv.DataSource = porCodigo != null
                ? new List<ProdutoGeral2> { porCodigo }
                : _Produtos.Produtos.Where(p => (p.DescricaoProduto ?? "").IndexOf(texto, StringComparison.OrdinalIgnoreCase) >= 0)
                                    .OrderBy(p => p.DescricaoProduto).ToList();
            if (dgv.Rows.Count > 0)
                dgv.Focus();
        }

        private void Escolher()
        {
            if (dgv.CurrentRow?.DataBoundItem is ProdutoGeral2 produto)
            {
                _produto = _Produtos.Buscar(produto.CodProduto);
                Close();
            }
        }
    }
}
