using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DalnoMex
{
    /// <summary>
    /// Asks which kind of card payment to start on SiTef. Retorno is the SiTef function code of the choice
    /// (2 debit, 3 credit, 122 digital wallet / Pix) and the dialog ends with OK; Esc leaves Retorno at 0.
    /// </summary>
    public partial class FrmTipoCartaoTef : XtraForm
    {
        public int Retorno { get; private set; }

        public FrmTipoCartaoTef()
        {
            InitializeComponent();
        }

        private void btnDebito_Click(object sender, EventArgs e)
        {
            Escolher(2);
        }

        private void btnCredito_Click(object sender, EventArgs e)
        {
            Escolher(3);
        }

        private void btnCarteira_Click(object sender, EventArgs e)
        {
            Escolher(122);
        }

        private void FrmTipoCartaoTef_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1) Escolher(2);
            else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2) Escolher(3);
            else if (e.KeyCode == Keys.D3 || e.KeyCode == Keys.NumPad3) Escolher(122);
        }

        private void Escolher(int funcao)
        {
            Retorno = funcao;
            DialogResult = DialogResult.OK;
        }
    }
}
