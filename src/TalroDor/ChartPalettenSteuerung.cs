using System;
using System.Linq;

using System.Xml.Serialization;

using GmsManager.PlugInUnterstuetzung;
using GmsManager;
using GmsManager.ChartRep;
using GmsManager.ChartRep.UserControls;

using Eto.Forms;
using Eto.Drawing;

using System.Security;


namespace TalroDor
{
    internal partial class ChartPalettenSteuerung : IDisposable
    {
        #region "MouseMove"

        /// <summary>
        /// Only an exact Alternate or Primary button state is matched, so chorded presses fall
        /// through to the hover branch. Each path that completes clears MouseMoveFehlerGemeldet, so
        /// only the first of a run of consecutive failures is reported.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		private void PalettenFenster_MouseMove(object a, MouseEventArgs b)
        {
            try
            {
                if ((b.Buttons == MouseButtons.Alternate))
                {
                    PalettenFenster.Cursor = Cursors.Arrow;
                    MouseMoveFehlerGemeldet = false;
                    return;
                }
                else if ((b.Buttons == MouseButtons.Primary))
                {
                    MouseButtons r = b.Buttons;
                    Keys s = b.Modifiers;
                    var g = b.Location;
                    // Offsets the point by the parent window's Left/Top so it is in the same space
                    // as MausStartPosition from MouseDown. Drag distances are then computed in one
                    // coordinate system.
                    PalettenFensterZiehen(this, new MouseEventArgs(r, s, new Point(g.X + PalettenFenster.ParentWindow.Left, b.Y + PalettenFenster.ParentWindow.Top), b.Delta, 1f));
                    MouseMoveFehlerGemeldet = false;
                    if ((AusgewaehltesRechteck == GmsManager.ChartRectangleSelectedEnum.ChartImageSelected))
                    {
                        ErstelltesChartBild = ChartBildErstellen();
                        ChartBild.Invalidate();
                    }
                    return;
                }
                else if ((AusgewaehltesRechteck == GmsManager.ChartRectangleSelectedEnum.HeadlineSelected))
                {
                    return;
                }
                else
                {
                    var g = b.Location;
                    bool c = (g.X < RandBreite);
                    g = b.Location;
                    bool d = (g.X > (PalettenFenster.Width - RandBreite));
                    g = b.Location;
                    bool e = (g.Y < RandBreite);
                    g = b.Location;
                    bool f = (g.Y > (PalettenFenster.Height - RandBreite));
                    // When the scale is selected no corner is offered, only the four sides.
                    bool keineSkala = (AusgewaehltesRechteck != GmsManager.ChartRectangleSelectedEnum.SkalaSelected);

                    // Left is tested before right and top before bottom. A window narrower or
                    // shorter than twice RandBreite therefore resolves to left or top.
                    if ((c == true))
                    {
                        if ((keineSkala && (e == true)))
                        {
                            // oben links
                            PalettenFenster.Cursor = Cursors.SizeNW;
                            Ziehrichtung = ZiehrichtungEnum.ObenLinks;
                        }
                        else if ((keineSkala && (f == true)))
                        {
                            // unten links
                            PalettenFenster.Cursor = Cursors.SizeSW;
                            Ziehrichtung = ZiehrichtungEnum.UntenLinks;
                        }
                        else
                        {
                            // links
                            PalettenFenster.Cursor = Cursors.SizeW;
                            Ziehrichtung = ZiehrichtungEnum.Links;
                        }
                    }
                    else if ((d == true))
                    {
                        if ((keineSkala && (e == true)))
                        {
                            // Oben rechts
                            PalettenFenster.Cursor = Cursors.SizeNO;
                            Ziehrichtung = ZiehrichtungEnum.ObenRechts;
                        }
                        else if ((keineSkala && (f == true)))
                        {
                            // unten rechts
                            PalettenFenster.Cursor = Cursors.SizeSO;
                            Ziehrichtung = ZiehrichtungEnum.UntenRechts;
                        }
                        else
                        {
                            // rechts
                            PalettenFenster.Cursor = Cursors.SizeO;
                            Ziehrichtung = ZiehrichtungEnum.Rechts;
                        }
                    }
                    else if ((e == true))
                    {
                        // oben mitte
                        PalettenFenster.Cursor = Cursors.SizeN;
                        Ziehrichtung = ZiehrichtungEnum.Oben;
                    }
                    else if ((f == true))
                    {
                        // unten mitte
                        PalettenFenster.Cursor = Cursors.SizeS;
                        Ziehrichtung = ZiehrichtungEnum.Unten;
                    }
                    else
                    {
                        PalettenFenster.Cursor = Cursors.Move;
                        Ziehrichtung = ZiehrichtungEnum.Keine;
                    }
                }

                MouseMoveFehlerGemeldet = false;
            }
            catch (System.Exception ex)
            {
                if ((MouseMoveFehlerGemeldet == false))
                {
                    MouseMoveFehlerGemeldet = true;
                    HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13003", this, GmsManager.Severity.Normal);
                }
            }
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		private void PalettenFenster_MouseDown(object a, MouseEventArgs b)
        {
            try
            {
                // Must use the same parent-window offset as the Primary branch of MouseMove, which
                // is the point compared against this start position.
                MausStartPosition = new Eto.Drawing.Point(b.X + PalettenFenster.ParentWindow.Left, b.Y + PalettenFenster.ParentWindow.Top);
                ZiehenBeendet = false;
                KeineBewegung = true;
                int x = PalettenFenster.ParentWindow.Left;
                int y = PalettenFenster.ParentWindow.Top;
                int w = PalettenFenster.ParentWindow.Width;
                int h = PalettenFenster.ParentWindow.Height;
                // Saves the parent bounds at drag start as fractions of the chart image size, for
                // example Left 100 on an 800 px wide image gives 0.125. A zero image size yields
                // infinity or NaN rather than an exception.
                StartRechteckRelativ = new RectangleF(
                    ((float)(x) / (float)(ChartBild.Size.Width)), 
                    ((float)(y) / (float)(ChartBild.Size.Height)), 
                    ((float)(w) / (float)(ChartBild.Size.Width)), 
                    ((float)(h) / (float)(ChartBild.Size.Height)));
            }
            catch (System.Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13002", this, GmsManager.Severity.Normal);
            }
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		private void PalettenFensterZiehen(object a, MouseEventArgs b)
        {
            try
            {
                int OldPalTop;
                int OldPalLeft;

                int OldPalHeight, OldPalWidth;


                // For enum value 0 nothing is moved. The report flag is cleared only when the
                // point lies outside the scale rectangle.
                if ((AusgewaehltesRechteck == 0))
                {
                    Rectangle R = Rectangle.Empty;
                    R = RelativZuPixel(SkalaRechteck);

                    if ((R.Contains((Point)b.Location) == false))
                    {
                        ZiehenFehlerGemeldet = false;
                    }
                    return;
                }

                var g = b.Location;
                // X is compared with the drag start, Y with BezugsPunkt.
                if ((g.X != MausStartPosition.X))
                {
                    KeineBewegung = false;
                }
                else
                {
                    g = b.Location;
                    if ((g.Y != BezugsPunkt.Y))
                    {
                        KeineBewegung = false;
                    }
                }

                if ((b.Buttons == MouseButtons.Primary))
                {
                    if ((Ziehrichtung == ZiehrichtungEnum.Keine))
                    {
                        // gesamtes Fenster wird verschoben
                        PalettenFenster.ParentWindow.Location = CursorKlasse.Position - MausStartPosition + (GmsManager.Base.FileSystem == 0 ? -HauptAnsicht.PointToScreen(Point.Empty) : Point.Empty);
                        if ((AusgewaehltesRechteck == GmsManager.ChartRectangleSelectedEnum.ChartImageSelected))
                        {
                            ErstelltesChartBild = ChartBildErstellen();
                            ChartBild.Invalidate();
                        }
                    }
                    else
                    {
                        OldPalLeft = PalettenFenster.ParentWindow.Left;
                        OldPalTop = PalettenFenster.ParentWindow.Top;

                        OldPalWidth = PalettenFenster.ParentWindow.Width;
                        OldPalHeight = PalettenFenster.ParentWindow.Height;

                        // Computes the new bounds into the four ref variables; the window is not
                        // touched yet.
                        PositionUndGroesseBerechnen(BezugsPunkt, PalettenFenster.ParentWindow.Left, PalettenFenster.ParentWindow.Top, ref OldPalLeft, ref OldPalTop, ref OldPalWidth, ref OldPalHeight, b);

                        if ((AusgewaehltesRechteck == GmsManager.ChartRectangleSelectedEnum.HeadlineSelected))
                        {
                            // Must run before the new size is applied, while PalettenFenster still
                            // has its old size. The smaller of the two ratios is used so the text
                            // fits both ways. For example, 200x50 resized to 300x60 gives min(1.5,
                            // 1.2) = 1.2, so size 10 becomes 12. The factor multiplies the stored
                            // size on every drag step, so it compounds.
                            double fak = MathBase.Min(
                                                    ((double)OldPalWidth / (double)PalettenFenster.Width),
                                                     ((double)OldPalHeight / (double)PalettenFenster.Height));

                            BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleTitle.TextSize *= ((float)(fak));
                            // The font is rebuilt from the scaled style so the new size takes
                            // effect.
                            TitelSchrift = Programm.Schriften.ErzeugeSchrift(SteuerungsDatei.Informationen().GridSystemChartStyleTitle);
                        }

                        PalettenFenster.ParentWindow.Left = OldPalLeft;
                        PalettenFenster.ParentWindow.Top = OldPalTop;
                        PalettenFenster.ParentWindow.Width = OldPalWidth;
                        PalettenFenster.ParentWindow.Height = OldPalHeight;

                        if ((AusgewaehltesRechteck == GmsManager.ChartRectangleSelectedEnum.HeadlineSelected))
                        {
                            // Title redrawn only after the new bounds are applied.
                            TitelAktualisieren();
                            PalettenFenster.Image = TitelBild;
                        }

                        if ((AusgewaehltesRechteck == GmsManager.ChartRectangleSelectedEnum.SkalaSelected))
                        {
                            // Stores the new scale bounds relative to the chart image so they
                            // follow later image resizes.
                            SkalaRechteck = new RectangleF(
                                    (float)OldPalLeft / (float)ChartBild.Size.Width,
                                    (float)OldPalTop / (float)ChartBild.Size.Height,
                                    (float)OldPalWidth / (float)ChartBild.Size.Width,
                                    (float)OldPalHeight / (float)ChartBild.Size.Height);

                            // Restarts from the drag-start bounds, truncated to whole pixels, and
                            // applies the drag again for RechteckSetzen.
                            OldPalLeft = ((int)(StartRechteckRelativ.Left * ChartBild.Size.Width));
                            OldPalTop = ((int)(StartRechteckRelativ.Top * ChartBild.Size.Height));
                            OldPalWidth = ((int)(StartRechteckRelativ.Width * ChartBild.Size.Width));
                            OldPalHeight = ((int)(StartRechteckRelativ.Height * ChartBild.Size.Height));

                            PositionUndGroesseBerechnen(BezugsPunkt, OldPalLeft, OldPalTop, ref OldPalLeft, ref OldPalTop, ref OldPalWidth, ref OldPalHeight, b);
                            RechteckSetzen(OldPalLeft, OldPalTop, OldPalWidth, OldPalHeight, AktuelleSkala);
                        }
                    }
                }

                // A step that completes re-arms error reporting.
                ZiehenFehlerGemeldet = false;
            }
            catch (System.Exception ex)
            {
                if ((ZiehenFehlerGemeldet == false))
                {
                    ZiehenFehlerGemeldet = true;
                    HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13001", this, GmsManager.Severity.Normal);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		private void PalettenFenster_SizeChanged(object a, EventArgs b)
        {
            try
            {
                // A resize re-arms MouseMove error reporting.
                MouseMoveFehlerGemeldet = false;

                if ((AusgewaehltesRechteck == GmsManager.ChartRectangleSelectedEnum.ChartImageSelected))
                {
                    ErstelltesChartBild = ChartBildErstellen();
                    // The scale is told the change came from a size change, after the chart image
                    // is rebuilt.
                    GmsCharts1.ChartSkalaAktualisieren(this, ChartSkalaCreateMoveUpEnum.SizeChange);
                    ChartBild.Invalidate();
                }
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error SP1082", this, GmsManager.Severity.Normal);
            }
        }
#endregion
        #region "const"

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
