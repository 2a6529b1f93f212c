/*
 * Mouse release, leave, wheel, paint, focus and resize events on the canvas are handled here, and
 * each handler passes its work to the document returned by MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
 * Each handler ends quietly when that document is null, except OnGotFocus, which does not check
 * it. OnMouseUp counts repeated primary releases at one spot using the stored location, three
 * flags, counters and timers that it shares with the rest of the class. Exceptions are logged with
 * a numbered code instead of being thrown.
 */
using System;

namespace EditorViews
{
    internal partial class EditorCanvas : Eto.Forms.Drawable
    {
        protected override void OnMouseUp(Eto.Forms.MouseEventArgs a)
        {
            if (MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() == null) return;
            try
            {
                // The document sees every release before the click logic runs, even when the check
                // below ends the handler early.
                MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().FFNLEMMOKJBHACNMFEIOOMEEGIIICCAKEKCG(new GmsManager.EventPositionUndKeyOderChar(GmsManager.EventType.MouseUp, a));
                if (!MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().CMKAFHLIOLKIIBLAFMAJOLGAPEIHCEDKKFJI()) return;

                // Compares against the location saved by the last release that reached the end of
                // this handler, so a release anywhere else always takes the fallback path at the
                // end.
                bool samePosition = KNBMJFELICCNLFFLJKPPBMGOLHFDFOCKAMKK == a.Location;
                bool primary = a.Buttons == Eto.Forms.MouseButtons.Primary;

                // This branch is tested first, so while OJOIINCBGFEAOLLKNFECJHLNHMBMKBBOJEPC is
                // set, a primary release at the same spot never reaches the next branch.
                if (samePosition && OJOIINCBGFEAOLLKNFECJHLNHMBMKBBOJEPC && primary)
                {
                    NAIABDPIJPHFGOMADBANMAFNGMAPCBMCHMMC = 0;
                    // Half the interval set in the second-release branch, for example a
                    // DoubleClickTime of 600 gives 100 here and 200 there.
                    KINPPJANOMMMKKHGFKAHKKJIIIPJNFFANPHK.Interval = GmsManager.CursorKlasse.DoubleClickTime / 3 / 2;
                    DGBDLDMLBGHAKPBIFKKLLFJIAOHDOOECNDJO.Enabled = false;
                    LGHOGHCKDMELHFJIEAJLDAEFJIOBGOADGPFP = 0;
                    MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().BAEOMAGIEMAAGHBBMDKJNMGJPEPKALNGMNKB(a);
                    OJOIINCBGFEAOLLKNFECJHLNHMBMKBBOJEPC = false;
                    return;
                }

                // Reached only after OJOIINCBGFEAOLLKNFECJHLNHMBMKBBOJEPC has been cleared while
                // JGGEOEJDGEMAIJCLBEJOLOPALGPEGAPCBPOC is still set. The click is turned into a
                // row from the Y coordinate and a column from the X coordinate before the document
                // gets it.
                if (samePosition && JGGEOEJDGEMAIJCLBEJOLOPALGPEGAPCBPOC && primary)
                {
                    JGGEOEJDGEMAIJCLBEJOLOPALGPEGAPCBPOC = false;
                    KINPPJANOMMMKKHGFKAHKKJIIIPJNFFANPHK.Enabled = false;
                    NAIABDPIJPHFGOMADBANMAFNGMAPCBMCHMMC = 0;
                    TextEditing.DocumentTab editor = MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA();
                    Eto.Drawing.Point location = (Eto.Drawing.Point)a.Location;
                    int row = editor.AMGNDFCIPABOKJHGJPIGMJBNEFNEBNNBGMIO(this, MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().DNPJINGJBNJKEKHMBDAOMDMCOOICDBJCGPEI(location.Y));
                    location = (Eto.Drawing.Point)a.Location;
                    int column = BHBJCHNOECIODHBKIGDBIAALILDJPNJDHMBJ(location.X);
                    MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().DOOLJIJAPNDFIACDBLBCEEFBODGMNIHKOHCC(a, row, column);
                    return;
                }

                // A second primary release at the stored spot goes to
                // NMAFPBALKJJAAHGEAJIHJKHIDGKAJEDCDEOO. It then sets both later-stage flags,
                // resets both counters and starts both timers, which begins the next stage.
                if (samePosition && COLMJDCNGIMCGFCJGMCCONFABFDHBBBCINKC && primary)
                {
                    COLMJDCNGIMCGFCJGMCCONFABFDHBBBCINKC = false;
                    IHBAFGNGFDJPPAILMOGEDPFHLAAEJKDHOPJO.Enabled = false;
                    MGHAPPDHANICMNGLANCKJJHHNGCELDALLGAC = 0;
                    MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().NMAFPBALKJJAAHGEAJIHJKHIDGKAJEDCDEOO(a);
                    OJOIINCBGFEAOLLKNFECJHLNHMBMKBBOJEPC = true;
                    JGGEOEJDGEMAIJCLBEJOLOPALGPEGAPCBPOC = true;
                    KINPPJANOMMMKKHGFKAHKKJIIIPJNFFANPHK.Interval = GmsManager.CursorKlasse.DoubleClickTime / 3;
                    NAIABDPIJPHFGOMADBANMAFNGMAPCBMCHMMC = 0;
                    LGHOGHCKDMELHFJIEAJLDAEFJIOBGOADGPFP = 0;
                    DGBDLDMLBGHAKPBIFKKLLFJIAOHDOOECNDJO.Enabled = true;
                    KINPPJANOMMMKKHGFKAHKKJIIIPJNFFANPHK.Enabled = true;
                    return;
                }

                // This is the fallback for a first release or one at a new spot. It saves the spot
                // and arms the second-release stage, and its timer runs only for the primary
                // button.
                KNBMJFELICCNLFFLJKPPBMGOLHFDFOCKAMKK = a.Location;
                COLMJDCNGIMCGFCJGMCCONFABFDHBBBCINKC = primary;
                MGHAPPDHANICMNGLANCKJJHHNGCELDALLGAC = 0;
                IHBAFGNGFDJPPAILMOGEDPFHLAAEJKDHOPJO.Enabled = primary;
                if (PNBJBEEBLADFJNNNCEDFGGFMNDFNPPHHEJPH())
                {
                    MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().EEAHDODKEAGFGFEGOAOGHOBDCDOIDPBAFHCL(new GmsManager.EventPositionUndKeyOderChar(GmsManager.EventType.MouseUp, a));
                }
            }
            catch (Exception ex_2)
            {
                AppShell.ErrorLog.bdt(ex_2, "Error 14906", MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA(), GmsManager.Severity.Normal);
            }
        }
        protected override void OnMouseLeave(Eto.Forms.MouseEventArgs a)
        {
            try
            {
                if (MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() == null) return;
                // The arrow cursor is restored only when no button is held, so leaving the canvas
                // in the middle of a drag keeps the current cursor.
                if (a.Buttons == Eto.Forms.MouseButtons.None) { Cursor = Eto.Forms.Cursors.Arrow; }
                base.OnMouseLeave(a); MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().BGFPFHPIKACMCNFBOFPMJIJKOGEIKGIDAHHA(a);
            }
            catch (Exception ex_1)
            {
                AppShell.ErrorLog.bdt(ex_1, "Error 14911", MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA(), GmsManager.Severity.Normal);
            }
        }
        protected override void OnMouseWheel(Eto.Forms.MouseEventArgs a)
        {
            Eto.Drawing.SizeF A_1;
            try
            {
                if (MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() == null) return;
                // The equality test only matches Control held alone, so Control with another
                // modifier scrolls normally.
                if (a.Modifiers == Eto.Forms.Keys.Control)
                {
                    MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().FPPIMLNGJDPONFHGCNJKBMCEELJDGOGDHKAI(a);
                    return;
                }
                A_1 = a.Delta;
                // A wheel event with no vertical delta goes to
                // KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE, and any other goes to
                // ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.
                if (A_1.Height == 0) KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.FFKFEODFOCCELAKMIGCLHIOBLJKBIFBJAEIC(a);
                else ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.FFKFEODFOCCELAKMIGCLHIOBLJKBIFBJAEIC(a);
            }
            catch (Exception ex_1)
            {
                AppShell.ErrorLog.bdt(ex_1, "Error 14912", MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA(), GmsManager.Severity.Normal);
            }
        }
        protected override void OnPaint(Eto.Forms.PaintEventArgs a)
        {
            try
            {
                if (MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() == null) return;
                if (!MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().CMKAFHLIOLKIIBLAFMAJOLGAPEIHCEDKKFJI()) return;
                // The error state is reset only after a paint finishes without an exception.
                MCEBOJEEBMPKBAKGKOLBFKNGCEPJOEANOHIO(this, a); DEKFCJMCOGMGAGNJOPKHICICLAJJCMHKPONP = GmsManager.ErrorType.none;
            }
            catch (Exception ex_1)
            {
                // A failing paint is logged once and the state moves to EventError. Later failures
                // stay silent until a successful paint resets the state.
                if (DEKFCJMCOGMGAGNJOPKHICICLAJJCMHKPONP == GmsManager.ErrorType.none) { DEKFCJMCOGMGAGNJOPKHICICLAJJCMHKPONP = GmsManager.ErrorType.EventError; AppShell.ErrorLog.bdv(ex_1, "Error 14913", MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA(), GmsManager.Severity.Normal, false); }
            }
        }
        protected override void OnGotFocus(EventArgs a)
        {
            try
            {
                EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true; CPIMIIKINNPJMCFJCPHMNKMNNCHEIMHPCEPE = true;
            }
            catch (Exception ex_1)
            {
                AppShell.ErrorLog.bdt(ex_1, "Error 15100", MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA(), GmsManager.Severity.Normal);
            }
        }
        protected override void OnSizeChanged(EventArgs a)
        {
            try
            {
                if (MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() == null) return;
                // The chained call runs only when PNBJBEEBLADFJNNNCEDFGGFMNDFNPPHHEJPH() and the
                // document check both pass. MFOPNADBCDCKNPPNNLJNNLEIPLILCPOMJKAJ() and the
                // document's resize handler run before the base class raises the event.
                if (PNBJBEEBLADFJNNNCEDFGGFMNDFNPPHHEJPH() && MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().CMKAFHLIOLKIIBLAFMAJOLGAPEIHCEDKKFJI())
                {
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.GLPDNHGJJOOKLJIFGEBNANPOCINJCMMFDIAI();
                }
                MFOPNADBCDCKNPPNNLJNNLEIPLILCPOMJKAJ();
                MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().LHDBBCOPBMNCPABPKALMOGCKHOKJFMFNGGJN(this, a);
                base.OnSizeChanged(a);
            }
            catch (Exception ex_1)
            {
                AppShell.ErrorLog.bdt(ex_1, "Error 14915", MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA(), GmsManager.Severity.Normal);
            }
        }
    }
}
