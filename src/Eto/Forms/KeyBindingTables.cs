using System.Collections.Generic;

namespace Eto.Forms
{
    /// <summary>
    /// The key bindings in force: binding text to command, single keystroke to command, second
    /// stroke of a "Ctrl + X | …" chord to command, and command to the text shown beside menu
    /// entries. They start as the default GMS-Manager set; the key bindings window works on these
    /// same dictionaries.
    /// </summary>
    public static class KeyBindingTables
    {
        public static Dictionary<string, KeyEventRelEnum> StringDict;
        public static Dictionary<Keys, KeyEventRelEnum> KeysDict;
        public static Dictionary<Keys, KeyEventRelEnum> ChordDict;
        public static Dictionary<KeyEventRelEnum, string> StringJeKeyBindingDict;

        /// <summary>
        /// The first stroke of every chord.
        /// </summary>
        public const Keys ChordPrefix = Keys.Control | Keys.X;

        static KeyBindingTables()
        {
            StandardSetzen();
        }

        /// <summary>
        /// Loads the default GMS-Manager key bindings; no chords.
        /// </summary>
        public static void StandardSetzen()
        {
            StringDict = new Dictionary<string, KeyEventRelEnum>();
            KeysDict = new Dictionary<Keys, KeyEventRelEnum>();
            ChordDict = new Dictionary<Keys, KeyEventRelEnum>();
            StringJeKeyBindingDict = new Dictionary<KeyEventRelEnum, string>();
            GmsManager.EmacsSpecifics.NormalDictErzeugen(ref StringDict, ref KeysDict, ref StringJeKeyBindingDict);
        }

        /// <summary>
        /// Loads the default key bindings and lays the Emacs set over them.
        /// </summary>
        public static void EmacsSetzen()
        {
            StandardSetzen();
            GmsManager.EmacsSpecifics.EmacsDictErzeugen(ref StringDict, ref KeysDict, ref ChordDict, ref StringJeKeyBindingDict);
        }
    }
}
