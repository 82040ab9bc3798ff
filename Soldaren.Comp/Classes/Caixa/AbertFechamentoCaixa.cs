using System;
using MaximusHelper.Db;

namespace Soldaren.Comp.Classes.Caixa
{
    /// <summary>
    /// An operator's shift on the 24-hour till, in CAIXA..AbertFechamentoCaixa (CodEmpresa, Operador, CodTerminal,
    /// DataAbertura, DataFechamento, Status): opened on a terminal at DataAbertura, closed at DataFechamento.
    /// Status false is open, true closed.
    /// </summary>
    public class AbertFechamentoCaixa
    {
        public int Operador { get; set; }

        public DateTime DataAbertura { get; set; }

        public DateTime? DataFechamento { get; set; }

        public bool Status { get; set; }

        public int CodTerminal { get; set; }

        private const string Select = "SELECT TOP 1 Operador, DataAbertura, DataFechamento, Status, CodTerminal FROM CAIXA..AbertFechamentoCaixa " +
                                      "WHERE CodEmpresa = @loja AND ";

        private static AbertFechamentoCaixa Obter(string filtro, int loja, params object[] valores)
        {
            var cmd = DbHelper.CriarComando(Select + filtro + " ORDER BY DataAbertura DESC").AddParametro("@loja", loja);
            for (int i = 0; i < valores.Length; i += 2)
                cmd.AddParametro((string)valores[i], valores[i + 1]);
            return new DbHelper().GetObjeto<AbertFechamentoCaixa>(cmd);
        }

        /// <summary>The operator's latest shift opened up to the date, open or closed; null when the operator has none.</summary>
        public static AbertFechamentoCaixa AptoAberturaNovo(DateTime data, int operador, int loja)
        {
            return Obter("Operador = @operador AND DataAbertura <= @data", loja, "@operador", operador, "@data", data);
        }

        /// <summary>The shift open on the terminal, whoever's it is, or null.</summary>
        public static AbertFechamentoCaixa ObterOperadorAbertoPorTerminal(int loja, int terminal)
        {
            return Obter("CodTerminal = @terminal AND Status = 0", loja, "@terminal", terminal);
        }

        /// <summary>The operator's open shift, opened up to the date, or null.</summary>
        public static AbertFechamentoCaixa ObterAbertFechamentoCaixaOpeAbert(int operador, DateTime data, int loja)
        {
            return Obter("Operador = @operador AND Status = 0 AND DataAbertura <= @data", loja, "@operador", operador, "@data", data);
        }

        public static void AbrirOperadorCaixa(AbertFechamentoCaixa abertura, int loja)
        {
            var cmd = DbHelper.CriarComando("INSERT INTO CAIXA..AbertFechamentoCaixa (CodEmpresa, Operador, CodTerminal, DataAbertura, DataFechamento, Status) " +
                                            "VALUES (@loja, @operador, @terminal, @abertura, @fechamento, @status)")
                              .AddParametro("@loja", loja).AddParametro("@operador", abertura.Operador)
                              .AddParametro("@terminal", abertura.CodTerminal).AddParametro("@abertura", abertura.DataAbertura)
                              .AddParametro("@fechamento", abertura.DataFechamento).AddParametro("@status", abertura.Status);
            new DbHelper().ExecuteNonQuery(cmd, eTipoReplicacao.Nenhum);
        }

        /// <summary>Opens again, on the terminal, the operator's latest shift opened up to the date: its closing is cleared.</summary>
        public static void ReabrirOperadorCaixa(DateTime data, int operador, int terminal, int loja)
        {
            var cmd = DbHelper.CriarComando("UPDATE CAIXA..AbertFechamentoCaixa SET Status = 0, DataFechamento = NULL, CodTerminal = @terminal " +
                                            "WHERE CodEmpresa = @loja AND Operador = @operador AND DataAbertura = (SELECT MAX(DataAbertura) " +
                                            "FROM CAIXA..AbertFechamentoCaixa WHERE CodEmpresa = @loja AND Operador = @operador AND DataAbertura <= @data)")
                              .AddParametro("@terminal", terminal).AddParametro("@loja", loja)
                              .AddParametro("@operador", operador).AddParametro("@data", data);
            new DbHelper().ExecuteNonQuery(cmd, eTipoReplicacao.Nenhum);
        }

        /// <summary>Closes the operator's open shift at the date.</summary>
        public static void FecharOperadorCaixa(DateTime data, int operador, int loja)
        {
            var cmd = DbHelper.CriarComando("UPDATE CAIXA..AbertFechamentoCaixa SET Status = 1, DataFechamento = @data " +
                                            "WHERE CodEmpresa = @loja AND Operador = @operador AND Status = 0")
                              .AddParametro("@data", data).AddParametro("@loja", loja).AddParametro("@operador", operador);
            new DbHelper().ExecuteNonQuery(cmd, eTipoReplicacao.Nenhum);
        }
    }
}
