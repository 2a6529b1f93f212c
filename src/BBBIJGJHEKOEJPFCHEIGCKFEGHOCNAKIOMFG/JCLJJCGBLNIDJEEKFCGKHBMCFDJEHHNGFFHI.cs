using System;
using System.Collections.Generic;
using Eto.Drawing;

namespace BBBIJGJHEKOEJPFCHEIGCKFEGHOCNAKIOMFG
{
    /// <summary>
    /// The fonts all canvases draw with: the main font of the chosen editor font and size, its
    /// variants, one font per style combination and the average character widths.
    /// </summary>
    internal static class JCLJJCGBLNIDJEEKFCGKHBMCFDJEHHNGFFHI
    {
        /// <summary>Sizes the zoom steps through; the index below picks one (5 gives 10).</summary>
        internal static float[] FontSizes = { 5, 6, 7, 8, 9, 10, 11, 13, 15, 17, 20, 24, 30 };
        /// <summary>Index of the font size in use.</summary>
        internal static int PLKMMKKKECGGCOFPDKLOPMMMMGKDLKPLMIOE = 5;

        /// <summary>Main font.</summary>
        internal static Font MMAPCONDOKGHACLLEAEDDLLEGPEPPKPKHFNA;
        /// <summary>Small, small underlined, small bold underlined, underlined, bold and large bold variant.</summary>
        internal static Font ABAKIPGMEDOMFBOMKNMBLCCFDENENGFBKKOG;
        internal static Font KFBMDAKLBEAEHNHNLBGAGLPEBOAINHNNGMBO;
        internal static Font NFFCLMJENLFBEOFCIOOBPPNLMOOJPKNDGAGF;
        internal static Font DIBGEJFPGHGBLHCKDBMIEJHGIDNOEBDIJOOH;
        internal static Font EKHGOHFBLMDHONCAHEMGIFGJKPKPEDDMAJMB;
        internal static Font EODNHLONCPENCJPOLAHFIBDFNBHPGNGGKEKO;
        /// <summary>One font of the main size per combination of bold, italic and underline.</summary>
        internal static Dictionary<FontStyle, Font> DIBGCFJMAHJLHDHNKMENEILOJJGJFOBOFMOK;
        /// <summary>Average character width of the main font and of the small font.</summary>
        internal static float CKJIKHFJHIFKHIEELHNBMPCHKDFCCPIOPMPC;
        internal static float MLOCCLJOLHELLLCIFLEHKCLKEEEMJAPBOJAE;

        /// <summary>Colours and style of each format the highlighter assigns, from the settings.</summary>
        internal static Dictionary<JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN, GmsManager.GMSFontInformationenStruct> PPPGFJLLHAFCLLIJDAKDDJMFOKKOAMBPCJHA;

        /// <summary>Paint type of the names of each kind of model symbol; kinds without one stay uncoloured.</summary>
        internal static readonly Dictionary<GmsManager.SymbolTypen, JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN> MCEKJCFKEJKOBDIMNIGGKLJLLAGGPKFADLLK = new Dictionary<GmsManager.SymbolTypen, JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN>
        {
            { GmsManager.SymbolTypen.BRATEZASet, JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.SymbolSet },
            { GmsManager.SymbolTypen.BRATEZAParameter, JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.SymbolParameter },
            { GmsManager.SymbolTypen.BRATEZAVariable, JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.SymbolVariable },
            { GmsManager.SymbolTypen.BRATEZAEquation, JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.SymbolEquation },
            { GmsManager.SymbolTypen.Macro, JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.SymbolMacro },
        };

        /// <summary>Lucida Console has no bold face, so bold is dropped for it.</summary>
        private static Font CreateFont(FontStyle style, float size, string fontName)
        {
            if (fontName == "Lucida Console")
            {
                if (style == FontStyle.Bold) style = FontStyle.None;
                else if (style == (FontStyle.Bold | FontStyle.Underline)) style = FontStyle.Underline;
            }
            FontDecoration decoration = (style & FontStyle.Underline) != 0 ? FontDecoration.Underline : FontDecoration.None;
            return new Font(fontName, size, style & (FontStyle.Bold | FontStyle.Italic), decoration);
        }

