using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DalnoMex.Gerenciadores;
using SelroVia._ClassesUtil;
using Soldaren.Comp.Classes.Caixa;

namespace DalnoMex
{
    /// <summary>
    /// Cash movements of the operator (withdrawal, supply and the other kinds of CAIXA..CadMovimento):
    /// lists the operator's movements of the day, or of the open shift on a 24-hour till, records a new one
    /// (with a supervisor's login when the terminal asks a password for withdrawals) and prints its slip,
    /// and deletes one recorded by mistake.
    /// </summary>
    public class FrmMovimentacao : Form
    {
        private readonly bool _caixaVinteQuatroHoras;
        private readonly ComboBox cmbTipo = new ComboBox { Location = new Point(90, 12), Width = 250, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly NumericUpDown numValor = new NumericUpDown { Location = new Point(90, 42), Width = 120, DecimalPlaces = 2, Maximum = 9999999 };
        private readonly TextBox txtDescricao = new TextBox { Location = new Point(90, 72), Width = 390, MaxLength = 50 };
        private readonly DataGridView dgv = new DataGridView
        {
            Location = new Point(10, 135), Size = new Size(470, 200), ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoGenerateColumns = false
        };

        public FrmMovimentacao() : this(false)
        {
        }

        /// <param name="caixaVinteQuatroHoras">The till runs 24 hours: the list covers the operator's open shift, not the day.</param>
        public FrmMovimentacao(bool caixaVinteQuatroHoras)
        {
            _caixaVinteQuatroHoras = caixaVinteQuatroHoras;
            Name = "FrmMovimentacao";
            Text = "MOVIMENTAÇÕES DO CAIXA";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(490, 380);
            dgv.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Seq.", DataPropertyName = "Sequencia", Width = 45 });
            dgv.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Data", DataPropertyName = "Data", Width = 110 });
            dgv.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Descrição", DataPropertyName = "Descricao", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgv.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Valor", DataPropertyName = "Valor", Width = 80, DefaultCellStyle = { Format = "N2" } });
            cmbTipo.DisplayMember = "Descricao";
            var gravar = new Button { Text = "&Gravar", Location = new Point(310, 102) };
            var excluir = new Button { Text = "E&xcluir", Location = new Point(10, 345) };
            var fechar = new Button { Text = "&Fechar", Location = new Point(395, 345), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Tipo", Location = new Point(10, 15), AutoSize = true }, cmbTipo,
                new Label { Text = "Valor", Location = new Point(10, 45), AutoSize = true }, numValor,
                new Label { Text = "Descrição", Location = new Point(10, 75), AutoSize = true }, txtDescricao, gravar, dgv, excluir, fechar
            });
            AcceptButton = gravar;
            CancelButton = fechar;
            fechar.Click += (s, e) => Close();
            gravar.Click += (s, e) => Gravar();
            excluir.Click += (s, e) => Excluir();
            cmbTipo.SelectedIndexChanged += (s, e) =>
            {
                if (cmbTipo.SelectedItem is Movimentacao tipo)
                    txtDescricao.Text = tipo.DescPadrao;
            };
            Load += (s, e) =>
            {
                cmbTipo.DataSource = _Movimentacoes.Buscar();
                Listar();
                ActiveControl = numValor;
            };
            FormClosed += (s, e) => Geral.EmProcesso = false;
        }

        private void Listar()
        {
            if (!_caixaVinteQuatroHoras)
            {
                dgv.DataSource = _Movimentacoes.BuscarMovOperador(Geral.operador, DateTime.Now);
                return;
            }
            var turno = AbertFechamentoCaixa.ObterAbertFechamentoCaixaOpeAbert(Geral.operador, DateTime.Now, _Terminal.Dados.CodEmpresa);
            dgv.DataSource = _Movimentacoes.BuscarMovOperadorNovo(Geral.operador, turno?.DataAbertura ?? DateTime.Today, DateTime.Now);
        }

        private void Gravar()
        {
            if (!(cmbTipo.SelectedItem is Movimentacao tipo) || numValor.Value <= 0)
            {
                Mbox.Show("INFORME O TIPO E O VALOR DA MOVIMENTAÇÃO.", MboxBtn.OK, MboxImg.Alerta);
                return;
            }
            if (_Terminal.SenhaSangria && tipo.Descricao.ToUpper().Contains("SANGRIA"))
            {
                var login = new Base.FrmLoginWS { Mensagem = "Autorização para a movimentação do caixa." };
                login.ShowDialog();
                if (!login.Valido)
                    return;
            }
            var mov = new Movimentacao
            {
                Codigo = tipo.Codigo,
                Data = DateTime.Now,
                Operador = Geral.operador,
                Descricao = txtDescricao.Text.Trim().Length > 0 ? txtDescricao.Text.Trim() : tipo.Descricao,
                Valor = (double)numValor.Value
            };
            if (!_Movimentacoes.Gravar(ref mov))
                return;

            var comprovante = new StringBuilder();
            comprovante.AppendLine("<n><ce> COMPROVANTE DE MOVIMENTACAO </ce></n>");
            comprovante.AppendLine("<n><ce> " + tipo.Descricao + " </ce></n>");
            comprovante.AppendLine();
            comprovante.AppendLine("Data .: " + mov.Data.ToString("dd/MM/yyyy HH:mm:ss") + "  Seq .: " + mov.Sequencia);
            comprovante.AppendLine("Descricao .: " + mov.Descricao);
            comprovante.AppendLine("Valor .: " + mov.Valor.ToString("F"));
            comprovante.AppendLine("Operador .: " + Geral.operador);
            comprovante.AppendLine();
            comprovante.AppendLine("<ce>__________________________________</ce>");
            comprovante.AppendLine("<ce>          Ass. Operador           </ce>");
            comprovante.AppendLine();
            comprovante.AppendLine("<ce>__________________________________</ce>");
            comprovante.AppendLine("<ce>         Ass. Responsavel         </ce>");
            Geral.bema.GerarRelatoriosGerenciais(comprovante.ToString());
            if (_Terminal.QuantVias > 1)
                Geral.bema.GerarRelatoriosGerenciais(comprovante.ToString());

            numValor.Value = 0;
            Listar();
        }

        private void Excluir()
        {
            if (!(dgv.CurrentRow?.DataBoundItem is Movimentacao mov))
                return;
            if (Mbox.Show("EXCLUIR A MOVIMENTAÇÃO " + mov.Sequencia + " - " + mov.Descricao + "?", MboxBtn.YesNo, MboxImg.Question) != DialogResult.Yes)
                return;
            _Movimentacoes.Excluir(mov);
            Listar();
        }
    }
}
