/*
 * Adjusts the grid's column widths while a column border is dragged, picks the mouse cursor, and
 * handles scroll and size events. The mouse-move handler takes one of three paths based on the
 * dragged index: a width stored in a separate array, a spread resize, or a direct width with the
 * last column stretched to fill the control. The spread resize runs three helpers in a fixed order
 * over the shared width array, passing the unused part of delta from one to the next. Each handler
 * keeps its own error-state field and reports failures through the shell's error log.
 */
using GmsManager;
using Eto.Forms;
using Eto.Drawing;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
namespace GridControls
{
	internal partial class DrawableGrid :Drawable
	{
		/// <summary>
		/// Works on columns 0..column when delta is negative, otherwise on column+1 to the end. It
		/// returns unchanged when all those widths are equal or none exceeds minWidth. An empty
		/// range also returns at the second check, since largest stays 0. Otherwise it hands the
		/// larger of the smallest width and minWidth on as the floor. Example: widths 50, 80 and
		/// 100 with minWidth 30 give a floor of 50.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void JBJBPPLPLAMLLLDJKNJJFIMKAKPJFGKGLLHF(int column,ref int delta,int minWidth)
		{
			int smallest=int.MaxValue;
			int largest=0;
			int first=delta<0?0:column+1;
			int last=delta<0?column:CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.Length-1;
			for(int i=first;i<=last;i++)
			{
				smallest=GmsManager.MathBase.Min(smallest,CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[i]);
				largest=GmsManager.MathBase.Max(largest,CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[i]);
			}
			if(smallest==largest)
			{
				return;
			}
			if(largest<=minWidth)
			{
				return;
			}
			MAKECHHEKNPGMEGFIAMLLHOIMMOALKEBCOIG(column,ref delta,GmsManager.MathBase.Max(smallest,minWidth));
		}
		/// <summary>
		/// Spreads delta evenly over the same side's columns. share is delta/count truncated toward
		/// zero, capped by how far the first column of the range sits above minWidth. Each column
		/// in the range loses that step, and column (or column+1 when delta is negative) gains the
		/// total taken. Example: delta 30 over three columns, with the first at 100 and minWidth
		/// 30, gives step 10; each loses 10, column gains 30 and delta ends at 0. Any rest goes to
		/// the helper, and delta is by value, so the caller never sees it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void KNDGFJFFHPBDACDKADOJAIFDOGCKEKPHEMLN(int column,int delta,int minWidth)
		{
			int original=delta;
			int count=delta<0?column+1:CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.Length-column-1;
			if(count==0)
			{
				return;
			}
			int share=delta/count;
			int first=delta<0?0:column+1;
			int last=delta<0?column:CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.Length-1;
			int step=GmsManager.MathBase.Abs(share);
			step=GmsManager.MathBase.Min(step,CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[first]-minWidth);
			if(step>0)
			{
				share=delta<0?-step:step;
				for(int i=first;i<=last;i++)
				{
					CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[i]-=step;
				}
				delta-=share*count;
				if(original>=0)
				{
					CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[column]+=GmsManager.MathBase.Abs(delta-original);
				}
				else
				{
					CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[column+1]+=GmsManager.MathBase.Abs(delta-original);
				}
			}
			if(delta==0)
			{
				return;
			}
			MAKECHHEKNPGMEGFIAMLLHOIMMOALKEBCOIG(column,ref delta,minWidth);
		}
		/// <summary>
		/// Runs the stages in order: the helper with floor 45, the equalising pass with floor 30,
		/// then the even split with floor 30. Each stage gets only the delta left by the earlier
		/// ones, and a zero delta ends early.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void KNLPFFGDACFHJHOPHBHMHCGKEKOMCCFMNIOC(int column,int delta)
		{
			if(delta==0)
			{
				return;
			}
			MAKECHHEKNPGMEGFIAMLLHOIMMOALKEBCOIG(column,ref delta,45);
			if(delta==0)
			{
				return;
			}
			JBJBPPLPLAMLLLDJKNJJFIMKAKPJFGKGLLHF(column,ref delta,30);
			KNDGFJFFHPBDACDKADOJAIFDOGCKEKPHEMLN(column,delta,30);
		}
		/// <summary>
		/// A drag applies only with the primary button while focused and once the offset array
		/// exists. With no button pressed, the handler only updates the cursor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void BGELLBDBMMNKHMAKAHEOJOLGCMJAMLLGCNLH(object sender,MouseEventArgs evt)
		{
			try
			{
				if(evt.Buttons==MouseButtons.Primary&&HasFocus)
				{
					if(OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM!=null)
					{
						if(FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP<=-1)
						{
							IPGHNJBJFFKDLMNLFOGCOMIBINDIJNMAEMKB(evt);
						}
						else if(FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP<IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE)
						{
							// The new width is pointer X minus the stored offset, never below the
							// minimum field.
							EMJBHCACFCNKBJIFINGFLEBKAGBLFIPDOBFJ=true;
							KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF[FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP]=GmsManager.MathBase.Max(DCOMDOMIAHPGDMMCCBEGFFJNGJBKKBFJPLIE,evt.X-OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP]);
						}
						else if(EALENJCGKPEIJPMDPLFFGKOIHOOGJGDKEOBB)
						{
							KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI=null;
							// The delta is the new width implied by the pointer minus the current
							// width stored for that index.
							KNLPFFGDACFHJHOPHBHMHCGKEKOMCCFMNIOC(FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP,evt.X-OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP]-BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP]);
							GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
						}
						else
						{
							int width=GmsManager.MathBase.Max(DCOMDOMIAHPGDMMCCBEGFFJNGJBKKBFJPLIE,evt.X-OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP]);
							CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC()-IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE+FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP]=width;
							int lastIndex=CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.Length-1;
							// Sum minus the last entry is the width of all other columns. When
							// they leave room, the last column fills the control, less the
							// scrollbar width if it is visible, but never below 20. Example: Width
							// 500, others 400 and a visible bar of 17 give 83.
							if(CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.Sum()-CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[lastIndex]<Width)
							{
								CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[lastIndex]=GmsManager.MathBase.Max(Width-(ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Visible?AppShell.PanelScrollBar.OJABAGLPLNLDBHCMJDBPBEADKDDIOFFKKGBD:0)-CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.Sum()+CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[lastIndex],20);
							}
						}
					}
				}
				else if(evt.Buttons==MouseButtons.None)
				{
					int border=-1;
					if(CGPMGOGIHEGGPMECBCKHFNELNLLJHGFFGCBG(evt.X,evt.Y,ref border))
					{
						Cursor=Cursors.VerticalSplit;
					}
					else
					{
						Cursor=Cursors.Arrow;
					}
				}
				KJMCGHJAIAGKPJFLKABOGOMCAKJIGEOHOOIH=GmsManager.ErrorType.none;
			}
			catch(Exception ex)
			{
				// Logging happens only while the stored state is zero; a successful pass writes
				// none back.
				if((int)KJMCGHJAIAGKPJFLKABOGOMCAKJIGEOHOOIH==0)
				{
					KJMCGHJAIAGKPJFLKABOGOMCAKJIGEOHOOIH=GmsManager.ErrorType.EventError;
					AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error 2118",GmsManager.Severity.Normal,false);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void JFGCJBEAMABADILDEMNHCMDEKLAAGKKAJDGN(object sender,ScrollEventArgs evt)
		{
			try
			{
				sender.GetType().ToString();
				Point position=evt.ScrollPosition;
				// Only the vertical position is used; it is applied and mirrored into the
				// scrollbar before the follow-up call.
				NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(position.Y);
				ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value=position.Y;
				PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
			}
			catch(Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error 2119",GmsManager.Severity.Normal,false);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void AJDHBHEELMFLGCKPCBMPLIBINPGPKDOBELNA(object sender,ScrollEventArgs evt)
		{
			try
			{
				// Enables the member that the handler further down disables again before
				// repainting.
				CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled=true;
			}
			catch(Exception)
			{
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG(object sender,ScrollEventArgs evt)
		{
			try
			{
				JFGCJBEAMABADILDEMNHCMDEKLAAGKKAJDGN(sender,evt);
				PFHJMFLHLKHDMHJHKHNIKIEGENNDKAHMJPKI=GmsManager.ErrorType.none;
			}
			catch(Exception ex)
			{
				PFHJMFLHLKHDMHJHKHNIKIEGENNDKAHMJPKI=GmsManager.ErrorType.EventError;
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error 2111",GmsManager.Severity.Normal,false);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void MPDBMFNCHAMPCLFNDIEINHKLFGMEHBFIMPEO(object sender,EventArgs e)
		{
			try
			{
				// While this flag is set, the member stays enabled and no repaint happens.
				if(PEHKKLMGEBICECHOIMFNDPHIIGMEPODGAEIM)
				{
					return;
				}
				else
				{
					CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled=false;
				}
				Invalidate();
			}
			catch(Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error 2120",GmsManager.Severity.Normal,false);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(object sender,EventArgs e)
		{
			try
			{
				// Layout is skipped until the scrollbar has a handler, both sizes are non-negative
				// and the offset array exists, since the steps below read them.
				if(ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Handler==null)
				{
					return;
				}
				if(Width<0)
				{
					return;
				}
				if(Height<0)
				{
					return;
				}
				if(OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM==null)
				{
					return;
				}
				JLLHJJIBJPCDMOFCOOKEIHENCFKPEINKKEKH();
				ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Invalidate();
				BGBHLBBEKFEKANEJINPOIIOEALJDHPNBGMDE=EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK();
				NADKLNCBLADIMOIJOFMOIOFKAMFEKFNMFDHK=GmsManager.ErrorType.none;
			}
			catch(Exception ex)
			{
				if((int)NADKLNCBLADIMOIJOFMOIOFKAMFEKFNMFDHK==0)
				{
					NADKLNCBLADIMOIJOFMOIOFKAMFEKFNMFDHK=GmsManager.ErrorType.EventError;
					AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error 2112",GmsManager.Severity.Normal,false);
				}
			}
		}
		/// <summary>
		/// Reads the first and last selection entries once the guard passes. scrolled is only ever
		/// set to true, so otherwise the caller's initial value stands.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void FGBNGHLBOIMKKOKLJKIMFMIJCHJCEGDKMNEH(ref bool scrolled)
		{
			if(!HJIMDAOIIFLEELFDDMMNHHOPGMPICOGHLFKA())
			{
				return;
			}
			int count=KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count;
			GmsManager.GDXZeilenUndSpaltenMarkierungsStruct selection=KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[count-1];
			if(FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()>0)
			{
				// Scrolls to the value minus the margin field, clamped at 0; for example, 12 and 5
				// give 7.
				NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(GmsManager.MathBase.Max(FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()-HJPNKBLIANGACOILAOPJLMOAJBMPHDAMCCDG,0));
				scrolled=true;
			}
			if(!(KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben<=IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE))
			{
				// Only the last selection range is rebuilt. The third constructor value (Unten in
				// the other branch) takes the new value when it is at or past the limit field;
				// otherwise the first (Oben) does.
				if(FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()>=HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG)
				{
					KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[count-1]=new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(selection.Oben,selection.Links,FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA(),selection.Rechts);
				}
				else
				{
					KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[count-1]=new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA(),selection.Links,selection.Unten,selection.Rechts);
				}
			}
			// Stores the value for later calls.
			JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH=FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA();
		}
	}
}
