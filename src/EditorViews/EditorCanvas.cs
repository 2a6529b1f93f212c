using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;

namespace EditorViews {
    internal partial class EditorCanvas : Drawable {
        
        /// <summary>
        /// Settings form updaten
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void EMNGDOOJJOJDOABGGGLGOINPAMNFJBDFKPBF() {
            PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = false;
            // The fonts are reapplied first, so each GetMainFont call below returns the updated
            // main font.
            EditorFontStyles.LoadStyles(BaseUni.SteuerungsDateiInformationen);
            EditorFontStyles.EMNGDOOJJOJDOABGGGLGOINPAMNFJBDFKPBF(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL, BaseUni.SteuerungsDateiInformationen.GMSFontName);
            // The scroll position is only recalculated when this member is set. Otherwise only the
            // fonts are changed.
            if(ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA != null) {
                MFOPNADBCDCKNPPNNLJNNLEIPLILCPOMJKAJ();
                NPFBNIBIJBHLAJNJKCKKECFOCJGDDKNOJBGB = true;
            }
            PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
            // Every entry gets the main font, not just the current one. Parts of an entry that are
            // null are skipped.
            foreach(TextEditing.DocumentTab entry in LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.Values) {
                if(entry.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN != null) {
                    entry.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Font = GetMainFont();
                }
                if(entry.IOFKMDAIBDHKKELOEFFLEANNFKAHGOBHFKEH != null) {
                    entry.IOFKMDAIBDHKKELOEFFLEANNFKAHGOBHFKEH.Font = GetMainFont();
                }
            }
        }
        
        /// <summary>
        /// Scrollt die Vorschau nach rechts
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void HANBGPMDEOKAGOAPMHCJNDMHGPOGEKMPPDFD(Int32 column) {
            // The current value is the starting position and listeners are notified. The position
            // written back through ref is not kept here.
            Int32 position = KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value;
            HANBGPMDEOKAGOAPMHCJNDMHGPOGEKMPPDFD(column, ref position, true);
        }
        
        /// <summary>
        /// Scrollt die Vorschau nach rechts
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void HANBGPMDEOKAGOAPMHCJNDMHGPOGEKMPPDFD(Int32 column, ref Int32 position, Boolean notify) {
            Size size = Size;
            if(size.Width > 1) {
                size = Size;
                // The Width > 1 check skips scrolling before the panel has a real size, when the
                // column count would come out as 0 or 1. Example: width 800 and char width 8 give
                // 100 visible columns.
                Int32 visibleColumns = (Int32)(size.Width / GetCharWidth());
                if(column >= visibleColumns - 1) {
                    size = Size;
                    // The new start is column - visibleColumns + 1, so the target becomes the last
                    // visible column. With 100 columns, column 150 gives 51 and column 99 gives 0.
                    // Columns below 99 leave the scroll position alone.
                    LBLCGJNFHECCICDFIKEMIPDOMIELNDMDGHEN(column - (Int32)(size.Width / GetCharWidth()) + 1, ref position, notify);
                }
            }
        }
        
        /// <summary>
        /// Aktualisiert Zeilenversatz und Scrollposition der Vorschau
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void MFOPNADBCDCKNPPNNLJNNLEIPLILCPOMJKAJ() {
            // The line offset is set from the visible line count even without a preview document.
            // HCPJCHCHBJIBPPKBEIHEGLEAHGCFFIIEEHIA never stores a negative value.
            HCPJCHCHBJIBPPKBEIHEGLEAHGCFFIIEEHIA(GetVisibleLineCount());
            if(GetPreviewDocument() != null) {
                // GetPreviewDocument returns null whenever there is no current entry, so
                // GetCurrentEntry is not null inside this block.
                GetCurrentEntry().MFFMPLJFFNFAAFNDGFAJDIFPIEIPPLKKIOOL(true);
                // The end value is last visible column - start column - 1. When the start column
                // is the first visible column, this is visibleColumns - 2, so 100 visible columns
                // give 98.
                KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(KLPCOBCIMAMMLGKAPFACOPGLCFIIPDACOEMN() - GetStartColumn() - 1);
            }
        }
        
        /// <summary>
        /// Ermittelt die größe in Zeilen der angezeigten Vorschau vom Label
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Int32 GetVisibleLineCount() {
            // In this mode the preview is a single line, whatever the panel height.
            if(LABNJJILCIPFGEJOPPINHNMDCJNLGCDFOFLA) {
                return 1;
            } else {
                // The division truncates toward zero, so only whole lines count. Example: height
                // 250 and font height 16 give 15.6, which becomes 15.
                return (Int32)((Double)Height / (Double)GetMainFont().Height);
            }
        }
        
