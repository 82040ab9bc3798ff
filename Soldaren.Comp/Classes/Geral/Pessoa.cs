using BeltavikModel._Empresa;
using NordeNo._Empresa;

namespace Soldaren.Comp.Classes.Geral
{
    /// <summary>A customer or supplier: the row PessoaDao reads.</summary>
    public class Pessoa : PessoaModel
    {
        /// <summary>The person with their city, or null when there is none with that code.</summary>
        public static Pessoa Buscar(long codPessoa)
        {
            return Copia.De<Pessoa>(PessoaDao.Buscar(codPessoa));
        }
    }
}
