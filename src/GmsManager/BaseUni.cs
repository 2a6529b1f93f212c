/*
 * Builds the program's fixed key sets once, in the static constructor, so that key handlers can
 * test whether a pressed key belongs to a group; it also holds two shared fields for settings and
 * the started program's name. Each set is a HashSet of KeyEventRelEnum, so a lookup matches the
 * exact stored value. A combined value such as Shift|TabKey is an entry of its own, and a plain
 * TabKey entry does not stand for it. The extra braces inside the constructor only scope the local
 * names, so one name can be reused for different sets.
 */
using System.Collections.Generic;
using Eto.Forms;


namespace GmsManager
{
    public class BaseUni
    {
        /// <summary>
        /// readonly only stops the fields from being reassigned; the HashSet objects behind them
        /// are shared by every caller for the whole run.
        /// </summary>
        public static readonly HashSet<KeyEventRelEnum> MoveKeys;
        public static readonly HashSet<KeyEventRelEnum> MoveKeysUpDownAndEnterBack;
        public static readonly HashSet<KeyEventRelEnum> CellUELCloseMoveKeys;
        public static readonly HashSet<KeyEventRelEnum> CellWerteCloseMoveKeys;
        public static readonly HashSet<KeyEventRelEnum> NoFinishBreakKeys;
        public static readonly HashSet<KeyEventRelEnum> FinishKeys;
        public static readonly HashSet<KeyEventRelEnum> MoveKeysOhneTab;
        public static readonly HashSet<KeyEventRelEnum> MoveUpDownLefRight;
        public static readonly HashSet<KeyEventRelEnum> MoveKeysMitJump;
        public static readonly HashSet<KeyEventRelEnum> MoveUpDown;

        /// <summary>
        /// Every setting of the program; ProjectFileManager.LoadControlFile fills it from
        /// ProjectControl.ini and SaveControlFile writes it back.
        /// </summary>
        public static SteuerungsDateiInformationenStruct SteuerungsDateiInformationen;

