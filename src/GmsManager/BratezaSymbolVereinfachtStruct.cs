/*
 * Plain data holder for one symbol, with public fields set either one by one after the empty
 * constructor or all at once by the seven-argument constructor.
 */
namespace GmsManager;

public class BratezaSymbolVereinfachtStruct
{
    public string SymbolNameNoUpper;
    public string SymbolDescription;
    public int SymbolNr;
    public SymbolTypen SymbolTyp;
    public SymbolTypenSpezifizierungen SymbolTypenSpezifizierung;
    public string[] Domains;
    public int NrRecs;

    public BratezaSymbolVereinfachtStruct() {}

    /// <summary>
    /// Arguments a to g fill the fields in declaration order; the Domains array reference is stored
    /// as given.
    /// </summary>
    public BratezaSymbolVereinfachtStruct(string a, string b, int c, SymbolTypen d, SymbolTypenSpezifizierungen e, string[] f, int g)
    {
        SymbolNameNoUpper = a;
        SymbolDescription = b;
        SymbolNr = c;
        SymbolTyp = d;
        SymbolTypenSpezifizierung = e;
        Domains = f;
        NrRecs = g;
    }
}
