/*
 * Handles mouse interaction for a frame control hosted in its own parent window over the chart
 * surface. When the pointer moves with no primary or alternate button held, the code finds which
 * border strip it is over and sets the cursor and the resize handle from that strip. A press
 * stores the start point and the window's bounds relative to the surface. Each later
 * primary-button move passes through PalettenFensterZiehen, which either moves the whole window or
 * resizes it through the handle chosen while hovering. Errors are logged once per run of failures,
 * and the flags are cleared again on the next call that succeeds.
 */
using System;
using System.Linq;

using System.Xml.Serialization;

using GmsManager;

using Eto.Forms;
using Eto.Drawing;

using System.Security;


namespace ChartViews
{
    internal partial class ChartView : IDisposable
    {
        #region "MouseMove"

        /// <summary>
        /// Dispatches on the exact button state: alternate resets the cursor, primary drags, and
        /// any other state, including no button, does edge hit testing unless the headline is
        /// selected. The resize handle chosen here is the one the next drag uses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		private void PalettenFenster_MouseMove(object a, MouseEventArgs b)
        {
            try
            {
                // Equality is exact, so a press that combines two buttons matches neither branch
                // and falls through to hit testing.
                if ((b.Buttons == MouseButtons.Alternate))
                {
                    CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Cursor = Cursors.Arrow;
                    MouseMoveFehlerGemeldet = false;
                    return;
                }
                else if ((b.Buttons == MouseButtons.Primary))
                {
                    // The buttons and modifiers are copied so the forwarded event keeps them while
                    // only its location is changed.
                    MouseButtons r = b.Buttons;
                    Keys s = b.Modifiers;
                    var g = b.Location;
                    // Offsets the point by the parent window's Left/Top so it is in the same space
                    // as APCDFHJHLFOKJACDGBGNDKGODJJLGLPMNMJB from MouseDown. Drag distances are then computed in one
                    // coordinate system.
                    PalettenFensterZiehen(this, new MouseEventArgs(r, s, new PointF(g.X + CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Left, b.Y + CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Top), b.Delta, 1f));
                    // A drag step that completes clears the once-only error flag, so a later
                    // failure is logged again.
                    MouseMoveFehlerGemeldet = false;
                    // The chart image is rebuilt after every drag step, not once at release, so
                    // the picture follows the frame while it moves.
                    if ((EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ == GmsManager.ChartRectangleSelectedEnum.ChartImageSelected))
                    {
                        NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE = ChartBildErstellen();
                        PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Invalidate();
                    }
                    return;
                }
                else if ((EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ == GmsManager.ChartRectangleSelectedEnum.HeadlineSelected))
                {
                    // Nothing happens while the headline is selected and no button is held, so the
                    // cursor and the resize handle keep their last values.
                    return;
                }
                else
                {
                    var g = b.Location;
                    // Each flag marks one border strip that is RandBreite wide. With a width of 4
                    // on a frame 100 wide, x = 2 sets c and x = 97 sets d, because 97 > 96.
                    bool c = (g.X < RandBreite);
                    g = b.Location;
                    bool d = (g.X > (CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Width - RandBreite));
                    g = b.Location;
                    bool e = (g.Y < RandBreite);
                    g = b.Location;
                    bool f = (g.Y > (CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Height - RandBreite));
                    // When the scale is selected, corners are not offered, so a pointer in a
                    // corner gets the plain side handle.
                    bool keineSkala = (EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ != GmsManager.ChartRectangleSelectedEnum.SkalaSelected);

                    // Left is tested before right and top before bottom. On a frame narrower than
                    // twice RandBreite, where both flags can be true, the left or top handle wins.
                    if ((c == true))
                    {
                        if ((keineSkala && (e == true)))
                        {
                            // oben links
                            CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Cursor = Cursors.SizeNW;
                            CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK = ResizeHandle.TopLeft;
                        }
                        else if ((keineSkala && (f == true)))
                        {
                            // unten links
                            CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Cursor = Cursors.SizeSW;
                            CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK = ResizeHandle.BottomLeft;
                        }
                        else
                        {
                            // links
                            CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Cursor = Cursors.SizeW;
                            CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK = ResizeHandle.Left;
                        }
                    }
                    else if ((d == true))
                    {
                        if ((keineSkala && (e == true)))
                        {
                            // Oben rechts
                            CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Cursor = Cursors.SizeNO;
                            CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK = ResizeHandle.TopRight;
                        }
                        else if ((keineSkala && (f == true)))
                        {
                            // unten rechts
                            CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Cursor = Cursors.SizeSO;
                            CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK = ResizeHandle.BottomRight;
                        }
                        else
                        {
                            // rechts
                            CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Cursor = Cursors.SizeO;
                            CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK = ResizeHandle.Right;
                        }
                    }
                    else if ((e == true))
                    {
                        // oben mitte
                        CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Cursor = Cursors.SizeN;
                        CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK = ResizeHandle.Top;
                    }
                    else if ((f == true))
                    {
                        // unten mitte
                        CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Cursor = Cursors.SizeS;
                        CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK = ResizeHandle.Bottom;
                    }
                    else
                    {
                        // Away from every border strip the whole window is moved, which
                        // ResizeHandle.None tells PalettenFensterZiehen.
                        CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Cursor = Cursors.Move;
                        CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK = ResizeHandle.None;
                    }
                }

                MouseMoveFehlerGemeldet = false;
            }
            catch (System.Exception ex)
            {
                // Logs only the first exception in a run, so that a steady stream of move events
                // does not flood the error log.
                if ((MouseMoveFehlerGemeldet == false))
                {
                    MouseMoveFehlerGemeldet = true;
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13003", this, GmsManager.Severity.Normal);
                }
            }
        }

