namespace TextEditing
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Eto.Forms;
	using AppShell;
	using EditorViews;
	using WorkspaceCore;

	internal partial class DocumentTab : TextPassBase
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CBOIDAHOKGFPHEOKBLOHGLOELBMNLCCAKFFG(List<DocumentTab.UndoRecord> restorableItems)
		{
			DocumentTab.UndoRecord restorableItem1 = restorableItems[0];
			int count = restorableItems.Count;
			foreach (DocumentTab.UndoRecord restorableItem in restorableItems)
			{
				// Tab edits without a block are always replayed as ReplaceTab, whatever the list
				// size.
				GmsManager.ReplaceType replaceType = restorableItem.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN == GmsManager.EditType.DeletedTabNoBlock || restorableItem.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN == GmsManager.EditType.InsertedTabNoBlock ? GmsManager.ReplaceType.ReplaceTab : GmsManager.ReplaceType.none;
				// A Replace item inside a group of more than one item is replayed as ReplaceAll.
				if (replaceType == GmsManager.ReplaceType.none && restorableItems.Count > 1 && (restorableItems.Count > 1 && restorableItem.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN == GmsManager.EditType.Replace))
					replaceType = GmsManager.ReplaceType.ReplaceAll;
				GmsManager.EditType editType = restorableItem.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN;
				switch (editType)
				{
					case GmsManager.EditType.Inserted:
					case GmsManager.EditType.Deleted:
					case GmsManager.EditType.Replace:
						// Inserted, Deleted and Replace items are replayed with block mode off,
						// and block items below with it on, so the mode matches how the text was
						// recorded.
						this.KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(false);
						if (!string.IsNullOrEmpty(restorableItem.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE))
						{
							// Removing the text that was inserted reverses the recorded edit.
							string[] strArray = restorableItem.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE.Split('\r');
							string s = strArray[strArray.Length - 1];
							// Caret column after the inserted text: with a line break it is the
							// length of the last line, otherwise the start column plus the text
							// length. Example: "ab\rcd" at column 4 ends at column 2; "ab" at
							// column 4 ends at column 6.
							int caretIndex = (strArray.Length > 1 ? s.Length : restorableItem.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA + s.Length);
							// Each '\r' adds one line, so the end line is the start line plus the
							// number of segments minus one.
							int startIndex = restorableItem.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI + (strArray.Length - 1);
							bool flag;
							this.JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(restorableItem.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI, ref startIndex, restorableItem.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA, ref caretIndex, Eto.Forms.KeyEventRelEnum.BackSpace, false, false, replaceType, true, out flag);
						}
						// The text that was deleted is put back at the recorded line and column.
						if (!string.IsNullOrEmpty(restorableItem.HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA))
						{
							string[] strArray = restorableItem.HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA.Split('\r');
							string s = strArray[strArray.Length - 1];
							bool flag;
							this.MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(restorableItem.HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA, restorableItem.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI, restorableItem.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI, restorableItem.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA, restorableItem.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA, false, false, replaceType, true, out flag, false);
							// The selection is set to cover the restored text so it is highlighted
							// after the replay.
							this.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = restorableItem.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI;
							this.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = restorableItem.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI + (strArray.Length - 1);
							this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = restorableItem.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA;
							this.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = strArray.Length > 1 ? s.Length : this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM + s.Length;
							// The selection end and the caret share the same column.
							this.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = this.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
						}
						break;
					case GmsManager.EditType.InsertedBlock:
					case GmsManager.EditType.InsertedTabNoBlock:
					case GmsManager.EditType.DeletedBlock:
					case GmsManager.EditType.DeletedTabNoBlock:
						this.KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(true);
						if (!string.IsNullOrEmpty(restorableItem.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE))
						{
							string[] strArray = restorableItem.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE.Split('\r');
							// A trailing '\r' leaves an empty last segment that is not a real
							// line, so it is not counted. Example: "a\rb\r" splits into three
							// segments but spans only two lines.
							int startIndex = restorableItem.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI + (strArray[strArray.Length - 1] == "" ? strArray.Length - 2 : strArray.Length - 1);
							// Block edits are rectangular, so the end column comes from the first
							// segment's width, not the last line's length.
							int caretIndex = restorableItem.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA + strArray[0].Length;
							bool flag;
							this.JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(restorableItem.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI, ref startIndex, restorableItem.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA, ref caretIndex, Eto.Forms.KeyEventRelEnum.BackSpace, true, false, replaceType, true, out flag);
						}
						if (!string.IsNullOrEmpty(restorableItem.HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA))
						{
							string[] strArray = restorableItem.HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA.Split('\r');
							int endIndex = restorableItem.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI + (strArray[strArray.Length - 1] == "" ? strArray.Length - 2 : strArray.Length - 1);
							bool flag;
							this.MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(restorableItem.HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA, restorableItem.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI, endIndex, restorableItem.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA, restorableItem.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA, false, true, replaceType, true, out flag, false);
							this.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = restorableItem.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA + strArray[0].Length;
							this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = restorableItem.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA;
						}
						break;
				}
				// Tab edits turn block mode on only for their own replay and turn it off again
				// afterwards.
				if (restorableItem.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN == GmsManager.EditType.InsertedTabNoBlock || restorableItem.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN == GmsManager.EditType.DeletedTabNoBlock)
					this.KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(false);
			}
			// After a multi-item replay the selection is rebuilt from one representative item,
			// skipped for tab edits since those already reset their mode inside the loop.
			if (count > 1 && restorableItem1.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN != GmsManager.EditType.InsertedTabNoBlock && restorableItem1.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN != GmsManager.EditType.DeletedTabNoBlock)
			{
				string deletedText = restorableItem1.HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA;
				if (restorableItem1.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN != GmsManager.EditType.Replace)
				{
					// For a group of three items the middle one holds the deleted text used for
					// the selection; if it has none, the last item is used instead.
					if (restorableItems.Count == 3)
						restorableItem1 = restorableItems[1];
					if (string.IsNullOrEmpty(restorableItem1.HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA) && restorableItems.Count > 1)
						restorableItem1 = restorableItems[restorableItems.Count - 1];
					deletedText = restorableItem1.HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA;
				}
				if (!string.IsNullOrEmpty(deletedText))
				{
					string[] strArray = deletedText.Split('\r');
					this.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = restorableItem1.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI;
					this.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = this.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK + (strArray.Length - 1);
					this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = restorableItem1.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA;
					// Block edits take the first segment's width from the start column; for other
					// edits a single-line text ends at start plus length, and multi-line text ends
					// at the last line's length.
					this.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = restorableItem1.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN == GmsManager.EditType.InsertedBlock || restorableItem1.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN == GmsManager.EditType.DeletedBlock ? this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM + strArray[0].Length : (strArray.Length == 1 ? this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM + strArray[0].Length : strArray[strArray.Length - 1].Length);
					this.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = this.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
					bool flag = true;
					int position = this.IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM;
					// Value is read without a null check, so this call must return a value here.
					int caretValue = this.DCFLIKIGKINEBFKMECALDKIICPLPNCJEDKCK().Value;
					this.FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(this.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, ref flag, ref position, true);
					this.KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG(restorableItem1.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN == GmsManager.EditType.InsertedBlock || restorableItem1.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN == GmsManager.EditType.DeletedBlock, ref caretValue, true);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void IGCEGGBMKKGBNDKBBMPNEHGFABBOMPJMMLCE()
		{
			if (this.BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB() != null)
				this.BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
			// Only acts when the history reports that a step is available, so an empty history
			// does nothing.
			if (this.LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.MBOCNLIMJCIKEONBNJOPHBDBDNGJBCCLOGEN())
			{
				this.LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.IGCEGGBMKKGBNDKBBMPNEHGFABBOMPJMMLCE();
				this.BICLKGCPHFLHNLCLDDAFHDLCCIKNLHEFNKFI(this.LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void PCKHHHOKFMAHJAMDBHLJBGLCPNGCDMEDDCIC()
		{
			if (this.BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB() != null)
				this.BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
			// The history moves its position before the items are replayed, so the replay reads
			// the entry just taken back, as redo does.
			if (this.LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.LFAOGKCLEKMBLCOFFOEOFCONKBKHNMLNHANC())
			{
				this.LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.PCKHHHOKFMAHJAMDBHLJBGLCPNGCDMEDDCIC();
				this.CBOIDAHOKGFPHEOKBLOHGLOELBMNLCCAKFFG(this.LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH);
				// After this step the opposite command can be used again, so its control is
				// re-enabled.
				this.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void KCONKCOEDLBLHBOBFEHCHIIGKCFNNEIIFDJL(bool noRecord, GmsManager.ReplaceType UseReplaceType, GmsManager.EditType editType, int startIndex, int caretIndex, string deleted, string inserted, bool mergeUndo)
		{
			if (noRecord)
				return;
			DocumentTab.UndoRecord restorableItem = new DocumentTab.UndoRecord();
			switch (UseReplaceType)
			{
				case GmsManager.ReplaceType.none:
				case GmsManager.ReplaceType.ReplaceTab:
					restorableItem.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN = editType;
					restorableItem.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI = startIndex;
					restorableItem.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA = caretIndex;
					restorableItem.HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA = deleted;
					restorableItem.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE = inserted;
					// Plain and tab edits become a one-item entry at once. A copy of the list is
					// handed over and the field is then reset, so later edits cannot change the
					// stored entry.
					this.PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE = new List<DocumentTab.UndoRecord>()
					{
						restorableItem
					};
					this.LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.BDCLLHJJANBCIDKFHGPDLBIJHICDCGOPKMEK(this.PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE.ToList(), mergeUndo);
					this.PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE = new List<DocumentTab.UndoRecord>();
					break;
				case GmsManager.ReplaceType.ReplaceNext:
				case GmsManager.ReplaceType.ReplaceAll:
				case GmsManager.ReplaceType.DragDrop:
					// Replace and drag-drop edits change the last item of a pending group instead
					// of adding a new one. With no pending item the edit is dropped.
					if (this.PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE.Count == 0)
						return;
					restorableItem = this.PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE[this.PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE.Count - 1];
					// Drag-drop keeps its own edit type; replace steps are always recorded as
					// Replace.
					restorableItem.NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN = UseReplaceType == GmsManager.ReplaceType.DragDrop ? editType : GmsManager.EditType.Replace;
					restorableItem.ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI = startIndex;
					restorableItem.OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA = caretIndex;
					// Empty strings keep the earlier value, so the separate delete and insert
					// halves of one replace add up to one item.
					if (deleted != "")
						restorableItem.HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA = deleted;
					if (inserted != "")
						restorableItem.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE = inserted;
					this.PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE[this.PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE.Count - 1] = restorableItem;
					break;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void FKJCEOIKMIPDMHDOHBHFHKFHKFNCFMMFHOMG()
		{
			this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF.Content = null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GNFABOFGFOOPDHMDGMJIHJMIACNBCFGELDBJ()
		{
			this.MFFMPLJFFNFAAFNDGFAJDIFPIEIPPLKKIOOL(true);
		}

		internal static bool OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB()
		{
			return true;
		}

		internal static bool EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA()
		{
			return false;
		}

		private sealed class ListingTreeNodes
		{
			public TreeItem BaseItem;
			public TreeItem UebergeordneterTreeNode;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ListingTreeNodes()
			{
			}

			internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
			{
				return true;
			}

			internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
			{
				return false;
			}
		}

		private sealed class ListingTreeMainEntry
		{
			public TreeItem Newitem;
			public DocumentTab.ListingTreeNodes qa;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ListingTreeMainEntry()
			{
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal void qb()
			{
				this.qa.BaseItem.Children.Add(this.Newitem);
			}

			internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
			{
				return true;
			}

			internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
			{
				return false;
			}
		}

		private sealed class ListingTreeSubEntry
		{
			public TreeItem Newitem;
			public DocumentTab.ListingTreeNodes qc;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ListingTreeSubEntry()
			{
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal void qd()
			{
				this.qc.UebergeordneterTreeNode.Children.Add(this.Newitem);
			}

			internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
			{
				return true;
			}

			internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
			{
				return false;
			}
		}

		private sealed class InsertKeyClipboardReader
		{
			public Clipboard clipboard;
			public DocumentTab qe;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public InsertKeyClipboardReader()
			{
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal void qf()
			{
				this.qe.OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = this.clipboard.Text;
			}

			internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
			{
				return true;
			}

			internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
			{
				return false;
			}
		}

		private sealed class DocumentReloadQuestion
		{
			public DialogResult result;
			public DocumentTab qg;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public DocumentReloadQuestion()
			{
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal void qh()
			{
				// Yes, No or Cancel is left in result for the caller to act on.
				this.result = MessageBox.Show(this.qg.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, "Warning: The file " + this.qg.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + " has been changed by another application. Do you want to load the changed file?", "File changed", MessageBoxButtons.YesNoCancel, MessageBoxType.Information, MessageBoxDefaultButton.Default);
			}

			internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
			{
				return true;
			}

			internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
			{
				return false;
			}
		}

		private sealed partial class DocumentWatchTimerRestart
		{
			public GmsManager.FileSystemEventArgs e;
			public DocumentTab qi;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public DocumentWatchTimerRestart()
			{
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal void qj()
			{
				// The flag lets a burst of change events be handled only once until it is set
				// again.
				if (!this.qi.PIOJNILNLOMKPKAEMPPJGBPNHPLMIPFCEALM)
					return;
				this.qi.PIOJNILNLOMKPKAEMPPJGBPNHPLMIPFCEALM = false;
				// Turning the control off and then on again restarts it for changes. When the file
				// was deleted it is only switched on.
				if (this.e.ChangeType != GmsManager.WatcherChangeTypes.Deleted)
					this.qi.OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Enabled = false;
				this.qi.OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Enabled = true;
			}
		}
	}
}
