/*
 * Paints markings and cell text onto a grid through the graphics object
 * PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO. The column offsets and widths
 * (OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM, BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE) and the row offsets
 * and heights (ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ, FAACHGBGOBICKPHONCELBAAOPLPENMINFLII) turn
 * local cell indices into pixel rectangles. Absolute indices are first shifted by
 * OCMHEKCOLKBDEBFIMAGEMOHMHICPMFGBPEGI (columns) and NLDCBLJLPBHCJCIFKIDPOOBBBPBLLEDKIMGK (rows).
 * One method fills a single column band and another fills every stored row and column range that
 * overlaps the visible grid. A formatter turns doubles into cell text, blanking configured values
 * and spelling out special ones. A cell painter uses that formatter to draw up to three stacked
 * lines: the value, its difference to a reference value and the relative change.
 */
using Eto.Drawing;

namespace VALDAREN
{
    internal partial class GdxGridPainter
    {


        /// <summary>
        /// Fills one column from the top of row EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP down to the
        /// pixel height HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL with the light control color, but only
        /// while the flag is set and the absolute column is not left of the shift.
        /// </summary>
        private void KBCLDEPAIBMPFLCKMLPAJPHICHAFMADLHCPN()
        {
            if (NGLKHHGMNIIBOICJINLKMJKLJLMOENADCKFN && KDMBNOBMCCGGFJJENAOLOCCEJHOGGDDMBLOG >= OCMHEKCOLKBDEBFIMAGEMOHMHICPMFGBPEGI)
            {
                // Converts the absolute column to a position in the column arrays, e.g. 12 - 10 +
                // 2 = 4.
                int Spalte = KDMBNOBMCCGGFJJENAOLOCCEJHOGGDDMBLOG - OCMHEKCOLKBDEBFIMAGEMOHMHICPMFGBPEGI + IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
                // Both indices are checked against the arrays so that nothing is painted for a
                // column or row outside the laid-out grid.
                if (Spalte < OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length && EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP < ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length)
                {
                    int Left = OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[Spalte];
                    int Top = ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP];
                    // One pixel narrower than the column.
                    int Width = BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[Spalte] - 1;
                    int Height = HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL - ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP];
                    Rectangle R = new Rectangle(Left, Top, Width, Height);

                    PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.FillRectangle(new SolidBrush(SystemColors.ControlLight), R);
                }
            }
        }

        /// <summary>
        /// Fills each stored marking range in FIPOGCEEEDLEFPAIFGPKKMANEEKBADJJPPPM, skipping ranges
        /// that lie fully outside the visible columns and rows; a null list paints nothing.
        /// </summary>
        internal void MKGFHGHIHCMEKFHKCHOIOCLMMGKFBJLKKFCK()
        {
            if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI == null)
                return;

            for (int m = 0; m < KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count; ++m)
            {
                GmsManager.GDXZeilenUndSpaltenMarkierungsStruct GDXZeilenUndSpaltenMarkierung = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[m];


                // Overlap test in absolute indices; the upper bounds grow by one when
                // OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF or KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI is
                // positive, so an extra trailing column or row also counts.
                if (GDXZeilenUndSpaltenMarkierung.Rechts >= OCMHEKCOLKBDEBFIMAGEMOHMHICPMFGBPEGI &&
                    GDXZeilenUndSpaltenMarkierung.Links <= OCMHEKCOLKBDEBFIMAGEMOHMHICPMFGBPEGI + IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE + EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD + (OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF > 0 ? 1 : 0) &&
                    GDXZeilenUndSpaltenMarkierung.Unten >= NLDCBLJLPBHCJCIFKIDPOOBBBPBLLEDKIMGK &&
                    GDXZeilenUndSpaltenMarkierung.Oben <= NLDCBLJLPBHCJCIFKIDPOOBBBPBLLEDKIMGK + EGNBELKODBPLKLBHCDAPHFAKMDBOGKCLJLDL + EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + (KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI > 0 ? 1 : 0))
                {
                    // Clamps the range to local array positions: the first column is at least
                    // IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE, and the last never exceeds the array's
                    // final index or the visible span.
                    int ErsteSpalte = GmsManager.MathBase.Max(GDXZeilenUndSpaltenMarkierung.Links - OCMHEKCOLKBDEBFIMAGEMOHMHICPMFGBPEGI, IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE);
                    int LetzteSpalte = GmsManager.MathBase.Min(OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length - 1, GmsManager.MathBase.Min(GDXZeilenUndSpaltenMarkierung.Rechts - OCMHEKCOLKBDEBFIMAGEMOHMHICPMFGBPEGI, EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD + IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE + (OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF > 0 ? 1 : 0)));
                    // Rows are clamped the same way; the last row may gain one more when
                    // ENBDLGFEAANKGLAOPHPAKEFCPBFECBBCAHBL is set.
                    int ErsteZeile = GmsManager.MathBase.Max(GDXZeilenUndSpaltenMarkierung.Oben - NLDCBLJLPBHCJCIFKIDPOOBBBPBLLEDKIMGK, EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP);
                    int LetzteZeile = GmsManager.MathBase.Min(ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length - 1, GmsManager.MathBase.Min(GDXZeilenUndSpaltenMarkierung.Unten - NLDCBLJLPBHCJCIFKIDPOOBBBPBLLEDKIMGK, EGNBELKODBPLKLBHCDAPHFAKMDBOGKCLJLDL + EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + (ENBDLGFEAANKGLAOPHPAKEFCPBFECBBCAHBL ? 1 : 0) + (KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI > 0 ? 1 : 0)));

                    // An empty range after clamping paints nothing.
                    if (ErsteSpalte <= LetzteSpalte && ErsteZeile <= LetzteZeile)
                    {
                        int Left = ErsteSpalte == OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length ? OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length - 1] + BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE.Length - 1] : OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[ErsteSpalte];
                        int Top = ErsteZeile == ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length ? ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length - 1] + FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[FAACHGBGOBICKPHONCELBAAOPLPENMINFLII.Length - 1] : ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[ErsteZeile];
                        // Width runs from Left to the right edge of the last column, minus one
                        // pixel; with offsets [0,50,100] and widths 50, columns 1 to 2 give -50 -
                        // 1 + 100 + 50 = 99.
                        int Width = -Left - 1 + (LetzteSpalte == OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length ? OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length - 1] + BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE.Length - 1] + OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF : OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[LetzteSpalte] + BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[LetzteSpalte]);
                        int Height = -Top + (LetzteZeile == ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length ? ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length - 1] + FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[FAACHGBGOBICKPHONCELBAAOPLPENMINFLII.Length - 1] + KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI : ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[LetzteZeile] + FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[LetzteZeile]);
                        Rectangle R = new Rectangle(Left, Top, Width, Height);

                        PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.FillRectangle(new SolidBrush(FIPOGCEEEDLEFPAIFGPKKMANEEKBADJJPPPM), R);
                    }
                }
            }
        }

        /// <summary>
        /// Formats a cell value. In value mode (Werte) it returns an empty string for the
        /// scenario's stored value, below or above a limit, or strictly inside a band, each
        /// controlled by its own flag. These checks run before the special-value tests, so a hidden
        /// double.Epsilon or infinity also stays blank. Otherwise Epsilon, infinities and NaN get
        /// fixed labels, and finite values pick one of three formats by magnitude (under 1000,
        /// under 1e11, larger), using the percent variant when requested.
        /// </summary>
        internal string AFCIDMIDMEONAMJKBJBDEENPELJNJMAHBNGP(double v, GmsManager.bratezaLMUpLoEnum LMUpLoScenario, bool Punktdarstellung, bool Prozentdarstellung)
        {
            string s;
            if (GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GmsManager.GridViewWertSumUelEnum.Werte && !OCJBJEFCKKABDJEBLOOBFBAKNOBNCFPIDIFC && v == LMEMIEEAHENFMFMBMKFEJDEPCFFBDKGCLIFP[LMUpLoScenario])
                s = "";
            else if (GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GmsManager.GridViewWertSumUelEnum.Werte && DGCJCDGLECKAANOGIOGEBLDHGBNDDODACNDI && v < HODNPOIGFBCOKHHMJLEGEPBGMHMPKDPAPPOJ)
                s = "";
            else if (GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GmsManager.GridViewWertSumUelEnum.Werte && PPJFNFDOOOIHIFPLIBHACKJJLIOMJHJEOFKG && v > KDMDONNJEKCBPEEDLKIIFLPABFKJKEOIKKJC)
                s = "";
            else if (GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GmsManager.GridViewWertSumUelEnum.Werte && MOAPFDJKNNILFLOEDKMFGIAIBDBHBPBCEAPF && v > GNBPNGFEMFJBDLDKKELKNKHIDDENLCHCKPML && v < DOIIICJBNCOJEMPLKOAANCBBNFKACEDBMPCF)
                s = "";
            else if (v == double.Epsilon)
                s = "Eps";
            else if (double.IsNegativeInfinity(v))
                s = "-Inf";
            else if (double.IsPositiveInfinity(v))
                s = "+Inf";
            else if (double.IsNaN(v))
                s = "NaN";
            else if (GmsManager.MathBase.Abs(v) < 1000)
                s = string.Format(KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP, Prozentdarstellung ? PFIOPFBGICMHMNGAPLMDLKLLMANLIFLBHIGK : JOKGLBMEOCAFLJBKIGHNJAOMNFDGNBJLCNHB, v);
            else if (GmsManager.MathBase.Abs(v) < 1e+11)
                s = string.Format(KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP, Prozentdarstellung ? FFAHJCLLLFCNBDLKOBJKMMDBLJIBBFFKHMNM : EJALPJBGELGPJFBNKOHBCGJOLDAFBKFJPCFE, v);
            else
                s = string.Format(KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP, Prozentdarstellung ? MJFOBHFANOEIECMBLJNDLIBAFJDOBFLMFADK : DKFEBMFELFIAAALAOPKIJHDHCALHHIMHIMKC, v);
            return s;
        }

        /// <summary>
        /// The P0 format multiplies by 100 and rounds to whole percent, so 0.256 becomes 26 with
        /// the current culture's percent sign.
        /// </summary>
        private string BHFHDCEBDAAMLNHHPOIOBONDMGPKBMHGLHHD(double v)
        {
            return string.Format("{0:P0}", v);
        }

        /// <summary>
        /// Draws the text of cell (a, b) into rectangle N as up to three lines, each enabled by its
        /// own flag.
        /// </summary>
        private void CJEAADBNNPLONACBMCBHJPBPFCCEHNFJEEFI(int a, int b, Rectangle N, GmsManager.bratezaLMUpLoEnum LMUpLoScenario)
        {
            string s;
            double StrWert, VorjahrWert, VorjahrVarianz, VorjahrVarianzP;

            StrWert = EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[a][b];

            // The reference value comes from the array BGFMAAONGFEMFFKMICMCGNABKEBBBFOFPHBK when
            // it exists and the flag is set, or for index 0 once the grid is shifted. Otherwise
            // index 0 compares with itself, giving a difference of 0, and any other index compares
            // with the entry at a - 1.
            if (BGFMAAONGFEMFFKMICMCGNABKEBBBFOFPHBK != null && (NGLKHHGMNIIBOICJINLKMJKLJLMOENADCKFN || (a == 0 && OCMHEKCOLKBDEBFIMAGEMOHMHICPMFGBPEGI > 0)))
                VorjahrWert = BGFMAAONGFEMFFKMICMCGNABKEBBBFOFPHBK[b];
            else if (a == 0)
                VorjahrWert = EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[a][b];
            else
                VorjahrWert = EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[a - 1][b];

            if (LBPHPCAIBGHMELBEMIMBDLNJBAPIMCIKBJJC)
            {
                s = AFCIDMIDMEONAMJKBJBDEENPELJNJMAHBNGP(StrWert, LMUpLoScenario, true, false);
                if (s != "")
                    PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawText(s, LHFJOEHNMEGEPGKBOHPBKPHCNFGMPMDDCEGB, new SolidBrush(PAAJPHOAGLMIBLMIINDMBMCOACNIEDKHMHLP), N, JIPJAPLMOGJEJOHJHKHIDIDOGJLJHCHEGOCJ);

                // The next line moves down by the font height plus 3 pixels even when the text was
                // blank, so the line positions stay fixed.
                N.Y += LHFJOEHNMEGEPGKBOHPBKPHCNFGMPMDDCEGB.Height + 3;
            }

            if (LBPILLJLDNPNNAFEEOLNMGIFGEEGGMEODBLF)
            {
                VorjahrVarianz = StrWert - VorjahrWert;
                // The difference is formatted with the Level scenario, so only the Level stored
                // value is blanked; positive results get a leading plus.
                s = AFCIDMIDMEONAMJKBJBDEENPELJNJMAHBNGP(VorjahrVarianz, GmsManager.bratezaLMUpLoEnum.Level, true, false);
                if (s != "")
                {
                    if (VorjahrVarianz > 0)
                        s = "+" + s;
                    PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawText(s, LHFJOEHNMEGEPGKBOHPBKPHCNFGMPMDDCEGB, new SolidBrush(PAAJPHOAGLMIBLMIINDMBMCOACNIEDKHMHLP), N, JIPJAPLMOGJEJOHJHKHIDIDOGJLJHCHEGOCJ);
                }

                N.Y += LHFJOEHNMEGEPGKBOHPBKPHCNFGMPMDDCEGB.Height + 3;
            }

            // A zero reference would make the ratio undefined, so no percent line is drawn.
            if (KMAPJMCMBOJMEIAHLOEPGHIIJPEOLOGHIEJM && VorjahrWert != 0)
            {
                // Dividing by the absolute reference keeps the sign of the change, e.g. reference
                // -50 and value -25 give 25 / 50 = 0.5, which is shown as +50%.
                VorjahrVarianzP = (StrWert - VorjahrWert) / GmsManager.MathBase.Abs(VorjahrWert);

                if (VorjahrWert < 0)
                {
                    if (StrWert > VorjahrWert)
                        VorjahrVarianzP = GmsManager.MathBase.Abs(VorjahrVarianzP);
                    else
                        VorjahrVarianzP = -GmsManager.MathBase.Abs(VorjahrVarianzP);
                }

                // The formatter's result gets a percent sign appended, so a lone "%" means the
                // formatter blanked the value and nothing is drawn.
                s = AFCIDMIDMEONAMJKBJBDEENPELJNJMAHBNGP(VorjahrVarianzP * 100, GmsManager.bratezaLMUpLoEnum.Level, true, true) + "%";
                if (s != "%")
                {
                    if (VorjahrVarianzP > 0)
                        s = "+" + s;
                    PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawText(s, LHFJOEHNMEGEPGKBOHPBKPHCNFGMPMDDCEGB, new SolidBrush(PAAJPHOAGLMIBLMIINDMBMCOACNIEDKHMHLP), N, JIPJAPLMOGJEJOHJHKHIDIDOGJLJHCHEGOCJ);
                }
            }
        }

        /// <summary>
        /// Picks the scenario of cell (a, b). It uses index a when the grid is oriented by column
        /// and index b when it is oriented by row, and falls back to Level when no scenario array
        /// exists or both orientations apply.
        /// </summary>
        private GmsManager.bratezaLMUpLoEnum BCHDIKHNHJKJBODAGAOEIOGAPEPIDJMEOCOG(int a, int b)
        {
            if (ALGJFNKBDEDOGAADJKMDHEBDKGLHKCLKCJIN == null)
                return GmsManager.bratezaLMUpLoEnum.Level;
            GmsManager.ColumnRowsBoth cr = AKNFLGJHPEODDDHHLAFIEKICAHLJAENKJFIJ;
            if (cr == GmsManager.ColumnRowsBoth.Column)
                return ALGJFNKBDEDOGAADJKMDHEBDKGLHKCLKCJIN[a];
            else if (cr == GmsManager.ColumnRowsBoth.Row)
                return ALGJFNKBDEDOGAADJKMDHEBDKGLHKCLKCJIN[b];
            else
                return GmsManager.bratezaLMUpLoEnum.Level;
        }
    }
}
