using System;
using System.Windows.Forms;
using DalnoMex.Base;
using DalnoMex.Gerenciadores;

namespace DalnoMex
{
    /// <summary>
    /// The operator's login on the PDV. The result goes to Geral.obj: ValidarUsuario and the user's code in
    /// Operador. With Geral.obj.ParametroLogin "O" (opening a shift) the user must be an operator, a manager
    /// or an administrator.
    /// </summary>
    public partial class FrmLogin : FrmLoginWS
    {
        public FrmLogin()
        {
            InitializeComponent();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Geral.obj.ValidarUsuario = false;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            Geral.obj.ValidarUsuario = Valido && (Geral.obj.ParametroLogin != "O" || Tipo.IN("O", "G", "A"));
            if (Geral.obj.ValidarUsuario)
                Geral.obj.Operador = _Operador.BuscaCodUsr(Login).ToString();
        }
    }
}
