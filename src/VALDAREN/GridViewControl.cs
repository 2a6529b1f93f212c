/*
 * Sets up and tears down a table grid control built on GdxTableGrid.
 * JIPKDDMKPFFPHHBIOJDPMNKCMENKNPKJFOJD attaches the grid to a panel and hooks scroll and drag-drop
 * handlers. CPDIHBOGNNHJCILJJDHKBEPONIEBGIAOCEAK builds fonts, alignments, culture and row height
 * from the global settings in GmsManager.BaseUni. DisposeCore detaches handlers and runs at most
 * once, whether reached through Dispose or the finalizer. The owner reference
 * OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK is read by attach, SyncFromOwner,
 * MANBJDAHBGLONLPCBOPFEIJDLNKJHMKAMIOE and DisposeCore, and DisposeCore clears it.
 */
using System;
using System.Globalization;
using Eto.Drawing;
using Eto.Forms;

namespace VALDAREN
{
    /// <summary>
    /// Fields used here but not declared in this class, such as fonts, alignments and the owner
    /// reference, are inherited from GdxTableGrid.
    /// </summary>
    internal class GridViewControl : GdxTableGrid
    {
        /// <summary>
        /// Set by DisposeCore on both the disposing and the finalizer path; once true, later calls
        /// return at once.
        /// </summary>
        private bool isDisposed;

        // Set while the grid must not redraw its content yet (until it is attached to its panel).
        internal bool DDNHLIJFAHIKIPPPFCOFOKLJKEILJBJANBEP;

        internal int KGBJMHHIICPDCHEGCKHDFMONDBFCHACPEGJK;

