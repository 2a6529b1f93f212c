/*
 * Computes summary statistics for the columns of a symbol view on a worker and passes them to the
 * owning page: means, extremes, sums, counts, mode, median, percentiles, variance and higher
 * moments. CNEFNFNAAFOKLKNDMLLNCIPDIJKBHHJMGGNF stores the page and function names and hands the
 * data to the worker. OnDoWork calls HAOODPMHEJBBHBEPGNBKMELFKJJHAPGKBDLG to pick the columns
 * whose results are not yet known and returns them in e.Result. OnRunWorkerCompleted rebuilds the
 * row names, fills the shared values table through ComputeStatistics and delivers it as a
 * ZeilenNamenUndValues. Rows that have no record can be counted as default entries; each formula
 * folds a default count and value into its result, and the defaults never appear in the sample
 * array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

// ReSharper disable once CheckNamespace
namespace ZALTARIA
{
    // ReSharper disable once ClassNeverInstantiated.Global
    // ReSharper disable InconsistentNaming
    internal class StatisticsEngine : GmsManager.Base
    {
        // ReSharper restore InconsistentNaming
        private AppShell.MainForm rowNameSource;
        /// <summary>
        /// The page that receives the results and is passed to the error log. Set on each start and
        /// cleared when released.
        /// </summary>
        private GdxPage parent;
        /// <summary>
        /// The worker that runs OnDoWork. The constructor subscribes it to the three handlers below
        /// and Release unsubscribes it.
        /// </summary>
        internal AppShell.TimedWorker BAEHLNCONLHIKKAMLNBNINCDKIINHCAFFMJG;

        /// <summary>The working thread.</summary>
        private DoWorkEventHandler doWorkHandler;

        /// <summary>
        /// The handler delegates are kept in fields so that Release can unsubscribe these same
        /// instances.
        /// </summary>
        private ProgressChangedEventHandler progressChangedHandler;
        private RunWorkerCompletedEventHandler runWorkerCompletedHandler;
        private bool includeDefaults;
        /// <summary>
        /// One flag per view column, set once that column's statistics are in values. A true flag
        /// keeps the column out of later runs.
        /// </summary>
        private bool[] valuesKnown;
        /// <summary>
        /// Checked inside the row-name and statistics loops and in the completion handler, so that
        /// work stops once Release has run.
        /// </summary>
        private bool disposed;
        internal int NLDCBLJLPBHCJCIFKIDPOOBBBPBLLEDKIMGK;
        internal int OCMHEKCOLKBDEBFIMAGEMOHMHICPMFGBPEGI;
        internal int JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL;
        /// <summary>
        /// The length of the offset array for the current data, or -1 when there is none.
        /// ComputeStatistics uses it to choose how many values a column has.
        /// </summary>
        private int indexCount;
        private int minimumCount;
        /// <summary>
        /// Column widths from the last delivered result. A nonzero width also keeps a column out of
        /// later runs, and the field is null until the first delivery.
        /// </summary>
        private int[] columnWidths;
        private string[] rowNames;
        /// <summary>
        /// The function names, one per result row. Their order fixes the row order in values and
        /// rowNames.
        /// </summary>
        internal string[] BBIAKLBEEJBIBABMBKJHCLFEHKDAFKFOBKKL;
        /// <summary>
        /// Results indexed as [function row][view column]. ComputeStatistics writes into it in
        /// place.
        /// </summary>
        private double[][] values;

        /// <summary>
        /// Keeps the function names, hands back the row names built from them and wires the
        /// worker that computes the statistics.
        /// </summary>
        internal StatisticsEngine(AppShell.MainForm source, string[] functionNames, out string[] headerNames)
        {
            rowNameSource = source;
            // BuildRowNames reads this field, so the names must be stored before it is called.
            BBIAKLBEEJBIBABMBKJHCLFEHKDAFKFOBKKL = functionNames;
            BuildRowNames(source, out rowNames);
            // The caller gets the same array instance that is kept in rowNames.
            headerNames = rowNames;
            doWorkHandler = OnDoWork;
            progressChangedHandler = OnProgressChanged;
            runWorkerCompletedHandler = OnRunWorkerCompleted;
            BAEHLNCONLHIKKAMLNBNINCDKIINHCAFFMJG = new AppShell.TimedWorker();
            // Cancellation is enabled so that a cancelled run reaches OnRunWorkerCompleted with
            // e.Cancelled set, which that handler ignores.
            BAEHLNCONLHIKKAMLNBNINCDKIINHCAFFMJG.WorkerSupportsCancellation = true;
            BAEHLNCONLHIKKAMLNBNINCDKIINHCAFFMJG.DoWork += doWorkHandler;
            BAEHLNCONLHIKKAMLNBNINCDKIINHCAFFMJG.ProgressChanged += progressChangedHandler;
            BAEHLNCONLHIKKAMLNBNINCDKIINHCAFFMJG.RunWorkerCompleted += runWorkerCompletedHandler;
        }

        /// <summary>
        /// The finalizer passes false, so it only marks the instance as disposed and leaves the
        /// worker alone.
        /// </summary>
        ~StatisticsEngine()
        {
            Release(false);
        }

        /// <summary>
        /// Release the worker and its resources
        /// </summary>
        public void PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB()
        {
            Release(true);
            // Finalization is suppressed because Release has already done the full cleanup.
            GC.SuppressFinalize(this);
        }

        private void Release(bool disposing)
        {
            // A second call does nothing, so dispose and the finalizer can both run without
            // detaching twice.
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                if (BAEHLNCONLHIKKAMLNBNINCDKIINHCAFFMJG != null)
                {
                    BAEHLNCONLHIKKAMLNBNINCDKIINHCAFFMJG.HKBJMDLJBLDCDFLCOOHOEJLBCNPBDACEMHII();
                    // Removing the delegates stored in the constructor detaches the exact
                    // subscriptions. Newly created delegates would remove nothing.
                    BAEHLNCONLHIKKAMLNBNINCDKIINHCAFFMJG.DoWork -= doWorkHandler;
                    BAEHLNCONLHIKKAMLNBNINCDKIINHCAFFMJG.ProgressChanged -= progressChangedHandler;
                    BAEHLNCONLHIKKAMLNBNINCDKIINHCAFFMJG.RunWorkerCompleted -= runWorkerCompletedHandler;
                    BAEHLNCONLHIKKAMLNBNINCDKIINHCAFFMJG.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
                }

                parent = null;
            }

            // The flag is set on both paths. Loops that check it return early from then on.
            disposed = true;
        }

        /// <summary>
        /// Builds one row name per function name. A name in MinMaxMeanFunktionen is kept as it is.
        /// A name of the form P&lt;number&gt; becomes "Median" for 50 and "Percentile &lt;n&gt;"
        /// for other values from 0 to 100. Any other name leaves its slot null. Example: "P25"
        /// gives 25/100 = 0.25, and 0.25 * 100 gives "Percentile 25".
        /// </summary>
        private void BuildRowNames(AppShell.MainForm source, out string[] newRowNames)
        {
            newRowNames = new string[BBIAKLBEEJBIBABMBKJHCLFEHKDAFKFOBKKL.Length];
            // The set is built once so that each name is checked with a hash lookup.
            var set = new HashSet<string>(MinMaxMeanFunktionen);
            // The invariant culture reads the number with a dot as the decimal separator, whatever
            // the machine's locale is. "P12.5" gives 0.125.
            var ci = CultureInfo.InvariantCulture;
            for (var i = 0; i < BBIAKLBEEJBIBABMBKJHCLFEHKDAFKFOBKKL.Length; i++)
            {
                if (disposed)
                {
                    return;
                }

                if (set.Contains(BBIAKLBEEJBIBABMBKJHCLFEHKDAFKFOBKKL[i]))
                {
                    newRowNames[i] = BBIAKLBEEJBIBABMBKJHCLFEHKDAFKFOBKKL[i];
                    continue;
                }

                if (!BBIAKLBEEJBIBABMBKJHCLFEHKDAFKFOBKKL[i].StartsWith("P"))
                {
                    // Names that are not in the set and do not start with P keep a null row name.
                    continue;
                }

                try
                {
                    var prozentWert = double.Parse(BBIAKLBEEJBIBABMBKJHCLFEHKDAFKFOBKKL[i].Substring(1), ci) / 100.0;
                    // A percentage outside 0 to 100, such as "P150" giving 1.5, gets no name and
                    // its slot stays null.
                    if (prozentWert >= 0 && prozentWert <= 1)
                    {
                        if (prozentWert == 0.5)
                        {
                            newRowNames[i] = "Median";
                        }
                        else
                        {
                            newRowNames[i] = "Percentile " + prozentWert * 100;
                        }
                    }
                }
                catch (Exception Exception)
                {
                    // A name such as "Pxyz" that does not parse is logged, and the method returns.
                    // The rows after it keep null names.
                    AppShell.ErrorLog.bds(Exception, "Error 2021", parent, GmsManager.Severity.Normal);
                    return;
                }
            }
        }

        /// <summary>
        /// Value at a position of the sorted values, with default values inserted at a given position
        /// </summary>
        private static void GetValueAt(object sortedValues, int insertedCount, int insertPosition, int index, out double value)
        {
            // Reads the sorted values as if insertedCount default entries sat at insertPosition.
            // Indices below the insert position map directly, and indices after the inserted block
            // shift back by insertedCount. An index inside the block yields 0, whatever the real
            // default is. Example: array [-2, 3, 5] with 2 entries at position 1 reads as [-2, 0,
            // 0, 3, 5], so index 3 gives array[1] = 3.
            var array = (double[])sortedValues;
            if (index < insertPosition && index > -1)
            {
                value = array[index];
                return;
            }

            if (index >= insertPosition + insertedCount)
            {
                value = array[index - insertedCount];
                return;
            }

            if (insertedCount <= 0)
            {
                value = array[index];
                return;
            }

            value = 0;
        }

        /// <summary>
        /// Interpolate
        /// </summary>
        /// <param name="sortedValues">Array</param>
        /// <param name="insertedCount">Number of inserted default values</param>
        /// <param name="insertPosition">Position of the inserted default values</param>
        /// <param name="quantile">Quantile between 0 and 1</param>
        /// <param name="first">First value of considered range</param>
        /// <param name="last">Last value of considered range</param>
        /// <returns>Interpolated value</returns>
        private static double Interpolate(object sortedValues, int insertedCount, int insertPosition, double quantile, double first, double last)
        {
            // The total includes the virtual default entries, so percentiles span the values and
            // the defaults together.
            var total = ((Array)sortedValues).Length + insertedCount;
            // The position is 1-based and runs from 1 to total. Example: total 5 and quantile 0.5
            // give 3. Total 4 and quantile 0.25 give 1.75.
            var position = (total - 1) * quantile + 1d;
            if (position == 1)
            {
                // At quantile 0, the caller's first is returned. That is the caller's minimum,
                // which may already be the default value.
                return first;
            }

            if (position == total)
            {
                return last;
            }

            // The integer part picks the lower neighbour. For position 1.75, index 1 and fraction
            // 0.75 read virtual entries 0 and 1 and return lower + 0.75 * (upper - lower).
            var index = (int)position;
            var fraction = position - index;
            double lower;
            double upper;
            GetValueAt(sortedValues, insertedCount, insertPosition, index - 1, out lower);
            GetValueAt(sortedValues, insertedCount, insertPosition, index, out upper);
            return lower + fraction * (upper - lower);
        }

        /// <summary>
        /// Mean of the values and defaultCount copies of defaultValue, without building them. The
        /// result is mean * n / (n + d) + defaultValue * d / (n + d). Example: [2, 4] with 2
        /// defaults of 1 gives 3 * 2/4 + 1 * 2/4 = 2, which equals (2 + 4 + 1 + 1) / 4. With no
        /// values and no defaults the result is NaN.
        /// </summary>
        private static double Mean(object sample, int defaultCount, double defaultValue, bool withDefaults)
        {
            var array = (double[])sample;
            var mean = double.NaN;
            if (array.Length != 0)
            {
                mean = array.Average();
            }

            if (!withDefaults || defaultCount <= 0)
            {
                return mean;
            }

            if (array.Length == 0)
            {
                // With no values the first term must vanish. Setting the mean to 0 avoids carrying
                // NaN from the empty average, and the result becomes defaultValue.
                mean = 0;
            }

            if (defaultValue == 0)
            {
                return mean * array.Length / (array.Length + defaultCount);
            }

            if (double.IsInfinity(defaultValue))
            {
                // An infinite default dominates, so it is returned directly and the weighted
                // formula is not used.
                return defaultValue;
            }

            return mean * array.Length / (array.Length + defaultCount) + defaultValue * (1d - (double)array.Length / (array.Length + defaultCount));
        }

        /// <summary>
        /// Adds the values and defaultCount * defaultValue. Example: [2, 4] with 3 defaults of 1.5
        /// gives 6 + 4.5 = 10.5. An infinite default is returned as the sum at once.
        /// </summary>
        private static double Sum(object sample, int defaultCount, double defaultValue, bool withDefaults)
        {
            if (withDefaults && defaultCount > 0 && double.IsInfinity(defaultValue))
            {
                return defaultValue;
            }

            var array = (double[])sample;
            var sum = 0d;
            for (var i = 0; i < array.Length; i++)
            {
                sum += array[i];
            }

            if (withDefaults && defaultCount > 0 && defaultValue != 0)
            {
                sum += defaultCount * defaultValue;
            }

            return sum;
        }

        /// <summary>
        /// Median of the absolute deviations from the given median, with the defaults placed in the
        /// deviation array as defaultCount copies of |median - defaultValue|. Example: values [1,
        /// 2, 9], median 2 and one default of 0 give deviations [1, 0, 7, 2]. Sorted, these are [0,
        /// 1, 2, 7], and the interpolated median at position 2.5 is 1.5.
        /// </summary>
        private static double MedianAbsoluteDeviation(object sample, int defaultCount, double median, double defaultValue, bool withDefaults)
        {
            if (withDefaults && defaultCount > 0 && double.IsInfinity(defaultValue))
            {
                return defaultValue;
            }

            var array = (double[])sample;
            var length = array.Length;
            // The array is sized for the defaults only when they are included. The deviations are
            // then ordinary values, so Interpolate below gets no inserted entries.
            var deviations = new double[length + (withDefaults ? defaultCount : 0)];
            for (var i = 0; i < length; i++)
            {
                deviations[i] = GmsManager.MathBase.Abs(median - array[i]);
            }

            var defaultDeviation = GmsManager.MathBase.Abs(median - defaultValue);
            if (withDefaults && defaultCount > 0)
            {
                for (var i = length; i < length + defaultCount; i++)
                {
                    deviations[i] = defaultDeviation;
                }
            }

            Array.Sort(deviations);
            return Interpolate(deviations, 0, deviations.Length, 0.5, deviations[0], deviations[deviations.Length - 1]);
        }

        /// <summary>
        /// Sample variance over the values and defaults, with the divisor n + d - 1. Example: [2,
        /// 4] with mean 3 gives (1 + 1) / 1 = 2. With 2 defaults of 1 and mean 2, the result is (0
        /// + 4 + 2 * 1) / 3 = 2. An infinite default gives NaN.
        /// </summary>
        private static double Variance(object sample, double mean, int defaultCount, double defaultValue, bool withDefaults)
        {
            if (withDefaults && defaultCount > 0 && double.IsInfinity(defaultValue))
            {
                return double.NaN;
            }

            var array = (double[])sample;
            var sum = 0d;
            double length = array.Length;
            // One value or none, with no defaults, gives 0, which keeps the divisor from being 0
            // or negative.
            if (length < 2 && (!withDefaults || defaultCount == 0))
            {
                return 0;
            }

            for (var i = 0; i < length; i++)
            {
                sum += (array[i] - mean) * (array[i] - mean);
            }

            if (withDefaults && defaultCount > 0)
            {
                sum += defaultCount * (defaultValue - mean) * (defaultValue - mean);
            }

            return sum / (length + (withDefaults ? defaultCount : 0) - 1d);
        }

        /// <summary>
        /// The nth root of the product of the values and the defaults. Example: [2, 8] gives
        /// 16^(1/2) = 4. Adding one default of 4 gives 64^(1/3) = 4. Any negative value or default
        /// gives NaN. A default of 0 gives 0, and an infinite default is returned as it is.
        /// </summary>
        private static double GeometricMean(object sample, int defaultCount, double defaultValue, bool withDefaults)
        {
            if (withDefaults && defaultCount > 0)
            {
                if (defaultValue < 0)
                {
                    return double.NaN;
                }

                if (double.IsInfinity(defaultValue))
                {
                    return defaultValue;
                }

                if (defaultValue == 0)
                {
                    return 0;
                }
            }

            var array = (double[])sample;
            double length = array.Length;
            var product = 1d;
            for (var i = 0; i < length; i++)
            {
                if (array[i] < 0)
                {
                    // A negative factor makes the root undefined for even counts, so the method
                    // returns NaN before the product is finished.
                    return double.NaN;
                }

                product *= array[i];
            }

            // Once the product is 0 it stays 0, so the default factors are not multiplied in.
            if (product != 0 && withDefaults && defaultCount > 0)
            {
                for (var i = 0; i < defaultCount; i++)
                {
                    product *= defaultValue;
                }
            }

            // The root is taken over the values and the default factors multiplied in.
            return Math.Pow(product, 1d / (length + (withDefaults && defaultCount > 0 ? defaultCount : 0)));
        }

        /// <summary>
        /// Mean fourth power of standardized deviations, the defaults counted with the values. A
        /// zero variance divides by zero.
        /// </summary>
        private static double Kurtosis(object sample, double mean, double variance, int defaultCount, double defaultValue, bool withDefaults)
        {
            // An infinite default leaves the standardized deviations undefined, so NaN is
            // returned.
            if (withDefaults && defaultCount > 0 && double.IsInfinity(defaultValue))
            {
                return double.NaN;
            }

            var array = (double[])sample;
            double length = array.Length;
            var deviation = Math.Sqrt(variance);
            var sum = 0d;
            for (var i = 0; i < length; i++)
            {
                var standardized = (array[i] - mean) / deviation;
                standardized = standardized * standardized * standardized * standardized;
                sum += standardized;
            }

            if (withDefaults && defaultCount > 0)
            {
                var standardizedDefault = (defaultValue - mean) / deviation;
                standardizedDefault = standardizedDefault * standardizedDefault * standardizedDefault * standardizedDefault;
                sum += standardizedDefault * defaultCount;
            }

            // Example: [1, 3] with mean 2 and variance 2 standardize to about ±0.707. Each fourth
            // power is 0.25, the sum is 0.5, and the result is 0.5 / 2 = 0.25. The variance passed
            // in uses the n - 1 divisor, while this average divides by the full count.
            return 1d / (length + (withDefaults && defaultCount > 0 ? defaultCount : 0)) * sum;
        }

        /// <summary>
        /// Mean third power of standardized deviations, with the defaults weighted by their count
        /// and included in the divisor. Example: [1, 3] with mean 2 gives cubes of +0.707 and
        /// -0.707, which cancel to 0. Any symmetric sample gives 0 the same way.
        /// </summary>
        private static double Skewness(object sample, double mean, double variance, int defaultCount, double defaultValue, bool withDefaults)
        {
            if (withDefaults && defaultCount > 0 && double.IsInfinity(defaultValue))
            {
                return double.NaN;
            }

            var array = (double[])sample;
            double length = array.Length;
            // A zero variance makes the deviation 0. Every division by it then yields an infinity,
            // or NaN when the deviation from the mean is itself 0.
            var deviation = Math.Sqrt(variance);
            var sum = 0d;
            for (var i = 0; i < length; i++)
            {
                var standardized = (array[i] - mean) / deviation;
                standardized = standardized * standardized * standardized;
                sum += standardized;
            }

            if (withDefaults && defaultCount > 0)
            {
                var standardizedDefault = (defaultValue - mean) / deviation;
                standardizedDefault = standardizedDefault * standardizedDefault * standardizedDefault;
                sum += standardizedDefault * defaultCount;
            }

            return 1d / (length + (withDefaults && defaultCount > 0 ? defaultCount : 0)) * sum;
        }

        /// <summary>
        /// Mean absolute deviation from the given mean. Default deviations are weighted by
        /// defaultCount, and the sum is divided by the count of values and defaults.
        /// </summary>
        private static double MeanDifference(object sample, double mean, int defaultCount, double defaultValue, bool withDefaults)
        {
            if (withDefaults && defaultCount > 0 && double.IsInfinity(defaultValue))
            {
                return defaultValue;
            }

            var array = (double[])sample;
            double length = array.Length;
            var sum = 0d;
            for (var i = 0; i < length; i++)
            {
                sum += GmsManager.MathBase.Abs(array[i] - mean);
            }

            if (withDefaults && defaultCount > 0)
            {
                sum += GmsManager.MathBase.Abs(defaultValue - mean) * defaultCount;
            }

            // Example: [1, 5] with mean 3 gives (2 + 2) / 2 = 2. An infinite default is returned
            // as the result.
            return 1d / (length + (withDefaults && defaultCount > 0 ? defaultCount : 0)) * sum;
        }

        /// <summary>
        /// Sum of squared deviations from the given mean, with the default deviation counted
        /// defaultCount times. Example: [2, 4] with mean 3 gives 1 + 1 = 2. An infinite default of
        /// either sign gives positive infinity.
        /// </summary>
        private static double SumOfSquaredDifferences(object sample, double mean, int defaultCount, double defaultValue, bool withDefaults)
        {
            if (withDefaults && defaultCount > 0 && double.IsInfinity(defaultValue))
            {
                return double.PositiveInfinity;
            }

            var array = (double[])sample;
            double length = array.Length;
            var sum = 0d;
            for (var i = 0; i < length; i++)
            {
                var difference = array[i] - mean;
                sum += difference * difference;
            }

            if (withDefaults && defaultCount > 0)
            {
                var defaultDifference = defaultValue - mean;
                sum += defaultDifference * defaultDifference * defaultCount;
            }

            return sum;
        }

        /// <summary>
        /// Count divided by the sum of reciprocals. Example: [1, 4] gives 2 / (1 + 0.25) = 1.6. A
        /// value or default of 0 gives NaN, because its reciprocal is undefined.
        /// </summary>
        private static double HarmonicMean(object sample, int defaultCount, double defaultValue, bool withDefaults)
        {
            if (withDefaults && defaultCount > 0 && defaultValue == 0)
            {
                return double.NaN;
            }

            var array = (double[])sample;
            double length = array.Length;
            var sum = 0d;
            for (var i = 0; i < length; i++)
            {
                if (array[i] == 0)
                {
                    return double.NaN;
                }

                sum += 1d / array[i];
            }

            if (withDefaults && defaultCount > 0)
            {
                // The reciprocal of the default is added once for each default entry.
                sum += defaultCount / defaultValue;
            }

            return (length + (withDefaults && defaultCount > 0 ? defaultCount : 0)) / sum;
        }

        /// <summary>
        /// Most frequent value of a sorted sample, found as the longest run of equal neighbours. A
        /// tie goes to the earlier, smaller value, because only a strictly longer run replaces it.
        /// Defaults compete only when the default value is 0, as a run of defaultCount zeros.
        /// Example: [1, 2, 2, 3, 3] gives 2. Three defaults of 0 against [1, 1] give 0.
        /// </summary>
        private static double Mode(object sortedSample, int defaultCount, double defaultValue, bool withDefaults)
        {
            var array = (double[])sortedSample;
            var length = array.Length;
            var runLength = 1;
            var bestLength = 0;
            var current = array[0];
            var mode = array[0];
            if (withDefaults && defaultCount > 0 && defaultValue == 0)
            {
                bestLength = defaultCount;
                mode = defaultValue;
            }

            for (var i = 1; i < length; i++)
            {
                if (array[i] == current)
                {
                    runLength++;
                    continue;
                }

                // A run is judged when it ends, that is, when a different value appears. The last
                // run is judged after the loop.
                if (runLength > bestLength)
                {
                    bestLength = runLength;
                    mode = current;
                }

                current = array[i];
                runLength = 1;
            }

            // The final run wins only if it is strictly longer, just as inside the loop.
            // bestLength is not needed after this point.
            if (runLength > bestLength)
            {
                mode = current;
            }

            return mode;
        }

        /// <summary>
        /// Reads the values of one column through a SymbolValueTable set up over all rows of the
        /// data, using the whole-column range. Returns an empty array when the data has no value
        /// arrays and the show mode is not ShowCombinationOfAllInDomain.
        /// </summary>
        internal static double[] MFFGIEKPJEOLAJEJGBHGLMBEKHMEGINFOGAJ(object symbolData, int column)
        {
            var data = (SymbolViews.SymbolViewData)symbolData;
            var view = new SymbolValues.SymbolValueTable();
            view.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(data, column, 0, data.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, 1, data.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, true, null);
            var rowCount = data.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA;
            if (data.PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO == null && data.NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ != GmsManager.ShowHideEnum.ShowCombinationOfAllInDomain)
            {
                return new double[0];
            }

            int rangeStart;
            int rangeEnd;
            int columnStart;
            int columnEnd;
            int[] indices;
            view.NAINCLBNNFAGKJEBAJDCLPHNDOGABGEJNLIB(GmsManager.DefinierterBereichEnum.GesamteSpalte, out rangeStart, out rangeEnd, out columnStart, out columnEnd, ref rowCount, out indices);
            var newColumns = new List<int>();
            return view.JFEHPBENKBCIJOOLDELODPKPJJEECMGMOHDD(columnStart, rangeStart, rangeEnd, column, columnEnd, rowCount, null, ref newColumns);
        }

        /// <summary>
        /// Collects count values for entry position and keeps only those that
        /// HNDAKEGBFPNGKPLNLFHCOFMMOAJFALDFDOAH leaves with keep true, checked against the default
        /// table for the value's kind. The result can therefore be shorter than count, and the
        /// caller caps its count to the returned length.
        /// </summary>
        internal static double[] AAMLPDBKNILICGPNCGDCBFBMPHCIEEDIFAAH(object owner, Dictionary<GmsManager.bratezaLMUpLoEnum, double> DefaultValuesPerBratezaLMUpLo, object kindIndices, object columnValues, object indices, object offsets, int position, int count)
        {
            if (count == 0)
            {
                return new double[count];
            }

            var result = new List<double>();
            if (indices == null)
            {
                for (var i = 0; i < count; i++)
                {
                    // Without indices, values come from the first value array and are checked as
                    // the first kind in bratezaLMUpLoEnumArray.
                    var kind = bratezaLMUpLoEnumArray[0];
                    var value = ((double[])((object[])columnValues)[0])[i];
                    var keep = true;
                    SymbolValues.SymbolValueTable.HNDAKEGBFPNGKPLNLFHCOFMMOAJFALDFDOAH(owner, value, kind, DefaultValuesPerBratezaLMUpLo, ref keep);
                    if (keep)
                    {
                        result.Add(value);
                    }
                }
            }
            else
            {
                if (columnValues == null)
                {
                    return new double[0];
                }

                // All value arrays are taken to have the length of the first. A flat index then
                // splits into an array number and an offset inside that array.
                var columnLength = ((Array)((object[])columnValues)[0]).Length;
                for (var i = 0; i < count; i++)
                {
                    int index;
                    if (offsets == null)
                    {
                        index = ((int[])indices)[position];
                    }
                    else
                    {
                        // An empty offset array means a fixed stride, so entry i of position p
                        // sits at indices[count * p + i]. Example: count 3 and position 2 read
                        // indices[6..8]. Otherwise offsets[position] gives the start. With no
                        // offsets at all, every entry reads indices[position].
                        index = ((int[])indices)[(((Array)offsets).Length == 0 ? count * position : ((int[])offsets)[position]) + i];
                    }

                    // A zero column length would divide by zero, so block 0 is used instead.
                    // Example: length 10 and index 23 give block 2 and offset 3.
                    var block = columnLength == 0 ? 0 : index / columnLength;
                    // kindIndices maps a block to its value array and its kind. With kindIndices
                    // [0, 2, 4], block 2 reads columnValues[4] and checks it as
                    // bratezaLMUpLoEnumArray[4]. Without kindIndices, the block itself picks the
                    // array and the kind is Level.
                    var kind = kindIndices == null ? GmsManager.bratezaLMUpLoEnum.Level : bratezaLMUpLoEnumArray[((int[])kindIndices)[block]];
                    var keep = true;
                    var value = ((double[])((object[])columnValues)[kindIndices == null ? block : ((int[])kindIndices)[block]])[index - block * columnLength];
                    SymbolValues.SymbolValueTable.HNDAKEGBFPNGKPLNLFHCOFMMOAJFALDFDOAH(owner, value, kind, DefaultValuesPerBratezaLMUpLo, ref keep);
                    if (keep)
                    {
                        result.Add(value);
                    }
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Gathers values with the same index mapping as the filtering overload but keeps every
        /// value, so the result always has count entries once value arrays exist. Without indices
        /// it copies the first count entries of the first value array.
        /// </summary>
        internal static double[] AAMLPDBKNILICGPNCGDCBFBMPHCIEEDIFAAH(object kindIndices, object columnValues, object indices, object offsets, int position, int count)
        {
            var result = new double[count];
            if (count == 0)
            {
                return result;
            }

            if (indices == null)
            {
                for (var i = 0; i < count; i++)
                {
                    result[i] = ((double[])((object[])columnValues)[0])[i];
                }

                return result;
            }

            if (columnValues == null)
            {
                return new double[0];
            }

            var columnLength = ((Array)((object[])columnValues)[0]).Length;
            for (var i = 0; i < count; i++)
            {
                int index;
                if (offsets != null)
                {
                    index = ((int[])indices)[(((Array)offsets).Length == 0 ? count * position : ((int[])offsets)[position]) + i];
                }
                else
                {
                    index = ((int[])indices)[position];
                }

                var block = columnLength == 0 ? 0 : index / columnLength;
                result[i] = ((double[])((object[])columnValues)[kindIndices == null ? block : ((int[])kindIndices)[block]])[index - block * columnLength];
            }

            return result;
        }

        /// <summary>
        /// Binary search in the sorted range from low to high for the slot of value, returning the
        /// index after which value belongs, or -1 when it falls before the first element. Example:
        /// in [-1, 2, 5] with value 0 and high 3, the probes are index 1 and then index 0, and the
        /// result is 0. In [2, 5], the search returns -1.
        /// </summary>
        private static int FindInsertPosition(object sortedValues, double value, int low, int high)
        {
            var array = (double[])sortedValues;
            var index = 0;
            while (low <= high)
            {
                index = (low + high) / 2;
                if (value < array[index])
                {
                    if (index == 0)
                    {
                        // Value lies below the element at index 0, so nothing precedes it. The
                        // caller's +1 turns this into slot 0.
                        return -1;
                    }

                    high = index - 1;
                    continue;
                }

                if (index == high - 1)
                {
                    break;
                }

                if (!(value >= array[index + 1]))
                {
                    break;
                }

                low = index + 1;
            }

            // After the loop, the index moves one place right when the next element is still below
            // value and lies inside the range.
            if (high > index + 1 && array[index + 1] < value)
            {
                index++;
            }

            return index;
        }

        /// <summary>
        /// Looks up the default value for a column from the data's per-kind default table. A
        /// SymbolValueTable is built for the column, the kinds of its entries are read, and the
        /// table value for the kind of the entry matching HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA is
        /// returned. When no entry matches, the result is 0.
        /// </summary>
        private double GetDefaultValue(SymbolViews.SymbolViewData data, int column)
        {
            var view = new SymbolValues.SymbolValueTable();
            view.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(data, column, 0, data.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, 1, 1, true, null);
            var kinds = view.IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(GmsManager.ColumnRowsBoth.Col, column, 1, column + 1,
                data.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, data.HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF,
                data.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);
            for (var i = 0; i < data.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.Length; i++)
            {
                if (data.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM[i] == data.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)
                {
                    return data.LMEMIEEAHENFMFMBMKFEJDEPCFFBDKGCLIFP[bratezaLMUpLoEnumArray[kinds[i][0]]];
                }
            }

            return 0;
        }

        /// <summary>
        /// Computes every function row for each requested column and writes the results into the
        /// shared results table at the view column newColumnsInView[i]. Values are read at the data
        /// position newColumns[i]. Columns with no values keep their earlier cells, and columns
        /// with neither values nor defaults get NaN in every row.
        /// </summary>
        private void ComputeStatistics(
            SymbolViews.SymbolViewData data,
            string[] currentRowNames, ref double[][] results, int[] newColumns, int[] newColumnsInView
            )
        {
            int[] keyIndices = data.PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG;
            int[] offsets = data.HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF;
            // -1 marks data without offsets. 0 marks an empty offset array, which means a fixed
            // stride. A positive number leaves valueCount to the row lookup below.
            indexCount = offsets == null ? -1 : offsets.Length;
            double[][] columnValues = data.PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO;
            var valueCount = 0;
            var rowCount = data.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA;
            var noRows = rowCount == 0;
            var columnCount = newColumns.Length;
            var owner = data.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK;
            int[] kindIndices = owner.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC == null ? null : owner.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC.bratezaLMUpLoValsArray;
            // Values are filtered per value only under a value filter; the values of present
            // records, zeros included, are counted as the grid shows them.
            var filterDefaults = owner.DGCJCDGLECKAANOGIOGEBLDHGBNDDODACNDI
                                 || owner.PPJFNFDOOOIHIFPLIBHACKJJLIOMJHJEOFKG
                                 || owner.MOAPFDJKNNILFLOEDKMFGIAIBDBHBPBCEAPF;
            var withDefaults = owner.OCJBJEFCKKABDJEBLOOBFBAKNOBNCFPIDIFC;
            var fromView = false;
            // The sample is read through the view instead of the raw arrays only when defaults are
            // included, the DGFDEIBHEAIKOPHHMIEOEEGHPOOOHDBCAAMO flag is set, the key list
            // contains HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA, and any of the kind codes 2, 3 or 4
            // is present.
            if (owner.OCJBJEFCKKABDJEBLOOBFBAKNOBNCFPIDIFC
                && data.DGFDEIBHEAIKOPHHMIEOEEGHPOOOHDBCAAMO
                && data.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ.Contains(data.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA))
            {
                var kinds = owner.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC.bratezaLMUpLoValsArray;
                if (kinds.Contains(2) || kinds.Contains(3) || kinds.Contains(4))
                {
                    fromView = true;
                }
            }

            for (var columnIndex = 0; columnIndex < columnCount; columnIndex++)
            {
                // The default value restarts at 0 for each column and is looked up only under the
                // same flag and key condition.
                var defaultValue = 0d;
                var position = newColumns[columnIndex];
                var target = newColumnsInView[columnIndex];
                if (data.DGFDEIBHEAIKOPHHMIEOEEGHPOOOHDBCAAMO && data.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.Contains(data.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA))
                {
                    defaultValue = GetDefaultValue(data, target);
                }

                // valueCount is declared outside the loop. When indexCount is positive and the row
                // lookup returns null, it keeps the count from the previous column.
                if (indexCount == 0)
                {
                    // An empty offset array takes every entry of the first value array. With no
                    // rows or no value arrays the count is 1.
                    valueCount = noRows || columnValues == null ? 1 : columnValues[0].Length;
                }
                else if (indexCount == -1)
                {
                    valueCount = 1;
                }

                // The limit is the length of BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA when that array
                // exists, and the row count otherwise.
                var limit = data.BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA == null ? rowCount : data.BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA.Length;
                var rows = SymbolValues.SymbolValueTable.LFNPDEDOPELONDHKDPBCHNIBJEPDLLCEOOAM(
                    offsets, keyIndices, data.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, position, indexCount, rowCount, limit,
                    data.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA, data.JKOJHDEHNLLDAELNENCEJAEAJHEBDJGGOCLC, data.NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ);
                if (rows != null)
                {
                    // Rows found by the lookup override the counts chosen above.
                    valueCount = rows.Length;
                }

                // A column with no values keeps its previous results; the remaining columns are
                // still computed.
                if (valueCount == 0 || columnValues == null)
                {
                    continue;
                }

                double[] sample;
                if (fromView)
                {
                    sample = MFFGIEKPJEOLAJEJGBHGLMBEKHMEGINFOGAJ(data, target);
                }
                else if (filterDefaults)
                {
                    sample = AAMLPDBKNILICGPNCGDCBFBMPHCIEEDIFAAH(owner, data.LMEMIEEAHENFMFMBMKFEJDEPCFFBDKGCLIFP, kindIndices, columnValues, keyIndices, offsets, position, valueCount);
                }
                else
                {
                    sample = AAMLPDBKNILICGPNCGDCBFBMPHCIEEDIFAAH(kindIndices, columnValues, keyIndices, offsets, position, valueCount);
                }

                // Defaults are counted only for rows that carry no value, when they are included.
                // When values come from the view or are filtered, none are added.
                var defaultCount = fromView || filterDefaults || !withDefaults ? 0 : rowCount - valueCount;
                // Filtering can drop values, so the count is capped to the sample length. Later
                // reads such as sample[valueCount - 1] rely on this cap.
                valueCount = GmsManager.MathBase.Min(valueCount, sample.Length);
                // With neither values nor defaults, no statistic exists, so every function row for
                // this column becomes NaN.
                if (sample.Length == 0 && defaultCount == 0)
                {
                    for (var i = 0; i < BBIAKLBEEJBIBABMBKJHCLFEHKDAFKFOBKKL.Length; i++)
                    {
                        results[i][target] = double.NaN;
                    }

                    continue;
                }

                if (sample.Length != 0)
                {
                    // Sorting is required for Mode, for the minimum and maximum taken from the
                    // ends, and for the interpolated median and percentiles.
                    Array.Sort(sample);
                }

                var mean = Mean(sample, defaultCount, defaultValue, withDefaults);
                // The defaults go after all values unless the largest value is positive. In that
                // case they go at the slot of 0 among the sorted values, after the last value at
                // or below 0.
                var insertPosition = valueCount;
                if (valueCount > 0 && sample[valueCount - 1] > 0)
                {
                    // Example: the sorted sample [-1, 2, 5] returns 0, so the defaults go in at
                    // slot 1, between -1 and 2. A sample with no value at or below 0 returns -1,
                    // so the defaults go in at slot 0.
                    insertPosition = FindInsertPosition(sample, 0d, 0, valueCount) + 1;
                }

                var minimum = sample.Length != 0 ? sample[0] : double.PositiveInfinity;
                // The default widens the range only when defaults are counted. Example: [3, 7]
                // with 2 defaults of 0 gives a minimum of 0 and a maximum of 7.
                if (minimum > defaultValue && defaultCount > 0)
                {
                    minimum = defaultValue;
                }

                var maximum = sample.Length != 0 ? sample[valueCount - 1] : double.NegativeInfinity;
                if (maximum < defaultValue && defaultCount > 0)
                {
                    maximum = defaultValue;
                }

                // When all values and defaults are equal, the mean is set to that value exactly,
                // so rounding in the average cannot make it differ.
                if (minimum == maximum)
                {
                    mean = minimum;
                }

                // The median and variance are computed once per column and reused by the later
                // function rows of the same column.
                var varianceKnown = false;
                var variance = 0d;
                var medianKnown = false;
                var median = 0d;
                for (var row = 0; row < BBIAKLBEEJBIBABMBKJHCLFEHKDAFKFOBKKL.Length; row++)
                {
                    if (row >= results.Length)
                    {
                        break;
                    }

                    // A dispose during the loop stops the whole computation. Columns not yet
                    // reached keep their earlier cells.
                    if (disposed)
                    {
                        return;
                    }

                    var function = BBIAKLBEEJBIBABMBKJHCLFEHKDAFKFOBKKL[row];
                    switch (function)
                    {
                        case "Mean":
                            results[row][target] = mean;
                            break;
                        case "Minimum":
                            results[row][target] = minimum;
                            break;
                        case "Maximum":
                            results[row][target] = maximum;
                            break;
                        case "Sum":
                            results[row][target] = Sum(sample, defaultCount, defaultValue, withDefaults);
                            break;
                        case "Count":
                            // Both count rows leave the defaults out; the second counts only the
                            // values that are not 0.
                            results[row][target] = valueCount;
                            break;
                        case "Count (not 0)":
                            results[row][target] = sample.Take(valueCount).Count(value => value != 0);
                            break;
                        case "Mode":
                            results[row][target] = Mode(sample, defaultCount, defaultValue, withDefaults);
                            break;
                        case "Geometric Mean":
                            results[row][target] = GeometricMean(sample, defaultCount, defaultValue, withDefaults);
                            break;
                        case "Harmonic mean":
                            results[row][target] = HarmonicMean(sample, defaultCount, defaultValue, withDefaults);
                            break;
                        case "Mean Difference":
                            results[row][target] = MeanDifference(sample, mean, defaultCount, defaultValue, withDefaults);
                            break;
                        case "Sum of Squared Differences":
                            results[row][target] = SumOfSquaredDifferences(sample, mean, defaultCount, defaultValue, withDefaults);
                            break;
                        case "Median":
                            if (!medianKnown)
                            {
                                // A constant sample has its minimum as the median, so no
                                // interpolation is needed.
                                median = minimum != maximum ? Interpolate(sample, defaultCount, insertPosition, 0.5, minimum, maximum) : minimum;
                                medianKnown = true;
                            }

                            results[row][target] = median;
                            break;
                        case "Median Absolute Deviation":
                            if (!medianKnown)
                            {
                                median = minimum != maximum ? Interpolate(sample, defaultCount, insertPosition, 0.5, minimum, maximum) : minimum;
                                medianKnown = true;
                            }

                            results[row][target] = MedianAbsoluteDeviation(sample, defaultCount, median, defaultValue, withDefaults);
                            break;
                        case "Variance":
                            if (!varianceKnown)
                            {
                                // Variance caching is shared by the variance, standard deviation,
                                // kurtosis and skewness rows, so whichever comes first computes
                                // it.
                                variance = Variance(sample, mean, defaultCount, defaultValue, withDefaults);
                            }

                            results[row][target] = variance;
                            varianceKnown = true;
                            break;
                        case "Standard Deviation":
                            if (!varianceKnown)
                            {
                                variance = Variance(sample, mean, defaultCount, defaultValue, withDefaults);
                            }

                            results[row][target] = Math.Sqrt(variance);
                            varianceKnown = true;
                            break;
                        case "Kurtosis":
                            if (!varianceKnown)
                            {
                                variance = Variance(sample, mean, defaultCount, defaultValue, withDefaults);
                            }

                            results[row][target] = Kurtosis(sample, mean, variance, defaultCount, defaultValue, withDefaults);
                            varianceKnown = true;
                            break;
                        case "Skewness":
                            if (!varianceKnown)
                            {
                                variance = Variance(sample, mean, defaultCount, defaultValue, withDefaults);
                                varianceKnown = true;
                            }

                            results[row][target] = Skewness(sample, mean, variance, defaultCount, defaultValue, withDefaults);
                            break;
                        default:
                            if (!function.StartsWith("P"))
                            {
                                break;
                            }

                            try
                            {
                                // Percentile rows are parsed the same way as in BuildRowNames. The
                                // result goes through Interpolate with the defaults placed
                                // virtually at insertPosition.
                                var prozentWert = double.Parse(function.Substring(1), CultureInfo.InvariantCulture) / 100d;
                                if (prozentWert >= 0 && prozentWert <= 1)
                                {
                                    results[row][target] = minimum != maximum
                                        ? Interpolate(sample, defaultCount, insertPosition, prozentWert, minimum, maximum)
                                        : minimum;
                                }

                                if (prozentWert == 0.5)
                                {
                                    // A P50 row also stores the median, so later Median or Median
                                    // Absolute Deviation rows in this column reuse it.
                                    median = Interpolate(sample, defaultCount, insertPosition, 0.5, minimum, maximum);
                                    medianKnown = true;
                                }
                            }
                            catch (Exception Exception)
                            {
                                // A parse failure is logged, and that row keeps its earlier value.
                                // The loop goes on to the next function.
                                AppShell.ErrorLog.bds(Exception, "Error 2022", parent, GmsManager.Severity.Normal);
                            }

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Starts a run. It returns without effect when EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE is
        /// null or when either count on the data is negative. Otherwise it stores the page and the
        /// new function names and hands the data to the worker. The row names for the new functions
        /// are rebuilt only in OnRunWorkerCompleted.
        /// </summary>
        internal void CNEFNFNAAFOKLKNDMLLNCIPDIJKBHHJMGGNF(GdxPage owner, SymbolViews.SymbolViewData data, string[] functionNames, int OMPGBJBMDGMGCFGKKLEJBJNCLOOFJJNNHKJE, GmsManager.bratezaLMUpLoStruct lmUpLo)
        {
            if (data.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE == null) return;
            if (data.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA < 0) return;
            if (data.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO < 0) return;
            parent = owner;
            includeDefaults = owner.OCJBJEFCKKABDJEBLOOBFBAKNOBNCFPIDIFC;
            BBIAKLBEEJBIBABMBKJHCLFEHKDAFKFOBKKL = functionNames;
            // The count is raised to at least 1, so 0 becomes 1.
            minimumCount = GmsManager.MathBase.Max(data.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, 1);
            OCMHEKCOLKBDEBFIMAGEMOHMHICPMFGBPEGI = OMPGBJBMDGMGCFGKKLEJBJNCLOOFJJNNHKJE;
            BAEHLNCONLHIKKAMLNBNINCDKIINHCAFFMJG.JJGOKINIDFPCKFDBMNKMHEPAPEPJHDLOLOKI(data);
        }

        /// <summary>
        /// Subscribed to the worker but does nothing, so progress reports have no effect.
        /// </summary>
        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (disposed)
                {
                    return;
                }

                // Cancelled or failed runs deliver nothing, and the page keeps what it has.
                if (e.Cancelled || e.Error != null)
                {
                    return;
                }

                if (e.Result == null)
                {
                    // A null result means OnDoWork found nothing to compute or hit an exception,
                    // so the page's JGMGANEEFDJOGELJNBLEPDBPFEMLGEJONIPN is called instead of
                    // delivering results.
                    parent.JGMGANEEFDJOGELJNBLEPDBPFEMLGEJONIPN();
                    return;
                }

                // The result array has the order set in OnDoWork: data, new data columns, new view
                // columns, first column and last column.
                var result = (object[])e.Result;
                var data = (SymbolViews.SymbolViewData)result[0];
                var newColumns = (List<int>)result[1];
                var newColumnsInView = (List<int>)result[2];
                var firstColumn = (int)result[3];
                var lastColumn = (int)result[4];
                var view = new SymbolValues.SymbolValueTable();
                view.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(data, firstColumn, 0, data.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC,
                    lastColumn - firstColumn + 1, data.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, true, null);
                // Row names are rebuilt before computing, because
                // CNEFNFNAAFOKLKNDMLLNCIPDIJKBHHJMGGNF may have replaced the function names.
                BuildRowNames(rowNameSource, out rowNames);
                MJCEOJJACNDAEIOEBFGHKGBKNOPPEBAKIMBE(data, newColumns, firstColumn, lastColumn, newColumnsInView);
                GmsManager.ZeilenNamenUndValues rowsAndValues;
                // This call disposes the view created above once the result is packed.
                CDIGLBBDOEOOHOOLJHEJNGCDEAKDDGJBONGN(data, view, newColumns, firstColumn, lastColumn, newColumnsInView, out rowsAndValues);
                rowNames = rowsAndValues.ZeilenNamen;
                values = rowsAndValues.ValuesMinMaxMean;
                valuesKnown = rowsAndValues.ValuesMinMaxMeanBekanntTrue;
                columnWidths = rowsAndValues.SpaltenBreiteSumMinMax;
                // The computation returns early on dispose, so the check is repeated before
                // anything is handed to the page.
                if (disposed)
                {
                    return;
                }

                parent.BLDDGACJPGCHPPNABCIFHBMCAIJAGPNABFLP(rowsAndValues);
            }
            catch (Exception Exception)
            {
                if (!disposed)
                    AppShell.ErrorLog.bds(Exception, "Error 12300", parent, GmsManager.Severity.Normal);
            }
        }

        /// <summary>
        /// Get ready for calculation, to be started via worker
        /// </summary>
        internal void HAOODPMHEJBBHBEPGNBKMELFKJJHAPGKBDLG(
            SymbolViews.SymbolViewData data, int firstColumn,
            ref int lastColumn, out SymbolValues.SymbolValueTable view, out List<int> newColumns, out List<int> newColumnsInView, out bool nothingNew)
        {
            // nothingNew stays true when the data lacks the arrays the column scan needs, because
            // the method returns before the scan.
            nothingNew = true;
            values = data.MHKMDFGFDICHACCJGGKBBHPBCNMILOCMOKOH;
            // ToArray copies the flags, so marking columns as known later does not change the
            // array held by the data.
            valuesKnown = data.MOJEGMAOAHDKFOLJFCDJKEIEGGNEEPHBCLDH.ToArray();
            if (values != null && values.Length == 0)
            {
                // Clamps the scan to the width of the existing results table. An empty table stops
                // the scan. Example: a table 8 columns wide and a last column of 12 give 8.
                lastColumn = 0;
            }
            else if (values != null && values[0].Length < lastColumn)
            {
                lastColumn = values[0].Length;
            }

            newColumns = new List<int>();
            newColumnsInView = new List<int>();
            view = new SymbolValues.SymbolValueTable();
            view.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(data, firstColumn, 0, data.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC,
                lastColumn - firstColumn + 1, data.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, true, null);
            // One slot per key, plus one extra slot when the DGFDEIBHEAIKOPHHMIEOEEGHPOOOHDBCAAMO
            // flag is set.
            var indices = new int[data.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA + (data.DGFDEIBHEAIKOPHHMIEOEEGHPOOOHDBCAAMO ? 1 : 0)];
            int[] combination = null;
            if (data.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG == null || data.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ == null)
            {
                return;
            }

            for (var column = firstColumn; column < lastColumn; column++)
            {
                var found = true;
                view.JDKAPJNPNPMNKJCJPNBEENNAIEGEAFNBEMOA(ref indices, column, true);
                // In the combination show modes, the view column is mapped to its data column
                // through the key combination. A column with no matching combination is skipped.
                var target = ShowCombinationsHash.Contains(data.NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ)
                    ? view.APHCOFAIDJOFNHNGNIOLHNGIHELDHEDJBGBI(indices, column, ref combination, out found)
                    : column;
                if (!found)
                {
                    continue;
                }

                // A column is recomputed only when its flag is false and it has no width yet. The
                // flag and width are indexed by view column, and the data column goes into
                // newColumns.
                if (!valuesKnown[column] && (columnWidths == null || columnWidths[column] == 0))
                {
                    newColumns.Add(target);
                    newColumnsInView.Add(column);
                }

                // Any column that was found clears nothingNew, even an already known one. The
                // completion handler then repacks and delivers the results again.
                nothingNew = false;
            }
        }

        internal void MJCEOJJACNDAEIOEBFGHKGBKNOPPEBAKIMBE(SymbolViews.SymbolViewData data, List<int> neueSpalten, int firstColumn, int lastColumn, List<int> neueSpaltenImGesamtView)
        {
            // Results are written at the view columns in neueSpaltenImGesamtView, and values are
            // read from the data columns in neueSpalten. The two lists must stay aligned entry by
            // entry.
            ComputeStatistics(data, rowNames, ref values, neueSpalten.ToArray(), neueSpaltenImGesamtView.ToArray());
            for (var i = 0; i < neueSpalten.Count; i++)
            {
                // The known flags follow the view columns the results were written to. Positions
                // past the array are ignored.
                if (neueSpaltenImGesamtView[i] < valuesKnown.Length)
                {
                    valuesKnown[neueSpaltenImGesamtView[i]] = true;
                }
            }
        }

        /// <summary>
        /// Copies the data's index list, or uses an empty one, and lets the view update it for the
        /// new columns. It then packs the row names, values, known flags, indices and view width
        /// into rowsAndValues. The view is disposed here, so callers must not use it afterwards.
        /// </summary>
        internal void CDIGLBBDOEOOHOOLJHEJNGCDEAKDDGJBONGN(SymbolViews.SymbolViewData data, SymbolValues.SymbolValueTable view, List<int> neueSpalten, int firstColumn, int lastColumn, List<int> neueSpaltenImGesamtView, out GmsManager.ZeilenNamenUndValues rowsAndValues)
        {
            int[] indices = data.CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC == null ? new int[0] : data.CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.ToArray();
            view.OGPPIGLFBFNMDNDFKOEEAGMIDDDMHKDIKFCC(data, neueSpalten, ref indices);
            rowsAndValues = new GmsManager.ZeilenNamenUndValues(rowNames, values, valuesKnown, indices, view.JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL);
            view.Dispose();
        }

        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var data = (SymbolViews.SymbolViewData)e.Argument;
                var firstColumn = data.EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL;
                // The column range is the data's start column plus its column count.
                var lastColumn = firstColumn + data.JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL;
                SymbolValues.SymbolValueTable view;
                List<int> newColumns;
                List<int> newColumnsInView;
                bool nothingNew;
                // This call also replaces values and valuesKnown on this instance, which
                // OnRunWorkerCompleted later computes into.
                HAOODPMHEJBBHBEPGNBKMELFKJJHAPGKBDLG(data, firstColumn, ref lastColumn, out view, out newColumns, out newColumnsInView, out nothingNew);
                // Symbols of the default type and alias symbols yield a null result and are not
                // computed.
                if (data.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolTyp == default(GmsManager.SymbolTypen)
                    || data.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolTyp == GmsManager.SymbolTypen.BRATEZAAlias)
                {
                    e.Result = null;
                    return;
                }

                // Nothing is sent back only when no column needs work and none was found. Found
                // but already known columns still produce a result, so the page is refreshed.
                if (newColumns.Count == 0 && nothingNew)
                {
                    e.Result = null;
                    return;
                }

                // The range is read again from the data, because the call above may have clamped
                // lastColumn through its ref parameter. The completion handler gets the unclamped
                // range.
                firstColumn = data.EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL;
                lastColumn = firstColumn + data.JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL;
                e.Result = new object[] { data, newColumns, newColumnsInView, firstColumn, lastColumn };
            }
            catch (Exception Exception)
            {
                // An exception is logged unless the engine is disposed. e.Result stays unset,
                // which OnRunWorkerCompleted handles as a null result.
                if (!disposed)
                    AppShell.ErrorLog.bds(Exception, "Error 12301", parent, GmsManager.Severity.Normal);
            }
        }
    }
}
