/*
 * Converts Eto key events into readable shortcut text such as "Ctrl + Shift + S", and parses that
 * text back into a Keys value. KeyEventArgsToString writes the modifier names first, in the fixed
 * order Ctrl, Shift, Cmd, Alt, then the key name, joining parts with " + " through AppendShortcut.
 * WholeStringToKeyEventArgs splits text on that same separator and passes each token to
 * AddKeyFromString, which ORs the matching flag into an accumulator. The labels written by one
 * side are the tokens matched by the other, so renaming a label in only one place stops stored
 * strings from parsing back to the same keys.
 */
using System;
using System.Linq;
using System.Text;
using Keys = Eto.Forms.Keys;
using KeyEventArgs = Eto.Forms.KeyEventArgs;

namespace Eto
{
    public partial class KeyConverterKlasse
    {
        #region TostIng
        /// <summary>
        /// Joins parts with " + " and gives the first part no leading separator;
        /// WholeStringToKeyEventArgs relies on this exact three-character separator when it steps
        /// from one token to the next.
        /// </summary>
        private static void AppendShortcut(ref StringBuilder shortcut, string part)
        {
            if (shortcut.Length == 0)
            {
                shortcut.Append(part);
            }
            else
            {
                // Every part after the first gets the separator in front, so appending "S" after
                // "Ctrl" produces "Ctrl + S".
                shortcut.Append(" + " + part);
            }
        }