        /// <summary>
        /// Ermittelt das aktuelle Objekt der Dictionary
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal TextEditing.DocumentTab GetCurrentEntry() {
            // The key is checked for null before ContainsKey, because Dictionary.ContainsKey
            // throws on a null key. A missing key, a null key or a missing dictionary all give
            // null.
            if(LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC != null) {
                if(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL != null) {
                    if(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)) {
                        return LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC];
                    }
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal TextEditing.KeyInputProcessor KBEMNJFPKPMBFJAFENMEADIBDNAIDCDAKEOH() {
            // Requires a current entry, because GetCurrentEntry returns null when there is none.
            return GetCurrentEntry().NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE;
        }
        
        /// <summary>
        /// Font Dictionary
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal Dictionary<FontStyle, Font> GetFontsByStyle() {
            return EditorFontStyles.DIBGCFJMAHJLHDHNKMENEILOJJGJFOBOFMOK;
        }

        /// <summary>
        /// Returns the main font
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal Font GetMainFont() {
            return EditorFontStyles.MMAPCONDOKGHACLLEAEDDLLEGPEPPKPKHFNA;
        }
        
        /// <summary>
        /// Returns a font variant
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal Font GetFontVariant1() {
            return EditorFontStyles.ABAKIPGMEDOMFBOMKNMBLCCFDENENGFBKKOG;
        }
        
        /// <summary>
        /// Returns a font variant
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal Font GetFontVariant2() {
            return EditorFontStyles.KFBMDAKLBEAEHNHNLBGAGLPEBOAINHNNGMBO;
        }
        
        /// <summary>
        /// Returns a font variant
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal Font GetFontVariant3() {
            return EditorFontStyles.NFFCLMJENLFBEOFCIOOBPPNLMOOJPKNDGAGF;
        }
        
        /// <summary>
        /// Returns a font variant
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal Font GetFontVariant4() {
            return EditorFontStyles.DIBGEJFPGHGBLHCKDBMIEJHGIDNOEBDIJOOH;
        }
        
        /// <summary>
        /// Returns a font variant
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal Font GetFontVariant5() {
            return EditorFontStyles.EKHGOHFBLMDHONCAHEMGIFGJKPKPEDDMAJMB;
        }
        
        /// <summary>
        /// Returns a font variant
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal Font MAIKPNMCIHNEDDHJENCEALNLDCBPJINFBCEA() {
            return EditorFontStyles.EODNHLONCPENCJPOLAHFIBDFNBHPGNGGKEKO;
        }
        
        /// <summary>
        /// Returns the font information dictionary
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal Dictionary<WorkspaceCore.PaintTypes.PaintType, GmsManager.GMSFontInformationenStruct> GetFontInformation() {
            return EditorFontStyles.PPPGFJLLHAFCLLIJDAKDDJMFOKKOAMBPCJHA;
        }
        
        /// <summary>
        /// Give back the correct parsed syntax document
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal CompileResults.CompileFileInfo GetSyntaxDocument() {
            if(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL != null) {
                if(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)) {
                    return LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC];
                }
            }
            return null;
        }

        /// <summary>
        /// Comment positions as a List
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal List<GmsManager.CommentPositionenStruct> GetCommentPositions() {
            // Requires a current entry, because GetCurrentEntry returns null when there is none.
            return GetCurrentEntry().NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO;
        }
        