        /// <summary>
        /// Name of the program that was started; compared against GDXEditor.PROGRAMM.
        /// </summary>
        public static string ProgrammStarten;
        
        
        /// <summary>
        /// The runtime runs this static constructor before any static member of BaseUni is first
        /// used, so every set is filled before any field is read.
        /// </summary>
        static BaseUni()
        {
            {
                HashSet<KeyEventRelEnum> menge1 = new HashSet<KeyEventRelEnum>();                       // Keys, wo die Tasten weitergereicht werden sollen, einmalige Verwendung
                menge1.Add(KeyEventRelEnum.Up);
                menge1.Add(KeyEventRelEnum.Down);
                menge1.Add(KeyEventRelEnum.PageUp);
                menge1.Add(KeyEventRelEnum.PageDown);
                menge1.Add(KeyEventRelEnum.Left);
                menge1.Add(KeyEventRelEnum.Right);
                menge1.Add(KeyEventRelEnum.Home);
                menge1.Add(KeyEventRelEnum.End);
                // MoveKeysOhneTab holds the eight navigation keys: four arrows, PageUp/PageDown
                // and Home/End. MoveKeys below holds the same eight plus TabKey.
                MoveKeysOhneTab = menge1;

                HashSet<KeyEventRelEnum> menge2 = new HashSet<KeyEventRelEnum>();                       // Keys, wo die Tasten weitergereicht werden sollen, einmalige Verwendung
                menge2.Add(KeyEventRelEnum.Up);
                menge2.Add(KeyEventRelEnum.Down);
                menge2.Add(KeyEventRelEnum.PageUp);
                menge2.Add(KeyEventRelEnum.PageDown);
                menge2.Add(KeyEventRelEnum.Left);
                menge2.Add(KeyEventRelEnum.Right);
                menge2.Add(KeyEventRelEnum.Home);
                menge2.Add(KeyEventRelEnum.End);
                menge2.Add(KeyEventRelEnum.TabKey);
                menge2.Add(KeyEventRelEnum.JumpToBeginningCurrentCodeFolding);             // eigentlich nicht nötig
                menge2.Add(KeyEventRelEnum.JumpToBeginOfStatement);                        // eigentlich nicht nötig
                menge2.Add(KeyEventRelEnum.JumpToBeginOfWord);                             // eigentlich nicht nötig
                menge2.Add(KeyEventRelEnum.JumpToEndCurrentCodeFolding);                   // eigentlich nicht nötig
                menge2.Add(KeyEventRelEnum.JumpToEndOfStatement);                          // eigentlich nicht nötig
                menge2.Add(KeyEventRelEnum.JumpToEndOfWord);                               // eigentlich nicht nötig
                // MoveKeysMitJump ends with fifteen entries: the nine of MoveKeys plus the six
                // jump commands.
                MoveKeysMitJump = menge2;
            }
            
            {

                // This menge2 is a new local in its own brace scope and has nothing to do with the
                // menge2 above.
                HashSet<KeyEventRelEnum> menge2 = new HashSet<KeyEventRelEnum>();                       // Keys, wo die Tasten weitergereicht werden sollen, einmalige Verwendung
                menge2.Add(KeyEventRelEnum.TabKey);                        
                // Shift|TabKey is stored as its own value, so a Shift+Tab lookup finds it only if
                // the key value carries both parts.
                menge2.Add(KeyEventRelEnum.Shift | KeyEventRelEnum.TabKey);                        
                menge2.Add(KeyEventRelEnum.Enter);


                // CellUELCloseMoveKeys has three entries: Tab, Shift+Tab and Enter.
                CellUELCloseMoveKeys = menge2;

                HashSet<KeyEventRelEnum> menge3 = new HashSet<KeyEventRelEnum>();                       // Keys, wo die Tasten weitergereicht werden sollen, einmalige Verwendung
                menge3.Add(KeyEventRelEnum.Comma);
                menge3.Add(KeyEventRelEnum.CloseBrackets);
                menge3.Add(KeyEventRelEnum.Enter);
                menge3.Add(KeyEventRelEnum.Semicolon);
                // FinishKeys holds comma, closing bracket, Enter and semicolon. Enter is the only
                // key it shares with the cell-closing sets.
                FinishKeys = menge3;
            }

            {

                HashSet<KeyEventRelEnum> menge5 = new HashSet<KeyEventRelEnum>();                       // Keys, wo die Tasten weitergereicht werden sollen, einmalige Verwendung
                menge5.Add(KeyEventRelEnum.Up);
                menge5.Add(KeyEventRelEnum.Down);
                menge5.Add(KeyEventRelEnum.PageUp);
                menge5.Add(KeyEventRelEnum.PageDown);               
                // MoveUpDown holds just the four vertical keys, a subset of MoveKeys without
                // Left/Right, Home/End or Tab.
                MoveUpDown = menge5;

                HashSet<KeyEventRelEnum> menge6 = new HashSet<KeyEventRelEnum>();                       // Keys, wo die Tasten weitergereicht werden sollen, einmalige Verwendung
                menge6.Add(KeyEventRelEnum.Up);
                menge6.Add(KeyEventRelEnum.Down);
                menge6.Add(KeyEventRelEnum.PageUp);
                menge6.Add(KeyEventRelEnum.PageDown);
                menge6.Add(KeyEventRelEnum.TabKey);
                menge6.Add(KeyEventRelEnum.Shift|KeyEventRelEnum.TabKey);
                menge6.Add(KeyEventRelEnum.Enter);                
                // CellWerteCloseMoveKeys is MoveUpDown plus the three entries of
                // CellUELCloseMoveKeys, seven in all.
                CellWerteCloseMoveKeys = menge6;
            }
            {

                HashSet<KeyEventRelEnum> menge7 = new HashSet<KeyEventRelEnum>();                       // Keys, wo die Tasten weitergereicht werden sollen, einmalige Verwendung
                // Besides the four arrows and Tab, this set also holds BackSpace; it has no paging
                // keys and no Home/End.
                menge7.Add(KeyEventRelEnum.BackSpace);
                menge7.Add(KeyEventRelEnum.Up);               
                menge7.Add(KeyEventRelEnum.Down);
                menge7.Add(KeyEventRelEnum.Left);
                menge7.Add(KeyEventRelEnum.Right);
                menge7.Add(KeyEventRelEnum.TabKey);
                MoveUpDownLefRight = menge7;               
            }
            {
                HashSet<KeyEventRelEnum> menge8 = new HashSet<KeyEventRelEnum>();                       // Keys, wo die Tasten weitergereicht werden sollen, einmalige Verwendung
                menge8.Add(KeyEventRelEnum.Up);
                menge8.Add(KeyEventRelEnum.Down);
                menge8.Add(KeyEventRelEnum.PageUp);
                menge8.Add(KeyEventRelEnum.PageDown);
                menge8.Add(KeyEventRelEnum.Left);
                menge8.Add(KeyEventRelEnum.Right);
                menge8.Add(KeyEventRelEnum.Home);
                menge8.Add(KeyEventRelEnum.End);
                menge8.Add(KeyEventRelEnum.TabKey);                
                MoveKeys = menge8;

                HashSet<KeyEventRelEnum> menge4 = new HashSet<KeyEventRelEnum>();                       // Keys, wo die Tasten weitergereicht werden sollen, einmalige Verwendung
                menge4.Add(KeyEventRelEnum.Up);
                menge4.Add(KeyEventRelEnum.Down);
                menge4.Add(KeyEventRelEnum.PageUp);
                menge4.Add(KeyEventRelEnum.PageDown);
                menge4.Add(KeyEventRelEnum.Enter);
                menge4.Add(KeyEventRelEnum.TabKey);
                menge4.Add(KeyEventRelEnum.Delete);
                // Only the Select-combined Home and End are entries here, so a plain Home or End
                // lookup fails against this set.
                menge4.Add(KeyEventRelEnum.Select | KeyEventRelEnum.Home);
                menge4.Add(KeyEventRelEnum.Select | KeyEventRelEnum.End);
                MoveKeysUpDownAndEnterBack = menge4;
                // Home and End appear in this set and also in the navigation sets, so the same key
                // can belong to several groups at once.
                NoFinishBreakKeys = new HashSet<KeyEventRelEnum>
                {
                    // Ö and other keys must not be finished command input
                    KeyEventRelEnum.OemClear,
                    KeyEventRelEnum.Space,
                    KeyEventRelEnum.Subtract,
                    KeyEventRelEnum.Add,
                    KeyEventRelEnum.Multiply,
                    KeyEventRelEnum.Divide,
                    KeyEventRelEnum.End,
                    KeyEventRelEnum.Home,

                };
            }
        }
    }
}
