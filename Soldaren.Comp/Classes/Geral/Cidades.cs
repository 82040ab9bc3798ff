using BeltavikModel._Empresa;
using NordeNo._Empresa;

namespace Soldaren.Comp.Classes.Geral
{
    /// <summary>The cities and states, as CidadeDao reads them.</summary>
    public static class Cidades
    {
        /// <summary>The state's rate of the poverty fund (FCP), in percent.</summary>
        public static float UfAliquotaFCP(string uf)
        {
            return CidadeDao.UfAliquotaFCP(uf);
        }

        public static CidadeModel Buscar(int codMunicipio)
        {
            return CidadeDao.Buscar(codMunicipio);
        }
    }
}
