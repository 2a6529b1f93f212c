/*
 * Matches table rows against domain combinations and collects one value per row, as part of
 * SymbolValueTable. NCIMEMOIGDLDGAFLEIEJIJGFGPMJFEDDIIGA and CalculateCompliesWithIndices choose a
 * domain index by display mode and get domain sizes from NAINCLBNNFAGKJEBAJDCLPHNDOGABGEJNLIB.
 * They then return early with null or an empty array, or pass the work to GetMassSums or
 * JFEHPBENKBCIJOOLDELODPKPJJEECMGMOHDD. GetMassSums walks the slots and uses CheckAllPositions,
 * which calls CheckPosition for each row column, to decide whether the current candidate fits.
 * FindCombination builds the column and row index vector for one cell and looks up which
 * combination it matches. The mode field NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ, its membership in
 * ShowCombinationsHash and the table DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI steer every path.
 */
using System.Windows.Forms;
using SymbolValues;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows;

namespace SymbolValues
{
    internal partial class SymbolValueTable : IDisposable
    {
        #region Functions
        /// <summary>
        /// Tests row column cI of row y against a candidate combination by comparing the row value
        /// from BNMJNBELCKEGPDFBAMGGIHMNHFMPJLOPELDM with the candidate's value in that column.
        /// When g is set, the candidate is read directly at formerIndexInDoaminColsRows; otherwise
        /// it is located through GAEAONDNPONHFOEOLJAEAKANDPBEMJBKOILI from
        /// formerPositionInDomainCol. currentIndexInDoaminColsRows is passed by ref, so successive
        /// calls from CheckAllPositions share its progress.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool CheckPosition(int x, int y, int cI, bool g, int formerIndexInDoaminColsRows, int formerPositionInDomainCol, ref int currentIndexInDoaminColsRows)
        {
            // Maps the row-column slot cI to its column in the combination table.
            int column = AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ[cI];
            // A column below HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA that has no entries cannot match
            // anything, so the check fails before any lookup.
            if (column < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA && DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[column].Length == 0)
            {
                return false;
            }
            int target = BNMJNBELCKEGPDFBAMGGIHMNHFMPJLOPELDM(GmsManager.ColumnRowsBoth.Row, BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA, AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, y, cI, ref currentIndexInDoaminColsRows, false);
            // Direct mode compares against the entry at the given index in this column.
            if (g)
            {
                return target == DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[column][formerIndexInDoaminColsRows];
            }
            int singlepos = GAEAONDNPONHFOEOLJAEAKANDPBEMJBKOILI(DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length, formerPositionInDomainCol, column, HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA);
            int rightValue;
            // The column equal to HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA is not read from the table;
            // the computed position itself is the comparison value.
            if (column == HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)
            {
                rightValue = singlepos;
            }
            else
            {
                rightValue = DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[column][singlepos];
            }
            // When KBMBPJDDFMIMGLAEENABJIDBINKOPFFOHFDH is set, stored values of ordinary columns
            // are translated through HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC before comparing, so
            // target must be in that translated form.
            if (KBMBPJDDFMIMGLAEENABJIDBINKOPFFOHFDH && column != HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)
            {
                rightValue = HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC[column][rightValue];
            }
            return target == rightValue;
        }

        /// <summary>
        /// Returns true only if each row column of row y passes CheckPosition, and stops at the
        /// first failure. When IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE is zero, no check runs and the
        /// result is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool CheckAllPositions(int x, int y, bool g, int formerIndexInDoaminColsRows, int formerPositionInDomainCol)
        {
            bool allok = true;
            int currentIndexInDoaminColsRows = 0;
            int mode = (int)NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ;
            if (mode < 1 || mode > 3)
            {
                // Outside modes 1 to 3, the shared index starts at 0 and the columns are checked
                // from last to first.
                for (int cI = IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE - 1; cI >= 0 && allok; cI--)
                {
                    allok = CheckPosition(x, y, cI, g, formerIndexInDoaminColsRows, formerPositionInDomainCol, ref currentIndexInDoaminColsRows);
                }
                return allok;
            }
            // In modes 1 to 3, the shared index starts at y, or at
            // FOAGJIJHAJCHKJCNFPPBADOLNICDIIELPJGA[y] when that remap exists, and the columns are
            // checked from first to last.
            if (FOAGJIJHAJCHKJCNFPPBADOLNICDIIELPJGA != null)
            {
                currentIndexInDoaminColsRows = FOAGJIJHAJCHKJCNFPPBADOLNICDIIELPJGA[y];
            }
            else
            {
                currentIndexInDoaminColsRows = y;
            }
            for (int cI = 0; cI < IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE && allok; cI++)
            {
                allok = CheckPosition(x, y, cI, g, formerIndexInDoaminColsRows, formerPositionInDomainCol, ref currentIndexInDoaminColsRows);
            }
            return allok;
        }
        #endregion
        #region Mathregion
        /// <summary>
        /// Builds one value per slot of JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA. Each slot i whose row
        /// passes CheckAllPositions gets the value of the next candidate; the other slots stay 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double[] GetMassSums(int domain, int origIndex, int formerIndexInDomain, int maxIndexInDomain)
        {
            // A null result means there is no candidate list, and candidates are then numbered 0,
            // 1, 2 and so on by u instead of being read from sCheck.
            int[] sCheck = LFNPDEDOPELONDHKDPBCHNIBJEPDLLCEOOAM(
                PFGIEOBBFADIJFONNDLPFNHJDJJBCKGGKBFN, PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG, AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, maxIndexInDomain, origIndex, formerIndexInDomain, domain, HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA, MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON == null ? 1 : MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON.Length, NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ);
            bool WhichOneIsIt = sCheck == null;
            int u = 0;
            double[] mP = new double[JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA];
            for (int i = 0; i < JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA; i++)
            {
                // With a candidate list, the slots after the last candidate stay 0.
                if (!WhichOneIsIt && u >= sCheck.Length) break;
                // u advances only on a match, so a failed slot leaves the same candidate to be
                // tried at the next i.
                if (!CheckAllPositions(maxIndexInDomain, i, WhichOneIsIt, u, WhichOneIsIt ? 0 : sCheck[u])) continue;
                int currentValue;
                if (!WhichOneIsIt)
                {
                    currentValue = sCheck[u];
                }
                else
                {
                    currentValue = u;
                }
                int intnumber = currentValue;
                int row;
                // The value is a flat index split by the width
                // DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length; for example, width 4 and value
                // 10 give row 2 and column 10 - 8 = 2.
                row = intnumber / DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length;
                mP[i] = PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO[row][intnumber - (row * DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length)];
                u++;
            }
            return mP;
        }


