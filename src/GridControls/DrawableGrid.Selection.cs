/*
 * Turns mouse clicks on a grid into a list of selected cell ranges and handles column-splitter
 * drags. The two mouse handlers feed FLHOAMMMHLIKAAENCIFMHMOFLECMJKMOECDA, which hit-tests the
 * point, keeps the single-cell value in FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML and, on an extending
 * click, calls UpdateSelection. UpdateSelection rewrites KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI: it
 * replaces the list with one cell, extends from the anchor with Shift, or toggles a cell with
 * Control. The shared anchor fields HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG (row) and
 * NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI (column) use -1 as "unset".
 * MAKECHHEKNPGMEGFIAMLLHOIMMOALKEBCOIG moves width between neighbouring columns and keeps the
 * total width unchanged.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;

namespace GridControls
{
    internal partial class DrawableGrid
        : Eto.Forms.Drawable
    {
        /// <summary>
        /// Applies one click at a hit-tested row and column to the range list. Shift is checked
        /// before Control, so Shift+Control acts like Shift. Each path that changes the list ends
        /// by setting Enabled on CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI to true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void UpdateSelection(Eto.Forms.MouseEventArgs args, int row, int column, bool extend)
        {
            bool removed = false;
            int index;
            int left = 0;
            int right = 0;
            int top = 0;
            int bottom = 0;

            // A click outside the cells leaves the anchor as it is. Only a plain extending click
            // collapses the selection, to the single cell at the stored anchor.
            if (row < 0 || column < 0)
            {
                if (!args.Modifiers.HasFlag(Eto.Forms.Keys.Control) && extend)
                {
                    KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct>
                    {
                        new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG, NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI, HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG, NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI)
                    };
                    FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0];
                }
                return;
            }

            // The anchor is set here only while it is still -1. A Shift click therefore spans from
            // the anchor left by an earlier click, and the anchor itself does not move.
            if (args.Modifiers.HasFlag(Eto.Forms.Keys.Shift))
            {
                if (HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG == -1)
                {
                    HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG = FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + row;
                }
                if (NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI == -1)
                {
                    NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI = BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + column;
                }
                // Each call gets the clicked position, the anchor, a first-visible value and a
                // limit, and fills the bounds passed by ref. Columns fill left and right, rows
                // fill top and bottom.
                GONGNEGKMBMOEGFGNGLBPBMJJHOIECLLMBJC(column, NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI, BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC(), JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL, ref left, ref right);
                GONGNEGKMBMOEGFGNGLBPBMJJHOIECLLMBJC(row, HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG, FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA(), EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK(), ref top, ref bottom);
                // Shift replaces only the last range in the list with the span from the anchor to
                // the clicked cell. An empty list receives the span as its first entry.
                if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI == null)
                {
                    KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct>();
                }
                if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count == 0)
                {
                    KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Add(new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(top, left, bottom, right));
                }
                else
                {
                    KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count - 1] = new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(top, left, bottom, right);
                }
                // With a multi-cell range there is no single focused cell, so it gets the
                // (-1,-1,-1,-1) value that FLHOAMMMHLIKAAENCIFMHMOFLECMJKMOECDA reads as "no
                // cell".
                FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML = new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(-1, -1, -1, -1);
                JIHOKMJLMLEFIBALANLECCKMNCPLEKNFMIGE = false;
                CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                return;
            }

            // Rows below EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP are stored as they are; the others
            // get FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() added. Example with threshold 2 and an
            // offset of 10: row 5 gives anchor 15 and JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH 13,
            // while row 1 gives 1 and 1. Columns below follow the same rule.
            if (row >= EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP)
            {
                HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG = FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + row;
                JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH = HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG - EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP;
            }
            else
            {
                HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG = row;
                JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH = HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG;
            }

            if (column >= IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE)
            {
                NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI = BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + column;
                PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ = NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI - IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
            }
            else
            {
                NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI = column;
                PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ = NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI;
            }

            // A plain click drops all earlier ranges and selects only the clicked cell, which also
            // becomes the focused cell.
            if (!args.Modifiers.HasFlag(Eto.Forms.Keys.Control))
            {
                KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct>
                {
                    new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG, NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI, HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG, NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI)
                };
                FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0];
                CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                return;
            }

            // Control toggles a cell. Only a range covering exactly that one cell is removed, so a
            // larger range that contains the cell stays in the list.
            if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI != null)
            {
                for (index = 0; index < KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count; index++)
                {
                    if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[index].Oben == HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG
                        && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[index].Links == NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI
                        && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[index].Unten == HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG
                        && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[index].Rechts == NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI)
                    {
                        KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.RemoveAt(index);
                        removed = true;
                        break;
                    }
                }
            }

            // A cell that was not removed is appended. With more than one range the focused-cell
            // value is cleared.
            if (!removed)
            {
                KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Add(new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG, NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI, HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG, NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI));
                FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML = new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(-1, -1, -1, -1);
            }

            JIHOKMJLMLEFIBALANLECCKMNCPLEKNFMIGE = false;
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
        }

        /// <summary>
        /// Hit-tests a mouse event, returns the cell through row and column (-1 when there is none)
        /// and updates the focused cell. Only when extend is true does it also call
        /// UpdateSelection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void FLHOAMMMHLIKAAENCIFMHMOFLECMJKMOECDA(Eto.Forms.MouseEventArgs args, bool extend, out int row, out int column)
        {
            column = -1;
            row = -1;
            // Without ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ no hit test runs, and row and column
            // stay -1.
            if (ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ != null)
            {
                LBKJHOCKMFNHNBPHJFNLHFGAEMNLNHLENCMA(args.X, args.Y, out column, out row);
            }

            // Other buttons return after the hit test, so callers still get the position but the
            // selection is unchanged.
            if (args.Buttons != Eto.Forms.MouseButtons.Primary)
            {
                return;
            }

            // For Shift the anchors are not reset, unlike the extend path below, so
            // UpdateSelection spans from the existing anchor.
            if (args.Modifiers.HasFlag(Eto.Forms.Keys.Shift))
            {
                FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML = new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(-1, -1, -1, -1);
                UpdateSelection(args, row, column, extend);
                return;
            }

            // Clicking the cell already stored as focused sets
            // JIHOKMJLMLEFIBALANLECCKMNCPLEKNFMIGE to true. Any other cell becomes the new focused
            // cell, shifted by both offset methods without the threshold check that
            // UpdateSelection uses.
            if (column == -1 || row == -1)
            {
                FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML = new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(-1, -1, -1, -1);
            }
            else if (FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Oben == FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + row
                && FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Links == BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + column)
            {
                JIHOKMJLMLEFIBALANLECCKMNCPLEKNFMIGE = true;
            }
            else
            {
                JIHOKMJLMLEFIBALANLECCKMNCPLEKNFMIGE = false;
                FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML = new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + row, BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + column, FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + row, BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + column);
            }

            // The first click seeds an empty selection with the focused cell. That cell can be the
            // -1 value when the click missed.
            if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI == null)
            {
                KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct>
                {
                    FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML
                };
            }

            // With extend false only the focused cell was updated here, and the range list is left
            // as it is.
            if (!extend)
            {
                return;
            }

            // Both anchors are cleared before UpdateSelection so that its non-Shift path sets them
            // from this click.
            NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI = -1;
            HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG = -1;
            Focus();
            UpdateSelection(args, row, column, extend);
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
        }

        /// <summary>
        /// Mouse handler that calls the virtual hook JIBKGJLMGOOIEEPMAPMPGGALEAMAAEGDBKKM and then
        /// either finishes a splitter drag or hit-tests without extending. Exceptions are logged
        /// and are not rethrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual void KGHBKMJFDIOBFHIMKOLLLMFACHBOHPAIAEEK(object sender, Eto.Forms.MouseEventArgs args)
        {
            try
            {
                JIBKGJLMGOOIEEPMAPMPGGALEAMAAEGDBKKM(sender, args);
                int row,
                    column;
                row = -1;
                column = -1;
                // FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP holds the splitter index set by the other
                // handler. A value above -1 means a drag is active: it is completed, the cursor is
                // restored and the index goes back to -1.
                if (FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP > -1)
                {
                    PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
                    Cursor = Eto.Forms.Cursors.Arrow;
                    CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                    FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP = -1;
                    JIHOKMJLMLEFIBALANLECCKMNCPLEKNFMIGE = false;
                }
                else
                {
                    FLHOAMMMHLIKAAENCIFMHMOFLECMJKMOECDA(args, false, out row, out column);
                }

                // The hit test runs again here, so row and column match the release point even
                // after a splitter drag.
                if (ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ != null)
                {
                    LBKJHOCKMFNHNBPHJFNLHFGAEMNLNHLENCMA(args.X, args.Y, out column, out row);
                }

                // Both error fields are cleared only when the handler runs to the end. A failure
                // sets only the first one, to EventError.
                MEJLAGPPMGJCBBFADLLEFDLLIIIJPGAILJOE = GmsManager.ErrorType.none;
                MIIJGAHIAACKHCNFMMHHAJBOBAKBJNMCLBPP = GmsManager.ErrorType.none;
            }
            catch (System.Exception ex)
            {
                MEJLAGPPMGJCBBFADLLEFDLLIIIJPGAILJOE = GmsManager.ErrorType.EventError;
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                    ex, // Das Fehlerobjekt
                    "Error 2115",
                    GmsManager.Severity.Normal,
                    true);
            }
        }

        /// <summary>
        /// Mouse handler that takes focus, stores the location, and then either starts a splitter
        /// drag or makes an extending selection click. A click on a splitter does not change the
        /// selection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual void FELAGMNEPKEEELDOPOCKOJGJPAACCFHEGKEE(object sender, Eto.Forms.MouseEventArgs args)
        {
            try
            {
                Focus();
                MPFLLONANIAACCHAAHILIFMAOFFKNBMFKAFI = args.Location;
                int row,
                    column;
                // The hit test writes the splitter index into FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP
                // by ref, and the other handler reads it later.
                if (CGPMGOGIHEGGPMECBCKHFNELNLLJHGFFGCBG(args.X, args.Y, ref FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP))
                {
                    Cursor = Eto.Forms.Cursors.VerticalSplit;
                    JIHOKMJLMLEFIBALANLECCKMNCPLEKNFMIGE = false;
                }
                else if (FAACHGBGOBICKPHONCELBAAOPLPENMINFLII != null)
                {
                    FLHOAMMMHLIKAAENCIFMHMOFLECMJKMOECDA(args, true, out row, out column);
                }
            }
            catch (System.Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                ex, // Das Fehlerobjekt
                "Error 2116",
                GmsManager.Severity.Normal,
                true);
            }
        }

        /// <summary>
        /// Empty virtual hook that the release-style handler calls first, so derived classes can
        /// add behaviour.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual void JIBKGJLMGOOIEEPMAPMPGGALEAMAAEGDBKKM(object sender, Eto.Forms.MouseEventArgs args)
        {
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual void JKOIFGNLMDHEGKKBCOGABGNEJADMPJLDCLAB(object sender, Eto.Forms.MouseEventArgs args)
        {
        }
        /// <summary>
        /// Moves delta pixels across splitter splitterIndex. Width is taken from the columns on the
        /// shrinking side, none below minimumWidth, and the total taken is added to the column next
        /// to the splitter on the other side. On return, delta holds the part that could not be
        /// absorbed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MAKECHHEKNPGMEGFIAMLLHOIMMOALKEBCOIG(int splitterIndex, ref int delta, int minimumWidth)
        {
            int originalDelta,
            index,
            shrink;
            originalDelta = delta;
            // Example with widths [50,40,60], minimum 20, splitter 1 and delta -30: column 1 gives
            // 20 and column 0 gives 10, so the widths become [40,20,90] and delta becomes 0. A
            // column already below the minimum gives nothing.
            if (delta < 0)
            {
                for (index = splitterIndex; index >= 0 && delta < 0; index--)
                {
                    shrink = GmsManager.MathBase.Max(GmsManager.MathBase.Min(CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[index] - minimumWidth, -delta), 0);
                    delta = delta + shrink;
                    CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[index] -= shrink;
                }
                // The amount taken is delta minus originalDelta, so the total width stays the
                // same. This needs splitterIndex+1 to be a valid index.
                CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[splitterIndex + 1] += GmsManager.MathBase.Abs(delta - originalDelta);
                return;
            }

            // Example with widths [50,40,60], minimum 20, splitter 0 and delta 50: column 1 gives
            // 20 and column 2 gives 30, so the widths become [100,20,30].
            for (index = splitterIndex + 1; index < CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.Length && delta > 0; index++)
            {
                shrink = GmsManager.MathBase.Max(GmsManager.MathBase.Min(CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[index] - minimumWidth, delta), 0);
                delta = delta - shrink;
                CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[index] -= shrink;
            }
            // Column splitterIndex grows by exactly the amount its right-hand neighbours gave up.
            CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[splitterIndex] += GmsManager.MathBase.Abs(delta - originalDelta);
        }
    }
}
