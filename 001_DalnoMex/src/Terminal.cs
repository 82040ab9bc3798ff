/*
 * Value-type record of terminal settings, mostly strings plus int CodEmpresa and TipoDescPBM; as a
 * struct, each assignment copies every property.
 */
namespace DalnoMex
{
  public struct Terminal
  {
    public string Numero
    { get; set; }

    public string NroECF
    { get; set; }

    public string UF
    { get; set; }

    public int CodEmpresa
    { get; set; }

    public string MensagemPadrao
    { get; set; }

    public string MarcaImp
    { get; set; }

    public string PortaImp
    { get; set; }

    public int TipoDescPBM
    { get; set; }


  }
}
