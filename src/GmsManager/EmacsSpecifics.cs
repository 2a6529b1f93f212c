/*
 * Builds the key binding tables for a default layout and an Emacs-like layout by writing into
 * dictionaries the caller owns. Each binding is kept twice: under its text in stringDict, and
 * under the Keys value converted from that text in keysDict, or in chordDict for two-stroke
 * chords. Once the bindings are written, both builders add Shift variants for the move commands
 * and then invert stringDict into a command-to-text table. Neither builder clears the
 * dictionaries, so entries already present stay unless a call here overwrites or removes them.
 * KeyBindingStringErstellen turns a command into menu text from the command-to-text table held in
 * KeyBindingTables.
 */
using Eto.Forms;
using System;
using System.Collections.Generic;
using System.Linq;



namespace GmsManager
{
    /// <summary>
    /// All members are static and the class holds no state, so the dictionaries passed in carry
    /// every result.
    /// </summary>
    public class EmacsSpecifics
    {
        /// <summary>
        /// Binds one binding text to a command in both dictionaries, replacing whatever either one
        /// held for that text or for its Keys value. keyString is typed object but is cast to
        /// string on every use, so any other type throws InvalidCastException. Another text that
        /// converts to the same Keys value keeps its own stringDict entry, while keysDict holds
        /// only the newest command for that key.
        /// </summary>
        private static void BindingSetzen(ref Dictionary<string, KeyEventRelEnum> stringDict, ref Dictionary<Keys, KeyEventRelEnum> keysDict, object keyString, KeyEventRelEnum keyEvent)
        {
            // The converter's second output is discarded, and the returned Keys value is used as
            // it is.
            Keys keys = Eto.KeyConverterKlasse.WholeStringToKeyEventArgs((string)keyString, out bool _);

            // Both branches end in the same state. They differ only in whether keysDict needs an
            // Add or an overwrite, because Add throws ArgumentException on a key that already
            // exists.
            if ((keysDict.ContainsKey(keys) == true))
            {
                // Removing the text before Add keeps Add from throwing when a text bound by an
                // earlier call is bound again.
                if ((stringDict.ContainsKey((string)keyString) == true))
                {
                    stringDict.Remove((string)keyString);
                }
                stringDict.Add((string)keyString, keyEvent);
                // The indexer overwrites the previous command for this Keys value.
                keysDict[keys] = keyEvent;
            }
            else
            {
                // Add cannot throw here because ContainsKey just returned false.
                keysDict.Add(keys, keyEvent);
                if ((stringDict.ContainsKey((string)keyString) == true))
                {
                    stringDict.Remove((string)keyString);
                }
                stringDict.Add((string)keyString, keyEvent);
            }
        }

        /// <summary>
        /// Unbinds one binding text from both dictionaries. Absent entries are skipped, so removing
        /// a text that has no binding does nothing. Only the keysDict argument is searched for the
        /// converted Keys value.
        /// </summary>
        private static void BindingEntfernen(ref Dictionary<string, KeyEventRelEnum> stringDict, ref Dictionary<Keys, KeyEventRelEnum> keysDict, object keyString)
        {
            // This uses the same conversion as BindingSetzen, so the text removed here matches the
            // key it was stored under.
            Keys keys = Eto.KeyConverterKlasse.WholeStringToKeyEventArgs((string)keyString, out bool _);
            if ((stringDict.ContainsKey((string)keyString) == true))
            {
                stringDict.Remove((string)keyString);
            }
            if ((keysDict.ContainsKey(keys) == true))
            {
                keysDict.Remove(keys);
            }
        }



