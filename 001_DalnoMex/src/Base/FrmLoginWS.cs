using System;
using System.Drawing;
using System.Windows.Forms;
using DalnoMex.Gerenciadores;

namespace DalnoMex.Base
{
    /// <summary>
    /// Asks a user to log in to authorise something (Mensagem says what); the caller reads Valido, the
    /// user's Tipo (O operator, G manager, A administrator…) and Login.
    /// </summary>
    public class FrmLoginWS : Form
    {
        private readonly Label lblMensagem = new Label { AutoSize = false, Location = new Point(10, 8), Size = new Size(380, 34) };
        private readonly TextBox txtLogin = new TextBox();
        private readonly TextBox txtSenha = new TextBox { UseSystemPasswordChar = true };

        public bool Valido { get; private set; }

        public string Tipo { get; private set; } = "";

        public string Login { get; private set; } = "";

        public string Mensagem
        {
            get { return lblMensagem.Text; }
            set { lblMensagem.Text = value; }
        }

        public FrmLoginWS()
        {
            Name = "FrmLoginWS";
            Text = "AUTORIZAÇÃO";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 150);
            var ok = new Button { Text = "OK", Location = new Point(230, 115) };
            var cancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(315, 115) };
            Controls.AddRange(new Control[]
            {
                lblMensagem,
                new Label { Text = "Usuário", Location = new Point(10, 50), AutoSize = true }, txtLogin,
                new Label { Text = "Senha", Location = new Point(10, 82), AutoSize = true }, txtSenha, ok, cancelar
            });
            txtLogin.SetBounds(80, 47, 305, 20);
            txtSenha.SetBounds(80, 79, 305, 20);
            AcceptButton = ok;
            CancelButton = cancelar;
            ok.Click += (s, e) =>
            {
                string tipo = "";
                Valido = _Operador.ValidarUsuario(txtLogin.Text.Trim(), txtSenha.Text, ref tipo);
                if (!Valido)
                {
                    MessageBox.Show("Usuário ou senha inválidos.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                Tipo = tipo.Trim();
                Login = txtLogin.Text.Trim();
                DialogResult = DialogResult.OK;
            };
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Valido = false;
            txtLogin.Clear();
            txtSenha.Clear();
            txtLogin.Focus();
        }
    }
}
