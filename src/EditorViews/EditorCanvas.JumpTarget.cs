using System;

namespace EditorViews
{
    internal partial class EditorCanvas
    {
        /// <summary>Set while a jump from the error or search list to a text position is under way.</summary>
        internal bool DIFPLNHDPIHBHILDCKJPKPJFFJDBGDOKDCPK;
        /// <summary>Target of that jump: line, first and end column.</summary>
        internal Tuple<int, int, int> EMDNHJBFDOKBOIDDANFJAHIKMJPEHMAFKGMP;
    }
}