		/// <summary>
		/// Records the drag start. This must run before the moves that follow, which compare
		/// against and rebuild from the values stored here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		private void PalettenFenster_MouseDown(object a, MouseEventArgs b)
        {
            try
            {
                // Press offset plus window position; PalettenFenster_MouseMove builds forwarded
                // drag points the same way, so they can be compared with this one.
                APCDFHJHLFOKJACDGBGNDKGODJJLGLPMNMJB = new Eto.Drawing.Point(b.X + CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Left, b.Y + CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Top);
                ZiehenBeendet = false;
                // Stays true until a drag step sees the pointer off this point, so code reading it
                // can tell a click from a drag.
                KeineBewegung = true;
                // A press in the frame arms its release, as a press on the chart does.
                FKPDJHIOKALKBHLFLJBMENEAOKGJENENNEFL = false;
                int x = CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Left;
                int y = CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Top;
                int w = CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Width;
                int h = CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Height;
                // The window's bounds as fractions of the surface size. With the window's Left at
                // 50 on a surface 500 wide, X is 0.1. The scale branch later multiplies these
                // fractions back by the current surface size.
                StartRechteckRelativ = new RectangleF(
                    ((float)(x) / (float)(PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size.Width)), 
                    ((float)(y) / (float)(PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size.Height)), 
                    ((float)(w) / (float)(PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size.Width)), 
                    ((float)(h) / (float)(PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size.Height)));
            }
            catch (System.Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13002", this, GmsManager.Severity.Normal);
            }
        }

