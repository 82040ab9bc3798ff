using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalnoMex.Gerenciadores;
using DevExpress.XtraEditors;
using SelroVia._ClassesUtil;
using Soldaren.Comp.Classes.Config;

namespace DalnoMex
{
    /// <summary>
    /// Authorises a sale paid on an agreement (convênio) card: the operator gives the card (the member's
    /// code) and the number of instalments, the agreement service records the purchase of Valor for the
    /// pre-sale NumPrevenda (AnteDup keeps it from being recorded twice), and the slips it returns are
    /// queued to print with the coupon. Retorno tells whether it was authorised; RetNSU is the
    /// authorisation number.
    /// </summary>
    public partial class FrmConvenio : XtraForm
    {
        public long NumPrevenda { get; set; }

        public decimal Valor { get; set; }

        public string AnteDup { get; set; }

        public bool Retorno { get; private set; }

        public long RetNSU { get; private set; }

        public FrmConvenio()
        {
            InitializeComponent();
            ActiveControl = txtCartao;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Autorizar();
        }

        private void FrmConvenio_Load(object sender, EventArgs e)
        {
            lblValor.Text = "VALOR R$ " + Valor.ToString("N2");
            // The customer of the sale, when a member, is the likely card holder.
            var cliente = _Cliente.CliAtual;
            if (!string.IsNullOrEmpty(cliente.CodConvenio) && cliente.CodConvenio != "0")
                txtCartao.Text = cliente.id.ToString();
        }

        private void Autorizar()
        {
            if (!int.TryParse(txtCartao.Text.Trim(), out _))
            {
                Mbox.Show("CARTÃO INVÁLIDO.", MboxBtn.OK, MboxImg.Erro);
                txtCartao.Focus();
                return;
            }
            // On refusal the service's message was already shown; the operator may correct and retry.
            if (!_Convenio.RealizaTransacao(txtCartao.Text.Trim(), Valor, (int)numParc.Value, out List<string> comprovantes, NumPrevenda, out long nsu, AnteDup))
                return;
            foreach (var texto in comprovantes)
            {
                _ECF.GravaCupomVinculado(TipoCupom.Vinculado, texto, "CONVENIO", Valor);
                if (_Terminal.DuasViasConv)
                    _ECF.GravaCupomVinculado(TipoCupom.Vinculado, texto, "CONVENIO", Valor);
            }
            RetNSU = nsu;
            Retorno = true;
            DialogResult = DialogResult.OK;
        }
    }
}
