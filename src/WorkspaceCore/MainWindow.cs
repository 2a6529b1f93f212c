/*
 * Works out which main-file entry (CompileFileInfo) owns a file, and opens files into document
 * tabs linked to that entry. FindMutterDatei searches the shared map
 * ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC in stages: a direct key, then tree include lists or
 * base-name matching, then each entry's ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK list.
 * PADBHOOEACEDGIKDIMFPMNPDACGCINEGDCLJ builds or reuses a tab, creates or registers an entry, and
 * adds outside listing and log files to that same ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK list, so
 * later lookups find them. Tabs are stored in HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ by full path,
 * and the tree is invalidated after each successful load.
 */
using System;
using System.IO;
using System.Collections.Generic;
using GmsManager;
using WorkspaceTrees;
using CompileResults;
using TextEditing;
using Eto.Drawing;

namespace WorkspaceCore
{
    internal partial class Workspace
    {
        /// <summary>
        /// Returns the main-file entry that owns the given path, or null. Checks the direct map
        /// first, then a name match or include lists, then a fallback list.
        /// </summary>
        internal CompileFileInfo FindMutterDatei( string subject )
        {
            // The set uses GmsManager.Base.stringComparer, so two keys that this comparer treats
            // as equal are examined once. After the name-match branch the set is not reset, so the
            // fallback loop skips every key that branch already compared.
            HashSet< string > checkedFiles = new HashSet< string >( GmsManager.Base.stringComparer );
            // The extension is lowercased so the literal tests below ignore case. For example,
            // "Model.LST" becomes ".lst" and goes to the name-match branch.
            string extension = System.IO.Path.GetExtension( subject ).ToLower();

            // A file that already has an entry returns at once, whether it is a main file or a
            // child registered earlier.
            if ( ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey( subject ) )
                return ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[subject];

            // Listing, log and .gck files are matched by name against known main files; all other
            // files are looked up through the recorded include lists.
            if ( extension != ".lst" && extension != ".log" && extension != ".gck" )
            {
                // Each main-file entry gets two chances in this pass: the include list of its tree
                // node, then the entry's own FKDGJLGJGACPABHJACIOKIDAHEJCIBHHHPIO list.
                foreach ( KeyValuePair< string, CompileFileInfo > kvp in ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC )
                {
                    if ( checkedFiles.Contains( kvp.Key ) )
                        continue;

                    checkedFiles.Add( kvp.Key );

                    // Only the entry keyed by its own main file is a main-file entry; other keys
                    // map child files onto the same entry and are skipped so each main file is
                    // tested once.
                    if ( kvp.Key != kvp.Value.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD )
                        continue;

                    // An entry with no node in the tree map skips the include-list test and is
                    // checked only against its own list below.
                    if ( HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.ContainsKey( kvp.Key ) )
                    {
                        WorkspaceTree.WorkspaceTreeNode value = HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[kvp.Key];

                        // The include list may be null, so it is checked before Contains.
                        if ( value.HIBJJPKCEECKGIIAHGCCLKFCJPLAALLJOHHH != null && value.HIBJJPKCEECKGIIAHGCCLKFCJPLAALLJOHHH.Contains( subject ) )
                            return kvp.Value;
                    }

                    // This test also runs when the tree has a node but its include list did not
                    // name the subject.
                    if ( kvp.Value.FKDGJLGJGACPABHJACIOKIDAHEJCIBHHHPIO.Contains( subject ) )
                        return kvp.Value;
                }

                // The set is reset so the fallback loop below examines every entry again,
                // including those already skipped in the first pass.
                checkedFiles = new HashSet< string >( GmsManager.Base.stringComparer );
            }
            else
            {
                // On a case-sensitive file system the extension is re-read without lowercasing, so
                // the comparison below matches the subject's exact spelling; on Windows the
                // lowercased form is kept and the comparison ignores case.
                if ( GmsManager.Base.FileSystem != FileSystemEnum.Windows )
                    extension = System.IO.Path.GetExtension( subject );

                // This loop walks the keys of the tree map, not the entry map. A tree key with no
                // matching entry cannot be matched by name and is skipped.
                foreach ( string key in HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.Keys )
                {
                    if ( !ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey( key ) )
                        continue;

                    CompileFileInfo mother = ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[key];
                    // The key's extension is dropped here, and the subject's extension is appended
                    // in the comparison below.
                    string pfadOhneExtension = Path.Combine( mother.PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), Path.GetFileNameWithoutExtension( key ) );

                    if ( checkedFiles.Contains( key ) )
                        continue;

                    checkedFiles.Add( key );

                    // The candidate path keeps the key's file name but takes the subject's
                    // extension, so "dir/a.gms" matches a subject "dir/a.lst" only when both sit
                    // in that entry's directory and the base names agree.
                    if ( string.Equals( pfadOhneExtension + extension, subject, GmsManager.Base.FileSystem == FileSystemEnum.Windows ? StringComparison.InvariantCultureIgnoreCase : StringComparison.InvariantCulture ) )
                        return mother;
                }
            }

