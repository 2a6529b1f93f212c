/*
 * Turns the sets selected in a panel into per-dimension filters for one symbol and stores them on
 * symbolState. ApplyPanelSelection walks each dimension and matches its domain name against the
 * selected set names. For each match it collects the selected key numbers. Dimensions below
 * sortedDomainLimit have their keys found by a search. Keys are remapped through the inverse of a
 * descending key list when one exists. The flag and index arrays then replace
 * FGJENCNPBAAHJNGJNIJMKCHEGHKCAMOHGLEJ and NJMFGPLGHDHGPKBBLEEKLFDHNIBOICLNIJAP.
 */
namespace ZALTARIA
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal partial class PanelSelectionFilter
    {
        /// <summary>
        /// Dimensions with an index below this value get their keys by a search; the dimension
        /// equal to it skips the descending-order remapping.
        /// </summary>
        private static int sortedDomainLimit;

        private static int secondaryDomainIndex;

        /// <summary>
        /// Supplies the key lists and lookup arrays this method reads, and receives the flag and
        /// index arrays it writes.
        /// </summary>
        private SymbolViews.SymbolViewData symbolState;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ApplyPanelSelection(GmsManager.BratezaSymbolVereinfachtStruct symbol, List<GmsManager.SetInformationenImPanelSelektiertStruct> SetInformationenImPanelSelektiert)
        {
            int num;
            int num2;
            num = symbol.Domains.Length;
            // Variables and equations get one extra dimension after their declared domains. That
            // slot is named by BratezaLMLoUpName instead of a domain.
            if ((symbol.SymbolTyp != GmsManager.SymbolTypen.BRATEZAVariable) && (symbol.SymbolTyp != GmsManager.SymbolTypen.BRATEZAEquation))
            {
                num2 = 0;
            }
            else
            {
                num2 = 1;
            }
            // Example: a variable over two domains gives num = 3, with the third slot as the extra
            // dimension.
            num = num + num2;
            bool[] flagArray = new bool[num];
            int[][] nums2 = new int[num][];
            int[][] keyListeDimensionAbsteigend = this.symbolState.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC;
            // When HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC is null, keys are stored without the
            // inverse-order remapping.
            bool flag = this.symbolState.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC != null;
            // With no selection list, every flag stays false and every entry of nums2 stays null,
            // and these defaults are still stored at the end.
            if (SetInformationenImPanelSelektiert != null)
            {
                for (int index = 0; index < num; index++)
                {
                    string str = (index != symbol.Domains.Length) ? symbol.Domains[index].ToString() : GmsManager.Base.BratezaLMLoUpName;
                    if (str == "*")
                    {
                        // A wildcard domain is replaced by the name returned for this symbol and
                        // position, so it can still match a selected set.
                        str = VALDAREN.GdxTableGrid.IHIPONPNNBOFOLCCMPIMAMBNMNDINMOJFIOI(symbol.SymbolNameNoUpper, index);
                    }
                    // Every entry with a matching name is processed, so a later one can overwrite
                    // the flag and keys written by an earlier one.
                    for (int num7 = 0; num7 < SetInformationenImPanelSelektiert.Count; num7++)
                    {
                        if (SetInformationenImPanelSelektiert[num7].SetName != str)
                        {
                            continue;
                        }
                        int[] numArray3 = null;
                        if (flag && (index != sortedDomainLimit))
                        {
                            // Builds the inverse of the descending key list. For {2,0,1} it gives
                            // {1,2,0}, so key 2 maps to position 0.
                            numArray3 = new int[keyListeDimensionAbsteigend[index].Length];
                            for (int i = 0; i < numArray3.Length; i++)
                            {
                                numArray3[keyListeDimensionAbsteigend[index][i]] = i;
                            }
                        }
                        // Set before the loop below, so the check inside that loop is true for
                        // every key.
                        flagArray[index] = true;
                        if (index < sortedDomainLimit)
                        {
                            // Length passed with the key list to build the searched array. It is
                            // KLMHEBBJDLFAMIELDIFLOBFABOAMLIHKAGDA plus the count of
                            // KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD (zero when null) plus one.
                            int num4 = this.symbolState.KLMHEBBJDLFAMIELDIFLOBFABOAMLIHKAGDA + ((this.symbolState.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD != null) ? this.symbolState.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD.Count : 0) + 1;
                            int[] numArray4 = AppShell.RecordSort.BHDDACFGAOEANHHMHCOBCPPHNCIBMJNLKKND(this.symbolState.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[index], num4);
                            List<int> list = new List<int>();
                            foreach (int num6 in SetInformationenImPanelSelektiert[num7].KeyNummernVorhanden)
                            {
                                int num5;
                                if ((flagArray != null) && flagArray[index])
                                {
                                    num5 = GridControls.DrawableGrid.ICJPBDGGIEBDMELMHAOCMIIPDBPOHLEAABEA(this.symbolState.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[index], numArray4, num6, 0, numArray4.Length - 1);
                                }
                                else
                                {
                                    num5 = GridControls.DrawableGrid.NNDHGHDMPLIIMIBNEGFHAFHLBDNHENHACFIO(this.symbolState.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[index], numArray4, num6, 0, numArray4.Length - 1);
                                }
                                // Keys for which the search returns a negative value are dropped.
                                if (num5 > -1)
                                {
                                    list.Add(num5);
                                }
                            }
                            if (list.Count > 0)
                            {
                                nums2[index] = list.ToArray();
                            }
                            else
                            {
                                // If none of the selected keys was found, the dimension is left
                                // unfiltered.
                                flagArray[index] = false;
                            }
                        }
                        else
                        {
                            // Dimensions at or above sortedDomainLimit take the selected key
                            // numbers without a search.
                            nums2[index] = SetInformationenImPanelSelektiert[num7].KeyNummernVorhanden;
                        }
                        if (flag && (index != sortedDomainLimit) && flagArray[index])
                        {
                            for (int index2 = 0; index2 < nums2[index].Length; index2++)
                            {
                                // Replaces each key by its position in the descending list, using
                                // the inverse built above.
                                nums2[index][index2] = numArray3[nums2[index][index2]];
                            }
                        }
                    }
                    // Records the key when exactly one remains for the dimension, and -1
                    // otherwise, so an empty selection and a multiple selection are marked alike.
                    if (this.symbolState.NPHDAFJNLGGJEILIDMIFJFBGAJOMCBMGNNFC != null)
                    {
                        if ((nums2[index] != null) && (nums2[index].Length == 1))
                        {
                            this.symbolState.NPHDAFJNLGGJEILIDMIFJFBGAJOMCBMGNNFC[index] = nums2[index][0];
                        }
                        else
                        {
                            this.symbolState.NPHDAFJNLGGJEILIDMIFJFBGAJOMCBMGNNFC[index] = -1;
                        }
                    }
                }
            }
            // Both arrays are replaced as a whole, so a call with no matching sets clears any
            // earlier filter.
            this.symbolState.FGJENCNPBAAHJNGJNIJMKCHEGHKCAMOHGLEJ = flagArray;
            this.symbolState.NJMFGPLGHDHGPKBBLEEKLFDHNIBOICLNIJAP = nums2;
        }

        /// <summary>
        /// Always returns true; IsDisabled below always returns false.
        /// </summary>
        internal static bool IsEnabled()
        {
            return true;
        }

        internal static bool IsDisabled()
        {
            return false;
        }
    }
}
