using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MaximusHelper.Db;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// The prints the counter left for this till (CAIXA..Impressoes with Status 0: delivery slips, point
    /// exchanges…): the operator prints the chosen one, or all, on the till's printer, and each printed one
    /// gets Status 1.
    /// </summary>
    public class FrmRelBalcao : Form
    {
        private readonly DbHelper _db = new DbHelper();
        private readonly DataGridView dgvImpressoes = new DataGridView
        {
            Location = new Point(10, 10), Size = new Size(250, 390), ReadOnly = true, AllowUserToAddRows = false,
            AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
            AutoGenerateColumns = false, RowHeadersVisible = false
        };
        private readonly TextBox txtRelatorio = new TextBox
        {
            Location = new Point(270, 10), Size = new Size(420, 390), Multiline = true, ReadOnly = true, WordWrap = false,
            ScrollBars = ScrollBars.Both, Font = new Font(FontFamily.GenericMonospace, 9f), BackColor = Color.White
        };

        public FrmRelBalcao()
        {
            Text = "IMPRESSÕES PENDENTES";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(700, 445);
            dgvImpressoes.Columns.Add(new DataGridViewTextBoxColumn
            {
                HeaderText = "Data", DataPropertyName = "Data", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                DefaultCellStyle = { Format = "dd/MM/yyyy HH:mm:ss" }
            });
            var imprimir = new Button { Text = "&Imprimir", Location = new Point(430, 410), Size = new Size(80, 25) };
            var todas = new Button { Text = "Imprimir &todas", Location = new Point(515, 410), Size = new Size(90, 25) };
            var sair = new Button { Text = "&Sair", Location = new Point(610, 410), Size = new Size(80, 25), DialogResult = DialogResult.Cancel };
            var atualizar = new Button { Text = "&Atualizar", Location = new Point(10, 410), Size = new Size(80, 25) };
            Controls.AddRange(new Control[] { dgvImpressoes, txtRelatorio, atualizar, imprimir, todas, sair });
            CancelButton = sair;
            dgvImpressoes.SelectionChanged += (s, e) => txtRelatorio.Text = Convert.ToString(Selecionada()?["Relatorio"]).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            atualizar.Click += (s, e) => Carregar();
            imprimir.Click += (s, e) =>
            {
                var linha = Selecionada();
                if (linha != null)
                    Imprimir(linha);
                Carregar();
            };
            todas.Click += (s, e) =>
            {
                foreach (DataRowView linha in ((DataTable)dgvImpressoes.DataSource).DefaultView)
                    Imprimir(linha.Row);
                Carregar();
            };
            Load += (s, e) => Carregar();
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
