using System.Drawing;
using System.Windows.Forms;
using SelroVia._ClassesUtil;

namespace DalnoMex
{
    /// <summary>
    /// Asks for the CPF (or CNPJ) and name of the customer when the sale's customer has no valid one, and
    /// writes them on the current customer (_Cliente.CliAtual) for the coupon. Esc, or confirming an empty
    /// document, leaves the customer as it was.
    /// </summary>
    public class FrmCPF : Form
    {
        private readonly TextBox txtNome = new TextBox { Location = new Point(90, 12), Width = 320, MaxLength = 60 };
        private readonly TextBox txtCpf = new TextBox { Location = new Point(90, 42), Width = 160, MaxLength = 18 };

        public string Nome
        {
            get { return txtNome.Text; }
            set { txtNome.Text = value; }
        }

        public FrmCPF()
        {
            Text = "CPF / CNPJ DO CLIENTE";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 110);
            var ok = new Button { Text = "&Confirma", Location = new Point(250, 75) };
            var cancela = new Button { Text = "Canc&ela", Location = new Point(335, 75), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Nome", Location = new Point(10, 15), AutoSize = true }, txtNome,
                new Label { Text = "CPF / CNPJ", Location = new Point(10, 45), AutoSize = true }, txtCpf, ok, cancela
            });
            AcceptButton = ok;
            CancelButton = cancela;
            ActiveControl = txtCpf;
            ok.Click += (s, e) => Confirmar();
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
