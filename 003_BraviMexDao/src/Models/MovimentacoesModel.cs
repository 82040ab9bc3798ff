using System;

namespace BraviMex.Models
{
    /// <summary>A movement of a controlled product in the SNGPC register (SNGPC..Movimentacoes).</summary>
    public class MovimentacoesModel
    {
        public long Id { get; set; }
        /// <summary>1 entry, 2 exit, 3 loss.</summary>
        public int Tipo { get; set; }
        public DateTime Data { get; set; }
        public string NumDocumento { get; set; }
        public string CodProduto { get; set; }
        public string Descricao { get; set; }
        public string NumRegistroMs { get; set; }
        public string Lote { get; set; }
        public int Quantidade { get; set; }
        public byte Status { get; set; }
        public byte Aconfirmar { get; set; }
        public string Obs { get; set; }
        public string UsoProlongado { get; set; }
    }
}
