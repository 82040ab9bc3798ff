/*
 * Loads customer records from the pessoa tables and manages benefit-card points. Clientes is a
 * static cache filled by Carregar; Buscar reads from it once it holds any entry and otherwise
 * queries the database for a single code. CliAtual holds the current customer, which
 * ChecarBeneficioCliente marks with its benefit price type and extra discount.
 * AcumularPontosBeneficio credits card points for a sale, or settles a points exchange instead,
 * and records the total per pre-sale. DesacumularPontos reverses that credit for a return by
 * recomputing the tier on the reduced total.
 */
using Soldaren.Comp.Classes.Beneficios;
using MaximusHelper;
using MaximusHelper.Db;
using MaximusHelper.Util;
using SelroVia._ClassesUtil;
using SelroVia._FormsUtil;
using System;
using System.Collections.Generic;
using System.Data;

namespace DalnoMex.Gerenciadores
{
  public static class _Cliente
  {
    /// <summary>
    /// Empty until Carregar runs; once it has entries, Buscar uses it as the only source and never
    /// queries the database.
    /// </summary>
    public static List<Cliente> Clientes = new List<Cliente>();
    /// <summary>
    /// Shared by the points methods; the other methods create their own DataBaseHelper on each
    /// call.
    /// </summary>
    private static DbHelper _db = new DbHelper();

    public static Cliente CliAtual { get; set; }

    public static Cliente Buscar(int Codigo)
    {
      MaximusHelper.Db.DataBaseHelper db = new MaximusHelper.Db.DataBaseHelper();
      db.LimparParametros();

      // With the cache empty, one query by code is made. With it filled, a code absent from the
      // list yields null from Find and no query is made.
      if (Clientes.Count == 0)
      {
        Cliente cliente = default(Cliente);
        var dt = new DataTable();

        // Both branches select the same columns: code, name, the first convenio code found for the
        // person (or 0), address and CPF.
        dt = _Terminal.UsaVendaDireta ?
          db.GetDataTable("select codPEssoa,Nome,COALESCE((select top 1 codconvenio from DETNEW..Conveniados where Conveniados.CodPessoa = Pessoa.CodPessoa),0) as CodConvenio,Endereco,Cpf from DETNEW..pessoa WHERE CodPessoa=  " + Codigo.ToString(), false, CommandType.Text) :
          db.GetDataTable("select codPEssoa,Nome,COALESCE((select top 1 codconvenio from DETNEW..Conveniados where Conveniados.CodPessoa = Pessoa.CodPessoa),0) as CodConvenio,Endereco,Cpf from DETNEW..pessoa WHERE CodPessoa= " + Codigo.ToString(), false, CommandType.Text);

        // Column order is 0 code, 1 name, 2 convenio, 3 address, 4 CPF. If several rows come back
        // the last one wins; with none, default(Cliente) is returned.
        for (int i = 0; i < dt.Rows.Count; i++)
          cliente = new Cliente()
          {
            id = Convert.ToInt32(dt.Rows[i].ItemArray.GetValue(0)),
            Nome = Convert.ToString(dt.Rows[i].ItemArray.GetValue(1)),
            CodConvenio = Convert.ToString(dt.Rows[i].ItemArray.GetValue(2)),
            CPF = Convert.ToString(dt.Rows[i].ItemArray.GetValue(4)),
            Endereco = Convert.ToString(dt.Rows[i].ItemArray.GetValue(3))
          };

        return cliente;
      }

      else
        return Clientes.Find(i => i.id == Codigo);
    }

