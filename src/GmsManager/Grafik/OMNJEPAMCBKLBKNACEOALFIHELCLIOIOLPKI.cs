using Eto.Drawing;

namespace HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL
{
    /// <summary>
    /// Fonts of the chart settings.
    /// </summary>
    internal static class OMNJEPAMCBKLBKNACEOALFIHELCLIOIOLPKI
    {
        /// <summary>
        /// The font a chart setting names: family, size, bold, italic and underline.
        /// </summary>
        internal static Font LIEBLGIEGBOJKGCEKPMIHKALBGCFHEEKEBBK(GmsManager.GDXFontInformationenStruct fontInfo)
        {
            FontStyle style = (fontInfo.Bold ? FontStyle.Bold : FontStyle.None) | (fontInfo.Italic ? FontStyle.Italic : FontStyle.None);
            return new Font(fontInfo.font, fontInfo.TextSize, style, fontInfo.Underline ? FontDecoration.Underline : FontDecoration.None);
        }
    }
}
