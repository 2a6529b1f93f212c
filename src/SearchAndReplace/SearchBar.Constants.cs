using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using AppShell;
using GmsManager;

namespace SearchAndReplace
{
    internal partial class SearchBar : GmsManager.Base
    {
        // Numbers in the GDX reports are formatted with the invariant culture, so the decimal
        // point and the group separator of the format strings are '.' and ','.
        private static readonly System.Globalization.CultureInfo KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP = System.Globalization.CultureInfo.InvariantCulture;
        // Lines above and below a key-term hit that are looked at for the other terms.
        private const int JOEKKBFPMKIKBEPEPALJFLENKDKCCFOGLOFD = 2;
        // Whole-word matches a term needs in the joined block before its lines are looked at.
        private const int GEKDFHDKEMFJFNDCBICMPPBEPDLAMIFGFOHD = 1;
        // Files of the project folder left out of the text search: data, binaries and images.
        private static readonly HashSet<string> AuszuschliessendeExtensionsGetFiles = new HashSet<string> { ".gdx", ".g00", ".exe", ".dll", ".zip", ".gz", ".pdf", ".png", ".jpg", ".bmp", ".gif", ".ico", ".xls", ".xlsx", ".doc", ".docx", ".db" };

        // The GDX symbol data being searched, the panel holding the search bar.
        internal SymbolViews.SymbolViewData ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD;
        internal Eto.Forms.Panel LFFOOMJMDJOBJAKLBLBIGLFKBBALGAFNAHFO;

        // The GDX editor of the main form with its open files, and its view holding the tabs,
        // the "Search Results" page and the GDX results panel.
        private ZALTARIA.GdxWorkspace IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP => DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
        private ZALTARIA.GdxToolPanel HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK() => IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SearchBar(MainForm mainForm)
        {
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = mainForm;
            GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI = new TimedWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.DoWork += HGMIIJGMMEOCBILOIDMHMCIECMKHCOPMJCDI;
            GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.ProgressChanged += OnTextSearchProgress;
            GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.RunWorkerCompleted += OnTextSearchCompleted;
            JANKPEGDMEGFCDJHAFMDHNLKEAODCDKOCGDB = new TimedWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            JANKPEGDMEGFCDJHAFMDHNLKEAODCDKOCGDB.DoWork += StartSearch;
            JANKPEGDMEGFCDJHAFMDHNLKEAODCDKOCGDB.ProgressChanged += MHCCIICJIJEFIOADEFEHKPHKIDMMCLIJBFHH;
            JANKPEGDMEGFCDJHAFMDHNLKEAODCDKOCGDB.RunWorkerCompleted += PAAMCNCBLCOFNNFFGHEHIONEJDEEPBMOJHHC;
            LNOMMBEKPGEPMPAKHGJIKCMEIJHDOGMCHKMP = new Eto.Forms.UITimer { Interval = 300d };
            LNOMMBEKPGEPMPAKHGJIKCMEIJHDOGMCHKMP.Elapsed += OBJMFONIEBHHAODLOEMOAHPDBAMCJDNLIMBC;
            NINJALOFILEBPBPKHGEMPEKJGAMJEPJBMONA = new Eto.Forms.UITimer { Interval = 1000d };
            NINJALOFILEBPBPKHGEMPEKJGAMJEPJBMONA.Elapsed += ANDJNFEGOIKCLAIKGOEDHGFLHPHEALLKPNEL;
            FOECDHCCOCLNECKDJJCDJENEPJJDAHOONLDI = new Eto.Forms.UITimer { Interval = 100d };
            FOECDHCCOCLNECKDJJCDJENEPJJDAHOONLDI.Elapsed += OnSearchDelayElapsed;
        }

        /// <summary>
        /// A symbol-bar button: the image named imageKey, placed in the layout at (column, row),
        /// column moved on by one; marked when it starts as the current choice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SymbolBarButton AIFMLNIDGLDIJFLAKICDECKINDKHFPHIKKBM(MainForm owner, Eto.Forms.TableLayout layout, int row, ref int column, int height, int width, string imageKey, string toolTip, bool marked, EventHandler<EventArgs> clickHandler)
        {
            SymbolBarButton button = new SymbolBarButton { Image = ImageAndFontBase.SymbolLeistenImages[imageKey], Height = height, Width = width, ToolTip = toolTip, BackgroundColor = Eto.Drawing.SystemColors.ControlLight };
            button.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(marked);
            button.KBIONDEFNLELNNMAEKOLFFMHCBLNJCDIHFPL += clickHandler;
            layout.Add(button, column++, row);
            return button;
        }

        /// <summary>
        /// Splits the search text into key words, all of which a line must hold, and value words
        /// ("-word"), which exclude a line; terms are separated by blanks and a quoted phrase
        /// stays one term. A text without quotes or value words is one key word as it stands
        /// ("x = 2"), the text that Replace puts its replacement for.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void IJJNALKFFLIBABPPIMFOEECFGKJKFHIBLCPK(string searchText)
        {
            EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO = new List<string>();
            JCAEIGPNBBAAFGOIDILECDKMIMNHFLHJNNEE = new List<string>();
            foreach (Match term in Regex.Matches(searchText, "(-?)\"([^\"]+)\"|(-?)(\\S+)"))
            {
                bool excluded = term.Groups[1].Value == "-" || term.Groups[3].Value == "-";
                string word = term.Groups[2].Success ? term.Groups[2].Value : term.Groups[4].Value;
                if (word.Length == 0)
                    continue;
                (excluded ? JCAEIGPNBBAAFGOIDILECDKMIMNHFLHJNNEE : EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO).Add(word);
            }
            if (EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO.Count > 1 && JCAEIGPNBBAAFGOIDILECDKMIMNHFLHJNNEE.Count == 0 && !searchText.Contains("\""))
                EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO = new List<string> { searchText };
        }

        /// <summary>
        /// The hits of one block of a file, reported by the text search worker: kept with all
        /// hits and with the hits of that file, which gets its entry with its first hits (a
        /// replace-all opens the file of each entry); the refresh timer then shows them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTextSearchProgress(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            WordHitLines block = (WordHitLines)e.UserState;
            FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.AddRange(block.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL);
            if (block.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count > 0 && !LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.ContainsKey(block.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC))
                LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM[block.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC] = new List<LstFileSuchWortStartEndeZeileNummerKlasse>();
            if (LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.ContainsKey(block.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC))
                LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM[block.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].AddRange(block.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL);
            LNOMMBEKPGEPMPAKHGJIKCMEIJHDOGMCHKMP.Enabled = true;
        }

        /// <summary>
        /// The text search has ended: a failure is logged; otherwise the hits are shown a last
        /// time and a replace-all asked for while the search ran is carried out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTextSearchCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null || e.Result is Exception)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e.Error ?? (Exception)e.Result, "Error 13304", Severity.Normal, false);
                return;
            }
            LNOMMBEKPGEPMPAKHGJIKCMEIJHDOGMCHKMP.Enabled = true;
            if (!e.Cancelled && HKBNLJBAFBELNKOLFOMAKCMIGPPBHNBCIFLH == ReplaceType.ReplaceAll)
                HDPJPAGDBBPNPBFAOBMFBBOJHMMHEMFLJMIO();
        }
    }
}
