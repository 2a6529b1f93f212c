/*
 * Arranges the strip's tabs into rows and builds its context menu. The layout method walks the tab
 * list once. It gives each non-null tab a horizontal offset and a row index, collects the tabs of
 * each row and each row's end position, and then, when the control type and the
 * KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH flag allow it, sets the control height from the row count.
 * Wrapping into extra rows happens only for the two GMS control types; every other type keeps all
 * tabs in row 0. The menu method chooses its items from the tab held in
 * EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC and that tab's file, and stores the menu only once it is
 * complete.
 */
using System.Collections.Generic;
using System.Windows.Forms; 

using System.IO;
using System.Runtime.CompilerServices;

using System.Security;

using static AppShell.MainForm;
using GmsManager;

namespace TabStrips
{
    internal partial class TabStrip
    {
        /// <summary>
        /// Rebuilds the tab offsets, row indices and row lists from scratch on every call, so
        /// nothing is patched; the values stay as they were until the method runs again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO()
        {//Umsortieren in mehrere Reihen;Höhe anpassen
            if(IHHPLPBMJKDAKEKHLBKOIEMKELAGAKBHCOIB.Width <= 1)
            {//Keine Form offen: Also nichts zu zeichnen
                return;
            }
            //
            MFDDLMKDOALDGJDOJLKPIAFMKKJPFGMMFLMF = 0;
            // The running offset starts at GMLFIENFAIDAMIKIJDIDEKMFKNDJKMABENHK, which is also
            // added after every tab and used as the first offset of each new row.
            int position = GMLFIENFAIDAMIKIJDIDEKMFKNDJKMABENHK;
            // Both lists are replaced rather than cleared, so a reference taken from an earlier
            // call keeps the old rows.
            MHELKALNNEHIGHNPEPCDNBHODLDPNFLAMNMF = new List<int>();
            KOHCPINDFPHEIHCDJJNCHCJEAFAFLKNJHJFG = new List<List<StripTab>>();
            KOHCPINDFPHEIHCDJJNCHCJEAFAFLKNJHJFG.Add(new List<StripTab>());
            for (int tabIndex = 0; tabIndex < JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count; tabIndex++)
            {
                // A null entry gets no offset or row and does not advance the position.
                if (JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[tabIndex] == null)
                {
                    continue;
                }
                //
                JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[tabIndex].LJCNIIIKEEOBLJMKMNGGJKAGBAEPNLPMELDO = position;
                // The position now points past this tab plus one gap. For example, with a gap of 4
                // and widths of 50 and 60, the tabs land at 4 and 58 and the position ends at 122.
                position += JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[tabIndex].DPMAEFDKGODIJMMEFNLGOCHKHDLHHEFJCPAE + GMLFIENFAIDAMIKIJDIDEKMFKNDJKMABENHK;
                //
                if ((NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG() == TabControlTyp.OhneKreuzGMS || NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG() == TabControlTyp.MitKreuzGMS)
                    && position > DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.HBFIPAOIPALOHABGBCCMJCHILEIGJIGPLHAE.Width)
                {//Neue Reihe beginnen
                    // The check runs after the tab was already placed, so the overflowing tab is
                    // moved. The end of the previous row is recorded as the position minus this
                    // tab's BIFEIIEFGIINEBBMNKCCGGMDMBOEBKADPFOI value, the tab gets the starting
                    // offset on a new row, and the position restarts from that value plus the gap.
                    // With the 122 above and a limit of 100, the second tab wraps to row 1.
                    MHELKALNNEHIGHNPEPCDNBHODLDPNFLAMNMF.Add(position - JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[tabIndex].BIFEIIEFGIINEBBMNKCCGGMDMBOEBKADPFOI);
                    MFDDLMKDOALDGJDOJLKPIAFMKKJPFGMMFLMF++;
                    JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[tabIndex].LJCNIIIKEEOBLJMKMNGGJKAGBAEPNLPMELDO = GMLFIENFAIDAMIKIJDIDEKMFKNDJKMABENHK;
                    position = JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[tabIndex].BIFEIIEFGIINEBBMNKCCGGMDMBOEBKADPFOI + GMLFIENFAIDAMIKIJDIDEKMFKNDJKMABENHK;
                    KOHCPINDFPHEIHCDJJNCHCJEAFAFLKNJHJFG.Add(new List<StripTab>());
                }
                //
                KOHCPINDFPHEIHCDJJNCHCJEAFAFLKNJHJFG[MFDDLMKDOALDGJDOJLKPIAFMKKJPFGMMFLMF].Add(JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[tabIndex]);
                // Rows are filled in list order, so row membership and
                // FCOAFFFJLKPICKNNBKEHIBMCJHJPNLHOBCEI always agree.
                JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[tabIndex].FCOAFFFJLKPICKNNBKEHIBMCJHJPNLHOBCEI = MFDDLMKDOALDGJDOJLKPIAFMKKJPFGMMFLMF;
            }
            // Closes the last row, so the row-end list has exactly one entry per row list, even
            // when every tab is null.
            MHELKALNNEHIGHNPEPCDNBHODLDPNFLAMNMF.Add(position);
            //
            NFCPCMKFFMEKNFAMDACMGJBKOBFMKKMLMPIC();
            //
            bool hoeheAnpassen;
            // The two GMS types adjust the height on opposite states of
            // PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO, and both skip the adjustment when
            // KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH is null; every other type always adjusts.
            if (NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG() == TabControlTyp.OhneKreuzGMS)
            {
                hoeheAnpassen = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH != null && DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO;
            }
            else if (NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG() == TabControlTyp.MitKreuzGMS)
            {
                hoeheAnpassen = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH != null && !DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO;
            }
            else
            {
                hoeheAnpassen = true;
            }
            // Returning here leaves the rows computed but the control height unchanged.
            if (!hoeheAnpassen)
            {
                return;
            }
            //
            IGBKJPPELBJODMKICIIDNIFFFLHEMNKGJKGP = FNEBDHBOLBNNEFHNJCNBCEEKKFCHPHMKAECN * 2 + KOHCPINDFPHEIHCDJJNCHCJEAFAFLKNJHJFG.Count * IHLIIBKOAIEEPGMIKOLBJNFLINIDELBLOGJI;
            // The GMS types get 3 extra units. For example, FNEBDHBOLBNNEFHNJCNBCEEKKFCHPHMKAECN
            // of 3, IHLIIBKOAIEEPGMIKOLBJNFLINIDELBLOGJI of 20 and two rows give 3*2 + 2*20 = 46,
            // which becomes 49.
            if (NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG() == TabControlTyp.MitKreuzGMS || NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG() == TabControlTyp.OhneKreuzGMS)
            {
                IGBKJPPELBJODMKICIIDNIFFFLHEMNKGJKGP += 3;
            }

            // The height is set last, after NFCPCMKFFMEKNFAMDACMGJBKOBFMKKMLMPIC has run on the
            // new rows.
            IHHPLPBMJKDAKEKHLBKOIEMKELAGAKBHCOIB.Height = IGBKJPPELBJODMKICIIDNIFFFLHEMNKGJKGP;//Ich denke das muss hier sein, weil die Tabcontrol weiteres machen kann.
        }


