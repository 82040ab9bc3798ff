using System.Collections.Generic;
using MaximusHelper.Db;

namespace Soldaren.Comp.Classes.Geral
{
    /// <summary>A user of CAIXA..Usuarios (Tipo: O operator, G manager, A administrator, E courier).</summary>
    public class Usuario
    {
        public int Codigo { get; set; }

        public string Nome { get; set; }

        public string Login { get; set; }

        public string Senha { get; set; }

        public string Tipo { get; set; }

        private const string Select = "SELECT Codigo_usr AS Codigo, Nome_usr AS Nome, Login_usr AS Login, Tipo_usr AS Tipo FROM CAIXA..Usuarios";

        /// <summary>The user with that login, or null.</summary>
        public static Usuario Buscar(string login)
        {
            return new DbHelper().GetObjeto<Usuario>(DbHelper.CriarComando(Select + " WHERE Login_usr = @login").AddParametro("@login", login));
        }

        /// <summary>The couriers (users of type E).</summary>
        public static List<Usuario> BuscarEntregadores()
        {
            return new DbHelper().GetListaObjetos<Usuario>(DbHelper.CriarComando(Select + " WHERE Tipo_usr = 'E'"));
        }
    }
}
