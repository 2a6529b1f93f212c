/*
 * Computes a chart's value-axis bounds from symbol data, renders a text label into a bitmap, and
 * provides small numeric helpers for digit counts, step rounding and decimal rounding.
 * ECKJFKMOKMELFJDFGMMKPIOABIHDCOOAMJGO resets the shared lower bound
 * (PBPJKOEKCIIPPMPBONMFLDOLBPCJGANPCHOH) and upper bound (HJKMPFIMLDLOBBEEOJAINBCCJMPEBDBHLBCO) to
 * opposite infinities. It then reads one value row per position and passes each row to
 * AAKDJHKPDBDLPIOIBOALALDJJFBOHIGPDGDN, which widens both bounds. For 100%-stacked charts, that
 * pass also fills the per-position positive and negative sum arrays, which must already be
 * allocated at the row count.
 */
using System.Linq;

namespace ChartViews {
  internal partial class ChartView : System.IDisposable {

    /// <summary>
    /// Widens the shared bounds with one row of values, and for 100%-stacked charts records the
    /// row's sums at the given position.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void AAKDJHKPDBDLPIOIBOALALDJJFBOHIGPDGDN(double[] values, int seriesIndex, int seriesCount, int position) {
      double negativeSum = 0;
      double positiveSum = 0;
      GmsManager.ChartAnordnungEnum arrangement = NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL;
      // Stacked arrangements size the axis by the sum of the negative parts and the sum of the
      // positive parts, not by single values; NaN entries are skipped. For example, {3, -2, 5, -1}
      // gives -3 and 8.
      if (arrangement == GmsManager.ChartAnordnungEnum.TowerChart || arrangement == GmsManager.ChartAnordnungEnum.ZuHundertProzentSummiertChart) {
        double[] items = values;
        for (int index = 0; index < items.Length; index++) {
          double value = items[index];
          try {
            if (!double.IsNaN(value)) {
              if (value < 0) {
                negativeSum += value;
              } else {
                positiveSum += value;
              }
            }
          } catch (System.Exception ex) {
            // After an error the partial sums are discarded and the bounds stay as they were.
            AppShell.ErrorLog.bdq(ex, "Error P0004", this, GmsManager.Severity.Normal);
            return;
          }
        }
        // Starting from +Infinity, an all-positive row gives Min(+Inf, 0) = 0, so stacked axes
        // always reach zero.
        PBPJKOEKCIIPPMPBONMFLDOLBPCJGANPCHOH = GmsManager.MathBase.Max(GmsManager.MathBase.Min(PBPJKOEKCIIPPMPBONMFLDOLBPCJGANPCHOH, negativeSum), double.MinValue);
        HJKMPFIMLDLOBBEEOJAINBCCJMPEBDBHLBCO = GmsManager.MathBase.Min(GmsManager.MathBase.Max(HJKMPFIMLDLOBBEEOJAINBCCJMPEBDBHLBCO, positiveSum), double.MaxValue);
        // Both arrays are indexed by position and are allocated by the caller only for this
        // arrangement.
        if (NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL == GmsManager.ChartAnordnungEnum.ZuHundertProzentSummiertChart) {
          MOJEFLMCMMIFMGJFCEDBDCCOKHAANBJLBKJC[position] = positiveSum;
          LMFFDDELCEJIFANKACNIBKFIEPIHLEKJKBAP[position] = negativeSum;
        }
        return;
      }

      // A null or empty row counts as 0.
      double minimum = values == null || values.Length == 0 ? 0 : values.Min();
      // While a nonzero series count is given, an all-positive row still pulls the lower bound to
      // zero. The same rule holds for the upper bound with all-negative rows.
      if (minimum > 0 && seriesIndex < seriesCount) {
        minimum = 0;
      }
      PBPJKOEKCIIPPMPBONMFLDOLBPCJGANPCHOH = GmsManager.MathBase.Max(GmsManager.MathBase.Min(PBPJKOEKCIIPPMPBONMFLDOLBPCJGANPCHOH, minimum), double.MinValue);

