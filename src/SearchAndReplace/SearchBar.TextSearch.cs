/*
 * Runs the search bar's background text search over a list of files and handles the screen updates
 * around it. The DoWork handler copies the search settings into fields and loads each existing
 * file's lines, either from the open-document cache or from disk. It then picks a search routine;
 * the single-word routine scans the lines in blocks and sends each block's hits through the
 * worker's ReportProgress as a WordHitLines. A running counter, reset per search, numbers every
 * hit line across all files. The other handlers set status text, show the hit count in a caption
 * and switch two controls on and off.
 */
using GmsManager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SearchAndReplace
{
  internal partial class SearchBar : GmsManager.Base
  {
    /// <summary>
    /// Finds one search word in a file's lines, 10000 lines per block. Each block is joined into
    /// one string, searched with IndexOf, and every hit position is turned back into a line and
    /// column. Hits on one line are kept as one entry. Cancellation is checked before the search,
    /// after every hit attempt and after every block; when it is pending, Cancel is set and the
    /// method returns at once.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void MCNPBDLDHLMKLAGPIBCDEACDAGGBJFMKKEAO(
      ref DoWorkEventArgs workArgs,
      string dateiPfad,
      TextEditing.ZeilenSpeicher zeilen,
      int dateiIndex,
      string[] dateien)
    {
      if (this.GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.CancellationPending)
      {
        workArgs.Cancel = true;
        return;
      }
      this.JFCKCBCCFCDNGNJJLFAJGNBEAGNEHIICMLIP = false;
      // Block size in lines, so each joined string holds at most this many lines.
      int groesse = 10000;
      bool fertig = false;
      int from = 0;
      // For 25000 lines the blocks are [0,10000), [10000,20000) and [20000,25000); for 0 lines
      // `to` is 0 and one empty block is searched.
      int to = GmsManager.MathBase.Max(GmsManager.MathBase.Min(zeilen.Count, groesse), 0);
      // The first entry of the word list wins over the single-word field when the list is non-null
      // and non-empty.
      string suchWort = this.EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO != null && this.EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO.Count > 0 ? this.EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO[0] : this.LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB;
      int length = suchWort.Length;
      // Case-sensitive when the flag is set, otherwise case is ignored; both compare
      // culture-invariantly.
      StringComparison vergleich = this.LAGHJJJPKKNAGNOHDAMOLLAEAJGNBCCMNLIC ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase;
      while (!fertig)
      {
        // A fresh list for each block, so each progress report carries only that block's hits.
        List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> treffer = new List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse>();
        List<string> block = zeilen.CBNFICNBKDHNHPMBKDFDDHOABJPHAAKGAFBH(from, to - from);
        string text = string.Join("\n", block);
        int position = 0;
        int anzahl = 0;
        bool weiter = true;
        // Per-line offsets for this block; below, a hit's column is its text position minus its
        // line's entry, and its line index is this result plus `from`.
        this.HHJGEEINHKJLCHOHLCBGENHIHJKJDPBELONE = WorkspaceCore.TextPassBase.IGCJHEGLJKNIOAEICPDPCCLKAKPLFOFOFCAD(block, 0);
        while (weiter)
        {
          // Stops once the word can no longer fit in the rest of the text, which also keeps the
          // IndexOf start inside the string.
          if (position + suchWort.Length > text.Length)
            position = -1;
          else
            position = text.IndexOf(suchWort, position, vergleich);
          if (position == -1)
          {
            weiter = false;
          }
          else
          {
            int zeile = WorkspaceCore.TextPassBase.LFBKDFOFPMIFJCOKPABNHCMEEDMNGEMBOLDE(position, this.HHJGEEINHKJLCHOHLCBGENHIHJKJDPBELONE) + from;
            int spalte = position - this.HHJGEEINHKJLCHOHLCBGENHIHJKJDPBELONE[zeile - from];
            string zeilenText = zeilen[zeile];
            // Without whole-word mode every hit counts; with it, a hit counts only when the check
            // returns GanzSingular.
            bool gueltig = !this.BPMDLFJEJLMHEOBJDPCCHOMGPLIFAAGGJGOF;
            if (this.BPMDLFJEJLMHEOBJDPCCHOMGPLIFAAGGJGOF && TextEditing.DocumentTab.AOALAOMOCKCMEIAICPFNMLANECAKBOMJJCDO(zeilenText, spalte, length, false) == GmsManager.GanzesWortTrueEnum.GanzSingular)
              gueltig = true;
            if (gueltig)
            {
              // A second hit on the same line as the last kept hit is added to that entry's start
              // list. `anzahl > 0` ensures the list is not empty.
              if (anzahl > 0 && zeile == treffer[treffer.Count - 1].SuchWortZeile)
              {
                treffer[treffer.Count - 1].SuchWortPositionenStart.Add(spalte);
              }
              else
              {
                // A new line entry takes the running counter as its number, then the counter is
                // incremented, so numbers keep rising across blocks and files.
                treffer.Add(new GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse(this.GEFMEODGCEAGLHDBGGOLEAILBJKKJGHDLBBC, dateiPfad, zeile, new List<int>()
                {
                  spalte
                }, new List<int>() { length }, (List<GmsManager.DeclDefEnum>) null, zeilen[zeile]));
                ++this.GEFMEODGCEAGLHDBGGOLEAILBJKKJGHDLBBC;
              }
              ++anzahl;
            }
          }
          // Advancing by one character, not by the word length, also finds overlapping hits: "aa"
          // in "aaaa" is found at 0, 1 and 2.
          ++position;
          if (this.GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.CancellationPending)
          {
            workArgs.Cancel = true;
            return;
          }
        }
        // Done once the block just searched reached the last line; `from` and `to` still advance,
        // but the loop ends after this report.
        if (to >= zeilen.Count)
          fertig = true;
        from = to;
        to = GmsManager.MathBase.Min(zeilen.Count, to + groesse);
        // Sends the file index and a copy of this block's hits.
        this.GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.ReportProgress(dateiIndex, new SearchBar.WordHitLines(dateiPfad, treffer.ToList<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse>()));
        if (this.GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.CancellationPending)
        {
          workArgs.Cancel = true;
          return;
        }
      }
    }

    /// <summary>
    /// Only reports cancellation: when it is pending, Cancel is set, and otherwise the method
    /// returns without reading its other arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void EKILHNNMJPBMODKKIEABELDIJIPEJDFPLGLD(
      ref DoWorkEventArgs workArgs,
      string dateiPfad,
      List<string> AlleZeilen,
      int dateiIndex,
      string[] dateien)
    {
      if (!this.GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.CancellationPending)
        return;
      workArgs.Cancel = true;
    }

    /// <summary>
    /// DoWork handler. A null argument cancels the run. Otherwise the settings' word, case flag and
    /// whole-word flag are copied into the fields read by the search routines, and each listed path
    /// is searched in order. Exceptions end up in Result unless cancellation is pending.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void HGMIIJGMMEOCBILOIDMHMCIECMKHCOPMJCDI(object sender, DoWorkEventArgs workArgs)
    {
      try
      {
        if (workArgs.Argument == null)
        {
          workArgs.Cancel = true;
        }
        else
        {
          // Restarts hit-line numbering for this search.
          this.GEFMEODGCEAGLHDBGGOLEAILBJKKJGHDLBBC = 0;
          SearchBar.SearchSettings suchArgumente = (SearchBar.SearchSettings) workArgs.Argument;
          this.LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB = suchArgumente.NPGBCFCAOIBJOMJBCAOGOFKAMGGNAEPJBKEI;
          this.LAGHJJJPKKNAGNOHDAMOLLAEAJGNBCCMNLIC = suchArgumente.LAGHJJJPKKNAGNOHDAMOLLAEAJGNBCCMNLIC;
          this.BPMDLFJEJLMHEOBJDPCCHOMGPLIFAAGGJGOF = suchArgumente.BPMDLFJEJLMHEOBJDPCCHOMGPLIFAAGGJGOF;
          for (int index = 0; index < suchArgumente.FHDBPDKOMBFKOCCIPHKDCDIHGCBDAEFDMHPA.Length; ++index)
          {
            string folderPathKomplett = suchArgumente.FHDBPDKOMBFKOCCIPHKDCDIHGCBDAEFDMHPA[index];
            // Paths that are not existing files are skipped without a report.
            if (File.Exists(folderPathKomplett))
            {
              if (this.GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.CancellationPending)
                break;
              TextEditing.ZeilenSpeicher lstCDKomplett;
              // Lines come from an open document's cache when the path is a key there and its
              // extension is not ".lst" (compared in lower case). Otherwise they are read through
              // DocumentTab.
              if (this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(folderPathKomplett) && Path.GetExtension(folderPathKomplett).ToLower() != ".lst")
              {
                lstCDKomplett = this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[folderPathKomplett].HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC;
              }
              else
              {
                TextEditing.DocumentTab.PIDHKMFFLPDGOHDIMOBHONFNPEJDNGMHLBEF(folderPathKomplett, out lstCDKomplett);
              }
              // An error while searching one file does not stop the remaining files; it is passed
              // on as the result, as in the catch below, so the search ends as failed.
              try
              {
                // One list word and an empty second list use the single-word search. A non-empty
                // list otherwise uses the multi-word routine. With no list words, a non-empty
                // single word is used.
                if (this.EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO.Count == 1 && this.JCAEIGPNBBAAFGOIDILECDKMIMNHFLHJNNEE.Count == 0)
                {
                  this.MCNPBDLDHLMKLAGPIBCDEACDAGGBJFMKKEAO(ref workArgs, folderPathKomplett, lstCDKomplett, index, this.FHDBPDKOMBFKOCCIPHKDCDIHGCBDAEFDMHPA);
                }
                else if (this.EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO.Count > 0)
                {
                  this.JIGOCKPHNLCBBLPPKHPNGDOHAFELEFHJFPIO(ref workArgs, folderPathKomplett, lstCDKomplett, index, this.FHDBPDKOMBFKOCCIPHKDCDIHGCBDAEFDMHPA);
                }
                else if (this.LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB.Length > 0)
                {
                  // Wrapping the word in the list means later files see a one-entry list and take
                  // the first branches.
                  this.EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO = new List<string>() { this.LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB };
                  this.MCNPBDLDHLMKLAGPIBCDEACDAGGBJFMKKEAO(ref workArgs, folderPathKomplett, lstCDKomplett, index, this.FHDBPDKOMBFKOCCIPHKDCDIHGCBDAEFDMHPA);
                }
              }
              catch (Exception ex)
              {
                if (!this.GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.CancellationPending)
                  workArgs.Result = (object) ex;
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        // On cancellation the exception is dropped and Result stays as it was.
        if (this.GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.CancellationPending)
          return;
        workArgs.Result = (object) ex;
      }
    }

    /// <summary>
    /// Sets the caption string to "Search Results: " plus the hit-list count, hands it to the
    /// display call with false, and invalidates the control so the new count is drawn.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OKEOPIOMILCGKAICLDBADCCOPEPNCFCGAKIO()
    {
      this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = "Search Results: " + (object) this.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count;
      this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE.KCHNAFEBDEHJOLODHDDBOBBIAFJGFPOOHIHG(this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN, false);
      this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE.OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
    }

    /// <summary>
    /// Search-start handler. It disables one control, shows the searching status, and calls MHN
    /// with the hit list and two true flags. If the worker is busy or cancelling, it returns there
    /// and leaves the control disabled. Otherwise it refreshes the caption, folds each file, and
    /// enables the second control. Folding runs over a copy of the dictionary keys, so changes to
    /// the dictionary during the calls cannot break the loop. Errors go to the log as "Error
    /// 13302".
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OBJMFONIEBHHAODLOEMOAHPDBAMCJDNLIMBC(object sender, EventArgs args)
    {
      try
      {
        this.LNOMMBEKPGEPMPAKHGJIKCMEIJHDOGMCHKMP.Enabled = false;
        // The "Preparing for Replace " prefix is left out only for ReplaceType.SaveListsToDatei.
        this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.PMNAGAODIMFLBNJPHHGKFIEAFGOIBPICKADE.GNGCFKEMDJGFMGCJMFFGPMJJBIDNILIHKFKC.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ((this.HKBNLJBAFBELNKOLFOMAKCMIGPPBHNBCIFLH == ReplaceType.SaveListsToDatei ? "" : "Preparing for Replace ") + "... Searching: " + this.MNPMIPABCMLAKHKDCPHOCJCDAKEJEOCFFECM + " ...");
        this.MHNMKDHFIGHDBDCJPGOMFKEBIOAIKDJIMFAF(this.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL, true, true);
        if (this.GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.IsBusy)
          return;
        if (this.GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.CancellationPending)
          return;
        this.OKEOPIOMILCGKAICLDBADCCOPEPNCFCGAKIO();
        // With search folding on, each open file searched is folded to its hits.
        foreach (string file in new List<string>(this.LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.Keys))
          this.CFJFBOOBOIFNIBIAGKHBMLOKBLOAFBKFFMMK(file, true);
        this.NINJALOFILEBPBPKHGEMPEKJGAMJEPJBMONA.Enabled = true;
      }
      catch (Exception ex)
      {
        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13302", GmsManager.Severity.Normal, false);
      }
    }

    /// <summary>
    /// Search-end handler: disables the control enabled at search start, clears the status text and
    /// refreshes the result-count caption the same way as the method above. Errors go to the log as
    /// "Error 13303".
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ANDJNFEGOIKCLAIKGOEDHGFLHPHEALLKPNEL(object sender, EventArgs args)
    {
      try
      {
        this.NINJALOFILEBPBPKHGEMPEKJGAMJEPJBMONA.Enabled = false;
        this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.PMNAGAODIMFLBNJPHHGKFIEAFGOIBPICKADE.GNGCFKEMDJGFMGCJMFFGPMJJBIDNILIHKFKC.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ("");
        this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = "Search Results: " + (object) this.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count;
        this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE.KCHNAFEBDEHJOLODHDDBOBBIAFJGFPOOHIHG(this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN, false);
        this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE.OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
      }
      catch (Exception ex)
      {
        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13303", GmsManager.Severity.Normal, false);
      }
    }

    /// <summary>
    /// Sets the flag only when the last hit's line is not below either of the document's two
    /// limits. With no hits, both checks are skipped, so the control is enabled and the flag is
    /// set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void JNIKCGEADFFLOIHFPEHNGJGJNNCDCLNIBKFO(
      TextEditing.DocumentTab dokument)
    {
      if (this.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count != 0 && this.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL[this.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count - 1].SuchWortZeile < dokument.IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM)
        return;
      dokument.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
      if (this.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count != 0 && dokument.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length != 0 && this.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL[this.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count - 1].SuchWortZeile < dokument.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF[dokument.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length - 1])
        return;
      this.MAKPMPKBCHHNGMKCJKCOIMAOCIPPDLOPEPBK = true;
    }
  }
}
