using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace BFPFBIABKOIJNGGIPFGNCNJCLGAIMJGMHIGB
{
    internal partial class DAHHKHGOLAKKGOIKDPPHEKHPPPEAEAKKDEMO
    {
        /// <summary>
        /// The widest text a column of values can take: with a fixed decimal count a sample of
        /// 8s as long as the largest integer part, else the longest formatted value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GJHNGJDDJNCOEMHMBGIHFLEGEPGNDEFHDAHC(double[] numbers, bool alternative)
        {
            // Set symbols carry no numbers, so a one-letter text is measured instead.
            if (IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolTyp == GmsManager.SymbolTypen.Set)
                return "N";
            if (IMLHOJOJIEKKKGKNEDOPFGEBGPCMCNLBIMDE < 0)
            {
                string widest = "";
                for (int v = 1; v < numbers.Length; v++)
                {
                    string text = FormatSampleValue(numbers[v], alternative);
                    if (text.Length > widest.Length)
                        widest = text;
                }
                // The appended comma widens the measured text by one character.
                return widest + ",";
            }
            double max = numbers.Length == 0 ? 0 : numbers[0];
            double min = max;
            for (int o = 1; o < numbers.Length; o++)
            {
                if (max < numbers[o]) max = numbers[o];
                else if (min > numbers[o]) min = numbers[o];
            }
            // A minus sign counts as a digit: max 5 and min -120 give 4, so the sample is 8888.
            int digits = Math.Max(((int)max).ToString().Length, ((int)min).ToString().Length);
            double sample = 8d;
            for (int p = 1; p < digits; p++)
                sample = sample * 10d + 8d;
            return FormatSampleValue(sample, alternative);
        }

        // Formats with the small, medium or large format (or their alternatives) by magnitude.
        string FormatSampleValue(double value, bool alternative)
        {
            string format = value < 1000d ? (alternative ? PFIOPFBGICMHMNGAPLMDLKLLMANLIFLBHIGK : JOKGLBMEOCAFLJBKIGHNJAOMNFDGNBJLCNHB)
                : value < 100000000000d ? (alternative ? FFAHJCLLLFCNBDLKOBJKMMDBLJIBBFFKHMNM : EJALPJBGELGPJFBNKOHBCGJOLDAFBKFJPCFE)
                : (alternative ? MJFOBHFANOEIECMBLJNDLIBAFJDOBFLMFADK : DKFEBMFELFIAAALAOPKIJHDHCALHHIMHIMKC);
            return string.Format(CultureInfo.InvariantCulture, format, value);
        }

        /// <summary>
        /// The label index of each column dimension for the value column at the given index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        int[] IPDIGABLFBAHJBPDMHABIECIIPMNHOEOAJCK(int fromColumn)
        {
            int[][] ranges = IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(GmsManager.ColumnRowsBoth.Col, fromColumn, JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL, KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF, IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);
            int[] starts = new int[ranges.Length];
            for (int index = 0; index < starts.Length; index++)
            {
                try
                {
                    // Only the first index of each range is kept as that column's start.
                    starts[index] = ranges[index][0];
                }
                catch (Exception ex)
                {
                    HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.bds(ex, "Error P0007", ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD, GmsManager.Severity.Normal);
                    return starts;
                }
            }
            return starts;
        }
    }
}