        /// <summary>
        /// For each key whose command is in BaseUni.MoveKeysMitJump, binds the same key plus Shift
        /// to that command with the KeyEventRelEnum.Shift flag added. This overwrites any binding
        /// the Shift key already had. Only keysDict changes, so Shift variants get no text in
        /// stringDict. Example: if Ctrl + Up holds JumpToBeginOfStatement and that command is in
        /// the list, Ctrl + Shift + Up becomes JumpToBeginOfStatement | Shift.
        /// </summary>
        public static void MoveMitShiftErzeugen(ref Dictionary<Keys, KeyEventRelEnum> keysDict)
        {
            // The keys are copied first because the loop adds entries to keysDict, and changing a
            // Dictionary while enumerating its Keys throws InvalidOperationException. Entries
            // added by the loop are not in this snapshot, so they are not visited.
            Keys[] keysArray = new Keys[keysDict.Count];
            int j = 0;
            foreach (Keys o in keysDict.Keys)
            {
                keysArray[j++] = o;
            }

            for (int k = 0; k < keysArray.Length; k++)
            {
                Keys key = keysArray[k];
                // keysDict[key] cannot fail, because key came from keysDict and the loop removes
                // nothing.
                if ((BaseUni.MoveKeysMitJump.Contains(keysDict[key]) == false))
                {
                    continue;
                }
                // If key already includes Shift, key | Shift is the same key, so its own command
                // just gains the Shift flag.
                if ((keysDict.ContainsKey(key | Keys.Shift) == true))
                {
                    keysDict[key | Keys.Shift] = keysDict[key] | KeyEventRelEnum.Shift;
                }
                else
                {
                    keysDict.Add(key | Keys.Shift, keysDict[key] | KeyEventRelEnum.Shift);
                }
            }
        }



        /// <summary>
        /// Inverts the text-to-command table into command-to-text. When several texts name the same
        /// command, each later pair in enumeration order overwrites the earlier one, so only one
        /// text per command survives. In the Emacs layout Undo has three texts (Ctrl + Slash, Ctrl
        /// + Shift + Minus and Ctrl + X | U), and the result keeps just one of them.
        /// </summary>
        public static Dictionary<KeyEventRelEnum, string> StringJeKeyBindingDictErzeugen(Dictionary<string, KeyEventRelEnum> KeyBindingsStringDict)
        {
            Dictionary<KeyEventRelEnum, string> result = new Dictionary<KeyEventRelEnum, string>();
            foreach (KeyValuePair<string, KeyEventRelEnum> pair in KeyBindingsStringDict)
            {
                // The ContainsKey branch avoids the ArgumentException that Add throws on a
                // repeated command.
                if ((result.ContainsKey(pair.Value) == false))
                {
                    result.Add(pair.Value, pair.Key);
                }
                else
                {
                    result[pair.Value] = pair.Key;
                }
            }
            return result;
        }

