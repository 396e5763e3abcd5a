// Stand-in for the SkiaSharp.Extended.Svg package's SKSvg, which no registry here serves; it
// hands the work on to the served Svg.Skia package.
using System.IO;

namespace SkiaSharp.Extended.Svg
{
    public class SKSvg
    {
        public SKPicture Load(Stream stream)
        {
            return new global::Svg.Skia.SKSvg().Load(stream);
        }
    }
}
