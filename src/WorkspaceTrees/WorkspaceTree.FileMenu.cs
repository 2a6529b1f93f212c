/*
 * Chooses and builds the right-click menu for a workspace tree node, and finds which base file a
 * node is tied to. The selection method picks a prebuilt menu or one rebuilt by
 * BuildFileContextMenu. The choice depends on the view type, a null field on the node, a node flag
 * and the node's image key. Whichever menu wins is stored in a shared field and given an ID, so
 * later code can read that field. BuildFileContextMenu makes a new menu on each call and fills it
 * by node kind: open/close, base-file declaration and selection, name copying, and a documentation
 * link.
 */
using System;
using Eto.Forms;
using Eto.Drawing;

namespace WorkspaceTrees
{
	internal partial class WorkspaceTree : Drawable
	{
		/// <summary>
		/// Two lookups run in order. First the tab entries are searched, and the first entry whose
		/// key equals the node's key is returned, even if its value is null. Only when no tab
		/// matches are the base nodes scanned. Returns null when neither search matches.
		/// </summary>
		internal CompileResults.CompileFileInfo GetAssociatedBaseFile(WorkspaceTreeNode node)
		{
			if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL != null
			    && LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE != null
			    && LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count > 0)
			{
				foreach (TabStrips.TabStrip.StripTab entry in LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE)
				{
					if (entry.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD == node.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD)
					{
						return entry.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP;
					}
				}
			}
			// A base node qualifies only if its collection holds this node's key and its own key
			// has a compile entry. The first such node in dictionary enumeration order wins.
			foreach (WorkspaceTreeNode baseNode in LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.Values)
			{
				if (baseNode.HIBJJPKCEECKGIIAHGCCLKFCJPLAALLJOHHH != null && baseNode.HIBJJPKCEECKGIIAHGCCLKFCJPLAALLJOHHH.Contains(node.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD) && LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(baseNode.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD))
				{
					return LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[baseNode.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD];
				}
			}
			return null;
		}

