using System;
using System.IO;

namespace AppShell
{
    /// <summary>
    /// State of the file and project controller: its main form and workspace, the open project
    /// with its folders, and which editor (GMS or GDX) is in front.
    /// </summary>
    internal partial class FileController
    {
        internal MainForm DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
        internal WorkspaceCore.Workspace LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;

        /// <summary> True while the GDX editor is in front. </summary>
        internal bool PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO;
        internal bool NOKBKOLNKAMBDIAHJPLLLLAAOADDIGKBGMGB;

        // project file, its folder, the window title parts and the recovery folders
        internal string OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF, PDNNPAPLLBECIHKDEOBALKJNIBNMAJMHKELI, KMNBEJBFLGNLDKNABGFHAHIDHDJINOMBJAJP, DBJFFLAFEPOCDPBFCOBNOEPDKIMIPBJEADID;
        internal string MCENEEPEAMDGJEAEKDLAKMJCMIKDDOOMMDBN, CHIIPFBDIOPMBKNKEKJDJPNMPGNKHBDJJHAJ, AKHEFOLIACHLIEHLHPEGLAKEHGBDHJILBOAK, DCLOODBAPPEKBAPNHFJDNLBPDAKALCGAGFPA, EILLKEKKMMOLCCJPFHGIIEGEPIHIIMKDKAHM;
        internal GmsManager.ErrorType LABGIEFBEACCJPNBPJAOHGAKGNHNIGBBLEFH;

        /// <summary>
        /// The first of baseName + extension, baseName1 + extension, … that does not exist in
        /// folder, as full path; uniqueName is its file name. Null (and uniqueName null) when the
        /// folder already holds all of the first thousand names.
        /// </summary>
        internal static string NHOELJIHIKILOJBOODKMDMOGACADODJEALNJ(string folder, string baseName, string extension, out string uniqueName)
        {
            for (int index = 0; index < 1000; index++)
            {
                uniqueName = baseName + (index == 0 ? "" : index.ToString()) + extension;
                if (!File.Exists(Path.Combine(folder, uniqueName))) return Path.Combine(folder, uniqueName);
            }
            uniqueName = null;
            return null;
        }
    }
}
