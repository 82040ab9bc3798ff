namespace Soldaren.Comp
{
    /// <summary>
    /// What the agreement (convênio) payment dialog asks to print. The PDV reads it under two spellings, one
    /// per screen (pre-sale list and main screen); each pair names the same slip. 0 is none.
    /// </summary>
    public enum eTipoRelatorio
    {
        /// <summary>The member's statement: credit, purchases, balance, paid, open and overdue.</summary>
        Relatorio4via = 1, CompraConvPagamento = 1,

        /// <summary>The receipt of a payment taken at the till, recorded as a cash movement.</summary>
        PagtoDinheiro = 2, PagamentoConvenio = 2,

        /// <summary>The slip of one purchase with its products.</summary>
        ComprovanteCompras = 3, CompraConvenio = 3,

        /// <summary>The receipt of a payment taken on the card terminal (POS), with no movement.</summary>
        ComprovantePagto = 4, PagamentoConvenioConvenioPos = 4
    }
}
