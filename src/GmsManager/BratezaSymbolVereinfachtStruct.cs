namespace GmsManager;

/// <summary>
/// Despite the name this is a class, so assigning it shares one instance.
/// </summary>
public class BratezaSymbolVereinfachtStruct
{
    public string SymbolNameNoUpper;
    public string SymbolDescription;
    public int SymbolNr;
    public SymbolTypen SymbolTyp;
    public SymbolTypenSpezifizierungen SymbolTypenSpezifizierung;
    public string[] Domains;
    public int NrRecs;
}
