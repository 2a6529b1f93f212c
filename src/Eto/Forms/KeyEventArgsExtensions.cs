using System.Runtime.CompilerServices;
using Eto.Forms;

/// <summary>
/// The logical command of a key event, through the key bindings in force. Declared outside any
/// namespace so that it serves every file, also those that name Eto.Forms.KeyEventArgs in full.
/// </summary>
public static class KeyEventArgsExtensions
{
    /// <summary>
    /// The command is worked out once per event, because arming the chord prefix must happen
    /// only once for one key press, however often handlers read KeyEventRel.
    /// </summary>
    static readonly ConditionalWeakTable<KeyEventArgs, object> keyEventRels = new ConditionalWeakTable<KeyEventArgs, object>();

    /// <summary>
    /// The binding's command for the pressed keys. While the chord prefix (Ctrl + X in the
    /// Emacs set) is armed, the chord table is asked first. Pressing the prefix itself, when it
    /// has no binding of its own and chords exist, arms it and gives None. Keys without a
    /// binding give their own meaning (cursor keys, Enter, modifiers, …).
    /// </summary>
    public static KeyEventRelEnum KeyEventRelErmitteln(KeyEventArgs e)
    {
        Keys keys = e.KeyData;
        KeyEventRelEnum keyEventRel;
        if (GmsManager.Base.EmacsXPressed && KeyBindingTables.ChordDict.TryGetValue(keys, out keyEventRel))
        {
            return keyEventRel;
        }
        if (KeyBindingTables.KeysDict.TryGetValue(keys, out keyEventRel))
        {
            return keyEventRel;
        }
        if (keys == KeyBindingTables.ChordPrefix && KeyBindingTables.ChordDict.Count > 0)
        {
            if (e.KeyEventType == KeyEventType.KeyDown)
            {
                GmsManager.Base.EmacsXPressed = true;
            }
            return KeyEventRelEnum.None;
        }
        bool select = false;
        bool alt = false;
        return Eto.GALDALORConversions.RelevanteKeysErmitteln(keys, ref select, ref alt);
    }

    extension(KeyEventArgs e)
    {
        public KeyEventRelEnum KeyEventRel
        {
            get
            {
                return (KeyEventRelEnum)keyEventRels.GetValue(e, args => KeyEventRelErmitteln(args));
            }
        }

        /// <summary>
        /// The cursor move of the command, None when the key moves nothing.
        /// </summary>
        public KeyEventRelEnum MoveContent
        {
            get
            {
                return Eto.GALDALORConversions.MoveContentErmitteln(e.KeyEventRel);
            }
        }
    }
}
