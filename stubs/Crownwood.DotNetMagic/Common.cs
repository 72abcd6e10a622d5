// Stand-in for the third-party Crownwood DotNetMagic library, which no package registry serves:
// the image loader, the styled button, and the namespaces the callers import without using a type.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Common
{
    public static class ResourceHelper
    {
        // Reads an embedded image from the named assembly (or else any loaded assembly holding it)
        // and makes the colour of the given pixel transparent; null when no assembly holds it.
        public static Bitmap LoadBitmap(string assemblyName, string imageName, Point transparentPixel)
        {
            var loaded = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).ToArray();
            var stream = loaded.Where(a => a.GetName().Name == assemblyName).Concat(loaded)
                .Select(a => a.GetManifestResourceStream(imageName)).FirstOrDefault(s => s != null);
            if (stream == null) return null;
            using (stream)
            using (var image = Image.FromStream(stream))
            {
                var bitmap = new Bitmap(image);
                bitmap.MakeTransparent(bitmap.GetPixel(transparentPixel.X, transparentPixel.Y));
                return bitmap;
            }
        }
    }
}

namespace Crownwood.DotNetMagic.Controls
{
    public class ButtonWithStyle : Button
    {
    }
}

// A namespace exists only through a type in it.
namespace Crownwood.DotNetMagic { internal static class Namespace { } }
namespace Crownwood.DotNetMagic.Docking { internal static class Namespace { } }
namespace Crownwood.DotNetMagic.Forms { internal static class Namespace { } }
namespace Crownwood.DotNetMagic.TreeView { internal static class Namespace { } }
