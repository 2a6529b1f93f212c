/*
 * Adds a new keyed column or row to a grid of symbol values, after checking that the chosen key
 * names are not already present. BJJHPIMPFMIBGCEANMHCAGIBHLKMJAIFHENK drives the flow: it calls
 * COHAAMEBMPBNIFLMECPEPNFDKFNPDHHCBMOE, which runs JPKJIDKMHAAMNEMKNHMDDJAIANLKLMLLLGPE to test
 * the names and collect one index array per dimension. AddKeyEntries then turns those indices and
 * the nonzero pending values into label strings and writes them through a fresh SymbolValueTable.
 * Column mode (OGMCGONFMMCGHMFCGNLABFLDGNGEKMAFDGEK) or row mode
 * (KFDEPOFPCCGPDDOBCDKOIIOKJDEDLJCNEEEB) must be set, with the pending values and names, before
 * the call. BPDJMLLJPJFINJDELPBPFNHEHCHMGGDFKNKI clears that state after a successful add.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALDAREN
{
    partial class GdxTableGrid : GridControls.DrawableGrid
    {
        /// <summary>
        /// Returns ResultTrue when the key names in the second argument already exist, and
        /// ResultError when OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK is null. Otherwise it returns
        /// ResultFalse and fills the ref array with one int index array per dimension. The mode
        /// decides which array GCHLKNIFPBPHCPIOIHDFHDBNKHFEEOCFNGDP checks against. Column mode
        /// checks CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, then reads rows. Row mode checks
        /// AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, then reads columns. With neither flag set,
        /// FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.columnRowBoth chooses, crossed in the same way.
        /// </summary>
        internal GmsManager.ResultTrueFalseError JPKJIDKMHAAMNEMKNHMDDJAIANLKLMLLLGPE(ref int[][] gdxZeilenOderSpaltenNummernAlle, string[][] bratezaLMUpLoStringsAuchAlle)
        {
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK == null)
            {
                return GmsManager.ResultTrueFalseError.ResultError;
            }

            // Caches the source's IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC on this grid, because the
            // OAMC and IBDA calls below read it from here.
            IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC;

            // None remains only when no flag is set and FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP is
            // null or is neither Col nor Row. In that case ResultFalse comes back and the ref
            // array is left as passed.
            var cols = GmsManager.ColumnRowsBoth.None;

            GmsManager.ResultTrueFalseError result;

            if (OGMCGONFMMCGHMFCGNLABFLDGNGEKMAFDGEK)
            {
                result = GCHLKNIFPBPHCPIOIHDFHDBNKHFEEOCFNGDP(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, bratezaLMUpLoStringsAuchAlle);

                // Only ResultFalse means "not found, go on". ResultTrue and ResultError are handed
                // straight back, and the caller shows a message on ResultTrue and stops on
                // ResultError.
                if (result != GmsManager.ResultTrueFalseError.ResultFalse)
                {
                    return result;
                }

                cols = GmsManager.ColumnRowsBoth.Row;
            }
            else if (KFDEPOFPCCGPDDOBCDKOIIOKJDEDLJCNEEEB)
            {
                result = GCHLKNIFPBPHCPIOIHDFHDBNKHFEEOCFNGDP(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, bratezaLMUpLoStringsAuchAlle);

                if (result != GmsManager.ResultTrueFalseError.ResultFalse)
                {
                    return result;
                }

                cols = GmsManager.ColumnRowsBoth.Col;
            }
            else if (FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP != null)
            {
                if (FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.columnRowBoth == GmsManager.ColumnRowsBoth.Col)
                {
                    result = GCHLKNIFPBPHCPIOIHDFHDBNKHFEEOCFNGDP(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, bratezaLMUpLoStringsAuchAlle);

                    if (result != GmsManager.ResultTrueFalseError.ResultFalse)
                    {
                        return result;
                    }

                    cols = GmsManager.ColumnRowsBoth.Row;
                }
                else if (FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.columnRowBoth == GmsManager.ColumnRowsBoth.Row)
                {
                    result = GCHLKNIFPBPHCPIOIHDFHDBNKHFEEOCFNGDP(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, bratezaLMUpLoStringsAuchAlle);

                    if (result != GmsManager.ResultTrueFalseError.ResultFalse)
                    {
                        return result;
                    }

                    cols = GmsManager.ColumnRowsBoth.Col;
                }
            }

            if (cols == GmsManager.ColumnRowsBoth.None)
            {
                return GmsManager.ResultTrueFalseError.ResultFalse;
            }

            var getBratezaColOrRowNamesNumbers = new SymbolValues.SymbolValueTable();

            int columnOrRowNumber;

            // If either KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI or
            // OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF is positive, the table starts at position 0.
            // Otherwise it starts at FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.ZeilenOderSpaltenNummer,
            // so that path needs FDMN to be non-null.
            if (KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI > 0 || OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF > 0)
            {
                columnOrRowNumber = 0;
            }
            else
            {
                columnOrRowNumber = FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.ZeilenOderSpaltenNummer;
            }

            // In row mode the start position goes in OAMC's third argument and the count 1 in its
            // fifth. Column mode below swaps these: the position goes second and the 1 goes sixth.
            if (cols != GmsManager.ColumnRowsBoth.Col)
            {
                getBratezaColOrRowNamesNumbers.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO(), 0, columnOrRowNumber, IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, 1,
                    NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, true, null);

                gdxZeilenOderSpaltenNummernAlle = getBratezaColOrRowNamesNumbers.IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(cols, 0, NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA,
                    NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ,
                    NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA, IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);

                // Every path past the existence check returns ResultFalse, so the collected
                // indices reach the caller only through the ref array.
                return GmsManager.ResultTrueFalseError.ResultFalse;
            }

            getBratezaColOrRowNamesNumbers.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO(), columnOrRowNumber, 0, IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC,
                NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, 1, true, null);

            // When KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO is 1 and
            // EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE is null, the table is not consulted. The single
            // dimension becomes a new array holding all of bratezaLMUpLoValsArray.
            if (NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO == 1 && NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE == null)
            {
                gdxZeilenOderSpaltenNummernAlle = new int[1][];

                gdxZeilenOderSpaltenNummernAlle[0] = Enumerable.ToArray(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC.bratezaLMUpLoValsArray);

                return GmsManager.ResultTrueFalseError.ResultFalse;
            }

            // Here KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO is this grid's own field, not the member
            // tested just above.
            gdxZeilenOderSpaltenNummernAlle = getBratezaColOrRowNamesNumbers.IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(cols, 0, KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO,
                NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF,
                IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);

            return GmsManager.ResultTrueFalseError.ResultFalse;
        }

        /// <summary>
        /// Runs the existence check for the pending names in OGNLNCFCPFMFNNCKIILHCFBKNLJALIHDFEDH
        /// and, if the names are new, adds the entries. keyExists is true only after the duplicate
        /// message. terminateLesenTab is whatever AddKeyEntries reports.
        /// </summary>
        internal virtual void COHAAMEBMPBNIFLMECPEPNFDKFNPDHHCBMOE(out bool keyExists, out bool terminateLesenTab)
        {
            keyExists = false;
            terminateLesenTab = false;

            // With neither mode flag set, nothing is checked or added and both outs stay false, so
            // BJJHPIMPFMIBGCEANMHCAGIBHLKMJAIFHENK goes on to reset and returns true.
            if (!OGMCGONFMMCGHMFCGNLABFLDGNGEKMAFDGEK && !KFDEPOFPCCGPDDOBCDKOIIOKJDEDLJCNEEEB)
            {
                return;
            }

            int[][] gdxZeilenOderSpaltenNummernAlle = new int[0][];

            GmsManager.ResultTrueFalseError result = this.JPKJIDKMHAAMNEMKNHMDDJAIANLKLMLLLGPE(ref gdxZeilenOderSpaltenNummernAlle, OGNLNCFCPFMFNNCKIILHCFBKNLJALIHDFEDH);

            // ResultError (no source object) ends silently with both outs false.
            if (result == GmsManager.ResultTrueFalseError.ResultError)
            {
                return;
            }

            if (result == GmsManager.ResultTrueFalseError.ResultTrue)
            {
                Eto.Forms.MessageBox.Show("The " + (OGMCGONFMMCGHMFCGNLABFLDGNGEKMAFDGEK ? "column" : "row")
                    + " with the selected key names already exists. Please choose other key names.", Eto.Forms.MessageBoxType.Information);
                keyExists = true;
                return;
            }

            // The daten array is crossed from the one used in the check: column mode passes
            // AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ and row mode passes
            // CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM. Its entries mark which dimensions take labels
            // from bratezaLMUpLoArray.
            this.AddKeyEntries(gdxZeilenOderSpaltenNummernAlle, OGMCGONFMMCGHMFCGNLABFLDGNGEKMAFDGEK ?
                    NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ :
                    NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, out terminateLesenTab);
        }

        /// <summary>
        /// Builds one label list per dimension and one value per entry, then writes them as new
        /// columns or rows. The index arrays must cover every nonzero position of
        /// MMDJAHJMNKNDCCDOBENCLDHCCPFEFNKJJMNG, because index[p][o] is read for each such o.
        /// </summary>
        private void AddKeyEntries(int[][] gdxZeilenOderSpaltenNummernAlle,
            int[] daten, out bool terminateLesenTab)
        {
            terminateLesenTab = false;

            var bratezaLMUpLoStringsAuchAlle = new List<List<string>>();

            var gdxWerteAlle = new List<double>();

            var keyNames = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;

            string[][] bratezaLMUpLoStringsAuchAllejagged;

            for (int m = 0; m < gdxZeilenOderSpaltenNummernAlle.Length; m++)
            {
                bratezaLMUpLoStringsAuchAlle.Add(new List<string>());
            }

            // Zero values are skipped. For example, values {0, 5.5, 0, 2} take labels from
            // positions 1 and 3 of each index array and give gdxWerteAlle {5.5, 2}.
            for (int o = 0; o < MMDJAHJMNKNDCCDOBENCLDHCCPFEFNKJJMNG.Length; o++)
            {
                if (MMDJAHJMNKNDCCDOBENCLDHCCPFEFNKJJMNG[o] == 0d)
                {
                    continue;
                }

                // Labels for entry o are added to every dimension in the same pass, so all lists
                // grow together and stay aligned with gdxWerteAlle.
                for (int p = 0; p < gdxZeilenOderSpaltenNummernAlle.Length; p++)
                {

                    // A dimension whose daten entry equals the marker gets its label from
                    // bratezaLMUpLoArray through the value index, not from keyNames. Dimensions
                    // beyond the length of daten always use keyNames.
                    if (daten.Length <= p || daten[p] != NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)
                    {
                        bratezaLMUpLoStringsAuchAlle[p].Add(keyNames[gdxZeilenOderSpaltenNummernAlle[p][o]]);
                        continue;
                    }

                    bratezaLMUpLoStringsAuchAlle[p].Add(
                        GmsManager.Base.bratezaLMUpLoArray[OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC.bratezaLMUpLoValsArray[gdxZeilenOderSpaltenNummernAlle[p][o]]]);

                }

                gdxWerteAlle.Add(MMDJAHJMNKNDCCDOBENCLDHCCPFEFNKJJMNG[o]);
            }

            // When every value is zero or there are no values, one entry is still written from the
            // first index of each dimension. This needs at least one dimension holding at least
            // one index.
            if (gdxWerteAlle.Count == 0)
            {
                double value = 0d;

                if (daten.Length != 0 && daten[0] == NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)
                {
                    bratezaLMUpLoStringsAuchAlle[0].Add(
                        GmsManager.Base.bratezaLMUpLoArray[OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC.bratezaLMUpLoValsArray[gdxZeilenOderSpaltenNummernAlle[0][0]]]);

                    // Only dimension 0 sets the value, from its code: 2 gives negative infinity, 3
                    // gives positive infinity, 4 gives 1, and any other code keeps 0.
                    switch (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC.bratezaLMUpLoValsArray[gdxZeilenOderSpaltenNummernAlle[0][0]])
                    {
                        case 2:
                            value = Double.NegativeInfinity;
                            break;
                        case 3:
                            value = Double.PositiveInfinity;
                            break;
                        case 4:
                            value = 1;
                            break;
                    }
                }
                else
                {
                    bratezaLMUpLoStringsAuchAlle[0].Add(keyNames[gdxZeilenOderSpaltenNummernAlle[0][0]]);
                }

                // Later dimensions pick their label the same way as in the main loop but always at
                // index 0.
                for (int p = 1; p < gdxZeilenOderSpaltenNummernAlle.Length; p++)
                {
                    if (daten.Length <= p || daten[p] != NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)
                    {
                        bratezaLMUpLoStringsAuchAlle[p].Add(keyNames[gdxZeilenOderSpaltenNummernAlle[p][0]]);
                        continue;
                    }

                    bratezaLMUpLoStringsAuchAlle[p].Add(
                        GmsManager.Base.bratezaLMUpLoArray[OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC.bratezaLMUpLoValsArray[gdxZeilenOderSpaltenNummernAlle[p][0]]]);
                }

                gdxWerteAlle.Add(value);
            }

            bratezaLMUpLoStringsAuchAllejagged = new string[bratezaLMUpLoStringsAuchAlle.Count][];

            for (int v = 0; v < gdxZeilenOderSpaltenNummernAlle.Length; v++)
            {
                bratezaLMUpLoStringsAuchAllejagged[v] = new string[bratezaLMUpLoStringsAuchAlle[v].Count];
            }

            // Each dimension's list becomes its own array, in dimension order.
            for (int v = 0; v < gdxZeilenOderSpaltenNummernAlle.Length; v++)
            {
                bratezaLMUpLoStringsAuchAllejagged[v] = bratezaLMUpLoStringsAuchAlle[v].ToArray();
            }

            var addEntries = new SymbolValues.SymbolValueTable();

            // The new table is set up at offsets 0, 0 with counts 1, 1 before entries are added.
            addEntries.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO(), 0, 0,
                OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, 1, 1, true, null);

            // Column mode puts all values in one row, so {5.5, 2} becomes [[5.5, 2]]. The pending
            // names go first and the generated labels second.
            if (OGMCGONFMMCGHMFCGNLABFLDGNGEKMAFDGEK)
            {
                var gdxWerteAlleJagged = new double[1][];

                gdxWerteAlleJagged[0] = gdxWerteAlle.ToArray();

                addEntries.NBBJCNNOIIHKGKHPNGBONDEBJCMMCMKNDECI(OGNLNCFCPFMFNNCKIILHCFBKNLJALIHDFEDH, bratezaLMUpLoStringsAuchAllejagged,
                    gdxWerteAlleJagged, out int addedColumns, false, true);

                return;
            }

            // Row mode puts each value in its own one-element row, so {5.5, 2} becomes [[5.5],
            // [2]]. The label arguments are swapped relative to column mode.
            var gdxWerteZeilenJagged = new double[gdxWerteAlle.Count][];

            for (var tab = 0; tab < gdxWerteAlle.Count; tab++)
            {
                gdxWerteZeilenJagged[tab] = new [] { gdxWerteAlle[tab] };
            }

            addEntries.NBBJCNNOIIHKGKHPNGBONDEBJCMMCMKNDECI(bratezaLMUpLoStringsAuchAllejagged, OGNLNCFCPFMFNNCKIILHCFBKNLJALIHDFEDH,
                gdxWerteZeilenJagged, out int addedRows, false, true);
        }

        /// <summary>
        /// Clears the pending values and names, the three flags and
        /// MHABLDCBOJIPHHADLOHAODLKDAFDJBHOALHN, and re-enables
        /// CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.
        /// </summary>
        internal void BPDJMLLJPJFINJDELPBPFNHEHCHMGGDFKNKI()
        {
            MMDJAHJMNKNDCCDOBENCLDHCCPFEFNKJJMNG = null;
            OGNLNCFCPFMFNNCKIILHCFBKNLJALIHDFEDH = null;
            KFDEPOFPCCGPDDOBCDKOIIOKJDEDLJCNEEEB = false;
            JIHOKMJLMLEFIBALANLECCKMNCPLEKNFMIGE = false;
            OGMCGONFMMCGHMFCGNLABFLDGNGEKMAFDGEK = false;
            MHABLDCBOJIPHHADLOHAODLKDAFDJBHOALHN = null;
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
        }

        /// <summary>
        /// Returns false when the names exist or AddKeyEntries asks to stop, and true after the add
        /// and reset. Both false paths re-enable CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.
        /// </summary>
        internal bool BJJHPIMPFMIBGCEANMHCAGIBHLKMJAIFHENK(int xAnzahldim, bool mengeGiven)
        {
            COHAAMEBMPBNIFLMECPEPNFDKFNPDHHCBMOE(out var keyExists, out var terminateLesenTab);

            if (keyExists)
            {
                // On a duplicate, MHABLDCBOJIPHHADLOHAODLKDAFDJBHOALHN becomes a fresh all-false
                // array of xAnzahldim entries. The pending values, names and mode flags are kept,
                // unlike on the success path.
                MHABLDCBOJIPHHADLOHAODLKDAFDJBHOALHN = new bool[xAnzahldim];
                CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                return false;
            }

            if (terminateLesenTab)
            {
                CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                return false;
            }

            BPDJMLLJPJFINJDELPBPFNHEHCHMGGDFKNKI();

            // Both control values are read after the reset but are used only when mengeGiven is
            // true.
            var rowValue = KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value;
            var colValue = ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value;

            if (mengeGiven)
            {
                OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.CHJHPCPMAELFOAHIBJCJNGDHBLCCHKMFNCEJ(rowValue, colValue, false, true, true);
            }

            return true;
        }
    }
}
