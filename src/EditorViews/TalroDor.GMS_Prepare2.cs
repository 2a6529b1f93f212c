/*
 * Builds and holds the editor's static font state: a table from symbol kind to highlight style, a
 * table from highlight style to font information, and a set of sized font variants with measured
 * average character widths. The static constructor sets the default style, the size list and the
 * symbol table. LoadStyles then copies the highlight styles from a settings struct and publishes
 * the style table. EMNGDOOJJOJDOABGGGLGOINPAMNFJBDFKPBF creates the font variants at the size
 * picked by PLKMMKKKECGGCOFPDKLOPMMMMGKDLKPLMIOE, measures character widths, publishes the
 * style-to-font table and pushes the base font into every open document tab.
 */
using System;
using System.Collections.Generic;
using Eto.Drawing;
using GmsManager;
using EtoFont = Eto.Drawing.Font;
using TokenStyle = WorkspaceCore.PaintTypes.PaintType;

namespace EditorViews
{
    // Font and highlight-style setup for the editor.
    internal class EditorFontStyles
    {
        // highlight styles per token kind, taken from the settings file
        internal static GMSFontInformationenStruct DefaultFont;
        /// <summary>
        /// Keys are highlight styles and values their font information. A symbol is looked up in
        /// two steps: MCEKJCFKEJKOBDIMNIGGKLJLLAGGPKFADLLK gives its style, and this table then
        /// gives the font information for that style.
        /// </summary>
        internal static Dictionary<TokenStyle, GMSFontInformationenStruct> PPPGFJLLHAFCLLIJDAKDDJMFOKKOAMBPCJHA;
        /// <summary>
        /// These style fields are filled only by LoadStyles and hold their default struct value
        /// before it runs. DefaultFont is the one exception, since it comes from the static
        /// constructor.
        /// </summary>
        internal static GMSFontInformationenStruct InlineCommentFont;
        internal static GMSFontInformationenStruct OntextCommentFont;
        internal static GMSFontInformationenStruct FirstPlaceCommentFont;
        internal static GMSFontInformationenStruct EolCommentFont;
        internal static GMSFontInformationenStruct SetElementFont;
        internal static GMSFontInformationenStruct SetElementCommentFont;
        internal static GMSFontInformationenStruct SetElementBrightFont;
        internal static GMSFontInformationenStruct SetElementCommentBrightFont;
        internal static GMSFontInformationenStruct SetHeadCommentFont;
        internal static GMSFontInformationenStruct SymbolSetFont;
        internal static GMSFontInformationenStruct SymbolParameterFont;
        internal static GMSFontInformationenStruct SymbolVariableFont;
        internal static GMSFontInformationenStruct SymbolEquationFont;
        internal static GMSFontInformationenStruct SymbolMacroFont;
        internal static GMSFontInformationenStruct QuoteFont;
        internal static GMSFontInformationenStruct ReservedFont;
        internal static GMSFontInformationenStruct DollarFont;

        // font variants of the selected editor font
        internal static EtoFont MMAPCONDOKGHACLLEAEDDLLEGPEPPKPKHFNA;
        /// <summary>
        /// These stay null until EMNGDOOJJOJDOABGGGLGOINPAMNFJBDFKPBF runs. The regular, bold and
        /// underline variants use the chosen size. The 0.9 variants are
        /// ABAKIPGMEDOMFBOMKNMBLCCFDENENGFBKKOG, KFBMDAKLBEAEHNHNLBGAGLPEBOAINHNNGMBO and
        /// NFFCLMJENLFBEOFCIOOBPPNLMOOJPKNDGAGF, and EODNHLONCPENCJPOLAHFIBDFNBHPGNGGKEKO is bold
        /// at 1.4 times the size.
        /// </summary>
        internal static EtoFont ABAKIPGMEDOMFBOMKNMBLCCFDENENGFBKKOG;
        internal static EtoFont KFBMDAKLBEAEHNHNLBGAGLPEBOAINHNNGMBO;
        internal static EtoFont NFFCLMJENLFBEOFCIOOBPPNLMOOJPKNDGAGF;
        internal static EtoFont DIBGEJFPGHGBLHCKDBMIEJHGIDNOEBDIJOOH;
        internal static EtoFont EKHGOHFBLMDHONCAHEMGIFGJKPKPEDDMAJMB;
        internal static EtoFont EODNHLONCPENCJPOLAHFIBDFNBHPGNGGKEKO;
        /// <summary>
        /// The initializer runs before the static constructor body. The default of 5 selects
        /// FontSizes[5], which is 10.
        /// </summary>
        internal static int PLKMMKKKECGGCOFPDKLOPMMMMGKDLKPLMIOE = 5; // selected size index

