namespace Selbefen.DETPAF.Impressora
{
    /// <summary>A TEF (card payment) manager the PDV drives: start a payment, follow it, end it, read its result.</summary>
    public interface TEF
    {
        /// <summary>Starts a payment of the value by the payment form; true when it was approved.</summary>
        bool IniciaTransacao(string FormaPagto, double Valor);

        int ContinuaTransacao();

        void TerminaTransacao();

        /// <summary>Whether the last transaction was approved.</summary>
        bool RetornoTransacao();
    }
}
