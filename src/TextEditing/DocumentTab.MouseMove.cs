using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;

namespace TextEditing
{
    partial class DocumentTab
    {
        /// <summary>
        /// ID 14806: Handles a mouse move on the drawing control. A move of more than 5 pixels discards the remembered mouse-down point. A visible tooltip label is hidden as soon as the cursor position changes, and the tooltip timer is restarted while no mouse button is pressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void PNPPDBCECBJPJEBKCCJOMNFLPLIKMPCGONPI(Eto.Forms.MouseEventArgs e, bool leftControl)
        {
            try
            {
                Point location = (Point)e.Location;

                //bei Bewegung den gemerkten Punkt verwerfen
                if (MathBase.Abs(location.X - DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BFLMDBCIBIJFAFNFADDBJHPOJNMFGCMJAOFL.X) > 5
                    || MathBase.Abs(location.Y - DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BFLMDBCIBIJFAFNFADDBJHPOJNMFGCMJAOFL.Y) > 5)
                {
                    // (-1, -1) marks that no press point is remembered; mouse up then finishes a
                    // selection instead of placing the caret.
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BFLMDBCIBIJFAFNFADDBJHPOJNMFGCMJAOFL = new Point(-1, -1);
                }

                if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.AIDJHMIIFKHDOACALLDCODCDLAGKDLLGCHGE && DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI != null)
                {
                    // Setting the counter to its maximum makes the counter start over while a
                    // selection is in progress.
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Counter = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.MaximumCounter;
                }

                if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.NJFKLPABAJMAHONOHCAKAFMJBLPEGANPEAPI & leftControl)
                {
                    // The left Control key together with this flag sends the pointer position on
                    // instead of the usual hover handling.
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GFOFDILMDJBHOFIAOBHBONBCLFCEFAHHJBFJ(new Point(e.X, e.Y));
                }
                else if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.AIDJHMIIFKHDOACALLDCODCDLAGKDLLGCHGE)
                {
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Cursor = Cursors.Arrow;
                }
                else
                {
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.HOPBNDEDJDAOMKEEGAAMJEGPFIBEMGEHHEPF();
                    FDDIIGBBFFIOKDCMKOFKHBJPJGFALEGKDNFK(e);
                }

                // Without the timer and the tooltip label there is nothing further to update, so
                // the method ends here.
                if (JENAMJBAHMGAENACNFIGAHDGMFOLNFNJGNFD == null || NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD == null)
                {
                    return;
                }

                // The tooltip is hidden only when the cursor really moved, because some platforms
                // send move events for a pointer that is standing still.
                if (CFDHMDHCMJLMKBOEAMNGNJGKDICHOFFOCILG.X != e.Location.X || CFDHMDHCMJLMKBOEAMNGNJGKDICHOFFOCILG.Y != e.Location.Y)
                {
                    if (NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Visible)
                    {
                        // This flag is set before the label is hidden, so it records that a
                        // visible tooltip was closed.
                        DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.NPFBNIBIJBHLAJNJKCKKECFOCJGDDKNOJBGB = true;
                        NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Visible = false;
                    }

                    // Storing the new position means the next event at the same spot does not
                    // count as a move.
                    CFDHMDHCMJLMKBOEAMNGNJGKDICHOFFOCILG = (Point)e.Location;
                }

                // The timer is always stopped first, which restarts its interval; it runs again
                // only while no button is held, so no tooltip appears during a drag.
                JENAMJBAHMGAENACNFIGAHDGMFOLNFNJGNFD.Enabled = false;
                if (e.Buttons == MouseButtons.None)
                {
                    JENAMJBAHMGAENACNFIGAHDGMFOLNFNJGNFD.Enabled = true;
                }