        /// <summary>
        /// True when the key data equals the key alone, or equals the key combined with any
        /// combination of the four modifier bits. Example: key data 16384 | (int)Keys.A
        /// matches Keys.A. Any other high bits fail every test, so no key name is
        /// appended for that key.
        /// </summary>
        private static bool MatchesKey(KeyEventArgs args, Keys key)
        {
            // Only the modifier bits are masked, so extra bits outside them make the match fail.
            return args.KeyData == key || (int)args.KeyData == ((int)Keys.Control | (int)key)
                || (int)args.KeyData == ((int)Keys.Shift | (int)key)
                || (int)args.KeyData == ((int)Keys.Alt | (int)key)
                || (int)args.KeyData == ((int)Keys.Application | (int)key)
                || (int)args.KeyData == (36864 | (int)key)
                || (int)args.KeyData == (20480 | (int)key)
                || (int)args.KeyData == (24576 | (int)key)
                || (int)args.KeyData == (12288 | (int)key)
                || (int)args.KeyData == (28672 | (int)key)
                || (int)args.KeyData == (((int)args.KeyData & (int)Keys.ModifierMask) | (int)key);
        }
        #endregion
        /// <summary>
        /// Builds the display text for a key event. Modifier names come from the Control, Shift,
        /// Application and Alt flags, while the key name comes from MatchesKey on KeyData. A key
        /// outside the list below yields only the modifier names, and an event with neither yields
        /// an empty string. Example: Control and Shift held with S gives "Ctrl + Shift + S".
        /// </summary>
        public static string KeyEventArgsToString(KeyEventArgs args)
        {
            // One builder is shared by every AppendShortcut call, and its current length decides
            // whether a separator is written.
            StringBuilder shortcut = new StringBuilder();
            // The order of these four checks fixes the order of modifiers in the output; parsing
            // does not depend on it, because each token is ORed in on its own.
            if (args.Control)
            {
                AppendShortcut(ref shortcut, "Ctrl");
            }
            if (args.Shift)
            {
                AppendShortcut(ref shortcut, "Shift");
            }
            // Cmd is the label for the Application modifier, and AddKeyFromString turns "Cmd" back
            // into Keys.Application.
            if (args.Application)
            {
                AppendShortcut(ref shortcut, "Cmd");
            }
            if (args.Alt)
            {
                AppendShortcut(ref shortcut, "Alt");
            }
            // The key tests are not chained with else, so every listed key is checked. Each test
            // passes only when the bits of KeyData outside the modifiers equal the tested key.
            if (MatchesKey(args, Keys.A))
            {
                AppendShortcut(ref shortcut, "A");
            }
            if (MatchesKey(args, Keys.B))
            {
                AppendShortcut(ref shortcut, "B");
            }
            if (MatchesKey(args, Keys.C))
            {
                AppendShortcut(ref shortcut, "C");
            }
            if (MatchesKey(args, Keys.D))
            {
                AppendShortcut(ref shortcut, "D");
            }
            if (MatchesKey(args, Keys.E))
            {
                AppendShortcut(ref shortcut, "E");
            }
            if (MatchesKey(args, Keys.F))
            {
                AppendShortcut(ref shortcut, "F");
            }
            if (MatchesKey(args, Keys.G))
            {
                AppendShortcut(ref shortcut, "G");
            }
            if (MatchesKey(args, Keys.H))
            {
                AppendShortcut(ref shortcut, "H");
            }
            if (MatchesKey(args, Keys.I))
            {
                AppendShortcut(ref shortcut, "I");
            }
            if (MatchesKey(args, Keys.J))
            {
                AppendShortcut(ref shortcut, "J");
            }
            if (MatchesKey(args, Keys.K))
            {
                AppendShortcut(ref shortcut, "K");
            }
            if (MatchesKey(args, Keys.L))
            {
                AppendShortcut(ref shortcut, "L");
            }
            if (MatchesKey(args, Keys.M))
            {
                AppendShortcut(ref shortcut, "M");
            }
            if (MatchesKey(args, Keys.N))
            {
                AppendShortcut(ref shortcut, "N");
            }
            if (MatchesKey(args, Keys.O))
            {
                AppendShortcut(ref shortcut, "O");
            }
            if (MatchesKey(args, Keys.P))
            {
                AppendShortcut(ref shortcut, "P");
            }
            if (MatchesKey(args, Keys.Q))
            {
                AppendShortcut(ref shortcut, "Q");
            }
            if (MatchesKey(args, Keys.R))
            {
                AppendShortcut(ref shortcut, "R");
            }
            if (MatchesKey(args, Keys.S))
            {
                AppendShortcut(ref shortcut, "S");
            }
            if (MatchesKey(args, Keys.T))
            {
                AppendShortcut(ref shortcut, "T");
            }
            if (MatchesKey(args, Keys.U))
            {
                AppendShortcut(ref shortcut, "U");
            }
            if (MatchesKey(args, Keys.V))
            {
                AppendShortcut(ref shortcut, "V");
            }
            if (MatchesKey(args, Keys.W))
            {
                AppendShortcut(ref shortcut, "W");
            }
            if (MatchesKey(args, Keys.X))
            {
                AppendShortcut(ref shortcut, "X");
            }
            if (MatchesKey(args, Keys.Y))
            {
                AppendShortcut(ref shortcut, "Y");
            }
            if (MatchesKey(args, Keys.Z))
            {
                AppendShortcut(ref shortcut, "Z");
            }
            // Digit keys are written as the bare digit, which is the token AddKeyFromString maps
            // back to D0 through D9.
            if (MatchesKey(args, Keys.D0))
            {
                AppendShortcut(ref shortcut, "0");
            }
            if (MatchesKey(args, Keys.D1))
            {
                AppendShortcut(ref shortcut, "1");
            }
            if (MatchesKey(args, Keys.D2))
            {
                AppendShortcut(ref shortcut, "2");
            }
            if (MatchesKey(args, Keys.D3))
            {
                AppendShortcut(ref shortcut, "3");
            }
            if (MatchesKey(args, Keys.D4))
            {
                AppendShortcut(ref shortcut, "4");
            }
            if (MatchesKey(args, Keys.D5))
            {
                AppendShortcut(ref shortcut, "5");
            }
            if (MatchesKey(args, Keys.D6))
            {
                AppendShortcut(ref shortcut, "6");
            }
            if (MatchesKey(args, Keys.D7))
            {
                AppendShortcut(ref shortcut, "7");
            }
            if (MatchesKey(args, Keys.D8))
            {
                AppendShortcut(ref shortcut, "8");
            }
            if (MatchesKey(args, Keys.D9))
            {
                AppendShortcut(ref shortcut, "9");
            }
            // Function keys use their own names as tokens. The parser compares whole tokens, so
            // "F1" never matches the "F" or "1" cases.
            if (MatchesKey(args, Keys.F1))
            {
                AppendShortcut(ref shortcut, "F1");
            }
            if (MatchesKey(args, Keys.F2))
            {
                AppendShortcut(ref shortcut, "F2");
            }
            if (MatchesKey(args, Keys.F3))
            {
                AppendShortcut(ref shortcut, "F3");
            }
            if (MatchesKey(args, Keys.F4))
            {
                AppendShortcut(ref shortcut, "F4");
            }
            if (MatchesKey(args, Keys.F5))
            {
                AppendShortcut(ref shortcut, "F5");
            }
            if (MatchesKey(args, Keys.F6))
            {
                AppendShortcut(ref shortcut, "F6");
            }
            if (MatchesKey(args, Keys.F7))
            {
                AppendShortcut(ref shortcut, "F7");
            }
            if (MatchesKey(args, Keys.F8))
            {
                AppendShortcut(ref shortcut, "F8");
            }
            if (MatchesKey(args, Keys.F9))
            {
                AppendShortcut(ref shortcut, "F9");
            }
            if (MatchesKey(args, Keys.F10))
            {
                AppendShortcut(ref shortcut, "F10");
            }
            if (MatchesKey(args, Keys.F11))
            {
                AppendShortcut(ref shortcut, "F11");
            }
            if (MatchesKey(args, Keys.F12))
            {
                AppendShortcut(ref shortcut, "F12");
            }
            if (MatchesKey(args, Keys.Home))
            {
                AppendShortcut(ref shortcut, "Home");
            }
            if (MatchesKey(args, Keys.End))
            {
                AppendShortcut(ref shortcut, "End");
            }
            if (MatchesKey(args, Keys.Insert))
            {
                AppendShortcut(ref shortcut, "Insert");
            }
            if (MatchesKey(args, Keys.Delete))
            {
                AppendShortcut(ref shortcut, "Delete");
            }
            // Punctuation keys are written as words rather than symbols, so no token contains a
            // literal plus sign that could be confused with the " + " separator.
            if (MatchesKey(args, Keys.Minus))
            {
                AppendShortcut(ref shortcut, "Minus");
            }
            if (MatchesKey(args, Keys.Plus))
            {
                AppendShortcut(ref shortcut, "Plus");
            }
            // ForwardSlash is written as "Slash", the token the parser maps back to
            // Keys.ForwardSlash.
            if (MatchesKey(args, Keys.ForwardSlash))
            {
                AppendShortcut(ref shortcut, "Slash");
            }
            if (MatchesKey(args, Keys.Comma))
            {
                AppendShortcut(ref shortcut, "Comma");
            }
            // Period is labelled "Point", and AddKeyFromString maps "Point" back to Keys.Period,
            // so both places must change together.
            if (MatchesKey(args, Keys.Period))
            {
                AppendShortcut(ref shortcut, "Point");
            }
            if (MatchesKey(args, Keys.Enter))
            {
                AppendShortcut(ref shortcut, "Enter");
            }
            if (MatchesKey(args, Keys.Equal))
            {
                AppendShortcut(ref shortcut, "Equal");
            }
            if (MatchesKey(args, Keys.Escape))
            {
                AppendShortcut(ref shortcut, "Escape");
            }
            if (MatchesKey(args, Keys.Semicolon))
            {
                AppendShortcut(ref shortcut, "Semicolon");
            }
            if (MatchesKey(args, Keys.Backspace))
            {
                AppendShortcut(ref shortcut, "Backspace");
            }
            // Returns an empty string when no modifier flag is set and KeyData matches none of the
            // keys above.
            return shortcut.ToString();
        }

