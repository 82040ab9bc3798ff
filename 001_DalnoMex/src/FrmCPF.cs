using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// Asks for the CPF (or CNPJ) and name of the customer when the sale's customer has no valid one, and
    /// writes them on the current customer (_Cliente.CliAtual) for the coupon. Esc, or confirming an empty
    /// document, leaves the customer as it was.
    /// </summary>
    public partial class FrmCPF : XtraForm
    {
        public string Nome
        {
            get { return txtNome.Text; }
            set { txtNome.Text = value; }
        }

        public FrmCPF()
        {
            InitializeComponent();
            ActiveControl = txtCpf;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Confirmar();
        }

        private void Confirmar()
        {
            var documento = Geral.LimparCaracteres(txtCpf.Text);
            if (documento.Length == 0)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            if (!Geral.ValidarCpf(documento) && !Geral.ValidadeCnpj(documento))
            {
                Mbox.Show("CPF / CNPJ INVÁLIDO!", MboxBtn.OK, MboxImg.Erro);
                txtCpf.SelectAll();
                txtCpf.Focus();
                return;
            }
            var cliente = Gerenciadores._Cliente.CliAtual;
            cliente.CPF = documento;
            var nome = Geral.LimparTextoSimbolos(txtNome.Text);
            if (nome.Length > 0)
                cliente.Nome = nome;
            Gerenciadores._Cliente.CliAtual = cliente;
            DialogResult = DialogResult.OK;
        }
    }
}
