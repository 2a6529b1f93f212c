using System.Runtime.CompilerServices;
using Eto.Forms;

namespace RowNumbering
{
    /// <summary>
    /// The row-number panel beside an editor canvas (shown when row numbers are switched on). It
    /// keeps the map of the rows shown to the source lines of the view it stands beside.
    /// </summary>
    internal partial class RowNumberPanel : Drawable
    {
        internal AppShell.MainForm DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
        internal WorkspaceCore.Workspace LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
        internal string LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;
        /// <summary>Source line of each row shown, taken from the first or the second view.</summary>
        internal int[] lineMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal RowNumberPanel(AppShell.MainForm form, WorkspaceCore.Workspace workspace, string fileName)
        {
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = form;
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL = workspace;
            LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC = fileName;
        }

        /// <summary>
        /// Takes the row map of the view the panel stands beside: the second view's map when
        /// secondView is set, else the first view's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OJEAHICLIGKKDOJPNIDBLNHNIKDIGCJJIGDL(int[] firstViewLines, int[] secondViewLines, bool secondView)
        {
            lineMap = secondView ? secondViewLines : firstViewLines;
        }
    }
}
