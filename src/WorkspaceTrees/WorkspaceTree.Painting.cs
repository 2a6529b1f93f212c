/*
 * Paints the workspace tree control and inserts nodes into the flat row list that the painting
 * reads. OnPaint picks text colours from the general font's background colour and returns early
 * when there is nothing to draw. It then runs a fixed sequence of drawing passes: background,
 * group frames, file image background clearing, selection, item texts, file images and expand
 * arrows. Each pass sits in its own try block that reports a distinct error code and stops
 * painting on failure. The text and arrow passes walk the same index range of the row list, using
 * one position helper and the static metrics set in the static constructor.
 */
#pragma warning disable
using WorkspaceTreePanels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using WorkspaceTrees;
using IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH;
using GmsManager;
using Eto.Drawing;
using Eto.Forms;
namespace WorkspaceTrees
{
	internal partial class WorkspaceTree : Eto.Forms.Drawable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawItemTexts(Graphics graphics, Color highlightColor)
		{
			float rowHeight = EFLFJJFFDOEBMJDPGKBADKDOCMEKHNNPICKO;
			// Measuring "A" gives the font's line height, so the offset centres text vertically in
			// a row; with the row height of 20 and a text height of 14, the offset is 3.
			SizeF textSize = graphics.MeasureString("A", this.Font);
			float textOffset = (rowHeight - textSize.Height) / 2f;
			int lastIndex = EHNNIHOGOGGOKDHNHNHOHCNNEBMFENJOOEJK();
			for (int index = DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA; index <= lastIndex; index++)
			{
				PointF position = EKLAFLDMHGGFIJPOJDFCDCNHFDPBNEPODJEO(graphics, index);
				WorkspaceTreeNode item = this.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[index];
				if (item == null)
					continue;
				// The marker is drawn before the Y shift, so it is placed at the unshifted row
				// position; in the Jobs view every node gets one except those keyed as an opened
				// folder.
				if (this.GGPAHNBEBINEMFGIIHOLFNHCGDHHBMGGFGHL == TreeViewTyp.Jobs && item.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC != FileImageKeys.OpenedFolder)
				{
					DrawNodeMarker(graphics, item, position);
				}
				position.Y += textOffset;
				// Flagged nodes use the colour passed in by OnPaint, which is dark blue, or light
				// blue on a black background.
				Color textColor = item.FAIHMHMILGPEAAPJMJMHFIMMOILBNADIDKEL ? highlightColor : this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DOLILIDECNGIEFEGABFCENMLGGOMEOICAFCN;
				SolidBrush brush = new SolidBrush(textColor);
				graphics.DrawText(item.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN, this.Font, brush, position);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawExpandArrows(Graphics graphics)
		{
			// With the static values (20 − 8) / 2, this gives 6, which centres the 8-unit-high
			// arrow in the row.
			int verticalOffset = (EFLFJJFFDOEBMJDPGKBADKDOCMEKHNNPICKO - PGJBLKNMHDIHCANONOAOMINGKFMKNGGOAJPJ) / 2;
			SolidBrush brush = new SolidBrush(this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DOLILIDECNGIEFEGABFCENMLGGOMEOICAFCN);
			Pen pen = new Pen(this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DOLILIDECNGIEFEGABFCENMLGGOMEOICAFCN, 1f);
			for (int index = DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA; index <= EHNNIHOGOGGOKDHNHNHOHCNNEBMFENJOOEJK(); index++)
			{
				WorkspaceTreeNode item = this.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[index];
				if (item == null)
					continue;
				// A node gets an arrow if its child dictionary has entries or its image key is a
				// folder key, so an empty folder still shows one.
				if (item.IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC.Count <= 0 && !Base.FolderImageKeys.Contains(item.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC))
					continue;
				PointF position = EKLAFLDMHGGFIJPOJDFCDCNHFDPBNEPODJEO(graphics, index);
				// With the static metrics, the arrow moves left of the text position by 2·4 + 8 +
				// 16 = 32 units.
				position.X -= 2 * MEGOKAJHHIDJFMJFNIOEJALDJBBOEBHEJHFA + OGDMNNHGAIPFIHMJKOJBEKKMOIFMKBIKBKNC + EJPJIMJJODGKJNIIOMPHBGIAJDLBFEIFLOLJ;
				position.Y += verticalOffset;
				// When the flag is set, a filled triangle is drawn at (x+8, y), (x+7, y+8), (x,
				// y+8). Otherwise an outlined right-pointing triangle is drawn at (x, y), (x,
				// y+9), (x+6, y+4.5).
				if (item.JCAABIIPCJMDPCMDONFMBOEHHFELBJBJLPOB)
				{
					graphics.FillPolygon(brush, new PointF[]
					{
						new PointF(position.X + OGDMNNHGAIPFIHMJKOJBEKKMOIFMKBIKBKNC, position.Y),
						new PointF(position.X + OGDMNNHGAIPFIHMJKOJBEKKMOIFMKBIKBKNC - 1f, position.Y + PGJBLKNMHDIHCANONOAOMINGKFMKNGGOAJPJ),
						new PointF(position.X, position.Y + PGJBLKNMHDIHCANONOAOMINGKFMKNGGOAJPJ)
					});
				}
				else
				{
					graphics.DrawPolygon(pen, new PointF[]
					{
						new PointF(position.X, position.Y),
						new PointF(position.X, position.Y + PGJBLKNMHDIHCANONOAOMINGKFMKNGGOAJPJ + 1f),
						new PointF(position.X + OGDMNNHGAIPFIHMJKOJBEKKMOIFMKBIKBKNC - 2f, position.Y + PGJBLKNMHDIHCANONOAOMINGKFMKNGGOAJPJ / 2 + 0.5f)
					});
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnPaint(PaintEventArgs args)
		{
			try
			{
				Color textColor = Colors.DarkBlue;
				Color descriptionColor = Colors.LightGray;
				// A black general background swaps both colours for variants that stay readable on
				// dark.
				if (GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontGeneral.BackgroundColor == Colors.Black)
				{
					textColor = Colors.LightBlue;
					descriptionColor = Colors.DarkGray;
				}
				// Painting is skipped entirely when the row list or the second field is null or
				// the list is empty. It is also skipped in the CallingStructure view when the
				// referenced collection is empty. An early return here also skips the reset at the
				// end of the method.
				if (this.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB == null || this.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF == null || this.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Count == 0 || (this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.Count == 0 && this.GGPAHNBEBINEMFGIIHOLFNHCGDHHBMGGFGHL == TreeViewTyp.CallingStructure)) return;
				this.AEIEGDAMJEPEDHGFCILIIFDONDJBMDNOBIIC = 0;
				using (Graphics graphics = args.Graphics)
				{
					try
					{
						DrawBackground(graphics);
					}
					catch (Exception Ausnahme)
					{
						ReportError(Ausnahme, 6001);
						return;
					}
					try
					{
						int index = DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA;
						// DrawGroupFrame is called again with the same start value and a
						// by-reference index until it returns false; the index carries over
						// between calls.
						while (DrawGroupFrame(graphics, DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA, ref index))
						{
						}
					}
					catch (Exception Ausnahme)
					{
						ReportError(Ausnahme, 6002);
						return;
					}
					try
					{
						ClearFileImageBackgrounds(graphics);
					}
					catch (Exception Ausnahme)
					{
						ReportError(Ausnahme, 60021);
						return;
					}
					try
					{
						DrawSelection(graphics, descriptionColor);
					}
					catch (Exception Ausnahme)
					{
						ReportError(Ausnahme, 6003);
						return;
					}
					try
					{
						DrawItemTexts(graphics, textColor);
					}
					catch (Exception Ausnahme)
					{
						ReportError(Ausnahme, 6004);
						return;
					}
					try
					{
						DrawFileImages(graphics);
					}
					catch (Exception Ausnahme)
					{
						ReportError(Ausnahme, 6005);
						return;
					}
					try
					{
						DrawExpandArrows(graphics);
					}
					catch (Exception Ausnahme)
					{
						ReportError(Ausnahme, 6006);
						return;
					}
				}
			}
			catch (Exception Ausnahme2)
			{
				ReportError(Ausnahme2, 6007);
				return;
			}
			// This is reached only when every pass succeeds, because each failure returns first.
			this.CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM = 0;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static WorkspaceTree()
		{
			IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
			// These static metrics feed the passes above: an arrow width and height of 8, a
			// spacing of 4, a row height of 20 and an offset of 16.
			GHKGOIOFMEPDEAAKINNKPMDFMONCLGGEDJGO = 15;
			KOGAJEHEDCOPLEGEEEEHOFKPAHEANNEDBAMG = 5;
			KAKELFNOACLBBFJHFJCIPFKAFJJGNADBJKFO = 10;
			OGDMNNHGAIPFIHMJKOJBEKKMOIFMKBIKBKNC = 8;
			PGJBLKNMHDIHCANONOAOMINGKFMKNGGOAJPJ = 8;
			MEGOKAJHHIDJFMJFNIOEJALDJBBOEBHEJHFA = 4;
			EFLFJJFFDOEBMJDPGKBADKDOCMEKHNNPICKO = 20;
			EJPJIMJJODGKJNIIOMPHBGIAJDLBFEIFLOLJ = 16;
		}
		internal static bool OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB()
		{
			return true;
		}
		internal static bool EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA()
		{
			return false;
		}
		internal partial class WorkspaceTreeNode
		{
			public ContextMenu FDPMOPIKIJFGEJLHAGFFHDHIDLADHHBOGNBG;
			public WorkspaceTreeNode[] MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB;
			internal Dictionary<string, WorkspaceTreeNode> IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC;
			public FileImageKeys GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC;
			internal Dictionary<string, WorkspaceTreeNode> OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA;
			internal bool JCAABIIPCJMDPCMDONFMBOEHHFELBJBJLPOB;
			internal bool FAIHMHMILGPEAAPJMJMHFIMMOILBNADIDKEL;
			internal string DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD;
			internal string KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN;
			internal string AJLLKNCFHMJMLEFBONNEMJECDPAJNMDPGCBO;
			// Files associated with this base node, or null while there are none.
			internal HashSet<string> HIBJJPKCEECKGIIAHGCCLKFCJPLAALLJOHHH;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void HKJCCAALMHOEPINDJPLEAGDCNPIEGDEAFPGB(WorkspaceTree owner, int index, WorkspaceTreeNode parent)
			{
				// A negative index appends the node to the end of the row list.
				if (index <= -1)
				{
					owner.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Add(this);
					return;
				}
				if (owner.FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA == null)
				{
					// The node goes after the parent's existing children; for example, an index of
					// 3 and 2 children gives position 6.
					owner.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Insert(index + parent.IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC.Count + 1, this);
					return;
				}
				// When the owner field is set, the count comes from the second dictionary instead.
				// That dictionary belongs to the parent, or to the first entry of the parent's
				// array when that array is not null.
				WorkspaceTreeNode reference = parent.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB == null ? parent : parent.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB[0];
				owner.HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Insert(index + reference.OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA.Count + 1, this);
			}
			internal static bool OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB()
			{
				return true;
			}
			internal static bool EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA()
			{
				return false;
			}
		}
	}
}
