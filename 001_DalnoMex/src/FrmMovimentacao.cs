/*
 * Lists, records and deletes operator cash movements, relisting after each change so the grid
 * shows the stored state. Gravar checks the type and value, may require a FrmLoginWS login, and
 * builds the Movimentacao. It passes that object by ref to _Movimentacoes.Gravar and then reads it
 * for the slip, so the slip shows whatever the call left in it, Sequencia included. The slip is
 * printed once or twice. Closing by any path clears Geral.EmProcesso.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DalnoMex.Gerenciadores;
using DevExpress.XtraEditors;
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
    public partial class FrmMovimentacao : XtraForm
    {
        /// <summary>
        /// Fixed at construction; it picks which query Listar runs.
        /// </summary>
        private readonly bool _caixaVinteQuatroHoras;

        public FrmMovimentacao() : this(false)
        {
        }

        /// <param name="caixaVinteQuatroHoras">The till runs 24 hours: the list covers the operator's open shift, not the day.</param>
        public FrmMovimentacao(bool caixaVinteQuatroHoras)
        {
            _caixaVinteQuatroHoras = caixaVinteQuatroHoras;
            InitializeComponent();
        }

        private void FrmMovimentacao_Load(object sender, EventArgs e)
        {
            // Binding the list selects the first type and raises SelectedIndexChanged, which puts
            // that type's DescPadrao in the description.
            cmbTipo.DataSource = _Movimentacoes.Buscar();
            Listar();
            ActiveControl = numValor;
        }

        private void FrmMovimentacao_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, including Esc through CancelButton.
            Geral.EmProcesso = false;
        }

        private void cmbTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a type overwrites any typed description with that type's default.
            if (cmbTipo.SelectedItem is Movimentacao tipo)
                txtDescricao.Text = tipo.DescPadrao;
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            Gravar();
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            Excluir();
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Listar()
        {
            if (!_caixaVinteQuatroHoras)
            {
                dgv.DataSource = _Movimentacoes.BuscarMovOperador(Geral.operador, DateTime.Now);
                return;
            }
            // Lists from the opening of the operator's open shift. With no open shift found, it
            // lists from midnight today.
            var turno = AbertFechamentoCaixa.ObterAbertFechamentoCaixaOpeAbert(Geral.operador, DateTime.Now, _Terminal.Dados.CodEmpresa);
            dgv.DataSource = _Movimentacoes.BuscarMovOperadorNovo(Geral.operador, turno?.DataAbertura ?? DateTime.Today, DateTime.Now);
        }

        private void Gravar()
        {
            // A zero value is rejected together with a missing type.
            if (!(cmbTipo.SelectedItem is Movimentacao tipo) || numValor.Value <= 0)
            {
                Mbox.Show("INFORME O TIPO E O VALOR DA MOVIMENTAÇÃO.", MboxBtn.OK, MboxImg.Alerta);
                return;
            }
            // The supervisor login is needed only when the terminal flag is set and the type's
            // description contains SANGRIA in any case. Closing the login without a valid result
            // saves nothing.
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
            // On a failed save nothing is printed, and the typed values stay in place for another
            // try.
            if (!_Movimentacoes.Gravar(ref mov))
                return;

            // The tags are passed as-is inside the text to GerarRelatoriosGerenciais.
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
            // Any QuantVias above 1 gives exactly one extra copy; for example, 3 still prints two.
            if (_Terminal.QuantVias > 1)
                Geral.bema.GerarRelatoriosGerenciais(comprovante.ToString());

            // Only the value is reset, so pressing Enter again (Gravar is the AcceptButton) is
            // rejected until a new value is typed.
            numValor.Value = 0;
            Listar();
        }

        private void Excluir()
        {
            // Does nothing unless the current row is bound to a Movimentacao.
            if (!(dgv.CurrentRow?.DataBoundItem is Movimentacao mov))
                return;
            if (Mbox.Show("EXCLUIR A MOVIMENTAÇÃO " + mov.Sequencia + " - " + mov.Descricao + "?", MboxBtn.YesNo, MboxImg.Question) != DialogResult.Yes)
                return;
            // The result of the delete is not checked; the grid is relisted either way.
            _Movimentacoes.Excluir(mov);
            Listar();
        }
    }
}
