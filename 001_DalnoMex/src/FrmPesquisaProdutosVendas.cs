using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalnoMex.Gerenciadores;
using Soldaren.Comp.Classes.Produtos;

namespace DalnoMex
{
    /// <summary>
    /// Product search of the sale screen over the products loaded in memory (_Produtos): the operator types
    /// part of the description, or a code or barcode, and Enter lists what matches; Enter or a double-click
    /// on a row picks it. _produto is the product picked (a copy), or null when the operator gives up.
    /// </summary>
    public class FrmPesquisaProdutosVendas : Form
    {
        private readonly TextBox txtPesquisa = new TextBox { Dock = DockStyle.Top };
        private readonly DataGridView dgv = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoGenerateColumns = false
        };

        public ProdutoGeral2 _produto;

        public FrmPesquisaProdutosVendas()
        {
            Text = "PESQUISA DE PRODUTOS";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(700, 450);
            KeyPreview = true;
            dgv.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Código", DataPropertyName = "CodProduto", Width = 80 });
            dgv.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Descrição", DataPropertyName = "DescricaoProduto", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgv.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Preço", DataPropertyName = "Preco", Width = 90, DefaultCellStyle = { Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight } });
            Controls.Add(dgv);
            Controls.Add(txtPesquisa);
            dgv.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Escolher(); };
            KeyDown += (s, e) =>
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
            };
            ActiveControl = txtPesquisa;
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
