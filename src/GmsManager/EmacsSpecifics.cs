using Eto.Forms;
using System;
using System.Collections.Generic;
using System.Linq;



namespace GmsManager
{
    /// <summary>
    /// Builds the Emacs key tables: single keystrokes in keysDict, two-stroke chords (strokes
    /// separated by " | ") in chordDict, and stringDict keyed by the binding text.
    /// </summary>
    public class EmacsSpecifics
    {
        /// <summary>
        /// Replaces any earlier entry under the same text or the same parsed Keys, so both
        /// dictionaries end on keyEvent.
        /// </summary>
        private static void BindingSetzen(ref Dictionary<string, KeyEventRelEnum> stringDict, ref Dictionary<Keys, KeyEventRelEnum> keysDict, object keyString, KeyEventRelEnum keyEvent)
        {
            Keys keys = Eto.KeyConverterKlasse.WholeStringToKeyEventArgs((string)keyString, out bool _);

            if ((keysDict.ContainsKey(keys) == true))
            {
                if ((stringDict.ContainsKey((string)keyString) == true))
                {
                    stringDict.Remove((string)keyString);
                }
                stringDict.Add((string)keyString, keyEvent);
                keysDict[keys] = keyEvent;
            }
            else
            {
                keysDict.Add(keys, keyEvent);
                if ((stringDict.ContainsKey((string)keyString) == true))
                {
                    stringDict.Remove((string)keyString);
                }
                stringDict.Add((string)keyString, keyEvent);
            }
        }

        /// <summary>
        /// A binding missing from either dictionary is ignored.
        /// </summary>
        private static void BindingEntfernen(ref Dictionary<string, KeyEventRelEnum> stringDict, ref Dictionary<Keys, KeyEventRelEnum> keysDict, object keyString)
        {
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



        public static void MoveMitShiftErzeugen(ref Dictionary<Keys, KeyEventRelEnum> keysDict)
        {
            // Keys are copied first because the loop adds entries to keysDict, and changing a
            // Dictionary while enumerating it throws InvalidOperationException.
            Keys[] keysArray = new Keys[keysDict.Count];
            int j = 0;
            foreach (Keys o in keysDict.Keys)
            {
                keysArray[j++] = o;
            }

            for (int k = 0; k < keysArray.Length; k++)
            {
                Keys key = keysArray[k];
                if ((BaseUni.MoveKeysMitJump.Contains(keysDict[key]) == false))
                {
                    continue;
                }
                // Adds or overwrites the Shift variant of a movement key with the same action
                // flagged Shift; entries added here are not revisited.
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
        /// When several texts share an action, only the last one enumerated is kept; Undo has three
        /// bindings below but ends with one text.
        /// </summary>
        public static Dictionary<KeyEventRelEnum, string> StringJeKeyBindingDictErzeugen(Dictionary<string, KeyEventRelEnum> KeyBindingsStringDict)
        {
            Dictionary<KeyEventRelEnum, string> result = new Dictionary<KeyEventRelEnum, string>();
            foreach (KeyValuePair<string, KeyEventRelEnum> pair in KeyBindingsStringDict)
            {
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

        public static void EmacsDictErzeugen(ref Dictionary<string, KeyEventRelEnum> stringDict, ref Dictionary<Keys, KeyEventRelEnum> keysDict, ref Dictionary<Keys, KeyEventRelEnum> chordDict, ref Dictionary<KeyEventRelEnum, string> stringJeKeyBindingDict)
        {
            // Ctrl + X is removed and never bound again as a single keystroke; it only starts the
            // chords below.
            BindingEntfernen(ref stringDict, ref keysDict, "Ctrl + C");
            BindingEntfernen(ref stringDict, ref keysDict, "Ctrl + S");
            BindingEntfernen(ref stringDict, ref keysDict, "Ctrl + V");
            BindingEntfernen(ref stringDict, ref keysDict, "Ctrl + X");
            BindingEntfernen(ref stringDict, ref keysDict, "Ctrl + Shift + S");
            BindingSetzen(ref stringDict, ref keysDict, "Alt + V", KeyEventRelEnum.PageUp);
            BindingSetzen(ref stringDict, ref keysDict, "Alt + Ctrl + V", KeyEventRelEnum.SecondaryPageDown);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + C", KeyEventRelEnum.CommentLines);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + D", KeyEventRelEnum.Delete);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + J", KeyEventRelEnum.DeclSelected);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + S", KeyEventRelEnum.SearchOne);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + V", KeyEventRelEnum.PageDown);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + W", KeyEventRelEnum.CutContent);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Y", KeyEventRelEnum.InsertContent);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Slash", KeyEventRelEnum.Undo);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + S", KeyEventRelEnum.SearchAllInBase);
            BindingSetzen(ref stringDict, ref keysDict, "Ctrl + Shift + Minus", KeyEventRelEnum.Undo);
            BindingSetzen(ref stringDict, ref chordDict, "Ctrl + X | U", KeyEventRelEnum.Undo);
            BindingSetzen(ref stringDict, ref chordDict, "Ctrl + X | Ctrl + F", KeyEventRelEnum.OpenFile);
            BindingSetzen(ref stringDict, ref chordDict, "Ctrl + X | Ctrl + N", KeyEventRelEnum.NewFile);
            BindingSetzen(ref stringDict, ref chordDict, "Ctrl + X | Ctrl + S", KeyEventRelEnum.SaveFile);
            BindingSetzen(ref stringDict, ref chordDict, "Ctrl + X | S", KeyEventRelEnum.SaveAllFiles);
            BindingSetzen(ref stringDict, ref chordDict, "Ctrl + X | 1", KeyEventRelEnum.UnsplitScreen);
            BindingSetzen(ref stringDict, ref chordDict, "Ctrl + X | 2", KeyEventRelEnum.SplitScreen);
            BindingSetzen(ref stringDict, ref chordDict, "Ctrl + X | Ctrl + C", KeyEventRelEnum.CloseGmsManager);
            // Runs after all single-key bindings so Shift variants match the final table; chords
            // get none, and no texts are added for them.
            MoveMitShiftErzeugen(ref keysDict);
            // Built last, from the texts of both single keys and chords.
            stringJeKeyBindingDict = StringJeKeyBindingDictErzeugen(stringDict);
        }
    }
}
