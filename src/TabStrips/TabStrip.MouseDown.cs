/*
 * Handles mouse presses on a tab strip and the commands of its menus. With the primary button, and
 * when the strip's key is in TabControlMitKreuzHash, a press drags the current tab. The pointer's
 * row and its horizontal position pick a target tab, the list is reordered through that tab's
 * index, and a refresh timer is enabled. Any other press selects the tab under the pointer,
 * records it for the color menu, and either starts a click timer or, on Linux, calls a handler
 * directly. Two timer handlers hand control between click states, and the menu handlers recolor a
 * tab's entry or open its file or log in an editor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;

// File for the Tab with the Bases (texts)
namespace TabStrips
{
    // File for the Tab with the Bases (texts)
    internal partial class TabStrip
    {
        // Beim MouseDown: Registerkarten umordnern
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KAOIAJFLJMDHPFNKCNILMAENKODICGNCEICI(object a, MouseEventArgs b)
        {
            try
            {
                // Without the tab list nothing can be hit-tested or reordered, so the press is
                // ignored.
                if (JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE == null)
                {
                    return;
                }

                // Only the primary button on a strip whose key is in the hash takes the reorder
                // path; every other press falls through to the selection branch.
                if (b.Buttons == MouseButtons.Primary && GmsManager.Base.TabControlMitKreuzHash.Contains(NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG()))
                {
                    StripTab TargetBase = HHICFPAPMFLCPFLJGHHEKBJJJPKHFIKPILLG(b);
                    // Pressing on the tab that is already current gives nothing to reorder.
                    if (IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == TargetBase)
                    {
                        return;
                    }

                    Point MousePoint = (Point)b.Location;
                    // The row is the vertical position divided by the row height, for example 45 /
                    // 20 = row 2. It is then clamped to 0 to Count-1, so a press below the last
                    // row lands on the last row.
                    int Row = MousePoint.Y / IHLIIBKOAIEEPGMIKOLBJNFLINIDELBLOGJI;
                    Row = Math.Max(Math.Min(Row, KOHCPINDFPHEIHCDJJNCHCJEAFAFLKNJHJFG.Count - 1), 0);
                    StripTab NewBase = null;
                    _ = JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN()].LJCNIIIKEEOBLJMKMNGGJKAGBAEPNLPMELDO;
                    List<StripTab> RowBases = KOHCPINDFPHEIHCDJJNCHCJEAFAFLKNJHJFG[Row];

                    // When the pointer stays in the row last recorded, the target is chosen
                    // relative to the current tab and to the stored midpoint of the previous
                    // target.
                    if (Row == LODKJCMAKAPMIGFMJAMJOKEJGGBDCJDNBJAM)
                    {
                        int SeiteLinks = IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().LJCNIIIKEEOBLJMKMNGGJKAGBAEPNLPMELDO;
                        MousePoint = (Point)b.Location;
                        // A pointer inside the current tab's span, from its left edge to left plus
                        // width, keeps the current tab as the target.
                        if (SeiteLinks <= MousePoint.X && IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().LJCNIIIKEEOBLJMKMNGGJKAGBAEPNLPMELDO + IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().DPMAEFDKGODIJMMEFNLGOCHKHDLHHEFJCPAE >= b.X)
                        {
                            NewBase = IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO();
                        }
                        else if (b.X < LOCPAHJILLDKHBJPPBAOOIMLHCELFBADIPGC)
                        {
                            // When moving left of the stored midpoint, tabs are scanned from left
                            // to right, and the first whose left third reaches the pointer wins.
                            // For example, a tab at 100 with width 90 gives a threshold of 130, so
                            // a pointer at 125 selects it.
                            for (int r = 0; r < RowBases.Count && NewBase == null; r++)
                            {
                                if (b.X < RowBases[r].LJCNIIIKEEOBLJMKMNGGJKAGBAEPNLPMELDO + RowBases[r].DPMAEFDKGODIJMMEFNLGOCHKHDLHHEFJCPAE / 3)
                                {
                                    NewBase = RowBases[r];
                                }
                            }

                            // If no tab in the row passed its threshold, the current tab stays the
                            // target, and the check below returns without change.
                            if (NewBase == null)
                            {
                                NewBase = IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO();
                            }
                        }
                        else if (b.X > LOCPAHJILLDKHBJPPBAOOIMLHCELFBADIPGC)
                        {
                            // When moving right, tabs are scanned from right to left, and the
                            // first whose two-thirds point lies behind the pointer wins. For
                            // example, a tab at 100 with width 90 gives 160, so a pointer at 170
                            // selects it.
                            for (int v = RowBases.Count - 1; v >= 0 && NewBase == null; v--)
                            {
                                if (b.X > RowBases[v].LJCNIIIKEEOBLJMKMNGGJKAGBAEPNLPMELDO + RowBases[v].DPMAEFDKGODIJMMEFNLGOCHKHDLHHEFJCPAE * 2 / 3)
                                {
                                    NewBase = RowBases[v];
                                }
                            }

                            if (NewBase == null)
                            {
                                NewBase = IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO();
                            }
                        }
                        else
                        {
                            // A pointer exactly on the stored midpoint selects no new target.
                            NewBase = IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO();
                        }
                    }
                    else
                    {
                        // On a different row, the first tab whose left fifth reaches the pointer
                        // is taken. For example, a tab at 200 with width 100 is taken for any
                        // pointer below 220.
                        for (int o = 0; o < RowBases.Count && NewBase == null; o++)
                        {
                            if (b.X < RowBases[o].LJCNIIIKEEOBLJMKMNGGJKAGBAEPNLPMELDO + RowBases[o].DPMAEFDKGODIJMMEFNLGOCHKHDLHHEFJCPAE / 5)
                            {
                                NewBase = RowBases[o];
                            }
                        }

                        if (NewBase == null)
                        {
                            // A pointer beyond every threshold in the row targets the row's last
                            // tab.
                            NewBase = RowBases[RowBases.Count - 1];
                        }

                        // Recording the row makes later presses in this row use the midpoint logic
                        // above.
                        LODKJCMAKAPMIGFMJAMJOKEJGGBDCJDNBJAM = Row;
                    }

                    _ = JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN()];
                    if (IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == NewBase)
                    {
                        return;
                    }

                    // The timer is turned off while the list changes. It is turned back on only
                    // when the target is found in the list below.
                    FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = false;
                    // The target's midpoint becomes the reference for the next left or right
                    // decision, for example 300 + 80 / 2 = 340.
                    LOCPAHJILLDKHBJPPBAOOIMLHCELFBADIPGC = NewBase.LJCNIIIKEEOBLJMKMNGGJKAGBAEPNLPMELDO + NewBase.DPMAEFDKGODIJMMEFNLGOCHKHDLHHEFJCPAE / 2;
                    // The target is found by reference, and its index x drives the reordering.
                    for (int x = 0; x < JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count; x++)
                    {
                        if (JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[x] == NewBase)
                        {
                            // The current tab's index and the target's index go to the list, and
                            // the tab now at x becomes the selection before the follow-up call and
                            // re-enabling the timer.
                            JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.GDHJKFGAEIEPDBIHJNGHGEFHNHNLGFHEOLCP(PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN(), x);
                            GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(x);
                            EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC = JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[x];
                            NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
                            FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                            return;
                        }
                    }
                }
                else
                {
                    // The previous selection and the previous value of
                    // CPPOCJOKFGDFLKBBNJENBLMHMOCLKEOIFCHH are kept so that the check further down
                    // can tell whether this press changed either one.
                    StripTab OldBase = EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC;
                    StripTab OldRemoveBase = CPPOCJOKFGDFLKBBNJENBLMHMOCLKEOIFCHH;
                    EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC = MNOGAJMFPJEFHCMEGADLFDAFPFOFHCLOPDFE(b);
                    if (GmsManager.Base.TabControlMitKreuzHash.Contains(NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG()))
                    {
                        // Outside strips in the hash, this field keeps its previous value.
                        CPPOCJOKFGDFLKBBNJENBLMHMOCLKEOIFCHH = HHICFPAPMFLCPFLJGHHEKBJJJPKHFIKPILLG(b);
                    }

                    if (EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC == null)
                    {
                        // A press that hits no tab goes to DOGJBGCCKJPOBFCCFIHLNDPJPAKFCHJPKNNM.
                        DOGJBGCCKJPOBFCCFIHLNDPJPAKFCHJPKNNM();
                    }
                    else
                    {
                        // Only a press at a new position resets the counter and starts the click
                        // timer. A press at the same point as the last one, stored at the end of
                        // this branch, skips this.
                        if (ACFPNHMJICCJDENNPLDDBJGHIFAAJCPKHEKL.X != b.X || ACFPNHMJICCJDENNPLDDBJGHIFAAJCPKHEKL.Y != b.Y)
                        {
                            HLHLCCCEBPPJIOPDAEMIFCGLIMFAKDOPPEGC = 0;
                            if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Linux)
                            {
                                DAHIFCMKPIGLJFBHGOAIMECEBCNCKJBKMDPC.Enabled = true;
                            }
                            else
                            {
                                // On Linux the handler is called at once with null event arguments
                                // instead of enabling the timer.
                                BIHIPMLJAONKAJPOCLNPIOOAPMNDNCPIEOPL(this, null);
                            }
                        }

                        // This tab is the one the color menu handler recolors.
                        DKOEBJFLNIKKKMDIIOKMCADJHCKNFMLCLHCF = EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC;
                        if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux)
                        {
                            // On Linux the context menu is rebuilt and assigned again on every
                            // press that hits a tab.
                            IIMOHCNCJABEIOGDMOJDGIEJPBCADPKJABHF();
                            FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.ContextMenu = MCFKDOPDINADFLFEMGBKKHMKDDPKFDLJLEGM;
                        }
                    }

                    // The refresh timer is enabled only when the selection or the other hit tab
                    // changed.
                    if (EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC != OldBase || CPPOCJOKFGDFLKBBNJENBLMHMOCLKEOIFCHH != OldRemoveBase)
                    {
                        FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                    }

                    // This is stored for the position comparison on the next press.
                    ACFPNHMJICCJDENNPLDDBJGHIFAAJCPKHEKL = new Point(b.X, b.Y);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with Normal severity and the flag set to false, so a
                // failed press does not escape the event.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13604", GmsManager.Severity.Normal, false);
            }
        }

        // Timer zur Reaktion zum doppelklick
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HCDPMBCJOPGJCNHOCOGNDKJMGIIDHFODDBHL(object a, System.EventArgs b)
        {
            try
            {
                // Exceptions here are discarded.
                MIHGDLMOAONKJHOHOKOLJONFDKKILFDONBPJ.Enabled = true;
            }
            catch (Exception)
            {
            }
        }

        // Timer zur Reaktion zum einfachklick
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HOGFHJEDOGFPMHPBJCKMPPBLAMMEHKDHGMMD(object a, System.EventArgs b)
        {
            try
            {
                // Disabling the timer before the call makes it act once per enabling. Exceptions
                // are discarded.
                MIHGDLMOAONKJHOHOKOLJONFDKKILFDONBPJ.Enabled = false;
                NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
            }
            catch (Exception)
            {
            }
        }

        // Beim Farbewechseln des Registers
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HHPKJEPOFGGOKEJCFGODBOIIKCBHMAHDBMCO(object a, System.EventArgs b)
        {
            try
            {
                // The tab is recorded by the mouse-down handler. Without a hit tab there is
                // nothing to recolor.
                if (DKOEBJFLNIKKKMDIIOKMCADJHCKNFMLCLHCF is null)
                {
                    return;
                }

                StripTab BaseZ = DKOEBJFLNIKKKMDIIOKMCADJHCKNFMLCLHCF;
                // The sender must be a MenuItem, and its text is the key into the color
                // dictionary. A missing key throws and is logged as critical.
                MenuItem mi = (MenuItem)a;
                Color TempFarbe = GmsManager.Base.MutterDateiFarbenDict[mi.Text];
                // A second Color is built from the same ARGB integer, so both properties receive
                // equal color values.
                Color TempFarbe2 = Color.FromArgb(TempFarbe.ToArgb());
                // The entry is looked up by the tab's GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD value.
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[BaseZ.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA = TempFarbe;
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[BaseZ.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].MPOCGABICMDELJKIEDMEAAGNDHMIKLPNHEDB = TempFarbe2;
                // Enabling these timers, on this strip and on the other components, lets each one
                // react to the color change.
                FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error chaning color of base file", GmsManager.Severity.critical, true);
            }
        }

        // File Basentitle anklicken -> File in einem TemplateEditor anzeigen lassen
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void NIBPIDFJIOOLEHKNGPBDBAIAHHLOHHGLCNCE(object a, EventArgs b)
        {
            try
            {
                // There must be a current tab, or the click does nothing.
                if (IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() is object)
                {
                    // The file opens only if CKHIAILAPHGNNJEHLBDMGFMLOOHAHJKEIIIE accepts the
                    // path, the path is rooted and the file exists. File.Exists returns false for
                    // a null or empty path.
                    if (TextEditing.DocumentTab.CKHIAILAPHGNNJEHLBDMGFMLOOHAHJKEIIIE(IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)
                        && Path.IsPathRooted(IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)
                        && File.Exists(IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
                    {
                        // The same KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD value is passed as both of
                        // the first two arguments.
                        JABGFFMPOKBAHIJFBCGNMBPICFBIOAKMJOLG().INKHJLHFMCMCEMGDKDDMGNNIOIODJPJMIPKA(IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, true, false, GmsManager.ErrorType.none);
                    }
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error opening base file", GmsManager.Severity.critical, true);
            }
        }

        // File Standard-Logfile anklicken -> File in einem TemplateEditor anzeigen lassen
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void HMOJKACBKGHLJIOGGAKMHHDBHGDEGKKNKCHI(object a, EventArgs b)
        {
            try
            {
                if (IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() is object)
                {
                    // Besides the path checks used for the base file, the tab's
                    // LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP must be set, because its value names
                    // the log.
                    if (TextEditing.DocumentTab.CKHIAILAPHGNNJEHLBDMGFMLOOHAHJKEIIIE(IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)
                        && Path.IsPathRooted(IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)
                        && File.Exists(IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)
                        && IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP != null)
                    {
                        // The log path comes from three parts: the directory of
                        // ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE, the tab's
                        // KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD value and the ".log" extension.
                        // These are joined by LHOFMOMOCGJAMFNPBIOOIPFCECDLHOLOMOIM.
                        JABGFFMPOKBAHIJFBCGNMBPICFBIOAKMJOLG().INKHJLHFMCMCEMGDKDDMGNNIOIODJPJMIPKA(AppShell.PathTools.LHOFMOMOCGJAMFNPBIOOIPFCECDLHOLOMOIM(Path.GetDirectoryName(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE), IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, ".log"), IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, true, false, GmsManager.ErrorType.none);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged as critical with the flag set to true, as with the base
                // file.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error opening log file", GmsManager.Severity.critical, true);
            }
        }
    }
}
