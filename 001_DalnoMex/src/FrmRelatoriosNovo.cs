using System;
using System.Drawing;
using System.Windows.Forms;
using DalnoMex.Gerenciadores;
using MaximusHelper.Db;
using Soldaren.Comp.Classes.Caixa;

namespace DalnoMex
{
    /// <summary>
    /// The operator reports of the 24-hour till, by shift: the logged operator's closed shifts of a period
    /// (CAIXA..AbertFechamentoCaixa); the chosen shift's closing is reopened in FrmFechamentoOperadorNovo for
    /// viewing and reprint, and its sales by salesperson are shown with the option to print.
    /// </summary>
    public class FrmRelatoriosNovo : Form
    {
        private readonly DateTimePicker dtInicial = new DateTimePicker { Location = new Point(80, 10), Width = 110, Format = DateTimePickerFormat.Short };
        private readonly DateTimePicker dtFinal = new DateTimePicker { Location = new Point(225, 10), Width = 110, Format = DateTimePickerFormat.Short };
        private readonly DataGridView dgvTurnos = new DataGridView
        {
            Location = new Point(10, 40), Size = new Size(430, 220), ReadOnly = true, AllowUserToAddRows = false,
            AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
            AutoGenerateColumns = false, RowHeadersVisible = false
        };

        public FrmRelatoriosNovo()
        {
            Text = "RELATÓRIOS DO OPERADOR - TURNOS";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(450, 305);
            dtInicial.Value = DateTime.Today.AddDays(-7);
            dgvTurnos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Abertura", DataPropertyName = "DataAbertura", Width = 150, DefaultCellStyle = { Format = "dd/MM/yyyy HH:mm:ss" } });
            dgvTurnos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Fechamento", DataPropertyName = "DataFechamento", Width = 150, DefaultCellStyle = { Format = "dd/MM/yyyy HH:mm:ss" } });
            dgvTurnos.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Terminal", DataPropertyName = "CodTerminal", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            var pesquisar = new Button { Text = "&Pesquisar", Location = new Point(345, 9), Size = new Size(95, 23) };
            var fechamento = new Button { Text = "&Fechamento", Location = new Point(10, 270), Size = new Size(110, 25) };
            var vendas = new Button { Text = "&Vendas por vendedor", Location = new Point(125, 270), Size = new Size(140, 25) };
            var sair = new Button { Text = "&Sair", Location = new Point(360, 270), Size = new Size(80, 25) };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Período de", Location = new Point(10, 14), AutoSize = true }, dtInicial,
                new Label { Text = "até", Location = new Point(198, 14), AutoSize = true }, dtFinal,
                pesquisar, dgvTurnos, fechamento, vendas, sair
            });
            AcceptButton = pesquisar;
            CancelButton = sair;
            sair.Click += (s, e) => Close();
            pesquisar.Click += (s, e) => Pesquisar();
            fechamento.Click += (s, e) =>
            {
                var turno = Selecionado();
                if (turno != null)
                    new FrmFechamentoOperadorNovo(turno, true) { Icon = Icon }.ShowDialog();
            };
            vendas.Click += (s, e) =>
            {
                var turno = Selecionado();
                if (turno != null)
                    FrmRelatorios.MostrarVendas(_Pdv.VendaPorOperadorNovo(turno.DataAbertura, turno.DataFechamento.Value),
                                                turno.DataAbertura.ToString("dd/MM/yyyy HH:mm") + " a " + turno.DataFechamento.Value.ToString("dd/MM/yyyy HH:mm"), this);
            };
            Load += (s, e) => Pesquisar();
        }

        private AbertFechamentoCaixa Selecionado()
        {
            return dgvTurnos.CurrentRow?.DataBoundItem as AbertFechamentoCaixa;
        }

        /// <summary>The report screen works on the logged operator, so only that operator's closed shifts are listed.</summary>
        private void Pesquisar()
        {
            var cmd = DbHelper.CriarComando("SELECT Operador, DataAbertura, DataFechamento, Status, CodTerminal FROM CAIXA..AbertFechamentoCaixa " +
                                            "WHERE CodEmpresa = @loja AND Operador = @operador AND Status = 1 AND DataFechamento IS NOT NULL " +
                                            "AND DataAbertura BETWEEN @inicio AND @fim ORDER BY DataAbertura DESC")
                              .AddParametro("@loja", _Terminal.Dados.CodEmpresa).AddParametro("@operador", Geral.operador)
                              .AddParametro("@inicio", dtInicial.Value.Date).AddParametro("@fim", dtFinal.Value.Date.AddDays(1).AddSeconds(-1));
            dgvTurnos.DataSource = new DbHelper().GetListaObjetos<AbertFechamentoCaixa>(cmd);
        }
    }
}