            // Fallback for every extension: entries whose second list names the subject. Entries
            // with a null value or a null in either of the two checked fields are skipped.
            foreach ( KeyValuePair< string, CompileFileInfo > kvp in ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC )
            {
                if ( checkedFiles.Contains( kvp.Key ) )
                    continue;

                checkedFiles.Add( kvp.Key );

                // Null values are tolerated in this loop, unlike in the first pass.
                if ( kvp.Value == null )
                    continue;

                if ( kvp.Key != kvp.Value.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD )
                    continue;

                // Both lists must be present for the entry to be searched, even though only
                // ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK is read.
                if ( kvp.Value.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB == null || kvp.Value.ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK == null )
                    continue;

                if ( kvp.Value.ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK.Contains( subject ) )
                {
                    return kvp.Value;
                }
            }

            // Null means no main file owns the subject; callers must handle this.
            return null;
        }

        /// <summary>
        /// Opens file into a tab and ties it to a main-file entry. Pass null for
        /// tabPage_at_history_at_Tag to build and load a new tab. Pass isMother true when file is
        /// itself a main file. Pass Colors.White for color to let a free palette colour be chosen.
        /// Exceptions are logged, not thrown.
        /// </summary>
        internal void PADBHOOEACEDGIKDIMFPMNPDACGCINEGDCLJ( string file, string shortDir, string longDir, string commentText, CompileFileInfo neueMutterDatei, Color color, bool inBackground, TabStrips.TabStrip.StripTab tabPageTabs, DocumentTab tabPage_at_history_at_Tag, GmsManager.ErrorType errorType, bool isMother )
        {
            // os holds the tab strip entry and the chosen entry, and its UpdateUI callback is
            // handed to SyncWithUI when a new entry is created.
            NewBaseFileState os = new NewBaseFileState { tabPage = tabPageTabs };

            os.NeueMutterDatei = neueMutterDatei;

            try
            {
                // scomments starts with the supplied entry's comments. In the new-entry branch no
                // entry was supplied, so it always starts null there, before the merge call fills
                // it by ref.
                GmsManager.CommentsStruct scomments = os.NeueMutterDatei == null ? null : os.NeueMutterDatei.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO;

                string tempPath = "";
                string motherUnit;
                GmsManager.WarningNoUpdateBecauseOfPathNameEnum pathWarning;

                // Resolves the main unit and path warning; errorType may be changed by this call
                // and the changed value is passed to any new tab created below.
                KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PrepareFileCopy( shortDir, file, ref errorType, out motherUnit, out pathWarning );

                // A new tab object is built only when none is passed; its type depends on the
                // extension, syntax-highlighted files first, then ".LOG" in any case.
                if ( tabPage_at_history_at_Tag == null )
                {
                    string extension = System.IO.Path.GetExtension( file );

                    if( GmsManager.BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles.Contains( extension ) )
                      tabPage_at_history_at_Tag = new HighlightedDocumentTab( DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, this, shortDir, os.tabPage, tempPath, motherUnit, errorType );
                    else if (extension.ToUpper() == ".LOG")
                        tabPage_at_history_at_Tag = new OutputDocument( DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, this, shortDir, os.tabPage, tempPath, motherUnit, errorType );
                    else
                        tabPage_at_history_at_Tag = new DocumentTab( DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, this, shortDir, os.tabPage, tempPath, motherUnit, errorType );
                    // Only a newly built tab loads the file's contents here. A passed tab is
                    // reused as it stands, and a highlighted one only gets
                    // CKBOFMMNAKADIFHPCDNDGONFFJGIACKPBNAI called.
                    tabPage_at_history_at_Tag.LadeDatei( file, tempPath, errorType );
                }
                else if ( tabPage_at_history_at_Tag.GetType() == typeof( HighlightedDocumentTab ) )
                {
                    ( ( HighlightedDocumentTab )tabPage_at_history_at_Tag ).CKBOFMMNAKADIFHPCDNDGONFFJGIACKPBNAI( );
                }

                // A new main-file entry is created only when this file is itself a main file and
                // no entry was supplied.
                if ( isMother && os.NeueMutterDatei == null )
                {
                    string motherText;

                    // motherText comes from the map keyed by the file path and is the empty string
                    // when the file has no record there.
                    if ( DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.CFBNEOFAABKJGIEBBPKEJAOJHCGFHDPEHMMH.ContainsKey( file ) )
                        motherText = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.CFBNEOFAABKJGIEBBPKEJAOJHCGFHDPEHMMH[file];
                    else
                        motherText = "";

                    // The set gathers the colours of all entries, including entries stored under
                    // several keys, so a colour counts as used if any entry has it.
                    HashSet< Color > motherColours = new HashSet< Color >();

                    // Farbe der Mutterdatei
                    Color lczlColor = color == Colors.White ? Colors.Black : color;
                    // With a caller colour such as Red, lczlColor is Red and colorFound is true,
                    // so the palette loop is skipped. With White, lczlColor starts as Black and
                    // the loop searches for a free colour.
                    bool colorFound = color != Colors.White;

                    // kommentare gets one item per map key, so an entry stored under several keys
                    // adds its comments more than once.
                    List< GmsManager.CommentsStruct > kommentare = new List< GmsManager.CommentsStruct >();
                    foreach( CompileFileInfo item in ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.Values )
                    {
                        motherColours.Add( item.HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA );
                        kommentare .Add( item.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO );
                    }

                    // Takes the first palette colour no existing entry uses; if every one is
                    // taken, black remains.
                    for ( int i = 0; i < GmsManager.Base.MutterDateiFarben.Length && ! colorFound; i++ )
                    {
                        if ( ! motherColours.Contains( GmsManager.Base.MutterDateiFarben[i] ) )
                        {
                            lczlColor = GmsManager.Base.MutterDateiFarben[i];
                            colorFound = true;
                        }
                    }

                    // Merges the comments of all existing entries into scomments before they go to
                    // the new entry.
                    BBFPILKKKHFNNIOHANEGLLEIGLBDIEBGPHDF( tabPage_at_history_at_Tag.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC, ref scomments, kommentare );

                    // compareString starts from
                    // KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.CHIIPFBDIOPMBKNKEKJDJPNMPGNKHBDJJHAJ
                    // and is passed to the new entry's constructor.
                    string compareString   = KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.CHIIPFBDIOPMBKNKEKJDJPNMPGNKHBDJJHAJ;

                    if ( ! string.IsNullOrEmpty( tempPath ) )
                        compareString = compareString + Path.DirectorySeparatorChar + tempPath;

                    os.NeueMutterDatei = new CompileFileInfo( file, motherUnit, longDir, DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, compareString, shortDir, inBackground, motherText, lczlColor, scomments );

                    // An empty list turns on the instant-compile timer for the new entry, if that
                    // mode is set; a non-empty list instead queues the new entry on it.
                    if ( MDLOGDBLKDKGPOPJIIKDFJLDLODKPMNCMAIM.Count == 0 )
                    {
                        if ( GmsManager.BaseUni.SteuerungsDateiInformationen.instantCompileMode != GmsManager.InstantCompileMode.NoInstantCompile )
                            os.NeueMutterDatei.IAHEPKIEBOPHEAEDDACKPKIBIDKNBOAJEFCN.Enabled = true;
                    }
                    else
                        MDLOGDBLKDKGPOPJIIKDFJLDLODKPMNCMAIM.Add( os.NeueMutterDatei );

                    // The UI update runs through SyncWithUI, and only in this branch, where a new
                    // entry was created.
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.SyncWithUI( os.UpdateUI );
                }
                else
                {
                    // A supplied entry is registered under the tab's key only if that key is still
                    // free; otherwise an existing main file takes the entry already stored, which
                    // throws if the key is absent.
                    if ( os.NeueMutterDatei != null && ! ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey( os.tabPage.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD ) )
                        ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.Add( os.tabPage.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD, os.NeueMutterDatei );
                    else if ( isMother )
                        os.NeueMutterDatei = ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[os.tabPage.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
                }

                // The tab strip entry gets the resolved entry, which may be null, and the path
                // warning from PrepareFileCopy.
                os.tabPage.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP = os.NeueMutterDatei;
                os.tabPage.NGNEHIAPGGBIGEGHMAHPPHCDGOFFCNIGNJFL = pathWarning;

                // The upper-cased extension is compared against upper-case literals below and
                // against the syntax-highlighting list.
                string extension1 = System.IO.Path.GetExtension( file ).ToUpper();

                if ( os.NeueMutterDatei != null )
                {
                    // A listing or log file is added to the entry's second list only when it lies
                    // outside the given directory or its base name differs from the main file's,
                    // since otherwise the name match in FindMutterDatei already finds it.
                    if ( extension1 == ".LST" || extension1 == ".LOG" )
                        if ( System.IO.Path.GetDirectoryName( file ) != System.IO.Path.GetDirectoryName( DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE ) ||
                             System.IO.Path.GetFileNameWithoutExtension( file ) != System.IO.Path.GetFileNameWithoutExtension( os.NeueMutterDatei.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD)
                            )
                            os.NeueMutterDatei.ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK?.Add( file );
                }

                // Set only for syntax-highlighted files with an owning entry.
                tabPage_at_history_at_Tag.FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC = GmsManager.BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles.Contains( extension1 ) && os.NeueMutterDatei != null;

                // Currently only used by syntax colouring files. A file without an owning entry
                // gets its (empty) comment list here too; the analysis itself stays off for it.
                if ( tabPage_at_history_at_Tag is HighlightedDocumentTab )
                  ( ( HighlightedDocumentTab )tabPage_at_history_at_Tag ).LNCGMAFIAALLNPGHOANCFDACKJMJHHOHFAFH( os.NeueMutterDatei );

                // The tab gets the caller's comment text and a back reference to this workspace.
                tabPage_at_history_at_Tag.JAFFBDHLCONNIIPKJGCDFDOBBFLJIHMCFOJG = commentText;
                tabPage_at_history_at_Tag.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL = this;
                // The full path is the key for the tab map below; a repeated path replaces the
                // older tab.
                tabPage_at_history_at_Tag.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC = Path.GetFullPath( Path.Combine( shortDir, longDir ) );                    // file path
                // Without an owning entry the bare file name is shown; otherwise a name built from
                // the entry's directory and the full path.
                tabPage_at_history_at_Tag.AJLLKNCFHMJMLEFBONNEMJECDPAJNMDPGCBO = os.NeueMutterDatei == null ? Path.GetFileName( file ) : AppShell.PathTools.OOAKLBEOKKAMMPJAILJEBCOJFNCOHGLKOFCA( os.NeueMutterDatei.PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), tabPage_at_history_at_Tag.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC );
                // motherUnit comes from PrepareFileCopy, which runs before any tab is built, so
                // new and reused tabs get the same value.
                tabPage_at_history_at_Tag.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM = motherUnit;

                // The test upper-cases the full path, so a ".lst" ending in any case calls
                // KCDEDBHKNLMAJANNEHFMDNEOMEBAHDEAKGDK.
                if ( tabPage_at_history_at_Tag.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC.ToUpper().EndsWith( ".LST" ) )
                    tabPage_at_history_at_Tag.KCDEDBHKNLMAJANNEHFMDNEOMEBAHDEAKGDK();

                if ( !HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey( tabPage_at_history_at_Tag.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC ) )
                    HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.Add( tabPage_at_history_at_Tag.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC, tabPage_at_history_at_Tag );
                else
                    HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[tabPage_at_history_at_Tag.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC] = tabPage_at_history_at_Tag;

                // Only entries whose AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL is set are passed on to
                // IGAKDBJKCJBKOKCCNEAAEACBNOPBNIHHNBMM.
                if ( os.NeueMutterDatei != null && os.NeueMutterDatei.AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL != null )
                    IGAKDBJKCJBKOKCCNEAAEACBNOPBNIHHNBMM( os.NeueMutterDatei );

                // The tree is invalidated only when every step above succeeds. After an exception
                // it is not invalidated.
                HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.Invalidate();
            }
            catch ( Exception ex )
            {
                // Any exception, including a missing key in the existing-main-file lookup above,
                // is logged as critical and not rethrown. Steps that ran before the throw keep
                // their effects on the tab and maps.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG( ex, "Error loading file " + file, GmsManager.Severity.critical, true );
            }
        }
    }
}
