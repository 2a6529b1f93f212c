using System;
using System.IO;
using System.Runtime.CompilerServices;

// Context-menu handlers of the tab with the bases
namespace TabStrips
{
    internal partial class TabStrip
    {
        // Close im Kontextmenü -> den Tab im Vordergrund schließen (ein Druck auf einen Reiter holt
        // ihn nach vorn; das Menü einer Laufseite gehört zu ihrem Tab im Vordergrund)
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FNEHKCMIBJLAJOOFJMFIPOOFLEAPAKGFHNNP(object a, EventArgs b)
        {
            if (IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null)
            {
                FNEHKCMIBJLAJOOFJMFIPOOFLEAPAKGFHNNP(IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO());
            }
        }

        // File Lst-File anklicken -> File in einem TemplateEditor anzeigen lassen
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void HCIFKEJMEIALLEGLMPIDPMDAINPADDAJNNGP(object a, EventArgs b)
        {
            try
            {
                StripTab tab = IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO();
                if (tab is object
                    && TextEditing.DocumentTab.CKHIAILAPHGNNJEHLBDMGFMLOOHAHJKEIIIE(tab.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)
                    && Path.IsPathRooted(tab.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)
                    && File.Exists(tab.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)
                    && tab.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP != null)
                {
                    JABGFFMPOKBAHIJFBCGNMBPICFBIOAKMJOLG().INKHJLHFMCMCEMGDKDDMGNNIOIODJPJMIPKA(AppShell.PathTools.LHOFMOMOCGJAMFNPBIOOIPFCECDLHOLOMOIM(Path.GetDirectoryName(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE), tab.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, ".lst"), tab.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, true, false, GmsManager.ErrorType.none);
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error opening lst file", GmsManager.Severity.critical, true);
            }
        }

        // Pause/resume im Kontextmenü -> Lauf der Basis anhalten oder weiterlaufen lassen
        internal void PGCDGFIBNLCGHMCFMONABDDNFHHAANBMKLKP(object a, EventArgs b) => DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.ICKKIIOPFOHFCGAIAILFDLPNNIJIHCEJMBEB(a, b);

        // Stop im Kontextmenü -> Lauf der Basis des Tabs im Vordergrund beenden
        internal void BCIHMCBLGFJAKILGOCGLBDAIICKLPAKPDBIP(object a, EventArgs b)
        {
            if (IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null)
            {
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.CKBJIFBNMJCHIKIAOLNDANPFJJGLMPLLEJBH(IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD);
            }
        }
    }
}
