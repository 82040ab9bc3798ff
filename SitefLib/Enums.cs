namespace SitefLib
{
    /// <summary>
    /// The kind of operation IniciaSitef runs; Normal is the older name of Pagamento.
    /// </summary>
    public enum TipoOperacaoSitef
    {
        Pagamento,
        Normal = Pagamento,
        Cancelamento,
        Reimpressao
    }

    /// <summary>
    /// How FinalizarTransacaoSiTef settles a transaction: the value is CliSiTef's Confirma (1
    /// confirms, 0 undoes). Confirmar/Desfazer are the older names.
    /// </summary>
    public enum ConfirmaTransacaoTef
    {
        NaoConfirmada = 0,
        Desfazer = 0,
        Confirmada = 1,
        Confirmar = 1
    }
}
