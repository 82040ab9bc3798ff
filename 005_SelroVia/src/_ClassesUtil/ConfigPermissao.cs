using DalnoMex.Gerenciadores;
using Soldaren.Comp.Classes.Geral;

namespace SelroVia._ClassesUtil
{
    /// <summary>Permissions by screen and function (DETNEW..ConfigPermissao), granted by a login of an allowed level.</summary>
    public static class ConfigPermissao
    {
        /// <summary>
        /// Whether the function may run: a function with no level, or level "T", is free; otherwise a user
        /// of one of its levels logs in. The user who authorised comes back in usuario.
        /// </summary>
        /// <param name="parametro">Accepted for the callers that pass it; the check does not depend on it.</param>
        public static bool Validar(string tela, string funcao, out Usuario usuario, object parametro = null)
        {
            usuario = null;
            if (!_Persistencia.ValidarPermissao(tela, funcao, out string login))
                return false;
            usuario = (string.IsNullOrEmpty(login) ? null : Usuario.Buscar(login)) ?? new Usuario { Login = login };
            return true;
        }
    }
}
