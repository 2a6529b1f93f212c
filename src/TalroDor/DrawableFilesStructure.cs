/*
 * Event handlers for WorkspaceTree nodes that change which files are linked to a CompileFileInfo
 * held in the ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC dictionary of
 * LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL. Most handlers start from the node at index
 * PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN() in HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB and use
 * BJHIGIOPKNEAILCHIGBMFCFHPKNEGEPOGCLK to reach the parent node, whose path is the dictionary key.
 * The two removal handlers drop paths from the parser's FKDGJLGJGACPABHJACIOKIDAHEJCIBHHHPIO
 * collection and clear related state. They then call IJNALFJBJMOGFAPCFMLJAPILALNMJHDOLNJO with the
 * main file and the ".fil" name, followed by IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED.
 * GKLEEEKGNPAIEIAIDHLNNNIOPPIEDFKLEDHE builds a "Called by files..." submenu and stores the main
 * file in KonnektorForRootSelection, which TriggerFirstClickedByIndex reads when one of those
 * items is clicked. Every handler catches its exceptions; all but the submenu builder log them
 * through AppShell.ErrorLog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Eto.Drawing;
using Eto.Forms;


namespace WorkspaceTrees
{
	partial class WorkspaceTree : Drawable
	{
		/// <summary>
		/// Unlinks every path in the parser's FKDGJLGJGACPABHJACIOKIDAHEJCIBHHHPIO at once; the
		/// parser is keyed by the selected node's parent path, so the handler acts on the base file
		/// above the clicked node.
		/// </summary>
		void CBACAIJABAILNOJCHIPBCMOEHKMFBOKKAFKB(object sender, EventArgs e)
		{
			try
			{
				string gogogo = BJHIGIOPKNEAILCHIGBMFCFHPKNEGEPOGCLK(HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN()]).DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD;
				
				if (!LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(gogogo))
				{
					AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error: The base file could not be found.", 
						GmsManager.Severity.critical, true);
					return;
				}
				
				CompileResults.CompileFileInfo parser = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[gogogo];
				string mainFile = parser.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD;
				// Snapshot to an array because the loop removes items from this same collection,
				// and changing a standard collection while enumerating it throws.
				string[] RootsAsStrings = parser.FKDGJLGJGACPABHJACIOKIDAHEJCIBHHHPIO.ToArray();
				
				// Each path gets three steps: it is removed from the collection,
				// LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP is cleared on its
				// JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE entry if one exists, and its own parser is
				// dropped from the dictionary if present.
				for (int zzz = 0; zzz < RootsAsStrings.Length; zzz++)
				{
					parser.FKDGJLGJGACPABHJACIOKIDAHEJCIBHHHPIO.Remove(RootsAsStrings[zzz]);
					
					if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(RootsAsStrings[zzz]))
						LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[RootsAsStrings[zzz]].LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP = null;
					
					if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(RootsAsStrings[zzz]))
						LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.Remove(RootsAsStrings[zzz]);
				}
				
				// The file name argument is KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN plus ".fil", so a
				// value of "proj" gives "proj.fil".
				IJNALFJBJMOGFAPCFMLJAPILALNMJHDOLNJO(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.CHIIPFBDIOPMBKNKEKJDJPNMPGNKHBDJJHAJ, parser.PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), mainFile, parser.KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".fil");
				LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED();
 			}
			catch(Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15714", 
					GmsManager.Severity.Normal, true);
			}
		}
		
		/// <summary>
		/// Unlinks only the clicked node, using the same per-path steps as the loop in
		/// CBACAIJABAILNOJCHIPBCMOEHKMFBOKKAFKB, plus a KCPONGMDEGCOOAMLFIMIPAHCBBHOIFFPAENC call
		/// when the path is in HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.
		/// </summary>
		internal void HEABDLAPJCODBFDHCMNECOPOHHCBIIGAFAON(object sender, EventArgs e)
		{
			try
			{
				WorkspaceTreeNode clicked = HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN()];
				string parentPath = BJHIGIOPKNEAILCHIGBMFCFHPKNEGEPOGCLK(clicked).DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD;
				CompileResults.CompileFileInfo parser;
				
				// At top level the parser comes from GetAssociatedBaseFile; below it, the parser
				// is keyed by the parent's path, and a missing key is logged as critical.
				if (StackentryParent == null)
				{
					parser = GetAssociatedBaseFile(clicked);
				}
				else
				{
					if (!LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(parentPath))
					{
						AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error: The base file could not be found.", 
							GmsManager.Severity.critical, true);
						return;
					}
					parser = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[parentPath];
				}
				
				// A null parser ends the handler without any log entry.
				if (parser == null)
					return;
				
				string mainFile = parser.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD;
				
				// The main file itself is never unlinked: CAHFCCNPAALMIGGBFGCCMDIAKEKFNCFIAGJD
				// receives its parser, and all the removal steps below are skipped.
				if (clicked.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD == mainFile)
				{
					LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CAHFCCNPAALMIGGBFGCCMDIAKEKFNCFIAGJD(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[mainFile], true, null);
					return;
				}
				
				parser.FKDGJLGJGACPABHJACIOKIDAHEJCIBHHHPIO.Remove(clicked.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD);
				
				if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(clicked.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD))
					LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[clicked.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD].LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP = null;
				
				if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(clicked.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD))
					LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.Remove(clicked.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD);
				
				if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(clicked.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD))
					LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.KCPONGMDEGCOOAMLFIMIPAHCBBHOIFFPAENC(clicked.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD, null, false, true, false);
				
				// Same closing pair as in CBACAIJABAILNOJCHIPBCMOEHKMFBOKKAFKB, here called
				// through HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.
				LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IJNALFJBJMOGFAPCFMLJAPILALNMJHDOLNJO(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.CHIIPFBDIOPMBKNKEKJDJPNMPGNKHBDJJHAJ, parser.PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), mainFile, parser.KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".fil");
				LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED();
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error removing association", 
					GmsManager.Severity.critical, true);
			}
		}
		
		/// <summary>
		/// Finds the selected node's parent, scrolls to it and refreshes the view, then passes the
		/// selected path to HHGABOPIAEOGIIDFLBAAFHNEMMEIBBAJAJAH with the parent's parser, or to
		/// OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ when there is none.
		/// </summary>
		void IHFJJAJCPOAKGOBGKOKJMOBBPNACJKLANEMA(object sender, EventArgs e)
		{
			WorkspaceTreeNode parent = null;
			
			try
			{
				string path = HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN()].DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD;
				
				// In the CallingStructure view the parent comes from the node itself, and when
				// FAIHMHMILGPEAAPJMJMHFIMMOILBNADIDKEL is set the path is also removed from both
				// of the parent's collections; other views look the parent up by path under
				// IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.
				if (GGPAHNBEBINEMFGIIHOLFNHCGDHHBMGGFGHL == GmsManager.TreeViewTyp.CallingStructure)
				{
					WorkspaceTreeNode clicked = HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN()];
					parent = BJHIGIOPKNEAILCHIGBMFCFHPKNEGEPOGCLK(clicked);
					
					if (clicked.FAIHMHMILGPEAAPJMJMHFIMMOILBNADIDKEL)
					{
						parent.IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC.Remove(clicked.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD);
						parent.OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA.Remove(clicked.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD);
					}
				}
				else
				{
					parent = BJHIGIOPKNEAILCHIGBMFCFHPKNEGEPOGCLK(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF, path);
				}
				
				if (parent != null)
					ScrollToEntry(parent);
				
				// These two refresh calls run whether or not a parent was found; Invalidate asks
				// the control to repaint.
				CPGGHPANGNDJFFIMKNIIBBABGBLDKHHJKMDL();
				LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
				
				// HHGABOPIAEOGIIDFLBAAFHNEMMEIBBAJAJAH needs both a parent and a parser stored
				// under its path; otherwise OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ gets the path
				// with Colors.White and fixed flags.
				if (parent != null && LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(parent.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD))
					LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HHGABOPIAEOGIIDFLBAAFHNEMMEIBBAJAJAH(path, LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[parent.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD]);
				else
					LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(path, null, Colors.White, null, 
						true, true, true, true, GmsManager.ErrorType.none, true);
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error creating base file", 
					GmsManager.Severity.critical, true);
			}
		}
		
		/// <summary>
		/// Copies only the file name, so "/a/b/c.txt" gives "c.txt";
		/// FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF is called once for the null check and again for the
		/// value.
		/// </summary>
		void EKGKBFLJNPKKMJANOKPNCGNPMACDEDCMAOMG(object sender, EventArgs e)
		{
			try
			{
				if (FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF() != null)
				{	
					Clipboard ligne = new Clipboard();
					// Setting Text on a new Eto Clipboard places the string on the system
					// clipboard.
					ligne.Text = System.IO.Path.GetFileName(FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF().DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD);
				}
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "TV1082", GmsManager.Severity.Normal, false);
			}
		}
		/// <summary>
		/// Same as EKGKBFLJNPKKMJANOKPNCGNPMACDEDCMAOMG, but copies the full path unchanged.
		/// </summary>
		void JENFEIHCMNPKPBGKDHAJDMHCODANPPNEIODM(object sender, EventArgs e)
		{
			try
			{
				if (FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF() != null)
				{	
					Clipboard ligne = new Clipboard();
					ligne.Text = FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF().DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD;
				}
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "TV1083", GmsManager.Severity.Normal, false);
			}
		}
		
		/// <summary>
		/// Opens the file named by a "Called by files..." item at its row, using the
		/// KonnektorForRootSelection value stored when that menu was built.
		/// </summary>
		void TriggerFirstClickedByIndex(object sender, EventArgs e)
		{
			try
			{
				Eto.Forms.MenuItem item = (Eto.Forms.MenuItem)sender;
				
				string filenameFoundToBeShowed;
				
				// Menu item text has the form "path - Row: n", as built in GKLEEEKGNPAIEIAIDHLNNNIOPPIEDFKLEDHE;
				// the path is everything before the separator.
				int sepIdx = item.Text.IndexOf(" - Row: ");
				// If the separator is missing, IndexOf returns -1, Substring throws, and the catch
				// logs "Error opening file.".
				filenameFoundToBeShowed = item.Text.Substring(0, sepIdx);
				
				// A file that no longer exists is skipped without any message.
				if (!File.Exists(filenameFoundToBeShowed))
					return;
				
				int rowFoundIndex;
				// Shown rows are one-based, so "Row: 12" becomes index 11; a failed parse leaves
				// 0, which becomes -1 and is clamped to 0, the first row.
				Int32.TryParse(item.Text.Substring(sepIdx + " - Row: ".Length), out rowFoundIndex);
				rowFoundIndex--;
				rowFoundIndex = Math.Max(rowFoundIndex, 0);
				
				// Runs for every existing file, even when KonnektorForRootSelection is null and
				// nothing is opened afterward.
				LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
				
				if (KonnektorForRootSelection != null)
				{
					if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(KonnektorForRootSelection))
					{
						// The next line indexes HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ by the file,
						// so the file must be present there after this call; if it is not, the
						// catch logs the error. LNHJLNMPLOMCHPKAKLCPELMMAEINFMBPPNJL receives the
						// zero-based row.
						LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.INKHJLHFMCMCEMGDKDDMGNNIOIODJPJMIPKA(filenameFoundToBeShowed, KonnektorForRootSelection, 
							true, false, GmsManager.ErrorType.none);
						LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[filenameFoundToBeShowed].LNHJLNMPLOMCHPKAKLCPELMMAEINFMBPPNJL(rowFoundIndex, 0, 0, "", true, false, true);
					}
				}
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error opening file.", 
					GmsManager.Severity.critical);
			}
		}
		
		/// <summary>
		/// Appends to cm a submenu listing the files that include the hovered node's path, each
		/// item showing one row.
		/// </summary>
		void GKLEEEKGNPAIEIAIDHLNNNIOPPIEDFKLEDHE(WorkspaceTreeNode hov, ref ContextMenu cm)
		{	
			
			try
			{
				string wi = hov.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD;
				
				Dictionary<string, int> daba = new Dictionary<string, int>(GmsManager.Base.stringComparer);
				
				// The parser key is the project's main file at top level, else the parent's path,
				// matching HEABDLAPJCODBFDHCMNECOPOHHCBIIGAFAON.
				string filenameK = StackentryParent == null
					? GetAssociatedBaseFile(hov).KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD
					: BJHIGIOPKNEAILCHIGBMFCFHPKNEGEPOGCLK(hov).DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD;
				
				if (!LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(filenameK))
					return;
					
				CompileResults.CompileFileInfo derParser = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[filenameK];
				
				// A path that is not a key of the parser's EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG
				// gets no submenu.
				if (!derParser.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG.ContainsKey(wi))
					return;
				
				// Set before the search, even when no callers are found, because the submenu items
				// read it when clicked.
				KonnektorForRootSelection = derParser.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD;
				
				// Searches from the .fil path built from PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC()
				// and KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN, and fills daba with file path to
				// zero-based row.
				derParser.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.FindIncludingFiles(Path.Combine(derParser.PBJOCLIGHDGBGOKBPOCMHGEKKCDNDJLGFLAC(), derParser.KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".fil"), 
				                                              wi, derParser.CIJPFGNCFEKCGGKIKIJFCMPOOCJKHEHOJHEN, 
				                                              derParser.PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), out daba);
				
				// An empty result adds nothing to the menu.
				if (daba.Count > 0)
				{
					ButtonMenuItem zk = new ButtonMenuItem { Text = "Called by files..." };
					
					foreach (KeyValuePair<string, int> dkd in daba)
					{
						// The text must keep the "path - Row: n" form that
						// TriggerFirstClickedByIndex splits; a value of 4 shows "Row: 5" and opens
						// index 4.
						zk.Items.Add(new ButtonMenuItem(TriggerFirstClickedByIndex) { Text = dkd.Key + " - Row: " + (dkd.Value + 1), Image = null });
					}
					cm.Items.Add(zk);
				}
			}
			catch (Exception)
			{}
		}
	}
}