        /// <summary>
        /// Builds a new Eto.Forms context menu on each call. Its items depend on the
        /// JABGFFMPOKBAHIJFBCGNMBPICFBIOAKMJOLG result, on whether
        /// EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC is set, and on the state of that tab's file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OBOHJEAJJPKGAJLCFJKDLEKLJCMNNDGDIIOL()
        {//Verändern
            Eto.Forms.ContextMenu menu = new Eto.Forms.ContextMenu();

            // Both branches give the first item the same label; only the object that supplies its
            // handler differs.
            if(JABGFFMPOKBAHIJFBCGNMBPICFBIOAKMJOLG().PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
            {
                menu.Items.Add(new Eto.Forms.ButtonMenuItem(JABGFFMPOKBAHIJFBCGNMBPICFBIOAKMJOLG().IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JAHKPEOLKBEFELCKFEMCMMNADKIPLHOPGCOD) { Text = "Hide bottom bar" + EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.ShowHideBottomTab), Image = null });
            }
            else
            {
                menu.Items.Add(new Eto.Forms.ButtonMenuItem(JABGFFMPOKBAHIJFBCGNMBPICFBIOAKMJOLG().LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JAHKPEOLKBEFELCKFEMCMMNADKIPLHOPGCOD) { Text = "Hide bottom bar" + EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.ShowHideBottomTab), Image = null });
            }


            // Without this tab, the menu holds only the first item.
            if (EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC != null) 
            { 
                menu.Items.Add(new Eto.Forms.ButtonMenuItem(FNEHKCMIBJLAJOOFJMFIPOOFLEAPAKGFHNNP) { Text = "Close", Image = null });

                // The file items need all three tests to pass, and they are checked in order with
                // short-circuiting: the DocumentTab check on the path, then a rooted path, then an
                // existing file.
                if (TextEditing.DocumentTab.CKHIAILAPHGNNJEHLBDMGFMLOOHAHJKEIIIE(EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)
                    && System.IO.Path.IsPathRooted(EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)
                    && File.Exists(EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
                {
                    menu.Items.Add(new Eto.Forms.SeparatorMenuItem());
                    menu.Items.Add(new Eto.Forms.ButtonMenuItem(NIBPIDFJIOOLEHKNGPBDBAIAHHLOHHGLCNCE) { Text = "Open base file", Image = ImageAndFontBase.TreeViewFileImages[FileImageKeys.Base] });
                    menu.Items.Add(new Eto.Forms.SeparatorMenuItem());

                    // A value of 0 offers the log and lst files; any other value offers process
                    // control instead.
                    if (EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG == 0) 
                    {
                        menu.Items.Add(new Eto.Forms.ButtonMenuItem(HMOJKACBKGHLJIOGGAKMHHDBHGDEGKKNKCHI) { Text = "Open log file" + EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.OpenLogFile), Image = ImageAndFontBase.TreeViewFileImages[FileImageKeys.log] });
                        menu.Items.Add(new Eto.Forms.ButtonMenuItem(HCIFKEJMEIALLEGLMPIDPMDAINPADDAJNNGP) { Text = "Open lst file" + EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.OpenListFile), Image = ImageAndFontBase.TreeViewFileImages[FileImageKeys.lst] });
                    }
                    else
                    {
                        // Pause/resume appears only when Base.FileSystem is 0, while Stop is added
                        // in either case.
                        if(Base.FileSystem == 0)
                        {
                            menu.Items.Add(new Eto.Forms.ButtonMenuItem(PGCDGFIBNLCGHMCFMONABDDNFHHAANBMKLKP) { Text = "Pause/resume process", Image = ImageAndFontBase.SymbolLeistenImages["Pause"] });
                        }
                        menu.Items.Add(new Eto.Forms.ButtonMenuItem(BCIHMCBLGFJAKILGOCGLBDAIICKLPAKPDBIP) { Text = "Stop process" + EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.StopProjectRun), Image = ImageAndFontBase.SymbolLeistenImages["Stop"] });
                    }
                }
            }



            // The menu is assigned only after all items are added, so the field never holds a
            // partly built menu.
            MCFKDOPDINADFLFEMGBKKHMKDDPKFDLJLEGM = menu;
        }


    }
}
