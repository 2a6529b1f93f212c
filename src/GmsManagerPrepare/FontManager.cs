/*
 * Keeps a static table of installed font family names and builds Eto fonts from stored font
 * settings. LoadAvailableFonts must run first, because CreateFont reads AvailableFonts without a
 * null check. CreateFont then applies each requested style flag only if the table marks it
 * available for that family.
 */
namespace GmsManagerPrepare
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Runtime.CompilerServices;
  using Eto.Drawing;
  using GmsManager;

  internal class FontManager
  {
    public static Dictionary<FontStyle, FontFamily> FontFamiliesByStyle;
    /// <summary>
    /// Keyed by family name; each value holds four flags saying whether regular, bold, italic and
    /// underline can be used.
    /// </summary>
    public static Dictionary<string, FontInformationenJeFamilyVorhandenStruct> AvailableFonts;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LoadAvailableFonts()
    {
      string message;
      this.ReadAvailableFonts(out message);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Font CreateFont(GDXFontInformationenStruct fontInfo)
    {
      // An unknown family falls back to the first entry in the table; an empty table makes
      // ElementAt throw.
      if (!FontManager.AvailableFonts.ContainsKey(fontInfo.font))
        fontInfo.font = FontManager.AvailableFonts.ElementAt<KeyValuePair<string, FontInformationenJeFamilyVorhandenStruct>>(0).Key;
      // Builds the style flags one by one, dropping any that the family does not offer, so bold
      // plus italic on a family with no italic yields just Bold.
      FontStyle fontStyle = FontStyle.None;
      if (fontInfo.Bold && FontManager.AvailableFonts[fontInfo.font].BoldAvailable)
        fontStyle = FontStyle.Bold;
      if (fontInfo.Italic && FontManager.AvailableFonts[fontInfo.font].ItalicAvailable)
        fontStyle |= FontStyle.Italic;
      if (fontInfo.Underline && FontManager.AvailableFonts[fontInfo.font].UnderlineAvailable)
        fontStyle |= FontStyle.Underline;
      // When nothing was requested but the family has no regular face, picks bold first, then
      // italic (only if italic was asked for), then underline.
      if (fontStyle == FontStyle.None && !FontManager.AvailableFonts[fontInfo.font].RegularAvailable)
      {
        if (FontManager.AvailableFonts[fontInfo.font].BoldAvailable)
          fontStyle = FontStyle.Bold;
        else if (fontInfo.Italic && FontManager.AvailableFonts[fontInfo.font].ItalicAvailable)
          fontStyle = FontStyle.Italic;
        else if (FontManager.AvailableFonts[fontInfo.font].UnderlineAvailable)
          fontStyle |= FontStyle.Underline;
      }
      return new Font(fontInfo.font, fontInfo.TextSize, fontStyle, FontDecoration.None);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ErrorType ReadAvailableFonts(out string message)
    {
      message = "";
      // A fresh dictionary replaces the old one, so calling this again rebuilds the table from the
      // current system fonts.
      FontManager.AvailableFonts = new Dictionary<string, FontInformationenJeFamilyVorhandenStruct>();
      using (IEnumerator<FontFamily> enumerator = Fonts.AvailableFontFamilies.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          string name = enumerator.Current.Name;
          // Every family starts with all four styles marked available; no face is probed here.
          bool regularAvailable = true;
          bool boldAvailable = true;
          bool italicAvailable = true;
          bool underlineAvailable = true;
          try
          {
            // Families reported twice under one name keep only the first entry.
            if (!FontManager.AvailableFonts.ContainsKey(name))
              FontManager.AvailableFonts.Add(name, new FontInformationenJeFamilyVorhandenStruct(regularAvailable, boldAvailable, italicAvailable, underlineAvailable));
          }
          catch (Exception ex)
          {
            // Any failure stops the scan and leaves the families read so far in the table.
            message = "Family not available: " + name + ". Exception:" + ex.ToString();
            return ErrorType.FileError;
          }
        }
      }
      return ErrorType.none;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public FontManager()
    {
      IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
    }
  }
}
