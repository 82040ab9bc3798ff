using DalnoMex.Base;

namespace SelroVia._FormsUtil
{
    /// <summary>
    /// Asks for a user's login for a function (Funcao, e.g. "Entregador", names it in the title); the caller
    /// reads Valido, the user's Tipo (O operator, G manager, E courier…) and Login.
    /// </summary>
    public class FrmLogin : FrmLoginWS
    {
        public string Funcao { get; set; }

        public FrmLogin()
        {
            Name = "FrmLogin";
            Load += (s, e) => Text = "LOGIN - " + Funcao;
        }
    }
}
