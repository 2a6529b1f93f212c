using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace TextEditing
{
    internal partial class HighlightedDocumentTab
    {
        /// <summary>
        /// Fills the completion list with the three result sets of the current suggestion pass
        /// (words, locals, keywords), each word once and sorted by letter as the list's letter
        /// search expects, and shows it; a list left empty is closed instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void HMEIBCNBIFBJOPDEMKJEBPJMJPBDADGAAKJJ()
        {
            var pass = OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN;
            var popup = BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB();
            var words = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var set in new[] { pass.HHIDNMCECAKOMBJOMNHJALMEGCAONENCJOKN, pass.NBNMKALFNCFLOKGMJKADEKBIKGCEMIBBOACD, pass.OBGINNIDLINNOKGBHGECPEBEPEPCJCEKCAMD })
                if (set != null)
                    words.UnionWith(set);
            if (words.Count == 0)
            {
                popup.BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
                return;
            }
            popup.EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM = this;
            popup.JFJPCJGHJKIFBHEFGOJJAMEIEKANOFCGBDHF = false;
            popup.BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(CompletionList = new List<string>(words));
            popup.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.SetSelectedIndex(0);
            if (!popup.GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Visible)
            {
                popup.GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Show();
                if (!DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Contains(popup.GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE))
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Add(popup.GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE);
            }
            popup.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Invalidate();
        }
    }
}
