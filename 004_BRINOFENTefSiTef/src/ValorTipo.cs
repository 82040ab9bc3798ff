/*
 * Plain pair of a field type code and its value, both strings.
 */
namespace BRINOFEN.Tef.SiTef
{
    public class ValorTipo
    {
        public string Tipo { get; set; }
        public string Valor { get; set; }
    }
}
