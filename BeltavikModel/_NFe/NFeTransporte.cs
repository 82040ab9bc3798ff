/*
 * Maps the carriage data of one outgoing NF-e, keyed by CodEmpresa and NumLanc, to
 * DETNEW..NFeTransporte.
 */
using MaximusHelper.Db;

namespace BeltavikModel._NFe
{
    /// <summary>The carriage data of an outgoing NF-e (DETNEW..NFeTransporte).</summary>
    [DataBase(NOME = "DETNEW..")]
    public class NFeTransporte
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public long NumLanc { get; set; }
        public string ChaveNFe { get; set; }
        public int CodPessoa { get; set; }
        /// <summary>
        /// ModFrete holds the freight-mode code as an int.
        /// </summary>
        public int ModFrete { get; set; }
        /// <summary>
        /// QuantVolumes is a count, while NumeroVolumes is free text.
        /// </summary>
        public int QuantVolumes { get; set; }
        public decimal PesoLiquido { get; set; }
        public decimal PesoBruto { get; set; }
        public string Especie { get; set; }
        public string Marca { get; set; }
        public string NumeroVolumes { get; set; }
        public string PlacaVeiculo { get; set; }
        public string UFVeiculo { get; set; }
    }
}
