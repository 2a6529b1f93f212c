using AlraVo;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AppShell
{
    struct SymbolData
    {
        internal SymbolData(ZALTARIA.GdxPage source)
        {
            Name = source.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM;
            Owner = source.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
            Source = source;

            Symbol =
                source.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK;

            // ToArray gives new outer arrays, but the inner rows are still shared with the source,
            // so edits to a row show in both.
            Values = source.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO.ToArray();
            Keys = source.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI.ToArray();

            IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();

            // A null element list stays null rather than becoming empty, so readers must check for
            // null.
            Elements = 
                source.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD == null ? null :
                new List<string>(source.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD);

            Indices = source.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG.ToArray();

            // Labels is a separate list copy; Source still refers to the original object.
            Labels = source.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.ToList();
        }

        internal ZALTARIA.GdxPage Source;
        internal MainForm Owner;

        internal string Name;
        internal GmsManager.BratezaSymbolVereinfachtStruct Symbol;

        internal List<string> Labels;

        internal List<string> Elements;
        internal int[][] Indices;

        internal int[][] Keys;
        internal double[][] Values;
    }
}
