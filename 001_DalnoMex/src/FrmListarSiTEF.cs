using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRINOFEN.Tef.SiTef;
using DalnoMex.Gerenciadores;
using MaximusHelper.Db;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// The SiTef transactions of this terminal on a day (CAIXA..FormaPagamentoSitef, whose date field 105
    /// comes as yyyyMMddHHmmss), with the card brand named; the first or second receipt of the chosen one
    /// can be printed again.
    /// </summary>
    public class FrmListarSiTEF : Form
    {
        private readonly DateTimePicker dtData = new DateTimePicker { Location = new Point(50, 10), Width = 110, Format = DateTimePickerFormat.Short };
        private readonly DataGridView dgvTransacoes = new DataGridView
        {
            Location = new Point(10, 40), Size = new Size(760, 360), ReadOnly = true, AllowUserToAddRows = false,
            AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
            RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells
        };

        public FrmListarSiTEF()
        {
            Text = "TRANSAÇÕES SITEF";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(780, 445);
            Icon = Properties.Resources.Maximus_CAIXA_Cor_Forte;
            var pesquisar = new Button { Text = "&Pesquisar", Location = new Point(170, 9), Size = new Size(85, 23) };
            var via1 = new Button { Text = "&1ª via", Location = new Point(510, 410), Size = new Size(80, 25) };
            var via2 = new Button { Text = "&2ª via", Location = new Point(600, 410), Size = new Size(80, 25) };
            var sair = new Button { Text = "&Sair", Location = new Point(690, 410), Size = new Size(80, 25), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { new Label { Text = "Data", Location = new Point(10, 14), AutoSize = true }, dtData, pesquisar, dgvTransacoes, via1, via2, sair });
            AcceptButton = pesquisar;
            CancelButton = sair;
            pesquisar.Click += (s, e) => Pesquisar();
            via1.Click += (s, e) => Reimprimir(PersistenciaSiTef.RetonaComprovante1);
            via2.Click += (s, e) => Reimprimir(PersistenciaSiTef.RetonaComprovante2);
            Load += (s, e) => Pesquisar();
        }

        private void Pesquisar()
        {
            var cmd = DbHelper.CriarComando("SELECT Id, DataHora_Tipo_105 AS DataHora, BandeiraCartao_Tipo_132 AS Bandeira, '' AS Descricao, " +
                                            "NsuSitef_Tipo_133 AS NsuSitef, NsuHostAutorizador_Tipo_134 AS NsuHost, NumeroParcelas_Tipo_505 AS Parcelas, " +
                                            "ValorOperacao AS Valor, NumNfce, NumPrevenda, Impressa FROM CAIXA..FormaPagamentoSitef " +
                                            "WHERE CodEmpresa = @CodEmpresa AND NumTerminal = @NumTerminal " +
                                            "AND LEFT(CAST(DataHora_Tipo_105 AS nvarchar(max)), 8) = @Dia ORDER BY NumSequencial DESC")
                              .AddParametro("@CodEmpresa", _Terminal.NumLoja).AddParametro("@NumTerminal", _Terminal.NumTerminal)
                              .AddParametro("@Dia", dtData.Value.ToString("yyyyMMdd"));
            var tabela = new DbHelper().GetDataTable(cmd);
            var bandeiras = BandeiraCartao.BandeiraCartoes();
            foreach (DataRow linha in tabela.Rows)
                linha["Descricao"] = bandeiras.FirstOrDefault(b => b.Codigo == Convert.ToString(linha["Bandeira"]))?.Descricao?.Trim() ?? string.Empty;
            dgvTransacoes.DataSource = tabela;
            if (dgvTransacoes.Columns.Contains("Id"))
                dgvTransacoes.Columns["Id"].Visible = false;
        }

        private void Reimprimir(Func<string, int, string> comprovante)
        {
            var linha = (dgvTransacoes.CurrentRow?.DataBoundItem as DataRowView)?.Row;
            if (linha == null)
                return;
            var texto = comprovante(Convert.ToString(linha["Id"]), _Terminal.NumLoja);
            if (string.IsNullOrWhiteSpace(texto))
            {
                Mbox.Show("Transação sem comprovante.", MboxBtn.Ok, MboxImg.Alerta);
                return;
            }
            Geral.bema.GerarRelatoriosGerenciais(texto);
        }
    }
}
