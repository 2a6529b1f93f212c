/*
 * Turns a selected range of a GDX table grid into plain text and puts it on the clipboard, either
 * tab-separated or padded with spaces to aligned widths. Width passes measure label, header and
 * value texts into arrays of per-index maximums. Writer methods then append labels, padding and
 * one or more value lines into a StringBuilder passed by ref. The copy path reads the selection
 * from the statistics engine and transposes it into a local value array. It measures that array
 * and writes a header block, then one line per selected entry. The width arrays are filled only in
 * padded modes; in tab-only mode they are left empty or null.
 */
namespace VALDAREN
{
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using System.Text;
	using Eto.Forms;
	using GmsManager;

	internal partial class GdxTableGrid : GridControls.DrawableGrid
	{
		/// <summary>
		/// Computes display widths for the row-major layout: one width per column label level
		/// (maxLenCol) and one per row (maxLenRow). A row's width is shared by its label texts and
		/// its formatted cell texts. A label text comes from the level/bound name table when its
		/// level is the marked one, otherwise from the star-key list. Example: a row labelled "abc"
		/// with quota set reaches 5, and a cell text "12.5" of length 4 leaves it at 5.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MAKPIMLKFEJBMIGCKNMIJKLNBKIJMAJBBCFA(
			SymbolValues.SymbolValueTable allOriginalBrateza,
			int indexGDXCompareNeu,
			int[][] rows,
			double[][] originalBrateza,
			int[][] cols,
			bool showMinus,
			bool showRelativeDiff,
			ColumnRowsBoth colsRows,
			bratezaLMUpLoEnum[] lmlup,
			Dictionary<bratezaLMUpLoEnum, double> DefaultValuesPerBratezaLMUpLo,
			bool showAbsoluteDiff,
			bool showMinMax,
			int numMinimal,
			int numMaximal,
			CopyHeaderEnum copyHeaders,
			TabSpaceMitOhnePunktEnum tabspace,
			bool quota,
			out int[] maxLenCol,
			out int[] maxLenRow)
		{
			maxLenCol = new int[tabspace == TabSpaceMitOhnePunktEnum.NurTab ? 0 : cols.Length];
			maxLenRow = new int[tabspace == TabSpaceMitOhnePunktEnum.NurTab ? 0 : originalBrateza.Length];

			// The label index arrays hold positions in this list of star-key texts.
			List<string> AlleStarKeysString = allOriginalBrateza.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;
			bool copyHeadersFalse = copyHeaders == CopyHeaderEnum.CopyWithoutHeaders;

			// Without headers both label passes are skipped, so widths then come from cell texts
			// alone.
			if (!copyHeadersFalse)
			{
				// Spalten-IDs
				for (int icol = 0; icol < cols.Length; ++icol)
				{
					// Column labels are indexed by data column position, so each cols[icol] must
					// be at least as long as originalBrateza[0]. An empty originalBrateza throws here.
					for (int irow = 0; irow < originalBrateza[0].Length; ++irow)
					{
						// A level/bound dimension is measured by the names its labels are written with.
						maxLenCol[icol] = MathBase.Max(maxLenCol[icol], (icol < NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ.Length && NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ[icol] == allOriginalBrateza.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA ? Base.bratezaLMUpLoArray[cols[icol][irow]] : AlleStarKeysString[cols[icol][irow]]).Length);
					}

					// The two extra characters are added once per label level, after all of its
					// labels have been measured, not once per label.
					if (quota)
					{
						maxLenCol[icol] = maxLenCol[icol] + 2;
					}
				}
			}

			if (!copyHeadersFalse)
			{
				// Zeilen-IDs
				for (int irow = 0; irow < rows.Length; ++irow)
				{
					// rows[0].Length sets the level count for every row, so all rows are taken to
					// have the same number of label levels.
					for (int icol = 0; icol < rows[0].Length; ++icol)
					{
						// Uses the same level/bound test as the column labels, but reads the
						// marker from the row-side list.
						maxLenRow[irow] = MathBase.Max(maxLenRow[irow], (icol < NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.Length && NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM[icol] == allOriginalBrateza.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA ? Base.bratezaLMUpLoArray[rows[irow][icol]] : AlleStarKeysString[rows[irow][icol]]).Length);
					}

					if (quota)
					{
						maxLenRow[irow] = maxLenRow[irow] + 2;
					}
				}
			}

			// Daten
			for (int irow = 0; irow < originalBrateza.Length; ++irow)
			{
				// originalBrateza[0].Length serves as the column count for every row, so the value
				// array is taken to be rectangular.
				for (int icol = 0; icol < originalBrateza[0].Length; ++icol)
				{
					string aufgabeUeberhaupt;

					// When showMinus is set, only the plain value is measured and the other three
					// flags are ignored.
					if (showMinus)
					{
						aufgabeUeberhaupt = PDDHEMBIFFEFEPFLHPPOEHLOIGIPCFLKJMIB(
							ShowValueType.Value,
							allOriginalBrateza,
							colsRows,
							lmlup,
							DefaultValuesPerBratezaLMUpLo,
							originalBrateza,
							indexGDXCompareNeu,
							irow,
							icol,
							numMinimal,
							numMaximal,
							showMinus);

						// Data widths are indexed by the data row, so maxLenRow must be at least
						// originalBrateza.Length long. In tab-only mode it has length 0 and this line
						// throws.
						maxLenRow[irow] = MathBase.Max(maxLenRow[irow], aufgabeUeberhaupt.Length);
					}
					else
					{
						// Each enabled flag measures its own text variant and widens the same row
						// entry, so the width fits the longest line written for that cell; this
						// one measures ShowValueType.Value.
						if (showRelativeDiff)
						{
							aufgabeUeberhaupt = PDDHEMBIFFEFEPFLHPPOEHLOIGIPCFLKJMIB(
								ShowValueType.Value,
								allOriginalBrateza,
								colsRows,
								lmlup,
								DefaultValuesPerBratezaLMUpLo,
								originalBrateza,
								indexGDXCompareNeu,
								irow,
								icol,
								numMinimal,
								numMaximal,
								showMinus);

							maxLenRow[irow] = MathBase.Max(maxLenRow[irow], aufgabeUeberhaupt.Length);
						}

						// showAbsoluteDiff measures the AbsoluteDiff text.
						if (showAbsoluteDiff)
						{
							aufgabeUeberhaupt = PDDHEMBIFFEFEPFLHPPOEHLOIGIPCFLKJMIB(
								ShowValueType.AbsoluteDiff,
								allOriginalBrateza,
								colsRows,
								lmlup,
								DefaultValuesPerBratezaLMUpLo,
								originalBrateza,
								indexGDXCompareNeu,
								irow,
								icol,
								numMinimal,
								numMaximal,
								showMinus);

							maxLenRow[irow] = MathBase.Max(maxLenRow[irow], aufgabeUeberhaupt.Length);
						}

						// showMinMax measures the RelativeDiff text.
						if (showMinMax)
						{
							aufgabeUeberhaupt = PDDHEMBIFFEFEPFLHPPOEHLOIGIPCFLKJMIB(
								ShowValueType.RelativeDiff,
								allOriginalBrateza,
								colsRows,
								lmlup,
								DefaultValuesPerBratezaLMUpLo,
								originalBrateza,
								indexGDXCompareNeu,
								irow,
								icol,
								numMinimal,
								numMaximal,
								showMinus);

							maxLenRow[irow] = MathBase.Max(maxLenRow[irow], aufgabeUeberhaupt.Length);
						}
					}
				}
			}
		}

