namespace SelroVia._FormsCaixa.ClassesAuxiliares
{
    /// <summary>A payment form of a delivery, as printed on the delivery receipt.</summary>
    public class FormaPagtoEntrega
    {
        public FormaPagtoEntrega(string descricao, decimal valor)
        {
            Descricao = descricao;
            Valor = valor;
        }

        public string Descricao { get; }

        public decimal Valor { get; }

        /// <summary>The receipt line, in the format of the change line: "DINHEIRO.: R$ 10,00".</summary>
        public override string ToString()
        {
            return $"{Descricao}.: {Valor:C2}";
        }
    }
}