		/// <summary>
		/// Applies one drag step to the parent window. The location in b must use the same offset
		/// coordinates as the start point from PalettenFenster_MouseDown. Both move and resize act
		/// only while the primary button is held.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		private void PalettenFensterZiehen(object a, MouseEventArgs b)
        {
            try
            {
                int OldPalTop;
                int OldPalLeft;

                int OldPalHeight, OldPalWidth;


                // With selection value 0, the step does nothing beyond clearing the error flag
                // when the point lies outside the rectangle derived from
                // NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI; the method returns in both cases.
                if ((EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ == 0))
                {
                    Rectangle R = Rectangle.Empty;
                    R = IKFLJDMBGJMDGLDCOIONMHPPDDFPGBFLPGIF(NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI);

                    if ((R.Contains((Point)b.Location) == false))
                    {
                        ZiehenFehlerGemeldet = false;
                    }
                    return;
                }

                var g = b.Location;
                // X and Y are compared with the drag start.
                if ((g.X != APCDFHJHLFOKJACDGBGNDKGODJJLGLPMNMJB.X))
                {
                    KeineBewegung = false;
                }
                else
                {
                    g = b.Location;
                    if ((g.Y != APCDFHJHLFOKJACDGBGNDKGODJJLGLPMNMJB.Y))
                    {
                        KeineBewegung = false;
                    }
                }

                // The movement check above runs for any button, but the window is changed only for
                // the primary button.
                if ((b.Buttons == MouseButtons.Primary))
                {
                    // The handle here is the last one set by hover hit testing. MouseMove skips
                    // hit testing while the primary button is held, so the handle stays fixed for
                    // the whole drag.
                    if ((CNCDGGALDIBFNIDBAFJFLMOABGNPNOBAOOOK == ResizeHandle.None))
                    {
                        // gesamtes Fenster wird verschoben
                        CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Location = (Point)(CursorKlasse.Position - APCDFHJHLFOKJACDGBGNDKGODJJLGLPMNMJB + (GmsManager.Base.FileSystem == 0 ? -DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.PointToScreen(Point.Empty) : Point.Empty));
                        // Same rebuild as in the move handler, but it happens here only when the
                        // whole window is moved, not when it is resized.
                        if ((EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ == GmsManager.ChartRectangleSelectedEnum.ChartImageSelected))
                        {
                            NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE = ChartBildErstellen();
                            PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Invalidate();
                        }
                    }
                    else
                    {
                        // Seeded with the current bounds and passed by ref, so
                        // MHKKHLGAPIIMDJFIMFAGIMGNLIIMAJIBPKAA can return the new bounds through
                        // the same four variables.
                        OldPalLeft = CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Left;
                        OldPalTop = CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Top;

                        OldPalWidth = CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Width;
                        OldPalHeight = CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Height;

                        // After this call the four variables hold the proposed bounds, but nothing
                        // has been applied to the window yet.
                        MHKKHLGAPIIMDJFIMFAGIMGNLIIMAJIBPKAA(GGCLABGLBAKOGENJDDHOLLCFKKPOEEKLBLHB, CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Left, CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Top, ref OldPalLeft, ref OldPalTop, ref OldPalWidth, ref OldPalHeight, b);

                        if ((EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ == GmsManager.ChartRectangleSelectedEnum.HeadlineSelected))
                        {
                            // Must run before the new size is applied, while CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN still
                            // has its old size. The smaller of the two ratios is used so the text
                            // fits both ways. For example, 200x50 resized to 300x60 gives min(1.5,
                            // 1.2) = 1.2, so size 10 becomes 12. The factor multiplies the stored
                            // size on every drag step, so it compounds.
                            double fak = MathBase.Min(
                                                    ((double)OldPalWidth / (double)CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Width),
                                                     ((double)OldPalHeight / (double)CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Height));

                            BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleTitle.TextSize *= ((float)(fak));
                            NNNKEGPACCOMMKCFDFPKHJOGKBHLEJFBBBLD = GmsManagerPrepare.FontManager.CreateFont(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().GridSystemChartStyleTitle);
                        }

                        // Writes the new bounds one property at a time: position first, then size.
                        CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Left = OldPalLeft;
                        CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Top = OldPalTop;
                        CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Width = OldPalWidth;
                        CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.ParentWindow.Height = OldPalHeight;

                        // For the headline, the image is rebuilt after the resize is applied and
                        // then assigned to the frame, so the text is drawn at the new size.
                        if ((EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ == GmsManager.ChartRectangleSelectedEnum.HeadlineSelected))
                        {
                            CINAADLHNHKMFKMHCPFPBDBEKIEBPONLPDLL();
                            CGOMELPCAPKGCBBFGFKMHBGNIEMAIOFFNIJN.Image = BCKMAODEDLNGNFHIEFGGIJBJPONHCACNBAJC;
                        }

                        // For the scale, the frame itself is resized first, then the scale
                        // geometry is worked out from the drag-start bounds.
                        if ((EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ == GmsManager.ChartRectangleSelectedEnum.SkalaSelected))
                        {
                            // Stores the new bounds as fractions of the surface, the same form as
                            // StartRechteckRelativ, so they can be scaled back by the surface size
                            // later.
                            NODIBKJHOCJAPDIKNCEDOOIMEDDOBONBCODI = new RectangleF(
                                    (float)OldPalLeft / (float)PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size.Width,
                                    (float)OldPalTop / (float)PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size.Height,
                                    (float)OldPalWidth / (float)PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size.Width,
                                    (float)OldPalHeight / (float)PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size.Height);

                            // Restarts from the drag-start bounds, truncated to whole pixels, and
                            // applies the drag again for MDFEDPMGHODMFAKBMCEELEHCKOMBIJGBEHHN.
                            OldPalLeft = ((int)(StartRechteckRelativ.Left * PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size.Width));
                            // Integer casts drop fractions, so a start left of 0.1 on a surface
                            // 505 wide gives 50 rather than 50.5.
                            OldPalTop = ((int)(StartRechteckRelativ.Top * PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size.Height));
                            OldPalWidth = ((int)(StartRechteckRelativ.Width * PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size.Width));
                            OldPalHeight = ((int)(StartRechteckRelativ.Height * PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size.Height));

                            // The position arguments are read before the call and the ref
                            // arguments are written back during it, so the stored start position
                            // is both input and output here.
                            MHKKHLGAPIIMDJFIMFAGIMGNLIIMAJIBPKAA(GGCLABGLBAKOGENJDDHOLLCFKKPOEEKLBLHB, OldPalLeft, OldPalTop, ref OldPalLeft, ref OldPalTop, ref OldPalWidth, ref OldPalHeight, b);
                            // Receives the bounds recomputed from the drag start, not the bounds
                            // just applied to the window, together with
                            // IJAEPJCDDCAALANEGANBHAIOLEALPGLGEBAM.
                            MDFEDPMGHODMFAKBMCEELEHCKOMBIJGBEHHN(OldPalLeft, OldPalTop, OldPalWidth, OldPalHeight, IJAEPJCDDCAALANEGANBHAIOLEALPGLGEBAM);
                        }
                    }
                }

                // Reached after a return-free step with any button; resets once-only logging for
                // drag errors.
                ZiehenFehlerGemeldet = false;
            }
            catch (System.Exception ex)
            {
                // Same once-per-run logging as in the move handler, but with its own flag, so move
                // errors and drag errors are counted apart.
                if ((ZiehenFehlerGemeldet == false))
                {
                    ZiehenFehlerGemeldet = true;
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13001", this, GmsManager.Severity.Normal);
                }
            }
        }

