// The vector images of the program are blank placeholders for the originals, which are not in the repo.
using DevExpress.Utils.Svg;

namespace SelroVia.Properties
{
    internal static partial class Resources
    {
        internal static SvgImage actions_add => new SvgImage();
        internal static SvgImage actions_edit => new SvgImage();
        internal static SvgImage barcode => new SvgImage();
        internal static SvgImage charttype_bubble => new SvgImage();
        internal static SvgImage delete => new SvgImage();
        internal static SvgImage enablesearch => new SvgImage();
        internal static SvgImage hyperlink => new SvgImage();
        internal static SvgImage linktoprevious => new SvgImage();
        internal static SvgImage nfe_icon => new SvgImage();
        internal static SvgImage pastespecial => new SvgImage();
        internal static SvgImage save => new SvgImage();
        internal static SvgImage travel_currencyexchange => new SvgImage();
    }
}
