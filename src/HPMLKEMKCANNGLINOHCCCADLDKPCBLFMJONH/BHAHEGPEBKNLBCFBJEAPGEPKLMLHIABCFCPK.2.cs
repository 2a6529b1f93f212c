using Eto.Forms;

namespace HPMLKEMKCANNGLINOHCCCADLDKPCBLFMJONH
{
    internal partial class BHAHEGPEBKNLBCFBJEAPGEPKLMLHIABCFCPK
    {
        /// <summary>
        /// The element list of one domain of the view's symbol: caption, search box and the row
        /// grid, laid out one below the other.
        /// </summary>
        internal BHAHEGPEBKNLBCFBJEAPGEPKLMLHIABCFCPK(GLIOBEJBPOFAODMJKBDJOCOGCBJCPAJFKAIH host, ZALTARIA.PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD view, string title)
        {
            owner = host;
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK = view;
            hostPanel = new Panel();
            gridPanel = new Panel();
            layoutTable = new TableLayout(1, 3);
            headerLabel = new HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.AKDEKFDNHLKCOOPMLMADCDFLOGCJNKMINNPO { Text = title };
            searchTextBox = new TextBox();
            FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC = new AEJKIOGLKEFBOCPOCAIHGEPCFMOJLEIJEDGG(this);
            BuildLayout(title);
        }
    }
}
