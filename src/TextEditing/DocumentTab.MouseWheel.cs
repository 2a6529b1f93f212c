using System;

namespace TextEditing
{
    internal partial class DocumentTab : WorkspaceCore.TextPassBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void FPPIMLNGJDPONFHGCNJKBMCEELJDGOGDHKAI(Eto.Forms.MouseEventArgs mouseArgs)
        {
            // Holding Control turns the wheel into zoom instead of scroll. Return here so that a
            // zoom step never also scrolls.
            if (mouseArgs.Modifiers.HasFlag(Eto.Forms.Keys.Control))
            {
                // A positive delta zooms in (true), the same argument ZoomInItem_Click passes.
                // Zero or a negative delta zooms out.
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.CNBLNPAPFLECHCBGEHFDNGJFKEDLJBLOPBJJ((mouseArgs.Delta.Height > 0));
                return;
            }
            // Plain wheel scrolls by subtracting the wheel delta from the current offset. For
            // example, offset 120 with delta +40 gives 80, so rolling the wheel forward moves
            // toward the top.
            GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM - (Int32)mouseArgs.Delta.Height);
            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DGPBDADGCPDCMOHEAKPEGOKOCEBCLGGLHEIE(object sender, EventArgs e)
        {
            string text = default;
            try
            {
                // Go on only when the value returned here matches this instance's own value.
                // Otherwise the tick belongs to another view and is ignored.
                if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC != this.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)
                {
                    return;
                }

                // This is switched off first so that the tooltip lookup runs once per rest of the
                // mouse. Something else has to enable it again.
                this.JENAMJBAHMGAENACNFIGAHDGMFOLNFNJGNFD.Enabled = false;

                Int32 column, row, line;

                // The cursor position is in screen coordinates. It is turned into coordinates
                // local to the control by subtracting the control's screen origin.
                Eto.Drawing.PointF point = (Eto.Drawing.PointF)GmsManager.CursorKlasse.Position;
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.AIDJHMIIFKHDOACALLDCODCDLAGKDLLGCHGE = false;
                if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.DJJPEFLMCLIEDMNEFFPNCFFFHDPIENAOLOJA == null || DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.NPJEOOACIEPAKLMJNDHFMOKNKFBOLIEFINFL(point, out DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.FAFAJPNAGMDAOANEPNEIMMIACNFKJAHCCDIB, out DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.HBECEBOPJCILHFMONPAEGEHDHJACGPICNKJJ, false))
                {
                    return;
                }

                this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.PointToScreen(new Eto.Drawing.Point(0, 0));
                Eto.Drawing.PointF location = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PointToScreen(new Eto.Drawing.Point(0, 0));

                // For example, a cursor at (500, 300) over a control whose origin is at (200, 100)
                // gives the local point (300, 200).
                point.X -= location.X;
                point.Y -= location.Y;
                column = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BHBJCHNOECIODHBKIGDBIAALILDJPNJDHMBJ((int)point.X);
                row = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.IPFDMGNIHAMOFKLHKGPIPMFKDJENAPPMJNCC((int)point.Y);
                line = AMGNDFCIPABOKJHGJPIGMJBNEFNEBNNBGMIO(DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM, row);

