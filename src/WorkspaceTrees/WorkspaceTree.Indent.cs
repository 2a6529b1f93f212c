using System;
using System.Collections.Generic;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;
using WorkspaceTreePanels;

namespace WorkspaceTrees
{
    internal partial class WorkspaceTree
    {
        // Row selected before the last mouse down.
        private int OLFDELKLGJNIDLJKPIDGFJDAANDAGIEDNIKI;
        // Ticks of the hint timer since the hint cycle started.
        private int hintTicks;

        // The header strip above the tree; scaled with the screen resolution by the main form.
        internal TreeHeaderPanel GJFINEEBFFIBACBFPKHGHGDOGKMPEOLLJIFA => header;

        // The timer draining the queue of changed include lists; restarting it runs the queue again.
        internal UITimer OCFADLCMFNJHKBFFKFMNJIHOOIAMGDIADPNG => KHMOFFOCFGMPBMJKIIFPKDGPJEIAJIKLLDDO;

        // The selected row, read before a click changes it.
        private int AHKOMFFOGIJNFKJOPLAEFEKOMGBFOIBNAGLL => PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN();

        /// <summary>
        /// Left edge of a row's label: one indent step per level below its top-level node; 0 for a
        /// separator row.
        /// </summary>
        private int BJBHNMEKCLJOBKNMHJOLBOADFAGPAJKDBALA(int index)
        {
            WorkspaceTreeNode node = HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[index];
            // A node holds every node above it, so their count is its level.
            int depth = node == null || node.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB == null ? 0 : node.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB.Length;
            return depth * GHKGOIOFMEPDEAAKINNKPMDFMONCLGGEDJGO;
        }

        /// <summary>
        /// Rebuilds the rows from the nodes; with reset the view goes back to the first row.
        /// </summary>
        internal void MNBCGIPEBLDKAOLPHBIKIPMMGBPECKDNKAOP(bool reset)
        {
            CPGGHPANGNDJFFIMKNIIBBABGBLDKHHJKMDL();
            if (reset)
            {
                DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA = 0;
                ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value = 0;
            }
        }

        /// <summary>
        /// Repaints the tree on the next tick of the redraw timer.
        /// </summary>
        internal void CEPALCIGACFKOAGBIBMDFBMNMDEAGNEBIMCF()
        {
            FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
        }

        /// <summary>
        /// Finds the base file whose tree node lists the file; ownerPath gets its key. False when
        /// no base node with a base file entry lists it.
        /// </summary>
        internal bool DPCNMNCOECLGCNMGCJMODGKMCCMPCKMJNJFG(string filePath, ref string ownerPath)
        {
            WorkspaceTreeNode owner = BJHIGIOPKNEAILCHIGBMFCFHPKNEGEPOGCLK(IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF, filePath);
            if (owner == null || !LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(owner.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD))
                return false;
            ownerPath = owner.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD;
            return true;
        }

        /// <summary>
        /// The mouse rested on the tree: the hint cycle starts.
        /// </summary>
        private void MKIGEKACHMHLKBAHIGLAGLJCGPEPFCEKKFGM(object sender, EventArgs e)
        {
            hoverTimer.Enabled = false;
            hintTicks = 0;
            dragTimer.Enabled = true;
        }

        /// <summary>
        /// Hint timer: on the fifth tick the full path of the row under the cursor is shown below
        /// it; after 20 ticks the hint is hidden and the timer stops.
        /// </summary>
        private void BIHIPMLJAONKAJPOCLNPIOOAPMNDNCPIEOPL(object sender, EventArgs e)
        {
            try
            {
                hintTicks++;
                if (hintTicks > 20)
                {
                    dragTimer.Enabled = false;
                    hintTicks = 0;
                    dragImage.KNBLJJIKILNACCEEGOAONHCPCHKAMOKIKDLM();
                    return;
                }
                if (hintTicks != 5)
                    return;
                PointF cursor = PointFromScreen(GmsManager.CursorKlasse.Position);
                int row = DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA + (int)cursor.Y / EFLFJJFFDOEBMJDPGKBADKDOCMEKHNNPICKO;
                if (row < 0 || row >= HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Count || HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[row] == null)
                    return;
                dragImage.BDODNGNACDPOBOEBBPLBEOFJCEBHBEFLNIHC(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[row].DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD, this, (int)cursor.X + 1, (int)cursor.Y + 17);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15610", Severity.Normal, false);
            }
        }

        /// <summary>
        /// A double click opens the selected row like Enter.
        /// </summary>
        private void IFPDGGNNILCLIDLMPBIMHOHIAKFEBPOMBKIG(object sender, MouseEventArgs e)
        {
            try
            {
                if (PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN() > -1 && PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN() < HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Count && FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF() != null)
                    FNDKMFCGKAAJGIMMFHICBBFOLHNJAHDFNNCB(FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF().DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15700c", Severity.Normal, false);
            }
        }

        internal partial class WorkspaceTreeNode
        {
            /// <summary>
            /// A file node below parent, keyed by the file's path, shown with text and belonging to
            /// the base file baseKey: it goes into the owner's rows after the parent's row and its
            /// children (at the end for -1), among the parent's children and among the nodes known
            /// below each node above it. Without a parent it is a top node.
            /// </summary>
            internal WorkspaceTreeNode(WorkspaceTree owner, ref WorkspaceTreeNode parent, string path, string text, string baseKey, int index, bool expanded)
            {
                DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD = path;
                KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = text;
                AJLLKNCFHMJMLEFBONNEMJECDPAJNMDPGCBO = baseKey;
                JCAABIIPCJMDPCMDONFMBOEHHFELBJBJLPOB = expanded;
                IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC = new Dictionary<string, WorkspaceTreeNode>(Base.stringComparer);
                OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA = new Dictionary<string, WorkspaceTreeNode>(Base.stringComparer);
                // The nodes above it, the top node first: those above the parent, then the parent.
                MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB = parent == null ? null : (parent.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB ?? new WorkspaceTreeNode[0]).Concat(new[] { parent }).ToArray();
                GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC = AppShell.PathTools.EDEILDPLLMPOAEHOGPAMAAIGKIGDODENONLC(owner.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, path);
                HKJCCAALMHOEPINDJPLEAGDCNPIEGDEAFPGB(owner, index, parent);
                if (parent == null)
                    return;
                parent.IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC[path] = this;
                foreach (WorkspaceTreeNode above in MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB)
                    above.OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA[path] = this;
            }
        }
    }
}
