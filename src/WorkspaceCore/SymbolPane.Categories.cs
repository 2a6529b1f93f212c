/*
 * Builds the symbol pane's row of category tabs (All, Sets, Parameters, Variables, Equations,
 * Alias, plus Macros when the parent tab control is of type MitKreuzGMS), registers each tab with
 * the main form and creates the pane's table layout. IchBinDa must run first, because it creates
 * the tab strip, tabs and timers that every other member reads. The selected tab is mapped to a
 * SymbolTypen filter by GetSymbolfilterArt, and SymbolAnzeigeListe uses such a filter to turn a
 * symbol dictionary into matching display and key arrays. Selecting a folder in the tab strip
 * raises Mitfiltertimer_Tick, which calls the virtual UpdateTopFunction. Dispose(bool) unhooks the
 * same three handlers that IchBinDa attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;
using System.Linq;

using GmsSymbolVereinfacht = TabStrips.TabStrip.StripTab;
using GmsSymbolKontrolle = TabStrips.TabStrip;
using GMSHauptKontrolle = AppShell.MainForm;
using Size = Eto.Drawing.Size;
using Panel = Eto.Forms.Panel;

namespace WorkspaceCore
{
    internal partial class SymbolPane : IDisposable
    {
        #region Felder
        internal GMSHauptKontrolle IMGmsHauptKontroller;
        internal TableLayout MGCOPPJONPOBAJIIAEFOPCGMILDFLLDAJEAL;
        internal Panel PanelDatenbank1Kontroller;
        internal Panel PanelDatenbank2Kontroller;
        internal GmsSymbolKontrolle UebergeordneteSymbolKontrolle;
        internal GmsSymbolKontrolle DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN;
        internal GmsSymbolVereinfacht AlleSymbole;
        internal GmsSymbolVereinfacht Sets;
        internal GmsSymbolVereinfacht Parameters;
        internal GmsSymbolVereinfacht Variables;
        internal GmsSymbolVereinfacht Equations;
        internal GmsSymbolVereinfacht Alias;
        internal GmsSymbolVereinfacht Macros;
        internal UITimer MitAuswahltimer;
        internal UITimer Mitfiltertimer;
        /// <summary>
        /// Symbol structs keyed by symbol name; the same key type is what SymbolNameMitDomains
        /// looks up for each domain entry.
        /// </summary>
        internal Dictionary<string, GmsManager.BratezaSymbolVereinfachtStruct> Symbols;
        internal TextEditing.DocumentTab AktuellesDokument;
        internal EditorViews.EditorCanvas AktuellerEditor;
        /// <summary>
        /// Set once by Dispose(bool); after that, further Dispose calls do nothing.
        /// </summary>
        private bool IstClosed;
        internal bool jetfilternalleLabels;
        internal bool IstInitialisiert;
        internal string FilterText;
        internal string SuchText;
        internal string LetzterFilterText;
        internal string LetzterSuchText;
        private IContainer components;
        #endregion

        internal string AktuellerSymbolName
        {
            get
            {
                // Yields an empty string rather than null when the parent control reports no
                // current tab, so callers can compare or display the result without a null check.
                if (UebergeordneteSymbolKontrolle.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null)
                {
                    return UebergeordneteSymbolKontrolle.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN;
                }
                return "";
            }
        }

        #region internal 

        #region Closed/ dispose
        ~SymbolPane()
        {
            // A finalizer passes false, so only the closed flag is set and no event handlers or
            // controls are touched from the finalizer thread.
            Dispose(false);
        }

        public virtual void Dispose()
        {
            // Running Dispose(true) first detaches the timer and FolderSelected handlers before
            // the controls below are released.
            Dispose(true);
            // The symbol list and the layout of the pane are released with it, on an explicit
            // Dispose only: the finalizer may run after Eto's platform is gone.
            NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB?.Dispose();
            MGCOPPJONPOBAJIIAEFOPCGMILDFLLDAJEAL?.Dispose();
            // The managed cleanup has already run, so the finalizer is not needed.
            GC.SuppressFinalize(this);
        }

        internal void Dispose(bool v)
        {
            // Makes disposal idempotent: a second call, explicit or from the finalizer, returns
            // here.
            if (IstClosed)
            {
                return;
            }
            if (v)
            {
                // Each unsubscribe is guarded because Dispose can run on an instance whose
                // IchBinDa was never called, leaving these fields null.
                if (MitAuswahltimer != null)
                {
                    MitAuswahltimer.Elapsed -= MitAuswahlOption_Elapsed;
                }
                if (Mitfiltertimer != null)
                {
                    Mitfiltertimer.Elapsed -= Mitfiltertimer_Elapsed;
                }
                if (DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN != null)
                {
                    DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN.FolderSelected -= Mitfiltertimer_Tick;
                }
                // Dropping the document and editor references keeps a closed pane from holding
                // those objects alive.
                AktuellesDokument = null;
                AktuellerEditor = null;
            }
            this.IstClosed = true;
        }
        #endregion

        #region Construktor / init
        internal void IchBinDa(GMSHauptKontrolle derChef, GmsSymbolKontrolle uebergeordneteKontrolle, bool mitNavSubscriptions)
        {
            IMGmsHauptKontroller = derChef;
            UebergeordneteSymbolKontrolle = uebergeordneteKontrolle;

            // Order matters below: the tab strip must exist before the category tabs are created
            // on it, and the tabs must exist before SymbolArtenAnmelden registers them.
            PanelDatenbank1Kontroller = new Panel();
            DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN = new GmsSymbolKontrolle(derChef, TabControlTyp.OhneKreuzEinInhalt);
            DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.ContextMenu = new ContextMenu();

            // Neither timer is started here; each is only configured and later subscribed at the
            // end of this method.
            MitAuswahltimer = new UITimer();
            MitAuswahltimer.Interval = 1;
            Mitfiltertimer = new UITimer();
            Mitfiltertimer.Interval = 500;
            // Starts in the state that Mitfiltertimer_Elapsed restores, so the first filter pass
            // covers all labels.
            jetfilternalleLabels = true;
            IstInitialisiert = true;
            Update();

            // Each tab is created with two strings, such as "Parameters" and "Pars", and no
            // compile file info.
            AlleSymbole = new GmsSymbolVereinfacht(DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN, "All", "All", (CompileResults.CompileFileInfo)null);
            Sets = new GmsSymbolVereinfacht(DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN, "Sets", "Sets", (CompileResults.CompileFileInfo)null);
            Parameters = new GmsSymbolVereinfacht(DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN, "Parameters", "Pars", (CompileResults.CompileFileInfo)null);
            Variables = new GmsSymbolVereinfacht(DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN, "Variables", "Vars", (CompileResults.CompileFileInfo)null);
            Equations = new GmsSymbolVereinfacht(DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN, "Equations", "Equs", (CompileResults.CompileFileInfo)null);
            Alias = new GmsSymbolVereinfacht(DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN, "Alias", "Alias", (CompileResults.CompileFileInfo)null);
            // Macros stays null for any other parent control type, and SymbolArtenAnmelden applies
            // the same test before using it.
            if (uebergeordneteKontrolle.NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG() == TabControlTyp.MitKreuzGMS)
            {
                Macros = new GmsSymbolVereinfacht(DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN, "Macros", "Macr", (CompileResults.CompileFileInfo)null);
            }

            SymbolArtenAnmelden();

            PanelDatenbank2Kontroller = new Panel();
            // A one-column layout with 2 rows when the parent is MitKreuzGMS and 3 rows otherwise;
            // row index 1 is the one that stretches.
            MGCOPPJONPOBAJIIAEFOPCGMILDFLLDAJEAL = new TableLayout(1, uebergeordneteKontrolle.NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG() == TabControlTyp.MitKreuzGMS ? 2 : 3);
            MGCOPPJONPOBAJIIAEFOPCGMILDFLLDAJEAL.SetRowScale(1, true);
            MGCOPPJONPOBAJIIAEFOPCGMILDFLLDAJEAL.Spacing = new Size(0, 3);

            // The "All" tab is passed to the strip and then index 0 is passed, before any handler
            // is attached, so this setup raises none of the handlers below.
            DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(AlleSymbole);
            DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(0);

            MitAuswahltimer.Elapsed += MitAuswahlOption_Elapsed;
            Mitfiltertimer.Elapsed += Mitfiltertimer_Elapsed;
            // The FolderSelected event of the strip is routed to Mitfiltertimer_Tick, not to a
            // timer.
            DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN.FolderSelected += Mitfiltertimer_Tick;
        }

        /// <summary>
        /// Acts as a one-shot: it re-arms the all-labels flag and disables the timer, so it fires
        /// once per enabling.
        /// </summary>
        private void Mitfiltertimer_Elapsed(object sender, EventArgs e)
        {
            try
            {
                jetfilternalleLabels = true;
                Mitfiltertimer.Enabled = false;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed so a failure in a timer callback does not escape
                // into the UI loop.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12900", GmsManager.Severity.Normal, false);
            }

        }

        private void MitAuswahlOption_Elapsed(object sender, EventArgs e)
        {
            try
            {
                // Disables the timer on its first tick, so it also fires only once per enabling.
                MitAuswahltimer.Enabled = false;
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12901", GmsManager.Severity.Normal, false);
            }
        }
        #endregion

        #region Kontroler anzeigen
        internal void SymbolArtenAnmelden()
        {
            // Registers the tabs with the main form in display order; Macros is included only
            // under the same MitKreuzGMS test used in IchBinDa.
            IMGmsHauptKontroller.EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF(DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN, AlleSymbole);
            IMGmsHauptKontroller.EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF(DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN, Sets);
            IMGmsHauptKontroller.EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF(DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN, Parameters);
            IMGmsHauptKontroller.EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF(DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN, Variables);
            IMGmsHauptKontroller.EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF(DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN, Equations);
            IMGmsHauptKontroller.EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF(DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN, Alias);
            if (UebergeordneteSymbolKontrolle.NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG() == TabControlTyp.MitKreuzGMS)
            {
                IMGmsHauptKontroller.EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF(DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN, Macros);
            }
        }
        #endregion

        #endregion

        #region private
        internal SymbolTypen GetSymbolfilterArt()
        {
            // Compares the strip's current tab by reference against each stored tab in turn. Any
            // tab that does not match, including a null selection, falls through to Macro.
            if (DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == AlleSymbole)
            {
                return GmsManager.SymbolTypen.All;
            }

            if (DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == Sets)
            {
                return GmsManager.SymbolTypen.BRATEZASet;
            }

            if (DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == Parameters)
            {
                return GmsManager.SymbolTypen.BRATEZAParameter;
            }

            if (DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == Variables)
            {
                return GmsManager.SymbolTypen.BRATEZAVariable;
            }

            if (DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == Equations)
            {
                return GmsManager.SymbolTypen.BRATEZAEquation;
            }

            if (DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == Alias)
            {
                return GmsManager.SymbolTypen.BRATEZAAlias;
            }

            return GmsManager.SymbolTypen.Macro;
        }

        /// <summary>
        /// Builds "name(d1,d2,...)": each domain that is a key in the dictionary is replaced by
        /// that entry's SymbolNameNoUpper, and any other domain is used as it stands. Example: name
        /// "x", domains ["i","j"], where only "i" is a key and its entry's name is "i", gives
        /// "x(i,j)". A null or zero-length Domains array gives just "x" with no parentheses.
        /// </summary>
        internal static string SymbolNameMitDomains(Dictionary<string, GmsManager.BratezaSymbolVereinfachtStruct> BratezaSymbolVereinfachtDict, object a)
        {
            string varDomainName = ((BratezaSymbolVereinfachtStruct)a).SymbolNameNoUpper;
            if (((BratezaSymbolVereinfachtStruct)a).Domains != null)
            {
                for (int i = 0; i < ((BratezaSymbolVereinfachtStruct)a).Domains.Length; i++)
                {
                    if (i == 0)
                    {
                        varDomainName = varDomainName + "(";
                    }
                    varDomainName = varDomainName + (BratezaSymbolVereinfachtDict.ContainsKey(((BratezaSymbolVereinfachtStruct)a).Domains[i]) ? BratezaSymbolVereinfachtDict[((BratezaSymbolVereinfachtStruct)a).Domains[i]].SymbolNameNoUpper : ((BratezaSymbolVereinfachtStruct)a).Domains[i]);
                    if (i < ((BratezaSymbolVereinfachtStruct)a).Domains.Length - 1)
                    {
                        varDomainName = varDomainName + ",";
                    }
                    else
                    {
                        varDomainName = varDomainName + ")";
                    }
                }
            }
            return varDomainName;
        }


        /// <summary>
        /// Returns display strings and, through outSchluesselStrings, the dictionary keys in
        /// matching order, so index k of one array belongs to index k of the other. The order is
        /// the dictionary's enumeration order. A null dictionary gives two empty arrays.
        /// </summary>
        internal string[] SymbolAnzeigeListe(Dictionary<string, GmsManager.BratezaSymbolVereinfachtStruct> BratezaSymbolVereinfachtDict, SymbolTypen a, out string[] outSchluesselStrings)
        {
            outSchluesselStrings = new string[] { };

            if (BratezaSymbolVereinfachtDict == null)
            {
                return new string[] { };
            }

            List<string> AnzeigeListe = new List<string>();
            List<string> Schluesselliste = new List<string>();
            try
            {
                foreach (KeyValuePair<string, GmsManager.BratezaSymbolVereinfachtStruct> v in BratezaSymbolVereinfachtDict)
                {
                    try
                    {
                        BratezaSymbolVereinfachtStruct BratezaSymbol = v.Value;
                        // SymbolTypen.All matches every entry; any other value keeps only entries
                        // of exactly that type.
                        if (a == GmsManager.SymbolTypen.All || BratezaSymbol.SymbolTyp == a)
                        {
                            // Entries whose name is "*" are never listed.
                            if (!(BratezaSymbol.SymbolNameNoUpper == "*"))
                            {
                                #region SymbolTextAnzeigeName
                                StringBuilder AnzeigeText = new StringBuilder();
                                if (BratezaSymbol.Domains != null)
                                {
                                    // Alias entries show their domains after " - " without any
                                    // dictionary lookup. Example: name "a", domains ["i","j"]
                                    // gives "a - i,j". Other types with domains go through
                                    // SymbolNameMitDomains.
                                    if (BratezaSymbol.SymbolTyp == GmsManager.SymbolTypen.BRATEZAAlias)
                                    {
                                        AnzeigeText.Append(BratezaSymbol.SymbolNameNoUpper);
                                        for (int i = 0; i < BratezaSymbol.Domains.Length; i++)
                                        {
                                            if (i == 0)
                                            {
                                                AnzeigeText.Append(" - ");
                                            }
                                            string varDomName = BratezaSymbol.Domains[i];
                                            AnzeigeText.Append(varDomName);
                                            if (i < BratezaSymbol.Domains.Length - 1)
                                            {
                                                AnzeigeText.Append(",");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        AnzeigeText.Append(SymbolNameMitDomains(BratezaSymbolVereinfachtDict, BratezaSymbol));
                                    }

                                }
                                else
                                {
                                    AnzeigeText.Append(BratezaSymbol.SymbolNameNoUpper);
                                }
                                #endregion
                                // The key and display text are added together, which keeps the two
                                // lists aligned.
                                Schluesselliste.Add(v.Key);
                                AnzeigeListe.Add(AnzeigeText.ToString());
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one entry discards everything: the display result is empty,
                        // and outSchluesselStrings is still the empty array set at the start.
                        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12903", GmsManager.Severity.Normal, false);
                        return new string[] { };
                    }

                }
            }
            catch (Exception) { }

            string[] varOutScuesselListe2 = Schluesselliste.ToArray();

            string[] varOutAnzeigeListe2 = AnzeigeListe.ToArray();

            outSchluesselStrings = varOutScuesselListe2;
            return varOutAnzeigeListe2;
        }

        /// <summary>
        /// Empty virtual hook, left for derived panes to override.
        /// </summary>
        internal virtual void FormA_DokumentenfensterangeklickBleibt(object sender, Eto.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// Empty here; Mitfiltertimer_Tick calls it, so an override supplies the refresh that runs
        /// when a folder is selected.
        /// </summary>
        internal virtual void UpdateTopFunction()
        {
        }

        internal virtual void Mitfiltertimer_Tick(object sender, EventArgs e)
        {
            try
            {
                UpdateTopFunction();
            }
            catch (Exception ex)
            {
                // Unlike the timer handlers, this one logs with the last argument set to true.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12902", GmsManager.Severity.Normal, true);
                return;
            }

        }

        /// <summary>
        /// Called from IchBinDa right after IstInitialisiert is set; it currently has no body.
        /// </summary>
        private void Update()
        {

        }

        #endregion
    }
}