                // A move that completes without error clears the error state, so the next failure
                // is logged again.
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MDJLBHHNLGOMLPAPCMBNNHDAHFFHCPLONJHD = ErrorType.none;
            }
            catch (Exception ex)
            {
                // Only the first failure in a row is logged, so a fault repeating on every mouse
                // move does not flood the log.
                if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MDJLBHHNLGOMLPAPCMBNNHDAHFFHCPLONJHD == ErrorType.none)
                {
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MDJLBHHNLGOMLPAPCMBNNHDAHFFHCPLONJHD = ErrorType.EventError;
                    AppShell.ErrorLog.bdt(ex, "Error 14806", this, Severity.Normal);
                }
            }
        }

        /// <summary>
        /// ID 14804: Handles releasing the primary mouse button on the drawing control. It places the caret at the clicked line and column, or finishes a selection when the pointer has moved since the button was pressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void DKLGFPNPOEGHNJBEBADMEHMPBCCBNOEDMMEN(Eto.Forms.MouseEventArgs e)
        {
            int line = 0, column = 0, value;

            try
            {
                if (e.Buttons == MouseButtons.Primary)
                {
                    if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.AIDJHMIIFKHDOACALLDCODCDLAGKDLLGCHGE)
                    {
                        DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.AIDJHMIIFKHDOACALLDCODCDLAGKDLLGCHGE = false;

                        // The caret moves only when the hit test succeeds and the pointer is
                        // exactly at the remembered press point; any drift leaves the caret where
                        // it was.
                        if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.NPJEOOACIEPAKLMJNDHFMOKNKFBOLIEFINFL(e.Location, out line, out column, true)
                            && DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BFLMDBCIBIJFAFNFADDBJHPOJNMFGCMJAOFL == e.Location)
                        {
                            MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = column;
                            POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = line;

                            GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;

                            if (FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO)
                            {
                                KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
                            }
                            else
                            {
                                // An empty line list would make the indexer below throw, so the
                                // position falls back to 0.
                                if (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count == 0)
                                {
                                    KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = 0;
                                }
                                else
                                {
                                    // The column is clamped to the line length, so a click past
                                    // the end of a line puts the caret at its end.
                                    KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = MathBase.Min(MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK].Length);
                                }
                                EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                            }
                        }
                    }
                    else
                    {
                        value = DCFLIKIGKINEBFKMECALDKIICPLPNCJEDKCK().Value;

                        KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG(ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO || FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ(), ref value, true);

                        // On the OS file system the Application key is checked, otherwise Control;
                        // holding it keeps the remembered point so the selection can be extended.
                        if (!e.Modifiers.HasFlag(Base.FileSystem == FileSystemEnum.OS ? Keys.Application : Keys.Control))
                        {
                            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BFLMDBCIBIJFAFNFADDBJHPOJNMFGCMJAOFL = new Point(-1, -1);
                            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.HOPBNDEDJDAOMKEEGAAMJEGPFIBEMGEHHEPF();
                        }

                        Point location = (Point)e.Location;

                        // Only a release within 4 pixels on both axes of the remembered press
                        // point places the caret; any larger distance ends a selection.
                        if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BFLMDBCIBIJFAFNFADDBJHPOJNMFGCMJAOFL.X != 1
                            && MathBase.Abs(location.X - DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BFLMDBCIBIJFAFNFADDBJHPOJNMFGCMJAOFL.X) < 5
                            && MathBase.Abs(location.Y - DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BFLMDBCIBIJFAFNFADDBJHPOJNMFGCMJAOFL.Y) < 5)
                        {
                            IHFIHNKNGKDAPECJBBLCGPBFHDBGKMHKEHFO();
                        }
                        else
                        {
                            KDHKDEBHHMHFHPOHAMIHDDOPEMEPFEILAPPI();

                            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BFLMDBCIBIJFAFNFADDBJHPOJNMFGCMJAOFL = new Point(-1, -1);
                            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.HOPBNDEDJDAOMKEEGAAMJEGPFIBEMGEHHEPF();

                            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
                            OKHDHENIJCDDJAIDEJPKFOBILAAGGALGOAPK.Enabled = true;
                        }
                    }
                }

                // This reset runs after any button is released, not only the primary one.
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PJKJGPFGFLEBGJACAECGFGCGJJGOGCFCJGMF = false;
                GKBDPPCHMDFOIEAHFIHELKBKOOMHOKPPGBLK.Enabled = false;

                // The counter is set to its maximum and the counter is then enabled, so it starts
                // over after every release.
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Counter = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.MaximumCounter;
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error 14804", this, Severity.Normal);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void BGFPFHPIKACMCNFBOFPMJIJKOGEIKGIDAHHA(EventArgs e)
        {
            try
            {
                // Leaving the control drops the remembered point, so a button released outside
                // cannot be taken as a click.
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BFLMDBCIBIJFAFNFADDBJHPOJNMFGCMJAOFL = new Point(-1, -1);

                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.HOPBNDEDJDAOMKEEGAAMJEGPFIBEMGEHHEPF();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error 14804a", this, Severity.Normal);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual bool ELGGKAFEOOEJEOLOOIEGJPFAKLEMAMDCNEDL(int position, out string title, out string text, out int start, out int length)
        {
            // All out parameters must be assigned; false means there is no tooltip at this
            // position.
            title = ""; text = ""; start = 0; length = 0;

            return false;
        }

        /// <summary>
        /// Handles a double click on the drawing control without Alt or Shift: the line and column under the cursor become the new caret position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void NMAFPBALKJJAAHGEAJIHJKHIDGKAJEDCDEOO(Eto.Forms.MouseEventArgs e)
        {
            int column, position;
            Point location;

            // Alt or Shift double-clicks are left to other handling and never move the caret.
            if (e.Modifiers.HasFlag(Keys.Alt) || e.Modifiers.HasFlag(Keys.Shift))
            {
                return;
            }

            location = new Point(e.X, e.Y);

            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BHBJCHNOECIODHBKIGDBIAALILDJPNJDHMBJ(location.X);
            GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = AMGNDFCIPABOKJHGJPIGMJBNEFNEBNNBGMIO(DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM, DNPJINGJBNJKEKHMBDAOMDMCOOICDBJCGPEI(location.Y));

            // The line is clamped to 0 to Count - 1; with an empty line list the result is 0.
            GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = MathBase.Max(MathBase.Min(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1), 0);
            POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;

            column = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            position = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;

            // The column and position are passed by reference and may come back changed, so they
            // are written back to the fields afterwards.
            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.APEFFOMLEJDLDKMDKINOMADNGMPLKOPPOBDL(false, POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, ref column, ref position, Base.Trennzeichen);

            MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = column;
            KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = position;
            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;

            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
        }

        /// <summary>
        /// ID 14802: Handles text input on the drawing control. A visible tooltip label is hidden and the tooltip timer is stopped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void MBGKEDAKANIMBKCEHIDMOOFHPACHHEBHMNEG(Eto.Forms.TextInputEventArgs e)
        {
            // The null check lets text input arrive before the tooltip label exists.
            if (NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD != null && NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Visible)
            {
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.NPFBNIBIJBHLAJNJKCKKECFOCJGDDKNOJBGB = true;
                NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Visible = false;
            }

            // This assumes the timer already exists, since it is not checked for null.
            JENAMJBAHMGAENACNFIGAHDGMFOLNFNJGNFD.Enabled = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void JNCPNNGJEEKPFEBCPOIELLBOJGNHCNFGDAGE(string text, bool selection, bool option, ref bool caretUsed, ref bool redraw, ref int firstLine, ref int lastLine, bool scroll)
        {
            int startLine, startColumn, endLine, endColumn;

            // Text that is longer or shorter than one character always takes this branch; a single
            // character does only when this check is true.
            if (text.Length != 1 || NBFEAMLNKLAFHEANLKKBIFAEPBLICLCCBLMD(text[0]))
            {
                //parameterliste aktualisieren
                MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ = new List<List<KlammerPositionUndEbeneStruct>>();

                // A tab is not inserted here; the caret is still updated below.
                if (text != "\t")
                {
                    // When this check is true, both stored positions move one step forward; the
                    // position is capped at the line length.
                    if (IDLMPOLHMHMEFACLIHFEOMLKHOMGEHFEHLLG())
                    {
                        EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC++;
                        KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = MathBase.Min(KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD + 1, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK].Length);
                    }

                    OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(selection, out startLine, out startColumn, out endLine, out endColumn);

                    bool replaced;
                    MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(text, startLine, startColumn, endLine, endColumn, false, selection, ReplaceType.none, false, out replaced, false, ref caretUsed, ref redraw, ref firstLine, ref lastLine, scroll);
                }

                KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG(selection, ref lastLine, scroll);
            }

            // When this flag is false, the caller is told the caret was used.
            if (!FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC)
            {
                caretUsed = true;
            }
        }
    }
}