        /// <summary>
        /// Declarations as a List
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal List<GmsManager.DeklarationsSystemNameUndDeklarationenStruct> GetDeclarations() {
            // Requires a current entry, because GetCurrentEntry returns null when there is none.
            return GetCurrentEntry().HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        private Boolean PNBJBEEBLADFJNNNCEDFGGFMNDFNPPHHEJPH() {
            // Requires a current entry, because GetCurrentEntry returns null when there is none.
            return GetCurrentEntry().FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC;
        }
        
        /// <summary>
        /// High of the main font in pixels
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal Int32 CJEPNIFIDBJGOGJAGDMICCLLODPDGIHGPAOM() {
            // This reads the same font that GetMainFont returns, so it matches the line height
            // used by GetVisibleLineCount.
            return EditorFontStyles.MMAPCONDOKGHACLLEAEDDLLEGPEPPKPKHFNA.Height;
        }
        
        /// <summary>
        /// Last visible column
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal Int32 KLPCOBCIMAMMLGKAPFACOPGLCFIIPDACOEMN() {
            // This is the entry's first column plus the visible columns minus one. Example: first
            // column 20 and 100 visible columns give 119. Requires a current entry.
            return GetCurrentEntry().KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL + (Int32)(Size.Width / GetCharWidth()) - 1;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal Int32 GetStartColumn() {
            // Which entry field gives the start column depends on this flag. When the flag is set,
            // the start column is the same field KLPCOBCIMAMMLGKAPFACOPGLCFIIPDACOEMN counts from.
            if(!LKBBAKOMPJBGNJIFCBJDHPIHELAEOCBAPLGB) {
                return GetCurrentEntry().GHDKNPODCKLMJIKDCCIJBELCNCKBBIAMPPPP;
            } else {
                return GetCurrentEntry().KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal Int32 GetTimerValue() {
            return EditorFontStyles.PLKMMKKKECGGCOFPDKLOPMMMMGKDLKPLMIOE;
        }
        
        /// <summary>
        /// Returns the upper left x comment value
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal Int32 GetUpperLeftX() {
            // When the flag is not set, all comment area values and the mm width are 0, not read
            // from the entry.
            if(!LKBBAKOMPJBGNJIFCBJDHPIHELAEOCBAPLGB) {
                return 0;
            } else {
                return GetCurrentEntry().GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
            }
        }
        
        /// <summary>
        /// Returns the upper left y comment value
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal Int32 GetUpperLeftY() {
            if(!LKBBAKOMPJBGNJIFCBJDHPIHELAEOCBAPLGB) {
                return 0;
            } else {
                return GetCurrentEntry().EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
            }
        }
        
        /// <summary>
        /// Returns the lower right x comment value
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal Int32 GetLowerRightX() {
            if(!LKBBAKOMPJBGNJIFCBJDHPIHELAEOCBAPLGB) {
                return 0;
            } else {
                return GetCurrentEntry().KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
            }
        }
        
        /// <summary>
        /// Returns the lower right y comment value
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal Int32 GetLowerRightY() {
            if(!LKBBAKOMPJBGNJIFCBJDHPIHELAEOCBAPLGB) {
                return 0;
            } else {
                return GetCurrentEntry().POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
            }
        }
        
        /// <summary>
        /// Returns the mm width value
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal Int32 GetWidthMm() {
            if(!LKBBAKOMPJBGNJIFCBJDHPIHELAEOCBAPLGB) {
                return 0;
            } else {
                return GetCurrentEntry().MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal Single GetFontWidthPoints() {
            return EditorFontStyles.MLOCCLJOLHELLLCIFLEHKCLKEEEMJAPBOJAE;
        }

        /// <summary>
        /// Character width of the main font
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal Single GetCharWidth() {
            return EditorFontStyles.CKJIKHFJHIFKHIEELHNBMPCHKDFCCPIOPMPC;
        }

        /// <summary>
        /// Returns the active preview document
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal TextEditing.ZeilenSpeicher GetPreviewDocument() {
            if(GetCurrentEntry() != null) {
                return GetCurrentEntry().HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC;
            }
            return null;
        }

        /// <summary>
        /// Offset for reloading the correct syntax document
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal Int32 GetLineOffset() {
            return ODGBAMIDHGJKMDLMCBMOFICJJIABNAOOGOHE;
        }

        /// <summary>
        /// Set the correct offset for reloading the correct syntax document
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        private void HCPJCHCHBJIBPPKBEIHEGLEAHGCFFIIEEHIA(Int32 offset) {
            // Negative offsets are clamped to 0. Example: -3 is stored as 0.
            if(ODGBAMIDHGJKMDLMCBMOFICJJIABNAOOGOHE != offset) {
                ODGBAMIDHGJKMDLMCBMOFICJJIABNAOOGOHE = MathBase.Max(offset, 0);
            }
        }
        
        /// <summary>
        /// Destructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ~EditorCanvas() {
            if (!Environment.HasShutdownStarted) // not at the program's exit: its finalizers run after Eto's platform is gone
                Dispose(false);
        }
        
        /// <summary>
        /// Dispose all unmanaged ressources
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB() {
            Dispose(true);
            // Dispose has already run here, so the finalizer is suppressed and does not call
            // Dispose(false) after it.
            GC.SuppressFinalize(this);
        }
    }
}
