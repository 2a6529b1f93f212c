using System;
using System.Collections.Generic;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;
using CIFGIBFEEIOBAADAEPAKPCINHLPBEJALPLBC;

namespace LHLNKKKEDCNAEHEHDIDPPHNLJLCKHFGGFJOD
{
    internal partial class BMJCHFNKIJHMJJBIKKOMDEMCANEHJPINFBLD
    {
        // Row selected before the last mouse down.
        private int OLFDELKLGJNIDLJKPIDGFJDAANDAGIEDNIKI;
        // Ticks of the hint timer since the hint cycle started.
        private int hintTicks;

        // The header strip above the tree; scaled with the screen resolution by the main form.
        internal PLHNKEMBEFFLANLKODHGMNOFKNCEJAKECABM GJFINEEBFFIBACBFPKHGHGDOGKMPEOLLJIFA => header;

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
            MLGCNJNHPHPLMLJLPMODKLKODFJACHPKAMCD node = HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[index];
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
            MLGCNJNHPHPLMLJLPMODKLKODFJACHPKAMCD owner = BJHIGIOPKNEAILCHIGBMFCFHPKNEGEPOGCLK(IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF, filePath);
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
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15610", Severity.Normal, false);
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
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15700c", Severity.Normal, false);
            }
        }

        /// <summary>
        /// "Called by files..." for the node's file.
        /// </summary>
        private void GKLEEEKGNPAIEIAIDHLNNNIOPPIEDFKLEDHE(MLGCNJNHPHPLMLJLPMODKLKODFJACHPKAMCD node, ref ContextMenu menu)
        {
            HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.CLJMHGHBKNHMEKPABKGJEHEDMGNNNABLJAH.AddCallerMenu(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL, ref menu, node.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD);
        }

        /// <summary>
        /// "Declare file as a new Base File": the selected file is opened again with no owner, as a
        /// file of its own.
        /// </summary>
        private void IHFJJAJCPOAKGOBGKOKJMOBBPNACJKLANEMA(object sender, EventArgs e)
        {
            try
            {
                string file = FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF().DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD;
                NBBKGBIGFJBOODMPFDPAFAGIJHIFBEOELBJC.HOMNONNLLDECNEGLEANPIBEPFHKJDCPEPMLG entry = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(file) ? LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[file] : null;
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(file, null, Colors.White, entry == null ? null : entry.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, true, true, true, true, ErrorType.none, true);
                FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error creating base file", Severity.critical, true);
            }
        }

        /// <summary>
        /// "Remove this association": the selected file no longer belongs to its base file.
        /// </summary>
        internal void HEABDLAPJCODBFDHCMNECOPOHHCBIIGAFAON(object sender, EventArgs e)
        {
            try
            {
                MLGCNJNHPHPLMLJLPMODKLKODFJACHPKAMCD node = FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF();
                NBBKGBIGFJBOODMPFDPAFAGIJHIFBEOELBJC.HOMNONNLLDECNEGLEANPIBEPFHKJDCPEPMLG baseFile = GetAssociatedBaseFile(node);
                if (baseFile == null || baseFile.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD == node.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD)
                    return;
                RemoveAssociation(baseFile, node.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD);
                CPGGHPANGNDJFFIMKNIIBBABGBLDKHHJKMDL();
                FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error removing association.", Severity.critical);
            }
        }

        /// <summary>
        /// "Remove all associated files": every file associated with the selected base file loses
        /// its association.
        /// </summary>
        private void CBACAIJABAILNOJCHIPBCMOEHKMFBOKKAFKB(object sender, EventArgs e)
        {
            try
            {
                string baseKey = FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF().DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD;
                if (!LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(baseKey))
                    return;
                NBBKGBIGFJBOODMPFDPAFAGIJHIFBEOELBJC.HOMNONNLLDECNEGLEANPIBEPFHKJDCPEPMLG baseFile = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[baseKey];
                foreach (string file in LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.Where(pair => pair.Value == baseFile && pair.Key != baseKey).Select(pair => pair.Key).ToList())
                    RemoveAssociation(baseFile, file);
                CPGGHPANGNDJFFIMKNIIBBABGBLDKHHJKMDL();
                FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error removing associations.", Severity.critical);
            }
        }

        /// <summary>
        /// Drops a file from its base file: from the project's file-to-base table, from the base
        /// file's list and from the base node's file set.
        /// </summary>
        private void RemoveAssociation(NBBKGBIGFJBOODMPFDPAFAGIJHIFBEOELBJC.HOMNONNLLDECNEGLEANPIBEPFHKJDCPEPMLG baseFile, string file)
        {
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.Remove(file);
            baseFile.FKDGJLGJGACPABHJACIOKIDAHEJCIBHHHPIO.Remove(file);
            if (IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.ContainsKey(baseFile.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD) && IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[baseFile.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD].HIBJJPKCEECKGIIAHGCCLKFCJPLAALLJOHHH != null)
                IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[baseFile.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD].HIBJJPKCEECKGIIAHGCCLKFCJPLAALLJOHHH.Remove(file);
        }
        internal partial class MLGCNJNHPHPLMLJLPMODKLKODFJACHPKAMCD
        {
            /// <summary>
            /// A file node below parent, keyed by the file's path, shown with text and belonging to
            /// the base file baseKey: it goes into the owner's rows after the parent's row and its
            /// children (at the end for -1), among the parent's children and among the nodes known
            /// below each node above it. Without a parent it is a top node.
            /// </summary>
            internal MLGCNJNHPHPLMLJLPMODKLKODFJACHPKAMCD(BMJCHFNKIJHMJJBIKKOMDEMCANEHJPINFBLD owner, ref MLGCNJNHPHPLMLJLPMODKLKODFJACHPKAMCD parent, string path, string text, string baseKey, int index, bool expanded)
            {
                DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD = path;
                KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = text;
                AJLLKNCFHMJMLEFBONNEMJECDPAJNMDPGCBO = baseKey;
                JCAABIIPCJMDPCMDONFMBOEHHFELBJBJLPOB = expanded;
                IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC = new Dictionary<string, MLGCNJNHPHPLMLJLPMODKLKODFJACHPKAMCD>(Base.stringComparer);
                OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA = new Dictionary<string, MLGCNJNHPHPLMLJLPMODKLKODFJACHPKAMCD>(Base.stringComparer);
                // The nodes above it, the top node first: those above the parent, then the parent.
                MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB = parent == null ? null : (parent.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB ?? new MLGCNJNHPHPLMLJLPMODKLKODFJACHPKAMCD[0]).Concat(new[] { parent }).ToArray();
                GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC = HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.FGHMAIKAOKOAAFABNOOLAKABBOBPFHMKEGIF.EDEILDPLLMPOAEHOGPAMAAIGKIGDODENONLC(owner.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, path);
                HKJCCAALMHOEPINDJPLEAGDCNPIEGDEAFPGB(owner, index, parent);
                if (parent == null)
                    return;
                parent.IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC[path] = this;
                foreach (MLGCNJNHPHPLMLJLPMODKLKODFJACHPKAMCD above in MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB)
                    above.OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA[path] = this;
            }
        }
    }
}