        /// <summary>
        /// Builds every font from the font name and the current size, measures the character
        /// widths and redraws the canvases of the workspace's files.
        /// </summary>
        internal static void EMNGDOOJJOJDOABGGGLGOINPAMNFJBDFKPBF(JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.IMKOJMLAHMKBDOAJMCAEANHDAHODIPGMFFHE workspace, string fontName)
        {
            float size = FontSizes[PLKMMKKKECGGCOFPDKLOPMMMMGKDLKPLMIOE];
            MMAPCONDOKGHACLLEAEDDLLEGPEPPKPKHFNA = CreateFont(FontStyle.None, size, fontName);
            ABAKIPGMEDOMFBOMKNMBLCCFDENENGFBKKOG = CreateFont(FontStyle.None, size * 0.9f, fontName);
            KFBMDAKLBEAEHNHNLBGAGLPEBOAINHNNGMBO = CreateFont(FontStyle.Underline, size * 0.9f, fontName);
            NFFCLMJENLFBEOFCIOOBPPNLMOOJPKNDGAGF = CreateFont(FontStyle.Bold | FontStyle.Underline, size * 0.9f, fontName);
            DIBGEJFPGHGBLHCKDBMIEJHGIDNOEBDIJOOH = CreateFont(FontStyle.Underline, size, fontName);
            EKHGOHFBLMDHONCAHEMGIFGJKPKPEDDMAJMB = CreateFont(FontStyle.Bold, size, fontName);
            EODNHLONCPENCJPOLAHFIBDFNBHPGNGGKEKO = CreateFont(FontStyle.Bold, size * 1.4f, fontName);

            // The table is built whole and then swapped in, so a painter never sees it half filled.
            var fonts = new Dictionary<FontStyle, Font>();
            foreach (FontStyle style in new[] { FontStyle.None, FontStyle.Bold, FontStyle.Italic, FontStyle.Underline,
                FontStyle.Bold | FontStyle.Italic, FontStyle.Bold | FontStyle.Underline,
                FontStyle.Italic | FontStyle.Underline, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline })
            {
                fonts.Add(style, CreateFont(style, size, fontName));
            }
            DIBGCFJMAHJLHDHNKMENEILOJJGJFOBOFMOK = fonts;

            // Plain text (format 0, which every shown line starts with), dollar signs and directive
            // names, quoted strings, '!' comments, full-line comments, the rest of a directive line,
            // inline comments, block comments, element descriptions, symbol descriptions and element
            // definitions, reserved words, as the highlighter marks them, and the names of sets,
            // parameters, variables, equations and macros.
            GmsManager.SteuerungsDateiInformationenStruct settings = GmsManager.BaseUni.SteuerungsDateiInformationen;
            var formats = new Dictionary<JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN, GmsManager.GMSFontInformationenStruct>();
            formats.Add(0, settings.GMSFontGeneral);
            formats.Add(JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.JKONNPLFFFAAHJNOIEHLEIFNLCFDGBAJGECP, settings.GMSFontDollar);
            formats.Add(JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.CBKIKFNALELACBBOEIPCPCNHFJGDEMGHEHG, settings.GMSFontQuote);
            // The quote pairs of a line, which the line parser marks as sections, take the quote font too.
            formats.Add(JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.SectionType, settings.GMSFontQuote);
            formats.Add(JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.LJPNOILEHLABHKPHEJDHHPMLMEPNALIIIAFI, settings.GMSFontEOLComment);
            formats.Add(JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.IINDOPBABFEJHACHEAEMLBOOMOCDOFIEOBDE, settings.GMSFontFirstPlaceComment);
            formats.Add(JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.LMNFFAPPDFHCPGEELMJEKFEHOCLEMBNOMEOF, settings.GMSFontGeneral);
            formats.Add(JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.EJKIGFMGPEMAJFLAOHMJFIILEFJKNCNPAHM, settings.GMSFontInlineComment);
            formats.Add(JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.KJOLAILGNLFAJIELILJGNMHDCIPEDLBLGHHL, settings.GMSFontOntextComment);
            formats.Add(JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.BLAOPEMECMDDEJNHOIOPHGAIKFIAGDAJOHHN, settings.GMSFontSetElementKommentar);
            formats.Add(JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.JDIACJPGIHJEJMHOPOHGDMFJLMMOKGCLMHGL, settings.GMSFontSetHeadKommentar);
            formats.Add(JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.BFPLNGFMBIFNMBCLGJANCPELDGLOBOEAPOEFC, settings.GMSFontSetElemente);
            formats.Add(JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.anlagenZugriff, settings.GMSFontReserved);
            formats.Add(JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.SymbolSet, settings.GMSFontSymbolSet);
            formats.Add(JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.SymbolParameter, settings.GMSFontSymbolParameter);
            formats.Add(JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.SymbolVariable, settings.GMSFontSymbolVariable);
            formats.Add(JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.SymbolEquation, settings.GMSFontSymbolEquation);
            formats.Add(JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.ECEBLGOONNNINPLDKBIEOCCFFDBCKMLBGIKH.BGBJILGOHEFPENHLALCBAMAHBNDLHNFOLDPN.SymbolMacro, settings.GMSFontSymbolMacro);
            PPPGFJLLHAFCLLIJDAKDDJMFOKKOAMBPCJHA = formats;

            // The average over a long run of one wide glyph, e.g. a width of 1400 over 200
            // characters gives 7.
            string probe = new string('M', 200);
            using (var graphics = new Graphics(new Bitmap((int)(MMAPCONDOKGHACLLEAEDDLLEGPEPPKPKHFNA.Height * probe.Length * 1.2f), 50, PixelFormat.Format32bppRgba)))
            {
                CKJIKHFJHIFKHIEELHNBMPCHKDFCCPIOPMPC = graphics.MeasureString(MMAPCONDOKGHACLLEAEDDLLEGPEPPKPKHFNA, probe).Width / probe.Length;
                MLOCCLJOLHELLLCIFLEHKCLKEEEMJAPBOJAE = graphics.MeasureString(ABAKIPGMEDOMFBOMKNMBLCCFDENENGFBKKOG, probe).Width / probe.Length;
            }

            if (workspace == null) return;
            foreach (IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.GBFMCHGANMPHMGMPECHGCICOFJOBBJDIICOA entry in workspace.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.Values)
            {
                if (entry.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM != null) entry.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Invalidate();
            }
        }
    }
}
