/*
 * Builds a lookup from font kinds to font settings out of the shared
 * GmsManager.BaseUni.SteuerungsDateiInformationen and forwards vertical scrolling to the linked
 * object in AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM. The get and set methods go straight to that
 * shared field, so a write made through one panel is seen by every reader of it. Besides the font
 * lookup, the class declares Bold_Regular, a map from font style to font, and the FirstIndex and
 * LastIndex fields.
 */
namespace TalroDor.Base
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    using GmsManager;
    using DrawnListBoxes;

    /// <summary>
    /// Holds the same font table and scroll forwarding as BRATEZAEditorArbeitsDateiStruktur. Changes
    /// to one should usually be matched in the other.
    /// </summary>
    internal class LineNumberPanel : ListBoxTemplate
    {
        /// <summary>
        /// Stays null until LoadGMSFonts runs. A later call replaces it with a new dictionary
        /// rather than adding to the old one, so Add never meets a key from a previous load.
        /// </summary>
        internal Dictionary<GmsManager.FontInformationType, GMSFontInformationenStruct> GMSFonts;

        internal AppShell.ProjectFileManager GMSSteuerungsFont;

        internal Dictionary<Eto.Drawing.FontStyle, Eto.Drawing.Font> Bold_Regular;

        internal int FirstIndex;

        internal int LastIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal int GetLinkedPosition()
        {
            // Reads the linked object's value on each call; nothing is cached in this panel.
            return this.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.ACHOKKBLDDDNFCAICBINGKAHJEHMGBHBMFIB;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal SteuerungsDateiInformationenStruct GetSteuerungsDateiInformationen()
        {
            return GmsManager.BaseUni.SteuerungsDateiInformationen;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal void SetSteuerungsDateiInformationen(SteuerungsDateiInformationenStruct value)
        {
            // Existing GMSFonts entries keep their old values until LoadGMSFonts is called again.
            GmsManager.BaseUni.SteuerungsDateiInformationen = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LoadGMSFonts()
        {
            SteuerungsDateiInformationenStruct settings = default(SteuerungsDateiInformationenStruct);
            // Overwrites the default from the line above. All 16 entries below come from this
            // single read of the shared field.
            settings = GmsManager.BaseUni.SteuerungsDateiInformationen;
            this.GMSFonts = new Dictionary<FontInformationType, GMSFontInformationenStruct>();
            this.GMSFonts.Add(FontInformationType.FontGeneral, settings.GMSFontGeneral);
            this.GMSFonts.Add(FontInformationType.SystemWords, settings.GMSFontReserved);
            this.GMSFonts.Add(FontInformationType.SymbolDescription, settings.GMSFontSetHeadKommentar);
            this.GMSFonts.Add(FontInformationType.Elements, settings.GMSFontSetElemente);
            this.GMSFonts.Add(FontInformationType.ElementDescription, settings.GMSFontSetElementKommentar);
            this.GMSFonts.Add(FontInformationType.InlineComment, settings.GMSFontInlineComment);
            this.GMSFonts.Add(FontInformationType.FirstPlaceComment, settings.GMSFontFirstPlaceComment);
            this.GMSFonts.Add(FontInformationType.EOLComment, settings.GMSFontEOLComment);
            this.GMSFonts.Add(FontInformationType.Ontext, settings.GMSFontOntextComment);
            this.GMSFonts.Add(FontInformationType.Dollar, settings.GMSFontDollar);
            this.GMSFonts.Add(FontInformationType.Set, settings.GMSFontSymbolSet);
            this.GMSFonts.Add(FontInformationType.Par, settings.GMSFontSymbolParameter);
            this.GMSFonts.Add(FontInformationType.Var, settings.GMSFontSymbolVariable);
            this.GMSFonts.Add(FontInformationType.Equ, settings.GMSFontSymbolEquation);
            this.GMSFonts.Add(FontInformationType.Macro, settings.GMSFontSymbolMacro);
            this.GMSFonts.Add(FontInformationType.Quote, settings.GMSFontQuote);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPanelScroll(object sender, Eto.Forms.ScrollEventArgs e)
        {
            try
            {
                // Only the Y offset goes to the linked object; horizontal scrolling is not
                // forwarded.
                this.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FNMKKBMOLNLGMBIFNDMBNPMGNHIMFKCBENBC(e.ScrollPosition.Y);

                // Skipped if the previous call throws, since control then jumps to the catch.
                this.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
            }
            catch (Exception exception)
            {
                // Uses the same code as the matching handler in BRATEZAEditorArbeitsDateiStruktur,
                // so the code alone does not tell the two panels apart in the log.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 12800", Severity.Normal, false);
            }
        }
    }
}