        // average character widths
        internal static float MLOCCLJOLHELLLCIFLEHKCLKEEEMJAPBOJAE; // measured with ABAKIPGMEDOMFBOMKNMBLCCFDENENGFBKKOG
        internal static float CKJIKHFJHIFKHIEELHNBMPCHKDFCCPIOPMPC; // measured with MMAPCONDOKGHACLLEAEDDLLEGPEPPKPKHFNA
        internal static float[] FontSizes;

        /// <summary>
        /// This is filled by EMNGDOOJJOJDOABGGGLGOINPAMNFJBDFKPBF and stays null until that method has run.
        /// </summary>
        internal static Dictionary<FontStyle, EtoFont> DIBGCFJMAHJLHDHNKMENEILOJJGJFOBOFMOK;

        /// <summary>
        /// Maps each symbol kind to its highlight style. Sets and aliases share the set style, and
        /// tables share the parameter style.
        /// </summary>
        internal static Dictionary<SymbolTypen, TokenStyle> MCEKJCFKEJKOBDIMNIGGKLJLLAGGPKFADLLK;

        static EditorFontStyles()
        {
            // DefaultFont is plain style with black on white. LoadStyles never overwrites it, so
            // it is the same for every settings file.
            DefaultFont = new GMSFontInformationenStruct(FontStyle.None, Colors.Black, Colors.White);
            // PLKMMKKKECGGCOFPDKLOPMMMMGKDLKPLMIOE indexes into this array, which runs from 5 to 30 in 13 steps.
            FontSizes = new float[] { 5, 6, 7, 8, 9, 10, 11, 13, 15, 17, 20, 24, 30 };
            var map = new Dictionary<SymbolTypen, TokenStyle>();
            map.Add(SymbolTypen.BRATEZASet, TokenStyle.SymbolSet);
            map.Add(SymbolTypen.BRATEZAAlias, TokenStyle.SymbolSet);
            map.Add(SymbolTypen.BRATEZAParameter, TokenStyle.SymbolParameter);
            map.Add(SymbolTypen.Table, TokenStyle.SymbolParameter);
            map.Add(SymbolTypen.BRATEZAVariable, TokenStyle.SymbolVariable);
            map.Add(SymbolTypen.BRATEZAEquation, TokenStyle.SymbolEquation);
            map.Add(SymbolTypen.Macro, TokenStyle.SymbolMacro);
            // Model symbols map to default(TokenStyle). LoadStyles uses that same key for
            // DefaultFont, so model symbols are painted in the default style.
            map.Add(SymbolTypen.Model, default(TokenStyle));
            MCEKJCFKEJKOBDIMNIGGKLJLLAGGPKFADLLK = map;
        }

