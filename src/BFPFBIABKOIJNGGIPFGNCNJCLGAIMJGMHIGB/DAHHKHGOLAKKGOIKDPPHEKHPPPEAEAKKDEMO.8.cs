using System;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BFPFBIABKOIJNGGIPFGNCNJCLGAIMJGMHIGB
{
    internal partial class DAHHKHGOLAKKGOIKDPPHEKHPPPEAEAKKDEMO
    {
        // Taken over from the symbol data when loading.
        internal int[] BPOGPBCODLANOCIIOOIJHEEPPHFMJJGNDJMK;
        internal int[] CEMCILGFIIMDMFJNIJAJLEDFHNNDAFEMMMKO;
        internal int[][] NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH;
        internal bool MEFGADEAJIMOJFDJEICMFOPPKNLAEOMEPFIB;

        /// <summary>
        /// Binary search of a key among the stored label positions (one row per dimension,
        /// ordered by the dimensions in turn), leaving out the value dimension; found is cleared
        /// and the insertion point returned when no entry matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int KJDNDNNJAMNNJBBMNKEEEKEKKKOOFEMFEEBJ(int[][] table, int[] key, int low, int high, ref bool found, int valueDimension)
        {
            found = true;
            if (high < low)
            {
                found = false;
                return low;
            }
            int middle = low + high >> 1;
            for (int d = 0; d < table.Length; d++)
            {
                if (d == valueDimension) continue;
                if (key[d] > table[d][middle])
                    return KJDNDNNJAMNNJBBMNKEEEKEKKKOOFEMFEEBJ(table, key, middle + 1, high, ref found, valueDimension);
                if (key[d] < table[d][middle])
                    return KJDNDNNJAMNNJBBMNKEEEKEKKKOOFEMFEEBJ(table, key, low, middle - 1, ref found, valueDimension);
            }
            return middle;
        }

        /// <summary>
        /// Measures the value columns from the first one on, as far as the grid of the view has
        /// room, into widths, the caller's copy of the view's value widths; the widths of the Sum/Min/Max grid count
        /// where they are larger.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OGPPIGLFBFNMDNDFKOEEAGMIDDDMHKDIKFCC(CAJDHFPHFMBPMOODJBINGBAGMINKPFKGPGGH.HJEFDBDPAOFKKNHCFBEENELMMAAMDABNHCOP view, System.Collections.Generic.List<int> neueSpalten, ref int[] widths)
        {
            ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD = view;
            OHEBENHADIMLMEBCCABBONGNFFKFPMNKHBJN = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OEMIJGNKHBBAPMJKFGKEJBLBBJFLBBMPEMEI();
            double[][] values = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE;
            IAPJCGKBDOLCMFOJGOACFGACNBANHPMAOBDP = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IAPJCGKBDOLCMFOJGOACFGACNBANHPMAOBDP;
            // At least 1, even when the view has no key columns.
            JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL = Math.Max(ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ.Length, 1);
            ALPBEBCPJDKNICLMDAOEHLDLHLFCBBONJBAP = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.ALPBEBCPJDKNICLMDAOEHLDLHLFCBBONJBAP;
            INNMEGGGMMHGFGEIPKGIDDPIHANMBDPMEPHD = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.INNMEGGGMMHGFGEIPKGIDDPIHANMBDPMEPHD;
            OMMBKIHGNHMACLMDOMPHBJNPACPKGCGCFCKD = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OMMBKIHGNHMACLMDOMPHBJNPACPKGCGCFCKD;
            VALDAREN.LDOLAMKIDPBPCAKPIDFPPBDJOJPANJCLGGBB.CJMGJBLHNMBPCJEDCMHNNCHOFCJAFGPPMKOE(ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN(), false,
                out JOKGLBMEOCAFLJBKIGHNJAOMNFDGNBJLCNHB, out EJALPJBGELGPJFBNKOHBCGJOLDAFBKFJPCFE, out DKFEBMFELFIAAALAOPKIJHDHCALHHIMHIMKC);
            // Bounding by widths.Length keeps the loop inside the copied widths.
            int last = Math.Min(KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, widths.Length);
            // A width of -1 skips measuring, as does a view not prepared yet (no value columns), and
            // widths keeps the view's values.
            if (OHEBENHADIMLMEBCCABBONGNFFKFPMNKHBJN <= -1 || last == 0)
                return;
            using (var graphics = new Eto.Drawing.Graphics(new Eto.Drawing.Bitmap(OHEBENHADIMLMEBCCABBONGNFFKFPMNKHBJN + 100, 22, Eto.Drawing.PixelFormat.Format24bppRgb)))
            {
                // Key columns always take their room before any value column is counted.
                KMMDKLDLOGDBIODDPANBLPHMDJEHFFCBIGBH = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF.Sum();
                for (int column = EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL; column < last; column++)
                {
                    // Columns past the used-up width keep their earlier widths.
                    if (KMMDKLDLOGDBIODDPANBLPHMDJEHFFCBIGBH >= OHEBENHADIMLMEBCCABBONGNFFKFPMNKHBJN)
                        break;
                    MeasureColumn(graphics, values, column, ref widths[column]);
                    KMMDKLDLOGDBIODDPANBLPHMDJEHFFCBIGBH += Math.Max(IAPJCGKBDOLCMFOJGOACFGACNBANHPMAOBDP[column], widths[column]);
                }
            }
        }

        // Measures the widest value of one column; the result only replaces the width given.
        void MeasureColumn(Eto.Drawing.Graphics graphics, double[][] data, int column, ref int width)
        {
            KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO = Math.Max(KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, 1);
            int padding = VALDAREN.LDOLAMKIDPBPCAKPIDFPPBDJOJPANJCLGGBB.FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN * 2;
            // The padding is removed before measuring and added back afterwards. With width 80
            // and padding 6, a text of 90.2 gives 91 + 6 = 97.
            float textWidth = width - padding;
            double[] columnValues = new double[data.Length];
            // When column lies beyond the first row every value stays 0.
            if (data.Length == 0 || column < data[0].Length)
                for (int p = 0; p < data.Length; p++)
                    columnValues[p] = data[p][column];
            MFJIJDPOFHJHOCELNMPNLDCAEGPECEKJACEL(graphics, GJHNGJDDJNCOEMHMBGIHFLEGEPGNDEFHDAHC(columnValues, false), ref textWidth, ALPBEBCPJDKNICLMDAOEHLDLHLFCBBONJBAP);
            width = GmsManager.MathBase.Ceiling(textWidth) + padding;
            JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL++;
        }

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
            int[][] ranges = IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(GmsManager.ColumnRowsBoth.Col, fromColumn, 1, KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF, IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);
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
