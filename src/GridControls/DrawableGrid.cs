/*
 * Handles keyboard input for a custom-drawn grid: editing keys go to their own handlers, and
 * movement keys update the current position, scroll state and selection list. OnKeyDown saves the
 * position fields before the move. It then calls a movement routine, either directly or through
 * the overridable Ctrl variant, which updates those fields by reference and may fill one scroll
 * request per axis. Afterwards it applies the positions and at most one scroll, then rebuilds the
 * selection rectangles. Two anchor fields are reset to -1 by plain moves and set on the first
 * Shift move, so Shift-movement extends a rectangle from a fixed corner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using AppShell;
using GmsManager;
using Eto.Drawing;
using Eto.Forms;
namespace GridControls
{
    internal partial class DrawableGrid : Eto.Forms.Drawable
    {
        /// <summary>
        /// Editing keys return as soon as their handler runs. Every other key reaches the movement
        /// logic only if it carries a MoveContent value or is SelectAll. Any exception is logged
        /// and swallowed, so a failing key press never leaves this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnKeyDown(KeyEventArgs keyArgs)
        {
            ScrollEventArgs scrollFirst;
            ScrollEventArgs scrollSecond;
            bool flagFirst;
            bool flagSecond;
            int anchorFirst;
            int anchorSecond;
            int itemCount;
            int positionFirst;
            int positionSecond;
            try
            {
                KeyEventRelEnum keyRel = keyArgs.KeyEventRel;
                switch (keyRel)
                {
                    case KeyEventRelEnum.Delete:
                        // The delete handler is called with the grid as sender and null event
                        // data, in the usual event-handler shape.
                        MCGOKMFDPDMABFIIHBLJNEBODLCNIBLLCIDF(this, null);
                        return;
                    case KeyEventRelEnum.CopyContent:
                        HLECOADOOEJBFJEMBCCCFALNODGAMIJCLEKO = true;
                        // Copy and cut share one routine: true here requests a copy, and false on
                        // the CutContent branch requests a cut.
                        EGEFPFELHDCFMANPGLENNAGLOGKKBLGPLBPH(true);
                        return;
                    case KeyEventRelEnum.InsertContent:
                        HLECOADOOEJBFJEMBCCCFALNODGAMIJCLEKO = true;
                        NKMHOHHPBLMPFIJIFPBFNBJEMLHHCKOKOBMN(this, null);
                        return;
                    case KeyEventRelEnum.CutContent:
                        HLECOADOOEJBFJEMBCCCFALNODGAMIJCLEKO = true;
                        EGEFPFELHDCFMANPGLENNAGLOGKKBLGPLBPH(false);
                        return;
                    case KeyEventRelEnum.BackSpace:
                        // BackSpace is not handled here; it falls through to the movement check
                        // below, which returns unless a move or SelectAll is present.
                        break;
                    default:
                        if (keyRel == KeyEventRelEnum.Enter)
                        {
                            // The base version of this Enter hook does nothing, so Enter has an
                            // effect only in a derived class that overrides it.
                            LPCLOKGPJNBCIMODCLLEIDDENHMPEGFMJJMO();
                            return;
                        }
                        break;
                }
                // Non-movement keys stop here, which keeps the position and selection untouched
                // for plain key presses.
                if (keyArgs.MoveContent == KeyEventRelEnum.None && keyArgs.KeyEventRel != KeyEventRelEnum.SelectAll)
                {
                    return;
                }
                scrollFirst = null;
                scrollSecond = null;
                flagSecond = false;
                flagFirst = false;
                // The current positions are saved before the movement routine changes the fields
                // by reference; the Shift branch needs these pre-move values to seed its anchor.
                anchorFirst = JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH;
                anchorSecond = PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ;
                itemCount = ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length;
                positionFirst = BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC();
                positionSecond = FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA();
                // Ctrl+Home and Ctrl+End are excluded, so they take the ordinary movement path;
                // the Ctrl variant is used only in Werte mode.
                if (keyArgs.Control && keyArgs.MoveContent != KeyEventRelEnum.Home && keyArgs.MoveContent != KeyEventRelEnum.End && GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GmsManager.GridViewWertSumUelEnum.Werte)
                {
                    DAEAHPPBKNAFPFFGDCBGFBEBDCDGIMJDJPFF(ref keyArgs, ref scrollFirst, ref scrollSecond, ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum, KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Maximum, JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value, KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value, itemCount, PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB(), ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE(), ref flagFirst, ref flagSecond, 0, HJIMDAOIIFLEELFDDMMNHHOPGMPICOGHLFKA(), KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Visible, KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF, CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC, Width);
                }
                else
                {
                    // The first limit is the last valid index rather than a scrollbar maximum:
                    // with 20 entries it is 19.
                    JGGNHEEPJBKPNHPMOGEOKPBJLMIGPIOOHBIC(ref keyArgs, ref scrollFirst, ref scrollSecond, JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA - 1, KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Maximum, JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value, KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value, itemCount, ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE(), KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE(), ref flagFirst, ref flagSecond, 0, ref positionFirst, ref positionSecond, ref PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ, ref JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH, HJIMDAOIIFLEELFDDMMNHHOPGMPICOGHLFKA(), KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Visible, KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF, CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC, Width);
                }
                // Positions are written back before any scrolling, so a scroll handler sees the
                // new position.
                PAOIIMANBCCEAIOAHJDDGDGBBINGBLPADLCJ(positionFirst);
                NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(positionSecond);
                // Only one scroll request is applied; if both were filled, the first axis wins and
                // the second is dropped.
                if (scrollFirst != null)
                {
                    LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG(ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, scrollFirst);
                }
                else if (scrollSecond != null)
                {
                    AJDHBHEELMFLGCKPCBMPLIBINPGPKDOBELNA(KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE, scrollSecond);
                }
                if (keyArgs.KeyEventRel == KeyEventRelEnum.SelectAll)
                {
                    int startFirst = EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP;
                    // With offsets 2 and 1 and positions 5 and 3, this gives a rectangle from
                    // (2,1) to (7,5), the second end including the extra 1.
                    int endFirst = JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH + EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP;
                    int startSecond = IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
                    int endSecond = PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ + IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE + 1;
                    if (GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GmsManager.GridViewWertSumUelEnum.SumMinMax)
                    {
                        // Subtracting the offset from itself makes the first start 0, so in
                        // SumMinMax mode the selection begins at the very first entry.
                        startFirst -= EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP;
                    }
                    KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct>() { new GDXZeilenUndSpaltenMarkierungsStruct(startFirst, startSecond, endFirst, endSecond) };
                    if (scrollFirst == null && scrollSecond == null)
                    {
                        // The counter is refreshed only when nothing scrolled, so this key press
                        // does not also trigger a scroll-driven update.
                        JAOCNDCBINJDFPEKHCCPHGCONJCICBOBMPNB();
                    }
                }
                else if (!keyArgs.KeyEventRel.HasFlag(KeyEventRelEnum.Shift) || keyArgs.KeyEventRel == (KeyEventRelEnum.Shift | KeyEventRelEnum.TabKey))
                {
                    // Setting -1 clears the anchor, so the next Shift move records a fresh one.
                    NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI = -1;
                    HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG = -1;
                    // The whole selection collapses to the single cell at the new position, with
                    // offsets added.
                    KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct>()
                    { new GDXZeilenUndSpaltenMarkierungsStruct(EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH,
                     IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE + PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ, EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH,
                     IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE + PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ)};
                    if (scrollFirst == null && scrollSecond == null)
                    {
                        JAOCNDCBINJDFPEKHCCPHGCONJCICBOBMPNB();
                    }
                }
                else if (keyArgs.MoveContent != KeyEventRelEnum.None)
                {
                    // Only the first Shift move after a reset sets the anchor. It uses the
                    // pre-move position, so the cell the user started from stays one corner of the
                    // rectangle.
                    if (NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI == -1)
                    {
                        HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG = anchorFirst + EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP;
                        NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI = anchorSecond + IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
                    }
                    // Start and end are ordered with Min and Max so movement in either direction
                    // works. Example: anchor 3, current 1 gives start 1 and end 3; start is also
                    // clamped to at least 0.
                    int startFirst = GmsManager.MathBase.Max(GmsManager.MathBase.Min(HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG, JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH + EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP), 0);
                    int endFirst = GmsManager.MathBase.Max(HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG, JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH + EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP);
                    int startSecond = GmsManager.MathBase.Max(GmsManager.MathBase.Min(NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI, PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ + IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE), 0);
                    int endSecond = GmsManager.MathBase.Max(NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI, PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ + IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE);
                    // Only the last rectangle is replaced, so earlier entries are kept. This step
                    // needs the list to hold at least one entry; with an empty list the index
                    // fails and the catch below logs it.
                    KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count - 1] = new GDXZeilenUndSpaltenMarkierungsStruct(startFirst, startSecond, endFirst, endSecond);
                    if (scrollFirst == null && scrollSecond == null)
                    {
                        JAOCNDCBINJDFPEKHCCPHGCONJCICBOBMPNB();
                    }
                }
            }
            catch (Exception exc)
            {
                if (exc != null)
                {
                    // Any failure during key handling is logged with severity Normal instead of
                    // propagating to the UI toolkit.
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exc, "Error 2113", GmsManager.Severity.Normal, false);
                }
            }
        }
        /// <summary>
        /// Raises Counter to at least one below MaximumCounter and enables the object. With a
        /// maximum of 10, a counter of 3 becomes 9, while 12 stays 12.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JAOCNDCBINJDFPEKHCCPHGCONJCICBOBMPNB()
        {
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Counter = GmsManager.MathBase.Max(CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Counter, CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.MaximumCounter - 1);
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
        }
        /// <summary>
        /// Overridable Enter hook, called from OnKeyDown; the base class leaves it empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual void LPCLOKGPJNBCIMODCLLEIDDENHMPEGFMJJMO()
        {
        }
        /// <summary>
        /// Overridable Ctrl-movement step. The base version reads the positions afresh, runs the
        /// same movement routine as the plain path with the given limits, then applies both
        /// positions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual void DAEAHPPBKNAFPFFGDCBGFBEBDCDGIMJDJPFF(ref KeyEventArgs keyArgs, ref ScrollEventArgs scrollFirst, ref ScrollEventArgs scrollSecond, int maxFirst, int maxSecond, int countFirst, int countSecond, int valueFirst, int valueSecond, int itemCount, int extraValue, int offsetFirst, ref bool flagFirst, ref bool flagSecond, int mode, bool option, bool secondVisible, int[] sizesFirst, int[] sizesSecond, int width)
        {
            // Each position is read through its own getter, as in OnKeyDown, which also uses a
            // second getter for the second position.
            int positionFirst = BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC();
            int positionSecond = FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA();
            // The two position fields are passed by reference, so the routine updates them in
            // place; the caller's later selection code reads them.
            JGGNHEEPJBKPNHPMOGEOKPBJLMIGPIOOHBIC(ref keyArgs, ref scrollFirst, ref scrollSecond, maxFirst, maxSecond, countFirst, countSecond, valueFirst, valueSecond, itemCount, extraValue, offsetFirst, ref flagFirst, ref flagSecond, mode, ref positionFirst, ref positionSecond, ref PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ, ref JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH, option, secondVisible, sizesFirst, sizesSecond, width);
            // Both positions are applied right after the move, in the same order as in OnKeyDown.
            PAOIIMANBCCEAIOAHJDDGDGBBINGBLPADLCJ(positionFirst);
            NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(positionSecond);
        }
    }
}
