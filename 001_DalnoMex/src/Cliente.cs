namespace DalnoMex
{
    /// <summary>The customer of the sale in progress (a value copied in and out of _Cliente.CliAtual).</summary>
    public struct Cliente
    {
        public int id { get; set; }

        public string Nome { get; set; }

        public string CodConvenio { get; set; }

        public string CPF { get; set; }

        public string Endereco { get; set; }

        /// <summary>Whether the customer holds a benefit card.</summary>
        public bool CliBeneficio { get; set; }

        /// <summary>The price table of the benefit (0 is the normal price).</summary>
        public int TipoPreco { get; set; }

        /// <summary>The extra discount of the benefit, in percent.</summary>
        public decimal DescAdicional { get; set; }
    }
}
