/*
 * Reads the cards a person holds, joining each card link with the card's benefit code and
 * accumulated points, and builds one CartaoPessoa per row with its CartoesBeneficio filled from
 * that same row.
 */
using System.Collections.Generic;
using System.Data;
using MaximusHelper.Db;

namespace Soldaren.Comp.Classes.Beneficios
{
    /// <summary>A loyalty card held by a person (DETNEW..CartaoPessoa: CodPessoa, NumCartao), with the card itself.</summary>
    public class CartaoPessoa
    {
        public int NumCartao { get; set; }

        public CartoesBeneficio Cartao { get; set; }

        /// <summary>The person's cards.</summary>
        public static List<CartaoPessoa> Buscar(int codPessoa)
        {
            // The inner join drops any card linked to the person that has no row in
            // CartoesBeneficio, and the query spans two databases, DETNEW and soldarenNEW.
            var cmd = DbHelper.CriarComando("SELECT CartaoPessoa.NumCartao, CartoesBeneficio.CodBeneficio, CartoesBeneficio.PontosAcum " +
                                            "FROM DETNEW..CartaoPessoa INNER JOIN soldarenNEW..CartoesBeneficio ON CartoesBeneficio.NumCartao = CartaoPessoa.NumCartao " +
                                            "WHERE CartaoPessoa.CodPessoa = @pessoa")
                              .AddParametro("@pessoa", codPessoa);
            var lista = new List<CartaoPessoa>();
            foreach (DataRow row in new DbHelper().GetDataTable(cmd).Rows)
                lista.Add(new CartaoPessoa
                {
                    NumCartao = row["NumCartao"].ToInt32(),
                    Cartao = new CartoesBeneficio { CodBeneficio = row["CodBeneficio"].ToInt32(), PontosAcum = row["PontosAcum"].ToInt32() }
                });
            // A person with no cards gets an empty list, never null.
            return lista;
        }
    }
}
