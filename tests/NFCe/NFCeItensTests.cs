using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using DalnoMex.NFCeClasses;
using MaximusHelper.Db;
using Xunit;

namespace TestesNFCe
{
    public class NFCeItensTests
    {
        // The columns of CAIXA..NFCeItens, as 002's NFC-e query (NFSaidaItensDao.ConsultaNFCe) reads them.
        private static readonly string[] ColunasTabela =
        {
            "CodEmpresa", "NumLanc", "NumNF", "SeqItem", "CodProduto", "CodBarra", "DescricaoProduto", "CodNCM", "CFOP", "Quantidade",
            "ValorUnitario", "ValorDesconto", "ValorProd", "TotalItem", "Origem", "CST", "ModBCIcms", "PercRedBCIcms", "ValorBCIcms",
            "AliquotaIcms", "ValorIcms", "ModBCST", "ValorBCSubstTrib", "AliquotaIcmsSubstTrib", "ValorIcmsSubstTrib", "ValorOutro",
            "IpiCST", "IpiBaseCalculo", "IpiAliquota", "IpiValor", "PisCST", "PisBaseCalculo", "PisAliquota", "PisValor", "CofinsCST",
            "CofinsBaseCalculo", "CofinsAliquota", "CofinsValor", "CodVendedor", "ValorFrete", "ValorSeguro", "ValorTotTributo",
            "UniComer", "CEST", "SerieNF", "AliquotaFCP", "ValorFCP"
        };

        [Fact]
        public void ItemDaVendaVaiParaATabelaSoComAsColunasDela()
        {
            // PrecoMaximo and Desco belong to the sale in memory, not columns.
            var item = new NFCeItens { CodEmpresa = 1, NumLanc = 10, NumNF = "25", SeqItem = 2, CodNCM = "30049099", PrecoMaximo = 9.9m, Desco = 1m };

            // As GravaItnesNFCe writes the list.
            var inserir = Assert.Single(new List<NFCeItens> { item }.GerarListaComandos(eTipoPersistencia.Inserir));

            Assert.StartsWith("INSERT INTO Caixa..NFCeItens (", inserir.CommandText);
            var colunas = inserir.Parameters.Cast<SqlParameter>().Select(p => p.ParameterName.Substring(1)).ToList();
            Assert.Equal(ColunasTabela.OrderBy(c => c), colunas.OrderBy(c => c));
            Assert.Equal("30049099", ((SqlParameter)inserir.Parameters["@CodNCM"]).Value);
        }
    }
}
