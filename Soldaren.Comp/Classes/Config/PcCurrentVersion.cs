using System;
using MaximusHelper.Db;

namespace Soldaren.Comp.Classes.Config
{
    /// <summary>The program modules that report the version they run.</summary>
    public enum Modulo
    {
        FrenteCaixa = 1
    }

    /// <summary>Which version of which module each machine of the store runs (DETNEW..PcCurrentVersion).</summary>
    [DataBase(NOME = "DETNEW..")]
    public class PcCurrentVersion
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public string PcName { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public string PcIp { get; set; }

        [Coluna(CHAVE_PRIMARIA = true)]
        public Modulo Modulo { get; set; }

        public string CurrentVersion { get; set; }

        public DateTime LastCheck { get; set; }

        /// <summary>Whether this machine is already recorded with this version of the module.</summary>
        public bool CheckCurrentVersion(string pcName, string pcIp, string versao, Modulo modulo, int codEmpresa)
        {
            var cmd = DbHelper.CriarComando("SELECT COUNT(*) FROM DETNEW..PcCurrentVersion WHERE PcName = @nome AND PcIp = @ip " +
                                            "AND CurrentVersion = @versao AND Modulo = @modulo AND CodEmpresa = @loja")
                              .AddParametro("@nome", pcName).AddParametro("@ip", pcIp).AddParametro("@versao", versao)
                              .AddParametro("@modulo", (int)modulo).AddParametro("@loja", codEmpresa);
            return new DbHelper().ExecuteScalar(cmd).ToInt32() > 0;
        }

        /// <summary>Records the version, replacing the machine's earlier record for the module.</summary>
        public void SaveCurrentVersion(PcCurrentVersion versao)
        {
            new DbHelper().ExecuteNonQueryListaComandos(new System.Collections.Generic.List<System.Data.IDbCommand>
            {
                versao.GerarComando(eTipoPersistencia.Deletar),
                versao.GerarComando(eTipoPersistencia.Inserir)
            });
        }
    }
}