        // Number of rows that fit into the visible height.
        internal int CEBEGDPFNHEHMJGILHHAHJJLKONEIPLGOAJE;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        ~GridViewControl()
        {
            // The finalizer passes disposing false, so event detaching and base disposal do not run
            // on the finalizer thread.
            if (!Environment.HasShutdownStarted) // not at the program's exit: its finalizers run after Eto's platform is gone
                DisposeCore(disposing: false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public new void Dispose()
        {
            // SuppressFinalize comes after the managed teardown, so the finalizer cannot start a
            // second DisposeCore once this one has finished.
            DisposeCore(disposing: true);
            GC.SuppressFinalize(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void DisposeCore(bool disposing)
        {
            if (isDisposed)
            {
                return;
            }
            if (disposing)
            {
                // Removing a handler with -= that was never added does nothing in C#, so this
                // teardown is harmless even if some handlers were never attached.
                AllowDrop = false;
                if (ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA != null)
                {
                    ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Scroll -= LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG;
                }
                if (KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE != null)
                {
                    KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Scroll -= AJDHBHEELMFLGCKPCBMPLIBINPGPKDOBELNA;
                }
                // The drag handlers belong to the owner's DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA
                // object, so they must be removed while the owner reference is still set.
                if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK != null && OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH != null)
                {
                    DragEnter -= OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KDBIJKMNOADBFFEKOJLNJLEHHHJOPNHLFLLL;
                    DragDrop -= OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.BHJELLELEKLKPCBBABGDCMIKMJGADGIEAIIH;
                }
                SizeChanged -= MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB;
                MouseDown -= FELAGMNEPKEEELDOPOCKOJGJPAACCFHEGKEE;
                MouseUp -= KGHBKMJFDIOBFHIMKOLLLMFACHBOHPAIAEEK;
                MouseDoubleClick -= JKOIFGNLMDHEGKKBCOGABGNEJADMPJLDCLAB;
                MouseMove -= BGELLBDBMMNKHMAKAHEOJOLGCMJAMLLGCNLH;
                if (CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI != null)
                {
                    CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Elapsed -= MPDBMFNCHAMPCLFNDIEINHKLFGMEHBFIMPEO;
                }
                // The owner is cleared only after every handler that reaches through it has been
                // removed. After this, SyncFromOwner and the attach method would throw
                // NullReferenceException.
                OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK = null;
                // The base disposal comes last, after this class has detached its own handlers.
                base.Dispose();
            }
            isDisposed = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void JIPKDDMKPFFPHHBIOJDPMNKCMENKNPKJFOJD(Eto.Forms.Panel panel, int index)
        {
            // The owner must be non-null here. The scroll source is copied from it before Scroll
            // is subscribed, so the handler hooks the current object, and DisposeCore can later
            // unhook that same one.
            KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE;
            // The flag is cleared before the panel is set up, so drawing triggered by that setup
            // is not suppressed.
            DDNHLIJFAHIKIPPPFCOFOKLJKEILJBJANBEP = false;
            DBABKCKIFHJKHALLHELFKDDKKELGNKFFHENP(panel);
            // Fonts and row height are built only after the panel step. They must exist before
            // scrolling or drops can trigger drawing.
            CPDIHBOGNNHJCILJJDHKBEPONIEBGIAOCEAK();
            // Each += adds another subscription, so calling this method twice without DisposeCore
            // runs each handler twice per event.
            KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Scroll += AJDHBHEELMFLGCKPCBMPLIBINPGPKDOBELNA;
            AllowDrop = true;
            DragEnter += OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KDBIJKMNOADBFFEKOJLNJLEHHHJOPNHLFLLL;
            DragDrop += OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.BHJELLELEKLKPCBBABGDCMIKMJGADGIEAIIH;
        }

        /// <summary>
        /// Does nothing in this class. Being virtual, it can be overridden by a derived grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual void AMKNAPNIAGPLHLJIHBCHADOPGNAMOGEJNGPP()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Eto.Forms.HorizontalAlignment ToHorizontalAlignment(GmsManager.GDXFontInformationenStruct fontInfo)
        {
            // Any align value other than the three listed falls to the default and is treated like
            // Left.
            switch (fontInfo.align)
            {
                case GmsManager.Align.Left:
                    return Eto.Forms.HorizontalAlignment.Left;
                case GmsManager.Align.Center:
                    return Eto.Forms.HorizontalAlignment.Center;
                case GmsManager.Align.Right:
                    return Eto.Forms.HorizontalAlignment.Right;
                default:
                    return Eto.Forms.HorizontalAlignment.Left;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CPDIHBOGNNHJCILJJDHKBEPONIEBGIAOCEAK()
        {
            GmsManager.SteuerungsDateiInformationenStruct settings = GmsManager.BaseUni.SteuerungsDateiInformationen;
            IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP = GmsManagerPrepare.FontManager.CreateFont(settings.GDXFontInformationenRegular);
            BGMGIDCEKPHBBDNGHEAMCHJPNFNMCFMCIDED = GmsManagerPrepare.FontManager.CreateFont(settings.GDXFontInformationenCols);
            EPEPPAMJEONHKIHLIFBOFPGMLAKKBGHKNHCP = new Font(GmsManager.Base.StandardFontName, settings.GDXFontInformationenCols.TextSize, FontStyle.Italic, FontDecoration.None);
            GAJAECKOIACKMHGPLCKNLFNBPOLBJPEMEBLH = GmsManagerPrepare.FontManager.CreateFont(settings.GDXFontInformationenRows);
            // If NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO returns null, the row height is computed as
            // for BRATEZASet. Otherwise it uses the returned object's symbol type. The fonts must
            // already be assigned, because the measurement reads them.
            MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD = EJDEGGABHJAOIHKAMECKINNCGECBMMBFOONM((NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO() == null) ? GmsManager.SymbolTypen.BRATEZASet : NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolTyp);
            char decimalSign = settings.DecimalSign;
            // A comma selects German formatting, whose decimal separator is a comma. Any other
            // character falls back to the invariant culture, which uses a dot.
            if (decimalSign != ',')
            {
                KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP = CultureInfo.InvariantCulture;
            }
            else
            {
                KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP = new CultureInfo("de-DE");
            }
            JIPJAPLMOGJEJOHJHKHIDIDOGJLJHCHEGOCJ = ToHorizontalAlignment(settings.GDXFontInformationenRegular);
            KKBPCKDFKKLMFHDHDHEGCBMHMMANKAIGEPGJ = ToHorizontalAlignment(settings.GDXFontInformationenCols);
            LMLAIGDNEKLFMKKFGIJGBEOKIGFFPHFCHIAB = ToHorizontalAlignment(settings.GDXFontInformationenRows);
            // The same helper is called twice, with false and then true, to fill two separate
            // triples of out fields from one settings snapshot.
            GdxTableGrid.CJMGJBLHNMBPCJEDCMHNNCHOFCJAFGPPMKOE(settings, false, out JOKGLBMEOCAFLJBKIGHNJAOMNFDGNBJLCNHB, out EJALPJBGELGPJFBNKOHBCGJOLDAFBKFJPCFE, out DKFEBMFELFIAAALAOPKIJHDHCALHHIMHIMKC);
            GdxTableGrid.CJMGJBLHNMBPCJEDCMHNNCHOFCJAFGPPMKOE(settings, true, out PFIOPFBGICMHMNGAPLMDLKLLMANLIFLBHIGK, out FFAHJCLLLFCNBDLKOBJKMMDBLJIBBFFKHMNM, out MJFOBHFANOEIECMBLJNDLIBAFJDOBFLMFADK);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int EJDEGGABHJAOIHKAMECKINNCGECBMMBFOONM(GmsManager.SymbolTypen symbolType)
        {
            float lineHeight;
            int lineCount = 1;
            // The 200×200 bitmap only provides a Graphics to measure text with. Its size does not
            // affect the result.
            using (Graphics graphics = new Graphics(new Bitmap(200, 200, PixelFormat.Format32bppRgba)))
            {
                SizeF size = graphics.MeasureString("A", IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP);
                lineHeight = size.Height + 1f;
                size = graphics.MeasureString("A", GAJAECKOIACKMHGPLCKNLFNBPOLBJPEMEBLH);
                // The line height is the taller of the regular and row fonts plus 1. For example,
                // measured heights of 14.2 and 16.6 give 17.6.
                lineHeight = GmsManager.MathBase.Max(lineHeight, size.Height + 1f);
            }

            GmsManager.SteuerungsDateiInformationenStruct settings = GmsManager.BaseUni.SteuerungsDateiInformationen;
            if (settings.CompareColumns == GmsManager.CompareColumnsEnum.CompareWithPrevious
                || settings.CompareColumns == GmsManager.CompareColumnsEnum.CompareWithSpecified)
            {
                // More than one line per row is possible only in a compare mode with the Werte
                // view. Each enabled display option (values, absolute difference, relative change)
                // adds one line.
                if (GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GmsManager.GridViewWertSumUelEnum.Werte)
                {
                    lineCount = 0;
                    if (settings.ShowValuesTrue)
                    {
                        lineCount++;
                    }
                    if (settings.ShowAbsoluteDifferenceTrue)
                    {
                        lineCount++;
                    }
                    if (settings.ShowRelativeChangeTrue)
                    {
                        lineCount++;
                    }
                    // For BRATEZA sets and aliases, with NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO
                    // non-null, the row stays single-line whatever options are enabled.
                    if (NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO() != null
                        && (symbolType == GmsManager.SymbolTypen.BRATEZASet || symbolType == GmsManager.SymbolTypen.BRATEZAAlias))
                    {
                        lineCount = 1;
                    }
                    // If all three options are off, lineCount would be 0; this raises it to 1 so
                    // rows never get zero height.
                    lineCount = GmsManager.MathBase.Max(lineCount, 1);
                }
            }
            // The cast truncates before multiplying. For example, 17.6 + 3 = 20.6 becomes 20, and
            // with three lines the result is 60, not 61.8.
            return (int)(lineHeight + 3f) * lineCount;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SyncFromOwner()
        {
            // The owner must be non-null here. The three values are copied once, so later changes
            // on the owner are not seen until this method runs again.
            OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM;
            GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ;
            EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void MANBJDAHBGLONLPCBOPFEIJDLNKJHMKAMIOE(bool immediate)
        {
            // GAFENBODCIPFPINIHNKEKBHJLMOJCPOICDBE always runs, even when the guards below stop
            // the timer from being enabled.
            GAFENBODCIPFPINIHNKEKBHJLMOJCPOICDBE();
            if (!OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
            {
                return;
            }
            if (HKPFDHOBAHOEBIGPOAOCLJFHAKOLFNBOILED && EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE == null)
            {
                return;
            }
            // Enables CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI, the object whose Elapsed event
            // DisposeCore detaches from MPDBMFNCHAMPCLFNDIEINHKLFGMEHBFIMPEO. Unlike DisposeCore,
            // this line does not check it for null.
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GridViewControl()
        {
            // The constructor subscribes no handlers of its own. Scroll and drag-drop hooks are
            // added later by the attach method.
            IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
        }
    }

}
