/*
 * Holds part of a custom-drawn tree control that shows workspace nodes as a flat list of rows,
 * with string-keyed node lookups, per-row expanded and checked flags, context menus, timers and
 * scroll bars. Its pixel metrics are static and scaled to the screen by
 * OMKGOILIFCOIPONIMJNAAKEKHAHHIEFOOOFO, which has to run before any row count is computed. Row
 * helpers map between visible rows, the selection and matching nodes in
 * HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB. ReloadNode rereads a workspace entry's .fil file and
 * resets parts of the matching node. DisposeView detaches the control's timer, scroll, mouse and
 * drag handlers before disposing it.
 */
namespace WorkspaceTrees
{
    using GmsManager;
    using AppShell;
    using WorkspaceCore;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Eto.Drawing;
    using Eto.Forms;
    using WorkspaceTreePanels;

    internal partial class WorkspaceTree : Drawable
    {
        internal TreeViewTyp GGPAHNBEBINEMFGIIHOLFNHCGDHHBMGGFGHL;
        /// <summary>
        /// Rows in display order; every row index in this class indexes this list, and an entry may
        /// be null, which the selection and search methods skip.
        /// </summary>
        internal List<WorkspaceTreeNode> HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB;
        /// <summary>
        /// Nodes keyed by string; ReloadNode changes a node only when its key is present here.
        /// </summary>
        internal Dictionary<string, WorkspaceTreeNode> IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF;
        internal Dictionary<string, WorkspaceTreeNode> secondaryNodesByName;
        private string filterText;
        private List<string> POCPEFJJLAAJAOIHPPNFIGAMOMKPKAKJKBMN;
        private List<string> MGMBAOMBAJDKFFOGMDOGMLAIEEACHGLNNOAP;
        private List<string> GFJBJLPCONKBEMIFHFNAAKDCJPMOKLAGACIB;
        private List<string> NHGPMCFKFIBOOKDFKILHPADOFLPNCKENPDLN;
        private WorkspaceTreeNode dragNode;
        private UITimer dragTimer;
        private HintWindow dragImage;
        private int dragStartX;
        private int dragStartY;
        private int lastMouseX;
        private int lastMouseY;
        internal int contentWidth;
        private int contentHeight;
        internal int KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL;
        internal int verticalOffset;
        internal int columnWidth;
        internal int maxTextWidth;
        internal int hoverIndex;
        internal int DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA;
        internal int lastClickedIndex;
        private int selectedIndex;
        private bool isDragging;
        private bool disposed;
        internal bool showCheckBoxes;
        internal bool[] expandedFlags;
        internal bool[] checkedFlags;
        internal ContextMenu EPGPCLPGHIPAKGAFIAEHDGCLKKKLGDIBIMDI;
        private MenuItem toggleMenuItem;
        internal ContextMenu IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ;
        internal ContextMenu listContextMenu;
        internal ContextMenu backgroundContextMenu;
        internal UITimer FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF;
        internal UITimer KHMOFFOCFGMPBMJKIIFPKDGPJEIAJIKLLDDO;
        internal UITimer hoverTimer;
        internal MainForm DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
        internal Workspace LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
        internal CustomScrollBar KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE;
        internal VerticalScrollBarControl ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA;
        internal TableLayout mainLayout;
        internal TableLayout scrollLayout;
        internal TreeHeaderPanel header;
        internal TreeDetailsPanel detailsView;
        internal FileWatcher filterBox;
        /// <summary>
        /// Pixel metrics set by OMKGOILIFCOIPONIMJNAAKEKHAHHIEFOOOFO; they are all zero until it
        /// runs.
        /// </summary>
        internal static int GHKGOIOFMEPDEAAKINNKPMDFMONCLGGEDJGO;
        internal static int KOGAJEHEDCOPLEGEEEEHOFKPAHEANNEDBAMG;
        internal static int KAKELFNOACLBBFJHFJCIPFKAFJJGNADBJKFO;
        internal static int OGDMNNHGAIPFIHMJKOJBEKKMOIFMKBIKBKNC;
        internal static int PGJBLKNMHDIHCANONOAOMINGKFMKNGGOAJPJ;
        internal static int MEGOKAJHHIDJFMJFNIOEJALDJBBOEBHEJHFA;
        internal static int EFLFJJFFDOEBMJDPGKBADKDOCMEKHNNPICKO;
        internal static int EJPJIMJJODGKJNIIOMPHBGIAJDLBFEIFLOLJ;

