/*
 * Displays an array of symbol entries in five columns (entry number, name, type, record count,
 * description) on top of ListGrid. It handles click selection, header-click sorting, a right-click
 * menu and column widths scaled to the available width. Sorting reorders the entry array ascending
 * in place. A base flag then decides whether display row i shows index i or index Length-i-1, and
 * the name lookup, cell text, copy and selection event all use that same mapping. Refreshes go
 * through KBHOJFONFHFGIEBKOGGDKFELAHBJKKCMFMEE, which checks that the main form is ready and that
 * its mode flag equals this grid's, then rebuilds the cached strings for the visible rows before
 * OnPaint draws them. Selection changes go through GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO, which
 * clamps the row and raises the selection event.
 */
using System;
using System.ComponentModel;
using System.Linq;
using GmsManager;
using Eto.Forms;
using Eto.Drawing;

namespace GridControls
{
    internal class SymbolListGrid  :ListGrid
    {// wird zur Anzeige der Set/Par/Var angezeigt 
      /// <summary>
      /// Main form this grid belongs to; the refresh guards, the context menu labels and the width
      /// calculation all read state through it.
      /// </summary>
      internal AppShell.MainForm DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
      /// <summary>
      /// Entries shown by the grid, in array order; display order is derived from this through the
      /// KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ mapping, not by copying.
      /// </summary>
      internal GmsManager.GdxSetParVarEntryStruct[] MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI;

      /// <summary>
      /// Rebuilt on every right-click by BuildContextMenu; null when the click hit no entry row.
      /// </summary>
      ContextMenu symbolContextMenu;

      /// <summary>
      /// Must equal the main form's PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO flag, otherwise refreshes
      /// return early without touching the grid.
      /// </summary>
      internal bool KMOJADEFEJJCCBJBFJLPEKFMIBKNFOLEGAEF;

      /// <summary>
      /// Selected display row, not array index; -1 means nothing is selected.
      /// </summary>
      int selectedRow;
      /// <summary>
      /// Column last sorted by a header click; clicking the same column again flips the display
      /// direction instead of resetting it.
      /// </summary>
      internal int OOPLDBCOGOEPCHLIFMGFJINAJLCACDOMJEEF;

      /// <summary>
      /// Raised with the selected entry as source and null arguments, so handlers must not rely on
      /// the event args.
      /// </summary>
      event EventHandler<SelectedEntryChangedEventArgs> selectedEntryChanged;

      internal class SelectedEntryChangedEventArgs : EventArgs {}

      internal delegate void NFOEPDIGHEKHAEBBGIJJKFPLAJPBHLKPOEBK(object source, EventArgs e);

      /// <summary>
      /// Public face of the private event; subscribers are added to and removed from the backing
      /// field directly.
      /// </summary>
      internal event EventHandler<SelectedEntryChangedEventArgs> JBGCLEJNKDMPNGPGBHMEACHGFDKCIPCFBFLA
      {
        add    {   selectedEntryChanged += value;   } 
        remove {   selectedEntryChanged -= value;  }  
      }

      /// <summary>
      /// Returns null when there are no entries or no selection, and also when the mapped index
      /// falls outside the array.
      /// </summary>
      internal string FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF()
      {
        if (MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI == null) 
          return null;
        if (MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length == 0 || selectedRow == -1)
          return null;
        // With ascending display the row is the index; otherwise it is mirrored, e.g. Length 5 and
        // selectedRow 1 give index 5-1-1 = 3.
        int pos = KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ ? selectedRow : MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length - selectedRow - 1;
        if (pos >= MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length) 
          return null;
        if(pos < 0) 
          return null;

        return MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI[pos].SymbolName;
      }

      internal int PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN()
      {
        return selectedRow;
      }

