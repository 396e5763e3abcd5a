/*
 * Maps graphics resource ids to names of embedded SVG resources, opens them as streams from an
 * assembly's manifest, parses them with SKSvg into SKPicture objects and keeps parsed pictures in
 * a static cache. LoadResourceCacheAsPicture calls LoadResourceAsPicture, which calls
 * LoadResourceAsStream, and a null at any step is passed up as null.
 */
using SkiaSharp;
using SkiaSharp.Extended.Svg;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace EvraNo.Graphics
{
    internal class DlGraphicsResource
    {
        public enum DlGraphicsResourceId
        {
            None = 0,
            CompanyLogo = 1,
            ProductLogo = 2,
        }

        /// <summary>
        /// Ids without an entry here, which are None and ProductLogo, make every loader return
        /// null.
        /// </summary>
        private static readonly Dictionary <DlGraphicsResourceId, String> resourceNameList =
            new Dictionary<DlGraphicsResourceId, string>()
            {
                { DlGraphicsResourceId.CompanyLogo, ".EvraNoLibrary.Graphics.Resources.Logo.EvraNo.svg" },
            };

        static Dictionary<DlGraphicsResourceId, SKPicture> resourceCache = new Dictionary<DlGraphicsResourceId, SKPicture>();

        public static System.IO.Stream LoadResourceAsStream (DlGraphicsResourceId resourceId)
        {
            if (resourceNameList.TryGetValue (resourceId, out string resourceName)==false)
            {
                return null;
            }

            Assembly asm = typeof(DlGraphics).GetTypeInfo().Assembly;

            // The stored names begin with a dot, so prefixing the executing assembly's name builds
            // the full manifest resource name.
            resourceName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + resourceName;

            return asm.GetManifestResourceStream (resourceName);
        }

        public static SKPicture LoadResourceAsPicture (DlGraphicsResourceId resourceId)
        {
            // The stream is disposed as soon as Load returns.
            using (var stream = LoadResourceAsStream (resourceId))
            {
                if (stream == null)
                {
                    return null;
                }

                SKSvg skSVG = new SKSvg();

                return skSVG.Load(stream);
            }
        }

        public static SKPicture LoadResourceCacheAsPicture(DlGraphicsResourceId resourceId)
        {
            if (resourceCache.ContainsKey(resourceId) && resourceCache[resourceId] != null)
            {
                return resourceCache[resourceId];
            }

            SKPicture picture = LoadResourceAsPicture(resourceId);

            // Null results are not cached, so a missing resource is looked up again on every call.
            if (picture != null)
            {
                resourceCache[resourceId] = picture;
            }

            return picture;
        }
    }
}
