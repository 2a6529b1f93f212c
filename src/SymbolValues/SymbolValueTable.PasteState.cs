using System;
using System.Collections.Generic;

namespace SymbolValues
{
    internal partial class SymbolValueTable
    {
        // Per dimension the keys of the records a paste left with default values only.
        internal List<HashSet<int>> UsedKeysPerDim;
        private Dictionary<string, int> keyNamenDict;

        // The value rows of the symbol: one per attribute (level, marginal, lower, upper, scale)
        // when it has the attribute dimension, else one.
        internal int ValueRowCount => ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DGFDEIBHEAIKOPHHMIEOEEGHPOOOHDBCAAMO ? GmsManager.Base.bratezaLMUpLoEnumArray.Length : 1;

        // Element name to its index in the view's element list (entry 0 holds the value column's
        // name), built on first use; a paste adds its new names to both.
        internal Dictionary<string, int> KeyNamenDict
        {
            get
            {
                if (keyNamenDict == null)
                {
                    List<string> names = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;
                    keyNamenDict = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
                    for (int i = 1; i < names.Count; i++)
                    {
                        keyNamenDict[names[i]] = i;
                    }
                }
                return keyNamenDict;
            }
        }

        // The grid layout waiting to be put back after the records were replaced: the column
        // layout and the row header order.
        internal class LayoutState
        {
            internal class Snapshot
            {
                internal int[] ColumnLayout;
                internal int[] RowHeader;

                internal void Capture(SymbolViews.SymbolViewData source)
                {
                    ColumnLayout = source.PendingColumnOrder;
                    RowHeader = source.PendingRowOrder;
                }
            }
        }
    }
}