        /// <summary>
        /// Clamps the last row index: DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA plus the visible row
        /// count, capped at the last list index and floored at 0. For example, with 50 rows, an
        /// offset of 45 and 11 visible rows, min(49, 56) gives 49. With an empty list, min(-1, …)
        /// is raised to 0, and that index is still out of range for the list.
        /// </summary>
        private int GetLastVisibleRow()
        {
            return MathBase.Max(MathBase.Min(this.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Count - 1, this.DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA + this.EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK()), 0);
        }

        internal int PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN()
        {
            return this.selectedIndex;
        }

        /// <summary>
        /// Stores the index without a range check, so -1 or a stale index is kept as the selection.
        /// Only a valid, non-null row is passed to FBHKAEOMNODBNDNKLOIPLJBIJJDMFEJNHKLK; any other
        /// index leaves the control with no context menu.
        /// </summary>
        internal void GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(int index)
        {
            this.selectedIndex = index;
            if (index > -1 && index < this.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Count && this.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[index] != null)
            {
                this.FBHKAEOMNODBNDNKLOIPLJBIJJDMFEJNHKLK(this.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[index]);
            }
            else
            {
                this.ContextMenu = null;
            }
        }

        /// <summary>
        /// Divides the height left after the scroll bar's height by the row height (integer
        /// division), then adds one. At factor 1 the row height is 20, so a height of 230 with a
        /// 16-pixel bar gives 214 / 20 = 10, plus 1 = 11. This throws DivideByZeroException if the
        /// metrics have not been set.
        /// </summary>
        internal int EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK()
        {
            return ((base.Size.Height - this.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Height) / EFLFJJFFDOEBMJDPGKBADKDOCMEKHNNPICKO) + 1;
        }

        /// <summary>
        /// Reads the entry's .fil file from the path given by PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC,
        /// using the text file encoding. File.ReadAllLines throws if that file is missing, and that
        /// happens before any node is changed.
        /// </summary>
        internal void ReloadNode(string first, string second, string key)
        {
            File.ReadAllLines(Path.Combine(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[key].PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[key].KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".fil"), Base.TextFileFormatEncoding);
            // When the key has a node, both of its dictionaries are replaced with new empty ones
            // that use Base.stringComparer, so later lookups keep that comparer.
            // MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB is set to null, so in the row searches the node
            // then matches only targets whose MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB is also null.
            if (this.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.ContainsKey(key))
            {
                WorkspaceTreeNode node = this.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[key];
                node.OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA = new Dictionary<string, WorkspaceTreeNode>(Base.stringComparer);
                node.IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC = new Dictionary<string, WorkspaceTreeNode>(Base.stringComparer);
                node.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB = null;
            }
        }

        /// <summary>
        /// Scans linearly for the first non-null row whose DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD
        /// equals the target's. Either both MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB values must be
        /// null, or both must be non-null with equal DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD on their
        /// first items and equal GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC. A row where one side is null
        /// and the other is not is skipped, and -1 means no match. A non-null
        /// MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB with no items throws at [0].
        /// </summary>
        internal int POIDCLCKNLANIAEMAANKOOEBHNEHGFBACNCJ(WorkspaceTreeNode target)
        {
            int index = 0;
            WorkspaceTreeNode node = null;
            while (index < this.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Count)
            {
                node = this.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[index];
                if ((node != null) && (node.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD == target.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD))
                {
                    if ((node.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB == null) && (target.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB == null))
                    {
                        return index;
                    }
                    if ((node.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB != null) && (target.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB != null)
                        && (node.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB[0].DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD == target.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB[0].DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD)
                        && (node.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC == target.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC))
                    {
                        return index;
                    }
                }
                index++;
            }
            return -1;
        }

        /// <summary>
        /// Same search as POIDCLCKNLANIAEMAANKOOEBHNEHGFBACNCJ without the extra field check, so it returns the first row
        /// whose name and first parent's name match.
        /// </summary>
        internal int HMHBHBNFKPELLBCNACOIDBAGNBBBCEAJKLJJ(WorkspaceTreeNode target)
        {
            int index = 0;
            WorkspaceTreeNode node = null;
            while (index < this.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Count)
            {
                node = this.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[index];
                if ((node != null) && (node.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD == target.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD))
                {
                    if ((node.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB == null) && (target.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB == null))
                    {
                        return index;
                    }
                    if ((node.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB != null) && (target.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB != null)
                        && (target.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB[0].DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD == node.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB[0].DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD))
                    {
                        return index;
                    }
                }
                index++;
            }
            return -1;
        }