      internal void GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(int pos)
      {
        // Clamps to the range -1 to Length-1, e.g. with 4 entries 10 becomes 3 and -5 becomes -1.
        // With a null array the upper bound is 0, and with an empty array it is -1.
        int r = MathBase.Min(MathBase.Max(pos, -1), MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI == null ? 0 : MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length - 1);

        selectedRow = r;
        // Keeps the base class's selection value in step, so base code and OpenSymbol can reselect
        // the same row later.
        JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH = r;
        // A row of -1 clears the selection silently; the event fires only for a real entry.
        if (MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI == null || selectedRow <= -1)
          return;

        if(selectedEntryChanged != null)   
          selectedEntryChanged(MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI[KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ ? selectedRow : MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length - selectedRow - 1], null);
      }
      
      internal virtual void JKIAMFPIEGGKOCHFIBMBJOFJCPDFDOBCACBK(object source, EventArgs e) 
      {//For inheritance only

      }

      internal override void LPCLOKGPJNBCIMODCLLEIDDENHMPEGFMJJMO()
      {
        // Reapplies the stored base selection, which clamps it again and raises the selection
        // event.
        GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH);
      }

      internal override void JKOIFGNLMDHEGKKBCOGABGNEJADMPJLDCLAB(object sender, Eto.Forms.MouseEventArgs e)
      {
        int col = -1, row = -1;
   
        if (ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ != null)
          LBKJHOCKMFNHNBPHJFNLHFGAEMNLNHLENCMA(e.X, e.Y, out col, out row);
        // Grid row 0 is the header, so a hit on grid row 3 with a first visible row of 10 selects
        // display row 3+10-1 = 12.
        GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(row+FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()-1);
    
        e.Handled = true;
      }

      private void CopySymbolName(object sender, EventArgs e)
      {
        Clipboard cb = new Clipboard();
        // Maps selectedRow with the same reverse-order mapping used for the name lookup
        // above.
        cb.Text = MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI[KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ ? selectedRow : MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length - selectedRow - 1].SymbolNameOhneKlammern;
      }