		/// <summary>
		/// Measures widths for the transposed copy layout, where each inner index of
		/// originalBrateza becomes one text line led by its header text, and each outer index
		/// becomes one aligned column. maxLenCol0 is the single width of the leading header column;
		/// maxLenCol[k] covers the label texts and value texts of column k. Values are measured as
		/// formatted with the Level type and the passed compare index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FAEBBIHMINJEPHJHIAAAGJPIIHKOKFFJHPIL(
			List<string> AlleStarKeysString,
			int[][] cols,
			double[][] originalBrateza,
			string[] maxLenHeaderRow,
			int indexGDXCompareNeu,
			out int maxLenCol0,
			out int[] maxLenCol,
			bool quota)
		{
			// The header width is one shared value for all header cells. Data widths are kept per
			// outer index of originalBrateza.
			maxLenCol0 = 0;
			maxLenCol = new int[originalBrateza.Length];

			#region Header
			// Header
			for (int icol = 0; icol < originalBrateza[0].Length; ++icol)
			{
				// maxLenHeaderRow must hold at least originalBrateza[0].Length texts, one per
				// output line.
				maxLenCol0 = MathBase.Max(maxLenCol0, maxLenHeaderRow[icol].Length);
			}
			#endregion

			#region Zeilen-IDs
			// Zeilen-IDs
			for (int irow = 0; irow < cols.Length; ++irow)
			{
				for (int icol = 0; icol < originalBrateza.Length; ++icol)
				{
					// Here cols is indexed [label level][outer data index], the transpose of the
					// layout used for rows in the width pass above. Each cols[irow] must cover
					// originalBrateza.Length entries.
					maxLenCol[icol] = MathBase.Max(maxLenCol[icol], AlleStarKeysString[cols[irow][icol]].Length);
				}
			}
			#endregion

			#region Daten
			// Daten
			for (int icol = 0; icol < originalBrateza.Length; ++icol)
			{
				// quota is added after the label widths and before the values, so the two extra
				// characters only survive when a label is the widest entry. Example: longest label
				// 4 becomes 6; value "1.25" keeps 6, while "123456.5" raises it to 8.
				if (quota)
				{
					maxLenCol[icol] = maxLenCol[icol] + 2;
				}

				for (int irow = 0; irow < originalBrateza[0].Length; ++irow)
				{
					// Reads outer index first, the order in which the copy path filled the array.
					double value = originalBrateza[icol][irow];
					string sval = AFCIDMIDMEONAMJKBJBDEENPELJNJMAHBNGP(value, bratezaLMUpLoEnum.Level, indexGDXCompareNeu, false);
					maxLenCol[icol] = MathBase.Max(maxLenCol[icol], sval.Length);
				}
			}
			#endregion
		}

		/// <summary>
		/// Writes one block of the row-major layout. After the first helper call, each data column
		/// becomes a group of up to three lines, led by that column's label texts and followed by
		/// the enabled value variants. Continuation lines are indented with blank label space of
		/// the same width, so the values line up under the first one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DOONAGOOIGBMNDLILFABHPMNFIBDHMCNHAFL(
			ref StringBuilder outString,
			int indexRow,
			SymbolValues.SymbolValueTable allemeineBrateza,
			int nummer0,
			int cCurrent,
			int cEnde,
			int cBegin,
			int[][] cols,
			double[][] originalBrateza,
			int[][] rows,
			bool showMinus,
			bool showRelativeDiff,
			ColumnRowsBoth colsRows,
			bratezaLMUpLoEnum[] lmlup,
			Dictionary<bratezaLMUpLoEnum, double> DefaultValuesPerBratezaLMUpLo,
			bool showAbsoluteDiff,
			bool showMinMax,
			int maxLen01,
			int maxLenCol0,
			bool quota,
			TabSpaceMitOhnePunktEnum tabspace,
			int numSpacesAfterCol0,
			bool copyHeadersFalse,
			int[] maxLenCol,
			int[] maxLenRow)
		{
			List<string> AlleStarKeysString = allemeineBrateza.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;

			// This helper receives the builder first, so whatever it writes comes before every
			// label and value line of this block.
			CGMOCNEDNLHDDKADGHEOIOECFHJIDCPJHACJ(
			   ref outString,
				indexRow,
				allemeineBrateza,
				nummer0,
				cCurrent,
				cols,
				originalBrateza,
				quota,
				tabspace,
				maxLenCol,
				maxLenRow,
				numSpacesAfterCol0,
				copyHeadersFalse);

			for (int icol = 0; icol < originalBrateza[0].Length; ++icol)
			{
				#region Rows-IDs
				// Without label index arrays, each line starts directly with its values.
				if (rows != null && rows.Length != 0)
				{
					for (int j = 0; j < rows.Length; j++)
					{
						// At a label level marked as the level/bound dimension, the index is read
						// from the fixed bratezaLMUpLo names instead of the star-key list.
						string starKey = (j < NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ.Length) && NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ[j] == NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA ?
						   Base.bratezaLMUpLoArray[rows[j][icol]] :
						   AlleStarKeysString[rows[j][icol]];

						// The names-in-quotes option comes in as copyHeadersFalse, the flag the header
						// rows above are quoted by; quota carries the copy-hidden choice.
						if (copyHeadersFalse)
						{
							// Quoting adds two characters, and the padding below subtracts the
							// quoted length, so the measured widths must already allow for them.
							starKey = "\"" + starKey + "\"";
						}

						// A tabspace value outside these three cases appends nothing for this
						// label.
						switch (tabspace)
						{
							case TabSpaceMitOhnePunktEnum.NurTab:
								outString.Append(starKey + "\t");
								break;
							case TabSpaceMitOhnePunktEnum.SpaceOhnePunkt:
								// Pads to maxLenCol[j] + numSpacesAfterCol0; PadLeft throws
								// ArgumentOutOfRangeException when the key is longer than that
								// total. Example: width 6, 2 spaces and key "ab" give 6 spaces of
								// padding.
								outString.Append(starKey + "".PadLeft((maxLenCol[j] + numSpacesAfterCol0) - starKey.Length));
								break;
							case TabSpaceMitOhnePunktEnum.SpaceMitPunkt:
								if (j < rows.Length - 1)
								{
									// Every level but the last ends in ". ", which takes two of
									// the padding characters so the total stays the same. With
									// width 6, 2 spaces and key "ab", 4 spaces and ". " make 8
									// characters, as 6 spaces do after the last level.
									outString.Append(starKey + "".PadLeft((maxLenCol[j] + numSpacesAfterCol0) - starKey.Length - 2) + ". ");
								}
								else
								{
									outString.Append(starKey + "".PadLeft((maxLenCol[j] + numSpacesAfterCol0) - starKey.Length));
								}
								break;
						}
					}
				}
                #endregion

                // showMinus overrides the other flags, giving exactly one value line.
                if (showMinus)
                {
                    GLOJEHFEIJMLMBHHHLFOOPDKCACHBNENFIBD(
                        ref outString,
                        ShowValueType.Value,
                        allemeineBrateza,
                        colsRows,
                        lmlup,
                        DefaultValuesPerBratezaLMUpLo,
                        originalBrateza,
                        cEnde,
                        icol,
                        maxLen01,
                        maxLenCol0,
                        showMinus,
                        tabspace,
                        maxLenRow,
                        numSpacesAfterCol0);
                }
                else
                {
                    // Variants are written in a fixed order: this flag's ShowValueType.Value line,
                    // then AbsoluteDiff, then showMinMax's RelativeDiff.
                    if (showRelativeDiff)
                    {
                        GLOJEHFEIJMLMBHHHLFOOPDKCACHBNENFIBD(
                            ref outString,
                            ShowValueType.Value,
                            allemeineBrateza,
                            colsRows,
                            lmlup,
                            DefaultValuesPerBratezaLMUpLo,
                            originalBrateza,
                            cEnde,
                            icol,
                            maxLen01,
                            maxLenCol0,
                            showMinus,
                            tabspace,
                            maxLenRow,
                            numSpacesAfterCol0);

                        // A line break is written here whenever this line is written, but the
                        // label indent only when another variant follows.
                        outString.AppendLine();

                        if ((showAbsoluteDiff || showMinMax) && rows != null && rows.Length != 0)
                        {
                            for (int j = 0; j < rows.Length; j++)
                            {
                                if (tabspace == TabSpaceMitOhnePunktEnum.NurTab)
                                {
                                    outString.Append('\t');
                                }
                                else
                                {
                                    // The indent uses the full label width per level with no ". "
                                    // marker, so in SpaceMitPunkt mode continuation lines are
                                    // blank where the first line had dots.
                                    outString.Append("".PadLeft(maxLenCol[j] + numSpacesAfterCol0));
                                }
                            }
                        }
                    }

                    if (showAbsoluteDiff)
                    {
                        GLOJEHFEIJMLMBHHHLFOOPDKCACHBNENFIBD(
                            ref outString,
                            ShowValueType.AbsoluteDiff,
                            allemeineBrateza,
                            colsRows,
                            lmlup,
                            DefaultValuesPerBratezaLMUpLo,
                            originalBrateza,
                            cEnde,
                            icol,
                            maxLen01,
                            maxLenCol0,
                            showMinus,
                            tabspace,
                            maxLenRow,
                            numSpacesAfterCol0);

                        if (showMinMax)
                        {
                            // The break and indent come before the RelativeDiff line written
                            // below.
                            outString.AppendLine();

                            if (rows != null && rows.Length != 0)
                            {
                                for (int j = 0; j < rows.Length; j++)
                                {
                                    if (tabspace == TabSpaceMitOhnePunktEnum.NurTab)
                                    {
                                        outString.Append('\t');
                                    }
                                    else
                                    {
                                        outString.Append("".PadLeft(maxLenCol[j] + numSpacesAfterCol0));
                                    }
                                }
                            }
                        }
                    }

                    if (showMinMax)
                    {
                        GLOJEHFEIJMLMBHHHLFOOPDKCACHBNENFIBD(
                            ref outString,
                            ShowValueType.RelativeDiff,
                            allemeineBrateza,
                            colsRows,
                            lmlup,
                            DefaultValuesPerBratezaLMUpLo,
                            originalBrateza,
                            cEnde,
                            icol,
                            maxLen01,
                            maxLenCol0,
                            showMinus,
                            tabspace,
                            maxLenRow,
                            numSpacesAfterCol0);
                    }
                }

                // The break between columns is written only while icol < cBegin - cEnde; for
                // example, cBegin 10 and cEnde 7 give breaks after columns 0, 1 and 2 only.
                if (icol < cBegin - cEnde)
                {
                    outString.AppendLine();
                }
            }
        }

        /// <summary>
        /// Builds the copy text for the current selection and sets it as clipboard text. The
        /// statistics engine is called three times in order. The first call yields the model and
        /// the index lists and may change showCols by ref. The second call takes those lists. The
        /// third yields the object holding the values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JBILPJCFAHEFNJIOCIEELPJOBFBNGNOAGDNM(
			GDXZeilenUndSpaltenMarkierungsStruct markierteId,
			int showRows,
			int showCols,
			int cCurrent,
			int cEnde,
			int cBegin,
			int nummer0,
			TabSpaceMitOhnePunktEnum tabspace,
			int numSpacesAfterCol0,
			bool quota)
		{
			StringBuilder outString = new StringBuilder();

			ZALTARIA.StatisticsEngine selection = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALGBAIFJIMPIAFNLCNAPCGKBHHDDFDNMDFEJ;
			SymbolValues.SymbolValueTable bratezaModel;
			List<int> rowIndices;
			List<int> colIndices;
			bool unusedFlag;
			ZeilenNamenUndValues wert;

			selection.HAOODPMHEJBBHBEPGNBKMELFKJJHAPGKBDLG(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO(), showRows, ref showCols, out bratezaModel, out rowIndices, out colIndices, out unusedFlag);
			selection.MJCEOJJACNDAEIOEBFGHKGBKNOPPEBAKIMBE(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO(), rowIndices, showRows, showCols, colIndices);
			selection.CDIGLBBDOEOOHOOLJHEJNGCDEAKDDGJBONGN(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO(), bratezaModel, rowIndices, showRows, showCols, colIndices, out wert);

			double[][] values = wert.ValuesMinMaxMean;
			// cEnde is clamped to the last index of the values array; cCurrent is not clamped, so
			// it must stay at most cEnde + 1 or the inner array length below turns negative.
			cEnde = MathBase.Min(values.Length - 1, cEnde);

			// Transposes the values: selected indices showRows..showCols become the outer index
			// and cCurrent..cEnde the inner one. Example: showRows 2, showCols 4, cCurrent 1,
			// cEnde 3 give a 3 by 3 array whose [0][0] is values[1][2].
			double[][] originalBrateza = new double[showCols - showRows + 1][];

			for (int i = showRows; i <= showCols; i++)
			{
				originalBrateza[i - showRows] = new double[cEnde - cCurrent + 1];

				for (int j = cCurrent; j <= cEnde; j++)
				{
					originalBrateza[i - showRows][j - cCurrent] = values[j][i];
				}
			}

			// Header i is read at position i + cCurrent, so it belongs to the same inner index as
			// the values copied above.
			string[] maxLenHeaderRow = new string[originalBrateza[0].Length];
			for (int i = 0; i < originalBrateza[0].Length; i++)
			{
				maxLenHeaderRow[i] = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ECIHKGGLJNEIDHANCPBIAPCOJKFLAOJBJIHO().KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()[i + cCurrent].ToString();
			}

			// Label index arrays for the range showRows..showCols; the width pass takes them as
			// its cols, indexed [level][entry].
			int[][] rows = bratezaModel.IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(ColumnRowsBoth.Col, showRows, showCols - showRows + 1, NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF, NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);

			int maxLenCol0 = 0;
			int[] maxLenCol = null;

			// In tab-only mode measuring is skipped, so maxLenCol stays null and maxLenCol0 stays
			// 0.
			if (tabspace != TabSpaceMitOhnePunktEnum.NurTab)
			{
				// cBegin is passed as the compare index used to format values while measuring.
				FAEBBIHMINJEPHJHIAAAGJPIIHKOKFFJHPIL(
					bratezaModel.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ,
					rows,
					originalBrateza,
					maxLenHeaderRow,
					cBegin,
					out maxLenCol0,
					out maxLenCol,
					quota);
			}

			// This one setting decides both whether headers are written and, through the
			// CopyHidden test, the flag given to the header writer.
			CopyHeaderEnum copyHeaders = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().GdxCopyHeaders;

			if (copyHeaders != CopyHeaderEnum.CopyWithoutHeaders)
			{
				EIOPBCKDBMBNGHKIOAJADAGLKMFNAOOILFGG(
					ref outString,
					nummer0,
					bratezaModel,
					showRows,
					showCols,
					rows,
					originalBrateza,
					copyHeaders == CopyHeaderEnum.CopyHidden,
					tabspace,
					maxLenCol0,
					maxLenCol,
					numSpacesAfterCol0,
					quota);

				for (int icol = 0; icol < originalBrateza[0].Length; icol++)
				{
					string header = maxLenHeaderRow[icol];
					outString.Append(header);

					if (tabspace == TabSpaceMitOhnePunktEnum.NurTab)
					{
						outString.Append('\t');
					}
					else
					{
						// Pads the header to maxLenCol0 + numSpacesAfterCol0; with width 5 and 2
						// spaces, "abc" gets 4 spaces.
						outString.Append("".PadLeft(maxLenCol0 + numSpacesAfterCol0 - header.Length));
					}

					// Appends the values of line icol after its header.
					CCMMKEJBOJOIHINNBENOLFGBOKCAEAMBJHDB(ref outString, originalBrateza, icol, cBegin, tabspace, maxLenCol, numSpacesAfterCol0);

					// originalBrateza[0].Length equals cEnde - cCurrent + 1, so this holds for
					// every line but the last. With cCurrent 1 and cEnde 3 there are three lines
					// and breaks after the first two, leaving no trailing line break.
					if (icol < cEnde - cCurrent)
					{
						outString.AppendLine();
					}
				}
			}
			else
			{
				// Without headers each line holds only values, and the header texts and maxLenCol0
				// go unused.
				for (int icol = 0; icol < originalBrateza[0].Length; icol++)
				{
					CCMMKEJBOJOIHINNBENOLFGBOKCAEAMBJHDB(ref outString, originalBrateza, icol, cBegin, tabspace, maxLenCol, numSpacesAfterCol0);

					if (icol < cEnde - cCurrent)
					{
						outString.AppendLine();
					}
				}
			}

			// Setting Text on the Eto.Forms clipboard replaces its text content with the built
			// string.
			Clipboard clipboard = new Clipboard();
			clipboard.Text = outString.ToString();
		}
	}
}