        /// <summary>
        /// Scales each metric by Fonts.ScreenResolutionFactor, and the int cast truncates: at
        /// factor 1.25 the 15 becomes 18 (from 18.75) and the row height of 20 becomes 25. Because
        /// the fields are static, one call sets them for every instance, and it must come before
        /// EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK or GetLastVisibleRow is used.
        /// </summary>
        internal static void OMKGOILIFCOIPONIMJNAAKEKHAHHIEFOOOFO()
        {
            float screenResolutionFactor = Fonts.ScreenResolutionFactor;
            GHKGOIOFMEPDEAAKINNKPMDFMONCLGGEDJGO = (int)(15f * screenResolutionFactor);
            KOGAJEHEDCOPLEGEEEEHOFKPAHEANNEDBAMG = (int)(5f * screenResolutionFactor);
            KAKELFNOACLBBFJHFJCIPFKAFJJGNADBJKFO = (int)(10f * screenResolutionFactor);
            OGDMNNHGAIPFIHMJKOJBEKKMOIFMKBIKBKNC = (int)(8f * screenResolutionFactor);
            PGJBLKNMHDIHCANONOAOMINGKFMKNGGOAJPJ = (int)(8f * screenResolutionFactor);
            MEGOKAJHHIDJFMJFNIOEJALDJBBOEBHEJHFA = (int)(4f * screenResolutionFactor);
            EFLFJJFFDOEBMJDPGKBADKDOCMEKHNNPICKO = (int)(20f * screenResolutionFactor);
            EJPJIMJJODGKJNIIOMPHBGIAJDLBFEIFLOLJ = (int)(16f * screenResolutionFactor);
        }

        ~WorkspaceTree()
        {
            // Passes false from the finalizer, so no event handler is detached and neither this
            // view nor detailsView is disposed on the finalizer thread.
            if (Environment.HasShutdownStarted) // not at the program's exit: its finalizers run after Eto's platform is gone
                return;
            this.DisposeView(false);
        }

        /// <summary>
        /// Disposes with disposing set to true, then suppresses finalization so that the finalizer
        /// does not later run DisposeView(false).
        /// </summary>
        public void DisposeView()
        {
            this.DisposeView(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes repeat calls do nothing. Handlers are removed with newly built
        /// delegates, which works because delegate equality compares the target and the method.
        /// Each timer and scroll bar is checked for null before its handler is removed.
        /// </summary>
        private void DisposeView(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (this.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF != null)
                    {
                        this.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Elapsed -= new EventHandler<EventArgs>(this.DAOPBGJKLAJGGNMKFIJOFAJADGKFAMMBCOOG);
                    }
                    if (this.KHMOFFOCFGMPBMJKIIFPKDGPJEIAJIKLLDDO != null)
                    {
                        this.KHMOFFOCFGMPBMJKIIFPKDGPJEIAJIKLLDDO.Elapsed -= new EventHandler<EventArgs>(this.BGFPIMIHFEPACJDMLOODLKMOMIKPJLCMMANB);
                    }
                    if (this.hoverTimer != null)
                    {
                        this.hoverTimer.Elapsed -= new EventHandler<EventArgs>(this.MKIGEKACHMHLKBAHIGLAGLJCGPEPFCEKKFGM);
                    }
                    if (this.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE != null)
                    {
                        this.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Scroll -= new EventHandler<ScrollEventArgs>(this.PPKIHGEBCFMHIAGICGPBLCIOGKAIPBPFMIMM);
                    }
                    if (this.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA != null)
                    {
                        this.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Scroll -= new EventHandler<ScrollEventArgs>(this.JFGCJBEAMABADILDEMNHCMDEKLAAGKKAJDGN);
                    }
                    if (this.dragTimer != null)
                    {
                        this.dragTimer.Elapsed -= new EventHandler<EventArgs>(this.BIHIPMLJAONKAJPOCLNPIOOAPMNDNCPIEOPL);
                    }
                    base.MouseDoubleClick -= new EventHandler<MouseEventArgs>(this.IFPDGGNNILCLIDLMPBIMHOHIAKFEBPOMBKIG);
                    // The drag handlers belong to the form reached through the workspace, so they
                    // are detached only when the workspace and its
                    // KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH member are non-null.
                    if (this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL != null && this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH != null)
                    {
                        base.DragEnter -= new EventHandler<DragEventArgs>(this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KDBIJKMNOADBFFEKOJLNJLEHHHJOPNHLFLLL);
                        base.DragDrop -= new EventHandler<DragEventArgs>(this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.BHJELLELEKLKPCBBABGDCMIKMJGADGIEAIIH);
                    }
                    // The control itself is disposed last, after its handlers have been detached.
                    this.Dispose();
                }
                // Set on both the disposing and finalizer paths, so the body runs at most once.
                this.disposed = true;
            }
        }
    }
}
