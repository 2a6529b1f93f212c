/*
 * Keeps a lookup from font kinds to font settings and forwards panel scrolling to the linked
 * object held in AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM. LoadGMSFonts builds the lookup from
 * GmsManager.BaseUni.SteuerungsDateiInformationen, and the get and set methods read and write that
 * same shared field directly, so this class keeps no settings of its own. OnPanelScroll passes the
 * vertical offset to the linked object and enables its FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF
 * member. Any exception there is logged rather than allowed to escape.
 */
namespace TalroDor.Base
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    using GmsManager;
    using DrawnListBoxes;

    internal class BRATEZAEditorArbeitsDateiStruktur : ListBoxTemplate
    {
        /// <summary>
        /// Null until LoadGMSFonts runs. Each call to it swaps in a new table with 16 entries, one
        /// per font kind.
        /// </summary>
        internal Dictionary<FontInformationType, GMSFontInformationenStruct> GMSFonts;

        internal AppShell.ProjectFileManager GMSSteuerungsFont;

        internal int FirstIndex;

        internal int LastIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal int GetLinkedPosition()
        {
            // Nothing is cached here; each call reads the linked object's current value.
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
            // The new value goes straight to the shared field. GMSFonts is not rebuilt, so call
            // LoadGMSFonts afterwards for font changes to reach the table.
            GmsManager.BaseUni.SteuerungsDateiInformationen = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPanelScroll(object sender, Eto.Forms.ScrollEventArgs e)
        {
            try
            {
                // Only the vertical offset is passed on; the horizontal part of e.ScrollPosition
                // is ignored.
                this.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FNMKKBMOLNLGMBIFNDMBNPMGNHIMFKCBENBC(e.ScrollPosition.Y);

                // Runs only if the previous call returned normally; an exception there jumps
                // straight to the catch.
                this.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
            }
            catch (Exception exception)
            {
                // The exception is logged and not rethrown, so a failing scroll update never
                // reaches the event source.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 12800", Severity.Normal, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LoadGMSFonts()
        {
            SteuerungsDateiInformationenStruct settings = default(SteuerungsDateiInformationenStruct);
            // This read replaces the default from the line above, so the table reflects the shared
            // settings as they are at call time.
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
    }
}