      double maximum = values == null || values.Length == 0 ? 0 : values.Max();
      if (maximum < 0 && seriesIndex < seriesCount) {
        maximum = 0;
      }
      HJKMPFIMLDLOBBEEOJAINBCCJMPEBDBHLBCO = GmsManager.MathBase.Min(GmsManager.MathBase.Max(HJKMPFIMLDLOBBEEOJAINBCCJMPEBDBHLBCO, maximum), double.MaxValue);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private double[][] ECKJFKMOKMELFJDFGMMKPIOABIHDCOOAMJGO(SymbolViews.SymbolViewData data) {
      // Seventy percent of one of two sizes, chosen by the flag, serves as the drawing depth; the
      // cast truncates it.
      double extent = FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL
        ? GMPKJEMKOBENDJPCPNNLHCGLGCKOFMJOILBO() * 0.7
        : KNJJHKIIOBFPMPKMIJINGIEDCDHOHLNLOMLC() * 0.7;
      int depth = (int)extent;
      // The number of items that fit along the chosen dimension, truncated toward zero.
      int available = (int)(
        (FMALONIJKLLIDCDLAGBKHJIKOJFCLGBPJGBL ? KOOCFFKOJLAPFBAHOFBECMJKPLIJKFKHOOMD : JGCNNCNFAFPKMGFFPLHDFDEFNHAPPCJONOAA) /
        CKIABJNHPHEJGJIMEFIIBADAFLPEMLFBDENP);
      // The number of rows behind each other that fit in the depth, given the angle's tangent, the
      // item size and the extra spacing factor.
      int visibleRows = (int)
        (depth /
         (System.Math.Tan((double)GmsManager.MathBase.BogenMaßAusWinkelBerechnen(
           AHAGJJDPHHMGILLAFAAGDMNBAAFIOLEGCBLP)) *
          CKIABJNHPHEJGJIMEFIIBADAFLPEMLFBDENP *
          (1f + OHJJBEOGEBEGKHMBHNLDKBLBFBEFMMNGELGP)));
      int count = available;
      if (NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL == GmsManager.ChartAnordnungEnum.NebenEinander) {
        // Side by side, the series share the space. For example, 10 slots and 3 series give
        // Ceiling(3.33) = 4 positions.
        count = (int)System.Math.Ceiling((double)available / (double)data.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA);
      }
      // The position count is capped by the data's own count; which count applies depends on
      // whether the key is in ShowCombinationsHash.
      count = GmsManager.MathBase.Min(
        count,
        GmsManager.Base.ShowCombinationsHash.Contains(data.NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ) ?
        data.OINPBHFPIICGJGDLCALAPONMKLCCCCFONNIJ : data.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO);
      // int.MaxValue lets Take keep every series in all other arrangements.
      int series = NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL != GmsManager.ChartAnordnungEnum.Hintereinander ? int.MaxValue : GmsManager.MathBase.Min(visibleRows, // series behind each other: only those that fit in the depth are read
        GmsManager.Base.ShowCombinationsHash.Contains(data.NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ) ? data.KEKDEGBLOOIBNBGDNHPOHEEONKAHNDIIILOA : data.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA);
      // A negative count returns null before the bounds are reset.
      if (count < 0) {
        return null;
      }

      double[][] result = new double[count][];
      _ = data.PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG;
      int firstIndex = 0;
      // The array's length is used if the array exists, otherwise the length of the other table's
      // first row, otherwise 0.
      int valueCount = data.BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA != null
        ? data.BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA.Length
        : (data.PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO == null ? 0 : data.PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO[0].Length);
      // The infinities make the first row's values replace the bounds.
      HJKMPFIMLDLOBBEEOJAINBCCJMPEBDBHLBCO = double.NegativeInfinity;
      PBPJKOEKCIIPPMPBONMFLDOLBPCJGANPCHOH = double.PositiveInfinity;
      if (NIEMJKLEDLMGGGPGOMGPFGJHMJKDMLICOHDL == GmsManager.ChartAnordnungEnum.ZuHundertProzentSummiertChart) {
        MOJEFLMCMMIFMGJFCEDBDCCOKHAANBJLBKJC = new double[count];
        LMFFDDELCEJIFANKACNIBKFIEPIHLEKJKBAP = new double[count];
      }

      for (int index = 0; index < count; index++) {
        SymbolValues.SymbolValueTable calculator = new SymbolValues.SymbolValueTable();
        calculator.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(data, index, 0, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, 1, data.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, true, null);
        // Each row is cut to the series limit; if the table yields null, the row stays null.
        result[index] = calculator.NCIMEMOIGDLDGAFLEIEJIJGFGPMJFEDDIIGA()?.Take(series).ToArray();
        AAKDJHKPDBDLPIOIBOALALDJJFBOHIGPDGDN(result[index], firstIndex, valueCount, index);
      }

      // Bounds of 0 and 0 mean there was no usable range, for example when every stacked sum is
      // zero. They are set back to infinities for later code. With zero positions the bounds also
      // stay infinite.
      if (HJKMPFIMLDLOBBEEOJAINBCCJMPEBDBHLBCO == 0 && PBPJKOEKCIIPPMPBONMFLDOLBPCJGANPCHOH == 0) {
        HJKMPFIMLDLOBBEEOJAINBCCJMPEBDBHLBCO = double.NegativeInfinity;
        PBPJKOEKCIIPPMPBONMFLDOLBPCJGANPCHOH = double.PositiveInfinity;
      }
      return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void CINAADLHNHKMFKMHCPFPBDBEKIEBPONLPDLL() {
      // Without text or font, any previous label bitmap is dropped.
      if (string.IsNullOrEmpty(JOKBNOFPNIDIIHLHGGNAJCJCFEDDPMKINLOP) || NNNKEGPACCOMMKCFDFPKHJOGKBHLEJFBBBLD == null) {
        BCKMAODEDLNGNFHIEFGGIJBJPONHCACNBAJC = null;
        return;
      }

      // A temporary 1000×60 bitmap gives a graphics context only for measuring the text.
      using (Eto.Drawing.Graphics measureGraphics = new Eto.Drawing.Graphics(new Eto.Drawing.Bitmap(1000, 60, Eto.Drawing.PixelFormat.Format32bppRgba))) {
        Eto.Drawing.SizeF textSize = measureGraphics.MeasureString(JOKBNOFPNIDIIHLHGGNAJCJCFEDDPMKINLOP, NNNKEGPACCOMMKCFDFPKHJOGKBHLEJFBBBLD);
        // A size of zero returns early, leaving the earlier bitmap and rectangle in place.
        if (textSize.Height <= 0f || textSize.Width <= 0f) {
          return;
        }
        // This adds 10 pixels of margin on each side, matching the drawing offset of 10 below.
        textSize.Width += 20f;
        BCKMAODEDLNGNFHIEFGGIJBJPONHCACNBAJC = new Eto.Drawing.Bitmap((int)textSize.Width, NNNKEGPACCOMMKCFDFPKHJOGKBHLEJFBBBLD.Height, Eto.Drawing.PixelFormat.Format32bppRgba);
        // The size is stored relative to the reference size. For example, a padded width of 200
        // against a reference width of 800 gives 0.25; X and Y keep their values.
        IIMNEDAAJGLMKOIOLOFOPHLNCNCFHFPDACKF = new Eto.Drawing.RectangleF(
          IIMNEDAAJGLMKOIOLOFOPHLNCNCFHFPDACKF.X, IIMNEDAAJGLMKOIOLOFOPHLNCNCFHFPDACKF.Y,
          textSize.Width / PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Width, textSize.Height / PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Height);
      }

      using (Eto.Drawing.Graphics graphics = new Eto.Drawing.Graphics(BCKMAODEDLNGNFHIEFGGIJBJPONHCACNBAJC)) {
        graphics.AntiAlias = true;
        graphics.ImageInterpolation = Eto.Drawing.ImageInterpolation.High;
        // A white fill first, so the bitmap is opaque behind the black text.
        graphics.FillRectangle(new Eto.Drawing.SolidBrush(Eto.Drawing.Colors.White), 0f, 0f, BCKMAODEDLNGNFHIEFGGIJBJPONHCACNBAJC.Width, BCKMAODEDLNGNFHIEFGGIJBJPONHCACNBAJC.Height);
        graphics.DrawText(JOKBNOFPNIDIIHLHGGNAJCJCFEDDPMKINLOP, NNNKEGPACCOMMKCFDFPKHJOGKBHLEJFBBBLD, new Eto.Drawing.SolidBrush(Eto.Drawing.Colors.Black), new Eto.Drawing.Rectangle(10, 0, BCKMAODEDLNGNFHIEFGGIJBJPONHCACNBAJC.Width, BCKMAODEDLNGNFHIEFGGIJBJPONHCACNBAJC.Height));
      }
    }

    /// <summary>
    /// Returns the count of digits before the decimal point of |value|, or the exponent when the
    /// invariant string uses E notation. For zero or NaN it returns -fallbackDigits.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private int GBGPMMFGJBOFGDBDLJDMJMGFAIOCKBIDJDCA(double value, int fallbackDigits) {
      if (value < 0) {
        value = -value;
      }
      if (!(value > 0)) {
        return -fallbackDigits;
      }
      string text = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
      int separatorIndex = text.IndexOf('.');
      // For example, 1.5E-05 gives -5, and 1E+20 parses "+20" as 20.
      if (text.Contains('E')) {
        return int.Parse(text.Substring(text.IndexOf('E') + 1));
      }
      // Integers count their digits: 1234 gives 4. For decimals, 12.5 gives 2 and 0.25 gives 1.
      if (separatorIndex == -1) {
        return text.Length;
      }
      return separatorIndex;
    }

