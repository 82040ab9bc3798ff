using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DalnoMex.Gerenciadores;
using MaximusHelper;
using MaximusHelper.Db;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// Changes how a return was paid back: the operator picks the return (its number, or from
    /// FrmConsultarFormaPagtosDev), chooses one of its payment parts in CAIXA..DevolucaoFormaPagto and the
    /// payment method that part becomes.
    /// </summary>
    public class FrmAlterarFormaPagtoDev : Form
    {
        private readonly DbHelper _db = new DbHelper();
        private readonly TextBox txtNumCupom = new TextBox { Location = new Point(90, 10), Width = 110 };
        private readonly ComboBox cmbFormaPagto = new ComboBox { Location = new Point(120, 220), Width = 250, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly DataGridView dgvFormas = new DataGridView
        {
            Location = new Point(10, 40), Size = new Size(460, 170), ReadOnly = true, AllowUserToAddRows = false,
            AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
            AutoGenerateColumns = false, RowHeadersVisible = false
        };
        private long _numCupom;

        public FrmAlterarFormaPagtoDev()
        {
            Text = "ALTERAR FORMA DE PAGAMENTO DA DEVOLUÇÃO";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(480, 285);
            Icon = Properties.Resources.Maximus_CAIXA_Cor_Forte;
            dgvFormas.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Forma", DataPropertyName = "Descricao", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgvFormas.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Valor", DataPropertyName = "ValorDevolvido", Width = 90, DefaultCellStyle = { Format = "N2" } });
            dgvFormas.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Data", DataPropertyName = "DataDevolucao", Width = 120, DefaultCellStyle = { Format = "dd/MM/yyyy HH:mm" } });
            cmbFormaPagto.DisplayMember = "Descricao";
            cmbFormaPagto.ValueMember = "Codigo";
            cmbFormaPagto.DataSource = _FormaPagto.FormasPgto.FindAll(f => f.Codigo >= 0);
            var consultar = new Button { Text = "...", Location = new Point(205, 9), Size = new Size(30, 23) };
            var alterar = new Button { Text = "&Alterar", Location = new Point(305, 252), Size = new Size(80, 25) };
            var sair = new Button { Text = "&Sair", Location = new Point(390, 252), Size = new Size(80, 25), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Nº devolução", Location = new Point(10, 14), AutoSize = true }, txtNumCupom, consultar, dgvFormas,
                new Label { Text = "Nova forma", Location = new Point(10, 224), AutoSize = true }, cmbFormaPagto, alterar, sair
            });
            CancelButton = sair;
            txtNumCupom.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Enter) return;
                e.SuppressKeyPress = true;
                Carregar(txtNumCupom.Text.ToInt64());
            };
            consultar.Click += (s, e) =>
            {
                var frm = new FrmConsultarFormaPagtosDev { Icon = Icon };
                frm.ShowDialog();
                if (frm.NumCupom > 0)
                    Carregar(frm.NumCupom);
            };
            alterar.Click += (s, e) => Alterar();
        }

        private void Carregar(long numCupom)
        {
            _numCupom = numCupom;
            txtNumCupom.Text = numCupom.ToString();
            var cmd = DbHelper.CriarComando("SELECT d.CodigoFormaPagto, COALESCE(f.Descricao_fp, 'Não identificado') AS Descricao, d.ValorDevolvido, d.DataDevolucao " +
                                            "FROM CAIXA..DevolucaoFormaPagto d LEFT JOIN CAIXA..FormaPagto f ON f.Codigo_fp = d.CodigoFormaPagto " +
                                            "WHERE d.NumCupom = @NumCupom AND d.CodEmpresa = @CodEmpresa")
                              .AddParametro("@NumCupom", numCupom).AddParametro("@CodEmpresa", GerenciadorStatico.NumeroLoja);
            dgvFormas.DataSource = _db.GetDataTable(cmd);
            if (dgvFormas.Rows.Count == 0)
                Mbox.Show("Devolução não encontrada.", MboxBtn.Ok, MboxImg.Alerta);
        }

        /// <summary>The part is found by its return, method, value and time, as the table has no key of its own.</summary>
        private void Alterar()
        {
            var linha = (dgvFormas.CurrentRow?.DataBoundItem as DataRowView)?.Row;
            if (linha == null || cmbFormaPagto.SelectedValue == null)
                return;
            var nova = Convert.ToInt32(cmbFormaPagto.SelectedValue);
            if (nova == Convert.ToInt32(linha["CodigoFormaPagto"]))
                return;
            if (Mbox.Show("Alterar " + linha["Descricao"] + " para " + cmbFormaPagto.Text + "?", MboxBtn.SimNao, MboxImg.Pergunta) != DialogResult.Yes)
                return;
            var cmd = DbHelper.CriarComando("UPDATE CAIXA..DevolucaoFormaPagto SET CodigoFormaPagto = @Nova WHERE NumCupom = @NumCupom AND CodEmpresa = @CodEmpresa " +
                                            "AND CodigoFormaPagto = @Atual AND ValorDevolvido = @Valor AND DataDevolucao = @Data")
                              .AddParametro("@Nova", nova).AddParametro("@NumCupom", _numCupom).AddParametro("@CodEmpresa", GerenciadorStatico.NumeroLoja)
                              .AddParametro("@Atual", linha["CodigoFormaPagto"]).AddParametro("@Valor", linha["ValorDevolvido"]).AddParametro("@Data", linha["DataDevolucao"]);
            _db.ExecuteNonQuery(cmd, eTipoReplicacao.Volta);
            Carregar(_numCupom);
        }
    }
}
