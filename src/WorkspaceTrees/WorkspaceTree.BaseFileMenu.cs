/*
 * Builds the right-click context menu for a workspace tree node and handles removing a base file
 * from it. CMPIHPAINBEIADCNLENEKGNHGJLMIBPCJNKN replaces the shared ContextMenu field
 * IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ with a fresh menu. It adds groups of items split by
 * separators, chosen by the node's FAIHMHMILGPEAAPJMJMHFIMMOILBNADIDKEL flag, by whether the
 * node's key is in ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC, by the tree mode
 * GGPAHNBEBINEMFGIIHOLFNHCGDHHBMGGFGHL and by isAssociated. RemoveNode is the handler for both
 * remove-base entries. It works on the item found through
 * HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN()], not on the node
 * passed to the menu builder.
 */
using WorkspaceTrees;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AppShell;
using System.Drawing;
using static AppShell.CLJMHGHBKNHMEKPABKGJEHEDMGNNNABLJAH;
using GmsManager;
using Eto.Forms;

namespace WorkspaceTrees
{
    internal partial class WorkspaceTree : Eto.Forms.Drawable
    {
        /// <summary>
        /// Menu handler that removes the currently selected item's base entry, passes its file to
        /// PathTools.JLPIDHEIFAHIPGNFJBOKIGIOGCKMEEMDMJBK, then calls
        /// IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED; sender and e are not used.
        /// </summary>
        private void RemoveNode(object sender, EventArgs e)
        {
            string file;

            try 
            {
                var seltItem    = HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN()];

                // The file path is read into file before the CAHFCCNPAALMIGGBFGCCMDIAKEKFNCFIAGJD
                // call. The later PathTools step therefore uses the value read here, whatever that
                // call does to the entry; file is null when the item has no base entry.
                file = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.TryGetValue(seltItem.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD, out var baseEntry)
                    ? baseEntry.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM
                    : null;

                // The ContainsKey guard keeps the indexer below from throwing KeyNotFoundException
                // when the selected item is not a base file under the
                // DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA chain.
                if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(seltItem.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD))
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CAHFCCNPAALMIGGBFGCCMDIAKEKFNCFIAGJD(
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[seltItem.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD],
                        true,
                        null);

                // Skipped for items without a base entry, since file is null then.
                if (file != null)
                    AppShell.PathTools.JLPIDHEIFAHIPGNFJBOKIGIOGCKMEEMDMJBK(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, file);

