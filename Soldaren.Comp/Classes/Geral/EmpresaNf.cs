using BeltavikModel._Empresa;
using NordeNo._Empresa;

namespace Soldaren.Comp.Classes.Geral
{
    /// <summary>A company (store) that issues fiscal documents: the row EmpresaNfDao reads.</summary>
    public class EmpresaNf : EmpresaModel
    {
        /// <summary>The company with its city, or null when there is none with that code.</summary>
        public static EmpresaNf GetFindEmpresa(int codEmpresa)
        {
            return Copia.De<EmpresaNf>(EmpresaNfDao.GetFindEmpresa(codEmpresa));
        }
    }
}
