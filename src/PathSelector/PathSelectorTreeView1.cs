/*
 * Paints the WorkspaceTree control: the background, file images and their white backing, the
 * selection, colored frames around groups of rows, and a colored bar beside a node. Rows come from
 * HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB, where null entries mark group boundaries. The loops walk
 * the rows from DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA through
 * EHNNIHOGOGGOKDHNHNHOHCNNEBMFENJOOEJK() inclusive. DrawGroupFrame moves a row cursor passed by
 * reference and returns whether drawing may go on, and frame colors come from the
 * ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC dictionary.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;

namespace WorkspaceTrees
{
	internal partial class WorkspaceTree : Drawable
	{
		/// <summary>
		/// Logs only while CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM is 0, so just the first nonzero
		/// code is kept and logged, and later codes are only returned. A code of 0 leaves the field
		/// at 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int ReportError(Exception a, int b)
		{
			if (CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM == 0)
			{
				CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM = b;
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(a, "Error T" + b, GmsManager.Severity.Normal, false);
			}
			return b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawBackground(Graphics a)
		{
			// Covers the whole control, from (0,0) to Size, with the background color.
			a.FillRectangle(new SolidBrush(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CHJBKMPIFLGBCCBMMPFAAHEFPNMLHIIMLIPH), 0f, 0f, Size.Width, Size.Height);
		}

		/// <summary>
		/// Gives only the Y of the row's location, used as that row's top edge.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float GetRowTop(Graphics a, int b)
		{
			return EKLAFLDMHGGFIJPOJDFCDCNHFDPBNEPODJEO(a, b).Y;
		}

		/// <summary>
		/// Draws one group frame starting at row cursor c and moves c past that group. It returns
		/// false when there is nothing to draw, and otherwise returns whether the frame's bottom
		/// lies above Height.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool DrawGroupFrame(Graphics a, int b, ref int c)
		{
			if (c >= HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Count)
			{
				return false;
			}
			WorkspaceTreeNode node = HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[c];
			WorkspaceTreeNode group = null;
			bool isHeader = false;
			float top = 0f;
			float bottom;
			int nextRow = 0;
			int indent = (KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL == 0) ? (KOGAJEHEDCOPLEGEEEEHOFKPAHEANNEDBAMG / 2) : 0;
			int span = 0;
			if (node != null)
			{
				group = BJHIGIOPKNEAILCHIGBMFCFHPKNEGEPOGCLK(HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[c]);
				top = GetRowTop(a, c);
				span = OPEAMIJCNJCIFDINBIFNBGKLJNAKLCEJFCNE(HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[c]);
			}
			else
			{
				if (c > 0 && HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[c - 1] != null)
				{
					group = BJHIGIOPKNEAILCHIGBMFCFHPKNEGEPOGCLK(HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[c - 1]);
					if (!LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(group.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD))
					{
						return false;
					}
					Pen closingPen = new Pen(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[group.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD].HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA, 3f);
					bottom = GetRowTop(a, c - 1);
					bottom += EFLFJJFFDOEBMJDPGKBADKDOCMEKHNNPICKO * 1.5f;
					a.DrawLine(closingPen, (float)indent, 0f, (float)indent, bottom);
					a.DrawLine(closingPen, (float)indent, bottom, (float)(Size.Width - indent), bottom);
					c = c + 1;
					return true;
				}
				// A null row before a node starts a header frame for the next row's group,
				// beginning half a unit above that row.
				if (c >= HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Count - 1)
				{
					return false;
				}
				group = BJHIGIOPKNEAILCHIGBMFCFHPKNEGEPOGCLK(HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[c + 1]);
				node = HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[c + 1];
				isHeader = true;
				top = GetRowTop(a, c + 1);
				top -= EFLFJJFFDOEBMJDPGKBADKDOCMEKHNNPICKO * 0.5f;
			}
			if (!LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(group.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD))
			{
				return false;
			}
			Pen pen = new Pen(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[group.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD].HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA, 3f);
			// When no cursor-advance rule applies, the bottom line is left open.
			bool drawBottom = EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() > group.OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA.Count - span;
			int index = 1;
			string key = node.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD.ToUpper();
			int lastChild = group.OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA.Count - 1;
			if (isHeader)
			{
				index = -2;
			}
			else
			{
				// For a member row, index is 1 plus the number of children listed before its
				// uppercased key. The group row itself uses 0.
				if ((object)node != (object)group)
				{
					bool found = false;
					foreach (KeyValuePair<string, WorkspaceTreeNode> child in group.OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA)
					{
						if (!found)
						{
							if (child.Key == key)
							{
								found = true;
							}
							else
							{
								index++;
							}
						}
					}
				}
				else
				{
					index = 0;
				}
				lastChild = group.OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA.Count;
			}
			if (lastChild <= -1)
			{
				bottom = top;
				bottom += EFLFJJFFDOEBMJDPGKBADKDOCMEKHNNPICKO * 0.5f;
			}
			else
			{
				// Finds the group's last child row. Example header at c=4 with 3 children:
				// lastChild=2, index=-2, span=0, so nextRow=2+4+2=8, and rows 5 to 8 hold the
				// group row and its children. For a non-header row a positive span replaces index.
				nextRow = lastChild + c - ((span > 0) ? span : index);
				bottom = GetRowTop(a, nextRow);
				if (group.OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA.Count > 0)
				{
					bottom += EFLFJJFFDOEBMJDPGKBADKDOCMEKHNNPICKO * 0.5f;
				}
			}
			// A group with no children gets 1.5 units of extra depth instead of 1.
			bottom += EFLFJJFFDOEBMJDPGKBADKDOCMEKHNNPICKO * ((group.OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA.Count == 0) ? 1.5f : 1f);
			if (isHeader)
			{
				a.DrawLine(pen, (float)indent, top, (float)(Size.Width - indent), top);
			}
			if (indent > 0)
			{
				a.DrawLine(pen, (float)indent, top, (float)indent, bottom);
			}
			if (drawBottom)
			{
				a.DrawLine(pen, (float)indent, bottom, (float)(Size.Width - indent), bottom);
			}
			// Both branches give the same cursor in the header example above: 8+1+1=10 and
			// 4+3+2+1=10.
			if (lastChild > 0 && b > 0)
			{
				c = nextRow + 1 + (isHeader ? 1 : 0);
			}
			else
			{
				c = c + group.OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA.Count + 2 + (isHeader ? 1 : 0);
			}
			return bottom < Height;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ClearFileImageBackgrounds(Graphics a)
		{
			// On a white background no backing is needed.
			if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CHJBKMPIFLGBCCBMMPFAAHEFPNMLHIIMLIPH == Colors.White)
			{
				return;
			}
			for (int row = DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA; row <= EHNNIHOGOGGOKDHNHNHOHCNNEBMFENJOOEJK(); row++)
			{
				// Null rows and rows with folder images are skipped.
				if (HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[row] == null || GmsManager.Base.FolderImageKeys.Contains(HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[row].GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC))
				{
					continue;
				}
				Rectangle rectangle = APJIDBCPCHHIHJJPCAOKLOJAFADPLMHBFCBG(a, row);
				// Limits the fill to the image column, EJPJIMJJODGKJNIIOMPHBGIAJDLBFEIFLOLJ plus 2
				// pixels wide.
				rectangle.Width = EJPJIMJJODGKJNIIOMPHBGIAJDLBFEIFLOLJ + 2;
				a.FillRectangle(new SolidBrush(Colors.White), rectangle);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void DrawSelection(Graphics a, Color b)
		{
			int lastVisible = EHNNIHOGOGGOKDHNHNHOHCNNEBMFENJOOEJK();
			// A selected row outside the visible range draws nothing.
			if (PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN() < DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA)
			{
				return;
			}
			if (PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN() > lastVisible)
			{
				return;
			}
			Rectangle rectangle = APJIDBCPCHHIHJJPCAOKLOJAFADPLMHBFCBG(a, PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN());
			// A focused control gets a filled selection, and an unfocused one gets only a 1-pixel
			// outline.
			if (HasFocus)
			{
				a.FillRectangle(new SolidBrush(b), rectangle);
			}
			else
			{
				a.DrawRectangle(new Pen(b, 1f), rectangle);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawFileImages(Graphics a)
		{
			// Centers the image vertically in the row. This uses integer division, so an odd
			// difference rounds toward zero.
			int offset = (EFLFJJFFDOEBMJDPGKBADKDOCMEKHNNPICKO - EJPJIMJJODGKJNIIOMPHBGIAJDLBFEIFLOLJ) / 2;
			for (int row = DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA; row <= EHNNIHOGOGGOKDHNHNHOHCNNEBMFENJOOEJK(); row++)
			{
				PointF location = EKLAFLDMHGGFIJPOJDFCDCNHFDPBNEPODJEO(a, row);
				// Moves the image to the left of the row's location, by the image width plus the
				// MEGOKAJHHIDJFMJFNIOEJALDJBBOEBHEJHFA gap.
				location.X -= EJPJIMJJODGKJNIIOMPHBGIAJDLBFEIFLOLJ + MEGOKAJHHIDJFMJFNIOEJALDJBBOEBHEJHFA;
				location.Y += offset;
				if (HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[row] != null)
				{
					a.DrawImage(GmsManager.ImageAndFontBase.TreeViewFileImages[HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[row].GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC], (int)location.X, (int)location.Y);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawGroupMarker(Graphics a, WorkspaceTreeNode pd, CompileResults.CompileFileInfo ca, PointF location)
		{
			// Puts the bar three gaps to the left of the image column. The bar is 4 pixels wide
			// and one EFLFJJFFDOEBMJDPGKBADKDOCMEKHNNPICKO unit tall, colored by the file info.
			location.X -= EJPJIMJJODGKJNIIOMPHBGIAJDLBFEIFLOLJ + MEGOKAJHHIDJFMJFNIOEJALDJBBOEBHEJHFA * 3;
			a.DrawLine(new Pen(ca.HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA, 4f), location.X, location.Y, location.X, location.Y + EFLFJJFFDOEBMJDPGKBADKDOCMEKHNNPICKO);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawNodeMarker(Graphics a, WorkspaceTreeNode mnd, PointF ip)
		{
			// Nodes without an associated base file get no marker.
			CompileResults.CompileFileInfo colors = GetAssociatedBaseFile(mnd);
			if (colors == null)
			{
				return;
			}
			DrawGroupMarker(a, mnd, colors, ip);
		}
	}
}
