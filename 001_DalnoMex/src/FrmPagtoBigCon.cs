using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PBM.Serializadas;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// Payment of a PBM pre-sale whose authoriser offers payment options (_Source, tFormaPagto items): shows
    /// the authorised total (Total) and the part the agreement may pay (TotAut), and lets the operator pick
    /// the option and the amount the agreement pays. CodFP is the option's code, or -1 when the operator
    /// gives up; TotalConv is the agreement amount, from 0 to Total.
    /// </summary>
    public partial class FrmPagtoBigCon : XtraForm
    {
        public decimal Total { get; set; }

        public decimal TotAut { get; set; }

        public List<object> _Source { get; set; }

        public int CodFP { get; private set; } = -1;

        public decimal TotalConv { get; private set; }

        public FrmPagtoBigCon()
        {
            InitializeComponent();
        }

        private void FrmPagtoBigCon_Load(object sender, EventArgs e)
        {
            lstFormas.DataSource = _Source;
            lblTotal.Text = "TOTAL AUTORIZADO R$ " + Total.ToString("N2");
            numConv.Maximum = Total;
            numConv.Value = TotAut > Total ? Total : TotAut < 0 ? 0 : TotAut;
            ActiveControl = lstFormas;
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            Confirmar();
        }

        private void Confirmar()
        {
            var forma = lstFormas.SelectedItem as tFormaPagto;
            if (forma == null)
            {
                Mbox.Show("SELECIONE UMA FORMA DE PAGAMENTO.", MboxBtn.OK, MboxImg.Alerta);
                return;
            }
            CodFP = forma.CODIGO;
            TotalConv = numConv.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
