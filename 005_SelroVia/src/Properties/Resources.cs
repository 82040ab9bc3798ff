// The images of the program are blank placeholders for the originals, which are not in the repo:
// each property gives a transparent image of the size its name tells (32x32 when it tells none).
using System.Drawing;

namespace SelroVia.Properties
{
    internal static partial class Resources
    {
        internal static Bitmap add_16x16 => new Bitmap(16, 16);
        internal static Bitmap add_32x32 => new Bitmap(32, 32);
        internal static Bitmap Confirm => new Bitmap(32, 32);
        internal static Bitmap confirmar32_32 => new Bitmap(32, 32);
        internal static Bitmap convert_16x16 => new Bitmap(16, 16);
        internal static Bitmap convert_32x32 => new Bitmap(32, 32);
        internal static Bitmap Error => new Bitmap(32, 32);
        internal static Bitmap formatnumbercurrency_16x16 => new Bitmap(16, 16);
        internal static Bitmap formatnumbercurrency_32x32 => new Bitmap(32, 32);
        internal static Bitmap Gerar32_32 => new Bitmap(32, 32);
        internal static Bitmap Imprimir32_32 => new Bitmap(32, 32);
        internal static Bitmap LogoutVST => new Bitmap(32, 32);
        internal static Bitmap loja_32 => new Bitmap(32, 32);
        internal static Bitmap movepivottable_16x16 => new Bitmap(16, 16);
        internal static Bitmap movepivottable_32x32 => new Bitmap(32, 32);
        internal static Bitmap pageinfo_32x32 => new Bitmap(32, 32);
        internal static Bitmap Pesquisa => new Bitmap(32, 32);
        internal static Bitmap pill_32 => new Bitmap(32, 32);
        internal static Bitmap printer_16x16 => new Bitmap(16, 16);
        internal static Bitmap printer_32x32 => new Bitmap(32, 32);
        internal static Bitmap search_48 => new Bitmap(48, 48);
    }
}
