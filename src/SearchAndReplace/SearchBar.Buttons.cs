namespace SearchAndReplace
{
    internal partial class SearchBar : GmsManager.Base
    {
        /// <summary> The panel the bar is built into; hidden while the bar is not on top. </summary>
        internal Eto.Forms.Panel SearchPanel => LFFOOMJMDJOBJAKLBLBIGLFKBBALGAFNAHFO;

        /// <summary> The "Next (F3)" button that runs the search forward. </summary>
        internal AppShell.SymbolBarButton SearchButton => JKHKLHAJBMBCEAADNJGNBKCBFFIHCPEEBLBH;
    }
}
