using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// Takes the data of a cheque given in payment: its CMC7 line (typed or read by the reader, 30 digits
    /// once the separators are dropped) and its due date. Retorno tells whether the operator confirmed.
    /// </summary>
    public partial class FrmCheque : XtraForm
    {
        public bool Retorno { get; private set; }

        public string CMC7 { get; private set; }

        public DateTime DataVenc { get; private set; }

        public FrmCheque()
        {
            InitializeComponent();
            dtVenc.MinDate = DateTime.Today;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            var cmc7 = Geral.LimparCaracteres(txtCmc7.Text);
            if (cmc7.Length != 30)
            {
                Mbox.Show("CMC7 INVÁLIDO: SÃO 30 DÍGITOS.", MboxBtn.OK, MboxImg.Erro);
                txtCmc7.Focus();
                return;
            }
            CMC7 = cmc7;
            DataVenc = dtVenc.Value.Date;
            Retorno = true;
            DialogResult = DialogResult.OK;
        }
    }
}
