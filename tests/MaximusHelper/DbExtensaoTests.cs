using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BeltavikModel._NFe;
using MaximusHelper.Db;
using NordeNo._NFe;
using Xunit;

public class DbExtensaoTests
{
    private static object Valor(IDbCommand cmd, string nome)
    {
        return ((SqlParameter)cmd.Parameters[nome]).Value;
    }

    [Fact]
    public void BoletosDaNotaViramInsercoesComOsValoresNulosComoNull()
    {
        var boleto = new NfEntradaBoletoItens { CodEmpresa = 2, NumLanc = 15, CodPessoa = 7, NumParcela = 1, Valor = 12.5f, Obs = null };

        var cmds = NfEntradaBoletoItensDao.AddListBoleto(new List<NfEntradaBoletoItens> { boleto }, false);

        var cmd = Assert.Single(cmds);
        Assert.StartsWith("INSERT INTO DETNEW..NfEntradaBoletoItens (", cmd.CommandText);
        Assert.Contains("@NumParcela", cmd.CommandText);
        Assert.Equal(12.5f, Valor(cmd, "@Valor"));
        Assert.Equal(DBNull.Value, Valor(cmd, "@Obs"));
        Assert.Equal(DBNull.Value, Valor(cmd, "@Vencimento"));
    }

    [Fact]
    public void AlteracaoEExclusaoUsamAChaveEDeixamDeForaAsColunasNaoMapeadas()
    {
        var nota = new NFSaidaCab { CodEmpresa = 1, NumLanc = 99, NumNF = "123", NomePessoa = "JOAO" };

        var alterar = nota.GerarComando(eTipoPersistencia.Editar);
        var excluir = nota.GerarComando(eTipoPersistencia.Excluir);

        Assert.StartsWith("UPDATE DETNEW..NFSaidaCab SET ", alterar.CommandText);
        Assert.DoesNotContain("NomePessoa", alterar.CommandText);
        Assert.DoesNotContain("CodEmpresa=@CodEmpresa,", alterar.CommandText);
        var where = alterar.CommandText.Substring(alterar.CommandText.IndexOf(" WHERE ", StringComparison.Ordinal));
        Assert.Contains("NumLanc=@NumLanc", where);
        Assert.Contains("CodEmpresa=@CodEmpresa", where);
        Assert.Equal("DELETE FROM DETNEW..NFSaidaCab" + where, excluir.CommandText);
        Assert.Equal(new[] { "@CodEmpresa", "@NumLanc" }, excluir.Parameters.Cast<SqlParameter>().Select(p => p.ParameterName).OrderBy(n => n));
        Assert.Throws<InvalidOperationException>(() => new NfEntradaBoletoCabSemChave().GerarComando(eTipoPersistencia.Deletar));
    }

    private class NfEntradaBoletoCabSemChave
    {
        public int CodEmpresa { get; set; }
    }

    [Fact]
    public void ChaveNfeRecebeODigitoModulo11()
    {
        Assert.Equal("52121200000000000191650010000001231000000124", "5212120000000000019165001000000123100000012".ChaveNfe());
        Assert.Equal("35180500000000000191550010000000011000000011", "3518050000000000019155001000000001100000001".ChaveNfe());
    }

    [Fact]
    public void FormatNumericPreencheComZerosOsDigitosDoValor()
    {
        Assert.Equal("00104", 104.FormatNumeric(5));
        Assert.Equal("0001234", "12.34".FormatNumeric(7));
        Assert.Equal("07", ((byte)7).FormatNumeric(2));
        Assert.Equal("000", ((long?)null).FormatNumeric(3));
        Assert.Equal("345", 12345.FormatNumeric(3));
    }

    [Fact]
    public void ConversoesLeemOTextoDaCulturaDoPrograma()
    {
        var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
        try
        {
            Assert.Equal(1234.56m, "1.234,56".ToDecimal());
            Assert.Equal(0m, DBNull.Value.ToDecimal());
            Assert.Equal(12, "12,9".ToInt32());
            Assert.Equal("1234.56", 1234.56m.ToString("F").LimpaPrecoSql());
        }
        finally
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = cultura;
        }
    }
}