                // Runs after the removal steps whether or not either of them did anything, as long
                // as none threw.
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED();
            }
            catch (Exception ex)
            {
                // Any exception from the steps above is logged as critical and swallowed. Steps
                // that finished before the failure stay done, and the steps after it, including
                // IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED, are skipped.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error removing base file", GmsManager.Severity.critical);
            }
        }

        /// <summary>
        /// Rebuilds the context menu for node. isAssociated matters only in CallingStructure mode,
        /// where it picks "Remove this association" over "Remove from Project Tree".
        /// </summary>
        private void CMPIHPAINBEIADCNLENEKGNHGJLMIBPCJNKN(WorkspaceTreeNode node, bool isAssociated)
        {
            ButtonMenuItem             changeColorItem, rememberItem, associateItem, associateAllItem;
            // ecd collects the colors already given to base files, so the recolor submenu can
            // leave them out.
            HashSet<Eto.Drawing.Color> ecd;

            // A new menu is made on each call, so items from an earlier node never carry over.
            IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ = new ContextMenu();

            #region Utility

            IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(
                   "Open",
                   GmsManager.ImageAndFontBase.SymbolLeistenImages["openfolder"],
                   JEGNPDFEMBCALGPKEKEBCAMOADAPDFFIIAMJ);

            #endregion

            #region Geöffnete Projektdatei

            // List, log and gck entries appear only for nodes whose
            // FAIHMHMILGPEAAPJMJMHFIMMOILBNADIDKEL flag is false.
            if (!node.FAIHMHMILGPEAAPJMJMHFIMMOILBNADIDKEL)
            {
                IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(new SeparatorMenuItem());

                IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(
                    "Open List File" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.OpenListFile),
                    GmsManager.ImageAndFontBase.TreeViewFileImages[FileImageKeys.lst],
                    PNAPMIMDFNONJHELJCLKOJEGHHNMGMKPGKEL
                );

                IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(
                    "Open Log File" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.OpenLogFile),
                    GmsManager.ImageAndFontBase.TreeViewFileImages[FileImageKeys.log],
                    OOCFNNECAJLMLALEDCKEHOGNLANILAPODLKN
                );

                // Builds the gck path from the directory of ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE
                // plus the selected item's key with ".gck", and offers Open if that file exists or
                // Create if not. Both entries show the same OpenOrCreateGckFile key binding.
                if (File.Exists(AppShell.PathTools
                          .LHOFMOMOCGJAMFNPBIOOIPFCECDLHOLOMOIM(Path.GetDirectoryName(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL
                          .DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE), HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN()]
                          .DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD, ".gck")))
                {
                    // Lies Check Datei (BratezaChk)
                    IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(
                        "Open gck (BratezaChk) File" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.OpenOrCreateGckFile),
                        GmsManager.ImageAndFontBase.TreeViewFileImages[FileImageKeys.Unknown],
                        LEIOBFJMAEKMFICGJEJHDNMDAPGBFIMHOJEG
                    );
                }
                else
                {
                    IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(
                        "Create gck (BratezaChk) File" + EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.OpenOrCreateGckFile),
                        GmsManager.ImageAndFontBase.TreeViewFileImages[FileImageKeys.Unknown],
                        GGHHJHDAIMBBCMCGGGNFPIJMALAMOIFJBPBC
                    );
                }
            }

            #endregion

            #region MutterDateizuordnungen einsammeln

            // Recoloring is offered only for a node that is itself a base file, that is, its key
            // is in ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.
            if (!node.FAIHMHMILGPEAAPJMJMHFIMMOILBNADIDKEL &&
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(node.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD))
            {
                IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(new SeparatorMenuItem());

                changeColorItem       = new ButtonMenuItem();
                changeColorItem.Text  = "Change color of this base file...";
                // The parent item's image shows the node's current color.
                changeColorItem.Image = GmsManager.ImageAndFontBase.CreateFilledBitmapColorMutterDatei(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL
                    .ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[node.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD].HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA);

                ecd = new HashSet<Eto.Drawing.Color>();

                // Every tree entry whose key is a base file adds its color, the node's own color
                // included, so the current color is never offered again.
                foreach (var tn in LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.Values)
                    if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(tn.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD))
                    {
                        var tc = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[tn.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD].HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA;
                        ecd.Add(tc);
                    }

                // Only unused colors become sub-items. With five colors in MutterDateiFarbenDict
                // and two of them in use, three sub-items appear. If all are used, the parent item
                // is still added with no sub-items.
                foreach (var colorEntry in GmsManager.Base.MutterDateiFarbenDict)
                    if (!ecd.Contains(colorEntry.Value))
                        changeColorItem.Items.Add(colorEntry.Key,
                            GmsManager.ImageAndFontBase.CreateFilledBitmapColorMutterDatei(colorEntry.Value),
                            HHPKJEPOFGGOKEJCFGODBOIIKCBHMAHDBMCO
                        );

                IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(changeColorItem);

                // The menu field is passed by ref, so after this call the field holds whatever
                // menu GKLEEEKGNPAIEIAIDHLNNNIOPPIEDFKLEDHE leaves there.
                GKLEEEKGNPAIEIAIDHLNNNIOPPIEDFKLEDHE(node, ref IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ);
            }

            #endregion

            #region Remove Base

            // The remember and declare entries exist only in CallingStructure mode.
            if (GGPAHNBEBINEMFGIIHOLFNHCGDHHBMGGFGHL == TreeViewTyp.CallingStructure)
            {
                IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(new SeparatorMenuItem());

                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(node.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD))
                {
                    // The command DIMGOPPABGIDAJJGGCGABKKADNMJMONNJKNN is given through the
                    // constructor, and the image shows the node's base color.
                    rememberItem = new ButtonMenuItem(DIMGOPPABGIDAJJGGCGABKKADNMJMONNJKNN) { Text = "Remember current association for all sub nodes", Image = GmsManager.ImageAndFontBase.CreateFilledBitmapColorMutterDatei(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[node.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD].HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA) };

                    IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(rememberItem);
                }

                // A node can be declared a new base only when its flag is true and its image key
                // is not gdx, lst or log.
                if (
                        node.FAIHMHMILGPEAAPJMJMHFIMMOILBNADIDKEL &&
                        node.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC != FileImageKeys.gdx &&
                        node.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC != FileImageKeys.lst &&
                        node.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC != FileImageKeys.log
                    )
                    IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(
                          "Declare file as a new Base File",
                          GmsManager.ImageAndFontBase.TreeViewFileImages[FileImageKeys.NewBase],
                          IHFJJAJCPOAKGOBGKOKJMOBBPNACJKLANEMA
                       );
            }

            #endregion

            #region Basisdatei zuordnen

            // Association needs more than one tree entry. Even so, if none of the other entries is
            // a base file, "Associate with base file..." is still added with an empty submenu.
            if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.Count > 1)
            {
                IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(new SeparatorMenuItem());

                associateItem       = new ButtonMenuItem();
                associateItem.Text  = "Associate with base file...";
                associateItem.Image = GmsManager.ImageAndFontBase.TreeViewFileImages[FileImageKeys.Base];

                // associateAllItem is always created, but it gets text, an image and a place in
                // the menu only in CallingStructure mode.
                associateAllItem = new ButtonMenuItem();

                if (GGPAHNBEBINEMFGIIHOLFNHCGDHHBMGGFGHL == TreeViewTyp.CallingStructure)
                {
                    associateAllItem.Text  = "Associate + all sub nodes with base file...";
                    associateAllItem.Image = GmsManager.ImageAndFontBase.TreeViewFileImages[FileImageKeys.Base];
                }

                // Targets are all base-file entries except the node's own key. For three entries,
                // one of them the node and one other a base file, each submenu gets one item.
                foreach (var ac in LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.Values)
                    if (
                        ac.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD != node.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD &&
                        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(ac.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD)
                        )
                    {
                        var tm = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[ac.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD];

                        Eto.Drawing.Color color = tm.HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA;
                        // The sub-item text is the base entry's
                        // KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, and its color swatch matches the
                        // recolor menu.
                        associateItem.Items.Add(tm.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD,
                            GmsManager.ImageAndFontBase.CreateFilledBitmapColorMutterDatei(color),
                            HHGABOPIAEOGIIDFLBAAFHNEMMEIBBAJAJAH
                        );

                        // A parallel sub-item goes to the all-sub-nodes menu, using handler
                        // MJOPMHBLIEHEMMJIGCKEDKPBDKEDJGIADFDP instead of
                        // HHGABOPIAEOGIIDFLBAAFHNEMMEIBBAJAJAH.
                        if (GGPAHNBEBINEMFGIIHOLFNHCGDHHBMGGFGHL == TreeViewTyp.CallingStructure)
                            associateAllItem.Items.Add(tm.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD,
                                GmsManager.ImageAndFontBase.CreateFilledBitmapColorMutterDatei(color),
                                MJOPMHBLIEHEMMJIGCKEDKPBDKEDJGIADFDP
                            );
                    }

                IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(associateItem);

                if (GGPAHNBEBINEMFGIIHOLFNHCGDHHBMGGFGHL == TreeViewTyp.CallingStructure)
                    IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(associateAllItem);
            }

            #endregion

            #region Entfernen

            // In CallingStructure mode the remove entry depends on isAssociated; other modes
            // always get "Remove Base file" through RemoveNode.
            if (GGPAHNBEBINEMFGIIHOLFNHCGDHHBMGGFGHL == TreeViewTyp.CallingStructure)
            {
                IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(new SeparatorMenuItem());

                if (isAssociated)
                    IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(
                        "Remove this association",
                        GmsManager.ImageAndFontBase.TreeViewFileImages[FileImageKeys.Remove],
                        HEABDLAPJCODBFDHCMNECOPOHHCBIIGAFAON
                    );
                else
                    IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(
                        "Remove from Project Tree",
                        GmsManager.ImageAndFontBase.TreeViewFileImages[FileImageKeys.RemoveBaseFile],
                        RemoveNode
                    );

                // Offered in CallingStructure mode whatever isAssociated is.
                IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(
                    "Remove all associated files",
                    GmsManager.ImageAndFontBase.TreeViewFileImages[FileImageKeys.Remove],
                    CBACAIJABAILNOJCHIPBCMOEHKMFBOKKAFKB
                );
            }
            else
            {
                IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(new SeparatorMenuItem());

                IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(
                    "Remove Base file",
                    GmsManager.ImageAndFontBase.TreeViewFileImages[FileImageKeys.RemoveBaseFile],
                    RemoveNode
                );
            }

            #endregion

            #region Utility

            // Copy and documentation entries close every menu, whatever the node or mode.
            IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(new SeparatorMenuItem());

            IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(
                  "Copy file name",
                  GmsManager.ImageAndFontBase.ToolTipImages["Copy"],
                  EKGKBFLJNPKKMJANOKPNCGNPMACDEDCMAOMG
                  );

            IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(
                   "Copy folder and file name",
                   GmsManager.ImageAndFontBase.ToolTipImages["Copy"],
                   JENFEIHCMNPKPBGKDHAJDMHCODANPPNEIODM
                   );

            IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(new SeparatorMenuItem());

            // This entry has no image, since null is passed.
            IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ.Items.Add(
                "Show tree view documentation",
                 null,
                JKCMFKINBFPFPIENICMPPMEBHLIKMOMBGBKO
            );

            #endregion
        }
    }
}