        /// <summary>
        /// Applies the Emacs-like layout on top of whatever the dictionaries already hold. Single
        /// keys go into keysDict, texts with a '|' go into chordDict, and every text goes into
        /// stringDict. stringJeKeyBindingDict is replaced by a new dictionary, not updated.
        /// </summary>
        public static void EmacsDictErzeugen(ref Dictionary<string, KeyEventRelEnum> stringDict, ref Dictionary<Keys, KeyEventRelEnum> keysDict, ref Dictionary<Keys, KeyEventRelEnum> chordDict, ref Dictionary<KeyEventRelEnum, string> stringJeKeyBindingDict)
        {
            // Ctrl + X is removed from keysDict and is not bound again there, which leaves it only
            // as the first stroke of the chords below. The other four texts removed here are bound
            // again to Emacs commands.
            BindingEntfernen(ref stringDict, ref keysDict, "Ctrl + C");
            BindingEntfernen(ref stringDict, ref keysDict, "Ctrl + S");
            BindingEntfernen(ref stringDict, ref keysDict, "Ctrl + V");
            BindingEntfernen(ref stringDict, ref keysDict, "Ctrl + X");
            BindingEntfernen(ref stringDict, ref keysDict, "Ctrl + Shift + S");
            // Later calls overwrite earlier ones for the same text or key, so the order of these
            // lines decides any conflict.
            BindingSetzen(ref stringDict, ref keysDict, "Alt + V", KeyEventRelEnum.PageUp);
            BindingSetzen(ref stringDict, ref keysDict, "Alt + Ctrl + V", KeyEventRelEnum.SecondaryPageDown);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + C", KeyEventRelEnum.CommentLines);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + D", KeyEventRelEnum.Delete);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + J", KeyEventRelEnum.DeclSelected);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + S", KeyEventRelEnum.SearchOne);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + V", KeyEventRelEnum.PageDown);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + W", KeyEventRelEnum.CutContent);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Y", KeyEventRelEnum.InsertContent);
            // Ctrl + Slash and Ctrl + Shift + Minus both map to Undo. keysDict keeps both keys,
            // but the reverse table keeps only one text.
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Slash", KeyEventRelEnum.Undo);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + S", KeyEventRelEnum.SearchAllInBase);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + Minus", KeyEventRelEnum.Undo);
            // Chords share stringDict with the single keys but write their Keys values into
            // chordDict, so they cannot overwrite a single-key entry in keysDict.
            BindingSetzen(ref stringDict, ref chordDict, "Ctrl + X | U", KeyEventRelEnum.Undo);
            BindingSetzen(ref stringDict, ref chordDict, "Ctrl + X | Ctrl + F", KeyEventRelEnum.OpenFile);
            BindingSetzen(ref stringDict, ref chordDict, "Ctrl + X | Ctrl + N", KeyEventRelEnum.NewFile);
            BindingSetzen(ref stringDict, ref chordDict, "Ctrl + X | Ctrl + S", KeyEventRelEnum.SaveFile);
            BindingSetzen(ref stringDict, ref chordDict, "Ctrl + X | S", KeyEventRelEnum.SaveAllFiles);
            BindingSetzen(ref stringDict, ref chordDict, "Ctrl + X | 1", KeyEventRelEnum.UnsplitScreen);
            BindingSetzen(ref stringDict, ref chordDict, "Ctrl + X | 2", KeyEventRelEnum.SplitScreen);
            BindingSetzen(ref stringDict, ref chordDict, "Ctrl + X | Ctrl + C", KeyEventRelEnum.CloseGmsManager);
            // Shift variants are built from keysDict only, after all single keys are set, so
            // chords get none.
            MoveMitShiftErzeugen(ref keysDict);
            // The reverse table is rebuilt last, so it reflects the removals and every text set
            // above, chords included.
            stringJeKeyBindingDict = StringJeKeyBindingDictErzeugen(stringDict);
        }

        /// <summary>
        /// The default GMS-Manager key bindings. The word, statement and folding jumps sit on
        /// Ctrl with the cursor keys, which the binding text cannot name, so they go straight
        /// into keysDict.
        /// </summary>
        public static void NormalDictErzeugen(ref Dictionary<string, KeyEventRelEnum> stringDict, ref Dictionary<Keys, KeyEventRelEnum> keysDict, ref Dictionary<KeyEventRelEnum, string> stringJeKeyBindingDict)
        {
            // Bindings are written in order, and where two calls share a text or key the later one
            // wins. This layout writes nothing to a chord dictionary.
            BindingSetzen(ref stringDict, ref keysDict, "F1", KeyEventRelEnum.Help);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + N", KeyEventRelEnum.NewFile);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + O", KeyEventRelEnum.OpenFile);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + S", KeyEventRelEnum.SaveFile);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Alt + S", KeyEventRelEnum.SaveFileAs);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + S", KeyEventRelEnum.SaveAllFiles);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + W", KeyEventRelEnum.CloseTab);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + W", KeyEventRelEnum.CloseAllTabs);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Alt + W", KeyEventRelEnum.CloseAllTabsButCurrent);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Q", KeyEventRelEnum.CloseGmsManager);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + A", KeyEventRelEnum.SelectAll);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Z", KeyEventRelEnum.Undo);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + Z", KeyEventRelEnum.Redo);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + C", KeyEventRelEnum.CopyContent);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + X", KeyEventRelEnum.CutContent);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + V", KeyEventRelEnum.InsertContent);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + F", KeyEventRelEnum.SearchOne);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + F", KeyEventRelEnum.SearchAllInBase);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + G", KeyEventRelEnum.SearchDir);
            BindingSetzen(ref stringDict, ref keysDict, "F3", KeyEventRelEnum.SearchNext);
            BindingSetzen(ref stringDict, ref keysDict, "Shift + F3", KeyEventRelEnum.SearchPrevious);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + R", KeyEventRelEnum.ReplaceNext);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + R", KeyEventRelEnum.ReplaceAll);
            BindingSetzen(ref stringDict, ref keysDict, "Shift + Escape", KeyEventRelEnum.QuitSearchOperation);
            BindingSetzen(ref stringDict, ref keysDict, "F5", KeyEventRelEnum.Refresh);
            BindingSetzen(ref stringDict, ref keysDict, "F6", KeyEventRelEnum.Gms_Button);
            BindingSetzen(ref stringDict, ref keysDict, "F7", KeyEventRelEnum.Gdx_Button);
            BindingSetzen(ref stringDict, ref keysDict, "F8", KeyEventRelEnum.Compile);
            BindingSetzen(ref stringDict, ref keysDict, "F9", KeyEventRelEnum.RunProject);
            BindingSetzen(ref stringDict, ref keysDict, "Shift + F9", KeyEventRelEnum.StopProjectRun);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + L", KeyEventRelEnum.OpenListFile);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + L", KeyEventRelEnum.OpenLogFile);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Alt + D", KeyEventRelEnum.OpenDumpFile);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + D", KeyEventRelEnum.CreateDumpFileOfBase);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Alt + G", KeyEventRelEnum.OpenOrCreateGckFile);
            BindingSetzen(ref stringDict, ref keysDict, "F4", KeyEventRelEnum.JumpToNextError);
            BindingSetzen(ref stringDict, ref keysDict, "Shift + F4", KeyEventRelEnum.JumpToPreviousError);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Alt + Point", KeyEventRelEnum.JumpToNextTab);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Alt + Comma", KeyEventRelEnum.JumpToPreviousTab);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + 1", KeyEventRelEnum.ShowHideTreeView);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + 2", KeyEventRelEnum.ShowHideBottomTab);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + 3", KeyEventRelEnum.ShowHideFormatting);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + 4", KeyEventRelEnum.ShowHideSearchResults);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + 5", KeyEventRelEnum.ShowHideGMSErrors);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + 6", KeyEventRelEnum.ShowHideSetParVar);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + 7", KeyEventRelEnum.ShowHideGMSSearchBarOnTop);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + 1", KeyEventRelEnum.ShowHideGDXStatistics);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + 2", KeyEventRelEnum.ShowHideGDXCharts);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + 3", KeyEventRelEnum.ShowHideGDXCopyPaste);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + 4", KeyEventRelEnum.ShowHideGDXShowHide);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + 5", KeyEventRelEnum.ShowHideGDXSorting);
            BindingSetzen(ref stringDict, ref keysDict, "Alt + 1", KeyEventRelEnum.SelectTreeView);
            BindingSetzen(ref stringDict, ref keysDict, "Alt + 2", KeyEventRelEnum.SelectWorkingArea);
            BindingSetzen(ref stringDict, ref keysDict, "Alt + 3", KeyEventRelEnum.SelectSearchResults);
            BindingSetzen(ref stringDict, ref keysDict, "Alt + 4", KeyEventRelEnum.SelectErrors);
            BindingSetzen(ref stringDict, ref keysDict, "Alt + 5", KeyEventRelEnum.SelectSetParVar);
            BindingSetzen(ref stringDict, ref keysDict, "F12", KeyEventRelEnum.SplitAndUnsplitScreen);
            BindingSetzen(ref stringDict, ref keysDict, "Shift + F12", KeyEventRelEnum.ChangePrimaryScreen);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Plus", KeyEventRelEnum.ZoomLarge);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Minus", KeyEventRelEnum.ZoomSmall);
            // Ctrl + Slash is CommentLines here but Undo in the Emacs layout, so on shared
            // dictionaries the builder that ran last decides.
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Slash", KeyEventRelEnum.CommentLines);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + Slash", KeyEventRelEnum.UnCommentLines);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + U", KeyEventRelEnum.AllUpperCase);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + U", KeyEventRelEnum.AllLowerCase);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Alt + U", KeyEventRelEnum.FirstUpperCase);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + D", KeyEventRelEnum.DeclSelected);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Alt + A", KeyEventRelEnum.SelectCurrentWord);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + X", KeyEventRelEnum.CutLine);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + C", KeyEventRelEnum.CopyCurrentBlock);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Alt + X", KeyEventRelEnum.CutCurrentBlock);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + Delete", KeyEventRelEnum.DeleteCurrentBlock);
            BindingSetzen(ref stringDict, ref keysDict, "Shift + Alt + U", KeyEventRelEnum.MoveCurrentBlockUp);
            BindingSetzen(ref stringDict, ref keysDict, "Shift + Alt + D", KeyEventRelEnum.MoveCurrentBlockDown);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + H", KeyEventRelEnum.HideCurrentBlock);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + H", KeyEventRelEnum.HideCurrentStatement);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Alt + H", KeyEventRelEnum.HideSelectedLines);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Point", KeyEventRelEnum.OpenCloseCurrentCodeFolding);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + B", KeyEventRelEnum.BlockViewStartEnd);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Alt + L", KeyEventRelEnum.CenterCursor);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + T", KeyEventRelEnum.TransposeChars);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + T", KeyEventRelEnum.SwapLetters);
            BindingSetzen(ref stringDict, ref keysDict, "Alt + T", KeyEventRelEnum.TransposeWords);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Alt + T", KeyEventRelEnum.TransposeLines);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + K", KeyEventRelEnum.DeleteUntilBeginningOfLine);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + K", KeyEventRelEnum.DeleteUntilEndOfLine);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Backspace", KeyEventRelEnum.DeleteWordLeftOfCursor);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Delete", KeyEventRelEnum.DeleteWordRightOfCursor);
            // These six never reach stringDict, so the reverse table built below has no text for
            // these commands unless another binding text names them.
            keysDict[Keys.Control | Keys.Left] = KeyEventRelEnum.JumpToBeginOfWord;
            keysDict[Keys.Control | Keys.Right] = KeyEventRelEnum.JumpToEndOfWord;
            keysDict[Keys.Control | Keys.Up] = KeyEventRelEnum.JumpToBeginOfStatement;
            keysDict[Keys.Control | Keys.Down] = KeyEventRelEnum.JumpToEndOfStatement;
            keysDict[Keys.Control | Keys.PageUp] = KeyEventRelEnum.JumpToBeginningCurrentCodeFolding;
            keysDict[Keys.Control | Keys.PageDown] = KeyEventRelEnum.JumpToEndCurrentCodeFolding;
            // This runs after the cursor jumps are set, so those keys also get Shift variants when
            // their commands are in the move list.
            MoveMitShiftErzeugen(ref keysDict);
            // Rebuilt from stringDict alone, after every binding is in place.
            stringJeKeyBindingDict = StringJeKeyBindingDictErzeugen(stringDict);
        }

        /// <summary>
        /// The binding text shown after a menu entry's name, for example " (Ctrl + S)"; empty when
        /// the command has no binding in the key bindings in force.
        /// </summary>
        public static string KeyBindingStringErstellen(KeyEventRelEnum keyEvent)
        {
            string keyString;
            // This reads the shared KeyBindingTables.StringJeKeyBindingDict, not a table passed
            // in, so the text matches whatever table is stored there.
            if (KeyBindingTables.StringJeKeyBindingDict.TryGetValue(keyEvent, out keyString))
            {
                return " (" + keyString + ")";
            }
            return "";
        }
    }
}
