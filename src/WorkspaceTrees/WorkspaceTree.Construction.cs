using System.Collections.Generic;
using Eto.Forms;
using GmsManager;

namespace WorkspaceTrees
{
    internal partial class WorkspaceTree
    {
        /// <summary>
        /// The tree of the workspace of mainForm, of the given kind: empty rows and lists, the
        /// header above it and the scroll bars beside and below it in mainLayout, and the timers
        /// its handlers switch on. A drop on the tree opens the files as a drop on the main form
        /// does.
        /// </summary>
        internal WorkspaceTree(AppShell.MainForm mainForm, WorkspaceCore.Workspace workspace, TreeViewTyp type)
        {
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = mainForm;
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL = workspace;
            GGPAHNBEBINEMFGIIHOLFNHCGDHHBMGGFGHL = type;
            HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB = new List<WorkspaceTreeNode>();
            IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF = new Dictionary<string, WorkspaceTreeNode>(Base.stringComparer);
            secondaryNodesByName = new Dictionary<string, WorkspaceTreeNode>(Base.stringComparer);
            POCPEFJJLAAJAOIHPPNFIGAMOMKPKAKJKBMN = new List<string>();
            MGMBAOMBAJDKFFOGMDOGMLAIEEACHGLNNOAP = new List<string>();
            GFJBJLPCONKBEMIFHFNAAKDCJPMOKLAGACIB = new List<string>();
            NHGPMCFKFIBOOKDFKILHPADOFLPNCKENPDLN = new List<string>();
            EKCELPFJIIHHEEGCMAAEFOGDOEFGLFNLCDGO = new List<string>();
            hoverIndex = -1;
            lastClickedIndex = -1;
            dragImage = new AppShell.HintWindow();
            KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE = new AppShell.CustomScrollBar(this) { ScrollOrientation = Orientation.Horizontal };
            KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Scroll += PPKIHGEBCFMHIAGICGPBLCIOGKAIPBPFMIMM;
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA = new AppShell.VerticalScrollBarControl(this);
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Scroll += JFGCJBEAMABADILDEMNHCMDEKLAAGKKAJDGN;
            FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF = new UITimer();
            FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Elapsed += DAOPBGJKLAJGGNMKFIJOFAJADGKFAMMBCOOG;
            KHMOFFOCFGMPBMJKIIFPKDGPJEIAJIKLLDDO = new UITimer();
            KHMOFFOCFGMPBMJKIIFPKDGPJEIAJIKLLDDO.Elapsed += BGFPIMIHFEPACJDMLOODLKMOMIKPJLCMMANB;
            hoverTimer = new UITimer();
            hoverTimer.Elapsed += MKIGEKACHMHLKBAHIGLAGLJCGPEPFCEKKFGM;
            dragTimer = new UITimer();
            dragTimer.Elapsed += BIHIPMLJAONKAJPOCLNPIOOAPMNDNCPIEOPL;
            MouseDoubleClick += IFPDGGNNILCLIDLMPBIMHOHIAKFEBPOMBKIG;
            SizeChanged += HandleSizeChanged;
            AllowDrop = true;
            DragEnter += mainForm.KDBIJKMNOADBFFEKOJLNJLEHHHJOPNHLFLLL;
            DragDrop += mainForm.BHJELLELEKLKPCBBABGDCMIKMJGADGIEAIIH;
            // The header strip on top; the tree fills the cell beside the vertical bar, above
            // the horizontal one.
            header = new WorkspaceTreePanels.TreeHeaderPanel();
            mainLayout = new TableLayout(2, 3);
            mainLayout.SetColumnScale(0, true);
            mainLayout.SetRowScale(1, true);
            mainLayout.Add(header, 0, 0);
            mainLayout.Add(this, 0, 1);
            mainLayout.Add(ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, 1, 1);
            mainLayout.Add(KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE, 0, 2);
        }
    }
}
