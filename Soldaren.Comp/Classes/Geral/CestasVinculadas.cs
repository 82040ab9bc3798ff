using System;
using MaximusHelper;
using MaximusHelper.Db;

namespace Soldaren.Comp.Classes.Geral
{
    /// <summary>Baskets (cestas) linked to a pre-sale, in DETNEW..CestasVinculadas (CodEmpresa, NumCesta, NumPrevenda).</summary>
    public static class CestasVinculadas
    {
        /// <summary>The pre-sale linked to the basket, or 0 when none is.</summary>
        public static long BuscarPrevendaVinculada(string numCesta)
        {
            var cmd = DbHelper.CriarComando("SELECT TOP 1 NumPrevenda FROM DETNEW..CestasVinculadas WHERE CodEmpresa = @loja AND NumCesta = @cesta")
                              .AddParametro("@loja", GerenciadorStatico.NumeroLoja).AddParametro("@cesta", numCesta);
            return new DbHelper().ExecuteScalar(cmd).ToInt64();
        }

        /// <summary>Unlinks the baskets of a pre-sale once it is closed.</summary>
        public static void ExcluirCestaVinculada(long numPrevenda)
        {
            var cmd = DbHelper.CriarComando("DELETE FROM DETNEW..CestasVinculadas WHERE CodEmpresa = @loja AND NumPrevenda = @numero")
                              .AddParametro("@loja", GerenciadorStatico.NumeroLoja).AddParametro("@numero", numPrevenda);
            new DbHelper().ExecuteNonQuery(cmd, eTipoReplicacao.Volta);
        }
    }
}
