namespace CodeCompletion
{
    internal partial class SuggestionProvider
    {
        // Commas between the opening bracket and the word typed: the domain position the cursor is in.
        internal int AnzahlKommasVorSuchbegriff;

        // The kinds of symbol the last listing of the symbol table offered.
        internal GmsManager.BratezaSymboleZuBeruecksichtigen letzteSymbolTypen;
    }
}
