using MaximusHelper.Db;

namespace Soldaren.Comp.Classes.Convenio
{
    /// <summary>
    /// One agreement purchase instalment paid at the till, in HISTORICO..ComprasConvenioPagamentoDetalhe beside
    /// HISTORICO..ComprasConvenio: which instalment (Autorizacao, Parcela), what it was worth (Valor, Juros), its
    /// share of the discount given on the whole payment and that discount (Desconto, DescontoAgrupado), and where
    /// and by whom it was taken (CodEmpresa, Terminal, Operador); Data is the moment it is written.
    /// </summary>
    public class ComprasConvenioPagamentoDetalhe
    {
        public long Autorizacao { get; set; }

        public int Parcela { get; set; }

        public double Valor { get; set; }

        public double Juros { get; set; }

        public double Desconto { get; set; }

        public double DescontoAgrupado { get; set; }

        public int CodEmpresa { get; set; }

        public int Terminal { get; set; }

        public int Operador { get; set; }

        public static void Inserir(ComprasConvenioPagamentoDetalhe detalhe)
        {
            var cmd = DbHelper.CriarComando("INSERT INTO HISTORICO..ComprasConvenioPagamentoDetalhe (Autorizacao, Parcela, Valor, Juros, Desconto, " +
                                            "DescontoAgrupado, CodEmpresa, Terminal, Operador, Data) VALUES (@autorizacao, @parcela, @valor, @juros, " +
                                            "@desconto, @descontoAgrupado, @loja, @terminal, @operador, GETDATE())")
                              .AddParametro("@autorizacao", detalhe.Autorizacao).AddParametro("@parcela", detalhe.Parcela)
                              .AddParametro("@valor", detalhe.Valor).AddParametro("@juros", detalhe.Juros)
                              .AddParametro("@desconto", detalhe.Desconto).AddParametro("@descontoAgrupado", detalhe.DescontoAgrupado)
                              .AddParametro("@loja", detalhe.CodEmpresa).AddParametro("@terminal", detalhe.Terminal)
                              .AddParametro("@operador", detalhe.Operador);
            new DbHelper().ExecuteNonQuery(cmd, eTipoReplicacao.Volta);
        }
    }
}
