using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Eto.Drawing;
using Eto.Forms;

using TalroDor.Common;
using TalroDor.Parsing;
using TalroDor.Tools;

namespace TalroDor
{
	partial class DrawableFilesStructure : Drawable 
	{
		void SetKonnektorForRootSelection(object sender, EventArgs e)
		{
			try
			{
				string gogogo = GetParent(LiniestackFilenameUnclicked[PidxStart()]).P4M;
				
				if (!Zeichner.ParserInstances.ContainsKey(gogogo))
				{
					HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error: The base file could not be found.", 
						GmsManager.Severity.critical, true);
					return;
				}
				
				Orig parser = Zeichner.ParserInstances[gogogo];
				string mainFile = parser.MainFile;
				// Copy the roots into an array first, because the loop removes entries from
				// KonnektorRootsUnclicked and cannot enumerate that collection while changing it.
				string[] RootsAsStrings = parser.KonnektorRootsUnclicked.ToArray();
				
				for (int zzz = 0; zzz < RootsAsStrings.Length; zzz++)
				{
					parser.KonnektorRootsUnclicked.Remove(RootsAsStrings[zzz]);
					
					if (Zeichner.FileList.NameToRow.HasEntry(RootsAsStrings[zzz]))
						Zeichner.FileList.NameToRow[RootsAsStrings[zzz]].AssignedParser = null;
					
					if (Zeichner.ParserInstances.ContainsKey(RootsAsStrings[zzz]))
						Zeichner.ParserInstances.Remove(RootsAsStrings[zzz]);
				}
				
				BuildStructure(Zeichner.MainForm.CurrentMode, parser.GetRootDirectory(), mainFile, parser.ProjectName + ".fil");
				Zeichner.UpdateAll();
 			}
			catch(Exception ex)
			{
				HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15714", 
					GmsManager.Severity.Normal, true);
			}
		}
		
		internal void SetParserForKonnektor(object sender, EventArgs e)
		{
			try
			{
				DrawFileObject clicked = LiniestackFilenameUnclicked[PidxStart()];
				string parentPath = GetParent(clicked).P4M;
				Orig parser;
				
				// Without a stack parent the parser is found from the clicked entry's main path;
				// otherwise it must be registered under the parent's path.
				if (StackentryParent == null)
				{
					parser = FindMainPath(clicked);
				}
				else
				{
					if (!Zeichner.ParserInstances.ContainsKey(parentPath))
					{
						HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error: The base file could not be found.", 
							GmsManager.Severity.critical, true);
						return;
					}
					parser = Zeichner.ParserInstances[parentPath];
				}
				
				if (parser == null)
					return;
				
				string mainFile = parser.MainFile;
				
				// Detaching the main file itself removes the whole project instead of a single
				// linked sub-file.
				if (clicked.P4M == mainFile)
				{
					Zeichner.RemoveProject(mainFile);
					return;
				}
				
				// The sub-file is dropped from the roots, its file-list row loses its parser and
				// its own parser entry goes, so the rebuild below no longer links it.
				parser.KonnektorRootsUnclicked.Remove(clicked.P4M);
				
				if (Zeichner.FileList.NameToRow.HasEntry(clicked.P4M))
					Zeichner.FileList.NameToRow[clicked.P4M].AssignedParser = null;
				
				if (Zeichner.ParserInstances.ContainsKey(clicked.P4M))
					Zeichner.ParserInstances.Remove(clicked.P4M);
				
				// An open tab of the detached file is closed so it is not left bound to the
				// removed parser.
				if (Zeichner.OpenFiles.ContainsKey(clicked.P4M))
					FileManager.MainForm.CloseFileTab(clicked.P4M);
				
				Zeichner.CallingTree.BuildStructure(Zeichner.MainForm.CurrentMode, parser.GetRootDirectory(), mainFile, parser.ProjectName + ".fil");
				Zeichner.UpdateAll();
			}
			catch (Exception ex)
			{
				HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error removing association", 
					GmsManager.Severity.critical, true);
			}
		}
		
		void AssignParsers(object sender, EventArgs e)
		{
			DrawFileObject parent = null;
			
			try
			{
				string path = LiniestackFilenameUnclicked[PidxStart()].P4M;
				
				// In the calling structure a linked entry is unhooked from its parent's children
				// and targets before the tree is refreshed.
				if (TreeViewProjectTyp == GmsManager.TreeViewTyp.CallingStructure)
				{
					DrawFileObject clicked = LiniestackFilenameUnclicked[PidxStart()];
					parent = GetParent(clicked);
					
					if (clicked.IsKonnektor)
					{
						parent.KonnektorChildren.Remove(clicked.P4M);
						parent.KonnektorTargets.Remove(clicked.P4M);
					}
				}
				else
				{
					parent = GetParent(Zeichner.CallingTree.DicFilenameLineMapUnclicked, path);
				}
				
				if (parent != null)
					ScrollToEntry(parent);
				
				RefreshStructure();
				Zeichner.FileList.Canvas.Invalidate();
				
				// Parsers are assigned only when the parent has a registered parser; otherwise the
				// file is just opened in a tab.
				if (parent != null && Zeichner.ParserInstances.ContainsKey(parent.P4M))
					Zeichner.AssignParsers(path, Zeichner.ParserInstances[parent.P4M]);
				else
					FileManager.MainForm.OpenFileTab(path, null, Colors.White, null, 
						true, true, true, true, GmsManager.ErrorType.none, true);
			}
			catch (Exception ex)
			{
				HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error creating base file", 
					GmsManager.Severity.critical, true);
			}
		}
		
		void CopyName(object sender, EventArgs e)
		{
			try
			{
				if (FileToBeCopied() != null)
				{	
					Clipboard ligne = new Clipboard();
					ligne.Text = System.IO.Path.GetFileName(FileToBeCopied().P4M);
				}
			}
			catch (Exception ex)
			{
				HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "TV1082", GmsManager.Severity.Normal, false);
			}
		}
		void CopyName2(object sender, EventArgs e)
		{
			try
			{
				if (FileToBeCopied() != null)
				{	
					Clipboard ligne = new Clipboard();
					ligne.Text = FileToBeCopied().P4M;
				}
			}
			catch (Exception ex)
			{
				HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "TV1083", GmsManager.Severity.Normal, false);
			}
		}
		
		void TriggerFirstClickedByIndex(object sender, EventArgs e)
		{
			try
			{
				Eto.Forms.MenuItem item = (Eto.Forms.MenuItem)sender;
				
				string filenameFoundToBeShowed;
				
				// Menu item text has the form "path - Row: n", as built in AddCallingFilestoMenu;
				// the path is everything before the separator.
				int sepIdx = item.Text.IndexOf(" - Row: ");
				filenameFoundToBeShowed = item.Text.Substring(0, sepIdx);
				
				if (!FileTools.FileExists(filenameFoundToBeShowed))
					return;
				
				int rowFoundIndex;
				// The menu shows rows one-based, so the parsed number is decremented; a failed
				// parse gives 0, which becomes -1 and is clamped to 0. For example "Row: 12" opens
				// line index 11.
				Int32.TryParse(item.Text.Substring(sepIdx + " - Row: ".Length), out rowFoundIndex);
				rowFoundIndex--;
				rowFoundIndex = Math.Max(rowFoundIndex, 0);
				
				FileManager.MainForm.Zeichner.FileList.UpdateView();
				
				if (KonnektorForRootSelection != null)
				{
					if (FileManager.MainForm.Zeichner.ParserInstances.ContainsKey(KonnektorForRootSelection))
					{
						// The file must be opened for the parser before the line command runs,
						// since OpenFiles is indexed by the same path right after.
						FileManager.MainForm.OpenFileForParser(filenameFoundToBeShowed, KonnektorForRootSelection, 
							true, false, GmsManager.ErrorType.none);
						FileManager.MainForm.Zeichner.OpenFiles[filenameFoundToBeShowed].PerformCommandPerLine(rowFoundIndex, 0, 0, "", true, false, true);
					}
				}
			}
			catch (Exception ex)
			{
				HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error opening file.", 
					GmsManager.Severity.critical);
			}
		}
		
		void AddCallingFilestoMenu(DrawFileObject hov, ref ContextMenu cm)
		{	
			
			try
			{
				string wi = hov.P4M;
				
				Dictionary<string, int> daba = new Dictionary<string, int>(GmsManager.Base.stringComparer);
				
				// The parser key is the project's main file at top level, else the parent's path,
				// matching SetParserForKonnektor.
				string filenameK = StackentryParent == null
					? FindMainPath(hov).MainFile
					: GetParent(hov).P4M;
				
				if (!Zeichner.ParserInstances.ContainsKey(filenameK))
					return;
					
				Orig derParser = Zeichner.ParserInstances[filenameK];
				
				if (!derParser.Aufgerufene.CalledFiles.ContainsKey(wi))
					return;
				
				// Remembered for TriggerFirstClickedByIndex, which opens the chosen caller only
				// while this main file still has a parser.
				KonnektorForRootSelection = derParser.MainFile;
				
				derParser.Aufgerufene.CalledFileExecutesPerLine(Path.Combine(derParser.GetProjectDirectory(), derParser.ProjectName + ".fil"), 
				                                              wi, derParser.SearchPaths, 
				                                              derParser.GetRootDirectory(), out daba);
				
				// The submenu is added only when at least one calling file was found.
				if (daba.Count > 0)
				{
					ButtonMenuItem zk = new ButtonMenuItem { Text = "Called by files..." };
					
					foreach (KeyValuePair<string, int> dkd in daba)
					{
						// The stored row is zero-based and shown one-based;
						// TriggerFirstClickedByIndex parses this text back, so both sides must
						// keep the same separator.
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