        /// <summary>
        /// Runs when the frame's size changes, including the resizes applied by
        /// PalettenFensterZiehen. It rebuilds only when the chart image is selected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		private void PalettenFenster_SizeChanged(object a, EventArgs b)
        {
            try
            {
                // Clears the move handler's error flag, not the drag flag, so the next move error
                // is logged again.
                MouseMoveFehlerGemeldet = false;

                if ((EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ == GmsManager.ChartRectangleSelectedEnum.ChartImageSelected))
                {
                    NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE = ChartBildErstellen();
                    // The new image is built before HOFJPAOMJLEAILLLFBOBCEAGNNJNEJEGBIGJ is told
                    // of the size change, and the surface is invalidated last so it repaints after
                    // both.
                    HOFJPAOMJLEAILLLFBOBCEAGNNJNEJEGBIGJ.HBAELGNBEPOGFMDCMJOFBIHHEFPDDEPGNPLI(this, ChartSkalaCreateMoveUpEnum.SizeChange);
                    PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Invalidate();
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error SP1082", this, GmsManager.Severity.Normal);
            }
        }
#endregion
        #region "const"

        /// <summary>
        /// Returns a fixed value, as Falsch does, for callers that need a method rather than a
        /// literal.
        /// </summary>
        internal static bool Wahr()
        {
            return true;
        }

        internal static bool Falsch()
        {
            return false;
        }
#endregion
    }
}
