/*
 * Holds the state of one page: UI timers, a file watcher, a background worker, value grids, chart
 * and symbol views, font settings, flags, counters and paths. It also implements the IDisposable
 * pattern that tears that state down. The read-only properties store nothing of their own; they
 * reach into the workspace's tool panel, the main form or the values grid, so they are only usable
 * while those objects are. Dispose() runs Dispose(true) and then suppresses finalization.
 * Dispose(bool) unhooks each event handler before releasing its source, then releases views, grids
 * and windows, and IstFreigegeben turns any later call into a no-op.
 */
using System;
using System.Collections.Generic;
using GmsManager;

namespace ZALTARIA
{
    internal partial class GdxPage : IDisposable
    {
        #region Deklarationen

        internal AppShell.MainForm DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;

        internal UelEditing.UelEditor WarteFormular;

        internal MacroWindow MakroFormular;

        internal SetElementLists.ElementListsHost ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL;

        /// <summary>
        /// Dispose unhooks four of this watcher's events, three of which share one handler, before
        /// calling its release method.
        /// </summary>
        internal AppShell.FileWatcher BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP;

        /// <summary>
        /// Private timer whose Elapsed handler HBCCMEFGHLOMFCCMEOLJAPIAMEJBIMNFIICI is detached in
        /// Dispose only after the statistics engine, watcher and lists host are released.
        /// </summary>
        private Eto.Forms.UITimer NEAMGDPPGMPPINHDDGPLFKMMAEKENGGMJADB;

        private Eto.Forms.UITimer KMIDNHBOLMAKLPPPELMLHEPOKHHCFCNNHBAB;

        /// <summary>
        /// Internal, so it may be assigned from outside this file; Dispose detaches
        /// HLCMKHHMKBIPCCOKCOGDHBEJHMKEKFPDEOCH from it before disposing it.
        /// </summary>
        internal Eto.Forms.UITimer MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN;

        /// <summary>
        /// Dispose handles this timer first, detaching BPOFNINFCNJBCKFMOGEDDMKOJEIDFAEKHKCE and
        /// then disposing it.
        /// </summary>
        internal Eto.Forms.UITimer OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA;

        /// <summary>
        /// Dispose neither releases nor clears this workspace, so the view properties keep
        /// resolving through it afterwards.
        /// </summary>
        internal GdxWorkspace IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;

        internal BratezaSymbolVereinfachtStruct HHMNMPEJOGLKIPPACBBOKHMCLCKHCMDBGKOO;

        internal SymbolViews.SymbolViewData ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD;

        internal ChartViews.ChartView FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK;

        internal StatisticsEngine ALGBAIFJIMPIAFNLCNAPCGKBHHDDFDNMDFEJ;

        internal bratezaLMUpLoStruct IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC;

        private List<SetInformationenImPanelSelektiertStruct> SelektierteInformationen;

        /// <summary>
        /// Backgroundworker
        /// </summary>
        internal AppShell.TimedWorker AIDECKIPCPFPDKEAGOMJNCPLPJEFCCNKDELO;

        /// <summary>
        /// One undo history per symbol key; Dispose leaves this dictionary and its histories
        /// untouched.
        /// </summary>
        internal Dictionary<BratezaSymbolVereinfachtStruct, AppShell.UndoHistory<VALDAREN.GdxTableGrid.ValueChangeStep>> FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF;

        /// <summary>
        /// Dispose(true) sets this to null, so any lookup made after disposal throws
        /// NullReferenceException.
        /// </summary>
        internal Dictionary<string, int> NamensIndex;

        internal VALDAREN.ValuesGrid AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;

        internal VALDAREN.SumMinMaxGrid JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB;

        internal AppShell.CustomScrollBar KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE;

        internal ZeilenNamenUndValues POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH;

        internal GDXFontInformationenStruct PJNMOIEGONOCHGEDAKHJJMLJECFDLACHFANB;

        internal GDXFontInformationenStruct PIDFNEOKCAJHJBICPGOIMEKKCMCNPCOGPEKF;

        internal GDXFontInformationenStruct LAMPAKDHKNEPFEMMFOEMHKOFPKBIPIKNHFFH;

        internal GDXFontInformationenStruct PILGAOJNIPOEDONLGCOAHHGFEPOENEIJGALI;

        internal GDXFontInformationenStruct DFAALLOKKIFILMFHEPHBGPDHFKGINPBDLEEI;

        internal GDXFontInformationenStruct KEGOHDCCGAKHECKFCCGILCCJIEJIHEHLLKIJ;

        internal SortElementsEnum CIDBCLFONGOOKLLBDEMJEPJHNFGNMMEONMPD;

        internal int[] PositionenMonsterEigenschaften;

        internal int[] PositionenEffekte;

        /// <summary>
        /// Static, so one value is shared by every page instance and outlives the disposal of any
        /// of them.
        /// </summary>
        internal static bool ParameterGeladen;

