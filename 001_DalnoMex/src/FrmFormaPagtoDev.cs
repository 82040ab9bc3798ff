/*
 * Works as a modal dialog: the constructor shows the refund value, binds the parts list to the
 * grid and fills the method list, and every add or remove recomputes what is left. Nothing reaches
 * the database until Confirmar, which needs the whole value split and then sends one insert per
 * part in a single call. The caller reads FormasPagtosDev and IsCancelado after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DalnoMex.Gerenciadores;
using DevExpress.XtraEditors;
using MaximusHelper;
using MaximusHelper.Db;
using NFCe.Classes.Cupom;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// How the value of a returned pre-sale is paid back to the customer: the operator splits the value
    /// among payment methods until nothing is left, and on confirming each part is recorded in
    /// CAIXA..DevolucaoFormaPagto under the pre-sale's number. FormasPagtosDev is the text of the parts
    /// for the return slip; IsCancelado is true when the operator gives up.
    /// </summary>
    public partial class FrmFormaPagtoDev : XtraForm
    {
        private readonly decimal _valor;
        private readonly long _numPrevenda;
        /// <summary>
        /// Bound to the grid, so grid row order matches list order and every edit here shows on
        /// screen.
        /// </summary>
        private readonly BindingList<FormaPagto> _partes = new BindingList<FormaPagto>();

        /// <summary>
        /// Starts true, so closing by Cancel, Esc or the window box leaves it true; only a
        /// successful Confirmar clears it.
        /// </summary>
        public bool IsCancelado { get; private set; } = true;

        public string FormasPagtosDev { get; private set; } = string.Empty;

        public FrmFormaPagtoDev(decimal valor, long numPrevenda)
        {
            InitializeComponent();
            _valor = valor;
            _numPrevenda = numPrevenda;
            lblValor.Text = "VALOR DA DEVOLUÇÃO R$ " + valor.ToString("N2");
            dgv.DataSource = _partes;
            // Offers only methods whose Codigo is zero or more.
            cmbForma.DataSource = _FormaPagto.FormasPgto.FindAll(f => f.Codigo >= 0);
            AtualizarRestante();
        }

        private void btnAdicionar_Click(object sender, EventArgs e)
        {
            Adicionar();
        }

        private void btnRemover_Click(object sender, EventArgs e)
        {
            // Removing by row index is correct because the grid is bound directly to _partes.
            if (dgv.CurrentRow != null)
                _partes.RemoveAt(dgv.CurrentRow.Index);
            AtualizarRestante();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Confirmar();
        }

        /// <summary>
        /// Recomputed on every read; for a value of 100 with parts of 60 and 40 it gives 0.
        /// </summary>
        private decimal Restante => _valor - _partes.Sum(p => p.Valor);

        private void AtualizarRestante()
        {
            lblRestante.Text = "RESTANTE R$ " + Restante.ToString("N2");
            // Prefills the next part with what is left, held at no less than zero.
            numValor.Value = Math.Max(Restante, 0);
        }

        private void Adicionar()
        {
            var forma = cmbForma.SelectedItem as FormaPagto;
            // No method chosen or a zero value is ignored without a message.
            if (forma == null || numValor.Value <= 0)
                return;
            // With 30 left, an entry of 50 is refused.
            if (numValor.Value > Restante)
            {
                Mbox.Show("VALOR MAIOR QUE O RESTANTE DA DEVOLUÇÃO.", MboxBtn.OK, MboxImg.Alerta);
                return;
            }
            // Each add makes a new entry, so one method can appear in several parts.
            _partes.Add(new FormaPagto { Codigo = forma.Codigo, Descricao = forma.Descricao, Valor = numValor.Value });
            AtualizarRestante();
        }

        private void Confirmar()
        {
            // The decimal comparison is exact, so even 0.01 left blocks confirmation.
            if (_partes.Count == 0 || Restante != 0)
            {
                Mbox.Show("DISTRIBUA TODO O VALOR DA DEVOLUÇÃO NAS FORMAS DE PAGAMENTO.", MboxBtn.OK, MboxImg.Alerta);
                return;
            }
            var comandos = new List<System.Data.IDbCommand>();
            var texto = new StringBuilder();
            foreach (var parte in _partes)
            {
                comandos.Add(DbHelper.CriarComando("INSERT INTO CAIXA..DevolucaoFormaPagto (NumCupom, CodigoFormaPagto, ValorDevolvido, DataDevolucao, CodEmpresa) " +
                                                   "VALUES (@NumCupom, @CodigoFormaPagto, @ValorDevolvido, GETDATE(), @CodEmpresa)")
                                      .AddParametro("@NumCupom", _numPrevenda).AddParametro("@CodigoFormaPagto", parte.Codigo)
                                      .AddParametro("@ValorDevolvido", parte.Valor).AddParametro("@CodEmpresa", GerenciadorStatico.NumeroLoja));
                texto.AppendLine(parte.Descricao + " .: " + parte.Valor.ToString("C2"));
            }
            try
            {
                // If this throws, the dialog stays open and neither output is set.
                new DbHelper().ExecuteNonQueryListaComandos(comandos, eTipoReplicacao.Volta);
            }
            catch (Exception ex)
            {
                Mbox.Show("NÃO FOI POSSÍVEL GRAVAR AS FORMAS DE PAGAMENTO DA DEVOLUÇÃO: " + ex.Message, MboxBtn.OK, MboxImg.Erro);
                return;
            }
            FormasPagtosDev = texto.ToString();
            IsCancelado = false;
            // Setting DialogResult closes the modal form and returns OK to ShowDialog.
            DialogResult = DialogResult.OK;
        }
    }
}
