namespace Soldaren.Comp.Classes.Config
{
    /// <summary>How the sale screen searches products (setting W_CONSULTAPROD2, read as a number).</summary>
    public static class TipoConsultaFrenteLoja
    {
        /// <summary>The product search screen of the program itself.</summary>
        public const int Nativa = 0;
    }
}
