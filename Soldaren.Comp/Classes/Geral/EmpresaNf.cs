using System.Collections.Generic;
using System.Linq;
using BeltavikModel._Empresa;
using NordeNo._Empresa;

namespace Soldaren.Comp.Classes.Geral
{
    /// <summary>A company (store) that issues fiscal documents: the row EmpresaNfDao reads.</summary>
    public class EmpresaNf : EmpresaModel
    {
        /// <summary>The company as a pick list shows it: code, name and CNPJ.</summary>
        public string EmpresaFullCnpj => CodEmpresa + " - " + RazaoSocial + " - " + Cnpj;

        /// <summary>Every company.</summary>
        public static List<EmpresaNf> Buscar()
        {
            return EmpresaNfDao.Buscar().Select(Copia.De<EmpresaNf>).ToList();
        }

        /// <summary>The company with its city, or null when there is none with that code.</summary>
        public static EmpresaNf GetFindEmpresa(int codEmpresa)
        {
            return Copia.De<EmpresaNf>(EmpresaNfDao.GetFindEmpresa(codEmpresa));
        }
    }
}
