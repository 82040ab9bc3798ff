using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NFCe.Classes.Cupom;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// For a card payment taken on a stand-alone card machine (POS): asks the NSU printed on the machine's
    /// slip and the number of instalments. The caller reads NSU and numParcelas after OK.
    /// </summary>
    public partial class FrmParcelasCartao : XtraForm
    {
        public string NSU { get; private set; }

        public int numParcelas { get; private set; }

        public FrmParcelasCartao(FormaPagto formaPagto)
        {
            InitializeComponent();
            lblFormaPagto.Text = formaPagto.Descricao + "  R$ " + formaPagto.Valor.ToString("N2");
            ActiveControl = txtNsu;
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            if (txtNsu.Text.Trim().Length == 0)
            {
                Mbox.Show("INFORME O NSU DO COMPROVANTE DO CARTÃO.", MboxBtn.OK, MboxImg.Alerta);
                txtNsu.Focus();
                return;
            }
            NSU = txtNsu.Text.Trim();
            numParcelas = (int)numParc.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
