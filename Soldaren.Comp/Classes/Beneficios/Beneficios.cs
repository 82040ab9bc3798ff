using MaximusHelper.Db;

namespace Soldaren.Comp.Classes.Beneficios
{
    /// <summary>A customer benefit of DETNEW..Beneficios (CodBeneficio, Descricao), which the loyalty cards belong to.</summary>
    public class Beneficios
    {
        public int CodBeneficio { get; set; }

        public string Descricao { get; set; }

        /// <summary>The benefit of a loyalty card (soldarenNEW..CartoesBeneficio), or null when the card has none.</summary>
        public static Beneficios Buscar(int numCartao)
        {
            var cmd = DbHelper.CriarComando("SELECT TOP 1 Beneficios.CodBeneficio, Beneficios.Descricao FROM soldarenNEW..CartoesBeneficio " +
                                            "INNER JOIN DETNEW..Beneficios ON Beneficios.CodBeneficio = CartoesBeneficio.CodBeneficio " +
                                            "WHERE CartoesBeneficio.NumCartao = @cartao")
                              .AddParametro("@cartao", numCartao);
            return new DbHelper().GetObjeto<Beneficios>(cmd);
        }

        /// <summary>The benefit's description, or "" when there is no such benefit.</summary>
        public static string ObterNomeBeneficio(int codBeneficio)
        {
            var cmd = DbHelper.CriarComando("SELECT Descricao FROM DETNEW..Beneficios WHERE CodBeneficio = @beneficio")
                              .AddParametro("@beneficio", codBeneficio);
            return System.Convert.ToString(new DbHelper().ExecuteScalar(cmd));
        }
    }
}