        /// <summary>
        /// Builds an index vector from column values at currentIndex and row values at pastIndex,
        /// then looks up which combination it matches. previousIndices is kept by ref so a caller
        /// can reuse the candidate list. foundAlready marks that no list exists, in which case the
        /// lookup covers the whole table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FindCombination(int x, int y, int cI, int currentIndex, int pastIndex, out int matchedDomainIndex, out int matchedCombinationIndex, out int newMaxIndexInDomain, ref int[] previousIndices, out bool lastOk, ref bool foundAlready)
        {
            // In combination display modes, the counter shared by the column lookups starts at
            // currentIndex instead of 0.
            int col = 0;
            if (GmsManager.Base.ShowCombinationsHash.Contains(NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ))
            {
                col = currentIndex;
            }
            // Holds one slot per combination column, plus one extra slot when
            // DGFDEIBHEAIKOPHHMIEOEEGHPOOOHDBCAAMO is set.
            int[] indices = new int[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA + (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DGFDEIBHEAIKOPHHMIEOEEGHPOOOHDBCAAMO ? 1 : 0)];
            for (int c = 0; c < EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP; c++)
            {
                indices[CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM[c]] = BNMJNBELCKEGPDFBAMGGIHMNHFMPJLOPELDM(GmsManager.ColumnRowsBoth.Col, HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF, CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, currentIndex, c, ref col, false);
            }
            // Before the row lookups, combination modes reset the counter to pastIndex or its
            // remap; other modes continue from where the column lookups left it.
            if (GmsManager.Base.ShowCombinationsHash.Contains(NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ))
            {
                if (FOAGJIJHAJCHKJCNFPPBADOLNICDIIELPJGA != null)
                {
                    col = FOAGJIJHAJCHKJCNFPPBADOLNICDIIELPJGA[pastIndex];
                }
                else
                {
                    col = pastIndex;
                }
            }
            for (int r = 0; r < IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE; r++)
            {
                indices[AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ[r]] = BNMJNBELCKEGPDFBAMGGIHMNHFMPJLOPELDM(GmsManager.ColumnRowsBoth.Row, BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA, AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, pastIndex, r, ref col, false);
            }
            lastOk = true;
            // The candidate list is fetched only when none is passed in; otherwise foundAlready
            // keeps the caller's value.
            if (previousIndices == null)
            {
                previousIndices = LFNPDEDOPELONDHKDPBCHNIBJEPDLLCEOOAM(
                PFGIEOBBFADIJFONNDLPFNHJDJJBCKGGKBFN, PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG, AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, currentIndex, y, cI, x, HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA, MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON == null ? 1 : MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON.Length, NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ);
                foundAlready = previousIndices == null;
            }
            newMaxIndexInDomain = 0;
            // Without a list, the search covers all DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length
            // entries, and a single entry is matched at index 0 with no search.
            if (foundAlready)
            {
                matchedCombinationIndex = DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length;
                if (matchedCombinationIndex == 1)
                {
                    matchedDomainIndex = 0;
                    return;
                }
                matchedDomainIndex = KJDNDNNJAMNNJBBMNKEEEKEKKKOOFEMFEEBJ(DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI, indices, 0, matchedCombinationIndex - 1, ref lastOk, HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA);
                return;
            }
            // With a list, its length is the reported count, and a single slot in
            // JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA needs no search.
            matchedCombinationIndex = previousIndices.Length;
            if (JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA == 1)
            {
                matchedDomainIndex = 0;
                return;
            }
            // newMaxIndexInDomain stays 0 unless PDFBJFEIJGKOCKMMOKNCLHEIHADKFKHOFHOA updates it.
            matchedDomainIndex = PDFBJFEIJGKOCKMMOKNCLHEIHADKFKHOFHOA(currentIndex, indices, pastIndex, matchedCombinationIndex, ref newMaxIndexInDomain, previousIndices, ref lastOk);
        }
        #endregion
        #region Complies 1