        /// <summary>
        /// Each call builds a fresh style table from the given settings and replaces the old one.
        /// Code that took the previous dictionary reference keeps seeing the old values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LoadStyles(SteuerungsDateiInformationenStruct setting)
        {
            EolCommentFont = setting.GMSFontEOLComment;
            SetElementFont = setting.GMSFontSetElemente;
            SymbolMacroFont = setting.GMSFontSymbolMacro;
            SetElementBrightFont = setting.GMSFontSetElementeBright;
            SetHeadCommentFont = setting.GMSFontSetHeadKommentar;
            SymbolSetFont = setting.GMSFontSymbolSet;
            SetElementCommentBrightFont = setting.GMSFontSetElementKommentarBright;
            DollarFont = setting.GMSFontDollar;
            SetElementCommentFont = setting.GMSFontSetElementKommentar;
            SymbolParameterFont = setting.GMSFontSymbolParameter;
            SymbolVariableFont = setting.GMSFontSymbolVariable;
            SymbolEquationFont = setting.GMSFontSymbolEquation;
            QuoteFont = setting.GMSFontQuote;
            ReservedFont = setting.GMSFontReserved;
            FirstPlaceCommentFont = setting.GMSFontFirstPlaceComment;
            OntextCommentFont = setting.GMSFontOntextComment;
            InlineCommentFont = setting.GMSFontInlineComment;
            // All style fields are assigned above before the map is built, so the order of those
            // assignments does not matter. PPPGFJLLHAFCLLIJDAKDDJMFOKKOAMBPCJHA stays null until LoadStyles runs.
            var dict = new Dictionary<TokenStyle, GMSFontInformationenStruct>();
            // This entry is the fallback reached through Model symbols in
            // MCEKJCFKEJKOBDIMNIGGKLJLLAGGPKFADLLK.
            dict.Add(default(TokenStyle), DefaultFont);
            dict.Add(TokenStyle.EJKIGFMGPEMAJFLAOHMJFIILEFJKNCNPAHM, InlineCommentFont);
            dict.Add(TokenStyle.KJOLAILGNLFAJIELILJGNMHDCIPEDLBLGHHL, OntextCommentFont);
            dict.Add(TokenStyle.IINDOPBABFEJHACHEAEMLBOOMOCDOFIEOBDE, FirstPlaceCommentFont);
            dict.Add(TokenStyle.LJPNOILEHLABHKPHEJDHHPMLMEPNALIIIAFI, EolCommentFont);
            dict.Add(TokenStyle.BFPLNGFMBIFNMBCLGJANCPELDGLOBOEAPOEFC, SetElementFont);
            dict.Add(TokenStyle.BLAOPEMECMDDEJNHOIOPHGAIKFIAGDAJOHHN, SetElementCommentFont);
            dict.Add(TokenStyle.SetElementBright, SetElementBrightFont);
            dict.Add(TokenStyle.SetElementCommentBright, SetElementCommentBrightFont);
            dict.Add(TokenStyle.JDIACJPGIHJEJMHOPOHGDMFJLMMOKGCLMHGL, SetHeadCommentFont);
            dict.Add(TokenStyle.SymbolSet, SymbolSetFont);
            dict.Add(TokenStyle.SymbolParameter, SymbolParameterFont);
            dict.Add(TokenStyle.SymbolVariable, SymbolVariableFont);
            dict.Add(TokenStyle.SymbolEquation, SymbolEquationFont);
            dict.Add(TokenStyle.SymbolMacro, SymbolMacroFont);
            dict.Add(TokenStyle.CBKIKFNALELACBBOEIPCPCNHFJGDEMGHEHG, QuoteFont);
            dict.Add(TokenStyle.JKONNPLFFFAAHJNOIEHLEIFNLCFDGBAJGECP, DollarFont);
            dict.Add(TokenStyle.anlagenZugriff, ReservedFont);
            // The rest of a directive line and the quoted strings the line parser marks as
            // sections are painted too, in the default and the quote style.
            dict.Add(TokenStyle.LMNFFAPPDFHCPGEELMJEKFEHOCLEMBNOMEOF, DefaultFont);
            dict.Add(TokenStyle.SectionType, QuoteFont);
            // The table is assigned only after every Add has succeeded. If an Add throws on a
            // duplicate key, the previous table stays in place, while the style fields already
            // hold the new settings.
            PPPGFJLLHAFCLLIJDAKDDJMFOKKOAMBPCJHA = dict;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected static EtoFont TryCreateFont(object fontName, FontStyle style)
        {
            // The size is fixed at 8. The string cast sits inside the try, so a non-string name
            // returns null just as a font that cannot be created does.
            try { return new EtoFont((string)fontName, 8, style, FontDecoration.None); }
            catch { return null; }
        }

        // Lucida Console has no bold face, so bold is dropped for it.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static EtoFont CreateFont(FontStyle fs, float size, object fontName)
        {
            // The match is exact and case-sensitive, and only Bold and Bold|Underline are
            // rewritten. Bold|Italic keeps its bold flag, so an unsupported face can still throw
            // below.
            if ((string)fontName == "Lucida Console")
            {
                if (fs == FontStyle.Bold)
                {
                    fs = FontStyle.None;
                }
                else if (fs == (FontStyle.Bold | FontStyle.Underline))
                {
                    fs = FontStyle.Underline;
                }
            }
            // No try here, so a failure to create the font reaches the caller.
            return new EtoFont((string)fontName, size, fs, FontDecoration.None);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float MeasureTextWidth(object graphics, object text, object font)
        {
            // Both casts throw InvalidCastException on arguments of the wrong type. Only the width
            // of the measured size is returned.
            return ((Graphics)graphics).MeasureString((string)text, (EtoFont)font).Width;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EMNGDOOJJOJDOABGGGLGOINPAMNFJBDFKPBF(object form, object fontName)
        {
            // PLKMMKKKECGGCOFPDKLOPMMMMGKDLKPLMIOE must lie between 0 and FontSizes.Length - 1, otherwise this line
            // throws. For example, index 5 gives 10, so the small fonts are 9 and EODNHLONCPENCJPOLAHFIBDFNBHPGNGGKEKO is
            // 14.
            float size = FontSizes[PLKMMKKKECGGCOFPDKLOPMMMMGKDLKPLMIOE];
            // These calls sit outside the try below. If one throws, the fields assigned before it
            // keep the new fonts, and the fields after it keep the old ones.
            MMAPCONDOKGHACLLEAEDDLLEGPEPPKPKHFNA = CreateFont(FontStyle.None, size, fontName);
            EKHGOHFBLMDHONCAHEMGIFGJKPKPEDDMAJMB = CreateFont(FontStyle.Bold, size, fontName);
            // At size 10 this gives 14, bold. For Lucida Console the bold is dropped in
            // CreateFont.
            EODNHLONCPENCJPOLAHFIBDFNBHPGNGGKEKO = CreateFont(FontStyle.Bold, size * 1.4f, fontName);
            DIBGEJFPGHGBLHCKDBMIEJHGIDNOEBDIJOOH = CreateFont(FontStyle.Underline, size, fontName);
            // At size 10 this gives 9. MLOCCLJOLHELLLCIFLEHKCLKEEEMJAPBOJAE is measured with this
            // font.
            ABAKIPGMEDOMFBOMKNMBLCCFDENENGFBKKOG = CreateFont(FontStyle.None, size * 0.9f, fontName);
            KFBMDAKLBEAEHNHNLBGAGLPEBOAINHNNGMBO = CreateFont(FontStyle.Underline, size * 0.9f, fontName);
            // For Lucida Console, CreateFont reduces this to underline only.
            NFFCLMJENLFBEOFCIOOBPPNLMOOJPKNDGAGF = CreateFont(FontStyle.Bold | FontStyle.Underline, size * 0.9f, fontName);
            // These locals are reachable only through DIBGCFJMAHJLHDHNKMENEILOJJGJFOBOFMOK once it
            // is assigned below.
            EtoFont italic = CreateFont(FontStyle.Italic, size, fontName);
            EtoFont boldItalic = CreateFont(FontStyle.Bold | FontStyle.Italic, size, fontName);
            // This is a separate instance from DIBGEJFPGHGBLHCKDBMIEJHGIDNOEBDIJOOH, and it is the one stored in
            // DIBGCFJMAHJLHDHNKMENEILOJJGJFOBOFMOK.
            EtoFont underline = CreateFont(FontStyle.Underline, size, fontName);
            EtoFont boldUnderline = CreateFont(FontStyle.Bold | FontStyle.Underline, size, fontName);
            EtoFont italicUnderline = CreateFont(FontStyle.Italic | FontStyle.Underline, size, fontName);
            EtoFont boldItalicUnderline = CreateFont(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline, size, fontName);
            // The string is one glyph repeated many times. The probe bitmap width scales with its
            // length.
            string demo = "MMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMM";
            // The probe bitmap is sized from MMAPCONDOKGHACLLEAEDDLLEGPEPPKPKHFNA.Height times the probe string length, with
            // 20% slack, so the whole string fits on one line. The height of 50 pixels is fixed.
            using (var probe = new Graphics(new Bitmap((int)(MMAPCONDOKGHACLLEAEDDLLEGPEPPKPKHFNA.Height * demo.Length * 1.2f), 50, PixelFormat.Format32bppRgba)))
            {
                probe.MeasureString("i", MMAPCONDOKGHACLLEAEDDLLEGPEPPKPKHFNA);
                // The run's total width is divided by its length to get an average per character.
                // For example, a run of 100 characters measuring 720 pixels gives 7.2.
                CKJIKHFJHIFKHIEELHNBMPCHKDFCCPIOPMPC = MeasureTextWidth(probe, demo, MMAPCONDOKGHACLLEAEDDLLEGPEPPKPKHFNA) / demo.Length;
                MLOCCLJOLHELLLCIFLEHKCLKEEEMJAPBOJAE = MeasureTextWidth(probe, demo, ABAKIPGMEDOMFBOMKNMBLCCFDENENGFBKKOG) / demo.Length;
            }
            // The keys cover all eight combinations of Bold, Italic and Underline. The None and
            // Bold entries reuse the MMAPCONDOKGHACLLEAEDDLLEGPEPPKPKHFNA and
            // EKHGOHFBLMDHONCAHEMGIFGJKPKPEDDMAJMB instances.
            var fonts = new Dictionary<FontStyle, EtoFont>();
            fonts.Add(FontStyle.None, MMAPCONDOKGHACLLEAEDDLLEGPEPPKPKHFNA);
            fonts.Add(FontStyle.Bold, EKHGOHFBLMDHONCAHEMGIFGJKPKPEDDMAJMB);
            fonts.Add(FontStyle.Italic, italic);
            fonts.Add(FontStyle.Underline, underline);
            fonts.Add(FontStyle.Bold | FontStyle.Italic, boldItalic);
            fonts.Add(FontStyle.Bold | FontStyle.Underline, boldUnderline);
            fonts.Add(FontStyle.Italic | FontStyle.Underline, italicUnderline);
            fonts.Add(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline, boldItalicUnderline);
            // Assigned only once complete, so readers see either the old table or the full new
            // one.
            DIBGCFJMAHJLHDHNKMENEILOJJGJFOBOFMOK = fonts;
            // Every font field and DIBGCFJMAHJLHDHNKMENEILOJJGJFOBOFMOK is already replaced before the tabs are
            // touched. A failure here, including a form of the wrong type, is swallowed, and tabs
            // after the failing one keep their old font.
            try
            {
                // The cast throws for any other type, and the catch below swallows it.
                foreach (TextEditing.DocumentTab tab in ((WorkspaceCore.Workspace)form).HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.Values)
                {
                    // Both controls of each tab get the regular font at the chosen size, not one
                    // of the 0.9 variants.
                    tab.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Font = MMAPCONDOKGHACLLEAEDDLLEGPEPPKPKHFNA;
                    tab.IOFKMDAIBDHKKELOEFFLEANNFKAHGOBHFKEH.Font = MMAPCONDOKGHACLLEAEDDLLEGPEPPKPKHFNA;
                }
            }
            catch (Exception) { }
        }
    }
}
