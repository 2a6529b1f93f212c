namespace ZALTARIA
{
    using System.Runtime.CompilerServices;
    using AppShell;

    internal partial class GdxPage
    {
        // The symbols of the file as read at the last reload.
        internal System.Collections.Generic.Dictionary<string, GmsManager.BratezaSymbolVereinfachtStruct> JEMLLEKKKLDOGEGGPACKMEMCBDBCNMCIOMMB;

        /// <summary>
        /// The splitter of the tool panel whose second panel holds the statistics table; that
        /// panel is collapsed while there is nothing to show in it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SplitContainerPanel OFOOLDIGNBBBLCPPAPILLLPAKIKCOGIBCDBH()
        {
            return HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().JBFNACCJGLFPCDAFIFGGONOHHEPBIDOIAKGC;
        }

        /// <summary>
        /// The sorting toolbox of the tool panel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal OptionToolboxes.SortingToolbox GPJPJIAAEJPELKMGNKDBHDDNPIKJJHKLBGMM()
        {
            return HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().IMEBKOADNMPMCMCAMMONOADOIPKLCFHAJLLC;
        }
    }
}
