/*
 * Draws a row of clickable file-extension filter labels and keeps the shared SelectedExtensions
 * set in step with clicks on them. Mouse moves record which label is under the pointer, and a
 * click toggles that extension. After a click, non-folder child entries are pruned from folder
 * rows in the linked list view, and its scroll bar is resynced. Repaints are deferred through a
 * UITimer that invalidates the control, and OnPaint redraws every extension from the current
 * selection. TransferLateInit must run before mouse events arrive, because it creates the timer
 * and sets the cell width.
 */
using Eto.Drawing;
using Eto.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using GmsManager;
using GmsWindows;
namespace GmsManager {
	internal class FileSelectorLabel : TabControlDrawable {
		internal UITimer AktualisierungTimer;
		private ErrorType FehlerStatus = ErrorType.none;
		private int InhaltsBreite=0;
		private string HoverText;
		internal void TransferinitComponent() {
			using (var TestImage = new Bitmap(200,50, PixelFormat.Format24bppRgb)){
				using (var TInh = new Graphics(TestImage)) {
					Font = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.None, FontDecoration.None);
					this.Height=Font.Height*2;
					var Breite=TInh.MeasureString(".gms",Font);
					// Every label cell gets this one width: the measured width of ".gms" plus 10
					// pixels scaled by the screen factor.
					InhaltsBreite=(int)(Breite.Width+10*Fonts.ScreenResolutionFactor);
				}
			}
		}
		internal void TransferLateInit(FileSelectorLabelStruct Startdaten) {
			UpdatingData=Startdaten;
			TransferinitComponent();
			TabControlTyp=TabControlTyp.OhneKreuzKeinInhalt;
			AktualisierungTimer=new UITimer();
			AktualisierungTimer.Elapsed+=TimerElapsed;
			// TimerElapsed disables the timer on its first tick, so each enable causes a single
			// deferred Invalidate.
			AktualisierungTimer.Interval=1;
		}
		internal Rectangle PaintContent(int aktx) {
			return new Rectangle(aktx,Vorlagenausmass(),InhaltsBreite,MittlereHoehe());
		}
		/// <summary>
		/// Walks the same layout as UpdaterNeustart: each cell starts one offset after the previous
		/// cell's end. With an offset of 5 and a width of 40, cells start at x 5, 50 and 95.
		/// Returns null when no cell contains the pointer.
		/// </summary>
		private string PaintHover(MouseEventArgs e) {
			int aktx=AnzeigenTextOffset();
			foreach (var akt in GmsManager.Base.ValidExtensions) {
				var bereich=PaintContent(aktx);
				if (bereich.Contains((Point)e.Location)) {
					return akt;
				}
				aktx=aktx+InhaltsBreite+AnzeigenTextOffset();
			}
			return null;
		}
		protected override void OnMouseUp(MouseEventArgs e) {
			try {
				base.OnMouseUp(e);
				if (HoverText!=null){
					// "All" toggles this way: if ".*" is selected and a saved set exists, the
					// saved set is restored without ".*". Otherwise the current selection is saved
					// in AktuelleExtensions and replaced by ".*" alone.
					if (HoverText==".*") {
						if (GmsManager.BaseUni.SteuerungsDateiInformationen.SelectedExtensions.Contains(".*")&&AktuelleExtensions!=null) {
							if (AktuelleExtensions.Contains(".*")) {
								AktuelleExtensions.Remove(".*");
							}
							GmsManager.BaseUni.SteuerungsDateiInformationen.SelectedExtensions=new HashSet<string>(AktuelleExtensions,GmsManager.Base.stringComparer);
						}else{
							AktuelleExtensions=new HashSet<string>(GmsManager.BaseUni.SteuerungsDateiInformationen.SelectedExtensions,GmsManager.Base.stringComparer);
							GmsManager.BaseUni.SteuerungsDateiInformationen.SelectedExtensions=new HashSet<string>(GmsManager.Base.stringComparer) {".*"};
						}
					}else{
						if (GmsManager.BaseUni.SteuerungsDateiInformationen.SelectedExtensions.Contains(HoverText)) {
							GmsManager.BaseUni.SteuerungsDateiInformationen.SelectedExtensions.Remove(HoverText);
						}else{
							GmsManager.BaseUni.SteuerungsDateiInformationen.SelectedExtensions.Add(HoverText);
							// Picking a specific extension drops ".*", so "All" and single
							// extensions are not selected together.
							if (GmsManager.BaseUni.SteuerungsDateiInformationen.SelectedExtensions.Contains(".*")) {
								GmsManager.BaseUni.SteuerungsDateiInformationen.SelectedExtensions.Remove(".*");
							}
						}
					}
					var Slave=UpdatingData.BasicParent.LdaMasterContainer.LdaMaster.LdaMasterSlave;
					// Runs backwards because entries are removed from ErzeugteFileTopBottoms
					// during the loop. The bounds check covers removals that shrink the list below
					// refnr.
					for (int refnr=Slave.ErzeugteFileTopBottoms.Count-1;refnr>=0;refnr--) {
						if (refnr<Slave.ErzeugteFileTopBottoms.Count) {
							var toplevelakt=Slave.ErzeugteFileTopBottoms[refnr];
							if (GmsManager.Base.FolderImageKeys.Contains(toplevelakt.GroupName) && toplevelakt.DisplayFolderOnFileRead) {
								// Tags are collected first, because removing from
								// SubFileTopBottoms while enumerating its Values would throw.
								var Tmplst=new List<string>();
								foreach (var akt in toplevelakt.SubFileTopBottoms.Values) {
									if (!GmsManager.Base.FolderImageKeys.Contains(akt.GroupName)) {
										Tmplst.Add(akt.Tag);
									}
								}
								// Each collected child is removed from the folder, from the flat
								// list, from the folder's SlaveContainer and from every linked
								// row's SlaveContainer.
								foreach (var akt in Tmplst) {
									var Eintrag=toplevelakt.SubFileTopBottoms[akt];
									toplevelakt.SubFileTopBottoms.Remove(akt);
									Slave.ErzeugteFileTopBottoms.Remove(Eintrag);
									if (toplevelakt.SlaveContainer.ContainsKey(akt)) {
										toplevelakt.SlaveContainer.Remove(akt);
									}
									if (toplevelakt.SlaveFileTopBottoms!=null) {
										var Verknuepfte=toplevelakt.SlaveFileTopBottoms;
										for (int nr=0;nr<Verknuepfte.Length;nr++) {
											if (Verknuepfte[nr].SlaveContainer.ContainsKey(akt)) {
												Verknuepfte[nr].SlaveContainer.Remove(akt);
											}
										}
									}
								}
								Slave.DoUpdateGrafik(toplevelakt.Tag);
							}
						}
					}
					// Maximum is the row count plus 3. The value is then clamped so the last page
					// does not run past the end. For example, 20 rows and 10 visible lines give a
					// maximum of 23, and any value above 13 becomes 13.
					Slave.VScrollBar.Maximum=Slave.ErzeugteFileTopBottoms.Count+3;
					Slave.VScrollBar.SetValue(Slave.AktuelleZeile());
					if (Slave.VScrollBar.Value>Slave.VScrollBar.Maximum-Slave.VScrollBar.SichtbareZeilen()) {
						Slave.VScrollBar.Value=MathBase.Max(Slave.VScrollBar.Maximum-Slave.VScrollBar.SichtbareZeilen(),0);
					}
					UpdatingData.BasicParent.LdaMasterContainer.LdaMaster.LdaMasterSlave.AktualisierungTimer.Enabled=true;
				}
			}catch(Exception Ex){
					AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(Ex,"Error EA13608", Severity.Normal, false);
			}
		}
		protected override void OnMouseLeave(MouseEventArgs e) {
			try {
				// Leaving triggers a repaint only if a label was highlighted.
				bool NeuLaden=HoverText!=null;
				HoverText=null;
				if (NeuLaden) {
					AktualisierungTimer.Enabled=true;
				}
			}catch(Exception Ex){
					AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(Ex,"Error EA13609", Severity.Normal, false);
			}
		}
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			try {
				var OldHover=HoverText;
				HoverText=PaintHover(e);
				// The timer starts only when the hovered label changes, not on every move.
				if (HoverText!=OldHover) {
					AktualisierungTimer.Enabled=true;
				}
			}catch(Exception Ex){
					AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(Ex,"Error 13604", Severity.Normal, false);
			}
		}
		internal override void UpdaterNeustart() {
			var aktx=AnzeigenTextOffset();
			foreach (var akt in GmsManager.Base.ValidExtensions) {
				try {
					bool istMarkiert=Chosen.Contains(akt);
					PaintBackgroundcolor(aktx, Vorlagenausmass(), InhaltsBreite, 0, istMarkiert, akt==HoverText);
					// ".*" is shown as "All". An error in one cell is logged and the remaining
					// cells are still drawn.
					PaintBeschriftung(aktx+TextEinrueckung(), Vorlagenausmass(), InhaltsBreite, akt==".*"?"All":akt, istMarkiert, akt==HoverText, false, null);
					aktx=aktx+InhaltsBreite+AnzeigenTextOffset();
				}catch(Exception Ex){
					AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(Ex,"Error P1002", Severity.Normal, false);
				}
			}
		}
		protected override void OnPaint(PaintEventArgs e) {
			try {
				AnzahlMarkierungsmöglichkeiten=GmsManager.Base.ValidExtensions.Count;
				Chosen=BaseUni.SteuerungsDateiInformationen.SelectedExtensions;
				PaintSteueringAppDir=e.Graphics;
				DefaultPaint();
				UpdaterNeustart();
				FehlerStatus=ErrorType.none;
			}catch(Exception Ex){
				// Only the first failure in a run of failed paints is logged. A successful paint
				// resets FehlerStatus.
				if (FehlerStatus==ErrorType.none) {
					AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(Ex,"Error Ext1001", Severity.Normal, false);
					FehlerStatus=ErrorType.PaintError;
				}
			}
		}
		internal void TimerElapsed(object sender, EventArgs e) {
			try {
				// The timer is disabled before invalidating, and any exception here is swallowed.
				AktualisierungTimer.Enabled=false;
				Invalidate();
			}catch(Exception){
			}
		}
		public FileSelectorLabel() {
		}
	}
}
