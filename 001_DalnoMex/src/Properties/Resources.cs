// The images of the program are blank placeholders for the originals, which are not in the repo:
// each property gives a transparent image of the size its name tells (32x32 when it tells none).
using System.Drawing;
using System.IO;

namespace DalnoMex.Properties
{
    internal static partial class Resources
    {
        /// <summary>
        /// Both icons are built anew on every read, because an expression-bodied property runs its
        /// body each time; each caller gets its own Icon to dispose.
        /// </summary>
        internal static Icon Maximus_CAIXA_Cor_Forte => IconeVazio(32);
        internal static Icon Beltavik_CAIXA_Cor_Forte => IconeVazio(32);

        /// <summary>
        /// Each Bitmap property also returns a new object per read, so two reads of the same name
        /// never give the same instance.
        /// </summary>
        internal static Bitmap add_16x16 => new Bitmap(16, 16);
        internal static Bitmap apply_16x16 => new Bitmap(16, 16);
        internal static Bitmap apply_32x32 => new Bitmap(32, 32);
        internal static Bitmap apply_32x321 => new Bitmap(32, 32);
        internal static Bitmap boproductgroup_32x32 => new Bitmap(32, 32);
        internal static Bitmap bosale_16x16 => new Bitmap(16, 16);
        internal static Bitmap bosale_32x32 => new Bitmap(32, 32);
        internal static Bitmap botask_16x16 => new Bitmap(16, 16);
        internal static Bitmap botask_32x32 => new Bitmap(32, 32);
        internal static Bitmap cancel_16x16 => new Bitmap(16, 16);
        internal static Bitmap cancel_32x32 => new Bitmap(32, 32);
        internal static Bitmap confirmar32_32 => new Bitmap(32, 32);
        internal static Bitmap convert_16x16 => new Bitmap(16, 16);
        internal static Bitmap convert_32x321 => new Bitmap(32, 32);
        internal static Bitmap Delete_32x32 => new Bitmap(32, 32);
        internal static Bitmap delivery => new Bitmap(32, 32);
        internal static Bitmap divisao => new Bitmap(32, 32);
        internal static Bitmap Edit48x48 => new Bitmap(48, 48);
        internal static Bitmap excluir32_32 => new Bitmap(32, 32);
        internal static Bitmap formatnumbercurrency_32x32 => new Bitmap(32, 32);
        internal static Bitmap historyitem_16x16 => new Bitmap(16, 16);
        internal static Bitmap historyitem_32x32 => new Bitmap(32, 32);
        internal static Bitmap New48x48 => new Bitmap(48, 48);
        internal static Bitmap NFCe => new Bitmap(32, 32);
        internal static Bitmap Pesquisa => new Bitmap(32, 32);
        internal static Bitmap phone_16x16 => new Bitmap(16, 16);
        internal static Bitmap phone_32x32 => new Bitmap(32, 32);
        internal static Bitmap printpreviewbrowser_16x16 => new Bitmap(16, 16);
        internal static Bitmap printpreviewbrowser_32x32 => new Bitmap(32, 32);
        internal static Bitmap reset2_32x32 => new Bitmap(32, 32);
        internal static Bitmap Save48x48 => new Bitmap(48, 48);
        internal static Bitmap Search48x48 => new Bitmap(48, 48);
        internal static Bitmap viewmergeddata_32x32 => new Bitmap(32, 32);
        internal static Bitmap _64X64truck => new Bitmap(64, 64);

        /// <summary>A transparent icon: an .ico file of one 32-bit image, built in memory.</summary>
        private static Icon IconeVazio(int lado)
        {
            // Bytes per row of the AND mask: one bit per pixel, rounded up to a whole 4-byte word.
            // For lado 32 this is (32 + 31) / 32 * 4 = 4.
            int linhaMascara = (lado + 31) / 32 * 4;
            // Size of the image block: the 40-byte BITMAPINFOHEADER, 4 bytes of color per pixel,
            // and the mask. For 32 this is 40 + 4096 + 128 = 4264.
            int tamanhoImagem = 40 + lado * lado * 4 + linhaMascara * lado;
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            // ICONDIR: reserved 0, type 1 for an icon, and a count of one image.
            w.Write((short)0); w.Write((short)1); w.Write((short)1);
            // ICONDIRENTRY: width and height take one byte each, followed by a palette count of 0
            // and a reserved byte.
            w.Write((byte)lado); w.Write((byte)lado); w.Write((byte)0); w.Write((byte)0);
            // One plane, 32 bits per pixel, the block size, and the block's offset of 22, right
            // after the 6-byte directory and the 16-byte entry.
            w.Write((short)1); w.Write((short)32); w.Write(tamanhoImagem); w.Write(6 + 16);
            // The height is doubled because an icon bitmap stacks the color image on top of the
            // mask.
            w.Write(40); w.Write(lado); w.Write(lado * 2); w.Write((short)1); w.Write((short)32);
            // The six remaining 4-byte header fields are left at zero.
            w.Write(new byte[6 * 4]);
            // All color bytes are zero, so every pixel has alpha 0.
            w.Write(new byte[lado * lado * 4]);
            // Every mask bit is set, which also marks each pixel transparent.
            for (int i = 0; i < linhaMascara * lado; i++) w.Write((byte)0xFF);
            // The stream is rewound so that Icon reads it from its first byte.
            ms.Position = 0;
            return new Icon(ms);
        }
    }
}