      private void OpenSymbol(object sender, EventArgs e)
      {
        try 
        {
          // Focus comes first so the grid is active when listeners react to the reselection below.
          Focus();
          // Reselecting the row stored by BuildContextMenu raises the selection event again, which
          // is what lets listeners act on "open".
          GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH);
        } 
        catch (Exception ex) 
        {
         AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error SPV1081",Severity.Normal);
        }
      }

      private void BuildContextMenu(Eto.Forms.MouseEventArgs e)
      {
        int col = -1, row = -1;

        symbolContextMenu = new ContextMenu();

        // A marked range whose first block has different Oben and Unten values counts as
        // multi-row; it gets only the copy and documentation items. Entry-specific items are left
        // out.
        if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI != null && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count >= 1 && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben != KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Unten)
        {
          symbolContextMenu.Items.Add("Copy marked cells", GmsManager.ImageAndFontBase.ToolTipImages["Copy"],BDCANNFKMLDBDGFIDHCMHNIGJCIBNCHECLBP);
          symbolContextMenu.Items.Add(new SeparatorMenuItem());
          symbolContextMenu.Items.Add("Show symbol table documentation", null, ShowDocumentation);
        }
        else if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI == null || KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count == 1)
        {
          if (ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ != null)
            LBKJHOCKMFNHNBPHJFNLHFGAEMNLNHLENCMA(e.X, e.Y, out col, out row);
          // Marks the cell under the pointer before the menu is built, so "Copy marked cells" acts
          // on the clicked cell.
          LMDGCFPNHKLCIPECIJJJICKCHBKIBHMGLLEB(col, row);
          JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH = row + FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() - 1;

          // A click on the header or below the hit area yields -1 or less, and no menu is offered.
          if (JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH <= -1)
            symbolContextMenu = null;
          else
          {
            symbolContextMenu.Items.Add("Copy marked cells", GmsManager.ImageAndFontBase.ToolTipImages["Copy"],BDCANNFKMLDBDGFIDHCMHNIGJCIBNCHECLBP);
            symbolContextMenu.Items.Add("Copy symbol name", GmsManager.ImageAndFontBase.ToolTipImages["Copy"],CopySymbolName);

            // The main form's mode flag decides which label the open item carries; both labels run
            // the same OpenSymbol handler.
            if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
              symbolContextMenu.Items.Add("Open symbol", null, OpenSymbol);
            else
              symbolContextMenu.Items.Add("Open reference information", GmsManager.ImageAndFontBase.SymbolLeistenImages["SearchOneFile"], OpenSymbol);

            symbolContextMenu.Items.Add(new SeparatorMenuItem());
            symbolContextMenu.Items.Add("Show symbol table documentation", null, ShowDocumentation);
          }
        }

        // Only on the OS file system setting is a repaint requested, so the newly marked cell
        // shows at once.
        if(GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.OS)
          Invalidate();
      }

      internal override void FELAGMNEPKEEELDOPOCKOJGJPAACCFHEGKEE(object sender, Eto.Forms.MouseEventArgs e)
      {
        try
        {
          // The base handler runs first for every button, so normal press handling is unchanged by
          // the menu logic.
          base.FELAGMNEPKEEELDOPOCKOJGJPAACCFHEGKEE(sender, e);

          if (e.Buttons != Eto.Forms.MouseButtons.Alternate)
            return;

          BuildContextMenu(e);

          // On Linux the menu is attached as the control's ContextMenu and left for the platform
          // to show; elsewhere it is shown directly, unless BuildContextMenu nulled it.
          if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux)
            ContextMenu = symbolContextMenu;
          else if (symbolContextMenu != null)
            symbolContextMenu.Show(this);
        }
        catch (Exception ex)
        {
          AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error SPV1082",Severity.Normal,false);
        }
      }

      private void ShowDocumentation(object sender, EventArgs e)
      {
        try
        {
          // The mode flag picks which documentation section opens; any failure is swallowed so a
          // missing browser cannot break the grid.
          if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
            GmsManager.HelpKlasse.ShowHelp("https://www.docs-portal.example/documentation/gdx-editor/#SymbolSelection");
          else
            GmsManager.HelpKlasse.ShowHelp("https://www.docs-portal.example/documentation/gms-editor/#SymbolSearch");
        } catch (Exception ex)
        {

        }
      }

      internal override void JLLHJJIBJPCDMOFCOOKEIHENCFKPEINKKEKH()
      {
        // Returns quietly until the main form, its FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO and
        // CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI exist, which covers calls made during construction.
        if(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA == null || DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO == null || CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI == null)
          return;

        // A grid whose flag does not match the main form's current mode is skipped, so only the
        // grid for the active mode is rebuilt.
        if(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH == null || DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO != KMOJADEFEJJCCBJBFJLPEKFMIBKNFOLEGAEF)
          return;

        if(PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB() == -1) 
          return;

        // Layout arrays are sized first; PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN then fills the cell
        // cache and recomputes that layout again.
        GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
        PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();

        // The scroll range covers every entry; it is left unchanged when there are none.
        if(MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI != null)
          ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length;
        ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB()-1);
      }

      internal override void MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(object sender, EventArgs e)
      {
        try
        {
          base.MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(sender,e);

          // The base handling completes before the grid refresh, so the refresh sees the base's
          // updated state.
          KBHOJFONFHFGIEBKOGGDKFELAHBJKKCMFMEE();
        }
        catch (Exception ex)
        {
         AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error SPV1083",Severity.Normal,false);
        }
      }

      internal void KBHOJFONFHFGIEBKOGGDKFELAHBJKKCMFMEE()
      {
        try 
        {
          if(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA == null) 
            return;

          if(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO == null || CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI == null)
            return;
        
          if(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH == null || DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO != KMOJADEFEJJCCBJBFJLPEKFMIBKNFOLEGAEF)
            return;

          JLLHJJIBJPCDMOFCOOKEIHENCFKPEINKKEKH();

          // The flag passed on is true only when EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK minus 2 is
          // below the entry count, e.g. a value of 12 with 8 entries gives 10 < 8, false.
          if(EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() > 0) 
            BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB(MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI != null && EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK()-2 < MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length);

          // Enabled again after every successful refresh, including after header sorts.
          CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
        }
        catch (Exception ex)
        {
          AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error 12100",Severity.Normal,false);
        }
      }
      internal void ECKLNLIPKFFHKNBPLBDHOABBGBAKBENLIDAF(AppShell.MainForm listbox, int maxwidth)
      {//Spalten Breite
        if(CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC == null)
          return;

        // One width per existing column, with the saved positions used as proportional weights.
        int[] widths = new int[CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.Length];
      
        GmsManager.SetParVarGridContainerPositionsStruct obj = GmsManager.BaseUni.SteuerungsDateiInformationen.SPVContainerPos;
      
        // The floor is 30 pixels, scaled by the screen resolution factor when that factor is not
        // 1.
        int minside = Fonts.ScreenResolutionFactor !=1f ? (int)(30*Fonts.ScreenResolutionFactor) : 30;

        int relation=obj.SymbolNrPos+ obj.SymbolNamePos+obj.SymbolTypPos+obj.NrRecsPos+obj.SymbolDescriptionPos;
        // Saved weights 40, 100, 60, 50 and 150 sum to 400; with maxwidth 800 the scale is 2,
        // giving widths 80, 200, 120, 100 and 300.
        float px = (float)maxwidth/(float)relation;
        // Each column gets at least the smaller of its saved width and the floor, e.g. a saved 20
        // scaled by 0.5 stays at 20 rather than shrinking to 10.
        widths[0] = MathBase.Max(obj.SymbolNrPos < minside ? obj.SymbolNrPos : minside, (int)(px * obj.SymbolNrPos));
        widths[1] = MathBase.Max(obj.SymbolNamePos < minside ? obj.SymbolNamePos : minside, (int)(px * obj.SymbolNamePos));
        widths[2] = MathBase.Max(obj.SymbolTypPos < minside ? obj.SymbolTypPos : minside, (int)(px * obj.SymbolTypPos));
        widths[3] = MathBase.Max(obj.NrRecsPos < minside ? obj.NrRecsPos : minside, (int)(px * obj.NrRecsPos));
        widths[4] = MathBase.Max(obj.SymbolDescriptionPos < minside ? obj.SymbolDescriptionPos : minside, (int)(px * obj.SymbolDescriptionPos));
      
        // Written back to the settings, so the next resize uses these widths as its weights.
        GmsManager.BaseUni.SteuerungsDateiInformationen.SPVContainerPos = new GmsManager.SetParVarGridContainerPositionsStruct(widths[0],widths[1],widths[2],widths[3],widths[4]);
        CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC = widths;
      }

      protected override void OnSizeChanged(EventArgs e) // Form resized 
      {
        try 
        {
          if(EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() > 0)
            BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB(MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI != null && EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 2 < MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length);
          // The available width is the value read through the main form, less the scroll bar width
          // when HJIMDAOIIFLEELFDDMMNHHOPGMPICOGHLFKA reports it present.
          ECKLNLIPKFFHKNBPLBDHOABBGBAKBENLIDAF(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA,(KMOJADEFEJJCCBJBFJLPEKFMIBKNFOLEGAEF ? DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.DAINLACPMEMALOIENKODNOCELPOABHDBFBEC() : DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.DAINLACPMEMALOIENKODNOCELPOABHDBFBEC())-(HJIMDAOIIFLEELFDDMMNHHOPGMPICOGHLFKA() ? AppShell.PanelScrollBar.OJABAGLPLNLDBHCMJDBPBEADKDDIOFFKKGBD : 0));
          // Widths are set before the refresh so the rebuilt cells use the new layout.
          KBHOJFONFHFGIEBKOGGDKFELAHBJKKCMFMEE();
        } 
        catch (Exception ex) 
        {
          AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error SPV1084",Severity.Normal,false);
         }
      }

      internal override string JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE(int spalte, int row)
      {
        // The row is mirrored for descending display, e.g. with 5 entries display row 0 reads
        // array index 4.
        if(!KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ)
          row = MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length - row - 1;

        GmsManager.GdxSetParVarEntryStruct cgdx = MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI[row];
        switch (spalte)
        {
          case 0:
            return cgdx.Entry.ToString();

          case 1:
            return cgdx.SymbolName;

          case 2:
            // A type missing from the dictionary throws; PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN
            // catches that and stops filling.
            return GmsManager.Base.SymbolNameJeTypDict[cgdx.SymbolTyp];

          case 3:
            return cgdx.Records.ToString();

          case 4:
            return cgdx.Description;
          default:
            return "";
        }
      }

      internal override void GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM()
      {
        if (DBKEAEKNGPPNIHINIBONCEGMJAIIKJFILGCI == null)
          return;

        // At least one slot is allocated, so an empty DBKEAEKNGPPNIHINIBONCEGMJAIIKJFILGCI still
        // yields usable arrays.
        int count = MathBase.Max(DBKEAEKNGPPNIHINIBONCEGMJAIIKJFILGCI.Length, 1);
        OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM = new int[count];
        BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE = new int[count];

        // The row count comes from column 0 of the cell cache, or 0 before the cache exists.
        LECBHKFKFLHDKGKBLEGPLDCMPLFNFALFPGDP(count, NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL != null ? NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[0].Length : 0, EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, 0);
      }
   
      internal override void PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN()
      {
        int i, row, lastrow;

        // All five columns start empty, so with no entries the grid paints an empty body instead
        // of stale text.
        NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL = new string[5][];
        for(i = 0; i < 5; i++)
          NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[i] = new string[0];
        
        // Numeric columns (entry number and record count) are right-aligned, text columns
        // left-aligned.
        GJEHNAINBCHGLCIFBEOHMECCOPOMIPPLBLMB = new HorizontalAlignment[] { HorizontalAlignment.Right, HorizontalAlignment.Left, HorizontalAlignment.Left, HorizontalAlignment.Right, HorizontalAlignment.Left };

        // A total of 1 is kept when there are no entries; otherwise it is the entry count.
        JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA = 1;
        if(MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI == null)
          return;
        JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA = MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length;

        // Scroll reset runs on the UI thread, because this method may be reached from other
        // threads.
        GmsManager.ThreadingExtensions.SyncWithUI(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, new Action(ResetScroll));
      
        for(i= 0; i < 5; i++)
        {
          // Each column holds only the visible window, e.g. 50 entries, first visible row 45 and
          // EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK 12 give 5 slots for rows 45 to 49.
          NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[i] = new string[MathBase.Max(MathBase.Min(EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK(), JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()),0)];
          lastrow = MathBase.Min(FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK(), MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length);
          // Also bounded by column 0's slot count, so the write index never exceeds the allocated
          // array.
          lastrow = MathBase.Min(FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[0].Length, lastrow);
                
          for(row = FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA(); row < lastrow; row++)
          {
            try
            {
              NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[i][row - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()] = JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE(i, row);
            }
            catch(Exception ex)
            {
              AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error g1711",Severity.Normal,false);
              // On the first failing cell the fill stops and the layout step below is skipped; the
              // cells already filled are kept.
              return;
            }
          }
        }//for spalte

        // Layout is recomputed now that column 0 has its final row count.
        GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
      }

      internal override void KGHBKMJFDIOBFHIMKOLLLMFACHBOHPAIAEEK(object sender, Eto.Forms.MouseEventArgs e)
      {
        int col, row;
        string symname;
        try
        {
          if(MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI == null)
            return;

          // While FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP is above -1, the release belongs to a base
          // operation and is handed entirely to the base.
          if(FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP > -1) 
          {
            base.KGHBKMJFDIOBFHIMKOLLLMFACHBOHPAIAEEK(sender, e);
            return;
          }

          FLHOAMMMHLIKAAENCIFMHMOFLECMJKMOECDA(e, false, out row, out col);

          if(e.Buttons != Eto.Forms.MouseButtons.Primary) 
            return;

          // Only a click on the header row over a real column starts a sort.
          if(row != 0 || col <= -1)
            return;

          // The release point must equal the stored press point exactly, so any drag leaves the
          // order unchanged.
          if(MPFLLONANIAACCHAAHILIFMAOFFKNBMFKAFI.X != e.Location.X || MPFLLONANIAACCHAAHILIFMAOFFKNBMFKAFI.Y != e.Location.Y)
            return;

          // The view is reset before sorting, so the first rows of the new order are visible.
          NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(0);
          // The selected name is captured before sorting, because the sort and the direction
          // change move the selected entry to another row.
          symname = FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF();
          // Clears the selection without raising the event; the name loop below restores the row
          // afterwards.
          GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(-1);

          // Same column flips the display direction; a new column always starts ascending. For
          // example, clicking the name header twice shows names descending.
          if (OOPLDBCOGOEPCHLIFMGFJINAJLCACDOMJEEF == col)
            KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ = !KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ;
          else
            KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ = true;

          OOPLDBCOGOEPCHLIFMGFJINAJLCACDOMJEEF = col;
          // The array is always sorted ascending; descending views come only from the index
          // mirroring, so the sort itself never takes a direction.
          INELICNGPPFJCEPDNNAJBIAPOJEJFNAOPOGD(OOPLDBCOGOEPCHLIFMGFJINAJLCACDOMJEEF, true);

          CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;

          if(symname == null) 
            return;

          // Restores the selection by name; if names repeat, the first match wins. This sets the
          // display row through the reverse mapping and raises no event.
          for(row = 0; row < MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length; row++)
            if(MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI[row].SymbolName == symname)
            {
              // Stores a display row; the event is not raised and the base selection value is not
              // updated here.
              selectedRow = KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ ? row : MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length - row - 1;
              return;
            }
        }
        catch (Exception ex)
        {
         AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error SPV1085",Severity.Normal,false);
        }
      }

      internal void DACPINCHJDEDHLNEDCIBPOCJNFBPJCIMEDCG()
      {
        GmsManager.SetParVarGridContainerPositionsStruct obj = GmsManager.BaseUni.SteuerungsDateiInformationen.SPVContainerPos;
      
        // The first four columns take their saved widths. The last column takes the larger of its
        // saved width and a remainder: the control width, less the scroll bar when present, less
        // the listed saved widths and one.
        CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC = new int[5] {obj.SymbolNrPos, obj.SymbolNamePos, obj.SymbolTypPos, obj.NrRecsPos, MathBase.Max(obj.SymbolDescriptionPos,this.Width - (HJIMDAOIIFLEELFDDMMNHHOPGMPICOGHLFKA() ? AppShell.PanelScrollBar.OJABAGLPLNLDBHCMJDBPBEADKDDIOFFKKGBD : 0)-(obj.SymbolDescriptionPos+obj.SymbolTypPos+obj.SymbolDescriptionPos)-1)};
      }
      
      internal override void BGELLBDBMMNKHMAKAHEOJOLGCMJAMLLGCNLH(object sender, Eto.Forms.MouseEventArgs e)
      {
        try 
        {
          base.BGELLBDBMMNKHMAKAHEOJOLGCMJAMLLGCNLH(sender,e);
          
          // Columns that already fill the width less the scroll bar are left alone. Only a
          // primary-button release on a narrower layout resets them.
          if (CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.Sum() >= this.Width - AppShell.PanelScrollBar.OJABAGLPLNLDBHCMJDBPBEADKDDIOFFKKGBD)
            return;
          if(e.Buttons != Eto.Forms.MouseButtons.Primary) 
            return;

          DACPINCHJDEDHLNEDCIBPOCJNFBPJCIMEDCG();
        } 
        catch (Exception ex)
        {
          AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error SPV1086",Severity.Normal,false);
        }
      }

      /// <summary>
      /// ass lists array indexes in their new order; position i receives entry ass[i].
      /// </summary>
      private void ApplyOrder(int[] ass)
      {
        int i;
        GmsManager.GdxSetParVarEntryStruct[] sparr;

        // A separate buffer is needed because reading and writing the same array in place would
        // overwrite entries still to be moved.
        sparr=new GmsManager.GdxSetParVarEntryStruct[MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length];

        for(i = 0; i < ass.Length; i++)
          sparr[i] = MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI[ass[i]];

        // Copies the reordered entries back into the existing array, so the shared array reference
        // stays valid.
        Array.Copy(sparr,MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI,MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length);
      }
      internal void INELICNGPPFJCEPDNNAJBIAPOJEJFNAOPOGD(int column, bool refresh)
      {
        int i, max;
        int[] values, ass;

        switch (column)
        {
          case 0:
            // Array.Sort with a comparison is not stable, so entries with equal keys may change
            // relative order between sorts.
            Array.Sort(MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI, (x, y) => x.Entry.CompareTo(y.Entry));
            break;

          case 1:
            Array.Sort(MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI, (x, y) => x.SymbolName.CompareTo(y.SymbolName));
            break;

          case 2:
            values = new int[MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length];
            for (i = 0; i < MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length; i++)
              values[i] = (int)MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI[i].SymbolTyp;
            // Type keys are passed to RecordSort with the value 20 as the second argument; the
            // returned index order is applied through ApplyOrder.
            ass = AppShell.RecordSort.BHDDACFGAOEANHHMHCOBCPPHNCIBMJNLKKND(values, 20);
            ApplyOrder(ass);
            break;

          case 3:
            values = new int[MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length];
            max = 0;
            for (i = 0; i < MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI.Length; i++)
            {
              values[i] = MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI[i].Records;
              max = MathBase.Max(max, values[i]);
            }
            // The record count keys are passed with one more than the largest count, e.g. counts
            // 0, 7 and 3 pass 8.
            ass = AppShell.RecordSort.BHDDACFGAOEANHHMHCOBCPPHNCIBMJNLKKND(values, max + 1);
            ApplyOrder(ass);
            break;

          case 4:
            // Column numbers outside 0 to 4 leave the order unchanged, but a refresh still runs
            // when requested.
            Array.Sort(MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI, (x, y) => x.Description.CompareTo(y.Description));
            break;
        }

        // Callers that sort several times can pass false and refresh once at the end.
        if (refresh)
          PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
      }

      protected override void OnPaint(PaintEventArgs e)
      {
        if (NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL == null)
          return;

        // Marks a paint in progress for base code, and is cleared once the renderer returns.
        PEHKKLMGEBICECHOIMFNDPHIIGMEPODGAEIM = true;
        GridRenderer painter = new GridRenderer();
        // The renderer receives the display row, so highlighting follows the same mapping as
        // selection, and its result is stored for later use.
        CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM = painter.OCJBLDFJBGIDOGMBCICONGEMEHGKIBHGDOKJ(this, e, selectedRow);
        PEHKKLMGEBICECHOIMFNDPHIIGMEPODGAEIM = false;
      }

      private void ResetScroll()
      {
        // When HJIMDAOIIFLEELFDDMMNHHOPGMPICOGHLFKA reports true, the position is kept and only
        // the scroll bar is redrawn.
        if(HJIMDAOIIFLEELFDDMMNHHOPGMPICOGHLFKA()) 
        {
          ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Invalidate();
          return;
        }

        // Otherwise the view and the scroll bar both return to the top, so a shorter list is not
        // left scrolled past its end.
        NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(0);
        ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value = 0;
      }
      
      // The list in column 0 and its vertical scroll bar in column 1; the owner places this table.
      internal TableLayout FBNIJIOGICAKKLPDHEAHADKPPPJIKPJFOMLG;

      public SymbolListGrid()
      {
        FBNIJIOGICAKKLPDHEAHADKPPPJIKPJFOMLG = new TableLayout(2, 1);
        // Column 0 and row 0 take all spare space, so the grid grows with the window while the
        // scroll bar keeps its own width.
        FBNIJIOGICAKKLPDHEAHADKPPPJIKPJFOMLG.SetColumnScale(0, true);
        FBNIJIOGICAKKLPDHEAHADKPPPJIKPJFOMLG.SetRowScale(0, true);
        FBNIJIOGICAKKLPDHEAHADKPPPJIKPJFOMLG.Add(this, 0, 0);
        FBNIJIOGICAKKLPDHEAHADKPPPJIKPJFOMLG.Add(ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, 1, 0);
      }
    }

  }
