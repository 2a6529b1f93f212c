/*
 * Extends a drag selection past the grid's edges by scrolling. When the pointer leaves the
 * drawable, NIKILNCEEDKDBOPBJCOCNNFHGMPBCBOOFFKL measures how far it went, sets the step size
 * through IPOJLDDENJNFDFNEJDILMMJCKDPHAMDMBBCP and calls the scroll method for that side. Vertical
 * scrolling reads the position from FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA and writes it with
 * NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL; horizontal scrolling uses
 * BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC and PAOIIMANBCCEAIOAHJDDGDGBBINGBLPADLCJ. Each scroll
 * method rebuilds the last entry of KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI as a span between a fixed
 * row or column and the newly visible edge. The step size is shared state in
 * HJPNKBLIANGACOILAOPJLMOAJBMPHDAMCCDG, so it is set before each scroll call.
 */
namespace GridControls {
    using System;
    using System.Runtime.CompilerServices;
    using Eto.Forms;
    using GmsManager;
    using AppShell;

    internal partial class DrawableGrid: Drawable {
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void GPAIMDGBOOKGBPDMFHOFMNKBAFAIIOIOKEKO(ref bool scrolled) {
            // Any exception in this method is logged as "Error 2131" at normal severity and is not
            // rethrown.
            try {
                if (!HJIMDAOIIFLEELFDDMMNHHOPGMPICOGHLFKA()) {
                    return;
                }
                int count = this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count;
                GDXZeilenUndSpaltenMarkierungsStruct lastMark = this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[count - 1];
                // Scrolls down only while the position is below Maximum minus the page value plus
                // 5, and the target is capped at Maximum minus page plus 4. For example, with
                // position 10, step 3, Maximum 100 and page 20, 10 < 85 holds, so the new position
                // is Min(13, 84) = 13.
                if (this.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() < this.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum - this.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE() + 5) {
                    int step = MathBase.Min(this.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + this.HJPNKBLIANGACOILAOPJLMOAJBMPHDAMCCDG, this.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum - this.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE() + 4);
                    this.NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(step);
                    scrolled = true;
                }
                // Clamps the position to Maximum whether or not a step was taken.
                this.NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(MathBase.Min(this.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA(), this.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum));
                // offset reaches the last row shown, but never more than one less than the length
                // of ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.
                int offset = MathBase.Min(this.EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 1, this.ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length - 1);
                // The last mark becomes a row span between the fixed row
                // HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG and the last visible row, with the smaller
                // value as the top; its column bounds are kept. For example, fixed row 5, position
                // 13 and offset 9 give rows 5 to 22.
                if (this.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + offset < this.HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG) {
                    this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[count - 1] = new GDXZeilenUndSpaltenMarkierungsStruct(this.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + offset, lastMark.Links, this.HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG, lastMark.Rechts);
                }
                if (this.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + offset >= this.HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG) {
                    this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[count - 1] = new GDXZeilenUndSpaltenMarkierungsStruct(this.HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG, lastMark.Links, this.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + offset, lastMark.Rechts);
                }
                // Records the row now at the moving edge of the selection.
                this.JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH = this.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + offset;
            }
            catch(Exception error) {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(error, "Error 2131", Severity.Normal, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void EIFGDLJOMJDBCCABAGAGFBBNPHBEEEEHBFHE(ref bool scrolled) {
            // Nothing scrolls or changes while the horizontal control is hidden.
            if (!this.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Visible) {
                return;
            }
            int count = this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count;
            GDXZeilenUndSpaltenMarkierungsStruct lastMark = this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[count - 1];
            // Steps right only while the position is under Maximum minus page plus 1, and never
            // goes past Maximum minus page.
            if (this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() < this.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Maximum - this.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE() + 1) {
                this.PAOIIMANBCCEAIOAHJDDGDGBBINGBLPADLCJ(MathBase.Min(this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + this.HJPNKBLIANGACOILAOPJLMOAJBMPHDAMCCDG, this.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Maximum - this.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE()));
                scrolled = true;
            }
            int offset = MathBase.Min(this.JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL - 1, this.OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length - 1);
            // The column span is rewritten only when the first mark's left column lies past
            // EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP. The fixed column
            // NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI and the last visible column are ordered so that
            // left never exceeds right.
            if (this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Links > this.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP) {
                if (this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + offset >= this.NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI) {
                    this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[count - 1] = new GDXZeilenUndSpaltenMarkierungsStruct(lastMark.Oben, this.NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI, lastMark.Unten, this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + offset);
                } else {
                    this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[count - 1] = new GDXZeilenUndSpaltenMarkierungsStruct(lastMark.Oben, this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + offset, lastMark.Unten, this.NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI);
                }
            }
            // The control's Value is synced to the new position after the mark is set.
            this.PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ = this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + offset;
            this.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value = this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CNJJAJBOCJDPAEECEHJNHCGLLFFFEBKKNCNL(ref bool scrolled) {
            if (!this.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Visible) {
                return;
            }
            int count = this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count;
            GDXZeilenUndSpaltenMarkierungsStruct lastMark = this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[count - 1];
            // Steps left by the current step size, stopping at 0. At position 0 nothing scrolls
            // and scrolled keeps the value it was passed with.
            if (this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() > 0) {
                this.PAOIIMANBCCEAIOAHJDDGDGBBINGBLPADLCJ(MathBase.Max(this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() - this.HJPNKBLIANGACOILAOPJLMOAJBMPHDAMCCDG, 0));
                scrolled = true;
            }
            // Here the moving edge is the first visible column. It replaces the right bound when
            // it is at or past the fixed column, otherwise the left bound, and the other bound
            // keeps its old value.
            if (this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Links > this.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP) {
                if (this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() >= this.NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI) {
                    this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[count - 1] = new GDXZeilenUndSpaltenMarkierungsStruct(lastMark.Oben, lastMark.Links, lastMark.Unten, this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC());
                } else {
                    this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[count - 1] = new GDXZeilenUndSpaltenMarkierungsStruct(lastMark.Oben, this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC(), lastMark.Unten, lastMark.Rechts);
                }
            }
            this.PIHKGKDECMMLLEKOFEELDIBEECBGPDMBDFDJ = this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC();
            this.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value = this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void IPOJLDDENJNFDFNEJDILMMJCKDPHAMDMBBCP(int pageSize, int distance) {
            // The step grows with how far the pointer is outside the grid: a full page beyond 200,
            // half a page beyond 100, otherwise 1. With page 20, a distance of 250 gives 20, 150
            // gives 10 and 50 gives 1. The negative distances passed for the top and left sides
            // always give 1.
            this.HJPNKBLIANGACOILAOPJLMOAJBMPHDAMCCDG = 1;
            if (distance > 200) {
                this.HJPNKBLIANGACOILAOPJLMOAJBMPHDAMCCDG = pageSize;
            } else if (distance > 100) {
                this.HJPNKBLIANGACOILAOPJLMOAJBMPHDAMCCDG = pageSize / 2;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NIKILNCEEDKDBOPBJCOCNNFHGMPBCBOOFFKL(int mouseY, int mouseX, ref int verticalOverflow, ref int horizontalOverflow, ref bool verticalScrolled, ref bool horizontalScrolled) {
            // Above the grid the overflow is the negative Y itself and
            // FGBNGHLBOIMKKOKLJKIMFMIJCHJCEGDKMNEH scrolls up. Below the grid the overflow is the
            // distance past Height.
            if (mouseY < 0) {
                verticalOverflow = mouseY;
                this.IPOJLDDENJNFDFNEJDILMMJCKDPHAMDMBBCP(this.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE(), verticalOverflow);
                this.FGBNGHLBOIMKKOKLJKIMFMIJCHJCEGDKMNEH(ref verticalScrolled);
            } else if (mouseY > this.Height) {
                verticalOverflow = mouseY - this.Height;
                this.IPOJLDDENJNFDFNEJDILMMJCKDPHAMDMBBCP(this.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE(), verticalOverflow);
                this.GPAIMDGBOOKGBPDMFHOFMNKBAFAIIOIOKEKO(ref verticalScrolled);
            }

            // The horizontal edges mirror the vertical ones. The right edge is tested against
            // Width minus the width of ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, so entering that
            // strip already scrolls right.
            if (mouseX < 0) {
                horizontalOverflow = mouseX;
                this.IPOJLDDENJNFDFNEJDILMMJCKDPHAMDMBBCP(this.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE(), horizontalOverflow);
                this.CNJJAJBOCJDPAEECEHJNHCGLLFFFEBKKNCNL(ref horizontalScrolled);
            } else if (mouseX > this.Width - this.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Width) {
                horizontalOverflow = mouseX - this.Width;
                this.IPOJLDDENJNFDFNEJDILMMJCKDPHAMDMBBCP(this.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE(), horizontalOverflow);
                this.EIFGDLJOMJDBCCABAGAGFBBNPHBEEEEHBFHE(ref horizontalScrolled);
            }

            int count = this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count;
            GDXZeilenUndSpaltenMarkierungsStruct lastMark = this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[count - 1];
            // -1 marks an axis without overflow. When both axes carry another value, the mark
            // written by the scroll methods is kept as it is.
            if (verticalOverflow != -1 && horizontalOverflow != -1) {
                return;
            }

            // Converts the pointer to a row and column in the visible area; adding the scroll
            // positions gives absolute indices.
            int column, row;
            this.LBKJHOCKMFNHNBPHJFNLHFGAEMNLNHLENCMA(mouseX, mouseY, out column, out row);

            // An axis that just scrolled keeps the bounds its scroll method wrote. Otherwise the
            // span runs from the fixed row or column to the pointer's cell, in order. For example,
            // fixed row 5, pointer row 2 and position 10 give top 5 and bottom 12.
            int top = verticalScrolled ? lastMark.Oben : MathBase.Min(this.HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG, row + this.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA());
            int bottom = verticalScrolled ? lastMark.Unten : MathBase.Max(this.HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG, row + this.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA());
            int left = horizontalScrolled ? lastMark.Links : MathBase.Min(this.NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI, this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + column);
            int right = horizontalScrolled ? lastMark.Rechts : MathBase.Max(this.NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI, this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + column);

            // If the first mark begins left of IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE, right is
            // forced to that value plus KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO. Otherwise, if it
            // begins above EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP and
            // HKPFDHOBAHOEBIGPOAOCLJFHAKOLFNBOILED is false, bottom becomes
            // EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP plus JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA.
            if (this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count > 0) {
                if (this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Links < this.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE) {
                    right = this.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE + this.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO;
                } else if (this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben < this.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP && !this.HKPFDHOBAHOEBIGPOAOCLJFHAKOLFNBOILED) {
                    bottom = this.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + this.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA;
                }
            }

            // A top of -1 falls back to the current vertical position.
            if (top == -1) {
                top = this.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA();
            }
            // Only the last mark is replaced; earlier marks in the list are left untouched.
            this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[count - 1] = new GDXZeilenUndSpaltenMarkierungsStruct(top, left, bottom, right);
        }
    }
}