        internal bool Merker1;

        internal bool Merker2;

        internal bool Merker3;

        internal bool Merker4;

        internal bool Merker5;

        internal bool Merker6;

        private bool Merker7;

        /// <summary>
        /// Set at the very start of Dispose(true) and never reset in this file; it stays false when
        /// only the finalizer path runs.
        /// </summary>
        internal bool WirdFreigegeben;

        /// <summary>
        /// Set at the end of both disposal paths and checked first in Dispose(bool); private, so
        /// only this class can set it.
        /// </summary>
        private bool IstFreigegeben;

        internal bool Merker8;

        internal bool Merker9;

        internal bool Merker10;

        internal bool Merker11;

        internal bool Merker12;

        internal bool Merker13;

        internal bool Merker14;

        internal bool Merker15;

        internal bool Merker16;

        internal bool Schreibgeschuetzt;

        private int Zaehler1;

        private int Zaehler2;

        private int Zaehler3;

        private int Zaehler4;

        private int Zaehler5;

        internal int[] Werte1;

        internal int[] Werte2;

        internal int[] Werte3;

        internal int Abschlag;

        internal int LetzteAenderung;

        internal int[] LetzteAenderungen;

        internal int Anzeigestatus;

        internal int Wartezaehler;

        internal double WattageMonster;

        internal double WattageEigenschaften;

        internal double WattageWeitere;

        internal double WattageGesamt;

        private string[] Dateilisten;

        internal string Startpfad;

        internal string SteuerungsdateiPfad;

        internal string GefundenerIndexText;

        internal string Klammerstart;

        internal List<string> LetzteErgebnisse;

        internal string[] Texte;

        internal string[] Regeldateien;

        private System.ComponentModel.IContainer components;

        private Eto.Forms.Button Schaltflaeche;

        private int Zaehler6;

        private bool Merker17;

        #endregion Deklarationen

        #region Eigenschaften

        /// <summary>
        /// Every view property below goes through IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP and AnsichtInhalt. They throw
        /// NullReferenceException while IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP is null.
        /// </summary>
        internal GdxToolPanel AnsichtInhalt
        {
            // Resolved on every read, so it reflects whatever tool panel the workspace currently
            // holds.
            get { return IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN; }
        }

        internal AppShell.SplitContainerPanel AnsichtSteuerung
        {
            get { return AnsichtInhalt.JBFNACCJGLFPCDAFIFGGONOHHEPBIDOIAKGC; }
        }

        internal Eto.Forms.TableLayout Tabelle
        {
            get { return AnsichtInhalt.HPGFOPCNMNCBNEFOHFKLHOLHOHCHPGDFKIKH; }
        }

        internal OptionToolboxes.SortingToolbox Ansichtsteil1
        {
            get { return AnsichtInhalt.IMEBKOADNMPMCMCAMMONOADOIPKLCFHAJLLC; }
        }

        internal OptionToolboxes.StatisticsToolbox Ansichtsteil2
        {
            get { return AnsichtInhalt.HDEPKGDIMIBFLGFBPOJECLPLLLHMGLLPJJNO; }
        }

        /// <summary>
        /// This reads through DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, which Dispose does not release or clear.
        /// </summary>
        internal SearchAndReplace.SearchBar Datenquelle
        {
            get { return DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF; }
        }

        internal int EintragsAnzahl
        {
            // Calls a method of the values grid on each read; the count is not cached here.
            get { return AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK(); }
        }

        internal int BalkenWert
        {
            get { return AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL; }
        }

        /// <summary>
        /// Auto-property with its own backing field; Dispose does not touch it.
        /// </summary>
        internal GmsManager.SteuerungsDateiInformationenStruct SteuerungsDateiInformationen { get; set; }

        #endregion Eigenschaften

        #region Methoden
        #region Form1-Disposable