    /// <summary>
    /// Splits value into its tens part and a last digit rounded away from zero to the next multiple
    /// of step. usedStep is only ever set, never cleared, so callers must start it as false. A
    /// nonzero last digit needs a nonzero step.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void GLKIJFNGKMJOICALNHJKAMELBDKJLJAOLIEE(float value, int step, ref int remainder, ref int tens, ref bool usedStep) {
      remainder = (int)value % 10;
      tens = (int)(value / 10f) * 10;
      if (remainder == 0) {
        remainder = step;
        usedStep = true;
      } else {
        // For example, 23 with step 5 gives tens 20 and remainder (0+1)*5 = 5; 27 gives 10; -23
        // gives -5. A last digit of 0 (as in 30) gives step itself.
        remainder = (remainder / step + (value > 0f ? 1 : -1)) * step;
      }
      // Makes the remainder negative for negative input. For -0.5 the cast gives 0, so the
      // remainder becomes -step.
      if (value < 0f) {
        remainder = -GmsManager.MathBase.Abs(remainder);
      }
    }

    /// <summary>
    /// A digits value of 0 or more rounds to a whole number using banker's rounding. A negative
    /// digits value keeps -digits decimals for values below 1, or when forced; otherwise it keeps
    /// one decimal. For example, with -3, 0.12345 gives 0.123 and 5.678 gives 5.7. Math.Round
    /// accepts at most 15 decimals.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void JDBJEDDPLGAJPKNIOHMCEMMGDDNPODDDOFMJ(int digits, bool forceDigits, ref double value) {
      if (digits >= 0) {
        value = System.Math.Round(value);
        return;
      }
      value = System.Math.Round(value, GmsManager.MathBase.Abs(value) < 1d || forceDigits ? -digits : 1);
    }
  }
}
