using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DalnoMex
{
    /// <summary>
    /// Asks the operator for one line of text (the reason of a cancellation, a card password…): the
    /// caller sets the question with SetarMensagem and reads Retorno, which is empty when the operator
    /// gives up (Esc).
    /// </summary>
    public partial class FrmInput : XtraForm
    {
        public string Retorno { get; private set; } = string.Empty;

        public FrmInput()
        {
            InitializeComponent();
        }

        public void SetarMensagem(string mensagem)
        {
            lblMensagem.Text = mensagem;
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            Retorno = txtValor.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