        /// <summary>
        /// Returns null when PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO is missing outside
        /// ShowCombinationOfAllInDomain, an empty array when MKNMMBJIIDEBBLCANKHHGOOIDLBMHBKKJCLJ
        /// reports no match, and the GetMassSums result otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double[] NCIMEMOIGDLDGAFLEIEJIJGFGPMJFEDDIIGA()
        {
            int domainIndex;
            // Only ShowCombinationOfAllUsed takes the domain index from
            // KEKDEGBLOOIBNBGDNHPOHEEONKAHNDIIILOA; other combination modes use
            // JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA.
            if (NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ == GmsManager.ShowHideEnum.ShowCombinationOfAllUsed)
            {
                domainIndex = KEKDEGBLOOIBNBGDNHPOHEEONKAHNDIIILOA;
            }
            else
            {
                domainIndex = JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA;
            }
            if (PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO == null && NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ != GmsManager.ShowHideEnum.ShowCombinationOfAllInDomain)
            {
                return null;
            }
            int numberOfDomainColumns, numberOfDomainRows, numberOfDomainCols;
            int[] namesPositions;
            NAINCLBNNFAGKJEBAJDCLPHNDOGABGEJNLIB(GmsManager.DefinierterBereichEnum.GesamteSpalte, out numberOfDomainColumns, out numberOfDomainRows, out numberOfDomainCols, out _, ref domainIndex, out namesPositions);
            int[] fitting = null;
            int maxPossibleCombination = EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL;
            bool massfound = false;
            // Only combination modes narrow the combination count through
            // MKNMMBJIIDEBBLCANKHHGOOIDLBMHBKKJCLJ, which also decides massfound; non-combination
            // modes proceed unconditionally.
            if (GmsManager.Base.ShowCombinationsHash.Contains(NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ))
            {
                maxPossibleCombination = MKNMMBJIIDEBBLCANKHHGOOIDLBMHBKKJCLJ(EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL, namesPositions, ref fitting, ref massfound);
            }
            else
            {
                massfound = true;
            }
            if (!massfound)
            {
                return new double[0];
            }
            // The three sizes from NAINCLBNNFAGKJEBAJDCLPHNDOGABGEJNLIB go positionally into
            // domain, origIndex and formerIndexInDomain.
            return GetMassSums(numberOfDomainCols, numberOfDomainColumns, numberOfDomainRows, maxPossibleCombination);
        }
        #endregion
        #region Complies 2

        /// <summary>
        /// Uses the same null and empty-array gating as the mass entry point, but hands the
        /// computation to JFEHPBENKBCIJOOLDELODPKPJJEECMGMOHDD.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double[] CalculateCompliesWithIndices()
        {
            int maxPossibleCombination, domainIndex, x, y, cI, pastIndex;
            int[] hideList = null;
            int[] namesPositions;
            bool foundAlready;
            List<int> newRCorIndices;
            // Unlike the mass entry point, every mode in ShowCombinationsHash takes the domain
            // index from KEKDEGBLOOIBNBGDNHPOHEEONKAHNDIIILOA.
            if (GmsManager.Base.ShowCombinationsHash.Contains(NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ))
            {
                domainIndex = KEKDEGBLOOIBNBGDNHPOHEEONKAHNDIIILOA;
            }
            else
            {
                domainIndex = JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA;
            }
            if (PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO == null && NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ != GmsManager.ShowHideEnum.ShowCombinationOfAllInDomain)
            {
                return null;
            }
            NAINCLBNNFAGKJEBAJDCLPHNDOGABGEJNLIB(GmsManager.DefinierterBereichEnum.GesamteSpalte, out x, out y, out cI, out pastIndex, ref domainIndex, out namesPositions);
            maxPossibleCombination = EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL;
            foundAlready = false;
            if (GmsManager.Base.ShowCombinationsHash.Contains(NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ))
            {
                maxPossibleCombination = MKNMMBJIIDEBBLCANKHHGOOIDLBMHBKKJCLJ(EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL, namesPositions, ref hideList, ref foundAlready);
            }
            else
            {
                foundAlready = true;
            }
            // This list is filled by ref inside the call below and is not returned to the caller.
            newRCorIndices = new List<int>();
            if (!foundAlready)
            {
                return new double[0];
            }
            return JFEHPBENKBCIJOOLDELODPKPJJEECMGMOHDD(
                cI, x, y, maxPossibleCombination,
                pastIndex, domainIndex, null, ref newRCorIndices);
        }
        #endregion
        /// <summary>
        /// Construction only runs GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP on the member chain shown;
        /// no fields are set here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SymbolValueTable()
        {
            IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
        }

        internal static bool AlwaysTrue()
        {
        	return true;
        }
 
    	internal static bool AlwaysFalse()
    	{
           	return false;
    	}
    }
}