        /// <summary>
        /// Form1-Disposable
        /// </summary>
        public void Dispose()
        {
            // Passing true selects the branch that detaches handlers and releases managed objects.
            Dispose(true);
            // Without this call the finalizer would still run later and reach Dispose(false)
            // again, although the guard would make that call a no-op.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Form1-Disposable
        /// </summary>
        ~GdxPage()
        {
            if (!Environment.HasShutdownStarted) // not at the program's exit: its finalizers run after Eto's platform is gone
                Dispose(false);
        }

        /// <summary>
        /// Form1-Disposable
        /// </summary>
        internal void Dispose(bool disposing)
        {
            // Once a call has finished, this early return means a later call detaches and releases
            // nothing.
            if (IstFreigegeben) return;

            // Only an explicit Dispose reaches this block; when the finalizer passes false, the
            // whole block is skipped and the method just sets IstFreigegeben.
            if (disposing)
            {
                // Set before any teardown starts, so it already reads true while handlers are
                // being detached and objects released.
                WirdFreigegeben = true;

                if (OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA != null)
                {
                    // Each timer's handler is removed before the timer itself is disposed, so a
                    // tick raised during teardown no longer reaches this page.
                    OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Elapsed -= (BPOFNINFCNJBCKFMOGEDDMKOJEIDFAEKHKCE);
                    OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Dispose();
                }

                if (MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN != null)
                {
                    MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN.Elapsed -= (HLCMKHHMKBIPCCOKCOGDHBEJHMKEKFPDEOCH);
                    MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN.Dispose();
                }

                if (KMIDNHBOLMAKLPPPELMLHEPOKHHCFCNNHBAB != null)
                {
                    KMIDNHBOLMAKLPPPELMLHEPOKHHCFCNNHBAB.Elapsed -= (FELOHDEBBPCBIKJGAHEDNPPLDLBAPFGKJHDM);
                    KMIDNHBOLMAKLPPPELMLHEPOKHHCFCNNHBAB.Dispose();
                }

                if (BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP != null)
                {
                    // The last three events all use HNCMCPBMIGLFGEJKGCBGDPPHHECDHOIKCDAJ; each
                    // subscription needs its own removal, because one -= removes only one of them.
                    BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.GCLGJEGPMCLIOMJOMPHDOMBFLNCCBJJHPCKK -= (FAOEMMNIMIHMCOCFBBPDDNNMCIMCINPIKBJA);
                    BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.FOODODPGEJGJMCAFKBJFNGLKJABLCDMBBCMJ -= (HNCMCPBMIGLFGEJKGCBGDPPHHECDHOIKCDAJ);
                    BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.GBBNOPFKGFDBHGKMBPGKHHHDHOPAMHKKOAKL -= (HNCMCPBMIGLFGEJKGCBGDPPHHECDHOIKCDAJ);
                    BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.ALAKJLLGKLOJHFCKOHIEBIBDEAMECEBLFNPJ -= (HNCMCPBMIGLFGEJKGCBGDPPHHECDHOIKCDAJ);
                    // Called with false after the handlers are gone and before the watcher's
                    // release method.
                    BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.HBBODJFFAGPPEDKENFLJDFDJFMPAEJMMFMOB(false);
                    BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
                }

                // The statistics engine, watcher and lists host are released through the
                // same-named method as the worker and the wait window, each only if it is
                // non-null.
                if (ALGBAIFJIMPIAFNLCNAPCGKBHHDDFDNMDFEJ != null) ALGBAIFJIMPIAFNLCNAPCGKBHHDDFDNMDFEJ.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
                if (BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP != null) BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
                if (ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL != null) ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();

                if (NEAMGDPPGMPPINHDDGPLFKMMAEKENGGMJADB != null)
                {
                    NEAMGDPPGMPPINHDDGPLFKMMAEKENGGMJADB.Elapsed -= (HBCCMEFGHLOMFCCMEOLJAPIAMEJBIMNFIICI);
                    NEAMGDPPGMPPINHDDGPLFKMMAEKENGGMJADB.Dispose();
                }

                // The symbol and chart views are disposed but not set to null, so the fields still
                // hold the disposed objects afterwards.
                if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD != null) ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.Dispose();
                if (FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK != null) FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.Dispose();

                if (AIDECKIPCPFPDKEAGOMJNCPLPJEFCCNKDELO != null)
                {
                    // Both worker events are unhooked before the worker's release call, so a
                    // completion arriving during teardown does not call back into this page.
                    AIDECKIPCPFPDKEAGOMJNCPLPJEFCCNKDELO.DoWork -= (APMPLMNLNGFPGLKFKAEMIEBOBKBFEDPNJJLJ);
                    AIDECKIPCPFPDKEAGOMJNCPLPJEFCCNKDELO.RunWorkerCompleted -= (BOLIBGNBHJODNAPAFONBPHELGALMPLJFNBGK);
                    AIDECKIPCPFPDKEAGOMJNCPLPJEFCCNKDELO.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
                }

                // AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF and JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB are set to null after release. EintragsAnzahl and
                // BalkenWert read AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF without a null check, so they throw
                // NullReferenceException once the form has been disposed.
                if (AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF != null) AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Dispose();
                AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF = null;

                if (JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB != null) JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.Dispose();
                JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB = null;

                // The wait window and the macro window are released but left assigned, unlike the
                // two grids above.
                if (WarteFormular != null) WarteFormular.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();

                if (MakroFormular != null) MakroFormular.Dispose();

                // Only this collection is cleared here. FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF and the other lists keep
                // their contents.
                NamensIndex = null;
            }

            // Reached on both the disposing and the finalizer path, so any later call returns at
            // the guard.
            IstFreigegeben = true;
        }
        #endregion Form1-Disposable
        #endregion Methoden
    }
}
