/*
 * Declares a plain struct recording one text edit: its kind, position, length, and old and new
 * text.
 */
namespace GmsManagerPrepare {
    internal partial class TalroDor {
        internal struct EditAction {
            internal GmsManager.EditType Type;
            internal int Position;
            internal int Length;
            internal string OldText;
            internal string NewText;
        }
    }
}
