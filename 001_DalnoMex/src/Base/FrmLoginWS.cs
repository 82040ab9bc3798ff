using System;
using System.Windows.Forms;
using DalnoMex.Gerenciadores;
using DevExpress.XtraEditors;

namespace DalnoMex.Base
{
    /// <summary>
    /// Asks a user to log in to authorise something (Mensagem says what); the caller reads Valido, the
    /// user's Tipo (O operator, G manager, A administrator…) and Login.
    /// </summary>
    public partial class FrmLoginWS : XtraForm
    {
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
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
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
