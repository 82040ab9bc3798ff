using System;
using DalnoMex.Base;

namespace SelroVia._FormsUtil
{
    /// <summary>
    /// Asks for a user's login for a function (Funcao, e.g. "Entregador", names it in the title); the caller
    /// reads Valido, the user's Tipo (O operator, G manager, E courier…) and Login.
    /// </summary>
    public partial class FrmLogin : FrmLoginWS
    {
        public string Funcao { get; set; }

        public FrmLogin()
        {
            InitializeComponent();
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            Text = "LOGIN - " + Funcao;
        }
    }
}
