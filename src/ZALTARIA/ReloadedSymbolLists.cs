namespace ZALTARIA
{
    using System.Collections.Generic;
    using GmsManager;

    /// <summary>
    /// The symbol lists of a gdx file read again after a change on disk: the symbols and the
    /// element labels, taken from the reader while it is still open, so they stay valid after
    /// the reader is closed.
    /// </summary>
    internal class ReloadedSymbolLists
    {
        internal Dictionary<string, BratezaSymbolVereinfachtStruct> JEMLLEKKKLDOGEGGPACKMEMCBDBCNMCIOMMB;
        internal List<string> MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;

        internal ReloadedSymbolLists(GdxPage owner, AppShell.GdxLibraryCalls reader)
        {
            JEMLLEKKKLDOGEGGPACKMEMCBDBCNMCIOMMB = reader.Gdx.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN;
            MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ = reader.Gdx.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;
        }
    }
}
