/*
 * Paints the editor canvas. The paint handler decides whether the whole visible row range must be
 * redrawn, takes shallow copies of the line texts, highlighting ranges, error ranges and column
 * widths, and passes them to a drawing routine. That routine clears the clip area, then draws the
 * text content, the caret and finally a floating text label on top, reporting each failure with
 * its own code. The caret is either a translucent block or a thin line, over one row or over a
 * clamped range of rows. A separate, thicker line marks the text position under the mouse pointer.
 * The first and last row fields and the painting flag are shared between these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

#pragma warning disable 1591
#pragma warning disable 219

namespace EditorViews
{

    internal partial class EditorCanvas : Eto.Forms.Drawable
    {
        /// <summary>
        /// Draws the visible NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD label as a box anchored at its
        /// row and column: a background fill, a one-pixel border and red text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DLPLDDCEFIJEBKJDECAACFOJNCANGFNAKKHC(int[] Spaltenbreite, Eto.Drawing.Graphics gr)
        {
            Eto.Drawing.Font Font1;
            Eto.Drawing.SizeF Size1;
            int c;
            int r;
            Eto.Drawing.PointF Point1;
            Eto.Drawing.RectangleF Rec1;

            if (MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD == null)
            {
                return;
            }
            if (!MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Visible)
            {
                return;
            }

            Font1 = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, GetMainFont().Size, Eto.Drawing.FontStyle.None, Eto.Drawing.FontDecoration.None);
            Size1 = gr.MeasureString(MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Text, Font1);
            // Two pixels are added in each direction, so the box leaves a one-pixel margin around
            // the measured text.
            Size1.Height = Size1.Height + 2;
            Size1.Width = Size1.Width + 2;
            // The column is made relative to the first shown column, so horizontal scrolling moves
            // the box with its cell; the row is used unchanged.
            c = MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.ColNr - GetStartColumn();
            r = MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.RowNr;
            Point1 = EKLAFLDMHGGFIJPOJDFCDCNHFDPBNEPODJEO(Spaltenbreite, r, c);
            // Moves the box one pixel right and one pixel up from the cell corner.
            Point1.X = Point1.X + 1;
            Point1.Y = Point1.Y - 1;
            Rec1 = new Eto.Drawing.RectangleF(Point1, Size1);
            gr.FillRectangle(new Eto.Drawing.SolidBrush(
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CHJBKMPIFLGBCCBMMPFAAHEFPNMLHIIMLIPH),
            Rec1);
            // Rec1 is already built, so this shift moves only the text. It ends 2 pixels right of
            // the cell corner and back on the cell's original y.
            Point1.X = Point1.X + 1;
            Point1.Y = Point1.Y + 1;
            gr.DrawRectangle(new Eto.Drawing.Pen(
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DOLILIDECNGIEFEGABFCENMLGGOMEOICAFCN,
            1.0f),
            Rec1.Left, Rec1.Top, Rec1.Width,
            Rec1.Height);
            // The text is drawn last so it sits over both the fill and the border.
            gr.DrawText(MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Text, Font1, new Eto.Drawing.SolidBrush(Eto.Drawing.Colors.Red), Point1);
        }

        /// <summary>
        /// Maps two values through GPBHJOGGFEJBABIMGFNCDPEDHAFCIFKGNHFE into a start row (ColNum1)
        /// and an end row (RowNum2). It then clamps them to the bounds of
        /// KJOHBEGKBGPCBCIMMKAIGBBLEADBNBMAICBF and returns false only when the range lies wholly
        /// outside.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool NBCLOKEKFNBIDKILGKLMCECPPKLNCOLHJEML(int Spalte, int Zeile, out int ColNum1, out int RowNum2)
        {
            ColNum1 = MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().GPBHJOGGFEJBABIMGFNCDPEDHAFCIFKGNHFE(
            this, Spalte);
            RowNum2 = MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().GPBHJOGGFEJBABIMGFNCDPEDHAFCIFKGNHFE(this, Zeile);

            // A start at or past the end of the array means nothing is visible. A negative start
            // is rejected only when the end lies above the array too.
            if (ColNum1 >= 0)
            {
                if (ColNum1 >= KJOHBEGKBGPCBCIMMKAIGBBLEADBNBMAICBF.Length)
                {
                    return false;
                }
            }
            else if (RowNum2 < 0)
            {
                return false;
            }

            // Example with an array length of 4: start -3 and end 5 become 0 and 3, and the method
            // returns true. A start of 4 returns false, and so does a start of -1 with an end of
            // -2.
            ColNum1 = GmsManager.MathBase.Max(ColNum1, 0);
            RowNum2 = GmsManager.MathBase.Min(RowNum2, KJOHBEGKBGPCBCIMMKAIGBBLEADBNBMAICBF.Length - 1);
            return true;
        }

        /// <summary>
        /// Draws the caret at the current position and, when AIDJHMIIFKHDOACALLDCODCDLAGKDLLGCHGE
        /// is set, a marker line at the text position under the mouse pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void MKFOPAGNGGBHNLIDJCNJEPHNOIGMCJKHPDME(Eto.Drawing.Graphics gr)
        {
            int Spalte;
            int Zeile;
            int x1;
            int x2;
            int y2;
            int y2_2;
            int ColNum1;
            int RowNum2;
            int x;
            Eto.Drawing.Point Point1;
            Eto.Drawing.PointF Point2;
            int i;
            int Anzahl;

            // The caret is drawn only while OBAMFAEIIAIOBANCEMMPOHKLGMCCHCKPEJKD is set and
            // AIDJHMIIFKHDOACALLDCODCDLAGKDLLGCHGE is clear. With the latter set, only the pointer
            // marker is drawn.
            if (OBAMFAEIIAIOBANCEMMPOHKLGMCCHCKPEJKD && !AIDJHMIIFKHDOACALLDCODCDLAGKDLLGCHGE)
            {
                MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(
                JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD, out Spalte,
                out Zeile, out x2, out y2);
                if (x2 == y2)
                {
                    x2 = x2 + MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.MGJPHDEHKFENEKHPBOMFHNAKKOENJDFOABFN;
                    y2 = x2;
                }
                // This single row is used when no range is active. It is bounds-checked before
                // drawing, so a negative or past-the-end row draws nothing.
                y2_2 = MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().GPBHJOGGFEJBABIMGFNCDPEDHAFCIFKGNHFE(this,
                HNCFIFCDEAIIAPAMLCAOBJBKAHIBBPDADNPP());

                // When either flag is set, the column comes from
                // PCEPAFMEHCADACNPACCGKLHMNHACBDNOODKK and the caret spans rows Spalte to Zeile.
                // Otherwise the column comes from IJCJLCGOJMJGKHDOOGKNFLHJGOPLNBPHLGMM and the
                // caret covers one row.
                if (JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD || MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO)
                {
                    x = PCEPAFMEHCADACNPACCGKLHMNHACBDNOODKK();
                }
                else
                {
                    x = IJCJLCGOJMJGKHDOOGKNFLHJGOPLNBPHLGMM();
                }
                // x1 is multiplied by a single character width below, so caret placement assumes
                // every character is equally wide.
                x1 = x - GetStartColumn();

                // When this returns true, the caret is a one-character-wide block filled at alpha
                // 60 of 255; otherwise it is a one-pixel vertical line.
                if (MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().IDLMPOLHMHMEFACLIHFEOMLKHOMGEHFEHLLG())
                {
                    if (JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD || MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO)
                    {
                        if (NBCLOKEKFNBIDKILGKLMCECPPKLNCOLHJEML(Spalte, Zeile, out ColNum1, out RowNum2))
                        {
                            // The height counts the start and end rows inclusively. For rows 2 to
                            // 4 with a font height of 16, the block starts at y 32 and is 48 high.
                            gr.FillRectangle(new Eto.Drawing.SolidBrush(GmsManager.PaintLight.FromArgb(60, Eto.Drawing.Colors.CornflowerBlue)
                            ), x1 * GetCharWidth() + 0.3f,
                            (float)(ColNum1 * GetMainFont().Height),
                            GetCharWidth(),
                            (float)((RowNum2 - ColNum1 + 1) * GetMainFont().Height));
                        }
                    }
                    else if (y2_2 >= 0 && y2_2 < JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length)
                    {
                        gr.FillRectangle(new Eto.Drawing.SolidBrush(GmsManager.PaintLight.FromArgb(60, Eto.Drawing.Colors.CornflowerBlue)
                        ), x1 * GetCharWidth() + 0.3f,
                        (float)(y2_2 * GetMainFont().Height),
                        GetCharWidth(),
                        (float)GetMainFont().Height);
                    }
                }
                else
                {
                    if (JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD || MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO)
                    {
                        if (NBCLOKEKFNBIDKILGKLMCECPPKLNCOLHJEML(Spalte, Zeile, out ColNum1, out RowNum2))
                        {
                            // The line runs from the top of the start row to the bottom of the end
                            // row. For rows 2 to 4 at height 16, that is y 32 to 80.
                            gr.DrawLine(new Eto.Drawing.Pen(
                            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DOLILIDECNGIEFEGABFCENMLGGOMEOICAFCN,
                            1.0f),
                            x1 * GetCharWidth() + 0.3f,
                            (float)(ColNum1 * GetMainFont().Height),
                            x1 * GetCharWidth() + 0.3f,
                            (float)((RowNum2 + 1) * GetMainFont().Height));
                        }
                    }
                    else if (y2_2 >= 0 && y2_2 < KJOHBEGKBGPCBCIMMKAIGBBLEADBNBMAICBF.Length)
                    {
                        gr.DrawLine(new Eto.Drawing.Pen(
                        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DOLILIDECNGIEFEGABFCENMLGGOMEOICAFCN,
                        1.0f),
                        x1 * GetCharWidth() + 0.3f,
                        (float)(y2_2 * GetMainFont().Height),
                        x1 * GetCharWidth() + 0.3f,
                        (float)((y2_2 + 1) * GetMainFont().Height));
                    }
                }
            }

            if (AIDJHMIIFKHDOACALLDCODCDLAGKDLLGCHGE)
            {
                Point1 = GmsManager.CursorKlasse.Position;
                // PointToScreen of the origin gives the control's screen position. Subtracting it
                // below turns the pointer's screen coordinates into control coordinates.
                Point2 = PointToScreen(default(Eto.Drawing.Point));
                // If this check returns true for the pointer position, no marker is drawn.
                if (MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().DDGPBKBLGIOBBCGBGMEEACGFDJMHEGBPJNLN(new Eto.Drawing.Point(
                Point1.X - (int)Point2.X,
                Point1.Y - (int)Point2.Y),
                true))
                {
                    return;
                }

                i = IPFDMGNIHAMOFKLHKGPIPMFKDJENAPPMJNCC(Point1.Y - (int)Point2.Y);
                Anzahl = BHBJCHNOECIODHBKIGDBIAALILDJPNJDHMBJ(Point1.X - (int)Point2.X);
                if (i < INLKKJEFBPMNKHMFFOFDGAIHOFAIIPCJINNO.Count)
                {
                    // This clamps the column to the line end. With a line length of 10, a start
                    // column of 3 and a pointer column of 12, 12 + 3 exceeds 10, so Anzahl becomes
                    // 7 and the marker sits after the last character. A negative row skips the
                    // clamp.
                    if (i >= 0 && Anzahl + GetStartColumn() > INLKKJEFBPMNKHMFFOFDGAIHOFAIIPCJINNO[i].Length)
                    {
                        Anzahl = INLKKJEFBPMNKHMFFOFDGAIHOFAIIPCJINNO[i].Length - GetStartColumn();
                    }
                }
                else
                {
                    // A pointer below the last line places the marker at column 0 of the row just
                    // after it.
                    i = INLKKJEFBPMNKHMFFOFDGAIHOFAIIPCJINNO.Count;
                    Anzahl = 0;
                }

                // The line is 1.5 pixels wide and extends 2 pixels beyond its row. For row 2 at
                // height 16, it runs from y 30 to 50.
                gr.DrawLine(new Eto.Drawing.Pen(
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DOLILIDECNGIEFEGABFCENMLGGOMEOICAFCN, 1.5f),
                Anzahl * GetCharWidth() + 0.3f,
                (float)(i * GetMainFont().Height - 2),
                Anzahl * GetCharWidth() + 0.3f,
                (float)((i + 1) * GetMainFont().Height + 2));
            }
        }

        /// <summary>
        /// Paints one frame from the snapshot arrays, in a fixed order: background, content, caret,
        /// then label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CJGOPEHILKLDOCEONMHOMKAJNCELNIIMHCLC(Eto.Forms.PaintEventArgs e, Eto.Drawing.Graphics gr, int[] Spaltenbreite,
            List<string> AlleZeilenFuerPaint_,
            StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[]
            Aufbereitungen,
            StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[]
            Aufbereitungen2,
            StaticCpForProGui.RangeList<GmsManager.FixedNormalErrorType>[] FixedNormalErrors)
        {
            Eto.Drawing.RectangleF ClipRec;
            ClipRec = e.ClipRectangle;
            gr.FillRectangle(new Eto.Drawing.SolidBrush(
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CHJBKMPIFLGBCCBMMPFAAHEFPNMLHIIMLIPH), ClipRec);

            // With no highlighting arrays, only the caret is drawn over the blank background; the
            // content and the label are skipped.
            if (Aufbereitungen.Length == 0)
            {
                MKFOPAGNGGBHNLIDJCNJEPHNOIGMCJKHPDME(gr);
                return;
            }

            try
            {
                IMIDCHGMFCBLABBGJNKPKACLHLFAMOAGBAKP();
                // These two fields are zeroed before the flag check, so they are reset even when
                // drawing stops there.
                GHDLLNPIEGMPAJHHOONLAJNDFOOKGLKFJPCI = 0;
                OHCLFCMFNPABCBCIKOPGJNMLPENDMAKLNLBF = 0;
                try
                {
                    // Returning here leaves the cleared background without content, caret or
                    // label.
                    if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CLLMOAMAJLGNAPIAAIBEEIEECNMNCNKPDGAJ)
                    {
                        return;
                    }

                    // The content is drawn for the row range CLBLJOBHLDFILEMBJDHIOELHMLGOGFNBNLCA
                    // to NLMJKJOKKNIMBDIGNKIIGPKCBLJFEMKLHPGN, which the paint handler sets.
                    DIKCGLAIDBPJFIDFCEIHKBIGIMMBPGLBILGG(Spaltenbreite, gr,
                        CLBLJOBHLDFILEMBJDHIOELHMLGOGFNBNLCA, NLMJKJOKKNIMBDIGNKIIGPKCBLJFEMKLHPGN,
                    AlleZeilenFuerPaint_, Aufbereitungen,
                    Aufbereitungen2, FixedNormalErrors);
                }
                catch (Exception ex)
                {
                    // A content failure is reported with its own code and also skips the caret and
                    // the label. Failures while drawing the caret or the label go to the outer
                    // handler instead.
                    JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(ex, 1982);
                    return;
                }

                MKFOPAGNGGBHNLIDJCNJEPHNOIGMCJKHPDME(gr);
                // The label is drawn after the caret so it covers it where they overlap.
                DLPLDDCEFIJEBKJDECAACFOJNCANGFNAKKHC(Spaltenbreite, gr);
            }
            catch (Exception ex)
            {
                JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(ex, 1983);
            }
        }

        /// <summary>
        /// Paint event handler: it guards against missing state, fixes the row range to redraw,
        /// copies the shared collections and runs the frame painter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void MCEBOJEEBMPKBAKGKOLBFKNGCEPJOEANOHIO(object sender, Eto.Forms.PaintEventArgs e)
        {
            List<string> AlleZeilenFuerPaint_;
            StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] Aufbereitungen;
            StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] Aufbereitungen2;
            StaticCpForProGui.RangeList<GmsManager.FixedNormalErrorType>[] FixedNormalErrors;
            int[] Spaltenbreite;
            Eto.Drawing.RectangleF rec;
            bool allesNeu;
            try
            {
                // Painting is skipped entirely while the color holder or the line list is null, or
                // while its CLLMOAMAJLGNAPIAAIBEEIEECNMNCNKPDGAJ flag is set.
                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL == null)
                {
                    return;
                }
                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CLLMOAMAJLGNAPIAAIBEEIEECNMNCNKPDGAJ)
                {
                    return;
                }
                if (INLKKJEFBPMNKHMFFOFDGAIHOFAIIPCJINNO == null)
                {
                    return;
                }

                rec = e.ClipRectangle;
                allesNeu = false;
                // A full redraw is chosen when the clip starts at the top and spans the control's
                // whole height, or when it is taller than the current row range plus 10 pixels.
                // Example: rows 5 to 14 at height 16 give a threshold of 170, so a 200-pixel clip
                // triggers a full redraw.
                if ((int)rec.Y == 0)
                {
                    allesNeu = (int)rec.Height == Height;
                }
                if (!allesNeu)
                {
                    allesNeu = rec.Height > (NLMJKJOKKNIMBDIGNKIIGPKCBLJFEMKLHPGN - CLBLJOBHLDFILEMBJDHIOELHMLGOGFNBNLCA + 1)
                        * GetMainFont().Height + 10;
                }
                if (allesNeu)
                {
                    // A full redraw resets the range to start at row 0 and end at the last row
                    // present in both collections. With 100 lines and 40 widths, the range becomes
                    // 0 to 39.
                    CLBLJOBHLDFILEMBJDHIOELHMLGOGFNBNLCA = 0;
                    NLMJKJOKKNIMBDIGNKIIGPKCBLJFEMKLHPGN =
                    GmsManager.MathBase.Min(INLKKJEFBPMNKHMFFOFDGAIHOFAIIPCJINNO.Count - 1,
                    JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length - 1);
                }

                System.Diagnostics.Stopwatch.StartNew();
                // These shallow copies mean that replacing or resizing the live collections during
                // painting does not change what this frame iterates. The element objects are still
                // shared.
                AlleZeilenFuerPaint_ = INLKKJEFBPMNKHMFFOFDGAIHOFAIIPCJINNO.ToList();
                Aufbereitungen = FEPCOHGGBNAFGBJAJPBKFCMBCMLEENOMONIH.ToArray();
                Aufbereitungen2 = EBJPKMNOCFOHFDIFHBEHFIBPGJGBNHJIGKLH.ToArray();
                FixedNormalErrors = DJJPEFLMCLIEDMNEFFPNCFFFHDPIENAOLOJA.ToArray();
                Spaltenbreite = JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.ToArray();
                // This flag stays false while painting and becomes true once the painter returns.
                // An exception escaping the painter, such as one from its background fill or its
                // first caret draw, reaches the catch below and leaves the flag false.
                CPIMIIKINNPJMCFJCPHMNKMNNCHEIMHPCEPE = false;
                CJGOPEHILKLDOCEONMHOMKAJNCELNIIMHCLC(e, e.Graphics, Spaltenbreite, AlleZeilenFuerPaint_,
                Aufbereitungen, Aufbereitungen2, FixedNormalErrors);
                CPIMIIKINNPJMCFJCPHMNKMNNCHEIMHPCEPE = true;
            }
            catch (Exception ex)
            {
                // Failures are reported with their own code, so the paint event itself never
                // throws.
                JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(ex, 1984);
            }
        }
    }
}
