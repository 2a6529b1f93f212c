/*
 * Backs a project properties page with two jobs: the command line options combo box, and the
 * comment settings of a project's base file. Text typed in BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP is
 * stored in MGFFPNKJOKMPGBKKIONCKHBGFFHDEFOAOODB of a project entry. ParseNextOption splits such
 * strings one key=value pair at a time; FDBNECPMENEPGKCOHMDCLCPLAJICCMEMCCPK validates them, while
 * NAGABBKAKDKJJDNIIPOKONECBKJFANLKBAHO and GPFANFDMDOCPKACHNJHMJJBJHFMIALLPGONC rebuild them into
 * full command lines with path defaults and sub-system assignments appended. On the comment side,
 * CreateCommentControls builds the pages and symbol buttons that every other comment method uses,
 * SaveCommentSettings takes a snapshot that RestoreCommentSettings rolls back to, and
 * ApplyCommentSettings writes page values into the base file's settings, rewrites its header and
 * reanalyses its open editors. The commentsChanged and regionsChanged flags, set by the edit
 * handlers, decide which of these steps an apply performs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Eto.Drawing;
using Eto.Forms;

namespace ProjectPropertyPages
{
    internal partial class CommandLinePage : IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Owner form: parent of the dialogs and message boxes, target of the Enter key's OK click,
        /// and host of the comments panel and its layout sizes.
        /// </summary>
        private AppShell.MainForm mainForm;
        /// <summary>
        /// Project whose entries in ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC receive the command line
        /// text and whose base file's comment settings are changed;
        /// HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ holds its open editor tabs.
        /// </summary>
        private WorkspaceCore.Workspace project;
        internal Panel commandLinePanel;
        /// <summary>
        /// Command line options combo box; its three event handlers are detached in Dispose(true).
        /// </summary>
        internal ComboBox BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP;
        /// <summary>
        /// Makes Dispose(bool) do its work at most once.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// While true, edits in the combo box only reset its colours and are not copied into the
        /// project entry, so the box can be filled from code without writing back.
        /// </summary>
        internal bool ignoreTextChanges;
        /// <summary>
        /// Panel that hosts the comment frame and symbol bar; CreateCommentControls adds it to the
        /// main form and sizes it.
        /// </summary>
        internal Panel DGNEOFFGAAOIPFDBJLCAFMFFHJIHFMKJIDEL;
        internal CommentPage.Frame commentsFrame;
        internal CommentPage firstPlacePage;
        internal CommentPage endOfLinePage;
        internal CommentPage inLinePage;
        internal CommentPage regionStartPage;
        internal CommentPage regionEndPage;
        /// <summary>
        /// Lookups by a control's ID go through the indexer, so an ID that is not one of the five
        /// keys throws KeyNotFoundException, which the handlers catch and log.
        /// </summary>
        internal Dictionary<string, CommentPage> commentPages;
        /// <summary>
        /// Repaints the end of line and in-line check icons on each tick; ApplyCommentSettings
        /// stops it.
        /// </summary>
        internal UITimer refreshTimer;
        /// <summary>
        /// Symbol buttons that show the applied comment state; SaveCommentSettings reads them as
        /// the last applied values and ApplyCommentSettings copies the page values into them.
        /// </summary>
        private CommentSymbol firstPlaceSymbol;
        private CommentSymbol endOfLineSymbol;
        private CommentSymbol inLineStartSymbol;
        private CommentSymbol inLineEndSymbol;
        /// <summary>
        /// Set by edits of the first place, end of line and in-line boxes and by toggling a check.
        /// Only when it is set does an apply ask the activation question, fill empty boxes with
        /// defaults and possibly rewrite the header. Only CommentsFrame_ResetClicked clears it.
        /// </summary>
        internal bool commentsChanged;
        /// <summary>
        /// Set by edits of the region boxes. On its own it makes an apply store the new settings
        /// and reanalyse open tabs, but the header is not rewritten because the answer stays
        /// Cancel.
        /// </summary>
        internal bool regionsChanged;
        /// <summary>
        /// Snapshot fields written by SaveCommentSettings and written back by
        /// RestoreCommentSettings when an apply is cancelled or finds no base file entry.
        /// </summary>
        private bool savedEndOfLineChecked;
        private bool savedInLineChecked;
        /// <summary>
        /// Initial check states of the end of line and in-line pages when the controls are created.
        /// </summary>
        internal static bool EndOfLineCheckedByDefault;
        internal static bool InLineCheckedByDefault;
        private char savedFirstPlaceChar;
        private string savedEndOfLineString;
        private string savedInLineStartString;
        private string savedInLineEndString;
        private string savedRegionStartString;
        private string savedRegionEndString;
        /// <summary>
        /// Defaults used for new pages, for empty boxes during an apply, and by BuildHeader to
        /// decide which specification lines to write.
        /// </summary>
        internal static char DefaultFirstPlaceChar;
        internal static string DefaultEndOfLineString;
        internal static string DefaultInLineStartString;
        internal static string DefaultInLineEndString;
        /// <summary>
        /// Suffixes added to the first place character to form default region markers, e.g. '*'
        /// plus "Region" gives "*Region".
        /// </summary>
        internal static string RegionString;
        internal static string EndRegionString;
        /// <summary>
        /// Four copies of the new first place character, set by UpdateBaseFileHeader before
        /// BuildHeader uses it around the header lines; e.g. '#' gives "####".
        /// </summary>
        private string headerFrame;
        /// <summary>
        /// Line prefixes IsHeaderLine accepts as header content; FindHeaderEnd overwrites element 0
        /// before each scan, so the array must have at least one element.
        /// </summary>
        private string[] headerMarkers;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Sets the default comment strings and the four two-character prefixes that mark an option
        /// key as double-dash. All four are treated alike, so "//x=1" counts the same as "--x=1"
        /// and is written back with "--".
        /// </summary>
        static CommandLinePage()
        {
            HashSet<string> prefixes = new HashSet<string>();
            prefixes.Add("--");
            prefixes.Add("//");
            prefixes.Add("/-");
            prefixes.Add("-/");
            DoubleDashPrefixes = prefixes;
            EndOfLineCheckedByDefault = false;
            InLineCheckedByDefault = false;
            DefaultFirstPlaceChar = '*';
            DefaultEndOfLineString = "!!";
            DefaultInLineStartString = "/*";
            DefaultInLineEndString = "*/";
            RegionString = "Region";
            EndRegionString = "EndRegion";
        }

        /// <summary>
        /// Runs Dispose(false), which only marks the instance as disposed; event handlers are
        /// detached only by an explicit Dispose().
        /// </summary>
        ~CommandLinePage()
        {
            // do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(false);
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Cleanup is complete after Dispose(true), so the finalizer is suppressed and the object
        /// is not queued for finalization.
        /// </summary>
        public void Dispose()
        {
            // do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Handlers are removed only on the Dispose() path, because during finalization other
        /// managed objects such as the combo box may already be collected. A second call returns at
        /// once.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing && BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP != null)
            {
                BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.TextChanged -= CommandLineComboBox_TextChanged;
                BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.TextInput -= CommandLineComboBox_TextInput;
                BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.LostFocus -= CommandLineComboBox_LostFocus;
            }

            disposed = true;
        }

        /// <summary>
        /// Keeps a history of entered command lines in the drop-down: a non-empty text that is not
        /// yet an item is put at the top, or added as the only item when the list is empty. Text
        /// already listed keeps its place, and empty text is never added. Failures are logged as
        /// Error 13201.
        /// </summary>
        private void CommandLineComboBox_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.Text != "")
                {
                    if (BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.Items.Count != 0)
                    {
                        if (!BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.Items.Contains(BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.Text))
                            BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.Items.Insert(0, BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.Text);
                    }
                    else
                        BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.Items.Add(BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.Text);
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13201", GmsManager.Severity.Normal, false);
            }
        }

        private void CommandLineComboBox_TextInput(object sender, TextInputEventArgs e)
        {
            try
            {
                // Enter ('\r') in the box acts like the OK button: the main form's handler is
                // called with this page as sender and null event arguments.
                if (e.KeyChar == '\r')
                    mainForm.ButtonOk_Click(this, null);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13800", GmsManager.Severity.Normal, true);
            }
        }

        /// <summary>
        /// Copies the typed options into the project entry keyed by
        /// IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD and resets
        /// that entry's EIPIHOKEGHNOKBLGDMJIHILGKDFOLCIBJDBF colour to black. The box colours are
        /// reset even while ignoreTextChanges is set.
        /// </summary>
        private void CommandLineComboBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Every edit resets the text to black, which re-arms MHHMMLMMELOPPBOGEHPBJAKOPODDBIIJFNGI for the
                // next failed update.
                BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.BackgroundColor = Colors.White;
                BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.TextColor = Colors.Black;

                if (!ignoreTextChanges)
                {
                    // Nothing is stored when JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE is empty or the
                    // key has no entry; the ContainsKey check comes first because the indexer
                    // below would throw on a missing key.
                    if (project.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count > 0
                        && project.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(project.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
                    {
                        project.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[project.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].EIPIHOKEGHNOKBLGDMJIHILGKDFOLCIBJDBF = Colors.Black;
                        // This is the options string GPFANFDMDOCPKACHNJHMJJBJHFMIALLPGONC parses
                        // for that entry, so each keystroke changes the next command line built
                        // from it.
                        project.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[project.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].MGFFPNKJOKMPGBKKIONCKHBGFFHDEFOAOODB = BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13801", GmsManager.Severity.Normal, true);
            }
        }

        /// <summary>
        /// Shows the error message for a failed update once per edit. The text colour serves as the
        /// flag: black means not yet reported, and red makes further calls return at once.
        /// </summary>
        internal void MHHMMLMMELOPPBOGEHPBJAKOPODDBIIJFNGI()
        {
            if (BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.TextColor != Colors.Black)
                return;

            BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.TextColor = Colors.Red;

            // The specific message from FDBNECPMENEPGKCOHMDCLCPLAJICCMEMCCPK wins. If the options pass the check, a
            // generic message is shown, and it includes the text when there is one.
            string sFehler = FDBNECPMENEPGKCOHMDCLCPLAJICCMEMCCPK(BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.Text);
            // The messages are logged without an exception and with critical severity; the generic
            // one adds the options on a new line so the user sees which text was used.
            if (sFehler != null)
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, sFehler, GmsManager.Severity.critical, true);
            else if (BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.Text != "")
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error updating errors and include file structure." + "\n" + "Maybe there is a problem in the command line options:" + "\n" + BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.Text, GmsManager.Severity.critical, true);
            else
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error updating errors and include file structure.", GmsManager.Severity.critical, true);
        }

        /// <summary>
        /// Reads the first key=value pair from the start of commandLine. The key may be followed by
        /// '=' or by blanks and then '='. A two-character prefix from DoubleDashPrefixes is
        /// stripped and sets doubleDash; otherwise a single leading '-' is stripped. On success
        /// consumed is the number of characters to drop before the next call, leading blanks
        /// included. False means no usable pair, and consumed then keeps its earlier value.
        /// </summary>
        private static bool ParseNextOption(object commandLine, out string key, out string value, ref int consumed, out bool doubleDash)
        {
            doubleDash = false;
            key = "";
            value = "";

            // Blank input returns with key and value empty, so callers see no key at all.
            if (((string)commandLine).Trim() == "")
                return false;

            // The position arithmetic below works on the trimmed string, so the leading blanks are
            // counted here and added to consumed at the end.
            int leadingBlanks = ((string)commandLine).Length - ((string)commandLine).TrimStart().Length;
            commandLine = ((string)commandLine).TrimStart();
            int separator = ((string)commandLine).IndexOfAny(new char[] { '=', ' ' });
            // A token with neither '=' nor a blank, such as a final bare "ide", returns false but
            // leaves the whole token in key, so a caller that reads key after false can still act
            // on it.
            if (separator == -1)
            {
                key = (string)commandLine;
                return false;
            }

            key = ((string)commandLine).Substring(0, separator).Trim();
            int i = separator;

            // Blank-separated form: i skips the blanks after the key and then one '=' if present.
            // Example: for "x = 5", separator is 1, i = 1 + 4 - 3 = 2, which is '=', so i becomes
            // 3 and the value is read from index 4.
            if (((string)commandLine)[separator] == ' ')
            {
                i = separator + ((string)commandLine).Substring(separator).Length - ((string)commandLine).Substring(separator).TrimStart().Length;
                // If the text ends after the blanks or after the '=', there is no value and false
                // is returned with the key still carrying its prefix.
                if (i >= ((string)commandLine).Length)
                    return false;

                if (((string)commandLine)[i] == '=')
                {
                    i++;
                    if (i >= ((string)commandLine).Length)
                        return false;
                }
            }

            // An empty key (text starting with '=') and a lone dash are rejected here, which also
            // guarantees that key[0] below has a character to read.
            if (key == "" || key == "-")
                return false;

            // Two-character prefixes are tested before the single dash, so "--x" loses two
            // characters and sets doubleDash, while "-x" loses one.
            if (key.Length >= 2 && DoubleDashPrefixes.Contains(key.Substring(0, 2)))
            {
                doubleDash = true;
                key = key.Substring(2);
            }
            else if (key[0] == '-')
                key = key.Substring(1);

            // Blanks between the separator and the value are dropped from the text but counted in
            // blanksAfterSeparator, because consumed must still cover them.
            int lengthAfterSeparator = ((string)commandLine).Substring(i + 1).Length;
            commandLine = ((string)commandLine).Substring(i + 1).TrimStart();
            int blanksAfterSeparator = lengthAfterSeparator - ((string)commandLine).Length;

            int end;
            int openingQuote = 0;
            // Quoted value: the opening quote is removed and counted in openingQuote, and the
            // value runs to the matching quote, which is consumed but not returned. Without a
            // closing quote the pair is rejected. Example: "f=\"a b\" c=1" gives value "a b" and
            // consumed 1 + 1 + 3 + 1 + 1 = 7, which ends right after the closing quote.
            if (((string)commandLine).Length > 0
                && (((string)commandLine)[0] == '\'' || ((string)commandLine)[0] == '"'))
            {
                char quote = ((string)commandLine)[0];
                commandLine = ((string)commandLine).Substring(1);
                openingQuote = 1;
                end = ((string)commandLine).IndexOf(quote, 1);
                if (end == -1)
                    return false;
            }
            else
                end = ((string)commandLine).IndexOf(' ');

            // An unquoted value ends at the next blank, which is consumed too, or at the end of
            // text, in which case consumed covers the rest and callers stop.
            value = end == -1 ? (string)commandLine : ((string)commandLine).Substring(0, end);
            // Example: "  -a=1 b=2" trims to "-a=1 b=2" with separator 2, key "a" and end 1, so
            // consumed is 2 + 1 + 1 + 1 + 0 plus 2 leading blanks = 7, leaving "b=2" for the next
            // call.
            consumed = (end == -1 ? i + 1 + ((string)commandLine).Length : i + 1 + end + 1 + openingQuote) + leadingBlanks + blanksAfterSeparator;
            return true;
        }

        /// <summary>
        /// Copies the current per-component sub-system selections into a new dictionary that
        /// ignores case, so the command line can overwrite values without changing the global
        /// settings. Source keys that differ only by case make Add throw.
        /// </summary>
        private Dictionary<string, string> CopySubSystemAssignments()
        {
            Dictionary<string, string> ZuweisungJeSymbolDict = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            foreach (KeyValuePair<string, string> kvp in GmsManager.BaseUni.SteuerungsDateiInformationen.SelectedSubSystemPerComponent)
            {
                ZuweisungJeSymbolDict.Add(kvp.Key, kvp.Value);
            }
            return ZuweisungJeSymbolDict;
        }

        /// <summary>
        /// Appends each assignment as key="value"; (char)34 is the double quote, so values are
        /// always quoted. Keys keep their spelling from the settings even when the command line
        /// used another case.
        /// </summary>
        private void AppendAssignments(Dictionary<string, string> ZuweisungJeSymbolDict, ref StringBuilder sb)
        {
            foreach (KeyValuePair<string, string> kvp in ZuweisungJeSymbolDict)
            {
                sb.Append(" " + kvp.Key + "=" + (char)34 + kvp.Value + (char)34);
            }
        }

        /// <summary>
        /// Validates an options string pair by pair and returns the message for the first bad
        /// option, or null when all pass. Each checked key must be in CommandOptionTypes, and its
        /// value must fit the option type; string options are checked only when listed as directory
        /// or file options. consumed starts at -1, so when no pair is ever parsed the loop ends
        /// after one pass.
        /// </summary>
        internal static string FDBNECPMENEPGKCOHMDCLCPLAJICCMEMCCPK(object commandLine)
        {
            bool finished = false;
            int consumed = -1;

            while (true)
            {
                string sKey = "";
                string sValue = "";
                bool doubleDash;

                // A false result still lets the key read so far be checked in this pass; the loop
                // then ends after the checks.
                if (!ParseNextOption(commandLine, out sKey, out sValue, ref consumed, out doubleDash))
                    finished = true;

                // Double-dash keys ("--x=1", whichever prefix was typed) name the model's own
                // values, not options, and are not checked; nor are keys that still start with one
                // of the prefixes, such as a last "--x" without a value or "----x" after stripping.
                if (sKey.Length != 0 && !doubleDash && !(sKey.Length >= 2 && DoubleDashPrefixes.Contains(sKey.Substring(0, 2))))
                {
                    // The key is looked up as ParseNextOption left it, without any case change in
                    // this method.
                    if (!LanguageData.GmsLanguageTables.CommandOptionTypes.ContainsKey(sKey))
                        return "Error: The command line contains the symbol \"" + sKey + "\". This is not a known command line symbol.\r\nPlease change the command line options so that the BRATEZA error list and the include file structure can be updated.";

                    switch (LanguageData.GmsLanguageTables.CommandOptionTypes[sKey])
                    {
                        case GmsManager.CommandOptionVarType.VarTypeInt:
                            {
                                int iTest;
                                // int.TryParse and double.TryParse here use the current culture,
                                // so whether a value such as "1,5" passes depends on the system's
                                // number format.
                                if (!int.TryParse(sValue, out iTest))
                                    return "Error: The command line contains the symbol \"" + sKey + "\", which must be an integer number.\r\nPlease enter for example " + sKey + "=1\r\nPlease change the command line options so that the BRATEZA error list and the include file structure can be updated.";
                                break;
                            }

                        case GmsManager.CommandOptionVarType.VarTypeDouble:
                            {
                                double dTest;
                                if (!double.TryParse(sValue, out dTest))
                                    return "Error: The command line contains the symbol \"" + sKey + "\", which must be a number.\r\nPlease enter for example " + sKey + "=1\r\nPlease change the command line options so that the BRATEZA error list and the include file structure can be updated.";
                                break;
                            }

                        case GmsManager.CommandOptionVarType.VarTypeString:
                            if (LanguageData.GmsLanguageTables.EIMKJAAFPBEKJIEBFONIAAOFBMEHEENBFBGI.Contains(sKey))
                            {
                                // The character check through CKHIAILAPHGNNJEHLBDMGFMLOOHAHJKEIIIE
                                // runs before Directory.Exists and is reported as a separate
                                // message.
                                if (!TextEditing.DocumentTab.CKHIAILAPHGNNJEHLBDMGFMLOOHAHJKEIIIE(sValue))
                                    return "Error: The command line contains the symbol \"" + sKey + "\", which must be an existing directory.\r\nThe directory " + sValue + " contains wrong characters.\r\nPlease change the command line options so that the BRATEZA error list and the include file structure can be updated.";
                                if (!Directory.Exists(sValue))
                                    return "Error: The command line contains the symbol \"" + sKey + "\", which must be an existing directory.\r\nThe directory " + sValue + " does not exist.\r\nPlease change the command line options so that the BRATEZA error list and the include file structure can be updated.";
                            }
                            else if (LanguageData.GmsLanguageTables.LOKCGHPEDAAMIBGBPAFJPHLGALAGHMHJDPLD.Contains(sKey))
                            {
                                if (!TextEditing.DocumentTab.CKHIAILAPHGNNJEHLBDMGFMLOOHAHJKEIIIE(sValue))
                                    return "Error: The command line contains the symbol \"" + sKey + "\", which must be a valid file name.\r\nThe file name " + sValue + " contains wrong characters.\r\nPlease change the command line options so that the BRATEZA error list and the include file structure can be updated.";

                                // A bare name such as "out.txt" has an empty directory part, so
                                // the folder check is skipped; the existence check for
                                // ICLGDMIAGJHDOLLIDMBANFHNMJCKJEIJJDEL keys then resolves the name
                                // against the current directory.
                                string directory = Path.GetDirectoryName(sValue);
                                if (directory != "" && !Directory.Exists(directory))
                                    return "Error: The command line contains the symbol \"" + sKey + "\", which must be placed in an existing directory.\r\nThe directory " + Path.GetDirectoryName(sValue) + " does not exist.\r\nPlease change the command line options so that the BRATEZA error list and the include file structure can be updated.";

                                if (LanguageData.GmsLanguageTables.ICLGDMIAGJHDOLLIDMBANFHNMJCKJEIJJDEL.Contains(sKey) && !File.Exists(sValue))
                                    return "Error: The command line contains the symbol \"" + sKey + "\", which must be an existing file name.\r\nThe file name " + sValue + " does not exist.\r\nPlease change the command line options so that the BRATEZA error list and the include file structure can be updated.";
                            }
                            break;

                        case GmsManager.CommandOptionVarType.VarTypeByte:
                            // Only the exact strings "0" and "1" pass; "true" or "yes" fail.
                            if (sValue != "0" && sValue != "1")
                                return "Error: The command line contains the symbol \"" + sKey + "\", which must be a bool.\r\nPlease enter " + sKey + "=0 or " + sKey + "=1.\r\nPlease change the command line options so that the BRATEZA error list and the include file structure can be updated.";
                            break;
                    }
                }

                // Stops when the last parse failed or reached the end of the text; otherwise the
                // consumed characters are cut off and the next pair is read from the rest.
                if (finished || consumed <= -1 || consumed >= ((string)commandLine).Length)
                    return null;

                commandLine = ((string)commandLine).Substring(consumed);
            }
        }

        /// <summary>
        /// Builds a command line for sourceFile from options: the quoted file name first, then each
        /// option not in IgnoredOptions, with include directories renumbered and made absolute,
        /// restart files checked, and sub-system assignments moved to the end. Parsing stops at the
        /// first pair ParseNextOption rejects, so a trailing bare key is dropped. A final IDIR
        /// entry naming the PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM() folder is always appended.
        /// </summary>
        internal string NAGABBKAKDKJJDNIIPOKONECBKJFANLKBAHO(string options, string sourceFile, CompileResults.CompileFileInfo projectFile)
        {
            // remaining shrinks from the front by the consumed count after each pair, so each
            // parse starts at the next option.
            StringBuilder remaining = new StringBuilder(options);
            StringBuilder sb = new StringBuilder("\"" + sourceFile + "\"");
            bool finished = false;
            Dictionary<string, string> ZuweisungJeSymbolDict = CopySubSystemAssignments();
            int iSubStartString = -1;

            while (!finished)
            {
                string sKey = "";
                string sValue = "";
                bool skip = false;
                bool doubleDash;

                if (!ParseNextOption(remaining.ToString(), out sKey, out sValue, ref iSubStartString, out doubleDash))
                    break;

                // A key that is blank after trimming ends the loop after this pass.
                if (sKey.Trim() == "")
                    finished = true;
                else if (!IgnoredOptions.Contains(sKey.ToUpper()))
                {
                    // IgnoredOptions is tested with the uppercased key, so its entries must be
                    // uppercase to match.
                    string upperKey = sKey.ToUpper();

                    // INPUTDIR is treated as another spelling of IDIR: "InputDir" becomes "IDir"
                    // and "InputDir3" becomes "IDir3", keeping the suffix, before the IDIR rules
                    // below run.
                    if (upperKey.StartsWith("INPUTDIR"))
                    {
                        if (upperKey == "INPUTDIR")
                        {
                            sKey = "IDir";
                            upperKey = "IDIR";
                        }
                        else
                        {
                            sKey = "IDir" + sKey.Substring("INPUTDIR".Length);
                            upperKey = "IDIR" + upperKey.Substring("INPUTDIR".Length);
                        }
                    }

                    // Include directories move up two slots: plain IDIR becomes IDir2, and IDirN
                    // with N below 39 becomes IDir(N+2), e.g. IDir1 becomes IDir3 and IDir38
                    // becomes IDir40. IDir39 and higher keep their number, and a suffix that is
                    // not a number leaves the key as it is.
                    if (upperKey.StartsWith("IDIR"))
                    {
                        int iIdirIndex;
                        if (upperKey == "IDIR")
                            sKey = "IDir2";
                        else if (int.TryParse(upperKey.Substring("IDIR".Length), out iIdirIndex))
                        {
                            if (iIdirIndex < 39)
                                iIdirIndex += 2;
                            sKey = "IDir" + iIdirIndex;
                        }

                        // A relative directory is appended directly to the
                        // PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM() string; no separator is inserted
                        // here.
                        if (!Path.IsPathRooted(sValue))
                            sValue = projectFile.PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM() + sValue;
                    }
                    else if (upperKey == "R" || upperKey == "RESTART")
                    {
                        // Restart files: a relative name is joined to the project folder, gets
                        // ".g00" when it has no extension, and the option is dropped when that
                        // file does not exist. A rooted path is passed on unchecked.
                        if (!Path.IsPathRooted(sValue))
                        {
                            sValue = Path.Combine(projectFile.PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), sValue);
                            if (Path.GetExtension(sValue).ToUpper() == "")
                                sValue += ".g00";
                            if (!File.Exists(sValue))
                                skip = true;
                        }
                    }

                    // An option naming a sub-system component is not written in place; its value
                    // replaces the stored one, and AppendAssignments writes it at the end. The
                    // lookup ignores case.
                    if (ZuweisungJeSymbolDict.ContainsKey(sKey))
                    {
                        skip = true;
                        ZuweisungJeSymbolDict[sKey] = sValue;
                    }

                    // doubleDash options are written back with "--" whichever prefix was typed,
                    // and values containing a blank are quoted, e.g. f='a b' becomes f="a b".
                    if (!skip)
                        sb.Append(" " + (doubleDash ? "--" : "") + sKey + "=" + (sValue.Contains(" ") ? "\"" + sValue + "\"" : sValue));
                }

                // Stops when the last pair reached the end of the text; otherwise drops the
                // consumed characters from the front.
                if (iSubStartString <= -1 || iSubStartString >= remaining.Length)
                    finished = true;
                else
                    remaining.Remove(0, iSubStartString);
            }

            // Plain IDIR always names the project folder here; a plain IDIR given by the user was
            // moved to IDir2 above.
            sb.Append(" IDIR=\"" + projectFile.PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM() + "\"");
            AppendAssignments(ZuweisungJeSymbolDict, ref sb);
            return sb.ToString();
        }

        /// <summary>
        /// Both arguments are cast to string, so anything else throws InvalidCastException; a
        /// rooted dir is returned unchanged.
        /// </summary>
        private static string CombinePath(object root, object dir)
        {
            // does a join of two directory parts with check if the second part is rooted as well
            return Path.IsPathRooted((string)dir) ? (string)dir : Path.Combine((string)root, (string)dir);
        }

        /// <summary>
        /// Gives the path of an output file: with an empty fileName, the project file path
        /// KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD with its extension replaced; otherwise fileName
        /// under workDir unless it is rooted. projectFile must be a CompileFileInfo and the other
        /// arguments strings. Example: "" and ".lst" for a project file "m\model.gms" give
        /// "m\model.lst".
        /// </summary>
        internal static string AEMPBOMGJMNBLCJHGGGBIOFFNNMGJOIEMPBF(object projectFile, object workDir, object fileName, object extension)
        {
            if ((string)fileName == "")
                return AppShell.PathTools.ChangeExtension(((CompileResults.CompileFileInfo)projectFile).KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, extension);
            return CombinePath(workDir, fileName);
        }

        /// <summary>
        /// Builds the full compile command line for projectFile from its stored options: the quoted
        /// file path, the user's options minus those it manages itself, and then the managed
        /// options with defaults filled in. Output paths are also returned in lesTemp. Returns
        /// FileError, with lesTemp at its default and CommandLineOptions null, when a named license
        /// file is missing; otherwise none.
        /// </summary>
        internal GmsManager.ErrorType GPFANFDMDOCPKACHNJHMJJBJHFMIALLPGONC(CompileResults.CompileFileInfo projectFile, out GmsManager.LogListErrStruct lesTemp, out string CommandLineOptions)
        {
            // remaining starts as the text that CommandLineComboBox_TextChanged stores for the
            // entry.
            StringBuilder remaining = new StringBuilder(projectFile.MGFFPNKJOKMPGBKKIONCKHBGFFHDEFOAOODB);
            StringBuilder sb = new StringBuilder("\"" + projectFile.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD + "\"");
            string logstring = "";
            bool logOptionSet = false;
            bool otherLogOption = false;
            string lststring = "", errstring = "", datenstring = "", wdirstring = "", licensestring = "", expandstring = "", refstring = "";
            lesTemp = default(GmsManager.LogListErrStruct);
            CommandLineOptions = null;
            bool finished = false;
            Dictionary<string, string> ZuweisungJeSymbolDict = CopySubSystemAssignments();
            int iSubStartString = -1;

            while (!finished)
            {
                bool handled = false;
                string sKey = "";
                string sValue = "";
                bool doubleDash;

                // Unlike NAGABBKAKDKJJDNIIPOKONECBKJFANLKBAHO, the pair is still processed when
                // parsing fails, so a trailing bare key such as "ide" reaches the switch, and an
                // unknown bare key is written with an empty value.
                if (!ParseNextOption(remaining.ToString(), out sKey, out sValue, ref iSubStartString, out doubleDash) || iSubStartString <= -1)
                    finished = true;
                else
                    remaining.Remove(0, iSubStartString);

                // Each recognised key, in short or long form and any case, is captured into its
                // variable and kept out of the pass-through part; if an option appears twice, the
                // last value wins.
                switch (sKey.ToUpper())
                {
                    case "WDIR":
                    case "WORKDIR":
                        wdirstring = sValue;
                        handled = true;
                        break;

                    // Log option 1 or 2 is removed and replaced by the lo=2 appended below, and
                    // then no default log file name is made, so LogFile is written empty unless a
                    // log file was given. Any other value is passed through and suppresses lo=2.
                    case "LO":
                    case "LOGOPTION":
                        if (sValue == "1" || sValue == "2")
                        {
                            handled = true;
                            logOptionSet = true;
                        }
                        else
                            otherLogOption = true;
                        break;

                    case "EF":
                    case "EXPAND":
                        handled = true;
                        expandstring = sValue;
                        break;

                    case "O":
                    case "OUTPUT":
                        lststring = sValue;
                        handled = true;
                        break;

                    case "LF":
                    case "LOGFILE":
                        logstring = sValue;
                        handled = true;
                        break;

                    case "RF":
                    case "REFERENCE":
                        handled = true;
                        refstring = sValue;
                        break;

                    case "GDX":
                        handled = true;
                        datenstring = sValue;
                        break;

                    case "LICENSE":
                        handled = true;
                        licensestring = sValue;
                        break;

                    case "FERR":
                        errstring = sValue;
                        handled = true;
                        break;

                    // A user ide option is dropped because ide=1 is always appended.
                    case "IDE":
                        handled = true;
                        break;
                }

                // As in NAGABBKAKDKJJDNIIPOKONECBKJFANLKBAHO, sub-system options are collected for
                // the end instead of being written here.
                if (ZuweisungJeSymbolDict.ContainsKey(sKey))
                {
                    handled = true;
                    ZuweisungJeSymbolDict[sKey] = sValue;
                }

                // An empty key from an exhausted remainder writes nothing.
                if (!handled && sKey != "")
                    sb.Append(" " + (doubleDash ? "--" : "") + sKey + "=" + (sValue.Contains(" ") ? "\"" + sValue + "\"" : sValue));
            }

            // Without a user wdir, the PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM() folder becomes the
            // working directory.
            if (wdirstring == "")
                wdirstring = projectFile.PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM();

            // These defaults come from the project file path, not from wdirstring, because
            // AEMPBOMGJMNBLCJHGGGBIOFFNNMGJOIEMPBF gets an empty name here. For example "…\m\model.gms" gives a
            // ".gdx" beside the model.
            if (datenstring == "" && GmsManager.BaseUni.SteuerungsDateiInformationen.CompileCreateGdxTrue)
                datenstring = AEMPBOMGJMNBLCJHGGGBIOFFNNMGJOIEMPBF(projectFile, wdirstring, datenstring, ".gdx");

            if (expandstring == "" && GmsManager.BaseUni.SteuerungsDateiInformationen.CompileCreateFilTrue)
                expandstring = AEMPBOMGJMNBLCJHGGGBIOFFNNMGJOIEMPBF(projectFile, wdirstring, expandstring, ".fil");

            // The main form's license path is used only when it is set and the file exists; a
            // license named by the user is checked below and fails the whole call when missing.
            if (licensestring == "" && mainForm.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.BLJAKFGLGOFPAPBOPKKEPOELANCJBGPLIJHM != null && File.Exists(mainForm.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.BLJAKFGLGOFPAPBOPKKEPOELANCJBGPLIJHM))
                licensestring = mainForm.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.BLJAKFGLGOFPAPBOPKKEPOELANCJBGPLIJHM;

            // The listing file always gets a default, while the err, ref, gdx and expand defaults
            // depend on the Create flags in SteuerungsDateiInformationen.
            if (lststring == "")
                lststring = AEMPBOMGJMNBLCJHGGGBIOFFNNMGJOIEMPBF(projectFile, wdirstring, lststring, ".lst");

            if (errstring == "" && GmsManager.BaseUni.SteuerungsDateiInformationen.CompileCreateErrTrue)
                errstring = AEMPBOMGJMNBLCJHGGGBIOFFNNMGJOIEMPBF(projectFile, wdirstring, errstring, ".err");

            if (refstring == "" && GmsManager.BaseUni.SteuerungsDateiInformationen.CompileCreateRefTrue)
                refstring = AEMPBOMGJMNBLCJHGGGBIOFFNNMGJOIEMPBF(projectFile, wdirstring, refstring, ".ref");

            // Nothing is appended when no license is known; a missing license file is the only
            // error return of this method.
            if (!string.IsNullOrEmpty(licensestring))
            {
                if (!File.Exists(licensestring))
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error: The license file " + licensestring + " could not be found.", GmsManager.Severity.critical, true);
                    return GmsManager.ErrorType.FileError;
                }
                sb.Append(" LICENSE = \"" + licensestring + "\"");
            }

            // Managed options follow the pass-through part in a fixed order: LICENSE, wdir,
            // LogFile, lo, o, FERR, ide, Gdx, EF, reference, then the sub-system assignments.
            sb.Append(" wdir = \"" + wdirstring + "\"");

            if (!logOptionSet && logstring == "")
                logstring = AEMPBOMGJMNBLCJHGGGBIOFFNNMGJOIEMPBF(projectFile, wdirstring, logstring, ".log");
            sb.Append(" LogFile = \"" + logstring + "\"");

            // Skipped when the user gave a log option other than 1 or 2, which was already passed
            // through.
            if (!otherLogOption)
                sb.Append(" lo=2");

            if (lststring != "")
                sb.Append(" o=\"" + lststring + "\"");

            if (errstring != "")
                sb.Append(" FERR=\"" + errstring + "\"");

            sb.Append(" ide=1");

            if (datenstring != "")
                sb.Append(" Gdx=\"" + datenstring + "\"");

            if (expandstring != "")
                sb.Append(" EF=\"" + expandstring + "\"");

            if (refstring != "")
                sb.Append(" reference=\"" + refstring + "\"");

            AppendAssignments(ZuweisungJeSymbolDict, ref sb);

            // The .lxi path is always derived from the project file; no user option changes it.
            string lxistring = AppShell.PathTools.ChangeExtension(projectFile.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, ".lxi");
            lesTemp = new GmsManager.LogListErrStruct(logstring, lststring, errstring, lxistring, datenstring, refstring, expandstring);
            CommandLineOptions = sb.ToString();
            return GmsManager.ErrorType.none;
        }

        /// <summary>
        /// Snapshots the applied state: check states and strings come from the symbol buttons,
        /// while the region strings come from the page text boxes. An empty first place symbol is
        /// saved as the default character.
        /// </summary>
        private void SaveCommentSettings()
        {
            savedEndOfLineChecked = endOfLineSymbol.IsChecked();
            savedInLineChecked = inLineStartSymbol.IsChecked();
            savedEndOfLineString = endOfLineSymbol.SymbolText;
            savedInLineStartString = inLineStartSymbol.SymbolText;
            savedInLineEndString = inLineEndSymbol.SymbolText;
            savedFirstPlaceChar = firstPlaceSymbol.SymbolText.Length >= 1
                ? firstPlaceSymbol.SymbolText[0]
                : DefaultFirstPlaceChar;
            savedRegionStartString = regionStartPage.StartTextBox.Text;
            savedRegionEndString = regionEndPage.StartTextBox.Text;
        }

        /// <summary>
        /// Writes the snapshot back to both the pages and the symbol buttons, so the page boxes and
        /// the symbol bar agree again.
        /// </summary>
        private void RestoreCommentSettings()
        {
            endOfLinePage.Checked = savedEndOfLineChecked;
            endOfLinePage.CheckIcon.Image = endOfLinePage.Checked ? GmsManager.ImageAndFontBase.SymbolLeistenImages["Haekchen"] : GmsManager.ImageAndFontBase.SymbolLeistenImages["NoHaekchen"];
            inLinePage.Checked = savedInLineChecked;
            inLinePage.CheckIcon.Image = inLinePage.Checked ? GmsManager.ImageAndFontBase.SymbolLeistenImages["Haekchen"] : GmsManager.ImageAndFontBase.SymbolLeistenImages["NoHaekchen"];
            endOfLinePage.StartTextBox.Text = savedEndOfLineString;

            endOfLineSymbol.SetChecked(savedEndOfLineChecked);
            inLineStartSymbol.SetChecked(savedInLineChecked);
            // The in-line end symbol always takes its check state from the in-line start symbol,
            // which keeps the pair in step.
            inLineEndSymbol.SetChecked(inLineStartSymbol.IsChecked());

            endOfLineSymbol.SymbolText = savedEndOfLineString;
            inLinePage.StartTextBox.Text = savedInLineStartString;
            inLineStartSymbol.SymbolText = savedInLineStartString;
            inLinePage.EndTextBox.Text = savedInLineEndString;
            inLineEndSymbol.SymbolText = savedInLineEndString;
            firstPlaceSymbol.SymbolText = new string(new char[] { savedFirstPlaceChar });
            firstPlacePage.StartTextBox.Text = new string(new char[] { savedFirstPlaceChar });
            regionStartPage.StartTextBox.Text = savedRegionStartString;
            regionEndPage.StartTextBox.Text = savedRegionEndString;
        }

        /// <summary>
        /// Makes the current values the new snapshot and clears both change flags, so the next
        /// apply takes its no-change branch and copies the symbol values back into the page boxes.
        /// </summary>
        private void CommentsFrame_ResetClicked(object sender, EventArgs e)
        {
            try
            {
                SaveCommentSettings();

                commentsChanged = false;
                regionsChanged = false;
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error CM1081", GmsManager.Severity.Normal);
            }
        }

        /// <summary>
        /// Logs the clash with critical severity and returns EventError, which CheckCommentStrings
        /// passes on unchanged.
        /// </summary>
        private GmsManager.ErrorType ReportEqualValues(string ILTextbox, string FPTextbox)
        {
            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error: The values of the " + ILTextbox + " and the " + FPTextbox + " are equal. Please change one of them.", GmsManager.Severity.critical, true);
            return GmsManager.ErrorType.EventError;
        }

        /// <summary>
        /// Requires the six comment and region strings to differ pairwise: all 15 pairs are
        /// compared exactly, with case, and only the first equal pair found is reported. Two empty
        /// boxes count as equal. Region boxes hold their prefix, so "*Region" and "*" differ.
        /// Returns none when all differ.
        /// </summary>
        internal GmsManager.ErrorType CheckCommentStrings()
        {
            string First_Place_TB, inline_ET_TB, EOL_TB, Inline_FP_TB, Region_ST_TB, Region_ET_TB;

            First_Place_TB = firstPlacePage.StartTextBox.Text;
            EOL_TB = endOfLinePage.StartTextBox.Text;
            Inline_FP_TB = inLinePage.StartTextBox.Text;
            inline_ET_TB = inLinePage.EndTextBox.Text;
            Region_ST_TB = regionStartPage.StartTextBox.Text;
            Region_ET_TB = regionEndPage.StartTextBox.Text;

            if (First_Place_TB == EOL_TB)
                return ReportEqualValues("first place comment", "end of line comment");
            if (First_Place_TB == Inline_FP_TB)
                return ReportEqualValues("first place comment", "inline start comment");
            if (First_Place_TB == inline_ET_TB)
                return ReportEqualValues("first place comment", "inline end comment");
            if (First_Place_TB == Region_ST_TB)
                return ReportEqualValues("first place comment", "region start");
            if (First_Place_TB == Region_ET_TB)
                return ReportEqualValues("first place comment", "region end");
            if (EOL_TB == Inline_FP_TB)
                return ReportEqualValues("end of line comment", "inline start comment");
            if (EOL_TB == inline_ET_TB)
                return ReportEqualValues("end of line comment", "inline end comment");
            if (EOL_TB == Region_ST_TB)
                return ReportEqualValues("end of line comment", "region start");
            if (EOL_TB == Region_ET_TB)
                return ReportEqualValues("end of line comment", "region end");
            if (Inline_FP_TB == inline_ET_TB)
                return ReportEqualValues("inline start comment", "inline end comment");
            if (Inline_FP_TB == Region_ST_TB)
                return ReportEqualValues("inline start comment", "region start");
            if (Inline_FP_TB == Region_ET_TB)
                return ReportEqualValues("inline start comment", "region end");
            if (inline_ET_TB == Region_ST_TB)
                return ReportEqualValues("inline end comment", "region start");
            if (inline_ET_TB == Region_ET_TB)
                return ReportEqualValues("inline end comment", "region end");
            if (Region_ST_TB == Region_ET_TB)
                return ReportEqualValues("region start", "region end");
            return GmsManager.ErrorType.none;
        }

        private GmsManager.YesNoAllCancel ApplyCommentSettings()
        {
            try
            {
                // The icon refresh timer is stopped first; this method does not start it again.
                refreshTimer.Enabled = false;
                // Without pending changes, the else branch resets the pages from the symbol
                // buttons and nothing is written.
                if (commentsChanged || regionsChanged)
                {
                    // Without the entry dictionary or an IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO()
                    // result there is nothing to update, and the method falls through to return
                    // All.
                    if (project.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC != null
                        && project.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null)
                    {
                        GmsManager.YesNoAllCancel result = GmsManager.YesNoAllCancel.Cancel;
                        string sMo_brateza = project.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                        // A missing base entry restores the snapshot, so the pages show the last
                        // applied values again.
                        if (!project.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(sMo_brateza))
                        {
                            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error: Base file not found in project structure.", GmsManager.Severity.critical, true);
                            RestoreCommentSettings();
                            return GmsManager.YesNoAllCancel.Cancel;
                        }

                        char commentFirstPlaceChar, firstChar;
                        CompileResults.CompileFileInfo baseFile;

                        // dialog query for insertion
                        if (commentsChanged)
                        {
                            // GMSCommentDecision remembers the answer to the activation question:
                            // ResultError means not decided yet, so the dialog is shown. An answer
                            // is remembered only when the checkbox is ticked and the answer is not
                            // Cancel. Yes later rewrites the base file header.
                            if (GmsManager.BaseUni.SteuerungsDateiInformationen.GMSCommentDecision == GmsManager.ResultTrueFalseError.ResultError)
                            {
                                GmsManagerPrepare.DontAskAgainMessageBox MsgCommentDecision = new GmsManagerPrepare.DontAskAgainMessageBox("Do you want the selected comments to be activated " + (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows ? "\r\n" : "\n") + "in the base file?", "Activate comments", false, true);
                                MsgCommentDecision.ShowModal(mainForm);
                                if (MsgCommentDecision.RememberDecisionCheckBox.Checked == true && MsgCommentDecision.Answer != GmsManager.YesNoAllCancel.Cancel)
                                    GmsManager.BaseUni.SteuerungsDateiInformationen.GMSCommentDecision =
                                        MsgCommentDecision.Answer == GmsManager.YesNoAllCancel.Yes ? GmsManager.ResultTrueFalseError.ResultTrue : GmsManager.ResultTrueFalseError.ResultFalse;
                                result = MsgCommentDecision.Answer;
                                if (result == GmsManager.YesNoAllCancel.Cancel)
                                {
                                    RestoreCommentSettings();
                                    return GmsManager.YesNoAllCancel.Cancel;
                                }
                            }
                            else if (GmsManager.BaseUni.SteuerungsDateiInformationen.GMSCommentDecision == GmsManager.ResultTrueFalseError.ResultFalse)
                                result = GmsManager.YesNoAllCancel.No;
                            else
                                result = GmsManager.YesNoAllCancel.Yes;

                            // Empty boxes fall back to the defaults, e.g. an empty first place box
                            // becomes "*", so the first character read below exists.
                            if (String.IsNullOrEmpty(firstPlacePage.StartTextBox.Text))
                                firstPlacePage.StartTextBox.Text = DefaultFirstPlaceChar.ToString();
                            if (String.IsNullOrEmpty(endOfLinePage.StartTextBox.Text))
                                endOfLinePage.StartTextBox.Text = DefaultEndOfLineString;
                            if (String.IsNullOrEmpty(inLinePage.StartTextBox.Text))
                                inLinePage.StartTextBox.Text = DefaultInLineStartString;
                            if (String.IsNullOrEmpty(inLinePage.EndTextBox.Text))
                                inLinePage.EndTextBox.Text = DefaultInLineEndString;
                        }

                        // Region markers must begin with the first place text: an empty or
                        // one-character box gets the default suffix, and any other box that does
                        // not yet start with it gets it prepended. Example: with first place "*",
                        // a box "Region" becomes "*Region", and a box "#" becomes "*Region" as
                        // well.
                        if (String.IsNullOrEmpty(regionStartPage.StartTextBox.Text) || regionStartPage.StartTextBox.Text.Length == 1)
                            regionStartPage.StartTextBox.Text = firstPlacePage.StartTextBox.Text + RegionString;
                        else if (!regionStartPage.StartTextBox.Text.StartsWith(firstPlacePage.StartTextBox.Text))
                            regionStartPage.StartTextBox.Text = firstPlacePage.StartTextBox.Text + regionStartPage.StartTextBox.Text;

                        if (String.IsNullOrEmpty(regionEndPage.StartTextBox.Text) || regionEndPage.StartTextBox.Text.Length == 1)
                            regionEndPage.StartTextBox.Text = firstPlacePage.StartTextBox.Text + EndRegionString;
                        else if (!regionEndPage.StartTextBox.Text.StartsWith(firstPlacePage.StartTextBox.Text))
                            regionEndPage.StartTextBox.Text = firstPlacePage.StartTextBox.Text + regionEndPage.StartTextBox.Text;

                        firstPlaceSymbol.SymbolText = firstPlacePage.StartTextBox.Text;

                        // firstChar is the new first place character, and commentFirstPlaceChar is
                        // replaced below by the base file's current one; UpdateBaseFileHeader
                        // needs both, the old one to find the existing header frame.
                        commentFirstPlaceChar = DefaultFirstPlaceChar;
                        firstChar = DefaultFirstPlaceChar;
                        if (!string.IsNullOrEmpty(firstPlacePage.StartTextBox.Text))
                            firstChar = firstPlacePage.StartTextBox.Text[0];

                        endOfLineSymbol.SymbolText = endOfLinePage.StartTextBox.Text;
                        inLineStartSymbol.SymbolText = inLinePage.StartTextBox.Text;
                        inLineEndSymbol.SymbolText = inLinePage.EndTextBox.Text;
                        endOfLineSymbol.SetChecked(endOfLinePage.Checked);
                        inLineStartSymbol.SetChecked(inLinePage.Checked);
                        inLineEndSymbol.SetChecked(inLineStartSymbol.IsChecked());

                        baseFile = project.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[sMo_brateza];
                        commentFirstPlaceChar = baseFile.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO.CommentFirstPlaceChar;
                        // The new CommentsStruct replaces the old one before the header is
                        // rewritten; region strings are stored without their first character, e.g.
                        // "*Region" is stored as "Region".
                        baseFile.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO = new GmsManager.CommentsStruct(firstPlacePage.StartTextBox.Text[0],
                            endOfLinePage.Checked,
                            endOfLinePage.StartTextBox.Text,
                            inLinePage.Checked,
                            inLinePage.StartTextBox.Text,
                            inLinePage.EndTextBox.Text,
                            regionStartPage.StartTextBox.Text.Substring(1),
                            regionEndPage.StartTextBox.Text.Substring(1));

                        // When the comment commands are updated the header of the base file has to be updated
                        if (result == GmsManager.YesNoAllCancel.Yes)
                        {
                            // Runs only when the answer is Yes; answer No or a regions-only change
                            // stores the settings without calling UpdateBaseFileHeader, and then
                            // the menu item is not enabled here.
                            UpdateBaseFileHeader(baseFile, commentFirstPlaceChar, firstChar);
                            baseFile.CommentsMenuItem.Enabled = true;
                        }

                        // Insert Comments in already open source files
                        try
                        {
                            // Each open tab whose OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() result
                            // has the base file's path is reanalysed with the new settings,
                            // provided it is not DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP, its
                            // extension is in SyntaxHighlightingFiles, and its line count does not
                            // exceed MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM. Exceptions thrown
                            // outside the per-tab handler are swallowed, and the method still
                            // returns All.
                            foreach (TextEditing.DocumentTab source in project.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.Values)
                            {
                                try
                                {
                                    if (baseFile != null && source.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() != null)
                                    {
                                        if (source.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD == baseFile.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD
                                            && !source.DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP
                                            && GmsManager.BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles.Contains(Path.GetExtension(source.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC))
                                            && source.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count <= source.MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM)
                                        {
                                            // The per-line lists are rebuilt from scratch with one
                                            // empty entry per line before the analyzer fills them,
                                            // and both folding position lists start empty.
                                            source.AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG = new List<List<Tuple<int, int>>>();
                                            source.FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI = new List<List<int>>();
                                            source.BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON = new List<List<Tuple<int, GmsManager.CommentTyp>>>();
                                            source.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF = new List<GmsManager.DeklarationsSystemNameUndDeklarationenStruct>();
                                            source.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC = new List<GmsManager.CodeFoldingPositionStruct>();
                                            source.BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC = new List<GmsManager.CodeFoldingPositionStruct>();

                                            for (int i = 0; i < source.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count; i++)
                                            {
                                                source.AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG.Add(new List<Tuple<int, int>>());
                                                source.FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI.Add(new List<int>());
                                                source.BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON.Add(new List<Tuple<int, GmsManager.CommentTyp>>());
                                            }

                                            int j = source.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1;
                                            int replaced = 0;
                                            bool dummy;
                                            // The analyzer is constructed only for its effect on
                                            // the lists passed by ref; the object itself is not
                                            // kept. j is set to the last line index before the
                                            // call and also receives an out value.
                                            new TextEditing.CommentFoldingAnalyzer(mainForm, baseFile.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, (TextEditing.HighlightedDocumentTab)source,
                                                source.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC,
                                                0, 0, ref replaced, j, j, out j, 0, 0, 0,
                                                ref source.AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG, ref source.FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI,
                                                ref source.BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON, ref source.NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO,
                                                ref source.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC,
                                                ref source.BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, out dummy, "", "", null, null, "", 0, false, false);

                                            // update line list for the comment check of the editors
                                            if (source.FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC)
                                                ((TextEditing.HighlightedDocumentTab)source).FELINLCJIPNLJAHACIGMDFHBJDLFJONELAAG.JJGOKINIDFPCKFDBMNKMHEPAPEPJHDLOLOKI(new object[] { source.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC, baseFile.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO });
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // The error is logged as critical before returning; any
                                    // remaining tabs are not processed.
                                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error activating comments", GmsManager.Severity.critical, true);
                                    // At this point baseFile.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO already holds the new
                                    // settings. Returning Cancel does not undo them.
                                    return GmsManager.YesNoAllCancel.Cancel;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else
                {
                    // No pending changes: the page boxes and checks are reset from the symbol
                    // buttons, which drops unapplied page edits; the region boxes are left as they
                    // are.
                    firstPlacePage.StartTextBox.Text = firstPlaceSymbol.SymbolText;
                    endOfLinePage.StartTextBox.Text = endOfLineSymbol.SymbolText;

                    // update start values
                    inLinePage.StartTextBox.Text = inLineStartSymbol.SymbolText;
                    inLinePage.EndTextBox.Text = inLineEndSymbol.SymbolText;

                    endOfLinePage.Checked = endOfLineSymbol.IsChecked();
                    inLinePage.Checked = inLineStartSymbol.IsChecked();

                    endOfLinePage.CheckIcon.Image = endOfLinePage.Checked ? GmsManager.ImageAndFontBase.SymbolLeistenImages["Haekchen"] : GmsManager.ImageAndFontBase.SymbolLeistenImages["NoHaekchen"];
                    inLinePage.CheckIcon.Image = inLinePage.Checked ? GmsManager.ImageAndFontBase.SymbolLeistenImages["Haekchen"] : GmsManager.ImageAndFontBase.SymbolLeistenImages["NoHaekchen"];
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 25000", GmsManager.Severity.Normal, true);
                return GmsManager.YesNoAllCancel.Cancel;
            }
            return GmsManager.YesNoAllCancel.All;
        }

        /// <summary>
        /// The Apply button ignores the result of ApplyCommentSettings; errors are already logged
        /// there.
        /// </summary>
        internal void ApplyButton_Click(object sender, EventArgs e)
        {
            try
            {
                ApplyCommentSettings();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error CM1082", GmsManager.Severity.Normal);
            }
        }

        /// <summary>
        /// Toggles the check of the page whose key equals the icon's ID and marks comments as
        /// changed; unlike CommentSymbol_MouseUp, nothing is applied until Apply is clicked.
        /// </summary>
        private void CheckIcon_MouseUp(object sender, EventArgs e)
        {
            try
            {
                Control icon = (Control)sender;
                CommentPage page = commentPages[icon.ID];
                page.Checked = !page.Checked;
                page.CheckIcon.Image = page.Checked ? GmsManager.ImageAndFontBase.SymbolLeistenImages["Haekchen"] : GmsManager.ImageAndFontBase.SymbolLeistenImages["NoHaekchen"];
                commentsChanged = true;
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 25002a", GmsManager.Severity.Normal, true);
            }
        }

        /// <summary>
        /// When the first place box is set to one character and both region boxes are longer than
        /// one character, the region markers get that character in place of their first one, e.g.
        /// "*Region" becomes "#Region" after typing "#". Edits of the region boxes set
        /// regionsChanged and all other boxes set commentsChanged.
        /// </summary>
        private void CommentTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender == firstPlacePage.StartTextBox
                    && firstPlacePage.StartTextBox.Text.Length == 1
                    && regionStartPage.StartTextBox.Text.Length > 1
                    && regionEndPage.StartTextBox.Text.Length > 1)
                {
                    regionStartPage.StartTextBox.Text = firstPlacePage.StartTextBox.Text + regionStartPage.StartTextBox.Text.Substring(1);
                    regionEndPage.StartTextBox.Text = firstPlacePage.StartTextBox.Text + regionEndPage.StartTextBox.Text.Substring(1);
                }

                if (sender == regionStartPage.StartTextBox || sender == regionEndPage.StartTextBox)
                    regionsChanged = true;
                else
                    commentsChanged = true;
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error CM1083", GmsManager.Severity.Normal);
            }
        }

        /// <summary>
        /// Builds the block inserted at the top of the base file: a begin line, directive lines
        /// only for settings that differ from the defaults or are switched on, an end line and a
        /// blank line. headerFrame must already hold the new frame. Example: with only end of line
        /// checked and "!!" kept, the block is the begin line, one framed title, "$oneolcom", the
        /// end line and a blank line.
        /// </summary>
        private string BuildHeader()
        {
            StringBuilder sb = new StringBuilder();
            // The begin line always starts with four asterisks whatever the comment character, and
            // FindHeaderStart searches for exactly this text.
            sb.AppendLine("****              Code automatically inserted by GMS-Manager - Begin                          ****");

            // The first place specification line also uses a fixed four-asterisk frame, unlike the
            // headerFrame lines below.
            if (firstPlacePage.StartTextBox.Text != DefaultFirstPlaceChar.ToString())
            {
                sb.AppendLine("**** GMS-Manager: First Place Comment Specification                                           ****");
                sb.AppendLine("$comment " + firstPlacePage.StartTextBox.Text);
            }

            // commentPages["EOL"] is the same object as endOfLinePage, and commentPages["InLine"]
            // the same as inLinePage.
            if (commentPages["EOL"].Checked)
            {
                sb.AppendLine(headerFrame + " GMS-Manager: End of Line Comment Activation                                              " + headerFrame);
                sb.AppendLine("$oneolcom");
                if (endOfLinePage.StartTextBox.Text != DefaultEndOfLineString)
                {
                    sb.AppendLine(headerFrame + " GMS-Manager: End of Line Comment Specification                                           " + headerFrame);
                    sb.AppendLine("$eolcom " + endOfLinePage.StartTextBox.Text);
                }
            }

            if (commentPages["InLine"].Checked)
            {
                sb.AppendLine(headerFrame + " GMS-Manager: In-Line Comment Activation                                                  " + headerFrame);
                sb.AppendLine("$oninline");
                // The specification line is written when either in-line string differs from its
                // default, and it always carries both strings.
                if (inLinePage.StartTextBox.Text != DefaultInLineStartString || inLinePage.EndTextBox.Text != DefaultInLineEndString)
                {
                    sb.AppendLine(headerFrame + " GMS-Manager: In-Line Comment Specification                                               " + headerFrame);
                    sb.AppendLine("$inlinecom " + inLinePage.StartTextBox.Text + " " + inLinePage.EndTextBox.Text);
                }
            }

            sb.AppendLine(headerFrame + "              Code automatically inserted by GMS-Manager - End                            " + headerFrame);
            sb.AppendLine();
            return sb.ToString();
        }

        /// <summary>
        /// Only the first 50 lines are searched, so a begin line further down is not found and a
        /// new header is inserted at the top.
        /// </summary>
        private bool FindHeaderStart(TextEditing.ZeilenSpeicher lines, out int headerStart)
        {
            headerStart = 0;
            int maxLines = Math.Min(lines.Count, 50);
            for (int i = 0; i < maxLines; i++)
            {
                if (lines[i].StartsWith("****              Code automatically inserted by GMS-Manager - Begin                          ****"))
                {
                    headerStart = i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Decides whether an uppercased line belongs to the header. The end line always does and
        /// sets endFound; after the first foreign line only the end line counts; before it, blank
        /// lines and lines starting with any entry of headerMarkers count too.
        /// </summary>
        private bool IsHeaderLine(string line, bool foreignFound, string frame, out bool endFound)
        {
            endFound = false;
            // The end text is uppercased to match the uppercased line; the frame is not, so it is
            // compared as written.
            if (line.StartsWith(frame + "              Code automatically inserted by GMS-Manager - End                            ".ToUpper() + frame))
            {
                endFound = true;
                return true;
            }

            if (foreignFound)
                return false;

            if (line == "")
                return true;

            for (int i = 0; i < headerMarkers.Length; i++)
            {
                if (line.StartsWith(headerMarkers[i]))
                    return true;
            }
            return false;
        }

        private void FindHeaderEnd(TextEditing.ZeilenSpeicher lines, int headerStart, string frame, out bool endFound, out int headerEnd, out bool foreignFound, out int firstForeignLine)
        {
            endFound = false;
            foreignFound = false;
            firstForeignLine = -1;
            // Element 0 is rebuilt from the frame passed in, so title lines framed with the old
            // character are recognised.
            headerMarkers[0] = frame + " GMS-MANAGER";

            for (int i = headerStart + 1; i < lines.Count; i++)
            {
                string line = lines[i].ToUpper();
                if (IsHeaderLine(line, foreignFound, frame, out endFound))
                {
                    if (endFound)
                    {
                        if (i < lines.Count - 1 && lines[i + 1] == "")
                            i++;
                        headerEnd = i;
                        return;
                    }
                }
                else
                {
                    if (firstForeignLine == -1)
                        firstForeignLine = i;
                    foreignFound = true;
                }
            }

            headerEnd = -1;
        }

        /// <summary>
        /// Rewrites the header block of the base file for the new comment settings: inserts it when
        /// none is found, or replaces the existing one, asking first when the old header holds
        /// lines not written by BuildHeader.
        /// </summary>
        private void UpdateBaseFileHeader(CompileResults.CompileFileInfo baseFile, char oldCommentChar, char newCommentChar)
        {
            // Called with the base file path twice, HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA and the
            // already updated comment settings, before the tab for that path is fetched from
            // HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.
            mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(baseFile.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, baseFile.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, baseFile.HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA, baseFile.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, true, true, false, false, GmsManager.ErrorType.none, true);

            TextEditing.DocumentTab source = project.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[baseFile.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD];
            TextEditing.ZeilenSpeicher lines = source.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC;
            // headerFrame must be set before BuildHeader runs, and the old frame is the one the
            // existing end line was written with. Example: old '*' and new '#' give "****" and
            // "####".
            headerFrame = new string(newCommentChar, 4);
            string oldFrame = new string(oldCommentChar, 4);
            string header = BuildHeader();
            bool dummy;

            int headerStart;
            if (!FindHeaderStart(lines, out headerStart))
            {
                source.MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(header, 0, 0, 0, 0, false, false, GmsManager.ReplaceType.none, false, out dummy, false);
                return;
            }

            bool endFound, foreignFound;
            int headerEnd, firstForeignLine;
            FindHeaderEnd(lines, headerStart, oldFrame, out endFound, out headerEnd, out foreignFound, out firstForeignLine);

            DialogResult answer = DialogResult.Yes;
            // Foreign lines inside the header need the user's consent; No or Cancel return without
            // replacing the header.
            if (foreignFound)
                answer = MessageBox.Show(mainForm, "GMS-Manager found some lines in the base file header which were not generated automatically. Do you want these to be deleted and replaced?", "Delete suspicious lines", MessageBoxButtons.YesNoCancel, MessageBoxType.Information, MessageBoxDefaultButton.Default);

            if (answer != DialogResult.Yes)
                return;

            // With an end line, the range ends one past headerEnd unless headerEnd is the last
            // line; without one, it ends at the first foreign line. Example: headerEnd 6 in a
            // 20-line file gives 7.
            int lastLine = endFound ? headerEnd + (headerEnd == lines.Count - 1 ? 0 : 1) : firstForeignLine;
            source.MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(header, headerStart, lastLine, 0, 0, false, false, GmsManager.ReplaceType.none, false, out dummy, false);
        }

        /// <summary>
        /// Loads a stored CommentsStruct into the symbol buttons and the end of line and in-line
        /// page checks, and gives the symbols the IDs that CommentSymbol_MouseUp uses as
        /// commentPages keys. Both in-line symbols get "InLine", so clicking either toggles the
        /// same page. Page text boxes and region boxes are not changed here.
        /// </summary>
        internal void EMMGNEPEMLJLGFPNLMCHMPKJIKGKOIAJHLMN(GmsManager.CommentsStruct CStrukt)
        {
            firstPlaceSymbol.SymbolText = CStrukt.CommentFirstPlaceChar.ToString();
            endOfLineSymbol.SymbolText = CStrukt.CommentEOLString;
            endOfLineSymbol.ID = "EOL";
            inLineStartSymbol.SymbolText = CStrukt.CommentILStartString;
            inLineStartSymbol.ID = "InLine";
            inLineEndSymbol.SymbolText = CStrukt.CommentILEndeString;
            inLineEndSymbol.ID = "InLine";

            endOfLinePage.Checked = CStrukt.CommentEOLTrue;
            endOfLinePage.CheckIcon.Image = endOfLinePage.Checked ? GmsManager.ImageAndFontBase.SymbolLeistenImages["Haekchen"] : GmsManager.ImageAndFontBase.SymbolLeistenImages["NoHaekchen"];
            endOfLineSymbol.SetChecked(CStrukt.CommentEOLTrue);

            inLinePage.Checked = CStrukt.CommentILTrue;
            inLinePage.CheckIcon.Image = inLinePage.Checked ? GmsManager.ImageAndFontBase.SymbolLeistenImages["Haekchen"] : GmsManager.ImageAndFontBase.SymbolLeistenImages["NoHaekchen"];
            inLineStartSymbol.SetChecked(CStrukt.CommentILTrue);
            inLineEndSymbol.SetChecked(CStrukt.CommentILTrue);

            // All three symbols share the colour of the end of line symbol.
            endOfLineSymbol.SymbolColor = SystemColors.ControlLightLight;
            inLineStartSymbol.SymbolColor = endOfLineSymbol.SymbolColor;
            inLineEndSymbol.SymbolColor = endOfLineSymbol.SymbolColor;
        }

        /// <summary>
        /// Shows a page's check state and mirrors it into the symbol button with the same ID;
        /// "FirstPlace" only repaints its symbol, and any other ID changes only the icon.
        /// </summary>
        private void UpdateCheckIcon(CommentPage Kontroll, string ID, bool HaekchenK)
        {
            Kontroll.CheckIcon.Image = HaekchenK ? GmsManager.ImageAndFontBase.SymbolLeistenImages["Haekchen"] : GmsManager.ImageAndFontBase.SymbolLeistenImages["NoHaekchen"];

            switch (ID)
            {
                case "FirstPlace":
                    firstPlaceSymbol.Invalidate();
                    break;

                case "EOL":
                    endOfLineSymbol.SetChecked(HaekchenK);
                    endOfLineSymbol.Invalidate();
                    break;

                case "InLine":
                    inLineStartSymbol.SetChecked(HaekchenK);
                    inLineEndSymbol.SetChecked(inLineStartSymbol.IsChecked());
                    inLineStartSymbol.Invalidate();
                    inLineEndSymbol.Invalidate();
                    break;
            }
        }

        /// <summary>
        /// Clicking a symbol toggles its page and applies at once. On Cancel the toggle is undone
        /// as well, on top of whatever snapshot restore ApplyCommentSettings did.
        /// </summary>
        private void CommentSymbol_MouseUp(object sender, EventArgs e)
        {
            try
            {
                // The snapshot is taken before the toggle so that a cancelled apply restores the
                // state from before the click.
                SaveCommentSettings();

                CommentSymbol mcCommentT = (CommentSymbol)sender;
                CommentPage NextPageInstance = commentPages[mcCommentT.ID];
                bool tempOldBoolean = NextPageInstance.Checked;
                NextPageInstance.Checked = !NextPageInstance.Checked;
                UpdateCheckIcon(NextPageInstance, mcCommentT.ID, NextPageInstance.Checked);

                commentsChanged = true;

                if (ApplyCommentSettings() == GmsManager.YesNoAllCancel.Cancel)
                {
                    NextPageInstance.Checked = tempOldBoolean;
                    UpdateCheckIcon(NextPageInstance, mcCommentT.ID, NextPageInstance.Checked);
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 25002", GmsManager.Severity.Normal, true);
            }
        }

        /// <summary>
        /// Repaints only the two check icons that can change state.
        /// </summary>
        private void RefreshTimer_Elapsed(object sender, EventArgs e)
        {
            try
            {
                endOfLinePage.CheckIcon.Invalidate();
                inLinePage.CheckIcon.Invalidate();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error CM1084", GmsManager.Severity.Normal, false);
            }
        }

        /// <summary>
        /// Builds the comments panel: five pages in a frame, a bar of four symbol buttons below it,
        /// and the event wiring; the other comment methods use the pages and symbols created here.
        /// Pages are created in one order (first place, end of line, region start, region end,
        /// in-line) but shown in another (first place, end of line, in-line, region start, region
        /// end).
        /// </summary>
        internal void CreateCommentControls()
        {
            float fBasisFont;
            TableLayout pageLayout;
            int i;
            Font nPFont;
            TableLayout symbolLayout, panelLayout;

            // One threaded Timer for updating the check icons
            refreshTimer = new UITimer();
            // Eto's UITimer interval is in seconds, so this ticks about once a second while
            // running.
            refreshTimer.Interval = 1;
            refreshTimer.Elapsed += this.RefreshTimer_Elapsed;

            fBasisFont = Fonts.ScreenResolutionFactor;

            DGNEOFFGAAOIPFDBJLCAFMFFHJIHFMKJIDEL = new Panel
            {
                Top = 0,
                BackgroundColor = SystemColors.Control,
                Padding = new Padding(2, 0, 2, 0)
            };
            mainForm.PCIKKAMHBOBHMLKBCHALGMNMMHGJDLMADGEH.Add(DGNEOFFGAAOIPFDBJLCAFMFFHJIHFMKJIDEL, 2, 0);

            commentsFrame = new CommentPage.Frame
                ("Comments", new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.None, FontDecoration.None), mainForm);

            commentPages = new Dictionary<string, CommentPage>();
            // One column and five rows, one row per page.
            pageLayout = new TableLayout(1, 5);
            i = 0;

            // The keys given here are the IDs that BuildHeader, EMMGNEPEMLJLGFPNLMCHMPKJIKGKOIAJHLMN and the click
            // handlers use to look up pages.
            firstPlacePage = new CommentPage(mainForm, pageLayout, i++,
                "FirstPlace", "First Place Comments", DefaultFirstPlaceChar.ToString(), "", 1, 1, true);
            // The first place and region pages are always on, so their check icons are disabled;
            // only end of line and in-line can be toggled.
            firstPlacePage.CheckIcon.Enabled = false;
            commentPages.Add("FirstPlace", firstPlacePage);

            endOfLinePage = new CommentPage(mainForm, pageLayout, i++,
                "EOL", "End of Line Comments", DefaultEndOfLineString, "", 2, 1, EndOfLineCheckedByDefault);
            commentPages.Add("EOL", endOfLinePage);

            regionStartPage = new CommentPage(mainForm, pageLayout, i++,
                "RegionStart", "Region Start", DefaultFirstPlaceChar.ToString() + RegionString, "", 20, 1, true);
            // The region text boxes start right after their caption and are left aligned; the
            // region end box copies both settings from the region start box.
            regionStartPage.StartTextBox.Left = regionStartPage.Caption.Left + regionStartPage.Caption.Width;
            regionStartPage.StartTextBox.TextAlignment = TextAlignment.Left;
            regionStartPage.CheckIcon.Enabled = false;
            commentPages.Add("RegionStart", regionStartPage);

            regionEndPage = new CommentPage(mainForm, pageLayout, i++,
                "RegionEnd", "Region End", DefaultFirstPlaceChar.ToString() + EndRegionString, "", 20, 1, true);
            regionEndPage.StartTextBox.Left = regionStartPage.StartTextBox.Left;
            regionEndPage.StartTextBox.TextAlignment = regionStartPage.StartTextBox.TextAlignment;
            regionEndPage.CheckIcon.Enabled = false;
            commentPages.Add("RegionEnd", regionEndPage);

            inLinePage = new CommentPage(mainForm, pageLayout, i++,
                "InLine", "In line Comments", DefaultInLineStartString, DefaultInLineEndString, 2, 2, InLineCheckedByDefault);
            commentPages.Add("InLine", inLinePage);

            i = 0;
            // Rows are placed in display order, which differs from the index each page was created
            // with.
            pageLayout.Add(firstPlacePage.Row, 0, i++);
            pageLayout.Add(endOfLinePage.Row, 0, i++);
            pageLayout.Add(inLinePage.Row, 0, i++);
            pageLayout.Add(regionStartPage.Row, 0, i++);
            pageLayout.Add(regionEndPage.Row, 0, i++);

            commentsFrame.SetContent(pageLayout);
            commentsFrame.Build();

            // The first place icon gets a handler too, but its icon was disabled above.
            firstPlacePage.CheckIcon.MouseUp += this.CheckIcon_MouseUp;
            endOfLinePage.CheckIcon.MouseUp += this.CheckIcon_MouseUp;
            inLinePage.CheckIcon.MouseUp += this.CheckIcon_MouseUp;

            // All six text boxes share one handler, which tells them apart by sender.
            firstPlacePage.StartTextBox.TextChanged += this.CommentTextBox_TextChanged;
            commentsFrame.ResetClicked += this.CommentsFrame_ResetClicked;
            commentsFrame.ApplyClicked += this.ApplyButton_Click;
            endOfLinePage.StartTextBox.TextChanged += this.CommentTextBox_TextChanged;
            inLinePage.StartTextBox.TextChanged += this.CommentTextBox_TextChanged;
            inLinePage.EndTextBox.TextChanged += this.CommentTextBox_TextChanged;
            regionStartPage.StartTextBox.TextChanged += this.CommentTextBox_TextChanged;
            regionEndPage.StartTextBox.TextChanged += this.CommentTextBox_TextChanged;

            // The four symbols share one font: 9 point on OS, 8 point otherwise.
            nPFont = new Font(GmsManager.Base.StandardFontName, GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.OS ? 9f : 8f, FontStyle.None, FontDecoration.None);

            // Symbol sizes scale with ScreenResolutionFactor: at 1.5 the width is Ceiling(31.5) =
            // 32 and each gap (int)3.0 = 3, so the buttons start at 3, 38, 73 and 108.
            firstPlaceSymbol = new CommentSymbol
            {
                Left = (int)(2f * fBasisFont),
                Font = nPFont,
                Width = GmsManager.MathBase.Ceiling(21f * fBasisFont),
                Height = (int)(23f * fBasisFont),
                SymbolText = DefaultFirstPlaceChar.ToString(),
                BackgroundColor = SystemColors.ControlLight,
                Enabled = false
            };
            // The first place symbol is disabled and always shown checked, like its page.
            firstPlaceSymbol.SetChecked(true);

            endOfLineSymbol = new CommentSymbol
            {
                Font = nPFont,
                Left = firstPlaceSymbol.Left + firstPlaceSymbol.Width + (int)(2f * fBasisFont),
                Width = firstPlaceSymbol.Width,
                SymbolText = DefaultEndOfLineString
            };

            inLineStartSymbol = new CommentSymbol
            {
                Font = nPFont,
                Left = endOfLineSymbol.Left + endOfLineSymbol.Width + (int)(2f * fBasisFont),
                Width = firstPlaceSymbol.Width,
                SymbolText = DefaultInLineStartString
            };

            inLineEndSymbol = new CommentSymbol
            {
                Left = inLineStartSymbol.Left + inLineStartSymbol.Width + (int)(2f * fBasisFont),
                Width = firstPlaceSymbol.Width,
                SymbolText = DefaultInLineEndString,
                Font = nPFont
            };

            // Only these three symbols get click handlers; the first place symbol has none.
            endOfLineSymbol.MouseUp += this.CommentSymbol_MouseUp;
            inLineStartSymbol.MouseUp += this.CommentSymbol_MouseUp;
            inLineEndSymbol.MouseUp += this.CommentSymbol_MouseUp;

            symbolLayout = new TableLayout(4, 1);
            symbolLayout.BackgroundColor = SystemColors.ControlLight;
            symbolLayout.Add(firstPlaceSymbol, 0, 0);
            symbolLayout.Add(endOfLineSymbol, 1, 0);
            symbolLayout.Add(inLineStartSymbol, 2, 0);
            symbolLayout.Add(inLineEndSymbol, 3, 0);
            // The symbol bar gets more padding on Linux than elsewhere.
            symbolLayout.Padding = GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux ? new Padding(2) : new Padding(0, 1);
            symbolLayout.Spacing = new Size(3, 0);

            panelLayout = new TableLayout(1, 2);
            GmsManager.ThreadingExtensions.AddControlSync(DGNEOFFGAAOIPFDBJLCAFMFFHJIHFMKJIDEL, panelLayout);
            panelLayout.Spacing = new Size(0, GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux ? 2 : 1);
            panelLayout.Padding = new Padding(2);
            panelLayout.BackgroundColor = SystemColors.ControlLight;
            panelLayout.SetRowScale(0, true);
            panelLayout.SetColumnScale(0, true);
            panelLayout.Add(symbolLayout, 0, 1);
            panelLayout.Add(commentsFrame, 0, 0);

            // On OS the panel grows from its current size; once CommentsPanelSized is set, later
            // calls add only the spacing and padding instead of the four button widths as well. On
            // Windows the size is set outright, e.g. at factor 1.0 the width is 21 * 4 + 3 * 3 + 4
            // * 2 = 101. On other file systems the panel keeps its size.
            if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.OS)
            {
                if (mainForm.CommentsPanelSized)
                    DGNEOFFGAAOIPFDBJLCAFMFFHJIHFMKJIDEL.Size = DGNEOFFGAAOIPFDBJLCAFMFFHJIHFMKJIDEL.Size + new Size(symbolLayout.Spacing.Width * 3 + panelLayout.Padding.Horizontal,
                        mainForm.SymbolLeistenLayout.Height);
                else
                    DGNEOFFGAAOIPFDBJLCAFMFFHJIHFMKJIDEL.Size = DGNEOFFGAAOIPFDBJLCAFMFFHJIHFMKJIDEL.Size + new Size(firstPlaceSymbol.Width * 4 + symbolLayout.Spacing.Width * 3 + panelLayout.Padding.Horizontal,
                        mainForm.SymbolLeistenLayout.Height);
            }
            else if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows)
            {
                DGNEOFFGAAOIPFDBJLCAFMFFHJIHFMKJIDEL.Size = new Size(firstPlaceSymbol.Width * 4 + symbolLayout.Spacing.Width * 3 + panelLayout.Padding.Horizontal * 2,
                    mainForm.SymbolLeistenLayout.Height);
            }

            // After the first run, the OS branch above takes its smaller growth step.
            mainForm.CommentsPanelSized = true;
        }

        #endregion Private Methods
    }
}
