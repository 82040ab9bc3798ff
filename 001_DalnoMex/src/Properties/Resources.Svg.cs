// The vector images of the program are blank placeholders for the originals, which are not in the repo.
using DevExpress.Utils.Svg;

namespace DalnoMex.Properties
{
    internal static partial class Resources
    {
        internal static SvgImage actions_edit => new SvgImage();
        internal static SvgImage del => new SvgImage();
    }
}