    public static void Carregar()
    {
      string sql;
      DataBaseHelper db = new DataBaseHelper();
      db.LimparParametros();
      // Builds into a local list that shadows the static field, so the cache switches only after
      // every row loads; a failure midway leaves the previous list in place.
      List<Cliente> Clientes = new List<Cliente>();

      // The table name is unqualified, so pessoa is read from the connection's default database
      // and CodConvenio comes from that table directly.
      sql = "select codPEssoa,Nome,CodConvenio,Endereco,Cpf from pessoa";
      var dt = db.GetDataTable(sql, false, CommandType.Text);

      for (int i = 0; i < dt.Rows.Count; i++)
      {
        Cliente cliente = new Cliente()
        {
          id = Convert.ToInt32(dt.Rows[i].ItemArray.GetValue(0)),
          Nome = Convert.ToString(dt.Rows[i].ItemArray.GetValue(1)),
          CodConvenio = Convert.ToString(dt.Rows[i].ItemArray.GetValue(2)),
          CPF = Convert.ToString(dt.Rows[i].ItemArray.GetValue(4)),
          Endereco = Convert.ToString(dt.Rows[i].ItemArray.GetValue(3))
        };
        Clientes.Add(cliente);
      }

      _Cliente.Clientes = Clientes;
    }

    /// <summary>
    /// Requires CliAtual to be set, since its id builds the query.
    /// </summary>
    public static void ChecarBeneficioCliente()
    {
      DataBaseHelper db = new DataBaseHelper();
      db.LimparParametros();

      int beneficio = Convert.ToInt32("0" + db.ExecuteScalar("select Beneficios.TipoPreco from DETNEW..CartaoPessoa " +
                                                                " inner join DETNEW..CartoesBeneficio  " +
                                                                " on CartaoPessoa.NumCartao = CartoesBeneficio.NumCartao " +
                                                                " inner join DETNEW..Beneficios " +
                                                                " on Beneficios.CodBeneficio = CartoesBeneficio.CodBeneficio" +
                                                                " WHERE CodPessoa = " + CliAtual.id.ToString(), false, CommandType.Text));

      // A result of 0 or no row leaves CliAtual untouched, including any CliBeneficio flag set by
      // an earlier call.
      if (beneficio > 0)
      {
        Cliente cliAtual = CliAtual;
        cliAtual.CliBeneficio = true;
        // Benefit type 1 maps to price type 0; any other type is kept, so 3 stays 3.
        cliAtual.TipoPreco = ((beneficio == 1) ? 0 : beneficio);
        cliAtual.DescAdicional = Convert.ToDecimal("0" + db.ExecuteScalar("select Beneficios.DescAdicional from DETNEW..CartaoPessoa " +
                                                      " inner join DETNEW..CartoesBeneficio  " +
                                                      " on CartaoPessoa.NumCartao = CartoesBeneficio.NumCartao " +
                                                      " inner join DETNEW..Beneficios " +
                                                      " on Beneficios.CodBeneficio = CartoesBeneficio.CodBeneficio" +
                                                      " WHERE CodPessoa = " + CliAtual.id.ToString(), false, CommandType.Text));
        CliAtual = cliAtual;
      }
    }

