namespace AppShell
{
    internal partial class FileController
    {
        /// <summary> Set when the user cancelled at a prompt of the last close of projects. </summary>
        internal bool closeCancelled;

        /// <summary>
        /// The file and project controller of mainForm, with the workspace it opens the files in and
        /// the workspace's views, and the GDX side.
        /// </summary>
        internal FileController(MainForm mainForm)
        {
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = mainForm;
            // The recovery folders of the projects lie in the settings folder.
            MCENEEPEAMDGJEAEKDLAKMJCMIKDDOOMMDBN = mainForm.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ControlFolder;
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL = new WorkspaceCore.Workspace { DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = mainForm, KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH = this };
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BuildViews();
            IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP = new ZALTARIA.GdxWorkspace(mainForm, this);
        }

        private bool OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB()
        {
            return true;
        }

        private bool EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA()
        {
            return false;
        }

        /// <summary> Makes folder the current directory, which relative paths are taken from. </summary>
        internal void FOKFAKDNOBKOPJDJCGMPAEMFFKMIAAOPNJDN(string folder)
        {
            System.IO.Directory.SetCurrentDirectory(folder);
        }
    }
}
