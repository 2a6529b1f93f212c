using Eto.Forms;

namespace SetElementLists
{
    internal partial class DomainElementList
    {
        /// <summary>
        /// The element list of one domain of the view's symbol: caption, search box and the row
        /// grid, laid out one below the other.
        /// </summary>
        internal DomainElementList(ElementListsHost host, ZALTARIA.GdxPage view, string title)
        {
            owner = host;
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK = view;
            hostPanel = new Panel();
            gridPanel = new Panel();
            layoutTable = new TableLayout(1, 3);
            headerLabel = new AppShell.CaptionLabel { Text = title };
            searchTextBox = new TextBox();
            FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC = new SetElementGrid(this);
            BuildLayout(title);
        }

        /// <summary>
        /// The position in itemIndices of the item row shows: with the element names sorted, the
        /// sort order of the list's domain (as the search reads it), else row itself.
        /// </summary>
        internal int ItemAt(int row)
        {
            int[][] orders = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD?.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC;
            return orders == null ? row : orders[sortIndex][row];
        }
    }
}