    public static void AcumularPontosBeneficio(int CodCli, decimal ValorCompra, long numPrevenda, string nomeCliente = "")
    {
      // Counts this customer's cards whose benefit accumulates points; a count of zero means the
      // method does nothing.
      int beneficio = Convert.ToInt32("0" + _db.ExecuteScalar(DbHelper.CriarComando("select COUNT(*) from DETNEW..CartaoPessoa " +
                                                                " inner join DETNEW..CartoesBeneficio  " +
                                                                " on CartaoPessoa.NumCartao = CartoesBeneficio.NumCartao " +
                                                                " inner join DETNEW..Beneficios " +
                                                                " on Beneficios.CodBeneficio = CartoesBeneficio.CodBeneficio" +
                                                                " WHERE CodPessoa = " + CodCli.ToString() + " AND Beneficios.AcumPonto =1 ", 120, CommandType.Text), false));

      if (beneficio > 0)
      {
        // A points exchange already registered for this store and pre-sale replaces the point
        // credit: the exchange is finalized and its receipt printed.
        BeneficioTrocaPontos trocaPontos = BeneficioTrocaPontos.Buscar(GerenciadorStatico.NumeroLoja, numPrevenda);
        if (trocaPontos != null)
        {
          // If the exchange found carries another pre-sale number, neither finalizing nor
          // crediting happens.
          if (trocaPontos.NumPrevenda == numPrevenda)
          {
            string nomeBeneficio = Beneficios.ObterNomeBeneficio(trocaPontos.CodBeneficio);
            BeneficioTrocaPontos.TrocaPontosFinalizar(trocaPontos);
            NFCeClasses.Print.ImprimirComprovanteTrocaPontos(trocaPontos, nomeCliente, nomeBeneficio);
          }
        }
        else
        {
          // For each card, the inner subquery picks the highest tier whose VendasAcimaIgual is at
          // most the sale value. With tiers 0, 100 and 200 and a 150 sale, the 100 tier's
          // GeraPontos applies. A sale below the lowest tier drops the card from the result.
          DataTable dtCartoes = _db.GetDataTable(DbHelper.CriarComando(
            $@"SELECT CartoesBeneficio.NumCartao, PontosAcum, GeraPontos FROM soldarenNEW..CartoesBeneficio 
                                                                          inner join DETNEW..Beneficios on Beneficios.CodBeneficio = CartoesBeneficio.CodBeneficio
                                                                          inner join soldarenNEW..BeneficioFaixaPontuacao ON Beneficios.CodBeneficio = BeneficioFaixaPontuacao.CodBeneficio
                                                                          inner join DETNEW..CartaoPessoa on CartaoPessoa.NumCartao = CartoesBeneficio.NumCartao
                                                                          inner join (
	                                                                          SELECT CodBeneficio, MAX(VendasAcimaIgual) as VendasAcimaIgual 
	                                                                          FROM soldarenNEW..BeneficioFaixaPontuacao 
	                                                                          WHERE BeneficioFaixaPontuacao.VendasAcimaIgual <= {ValorCompra.ToString("F").LimpaPrecoSql()}
	                                                                          GROUP BY CodBeneficio
                                                                          ) as FaixaSelecionada on Beneficios.CodBeneficio = FaixaSelecionada.CodBeneficio 
                                                                          AND FaixaSelecionada.VendasAcimaIgual = BeneficioFaixaPontuacao.VendasAcimaIgual 
                                                                          WHERE CodPessoa = {CodCli} AND Beneficios.AcumPonto =1"), false);

          if (dtCartoes != null)
          {
            int pontosAtuais = 0;
            int pontosGerados = 0;

            // Each card is credited its own tier points. pontosAtuais sums the balances read
            // before the update, so a balance of 40 plus 5 generated is printed as 45.
            foreach (DataRow row in dtCartoes.Rows)
            {
              int numCartao = Convert.ToInt32(row["NumCartao"]);
              int pontosAtuaisCartao = Convert.ToInt32(row["PontosAcum"]);
              int pontosGerarCartao = Convert.ToInt32(row["GeraPontos"]);
              pontosAtuais += pontosAtuaisCartao;
              pontosGerados += pontosGerarCartao;

              string sql = $@"UPDATE soldarenNEW..CartoesBeneficio SET PontosAcum = PontosAcum + {pontosGerarCartao} WHERE NumCartao = {numCartao}";
              _db.ExecuteNonQuery(DbHelper.CriarComando(sql), eTipoReplicacao.Geral);
            }
            // Only a sale that generated points gets a BeneficioPrevendaPontos row, and
            // DesacumularPontos needs that row to reverse the credit.
            if (pontosGerados > 0)
            {
              string sqlPontosGerados = $@"INSERT INTO soldarenNEW..BeneficioPrevendaPontos VALUES({GerenciadorStatico.NumeroLoja},{numPrevenda}, {pontosGerados})";

              _db.ExecuteNonQuery(DbHelper.CriarComando(sqlPontosGerados), eTipoReplicacao.Online);
              NFCeClasses.Print.ImprimirComprovantePontos(nomeCliente, pontosGerados, pontosAtuais + pontosGerados);
            }
          }
        }
      }
    }

    public static void DesacumularPontos(long numPrevenda, decimal ValorDev, int CodCli)
    {
      int beneficio = Convert.ToInt32("0" + _db.ExecuteScalar(DbHelper.CriarComando("select COUNT(*) from DETNEW..CartaoPessoa " +
                                                                " inner join DETNEW..CartoesBeneficio  " +
                                                                " on CartaoPessoa.NumCartao = CartoesBeneficio.NumCartao " +
                                                                " inner join DETNEW..Beneficios " +
                                                                " on Beneficios.CodBeneficio = CartoesBeneficio.CodBeneficio" +
                                                                " WHERE CodPessoa = " + CodCli.ToString() + " AND Beneficios.AcumPonto =1 ", 120, CommandType.Text), false));

      if (beneficio > 0)
      {
        // Maps the return pre-sale to the original sale of this store; a NULL original becomes 0.
        long NumPrevendaOriginal = Convert.ToInt64(_db.ExecuteScalar(DbHelper.CriarComando($@"select coalesce(NumPrevendaOriginal, 0) as NumPreVenda from detnew..PreVendaDevolucao where NumPrevendaDevolucao = {numPrevenda} and CodEmpresa = {GerenciadorStatico.NumeroLoja}"), false));

        // For each card, PontosAcum loses the points of the tier reached by the original total and
        // gains those of the tier reached by the total minus ValorDev. Example: an original sale
        // of 150 gave 5 points; returning 80 leaves 70, which reaches tier 0 worth 1 point, so a
        // balance of 45 becomes 41 and the stored record becomes 1. When the original sale has no
        // points row, @PontosGerado is NULL and no card is updated.
        string sql = $@"DECLARE @PrecoTotal NUMERIC(18,2) = (SELECT SUM(PLiquido) FROM DETNEW..PREVENDAPROD  
                                                                                                   WHERE NumPrevenda = {NumPrevendaOriginal} AND CodEmpresa = {GerenciadorStatico.NumeroLoja});
                                                             DECLARE @PontosGerado INT = (SELECT PontosGerado FROM soldarenNEW..BeneficioPrevendaPontos
                                                                                                  WHERE NumPrevenda = {NumPrevendaOriginal} AND CodEmpresa = {GerenciadorStatico.NumeroLoja});
                                                             DECLARE @NovoPontosGerado INT = 0;
                                                             UPDATE soldarenNEW..CartoesBeneficio set PontosAcum = PontosAcum - COALESCE((SELECT TOP 1 Orig.GeraPontos FROM soldarenNEW..BeneficioFaixaPontuacao Orig WHERE Orig.CodBeneficio = Beneficios.CodBeneficio AND Orig.VendasAcimaIgual <= @PrecoTotal AND @PontosGerado IS NOT NULL ORDER BY Orig.VendasAcimaIgual DESC), 0) + GeraPontos, @NovoPontosGerado = @NovoPontosGerado + GeraPontos FROM soldarenNEW..CartoesBeneficio
                                                                inner join DETNEW..Beneficios on Beneficios.CodBeneficio = CartoesBeneficio.CodBeneficio
                                                                inner join soldarenNEW..BeneficioFaixaPontuacao ON Beneficios.CodBeneficio = BeneficioFaixaPontuacao.CodBeneficio
                                                                inner join DETNEW..CartaoPessoa on CartaoPessoa.NumCartao = CartoesBeneficio.NumCartao
                                                                inner join (
                                                                    SELECT CodBeneficio, MAX(VendasAcimaIgual) as VendasAcimaIgual 
                                                                    FROM soldarenNEW..BeneficioFaixaPontuacao 
                                                                    WHERE BeneficioFaixaPontuacao.VendasAcimaIgual <= @PrecoTotal - {ValorDev.ToString("F").LimpaPrecoSql()}
                                                                    GROUP BY CodBeneficio
                                                                ) as FaixaSelecionada on Beneficios.CodBeneficio = FaixaSelecionada.CodBeneficio 
                                                                AND FaixaSelecionada.VendasAcimaIgual = BeneficioFaixaPontuacao.VendasAcimaIgual 
                                                                WHERE CodPessoa = {CodCli} AND Beneficios.AcumPonto =1 AND @PontosGerado IS NOT NULL;
                                                             UPDATE soldarenNEW..BeneficioPrevendaPontos SET PontosGerado = @NovoPontosGerado WHERE NumPrevenda = {NumPrevendaOriginal} AND CodEmpresa = {GerenciadorStatico.NumeroLoja}";


        _db.ExecuteNonQuery(DbHelper.CriarComando(sql), eTipoReplicacao.Geral);
      }
    }
  }
}
