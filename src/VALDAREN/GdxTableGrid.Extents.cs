/*
 * Computes the grid's drawable width and height, and turns tab-separated clipboard text into
 * header keys and a value matrix for pasting into the table. UpdateExtents clamps one field
 * against a limit, resets the totals and then derives them from per-column and per-row offsets and
 * sizes. The paste path reads the clipboard into a rectangular string matrix and checks which
 * cells are numbers or accepted entries. It then works out the header rows and columns and splits
 * the matrix into keys and values. A separate check numbers the known key labels from one and
 * asks, for each pasted column, whether expected ids stay unmatched: first for the header-row
 * keys, then for the header-column keys.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using Eto.Forms;
using GmsManager;

namespace VALDAREN
{
    internal partial class GdxTableGrid : GridControls.DrawableGrid
    {
        /// <summary>
        /// Recomputes a flag, clamps one field, then derives the total width and height. The
        /// completion flag at the end is set only when both totals are derived.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UpdateExtents()
        {
            // The flag is true only when the comparison mode is CompareWithSpecified and the
            // second object is non-null; any other mode, or a null, clears it.
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().CompareColumns == global::GmsManager.CompareColumnsEnum.CompareWithSpecified && BGFMAAONGFEMFFKMICMCGNABKEBBBFOFPHBK != null)
            {
                NGLKHHGMNIIBOICJINLKMJKLJLMOENADCKFN = true;
            }
            else
            {
                NGLKHHGMNIIBOICJINLKMJKLJLMOENADCKFN = false;
            }
            // Example: with the first term 10, the second 15, the method result 3 and the added
            // offset 2, min(10, 12) + 2 gives 12.
            int ende = global::GmsManager.MathBase.Min(JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL, KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO - BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC()) + IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
            // The offset is taken back out, so in the example the field is capped at 10; smaller
            // values stay unchanged.
            EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD = global::GmsManager.MathBase.Min(ende - IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE, EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD);
            // Width, height and the completion flag are reset first, so an early return below
            // leaves these defaults in place.
            CENEGKKFPJFEIBDKFMFLKNDKNNGNOAKPOGIP = 0;
            HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL = PDPGDOOBCLMMIJMNACEIDDLJJCICABPEJADE;
            GHGJKKAJKOJFGOKNAFJKGGPFHMPCPNGHNDNC = false;
            GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
            // With no offsets or an empty row array there is nothing to measure, and the reset
            // values stand.
            if (OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM == null || ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length == 0)
            {
                return;
            }
            // Trailing zero sizes are skipped so the width ends at the last column with any size;
            // index 0 is kept even when its size is zero.
            int letzterIndex = BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE.Length - 1;
            while (letzterIndex > 0 && BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[letzterIndex] == 0)
            {
                letzterIndex--;
            }
            // Example: offsets {0, 50, 120} and sizes {50, 70, 0} stop at index 1, giving a width
            // of 50 + 70 = 120.
            CENEGKKFPJFEIBDKFMFLKNDKNNGNOAKPOGIP = OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[letzterIndex] + BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[letzterIndex];
            // Height is the last row's start plus its size; zero sizes are not skipped here.
            HMCBBJFMAKHPHOFAEAJOLGJCKEPFMMBGFFKL = ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length - 1] + FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[FAACHGBGOBICKPHONCELBAAOPLPENMINFLII.Length - 1];
            GHGJKKAJKOJFGOKNAFJKGGPFHMPCPNGHNDNC = true;
        }
        /// <summary>
        /// Returns the clipboard text as rows of tab-separated cells, or null after logging a
        /// critical error. The out value holds the cell count of the first row, or -1 when the
        /// clipboard is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string[][] GFKJJFBDLFCAOMMOHFHJIDNDHFEMNIKAFAGN(out int ZeilenDiskrepanz)
        {
            Eto.Forms.Clipboard clipboard = new Eto.Forms.Clipboard();
            string text = clipboard.Text;
            ZeilenDiskrepanz = -1;
            if (string.IsNullOrEmpty(text))
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Clipboard does not contain numbers", global::GmsManager.Severity.critical, true);
                return null;
            }
            string[] array3;
            // Lines are split on a line feed (or CR LF) off Windows and on CR LF on Windows.
            if (global::GmsManager.Base.FileSystem != global::GmsManager.FileSystemEnum.Windows)
            {
                array3 = new string[2] { "\r\n", "\n" };
            }
            else
            {
                array3 = new string[1] { "\r\n" };
            }
            // Example: "1\t2\r\n3\t4\r\n" splits into "1\t2", "3\t4" and an empty last entry. The
            // empty entry is dropped below, so a trailing line break adds no row.
            string[] array2 = text.Split(array3, StringSplitOptions.None);
            if (string.IsNullOrEmpty(array2[array2.Length - 1]))
            {
                Array.Resize(ref array2, array2.Length - 1);
            }
            string[][] array = new string[array2.Length][];
            for (int num2 = 0; num2 < array2.Length; num2++)
            {
                string zeile = array2[num2];
                // An empty line anywhere but at the end makes the whole paste fail.
                if (string.IsNullOrEmpty(zeile))
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Clipboard does not contain numbers in right format", global::GmsManager.Severity.critical, true);
                    return null;
                }
                array[num2] = zeile.Split(new char[1] { '\t' });
                // Every row must have as many cells as the first; a mismatch fails the paste, and
                // the out value keeps the first row's count.
                if (ZeilenDiskrepanz == -1)
                {
                    ZeilenDiskrepanz = array[num2].Length;
                }
                else if (ZeilenDiskrepanz != array[num2].Length)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Clipboard does not contain numbers in right format", global::GmsManager.Severity.critical, true);
                    return null;
                }
            }
            return array;
        }
        /// <summary>
        /// A cell is accepted if it parses as a number with the grid's format provider or is a key
        /// of the dictionary. The method returns false if any cell in any row, headers included, is
        /// rejected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool PBPJDPNBOFEMADBDCIKGFJIPAFDLLEECGNHC(string[][] Zellwerte, Dictionary<string, double> AkzeptierteEintraegeDict, out int[] SpaltenIndizes)
        {
            bool result = true;
            SpaltenIndizes = new int[Zellwerte.Length];
            for (int i = 0; i < Zellwerte.Length; i++)
            {
                SpaltenIndizes[i] = -1;
                for (int j = 0; j < Zellwerte[i].Length; j++)
                {
                    string text = Zellwerte[i][j];
                    bool flag = double.TryParse(text, NumberStyles.Any, KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP, out double Wert);
                    if (flag)
                    {
                        if (SpaltenIndizes[i] == -1)
                        {
                            SpaltenIndizes[i] = j;
                        }
                        continue;
                    }
                    if (AkzeptierteEintraegeDict.ContainsKey(text))
                    {
                        if (SpaltenIndizes[i] == -1)
                        {
                            SpaltenIndizes[i] = j;
                        }
                        continue;
                    }
                    // A rejected cell resets the row's index, so the index ends as the first
                    // accepted cell after the last rejected one. For example, {"a","1","2"} yields
                    // 1, {"1","a","2"} yields 2, and a row that ends in a rejected cell yields -1.
                    if (!flag)
                    {
                        SpaltenIndizes[i] = -1;
                        result = false;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns 1 if any cell of the first row, from the given column on, fails to parse as a
        /// number, and 0 otherwise, so at most one header row is ever detected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int CountHeaderRows(string[][] Zellwerte, int SpaltenIndex)
        {
            for (int num = SpaltenIndex; num < Zellwerte[0].Length; num++)
            {
                if (!double.TryParse(Zellwerte[0][num], NumberStyles.Any, KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP, out double Wert))
                {
                    return 1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Applies the same test down the first column from the given row on, so at most one header
        /// column is detected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int CountHeaderColumns(string[][] Zellwerte, int ZeilenIndex)
        {
            for (int num = ZeilenIndex; num < Zellwerte.Length; num++)
            {
                if (!double.TryParse(Zellwerte[num][0], NumberStyles.Any, KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP, out double Wert))
                {
                    return 1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Only counts that are zero are detected; a nonzero count passed in is kept, and when both
        /// are nonzero nothing changes. Each detection starts past the known header on the other
        /// axis.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DetermineHeaderSize(string[][] Zellwerte, ref int Kopfzeilen, ref int Kopfspalten)
        {
            if (Kopfzeilen == 0 && Kopfspalten == 0)
            {
                Kopfzeilen = CountHeaderRows(Zellwerte, 0);
                Kopfspalten = CountHeaderColumns(Zellwerte, 0);
            }
            else if (Kopfzeilen == 0)
            {
                Kopfzeilen = CountHeaderRows(Zellwerte, Kopfspalten);
            }
            else if (Kopfspalten == 0)
            {
                Kopfspalten = CountHeaderColumns(Zellwerte, Kopfzeilen);
            }
        }

        /// <summary>
        /// Splits the pasted matrix into header-row keys, header-column keys and a numeric value
        /// matrix. It returns false when the paste is not larger than the headers or a row's values
        /// start past the header columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool GJBPMJBCIDDEHAEJDGANANAMKLCAJHDGMEKP(string[][] Zellwerte, int[] SpaltenIndizes, Dictionary<string, double> AkzeptierteEintraegeDict, out string[][] AlleStarKeys, out string[][] AlleMultiKeys, out double[][] StarKeyPointsPerStar)
        {
            // The header counts start from the lengths of two arrays of the current table and can
            // change only from zero, in DetermineHeaderSize.
            int kopfzeilen = NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.Length;
            int kopfspalten = NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ.Length;
            AlleStarKeys = null;
            AlleMultiKeys = null;
            StarKeyPointsPerStar = null;
            // The paste needs at least one row and one column beyond these header counts.
            if (Zellwerte.Length <= kopfzeilen || Zellwerte[0].Length <= kopfspalten)
            {
                return false;
            }
            DetermineHeaderSize(Zellwerte, ref kopfzeilen, ref kopfspalten);
            AlleStarKeys = new string[kopfzeilen][];
            for (int i = 0; i < kopfzeilen; i++)
            {
                // Each header row keeps its cells that lie after the header columns, in order.
                AlleStarKeys[i] = new string[Zellwerte[i].Length - kopfspalten];
                for (int j = kopfspalten; j < Zellwerte[i].Length; j++)
                {
                    AlleStarKeys[i][j - kopfspalten] = Zellwerte[i][j];
                }
            }
            AlleMultiKeys = new string[kopfspalten][];
            if (SpaltenIndizes.Length != Zellwerte.Length)
            {
                return false;
            }
            for (int j = 0; j < kopfspalten; j++)
            {
                AlleMultiKeys[j] = new string[Zellwerte.Length - kopfzeilen];
                for (int i = kopfzeilen; i < Zellwerte.Length; i++)
                {
                    // Example: with one header column, a row whose index from the cell check is 2
                    // fails; the values -1, 0 and 1 pass.
                    if (SpaltenIndizes[i] > kopfspalten)
                    {
                        return false;
                    }
                    AlleMultiKeys[j][i - kopfzeilen] = Zellwerte[i][j];
                }
            }
            // Values are stored column first: entry [c][r] holds the cell r rows below the header
            // and c columns right of it. The column count is taken from the first row.
            StarKeyPointsPerStar = new double[Zellwerte[0].Length - kopfspalten][];
            for (int k = 0; k < StarKeyPointsPerStar.Length; k++)
            {
                StarKeyPointsPerStar[k] = new double[Zellwerte.Length - kopfzeilen];
            }
            for (int i = kopfzeilen; i < Zellwerte.Length; i++)
            {
                for (int j = kopfspalten; j < Zellwerte[i].Length; j++)
                {
                    string wert = Zellwerte[i][j];
                    // Accepted entries map to their dictionary value. Any other cell is parsed,
                    // and double.Parse throws a FormatException when the cell is not a number in
                    // the grid's format.
                    if (AkzeptierteEintraegeDict.ContainsKey(wert))
                    {
                        StarKeyPointsPerStar[j - kopfspalten][i - kopfzeilen] = AkzeptierteEintraegeDict[wert];
                    }
                    else
                    {
                        StarKeyPointsPerStar[j - kopfspalten][i - kopfzeilen] = double.Parse(wert, NumberStyles.Any, KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Scroll events are received and ignored here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void AJDHBHEELMFLGCKPCBMPLIBINPGPKDOBELNA(object sender, ScrollEventArgs e)
        {
        }
        /// <summary>
        /// Marks each still-open expected id whose component index differs from the star key number
        /// minus one, and counts down the open total. It stops as soon as that total reaches zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MarkFoundIds(int StarKeyNummer, int[] StarkeyKomponentenIndex, int[] erwarteteIds, ref bool[] IdFound, ref int AnzahlOffeneIds)
        {
            for (int num2 = 0; num2 < erwarteteIds.Length; num2++)
            {
                if (AnzahlOffeneIds <= 0)
                {
                    return;
                }
                if (!IdFound[num2] && StarKeyNummer - 1 != StarkeyKomponentenIndex[erwarteteIds[num2]])
                {
                    IdFound[num2] = true;
                    AnzahlOffeneIds--;
                }
            }
        }
        /// <summary>
        /// Returns true when at least one expected id of the first entry stays unmatched after all
        /// found objects are checked against one pasted column. It also returns false when a cell
        /// of that column is not a known key label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool HasOpenIds(int[] GefundeneObjekteIndexe, int StarKeyKomponentenIndex, Dictionary<string, int> AlleStarKeysDict, int[][] IdsDerAnderenKomponenten, int[][] IdsDerStarKeys, double[][] StarKeyPunkteProObjekt, string[][] OrginalZellwerte)
        {
            // There is one flag per expected id. The open count is taken from the first entry, so
            // every found entry must list at least that many ids.
            bool[] array = new bool[IdsDerStarKeys[0].Length];
            int num3 = IdsDerStarKeys[0].Length;
            int[] array2 = new int[GefundeneObjekteIndexe.Length];
            for (int num4 = 0; num4 < GefundeneObjekteIndexe.Length && num3 > 0; num4++)
            {
                if (!AlleStarKeysDict.ContainsKey(OrginalZellwerte[num4][StarKeyKomponentenIndex]))
                {
                    return false;
                }
                // Stores the one-based number of each object's key label; MarkFoundIds subtracts
                // one to compare it with zero-based component indices.
                array2[num4] = AlleStarKeysDict[OrginalZellwerte[num4][StarKeyKomponentenIndex]];
            }
            for (int num4 = 0; num4 < GefundeneObjekteIndexe.Length && num3 > 0; num4++)
            {
                int num5 = GefundeneObjekteIndexe[num4];
                MarkFoundIds(array2[num4], IdsDerAnderenKomponenten[num5], IdsDerStarKeys[num5], ref array, ref num3);
            }
            return num3 > 0;
        }
        /// <summary>
        /// Numbers the known key labels from 1 in a case-insensitive dictionary. It reports
        /// ResultTrue at the first pasted column that leaves ids open, and ResultFalse otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal global::GmsManager.ResultTrueFalseError GCHLKNIFPBPHCPIOIHDFHDBNKHFEEOCFNGDP(int[] KeyIndex, string[][] OrginalZellwerte)
        {
            int[][] idsDerAnderenKomponenten = NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG;
            int[][] idsDerStarKeys = NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI;
            double[][] starKeyPunkteProObjekt = NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO;
            Dictionary<string, int> dictionary = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
            int num = 1;
            foreach (string item in OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ)
            {
                // Add throws on a duplicate label, including labels that differ only in case.
                dictionary.Add(item, num++);
            }
            for (int num5 = 0; num5 < OrginalZellwerte[0].Length; num5++)
            {
                if (HasOpenIds(KeyIndex, num5, dictionary, idsDerAnderenKomponenten, idsDerStarKeys, starKeyPunkteProObjekt, OrginalZellwerte))
                {
                    return global::GmsManager.ResultTrueFalseError.ResultTrue;
                }
            }
            return global::GmsManager.ResultTrueFalseError.ResultFalse;
        }
        /// <summary>
        /// For each key id, gathers that row's values at the columns named by its id list. The
        /// result width comes from the first id list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int[][] CollectStarKeyValues(int[][] OrginalZellwerte, int[][] IdsDerStarKeys, int[] KeyIds)
        {
            int[][] array = new int[KeyIds.Length][];
            for (int num = 0; num < KeyIds.Length; num++)
            {
                int num3 = KeyIds[num];
                array[num] = new int[IdsDerStarKeys[0].Length];
                for (int num4 = 0; num4 < IdsDerStarKeys[0].Length; num4++)
                {
                    // Example: key id 3 with the id list {0, 2} picks row 3's cells at columns 0
                    // and 2.
                    array[num][num4] = OrginalZellwerte[num3][IdsDerStarKeys[num3][num4]];
                }
            }
            return array;
        }
        /// <summary>
        /// Checks whether a paste fits the grid and passes the key check, and returns the first
        /// result that is not ResultTrue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private global::GmsManager.ResultTrueFalseError JFPCDIAKNBOPNIMJGDAOAFCMEENCGAGGFHLK(string[][] verglichenZellwerte, string[][] alleKeys)
        {
            // Only the first marking is used.
            global::GmsManager.GDXZeilenUndSpaltenMarkierungsStruct gDXZeilenUndSpaltenMarkierungsStruct = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0];
            int links = gDXZeilenUndSpaltenMarkierungsStruct.Links;
            int rechts = gDXZeilenUndSpaltenMarkierungsStruct.Rechts;
            int oben = gDXZeilenUndSpaltenMarkierungsStruct.Oben;
            int unten = gDXZeilenUndSpaltenMarkierungsStruct.Unten;
            // A single-cell marking is widened to the pasted size: the right edge moves by the
            // first value row's length and the bottom edge by the first key row's length. Either
            // edge beyond the table limits rejects the paste.
            if (links == rechts && oben == unten)
            {
                rechts = links + ((verglichenZellwerte.Length == 0) ? 0 : verglichenZellwerte[0].Length);
                unten = oben + ((alleKeys.Length == 0) ? 0 : alleKeys[0].Length);
                if (unten > NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA)
                {
                    return global::GmsManager.ResultTrueFalseError.ResultFalse;
                }
                if (rechts > IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE + NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO)
                {
                    return global::GmsManager.ResultTrueFalseError.ResultFalse;
                }
            }
            // Header-row keys are checked first; the header-column keys are checked only if that
            // check gives ResultTrue.
            global::GmsManager.ResultTrueFalseError result = GCHLKNIFPBPHCPIOIHDFHDBNKHFEEOCFNGDP(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, verglichenZellwerte);
            if (result != global::GmsManager.ResultTrueFalseError.ResultTrue)
            {
                return result;
            }
            return GCHLKNIFPBPHCPIOIHDFHDBNKHFEEOCFNGDP(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, alleKeys);
        }
    }
}
