using System;
using System.Drawing;
using System.Windows.Forms;
using DalnoMex.Estruturas;

namespace DalnoMex
{
    /// <summary>
    /// Picks a saved quote to print: the open quotes of a period (or one by number) with their items. On
    /// Imprimir the chosen quote is in _orcamento and _imprimir is true; the caller prints it.
    /// </summary>
    public class FrmPrintOrcamento : Form
    {
        public bool _imprimir;
        public Orcamento _orcamento;

        private readonly DateTimePicker dtInicial = new DateTimePicker { Location = new Point(80, 10), Width = 110, Format = DateTimePickerFormat.Short };
        private readonly DateTimePicker dtFinal = new DateTimePicker { Location = new Point(225, 10), Width = 110, Format = DateTimePickerFormat.Short };
        private readonly TextBox txtNumero = new TextBox { Location = new Point(425, 10), Width = 90 };
        private readonly DataGridView dgvOrcamentos = Grade(40, 180);
        private readonly DataGridView dgvProdutos = Grade(230, 170);

        public FrmPrintOrcamento()
        {
            Text = "IMPRIMIR ORÇAMENTO";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(720, 440);
            Icon = Properties.Resources.Maximus_CAIXA_Cor_Forte;
            dgvOrcamentos.Columns.Add(Coluna("Número", "NumOrcamento", 80, null));
            dgvOrcamentos.Columns.Add(Coluna("Data", "DataOrcamento", 120, "dd/MM/yyyy HH:mm"));
            dgvOrcamentos.Columns.Add(Coluna("Cliente", "NomeCliente", 220, null));
            dgvOrcamentos.Columns.Add(Coluna("Vendedor", "NomeVendedor", 160, null));
            dgvOrcamentos.Columns.Add(Coluna("Total", "TotalOrcamento", 90, "N2"));
            dgvProdutos.Columns.Add(Coluna("Código", "CodProduto", 80, null));
            dgvProdutos.Columns.Add(Coluna("Descrição", "Descricao", 250, null));
            dgvProdutos.Columns.Add(Coluna("Qtde", "Quantidade", 50, null));
            dgvProdutos.Columns.Add(Coluna("V. produto", "ValorProduto", 90, "N2"));
            dgvProdutos.Columns.Add(Coluna("V. desconto", "ValorDesconto", 90, "N2"));
            dgvProdutos.Columns.Add(Coluna("V. total", "ValorTotal", 90, "N2"));
            var pesquisar = new Button { Text = "&Pesquisar", Location = new Point(525, 9), Size = new Size(85, 23) };
            var imprimir = new Button { Text = "&Imprimir", Location = new Point(540, 408), Size = new Size(80, 25) };
            var sair = new Button { Text = "&Sair", Location = new Point(630, 408), Size = new Size(80, 25), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Período de", Location = new Point(10, 14), AutoSize = true }, dtInicial,
                new Label { Text = "até", Location = new Point(198, 14), AutoSize = true }, dtFinal,
                new Label { Text = "Nº orçamento", Location = new Point(345, 14), AutoSize = true }, txtNumero,
                pesquisar, dgvOrcamentos, dgvProdutos, imprimir, sair
            });
            CancelButton = sair;
            AcceptButton = pesquisar;
            pesquisar.Click += (s, e) => Pesquisar();
            dgvOrcamentos.SelectionChanged += (s, e) => dgvProdutos.DataSource = Selecionado()?.OrcamentoProdutos;
            dgvOrcamentos.CellDoubleClick += (s, e) => Imprimir();
            imprimir.Click += (s, e) => Imprimir();
        }

        private static DataGridView Grade(int y, int altura)
        {
            return new DataGridView
            {
                Location = new Point(10, y), Size = new Size(700, altura), ReadOnly = true, AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                AutoGenerateColumns = false, RowHeadersVisible = false
            };
        }

        private static DataGridViewColumn Coluna(string titulo, string campo, int largura, string formato)
        {
            var col = new DataGridViewTextBoxColumn { HeaderText = titulo, DataPropertyName = campo, Width = largura };
            col.DefaultCellStyle.Format = formato;
            return col;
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