		/// <summary>
		/// Branch order matters. A node with a null field in the calling-structure view takes the
		/// first branch even if it is also flagged. Flagged nodes in other views get a freshly
		/// built file menu.
		/// </summary>
		private void FBHKAEOMNODBNDNKLOIPLJBIJJDMFEJNHKLK(WorkspaceTreeNode node)
		{
			FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;

			if (node.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB == null
			    && GGPAHNBEBINEMFGIIHOLFNHCGDHHBMGGFGHL == GmsManager.TreeViewTyp.CallingStructure)
			{
				// The helper is called with false here and with true for base nodes below. Both
				// paths then use the same prebuilt menu field.
				CMPIHPAINBEIADCNLENEKGNHGJLMIBPCJNKN(node, false);
				MCFKDOPDINADFLFEMGBKKHMKDDPKFDLJLEGM = IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ;
			}
			else if (node.FAIHMHMILGPEAAPJMJMHFIMMOILBNADIDKEL)
			{
				if (GGPAHNBEBINEMFGIIHOLFNHCGDHHBMGGFGHL == GmsManager.TreeViewTyp.CallingStructure)
				{
					MCFKDOPDINADFLFEMGBKKHMKDDPKFDLJLEGM = IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ;
				}
				else
				{
					BuildFileContextMenu(node);
					MCFKDOPDINADFLFEMGBKKHMKDDPKFDLJLEGM = EPGPCLPGHIPAKGAFIAEHDGCLKKKLGDIBIMDI;
				}
			}
			else if (GGPAHNBEBINEMFGIIHOLFNHCGDHHBMGGFGHL != GmsManager.TreeViewTyp.CallingStructure
			         && node.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC == GmsManager.FileImageKeys.Base)
			{
				// Base-keyed nodes outside the calling-structure view go through the helper rather
				// than getting the per-node file menu.
				CMPIHPAINBEIADCNLENEKGNHGJLMIBPCJNKN(node, true);
				MCFKDOPDINADFLFEMGBKKHMKDDPKFDLJLEGM = IGICFFBBKIOHBGJBALOCIJPOMBLOBOJHOAMJ;
			}
			else
			{
				BuildFileContextMenu(node);
				MCFKDOPDINADFLFEMGBKKHMKDDPKFDLJLEGM = EPGPCLPGHIPAKGAFIAEHDGCLKKKLGDIBIMDI;
			}

			// The ID is set after the branch so it applies to whichever menu was chosen.
			MCFKDOPDINADFLFEMGBKKHMKDDPKFDLJLEGM.ID = FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF().DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD;

			// Only on Linux is the menu attached to the control's ContextMenu property. On other
			// systems it is only kept in the field.
			if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux)
			{
				ContextMenu = MCFKDOPDINADFLFEMGBKKHMKDDPKFDLJLEGM;
			}
		}

		private void BuildFileContextMenu(WorkspaceTreeNode node)
		{
			WorkspaceTreeNode baseNode = BJHIGIOPKNEAILCHIGBMFCFHPKNEGEPOGCLK(node);
			// A new menu is created on each call, so items from the previously clicked node do not
			// pile up.
			EPGPCLPGHIPAKGAFIAEHDGCLKKKLGDIBIMDI = new ContextMenu();

			// Only in the calling-structure view, and only when the node's base node has a compile
			// entry. The item's image is filled with that base file's color.
			if (GGPAHNBEBINEMFGIIHOLFNHCGDHHBMGGFGHL == GmsManager.TreeViewTyp.CallingStructure
			    && LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(baseNode.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD))
			{
				ButtonMenuItem rememberItem = new ButtonMenuItem(DIMGOPPABGIDAJJGGCGABKKADNMJMONNJKNN) { Text = "Remember current association for all sub nodes", Image = (Image)GmsManager.ImageAndFontBase.CreateFilledBitmapColorMutterDatei(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[baseNode.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD].HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA) };
				EPGPCLPGHIPAKGAFIAEHDGCLKKKLGDIBIMDI.Items.Add(rememberItem);
			}

			// An OpenedFolder key gives "Close" and any other key gives "Open". Both items share
			// one handler.
			if (node.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC == GmsManager.FileImageKeys.OpenedFolder)
			{
				EPGPCLPGHIPAKGAFIAEHDGCLKKKLGDIBIMDI.Items.Add("Close", (Image)null, JEGNPDFEMBCALGPKEKEBCAMOADAPDFFIIAMJ);
			}
			else
			{
				EPGPCLPGHIPAKGAFIAEHDGCLKKKLGDIBIMDI.Items.Add("Open", GmsManager.ImageAndFontBase.SymbolLeistenImages["openfolder"], JEGNPDFEMBCALGPKEKEBCAMOADAPDFFIIAMJ);
			}

			// gdx, lst and log files and every folder key skip the whole base-file section.
			if (node.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC != GmsManager.FileImageKeys.gdx
			    && node.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC != GmsManager.FileImageKeys.lst
			    && node.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC != GmsManager.FileImageKeys.log
			    && !GmsManager.Base.FolderImageKeys.Contains(node.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC))
			{
				EPGPCLPGHIPAKGAFIAEHDGCLKKKLGDIBIMDI.Items.Add(new SeparatorMenuItem());

				// Declaring is offered only when the base-node dictionary is null or does not
				// already hold this node's key.
				if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF == null
				    || !LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.ContainsKey(node.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD))
				{
					EPGPCLPGHIPAKGAFIAEHDGCLKKKLGDIBIMDI.Items.Add("Declare file as a new Base File", GmsManager.ImageAndFontBase.TreeViewFileImages[GmsManager.FileImageKeys.NewBase],
						IHFJJAJCPOAKGOBGKOKJMOBBPNACJKLANEMA);
				}

				ButtonMenuItem baseFileItem = new ButtonMenuItem();
				baseFileItem.Text = "Select associated Base File...";
				baseFileItem.Image = GmsManager.ImageAndFontBase.TreeViewFileImages[GmsManager.FileImageKeys.Base];

				if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF != null)
				{
					foreach (WorkspaceTreeNode candidate in LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.Values)
					{
						if (candidate == node)
						{
							continue;
						}

						if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(candidate.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD))
						{
							CompileResults.CompileFileInfo baseFile = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[candidate.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD];
							Color color = baseFile.HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA;
							baseFileItem.Items.Add(baseFile.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, GmsManager.ImageAndFontBase.CreateFilledBitmapColorMutterDatei(color), HHGABOPIAEOGIIDFLBAAFHNEMMEIBBAJAJAH);
						}
					}
				}

				if (node.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC != GmsManager.FileImageKeys.Base)
				{
					baseFileItem.Items.Add("<none>", (Image)null, HEABDLAPJCODBFDHCMNECOPOHHCBIIGAFAON);
				}

				EPGPCLPGHIPAKGAFIAEHDGCLKKKLGDIBIMDI.Items.Add(baseFileItem);

				// The menu is passed by ref, so the helper may add items to it or replace it.
				GKLEEEKGNPAIEIAIDHLNNNIOPPIEDFKLEDHE(node, ref EPGPCLPGHIPAKGAFIAEHDGCLKKKLGDIBIMDI);
			}

			if (GmsManager.Base.FolderImageKeys.Contains(node.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC))
			{
				EPGPCLPGHIPAKGAFIAEHDGCLKKKLGDIBIMDI.Items.Add(new SeparatorMenuItem());
				// The folder key is stored on the shared object before the "Add New File" item is
				// wired, so its handler knows the target folder.
				LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PEHCIIFPCMEMLLPEEFPKGOFCLOOKEJJDOLOA = node.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD;
				EPGPCLPGHIPAKGAFIAEHDGCLKKKLGDIBIMDI.Items.Add("Add New File...", GmsManager.ImageAndFontBase.SymbolLeistenImages["NewDocument"],
					LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.KKKOOADNBDMAJEDLLIPAIJDPGCOJBEOHDFEA);
				// Uses the same handler as "Copy folder and file name" on file nodes.
				EPGPCLPGHIPAKGAFIAEHDGCLKKKLGDIBIMDI.Items.Add("Copy folder name", GmsManager.ImageAndFontBase.ToolTipImages["Copy"],
					JENFEIHCMNPKPBGKDHAJDMHCODANPPNEIODM);
			}
			else
			{
				EPGPCLPGHIPAKGAFIAEHDGCLKKKLGDIBIMDI.Items.Add(new SeparatorMenuItem());
				EPGPCLPGHIPAKGAFIAEHDGCLKKKLGDIBIMDI.Items.Add("Copy file name", GmsManager.ImageAndFontBase.ToolTipImages["Copy"],
					EKGKBFLJNPKKMJANOKPNCGNPMACDEDCMAOMG);
				EPGPCLPGHIPAKGAFIAEHDGCLKKKLGDIBIMDI.Items.Add("Copy folder and file name", GmsManager.ImageAndFontBase.ToolTipImages["Copy"],
					JENFEIHCMNPKPBGKDHAJDMHCODANPPNEIODM);
			}

			// The documentation item is added for every node kind, after a separator.
			EPGPCLPGHIPAKGAFIAEHDGCLKKKLGDIBIMDI.Items.Add(new SeparatorMenuItem());
			EPGPCLPGHIPAKGAFIAEHDGCLKKKLGDIBIMDI.Items.Add("Show tree view documentation", (Image)null, JKCMFKINBFPFPIENICMPPMEBHLIKMOMBGBKO);
		}

		/// <summary>
		/// The field being null selects one of two documentation pages. Any exception is logged
		/// with code TV1085 at normal severity instead of propagating out of the click event.
		/// </summary>
		private void JKCMFKINBFPFPIENICMPPMEBHLIKMOMBGBKO(object sender, EventArgs e)
		{
			try
			{
				if (FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA == null)
				{
					GmsManager.HelpKlasse.ShowHelp("https://www.product.example/documentation/#IncludeStructure");
				}
				else
				{
					GmsManager.HelpKlasse.ShowHelp("https://www.product.example/documentation/#FileStructure");
				}
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "TV1085", GmsManager.Severity.Normal, false);
			}
		}
	}
}
