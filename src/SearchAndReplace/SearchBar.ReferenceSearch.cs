/*
 * Builds the symbol search results for one search word from compiled reference data rather than
 * from scanning text. Entries for that word are grouped into one result per file and line, and
 * each result is kept both in a flat list and in a dictionary keyed by file name. A second pass
 * fills each result's line text from the open tab for that file or from the file on disk. Replace
 * controls are disabled first, and errors in the tab reset and line-text passes are swallowed
 * without notice.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SearchAndReplace
{
	internal partial class SearchBar : GmsManager.Base
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void GetFilesFromSchnuffelstruktur(CompileResults.ReferenceData gmsCodeDefListAsClassSub, string searchString1)
		{
			int ii;
			List<GmsManager.DeklarationDefinitionAssignStruct> gmscode;
			GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse lf;
			string dn;
			int z, zs;
			GmsManager.DeclDefEnum dd;

			// Both controls are switched off before any lookup, so they stay disabled even when
			// the method returns early with no results.
			DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.LLMKLMHFEDKCHJECIHOMIIHFJMBHPJEKHKPI.Enabled = false;
			DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.INLMDPAKPEMPHCKOCJADCOKIIONLCCOBKFEK.Enabled = false;
			DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.LLMKLMHFEDKCHJECIHOMIIHFJMBHPJEKHKPI.ToolTip = "Replace does not work when searching for symbols from the reference file (because the reference file does not point to the actual position of the symbols).";
			DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.INLMDPAKPEMPHCKOCJADCOKIIONLCCOBKFEK.ToolTip = "Replace does not work when searching for symbols from the reference file (because the reference file does not point to the actual position of the symbols).";

			try
			{
				// Every open tab gets a fresh folding-position list on its first member. The
				// second list is reset only when the lookup returns non-null and its key differs
				// from the tab's.
				foreach (TextEditing.DocumentTab fctb_ in LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.Values)
				{
					fctb_.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD = new List<GmsManager.CodeFoldingPositionStruct>();
					if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
					{
						continue;
					}
					if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD == fctb_.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)
					{
						continue;
					}
					fctb_.BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD = new List<GmsManager.CodeFoldingPositionStruct>();
				}
			}
			catch (Exception)
			{
			}

			// The search type and result containers are reset before the null checks, so an early
			// return leaves an empty symbol result set instead of stale results.
			GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC = GmsManager.SearchType.Symbols;
			ANPMDCGLIIJELIKFAOFNMGKBMFEBBIJIKGFD = GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC;
			FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL = new List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse>();
			LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM = new Dictionary<string, List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse>>(stringComparer);
			ii = 0;

			if (gmsCodeDefListAsClassSub == null || gmsCodeDefListAsClassSub.ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE == null || searchString1 == null)
			{
				return;
			}
			if (!gmsCodeDefListAsClassSub.ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE.ContainsKey(searchString1))
			{
				return;
			}

			gmscode = gmsCodeDefListAsClassSub.ENKNNLPGOMKGFOEJOLCBAFGNCHJLELKHBNOE[searchString1];
			lf = null;
			for (int i = 0; i < gmscode.Count; i++)
			{
				dn = gmscode[i].DateiName;
				if (dn == null)
				{
					continue;
				}
				if (!LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.ContainsKey(dn))
				{
					LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.Add(dn, new List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse>());
				}

				GmsManager.DeklarationDefinitionAssignStruct def = gmscode[i];
				z = def.ZeilenNrInDatei;
				zs = def.PositionInZeile;
				dd = def.declDef;

				// Only the previous result is compared, so entries for the same file and line
				// merge only when they are adjacent in the list.
				if (lf != null && lf.VerzeichnisDateiName == dn && lf.SuchWortZeile == z && LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM[dn].Count > 0)
				{
					lf.SuchWortPositionenStart.Add(zs);
					lf.AdditionalInformation.Add(dd);
				}
				else
				{
					// ii numbers results in creation order across all files. The length list holds
					// one entry, the search word's length, and the line text stays empty until the
					// second pass.
					lf = new GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse(ii, dn, z, new List<int>() { zs }, new List<int>() { searchString1.Length }, new List<GmsManager.DeclDefEnum>() { dd }, "");
					LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM[dn].Add(lf);
					FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Add(lf);
					ii++;
				}
			}

			try
			{
				foreach (KeyValuePair<string, List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse>> kvp in LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM)
				{
					TextEditing.ZeilenSpeicher lines = null;
					bool found = true;
					// An open tab takes priority over the file on disk. Files that are neither
					// open nor present, or that yield no lines, are skipped.
					if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(kvp.Key))
					{
						lines = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[kvp.Key].HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC;
					}
					else if (File.Exists(kvp.Key))
					{
						TextEditing.DocumentTab.PIDHKMFFLPDGOHDIMOBHONFNPEJDNGMHLBEF(kvp.Key, out lines);
					}
					else
					{
						found = false;
					}

					if (!found || lines == null)
					{
						continue;
					}

					for (int j = 0; j < kvp.Value.Count; j++)
					{
						lf = kvp.Value[j];
						int lineCount = lines.Count;
						WorkspaceCore.TextPassBase.IGCJHEGLJKNIOAEICPDPCCLKAKPLFOFOFCAD(lines, 0);
						int zz = lf.SuchWortZeile;
						// Line numbers at or beyond the count read before the call are skipped,
						// which leaves that result's line text empty.
						if (zz >= lineCount)
						{
							continue;
						}
						for (int wo = 0; wo < lf.SuchWortPositionenStart.Count; wo++)
						{
							// Zeile receives the trimmed text of the referenced line, assigned
							// once per start position.
							string content = lines[zz];
							lf.Zeile = content.Trim();
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