                if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.INLKKJEFBPMNKHMFFOFDGAIHOFAIIPCJINNO == null)
                {
                    return;
                }
                // The row must exist and the shifted column must lie inside that row's text before
                // any error lookup. This keeps the indexing into the row list and into the string
                // in range. KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL is added to the visible column
                // everywhere, so every comparison uses the same shifted column.
                if ((line >= 0) && (column >= 0) && (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.INLKKJEFBPMNKHMFFOFDGAIHOFAIIPCJINNO.Count > row) && (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.INLKKJEFBPMNKHMFFOFDGAIHOFAIIPCJINNO[row].Length > (column + this.KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL)) && (GAOFJCFPBMCKOFMEDKMFKDLEBPLBNNBPNBEG(row, column + this.KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL, DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.DJJPEFLMCLIEDMNEFFPNCFFFHDPIENAOLOJA) != 0) && (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() != null) && (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().IEMLGAOEMOBABNGAIBDDIIOPGMCBCEANHPPJ != null))
                {
                    this.NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Text = "";
                    bool flag = false;

                    try
                    {
                        // Entries are checked in order. Every entry that covers the line and the
                        // shifted column adds one message to the tooltip.
                        foreach (GmsManager.LstFileFehlerStartEndeZeileNummerKlasse item in OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().IEMLGAOEMOBABNGAIBDDIIOPGMCBCEANHPPJ[this.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC])
                        {
                            try
                            {
                                // Both ends of the range are inclusive. An entry with start 4 and
                                // end 7 matches shifted columns 4 through 7.
                                bool matches = item.FehlerZeile == line
                                    && item.FehlerPositionenStart <= (column + this.KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL)
                                    && item.FehlerPositionenEnde >= (column + this.KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL);
                                if (!matches)
                                {
                                    // Entries that do not match are skipped until the first match
                                    // has been found. The first non-matching entry after a match
                                    // ends the scan.
                                    if (!flag)
                                    {
                                        continue;
                                    }
                                    if (this.NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Text.Length > 0)
                                    {
                                        this.NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Text = this.NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Text.Substring(0, this.NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Text.Length - 1);
                                    }
                                    return;
                                }

                                flag = true;
                                // An error number outside the message table ends the scan without
                                // reading past the table's end.
                                if (item.BratezaFehlerNummer >= LanguageData.ErrorMessageTable.ONFKBIKDHPGELMIPAIFLMEPMMNJCEJPHDNLB().Length)
                                {
                                    return;
                                }
                                text = LanguageData.ErrorMessageTable.ONFKBIKDHPGELMIPAIFLMEPMMNJCEJPHDNLB()[item.BratezaFehlerNummer];

                                // The tooltip is anchored one column after the end of the error
                                // range, on the error's line.
                                this.NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.ColNr = item.FehlerPositionenEnde + 1;
                                this.NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.RowNr = item.FehlerZeile;
                                // Each message is prefixed with a space and ends with two spaces
                                // and a newline. The last character is cut off again below, so the
                                // text never ends in the newline while it is shown.
                                this.NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Text = this.NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Text + " " + text + "  \n";
                                this.NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Visible = true;
                                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.NPFBNIBIJBHLAJNJKCKKECFOCJGDDKNOJBGB = true;
                                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;

                                if (this.NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Text.Length > 0)
                                {
                                    this.NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Text = this.NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Text.Substring(0, this.NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Text.Length - 1);
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure on one entry is reported and stops the whole scan. It
                                // does not skip to the next entry.
                                AppShell.ErrorLog.bdt(ex, "Error 14800d", this, GmsManager.Severity.Normal);
                                return;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error 14800", this, GmsManager.Severity.Normal);
                return;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void EOHFNMPPEIEJLBINCKOMBHHBLGFPLIKIDBED(object sender, EventArgs e)
        {
            try
            {
                string text;
                if (this.APGMAGGBMFHHBMEJJKDMIILNAFEAPKCBGLDJ != null && this.APGMAGGBMFHHBMEJJKDMIILNAFEAPKCBGLDJ.Enabled)
                {
                    // Switching this member off makes the cursor decision run once until it is
                    // enabled again.
                    this.APGMAGGBMFHHBMEJJKDMIILNAFEAPKCBGLDJ.Enabled = false;
                    if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.NJFKLPABAJMAHONOHCAKAFMJBLPEGANPEAPI && DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.CJBHPPNGCCAHAMHEOBFNKODJJNMEOMPPECAP)
                    {
                        // A zero result shows the text I-beam and enables the member below. Any
                        // other result shows the pointer and disables it.
                        if (GNBDHBPFGJKOJGAAFPPOLJCOHMAPMDLKJIFC(out text) == 0)
                        {
                            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Cursor = Eto.Forms.Cursors.IBeam;
                            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
                        }
                        else
                        {
                            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Cursor = Eto.Forms.Cursors.Pointer;
                            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = false;
                        }
                    }
                    else
                    {
                        // Without both conditions above, the cursor falls back to the I-beam.
                        DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Cursor = Eto.Forms.Cursors.IBeam;
                        DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
                    }
                }
                else
                {
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Cursor = Eto.Forms.Cursors.IBeam;
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
                }
                // This is enabled again on every path that does not throw, as in the other
                // handlers.
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdv(ex, "Error 14800c", this, GmsManager.Severity.Normal, false);
                return;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MPIHBLEMNIEAAIPCPNLGBAHKPFCJAEMJDDLP(object sender, EventArgs e)
        {
            Int32 startColumn = default, endColumn = default;
            try
            {
                if (this.OKHDHENIJCDDJAIDEJPKFOBILAAGGALGOAPK.Enabled)
                {
                    // Switching this off first makes each enabling of it produce at most one word
                    // lookup.
                    this.OKHDHENIJCDDJAIDEJPKFOBILAAGGALGOAPK.Enabled = false;
                    if (this.ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO || FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ())
                    {
                        // The stored word is cleared when the flag is set or the check returns
                        // true. Later code then sees no word rather than a stale one.
                        this.IIEFHJMCMNMFADJKOAFNLEJOLLPLCJMEABMA = null;
                        return;
                    }
                    // Start and end both begin at the current column and are passed by reference.
                    // The called method receives them as the bounds of the word around that
                    // column.
                    startColumn = this.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                    endColumn = startColumn;
                    this.IIEFHJMCMNMFADJKOAFNLEJOLLPLCJMEABMA = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.APEFFOMLEJDLDKMDKINOMADNGMPLKOPPOBDL(false, this.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, ref startColumn, ref endColumn, GmsManager.Base.Trennzeichen);
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error 14800a", this, GmsManager.Severity.Normal);
                return;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual GmsManager.ErrorType PEGNJOIJLGNKHMFLMLJIJMFHGPLINCDNDMLJ(ref Eto.Forms.KeyEventArgs keyArgs, bool keyFlag, ref bool isInputKey, ref bool handledFlag, ref bool suppressFlag, ref bool extraFlag, ref Int32 line, ref Int32 column, bool modifierFlag, ref string text)
        {
            // The flag is reset on every call. It becomes true only for keys that count as typing.
            isInputKey = false;
            // The key counts as typing when OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() is non-null and
            // the key is not a move key from MoveKeysOhneTab. Shift, Select and Alt are also
            // excluded.
            if (this.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() != null
                && !GmsManager.BaseUni.MoveKeysOhneTab.Contains(keyArgs.KeyEventRel)
                && keyArgs.KeyEventRel != Eto.Forms.KeyEventRelEnum.Shift
                && keyArgs.KeyEventRel != Eto.Forms.KeyEventRelEnum.Select
                && keyArgs.KeyEventRel != Eto.Forms.KeyEventRelEnum.Alt)
            {
                isInputKey = true;
            }

            this.HandleEditorKey(ref keyArgs, ref suppressFlag, ref handledFlag, ref line, ref column, modifierFlag);

            // This check runs after the call above, because that call may change these fields. If
            // either pair differs afterwards, the flag is cleared.
            if (this.COHOFKDHHLKKGAPGEBCEJLLPJEBEGHKEPIFP != this.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA || this.HPDBOHFKBLJGDGOALBFGODLBDMOCNJOLLKIG != this.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD)
            {
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.OBAMFAEIIAIOBANCEMMPOHKLGMCCHCKPEJKD = false;
            }
            // The only return in this method, so the result is always ErrorType.none.
            return GmsManager.ErrorType.none;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LHNPHEOACPANHELJOEKHHMGAEKBLALAIOANN(object sender, EventArgs e)
        {
            try
            {
                // Passing true zooms in, the same call Control plus a forward wheel step makes.
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.CNBLNPAPFLECHCBGEHFDNGJFKEDLJBLOPBJJ(true);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error TB1081", GmsManager.Severity.Normal);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void EOOOFJBNFPHJPLNOEGKCPMLNDOFBEAHJCDOC(object sender, EventArgs e)
        {
            try
            {
                // Passing false zooms out, as Control plus a backward wheel step does.
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.CNBLNPAPFLECHCBGEHFDNGJFKEDLJBLOPBJJ(false);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error TB1082", GmsManager.Severity.Normal);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BDAPJEDOGOCDHIAGHJCLBLEEAGAFCBEMAKLB(object sender, EventArgs e)
        {
            try
            {
                this.DMFLNJOAAGJBJJCEAHPMOJIMHNPNFNADKHMF(true);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error TB1083", GmsManager.Severity.Normal);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void JOFJJCKCAPABJAJEPJAFCGLLGAHGNGGOLGBE(object sender, EventArgs e)
        {
            try
            {
                this.DMFLNJOAAGJBJJCEAHPMOJIMHNPNFNADKHMF(false);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error TB1084", GmsManager.Severity.Normal);
            }
        }
    }
}
