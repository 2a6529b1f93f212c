using System;
using Keys = Eto.Forms.Keys;
using KeyEventRelEnum = Eto.Forms.KeyEventRelEnum;

namespace Eto
{
    /// <summary>
    /// Turns Eto key data into the logical key values and picks the cursor move out of a logical
    /// key value.
    /// </summary>
    public static class GALDALORConversions
    {
        /// <summary>
        /// The meaning a key has of its own, without any binding: Shift, Ctrl or Cmd (Select) and
        /// Alt become flags, and the keys the program reacts to directly (cursor keys, Tab, Enter,
        /// Escape, Backspace, Delete, Insert, Space, punctuation and the arithmetic keys) become
        /// their values. Letters, digits and function keys have no meaning of their own, so they
        /// add nothing. select and alt are set when the key data holds Ctrl/Cmd or Alt.
        /// </summary>
        public static KeyEventRelEnum RelevanteKeysErmitteln(Keys keys, ref bool select, ref bool alt)
        {
            KeyEventRelEnum result = KeyEventRelEnum.None;
            if ((keys & Keys.Shift) == Keys.Shift)
            {
                result |= KeyEventRelEnum.Shift;
            }
            if ((keys & Keys.Control) == Keys.Control || (keys & Keys.Application) == Keys.Application)
            {
                result |= KeyEventRelEnum.Select;
                select = true;
            }
            if ((keys & Keys.Alt) == Keys.Alt)
            {
                result |= KeyEventRelEnum.Alt;
                alt = true;
            }
            switch (keys & Keys.KeyMask)
            {
                case Keys.LeftShift:
                case Keys.RightShift:
                    result |= KeyEventRelEnum.Shift;
                    break;
                case Keys.LeftControl:
                case Keys.RightControl:
                case Keys.LeftApplication:
                case Keys.RightApplication:
                    result |= KeyEventRelEnum.Select;
                    select = true;
                    break;
                case Keys.LeftAlt:
                case Keys.RightAlt:
                    result |= KeyEventRelEnum.Alt;
                    alt = true;
                    break;
                case Keys.Up:
                    result |= KeyEventRelEnum.Up;
                    break;
                case Keys.Down:
                    result |= KeyEventRelEnum.Down;
                    break;
                case Keys.PageUp:
                    result |= KeyEventRelEnum.PageUp;
                    break;
                case Keys.PageDown:
                    result |= KeyEventRelEnum.PageDown;
                    break;
                case Keys.Left:
                    result |= KeyEventRelEnum.Left;
                    break;
                case Keys.Right:
                    result |= KeyEventRelEnum.Right;
                    break;
                case Keys.Home:
                    result |= KeyEventRelEnum.Home;
                    break;
                case Keys.End:
                    result |= KeyEventRelEnum.End;
                    break;
                case Keys.Tab:
                    result |= KeyEventRelEnum.TabKey;
                    break;
                case Keys.Enter:
                    result |= KeyEventRelEnum.Enter;
                    break;
                case Keys.Escape:
                    result |= KeyEventRelEnum.Escape;
                    break;
                case Keys.Backspace:
                    result |= KeyEventRelEnum.BackSpace;
                    break;
                case Keys.Delete:
                    result |= KeyEventRelEnum.Delete;
                    break;
                case Keys.Insert:
                    result |= KeyEventRelEnum.InsertKey;
                    break;
                case Keys.Space:
                    result |= KeyEventRelEnum.Space;
                    break;
                case Keys.Comma:
                    result |= KeyEventRelEnum.Comma;
                    break;
                case Keys.Semicolon:
                    result |= KeyEventRelEnum.Semicolon;
                    break;
                case Keys.RightBracket:
                    result |= KeyEventRelEnum.CloseBrackets;
                    break;
                case Keys.Add:
                case Keys.Plus:
                    result |= KeyEventRelEnum.Add;
                    break;
                case Keys.Subtract:
                case Keys.Minus:
                    result |= KeyEventRelEnum.Subtract;
                    break;
                case Keys.Multiply:
                    result |= KeyEventRelEnum.Multiply;
                    break;
                case Keys.Divide:
                    result |= KeyEventRelEnum.Divide;
                    break;
                case Keys.Clear:
                    result |= KeyEventRelEnum.OemClear;
                    break;
            }
            return result;
        }

        /// <summary>
        /// The cursor move in a logical key value, with Shift and Alt taken off: Up to TabKey, the
        /// word and jump moves, and Select with Home or End (start and end of the text). The jumps
        /// to the begin and end of a word move Left and Right, where the editor tells them from a
        /// single step by the key. Any other value moves nothing and gives None.
        /// </summary>
        public static KeyEventRelEnum MoveContentErmitteln(KeyEventRelEnum keyEventRel)
        {
            KeyEventRelEnum move = keyEventRel & ~(KeyEventRelEnum.Shift | KeyEventRelEnum.Alt);
            if (move == KeyEventRelEnum.JumpToBeginOfWord || move == KeyEventRelEnum.JumpToEndOfWord)
            {
                return move == KeyEventRelEnum.JumpToBeginOfWord ? KeyEventRelEnum.Left : KeyEventRelEnum.Right;
            }
            if (move >= KeyEventRelEnum.Up && move <= KeyEventRelEnum.TabKey)
            {
                return move;
            }
            if (move >= KeyEventRelEnum.WordLeft && move <= KeyEventRelEnum.JumpToEndCurrentCodeFolding)
            {
                return move;
            }
            if (move == (KeyEventRelEnum.Select | KeyEventRelEnum.Home) || move == (KeyEventRelEnum.Select | KeyEventRelEnum.End))
            {
                return move;
            }
            return KeyEventRelEnum.None;
        }
    }
}
