/*
 * Computes the bar rectangles for two chart layouts: one stacks each data row's values into a
 * single bar, and the other places each value as its own bar in groups. Both methods first call
 * DNDKFMFIGDJFLPILKBKFHMKEICGBFIGMOIPN and reset the running offset
 * NHEPECFMNALOLPDKBLDPHJDIOPGPDABJILPH to its start value. They then turn each value into a
 * length, a position derived from that offset, and a baseline that is shifted by a half-gap when
 * FDJHJIKIMKBIPNDFIPOJMGGOJLAHJIJCJLLJ is set. The finished per-group lists are copied into jagged
 * array fields, along with the last group and item reached.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Eto.Drawing;

namespace ChartRendering
{
    internal partial class ChartRenderer : IDisposable
    {
        /// <summary>
        /// Builds one stacked bar per data row, starting at row
        /// OMFFICLBGOFPMNEIDGPKJNFLGCIHFIGJPFPF and column LEPLJMIHDBLDHDELJFJJJBNNGGEMPDGJPJCO.
        /// Positive lengths are piled on one side of the baseline and other lengths on the opposite
        /// side, each side keeping its own running sum. For example, with the flag true, a baseline
        /// of 100 and lengths 20, -5 and 30, the rectangles start at y 80, 100 and 50, and the
        /// index list becomes [1, 0, 2].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JNNPDBADJMGLHBCMCDHFBAHEDGJKKAKPFCHL()
        {
            this.DNDKFMFIGDJFLPILKBKFHMKEICGBFIGMOIPN();
            this.NHEPECFMNALOLPDKBLDPHJDIOPGPDABJILPH = this.IMCEJHKAJACOOIGKIDPMEEELDPNGGJOCNPMG;
            // The half-gap is only applied to the baseline, scaled by
            // CBALMCINKHCHLBLBHOONOJEEOAOJHGHOPPNK, when FDJHJIKIMKBIPNDFIPOJMGGOJLAHJIJCJLLJ is
            // true.
            float halfGap = this.AHNABNOIGEHCONIMBGAAOKKDFJHGPHFDGBMO * this.OHJJBEOGEBEGKHMBHNLDKBLBFBEFMMNGELGP / 2f;
            List<List<RectangleF>> rectangles = new List<List<RectangleF>>();
            // Starts with one list for the first row; each finished row appends the next one, so a
            // trailing empty list remains after the loop.
            rectangles.Add(new List<RectangleF>());
            // This counter advances once per cell, so after layout it has moved forward by the
            // number of cells laid out.
            this.HJADEHEBBPLLDFGLELBOKCHHHELFEGKGHKBA = this.DKCKEPKJLMHOHAKMAHLHECCFAGABIILPACKM;
            List<List<int>> indices = new List<List<int>>();
            for (int row = this.OMFFICLBGOFPMNEIDGPKJNFLGCIHFIGJPFPF; row < this.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE.Length; row++)
            {
                // Layout stops at the first row whose start lies at or beyond the drawing width
                // (its height for horizontal bars), so rows that would fall off the picture are
                // never computed.
                if (this.NHEPECFMNALOLPDKBLDPHJDIOPGPDABJILPH >= (this.FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL ? this.NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE.Width : this.NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE.Height - 1))
                {
                    break;
                }
                float positiveSum = 0f;
                float negativeSum = 0f;
                indices.Add(new List<int>());
                // The column bound comes from the first data row, so every row laid out must have
                // at least that many entries.
                for (int column = this.LEPLJMIHDBLDHDELJFJJJBNNGGEMPDGJPJCO; column < this.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[0].Length; column++)
                {
                    // On cancellation the method returns before the output fields are reassigned,
                    // so they keep their previous arrays.
                    if (this.DIGJOJGEODHDFNLINOALPOINIGLNIFJGBKCA.CancellationPending)
                    {
                        this.AGNLJAKDCAGJNLLNFLJKEKFMBAJAGNBIKHOD.Cancel = true;
                        return;
                    }
                    this.HJADEHEBBPLLDFGLELBOKCHHHELFEGKGHKBA++;
                    double value = this.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[row][column];
                    float length;
                    // In the percentage mode the length is computed from the value together with
                    // the difference between two per-row values; every other mode scales the value
                    // alone.
                    if (this.NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL == GmsManager.ChartAnordnungEnum.ZuHundertProzentSummiertChart)
                    {
                        double difference = this.MOJEFLMCMMIFMGJFCEDBDCCOKHAANBJLBKJC[row] - this.LMFFDDELCEJIFANKACNIBKFIEPIHLEKJKBAP[row];
                        length = this.JFBCHFNCADGLAGILONKJHGIPEGKGMEFAAEEF(value, difference);
                    }
                    else
                    {
                        length = this.CDKJBEIJHNLJLCODMNMOFNPHHFFNJBGBGGGM(value);
                    }
                    float start;
                    if (this.FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL)
                    {
                        start = this.JIDCEBBBCEOOGGGCPFHOFAEKECJEJFJNLJKD.X;
                    }
                    else
                    {
                        // When the flag is false, the category position starts one bar thickness
                        // above Y.
                        start = this.JIDCEBBBCEOOGGGCPFHOFAEKECJEJFJNLJKD.Y - this.AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN;
                    }
                    // The bar's position along the category axis is the start plus the running
                    // offset scaled by MDGAEGHLMAFBOFLIMJJLAFPHGMINAAALLHCH.
                    float position = start + this.MDGAEGHLMAFBOFLIMJJLAFPHGMINAAALLHCH * this.NHEPECFMNALOLPDKBLDPHJDIOPGPDABJILPH;
                    float origin;
                    if (this.FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL)
                    {
                        origin = this.JIDCEBBBCEOOGGGCPFHOFAEKECJEJFJNLJKD.Y;
                    }
                    else
                    {
                        origin = this.JIDCEBBBCEOOGGGCPFHOFAEKECJEJFJNLJKD.X;
                    }
                    float baseLine = origin + (this.FDJHJIKIMKBIPNDFIPOJMGGOJLAHJIJCJLLJ ? this.CBALMCINKHCHLBLBHOONOJEEOAOJHGHOPPNK * halfGap : 0f);
                    if (length > 0f)
                    {
                        // With the flag true, y grows downward, so a positive segment ends at the
                        // baseline minus the sum already stacked; otherwise it extends rightward
                        // from baseline plus that sum.
                        rectangles[row].Add(this.OBACJOPIOJPMHBEIPFAMENJJJEGPGKNLKKLK(position, this.FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL ? baseLine - positiveSum - length : baseLine + positiveSum, this.AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN, length));
                        positiveSum += length;
                        // Indices are stored relative to the start row and start column.
                        indices[row - this.OMFFICLBGOFPMNEIDGPKJNFLGCIHFIGJPFPF].Add(column - this.LEPLJMIHDBLDHDELJFJJJBNNGGEMPDGJPJCO);
                    }
                    else if (length <= 0f || this.FDJHJIKIMKBIPNDFIPOJMGGOJLAHJIJCJLLJ)
                    {
                        // Every value that is not positive reaches this branch, so a zero still
                        // adds a rectangle of zero size. The negative sum grows as a positive
                        // number, and the height or width is the absolute length.
                        rectangles[row].Add(this.OBACJOPIOJPMHBEIPFAMENJJJEGPGKNLKKLK(position, this.FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL ? baseLine + negativeSum : baseLine - negativeSum + length, this.AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN, -length));
                        negativeSum -= length;
                        // Inserting at the front leaves the non-positive columns in reverse order
                        // ahead of the positive ones.
                        indices[row - this.OMFFICLBGOFPMNEIDGPKJNFLGCIHFIGJPFPF].Insert(0, column - this.LEPLJMIHDBLDHDELJFJJJBNNGGEMPDGJPJCO);
                    }
                }
                rectangles.Add(new List<RectangleF>());
                // Each row advances the offset by one bar thickness plus the fraction
                // OHJJBEOGEBEGKHMBHNLDKBLBFBEFMMNGELGP of it; for example, a thickness of 10 and a
                // fraction of 0.5 give a step of 15.
                this.NHEPECFMNALOLPDKBLDPHJDIOPGPDABJILPH += this.AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN * (1f + this.OHJJBEOGEBEGKHMBHNLDKBLBFBEFMMNGELGP);
                this.LFCPFDOAKNEIIGMBMADJBKJOFAEMHDGPOBED = row;
            }
            // After a stacked layout, the recorded item is always the last one,
            // LJOGKPCOKMAEELCFLIGKAGJPPGFOPLBCCJAF minus 1.
            this.ODODFCEHDKBIGLICLBDPJBPJPDLEFNKEPKCL = this.LJOGKPCOKMAEELCFLIGKAGJPPGFOPLBCCJAF - 1;
            // Drops the empty list appended after the last row laid out.
            rectangles.RemoveAt(rectangles.Count - 1);
            this.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE = new RectangleF[rectangles.Count][];
            this.JIHDKJCDCICBKAAKNJBCONLNOIHHBCEMINMC = new int[indices.Count][];
            for (int index = 0; index < this.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE.Length; index++)
            {
                this.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE[index] = rectangles[index].ToArray();
                this.JIHDKJCDCICBKAAKNJBCONLNOIHHBCEMINMC[index] = indices[index].ToArray();
            }
        }

        /// <summary>
        /// Lays out one unstacked bar per step, from DKCKEPKJLMHOHAKMAHLHECCFAGABIILPACKM up to
        /// NFKKJIPJBMPAACKPJIOGECCNADFJKFPIFLDH. Each group holds
        /// LJOGKPCOKMAEELCFLIGKAGJPPGFOPLBCCJAF bars, and the method walks the data by group and
        /// item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DBABALADGPNMIJEAGFEKJIKAKCOFLJBFFLLD()
        {
            this.DNDKFMFIGDJFLPILKBKFHMKEICGBFIGMOIPN();
            // Group and item begin at the same start offsets that the stacked layout uses for row
            // and column.
            int group = this.OMFFICLBGOFPMNEIDGPKJNFLGCIHFIGJPFPF;
            int item = this.LEPLJMIHDBLDHDELJFJJJBNNGGEMPDGJPJCO;
            this.NHEPECFMNALOLPDKBLDPHJDIOPGPDABJILPH = this.IMCEJHKAJACOOIGKIDPMEEELDPNGGJOCNPMG;
            List<List<RectangleF>> rectangles = new List<List<RectangleF>>();
            rectangles.Add(new List<RectangleF>());
            float halfGap = this.AHNABNOIGEHCONIMBGAAOKKDFJHGPHFDGBMO * this.OHJJBEOGEBEGKHMBHNLDKBLBFBEFMMNGELGP / 2f;
            for (int step = this.DKCKEPKJLMHOHAKMAHLHECCFAGABIILPACKM; step < this.NFKKJIPJBMPAACKPJIOGECCNADFJKFPIFLDH; step++)
            {
                if (this.NHEPECFMNALOLPDKBLDPHJDIOPGPDABJILPH >= (this.FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL ? this.NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE.Width : this.NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE.Height - 1))
                {
                    break;
                }
                if (this.DIGJOJGEODHDFNLINOALPOINIGLNIFJGBKCA.CancellationPending)
                {
                    this.AGNLJAKDCAGJNLLNFLJKEKFMBAJAGNBIKHOD.Cancel = true;
                    return;
                }
                this.HJADEHEBBPLLDFGLELBOKCHHHELFEGKGHKBA = step;
                // An empty group row yields a value of zero instead of an index error.
                double value = (this.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[group].Length != 0) ? this.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[group][item] : 0d;
                float length = this.CDKJBEIJHNLJLCODMNMOFNPHHFFNJBGBGGGM(value);
                float start = this.FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL ? this.JIDCEBBBCEOOGGGCPFHOFAEKECJEJFJNLJKD.X : (this.JIDCEBBBCEOOGGGCPFHOFAEKECJEJFJNLJKD.Y - this.AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN);
                float position = start + this.MDGAEGHLMAFBOFLIMJJLAFPHGMINAAALLHCH * this.NHEPECFMNALOLPDKBLDPHJDIOPGPDABJILPH;
                float origin = this.FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL ? this.JIDCEBBBCEOOGGGCPFHOFAEKECJEJFJNLJKD.Y : this.JIDCEBBBCEOOGGGCPFHOFAEKECJEJFJNLJKD.X;
                float baseLine = origin + (this.FDJHJIKIMKBIPNDFIPOJMGGOJLAHJIJCJLLJ ? this.CBALMCINKHCHLBLBHOONOJEEOAOJHGHOPPNK * halfGap : 0f);
                // Each bar starts at the baseline itself; nothing is stacked.
                if (length > 0f)
                {
                    rectangles[group].Add(this.OBACJOPIOJPMHBEIPFAMENJJJEGPGKNLKKLK(position, this.FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL ? baseLine - length : baseLine, this.AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN, length));
                }
                else if (length < 0f || this.FDJHJIKIMKBIPNDFIPOJMGGOJLAHJIJCJLLJ)
                {
                    // A zero length adds a rectangle only when
                    // FDJHJIKIMKBIPNDFIPOJMGGOJLAHJIJCJLLJ is set, unlike the stacked layout.
                    rectangles[group].Add(this.OBACJOPIOJPMHBEIPFAMENJJJEGPGKNLKKLK(position, this.FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL ? baseLine : baseLine + length, this.AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN, -length));
                }
                item++;
                // Bars inside a group sit directly next to each other, one thickness apart.
                this.NHEPECFMNALOLPDKBLDPHJDIOPGPDABJILPH += this.AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN;
                // When a group fills, a new list is opened and an extra gap of
                // OHJJBEOGEBEGKHMBHNLDKBLBFBEFMMNGELGP times the thickness separates the groups.
                if (item == this.LJOGKPCOKMAEELCFLIGKAGJPPGFOPLBCCJAF)
                {
                    rectangles.Add(new List<RectangleF>());
                    item = 0;
                    this.NHEPECFMNALOLPDKBLDPHJDIOPGPDABJILPH += this.OHJJBEOGEBEGKHMBHNLDKBLBFBEFMMNGELGP * this.AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN;
                    group++;
                }
            }
            // These fields record where the walk stopped, so they point at the next slot rather
            // than the last one drawn.
            this.LFCPFDOAKNEIIGMBMADJBKJOFAEMHDGPOBED = group;
            this.ODODFCEHDKBIGLICLBDPJBPJPDLEFNKEPKCL = item;
            // When the final step was laid out, the method removes the list at the recorded group,
            // steps the group back by one, sets the item to the last in a group and moves the
            // offset back one thickness.
            if (this.HJADEHEBBPLLDFGLELBOKCHHHELFEGKGHKBA == this.NFKKJIPJBMPAACKPJIOGECCNADFJKFPIFLDH - 1)
            {
                rectangles.RemoveAt(this.LFCPFDOAKNEIIGMBMADJBKJOFAEMHDGPOBED);
                this.LFCPFDOAKNEIIGMBMADJBKJOFAEMHDGPOBED--;
                this.ODODFCEHDKBIGLICLBDPJBPJPDLEFNKEPKCL = this.LJOGKPCOKMAEELCFLIGKAGJPPGFOPLBCCJAF - 1;
                this.NHEPECFMNALOLPDKBLDPHJDIOPGPDABJILPH -= this.AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN;
            }
            this.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE = new RectangleF[rectangles.Count][];
            for (int index = 0; index < this.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE.Length; index++)
            {
                this.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE[index] = rectangles[index].ToArray();
            }
        }
    }
}
