using System.Collections.Generic;
using System.Data;
using MaximusHelper.Db;

namespace Soldaren.Comp.Classes.Beneficios
{
    /// <summary>
    /// An exchange of a loyalty card's points, in soldarenNEW..BeneficioTrocaPontos (CodEmpresa, NumPrevenda, CodBeneficio,
    /// CodPessoa, CodCartao, QtdPontos, DescricaoItem, TipoTroca, Valor, Data, Finalizada). An item is handed over at
    /// once: it is written finalized and its points leave the card then. A discount is kept against its pre-sale,
    /// pending, and its points leave the card when that sale is finalized.
    /// </summary>
    public class BeneficioTrocaPontos
    {
        public int CodEmpresa { get; set; }

        public long NumPrevenda { get; set; }

        public int CodBeneficio { get; set; }

        public int CodPessoa { get; set; }

        /// <summary>The card's number (soldarenNEW..CartoesBeneficio.NumCartao).</summary>
        public int CodCartao { get; set; }

        public int QtdPontos { get; set; }

        public string DescricaoItem { get; set; }

        public string TipoTroca { get; set; }

        public decimal Valor { get; set; }

        /// <summary>The pending exchange kept against the pre-sale, or null.</summary>
        public static BeneficioTrocaPontos Buscar(int loja, long numPrevenda)
        {
            var cmd = DbHelper.CriarComando("SELECT TOP 1 CodEmpresa, NumPrevenda, CodBeneficio, CodPessoa, CodCartao, QtdPontos, DescricaoItem, TipoTroca, Valor " +
                                            "FROM soldarenNEW..BeneficioTrocaPontos WHERE CodEmpresa = @loja AND NumPrevenda = @prevenda AND Finalizada = 0")
                              .AddParametro("@loja", loja).AddParametro("@prevenda", numPrevenda);
            return new DbHelper().GetObjeto<BeneficioTrocaPontos>(cmd);
        }

        /// <summary>The sale of the pre-sale is finalized: the exchange's points leave the card and the exchange is closed.</summary>
        public static void TrocaPontosFinalizar(BeneficioTrocaPontos troca)
        {
            new DbHelper().ExecuteNonQueryListaComandos(new List<IDbCommand>
            {
                DescontarPontos(troca),
                DbHelper.CriarComando("UPDATE soldarenNEW..BeneficioTrocaPontos SET Finalizada = 1 WHERE CodEmpresa = @loja AND NumPrevenda = @prevenda AND Finalizada = 0")
                        .AddParametro("@loja", troca.CodEmpresa).AddParametro("@prevenda", troca.NumPrevenda)
            }, eTipoReplicacao.Geral);
        }

        /// <summary>Records an item exchange, finalized, and takes its points from the card.</summary>
        public void TrocarPontosItem(BeneficioTrocaPontos troca)
        {
            var inserir = DbHelper.CriarComando("INSERT INTO soldarenNEW..BeneficioTrocaPontos (CodEmpresa, NumPrevenda, CodBeneficio, CodPessoa, CodCartao, " +
                                                "QtdPontos, DescricaoItem, TipoTroca, Valor, Data, Finalizada) VALUES (@loja, @prevenda, @beneficio, @pessoa, " +
                                                "@cartao, @pontos, @descricao, @tipo, @valor, GETDATE(), 1)")
                                  .AddParametro("@loja", troca.CodEmpresa).AddParametro("@prevenda", troca.NumPrevenda)
                                  .AddParametro("@beneficio", troca.CodBeneficio).AddParametro("@pessoa", troca.CodPessoa)
                                  .AddParametro("@cartao", troca.CodCartao).AddParametro("@pontos", troca.QtdPontos)
                                  .AddParametro("@descricao", troca.DescricaoItem).AddParametro("@tipo", troca.TipoTroca)
                                  .AddParametro("@valor", troca.Valor);
            new DbHelper().ExecuteNonQueryListaComandos(new List<IDbCommand> { inserir, DescontarPontos(troca) }, eTipoReplicacao.Geral);
        }

        private static IDbCommand DescontarPontos(BeneficioTrocaPontos troca)
        {
            return DbHelper.CriarComando("UPDATE soldarenNEW..CartoesBeneficio SET PontosAcum = PontosAcum - @pontos WHERE NumCartao = @cartao")
                           .AddParametro("@pontos", troca.QtdPontos).AddParametro("@cartao", troca.CodCartao);
        }
    }
}
