/*
 * Writes one audit row per call into HISTORICO..LogSistema. Each row is stamped with the current
 * store number from GerenciadorStatico and the database server's clock (GETDATE()), then sent
 * through DbHelper with replication type Volta. _Guid separately hands out new GUIDs.
 */
using System;
using MaximusHelper;
using MaximusHelper.Db;

namespace Soldaren.Comp
{
    /// <summary>The audit log HISTORICO..LogSistema: who did what, where, on which document.</summary>
    public static class LogSistema
    {
        /// <summary>
        /// numDocumento defaults to 0 for entries that refer to no document.
        /// </summary>
        public static void GravaLog(string chave, string usuario, string local, string obs, double numDocumento = 0)
        {
            var cmd = DbHelper.CriarComando("INSERT INTO HISTORICO..LogSistema (CodEmpresa, Chave, Local, NumDocumento, Data, Usuario, Obs) " +
                                            "VALUES (@loja, @chave, @local, @num, GETDATE(), @usuario, @obs)")
                              .AddParametro("@loja", GerenciadorStatico.NumeroLoja).AddParametro("@chave", chave)
                              .AddParametro("@local", local).AddParametro("@num", numDocumento)
                              .AddParametro("@usuario", usuario).AddParametro("@obs", obs);
            new DbHelper().ExecuteNonQuery(cmd, eTipoReplicacao.Volta);
        }
    }

    public static class _Guid
    {
        /// <summary>A new identifier for a record.</summary>
        public static Guid OidGuid()
        {
            // Each call returns a fresh random GUID, so two records never share one by reuse here.
            return Guid.NewGuid();
        }
    }
}
