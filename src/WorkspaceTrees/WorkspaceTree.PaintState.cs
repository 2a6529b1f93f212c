using System;

namespace WorkspaceTrees
{
    internal partial class WorkspaceTree
    {
        // Code of the first paint error since the last complete paint (see ReportError); 0 when there is none.
        internal int CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM;
        // Count kept by a paint pass; set back to 0 when a paint starts.
        internal int AEIEGDAMJEPEDHGFCILIIFDONDJBMDNOBIIC;
        // Set when the scroll helper handled a key or wheel event; cleared on mouse up.
        internal bool FEGJHNHDNJLKIBIOKECKIJNBOFEHJIMCNPIP;
        // Screen position of the tree at the last mouse up.
        internal int AAJDJGOHGFFNEICENKEODANHHOMGGAGLAGEO, CPNCOMDCAIBAPPHAAEJCGODIEAFIFAMIEIIG;

        // The horizontal scroll bar leaves room for the vertical one.
        internal int CNEFCIIPPOMCELJPODMONMEPABAHLNFLFCED => ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Width;

        /// <summary>
        /// Index of the last row drawn: the rows that fit below the first visible one, at most the
        /// last item (the painters loop up to and including it).
        /// </summary>
        internal int EHNNIHOGOGGOKDHNHNHOHCNNEBMFENJOOEJK()
        {
            return GmsManager.MathBase.Min(HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Count - 1, DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA + EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 1);
        }
        /// <summary>
        /// Index of the item under the mouse: the row below the first visible one, at most the
        /// last item. Scrolling on the last row is left to the callers.
        /// </summary>
        internal int KALLHCNOOHMJKBPCLGGPMIMLEGNEELMLDIEA(Eto.Forms.MouseEventArgs e)
        {
            return GmsManager.MathBase.Min(DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA + (int)e.Location.Y / EFLFJJFFDOEBMJDPGKBADKDOCMEKHNNPICKO, HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Count - 1);
        }
    }
}
