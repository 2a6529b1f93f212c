using GmsManager;
using System;
using System.IO;
using HelpNavigator = System.Windows.Forms.HelpNavigator;
using System.Runtime.CompilerServices;

namespace AppShell
{
    internal partial class MainForm : MainFormKlasse
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FOKBNEFGLDHGNHFPOMAEGPOPMHAGMDDGLOMN(object sender, EventArgs e)
        {
            try
            {
                string helpKeyword = null;
                // The help file is checked before any lookup, so a missing file is reported
                // without touching the selected entry.
                if (!File.Exists(Path.Combine(Base.sysDir, "docs", "brateza.chm")))
                {
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error: The help file could not be found. It is only available after brateza revision 24.5.", Severity.critical, true);
                    return;
                }
                // The keyword path runs only when the flag is false and a selected object exists;
                // otherwise the help file opens at its start page.
                if (!KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO && KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null)
                {
                    string key = KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                    TextEditing.DocumentTab entry = KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[key];
                    int start = 0;
                    int length = 0;
                    // The list value is used only when the index field is at least 0 and the list
                    // is non-null; otherwise the keyword is derived from the entry's text.
                    if (entry.BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB() != null && entry.BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.ACHOKKBLDDDNFCAICBINGKAHJEHMGBHBMFIB > -1 && (object)entry.BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE() != null)
                    {
                        helpKeyword = entry.BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()[entry.BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().LPOMOPFBGMONPCHKDNAKFJDCCEJOEMBKDFDO()];
                    }
                    else
                    {
                        helpKeyword = entry.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.APEFFOMLEJDLDKMDKINOMADNGMPLKOPPOBDL(entry.FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || entry.ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO, entry.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, ref start, ref length, Base.Trennzeichen);
                    }
                    // A failure while showing help is reported with the same missing-file message,
                    // even when the file exists and the keyword lookup itself failed.
                    try
                    {
                        HelpKlasse.ShowHelp(this, "file://" + Path.Combine(Base.sysDir, "docs", "brateza.chm"), HelpNavigator.KeywordIndex, helpKeyword);
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error: The help file could not be found. It is only available after brateza revision 24.5.", Severity.critical, true);
                    }
                    // Returning here keeps the start-page call below from also running after a
                    // keyword lookup.
                    return;
                }
                try
                {
                    HelpKlasse.ShowHelp(this, "file://" + Path.Combine(Base.sysDir, "docs", "brateza.chm"));
                }
                catch (Exception ex)
                {
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error: The help file could not be found. It is only available after brateza revision 24.5.", Severity.critical, true);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any other failure, such as a missing dictionary key, is reported as a
                // normal-severity error instead of propagating out of the click handler.
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 0232", Severity.Normal, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ButtonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flag guard as the help button: when it is set, OK does nothing, and any
                // exception from the action is swallowed.
                if (!KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                    KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KDKNBJDINOMIKDEGGFBIGIMIAPGJPHBMOIBJ(sender, e);
            }
            catch (Exception)
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnKeyUp(Eto.Forms.KeyEventArgs e)
        {
            // Any key release clears the pending flag, whatever key it was.
            if (GFPECNJGMHPGMCLFODLCALBPAGONNDBELIFM)
            {
                GFPECNJGMHPGMCLFODLCALBPAGONNDBELIFM = false;
            }
        }
    }
}