        #region SwitchGigaKlasse
        /// <summary>
        /// Adds the flag named by one token to the accumulated keys and returns the result.
        /// Matching is exact and case-sensitive, so "ctrl", "Ctrl+" or an empty token fall through
        /// the switch and leave keys unchanged. Repeating a token changes nothing, because ORing
        /// the same flag twice gives the same value.
        /// </summary>
        private static Keys AddKeyFromString
            (Keys keys, string part)
        {
            // If a string holds two key tokens, such as "A" and "B", both are ORed in, and the
            // result mixes the bits of both keys rather than naming either one.
            switch (part)
            {
                // Modifier tokens map to the same flags that KeyEventArgsToString reads, with Cmd
                // standing for Keys.Application.
                case "Ctrl":
                    {
                        keys = keys | Keys.Control;
                        break;
                    }
                case "Shift":
                    {
                        keys = keys | Keys.Shift;
                        break;
                    }
                case "Cmd":
                    {
                        keys = keys | Keys.Application;
                        break;
                    }
                case "Alt":
                    {
                        keys = keys | Keys.Alt;
                        break;
                    }
                // Letter tokens must be the single upper-case letter.
                case "A":
                    {
                        keys = keys | Keys.A;
                        break;
                    }
                case "B":
                    {
                        keys = keys | Keys.B;
                        break;
                    }
                case "C":
                    {
                        keys = keys | Keys.C;
                        break;
                    }
                case "D":
                    {
                        keys = keys | Keys.D;
                        break;
                    }
                case "E":
                    {
                        keys = keys | Keys.E;
                        break;
                    }
                case "F":
                    {
                        keys = keys | Keys.F;
                        break;
                    }
                case "G":
                    {
                        keys = keys | Keys.G;
                        break;
                    }
                case "H":
                    {
                        keys = keys | Keys.H;
                        break;
                    }
                case "I":
                    {
                        keys = keys | Keys.I;
                        break;
                    }
                case "J":
                    {
                        keys = keys | Keys.J;
                        break;
                    }
                case "K":
                    {
                        keys = keys | Keys.K;
                        break;
                    }
                case "L":
                    {
                        keys = keys | Keys.L;
                        break;
                    }
                case "M":
                    {
                        keys = keys | Keys.M;
                        break;
                    }
                case "N":
                    {
                        keys = keys | Keys.N;
                        break;
                    }
                case "O":
                    {
                        keys = keys | Keys.O;
                        break;
                    }
                case "P":
                    {
                        keys = keys | Keys.P;
                        break;
                    }
                case "Q":
                    {
                        keys = keys | Keys.Q;
                        break;
                    }
                case "R":
                    {
                        keys = keys | Keys.R;
                        break;
                    }
                case "S":
                    {
                        keys = keys | Keys.S;
                        break;
                    }
                case "T":
                    {
                        keys = keys | Keys.T;
                        break;
                    }
                case "U":
                    {
                        keys = keys | Keys.U;
                        break;
                    }
                case "V":
                    {
                        keys = keys | Keys.V;
                        break;
                    }
                case "W":
                    {
                        keys = keys | Keys.W;
                        break;
                    }
                case "X":
                    {
                        keys = keys | Keys.X;
                        break;
                    }
                case "Y":
                    {
                        keys = keys | Keys.Y;
                        break;
                    }
                case "Z":
                    {
                        keys = keys | Keys.Z;
                        break;
                    }
                case "0":
                    {
                        keys = keys | Keys.D0;
                        break;
                    }
                case "1":
                    {
                        keys = keys | Keys.D1;
                        break;
                    }
                case "2":
                    {
                        keys = keys | Keys.D2;
                        break;
                    }
                case "3":
                    {
                        keys = keys | Keys.D3;
                        break;
                    }
                case "4":
                    {
                        keys = keys | Keys.D4;
                        break;
                    }
                case "5":
                    {
                        keys = keys | Keys.D5;
                        break;
                    }
                case "6":
                    {
                        keys = keys | Keys.D6;
                        break;
                    }
                case "7":
                    {
                        keys = keys | Keys.D7;
                        break;
                    }
                case "8":
                    {
                        keys = keys | Keys.D8;
                        break;
                    }
                case "9":
                    {
                        keys = keys | Keys.D9;
                        break;
                    }
                case "F1":
                    {
                        keys = keys | Keys.F1;
                        break;
                    }
                case "F2":
                    {
                        keys = keys | Keys.F2;
                        break;
                    }
                case "F3":
                    {
                        keys = keys | Keys.F3;
                        break;
                    }
                case "F4":
                    {
                        keys = keys | Keys.F4;
                        break;
                    }
                case "F5":
                    {
                        keys = keys | Keys.F5;
                        break;
                    }
                case "F6":
                    {
                        keys = keys | Keys.F6;
                        break;
                    }
                case "F7":
                    {
                        keys = keys | Keys.F7;
                        break;
                    }
                case "F8":
                    {
                        keys = keys | Keys.F8;
                        break;
                    }
                case "F9":
                    {
                        keys = keys | Keys.F9;
                        break;
                    }
                case "F10":
                    {
                        keys = keys | Keys.F10;
                        break;
                    }
                case "F11":
                    {
                        keys = keys | Keys.F11;
                        break;
                    }
                case "F12":
                    {
                        keys = keys | Keys.F12;
                        break;
                    }
                case "Home":
                    {
                        keys = keys | Keys.Home;
                        break;
                    }
                case "End":
                    {
                        keys = keys | Keys.End;
                        break;
                    }
                case "Insert":
                    {
                        keys = keys | Keys.Insert;
                        break;
                    }
                case "Delete":
                    {
                        keys = keys | Keys.Delete;
                        break;
                    }
                case "Minus":
                    {
                        keys = keys | Keys.Minus;
                        break;
                    }
                case "Plus":
                    {
                        keys = keys | Keys.Plus;
                        break;
                    }
                case "Slash":
                    {
                        keys = keys | Keys.ForwardSlash;
                        break;
                    }
                case "Comma":
                    {
                        keys = keys | Keys.Comma;
                        break;
                    }
                case "Point":
                    {
                        keys = keys | Keys.Period;
                        break;
                    }
                case "Enter":
                    {
                        keys = keys | Keys.Enter;
                        break;
                    }
                case "Equal":
                    {
                        keys = keys | Keys.Equal;
                        break;
                    }
                case "Escape":
                    {
                        keys = keys | Keys.Escape;
                        break;
                    }
                case "Semicolon":
                    {
                        keys = keys | Keys.Semicolon;
                        break;
                    }
                case "Backspace":
                    {
                        keys = keys | Keys.Backspace;
                        break;
                    }
                // Space is parsed here, while KeyEventArgsToString has no branch that writes it.
                case "Space":
                    {
                        keys = keys | Keys.Space;
                        break;
                    }
            }
            // Unknown tokens arrive here with keys unchanged, so unrecognised input is dropped
            // without any error.
            return keys;
        }
        #endregion
        /// <summary>
        /// Parses text in the form KeyEventArgsToString produces, optionally preceded by the exact
        /// literal "Ctrl + X | ", and returns the combined Keys. hasPrefix reports whether that
        /// literal was found and skipped. Null text throws a NullReferenceException at StartsWith,
        /// and an empty string returns Keys.None with hasPrefix false.
        /// </summary>
        public static Keys WholeStringToKeyEventArgs(string text, out bool hasPrefix)
        {
            string part;
            // Position is the start of the next token, and -1 marks that the last token has been
            // read.
            int position = 0;
            Keys keys = Keys.None;
            hasPrefix = false;
            // Example: "Ctrl + X | Alt + F4" sets hasPrefix, starts at position 11 and parses
            // "Alt" and "F4" into Alt | F4. Text that does not begin with this exact literal is
            // parsed from position 0, and hasPrefix stays false.
            if (text.StartsWith("Ctrl + X | "))
            {
                hasPrefix = true;
                position = "Ctrl + X | ".Length;
            }
            // Trace for "Ctrl + Shift + S": the space at 4 gives "Ctrl" and moves to 7; the space
            // at 12 gives "Shift" and moves to 15; there is no further space, so "S" runs to the
            // end and position becomes -1. The result is Control | Shift | S.
            while (position > -1 && position < text.Length)
            {
                // Only the single space before the separator is searched for; the jump of three
                // below assumes that " + " starts at this space.
                int space = text.IndexOf(' ', position);
                if (space > -1 && space < text.Length)
                {
                    part = text.Substring(position, space - position);
                }
                else
                {
                    // With no space left, the final token is everything from position to the end
                    // of the text.
                    part = text.Substring(position);
                }
                // Each token is ORed in independently, so the order of tokens does not affect the
                // result.
                keys = AddKeyFromString
                    (keys, part);
                // Skipping three characters steps over " + ". Text joined any other way does not
                // line up: "Ctrl+S" has no space, so it is one unknown token and gives Keys.None.
                // A trailing space, as in "Ctrl ", yields "Ctrl" and then a position past the end,
                // which ends the loop.
                position = space == -1 ? -1 : space + 3;
            }
            return keys;
        }
    }
}
