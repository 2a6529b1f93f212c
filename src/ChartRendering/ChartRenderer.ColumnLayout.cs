/*
 * Turns the jagged value table in EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE, indexed [column][row],
 * into drawing geometry, with each value mapped to a length through
 * CDKJBEIJHNLJLCODMNMOFNPHHFFNJBGBGGGM. One method builds one rectangle array per column in
 * HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE. The other builds one point array per row in
 * PBPAMIAAEMENMCCBELCNEOMCPEJOMPDCEBIB and then discards the rectangles. Both first call
 * DNDKFMFIGDJFLPILKBKFHMKEICGBFIGMOIPN and reset the running position
 * NHEPECFMNALOLPDKBLDPHJDIOPGPDABJILPH, which they advance once per column. Both store the last
 * column and row reached and keep a step counter. When cancellation is pending, both set Cancel
 * and return at once, leaving the output fields as they were.
 */
namespace ChartRendering
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Eto.Drawing;

    internal partial class ChartRenderer : IDisposable
    {
        /// <summary>
        /// Builds the per-column rectangles, one rectangle per value, and places them side by side
        /// in row order inside each column slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EMEDLHONAJPDBCHAJAJIJGLDLCMGACCGGMAD()
        {
            this.DNDKFMFIGDJFLPILKBKFHMKEICGBFIGMOIPN();
            this.NHEPECFMNALOLPDKBLDPHJDIOPGPDABJILPH = this.IMCEJHKAJACOOIGKIDPMEEELDPNGGJOCNPMG;
            // Half of the gap-scaled row size, e.g. 10 * 0.5 / 2 = 2.5, shifts every row by the
            // same amount along the cross axis.
            float rowOffset = this.AHNABNOIGEHCONIMBGAAOKKDFJHGPHFDGBMO * this.OHJJBEOGEBEGKHMBHNLDKBLBFBEFMMNGELGP / 2f;
            // Starts with one empty list so the first column has a place to put its rectangles,
            // and one more list is appended after each column.
            List<List<RectangleF>> lineSegments = new List<List<RectangleF>>();
            lineSegments.Add(new List<RectangleF>());
            // Step counter is reset to its start value and goes up once per value visited,
            // including values that produce no rectangle.
            this.HJADEHEBBPLLDFGLELBOKCHHHELFEGKGHKBA = this.DKCKEPKJLMHOHAKMAHLHECCFAGABIILPACKM;

            // Columns are laid out until either the data runs out or the advancing position
            // reaches the image width (its height for horizontal bars), so wide data is cut off at
            // the right edge (the top).
            for (int colIndex = this.OMFFICLBGOFPMNEIDGPKJNFLGCIHFIGJPFPF;
                 colIndex < this.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE.Length
                 && this.NHEPECFMNALOLPDKBLDPHJDIOPGPDABJILPH < (this.FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL ? this.NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE.Width : this.NDBGNDEBNICJHFMOEONLFCKAOKPIDANIDKGE.Height - 1);
                 colIndex++)
            {
                for (int rowIndex = this.LEPLJMIHDBLDHDELJFJJJBNNGGEMPDGJPJCO; rowIndex < this.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[0].Length; rowIndex++)
                {
                    if (this.DIGJOJGEODHDFNLINOALPOINIGLNIFJGBKCA.CancellationPending)
                    {
                        // Returns before the rectangle lists are copied out, so the field keeps
                        // its earlier contents.
                        this.AGNLJAKDCAGJNLLNFLJKEKFMBAJAGNBIKHOD.Cancel = true;
                        return;
                    }
                    this.HJADEHEBBPLLDFGLELBOKCHHHELFEGKGHKBA++;
                    double value = this.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[colIndex][rowIndex];
                    float testValue = this.CDKJBEIJHNLJLCODMNMOFNPHHFFNJBGBGGGM(value);

                    float start = this.FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL
                        ? this.JIDCEBBBCEOOGGGCPFHOFAEKECJEJFJNLJKD.X
                        : this.JIDCEBBBCEOOGGGCPFHOFAEKECJEJFJNLJKD.Y - this.AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN;
                    // Position along the column axis is the column's running offset plus the row's
                    // slot within the column, each scaled by MDGAEGHLMAFBOFLIMJJLAFPHGMINAAALLHCH,
                    // which flips direction when it is negative.
                    float x = start + this.MDGAEGHLMAFBOFLIMJJLAFPHGMINAAALLHCH * this.NHEPECFMNALOLPDKBLDPHJDIOPGPDABJILPH
                        + this.MDGAEGHLMAFBOFLIMJJLAFPHGMINAAALLHCH * rowIndex * this.EMDEKLMGOOFCPKHLFAKEPKFFJDEHPMBBPMNB * (1f + this.OHJJBEOGEBEGKHMBHNLDKBLBFBEFMMNGELGP);

                    float baseLine = this.FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL
                        ? this.JIDCEBBBCEOOGGGCPFHOFAEKECJEJFJNLJKD.Y
                        : this.JIDCEBBBCEOOGGGCPFHOFAEKECJEJFJNLJKD.X;
                    // Cross-axis placement uses the same (1 + gap) factor as the column advance,
                    // so rows spaced at AHNABNOIGEHCONIMBGAAOKKDFJHGPHFDGBMO keep proportional
                    // gaps.
                    float y = baseLine + this.CBALMCINKHCHLBLBHOONOJEEOAOJHGHOPPNK * rowOffset
                        + this.CBALMCINKHCHLBLBHOONOJEEOAOJHGHOPPNK * (rowIndex * this.AHNABNOIGEHCONIMBGAAOKKDFJHGPHFDGBMO * (1f + this.OHJJBEOGEBEGKHMBHNLDKBLBFBEFMMNGELGP));

                    // In the other orientation the length is negated, so the sign tests below pick
                    // the opposite side of the baseline.
                    if (!this.FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL)
                    {
                        testValue = -testValue;
                    }

                    // A positive length gives a rectangle that ends on the baseline, and a
                    // negative one gives a rectangle that starts on it with its length made
                    // positive.
                    if (testValue > 0f)
                    {
                        lineSegments[colIndex].Add(this.OBACJOPIOJPMHBEIPFAMENJJJEGPGKNLKKLK(x, y - testValue, this.AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN, testValue));
                    }
                    else if (testValue < 0f || this.FDJHJIKIMKBIPNDFIPOJMGGOJLAHJIJCJLLJ)
                    {
                        // A zero length reaches this branch only when
                        // FDJHJIKIMKBIPNDFIPOJMGGOJLAHJIJCJLLJ is set, and then adds a rectangle
                        // of zero extent.
                        lineSegments[colIndex].Add(this.OBACJOPIOJPMHBEIPFAMENJJJEGPGKNLKKLK(x, y, this.AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN, -testValue));
                    }
                }
                lineSegments.Add(new List<RectangleF>());
                // Advances one column width plus its gap, e.g. width 10 and gap 0.5 move the
                // position by 15.
                this.NHEPECFMNALOLPDKBLDPHJDIOPGPDABJILPH += this.AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN * (1f + this.OHJJBEOGEBEGKHMBHNLDKBLBFBEFMMNGELGP);
                // Records the last column actually laid out, which may be short of the data if the
                // edge limit stopped the loop.
                this.LFCPFDOAKNEIIGMBMADJBKJOFAEMHDGPOBED = colIndex;
            }

            // Last row index is set to the final row of the block, since every column is walked
            // through all its rows.
            this.ODODFCEHDKBIGLICLBDPJBPJPDLEFNKEPKCL = this.LJOGKPCOKMAEELCFLIGKAGJPPGFOPLBCCJAF - 1;
            // Drops the list appended after the final column, which never receives rectangles.
            lineSegments.RemoveAt(lineSegments.Count - 1);
            this.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE = new RectangleF[lineSegments.Count][];
            for (int index = 0; index < this.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE.Length; index++)
            {
                this.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE[index] = lineSegments[index].ToArray();
            }
        }

        /// <summary>
        /// Builds one point per value so the values can be joined as lines, and clears the
        /// per-column rectangles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BMEDAKNKJIHDPMJPMNCOLJLHLICCNBEMFHNN()
        {
            this.DNDKFMFIGDJFLPILKBKFHMKEICGBFIGMOIPN();
            // Starts at half a column width, so each point sits at the centre of its column slot.
            this.NHEPECFMNALOLPDKBLDPHJDIOPGPDABJILPH = this.AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN / 2f;
            float rowOffset = this.AHNABNOIGEHCONIMBGAAOKKDFJHGPHFDGBMO * this.OHJJBEOGEBEGKHMBHNLDKBLBFBEFMMNGELGP / 2f;
            // With no columns or no rows there is nothing to size the point arrays from, so the
            // method returns before allocating them.
            if (this.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE.Length == 0 || this.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[0].Length == 0)
            {
                return;
            }

            // Arrays are indexed [row][column], the transpose of the data, so each row becomes one
            // polyline across all columns.
            this.PBPAMIAAEMENMCCBELCNEOMCPEJOMPDCEBIB = new PointF[this.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[0].Length][];
            for (int i = 0; i < this.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[0].Length; i++)
            {
                this.PBPAMIAAEMENMCCBELCNEOMCPEJOMPDCEBIB[i] = new PointF[this.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE.Length];
            }

            int colIndex = this.OMFFICLBGOFPMNEIDGPKJNFLGCIHFIGJPFPF;
            int rowIndex = this.LEPLJMIHDBLDHDELJFJJJBNNGGEMPDGJPJCO;
            this.HJADEHEBBPLLDFGLELBOKCHHHELFEGKGHKBA = this.DKCKEPKJLMHOHAKMAHLHECCFAGABIILPACKM;

            // Walks a flat range of steps rather than nested loops, so each step handles one value
            // and row and column advance by hand.
            for (int step = this.DKCKEPKJLMHOHAKMAHLHECCFAGABIILPACKM; step < this.NFKKJIPJBMPAACKPJIOGECCNADFJKFPIFLDH; step++)
            {
                if (this.DIGJOJGEODHDFNLINOALPOINIGLNIFJGBKCA.CancellationPending)
                {
                    this.AGNLJAKDCAGJNLLNFLJKEKFMBAJAGNBIKHOD.Cancel = true;
                    return;
                }
                this.HJADEHEBBPLLDFGLELBOKCHHHELFEGKGHKBA = step;
                double value = this.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[colIndex][rowIndex];
                // A NaN is written back into the source table as 0, so later passes see 0 instead
                // of NaN.
                if (double.IsNaN(value))
                {
                    value = 0d;
                    this.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[colIndex][rowIndex] = 0d;
                }
                float height = this.CDKJBEIJHNLJLCODMNMOFNPHHFFNJBGBGGGM(value);
                float x = this.JIDCEBBBCEOOGGGCPFHOFAEKECJEJFJNLJKD.X + this.NHEPECFMNALOLPDKBLDPHJDIOPGPDABJILPH;
                // The shared row offset is applied only when FDJHJIKIMKBIPNDFIPOJMGGOJLAHJIJCJLLJ
                // is set, and subtracting the length puts larger values higher.
                float y = this.JIDCEBBBCEOOGGGCPFHOFAEKECJEJFJNLJKD.Y
                    + (this.FDJHJIKIMKBIPNDFIPOJMGGOJLAHJIJCJLLJ ? this.CBALMCINKHCHLBLBHOONOJEEOAOJHGHOPPNK * rowOffset : 0f)
                    - height;
                this.PBPAMIAAEMENMCCBELCNEOMCPEJOMPDCEBIB[rowIndex][colIndex] = new PointF(x, y);

                rowIndex++;
                // When the row count LJOGKPCOKMAEELCFLIGKAGJPPGFOPLBCCJAF is reached, the row
                // wraps to 0 and the column moves on. With 3 rows, steps fill rows 0, 1, 2 and
                // then move to the next column, advancing the position by one column width with no
                // gap.
                if (rowIndex == this.LJOGKPCOKMAEELCFLIGKAGJPPGFOPLBCCJAF)
                {
                    rowIndex = 0;
                    this.NHEPECFMNALOLPDKBLDPHJDIOPGPDABJILPH += this.AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN;
                    colIndex++;
                }
            }

            this.LFCPFDOAKNEIIGMBMADJBKJOFAEMHDGPOBED = colIndex;
            this.ODODFCEHDKBIGLICLBDPJBPJPDLEFNKEPKCL = rowIndex;
            // When the last step run was the final one, the stored column, row and position are
            // moved back by one column, to its last row.
            if (this.HJADEHEBBPLLDFGLELBOKCHHHELFEGKGHKBA == this.NFKKJIPJBMPAACKPJIOGECCNADFJKFPIFLDH - 1)
            {
                this.LFCPFDOAKNEIIGMBMADJBKJOFAEMHDGPOBED--;
                this.ODODFCEHDKBIGLICLBDPJBPJPDLEFNKEPKCL = this.LJOGKPCOKMAEELCFLIGKAGJPPGFOPLBCCJAF - 1;
                this.NHEPECFMNALOLPDKBLDPHJDIOPGPDABJILPH -= this.AEIMFJFBABICNMLJKPJGLOFILIIHIOICMGJN;
            }
            // Rectangles from the column layout are discarded so that only the points remain.
            this.HKJAEHHGCOINDBNJHOODIECLNOIBKMBCEOCE = null;
        }
    }
}
