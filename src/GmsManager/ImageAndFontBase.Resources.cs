using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Eto.Drawing;

namespace GmsManager;

public partial class ImageAndFontBase
{
    /// <summary>
    /// Adds the image fileName of the embedded resources under key; art that is not there gets a
    /// blank 16 x 16 placeholder, so the key is always present.
    /// </summary>
    private void AddImage<TKey>(ref Dictionary<TKey, Image> images, TKey key, string fileName)
    {
        using (Stream stream = OpenResource(fileName))
            images[key] = stream != null ? new Bitmap(stream) : new Bitmap(16, 16, PixelFormat.Format32bppRgba);
    }

    /// <summary> As AddImage, for icons. </summary>
    private void AddIcon<TKey>(ref Dictionary<TKey, Icon> icons, TKey key, string fileName)
    {
        using (Stream stream = OpenResource(fileName))
            icons[key] = stream != null ? new Icon(stream) : new Icon(1f, new Bitmap(16, 16, PixelFormat.Format32bppRgba));
    }

    private static Stream OpenResource(string fileName)
    {
        Assembly assembly = typeof(ImageAndFontBase).Assembly;
        return assembly.GetManifestResourceStream((Base.FileSystem == FileSystemEnum.OS ? "Resources." : "GmsManager.Resources.") + fileName);
    }
}
