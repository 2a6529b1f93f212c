/*
 * Sets the item list and adjusts the scroll bar to it. Assigning null only stores it. Any other
 * list resizes the per-item flag array, and an empty list stops there. For WortVorschlag and
 * GdxDropDown types, the list box height is first fitted to the items and the space below it. The
 * scroll bar is then set to the item count and page size, and its repaint timer is enabled.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using GmsManager;

using Eto;
using Eto.Forms;
using Eto.Drawing;

namespace DrawnListBoxes;

partial class ListBoxTemplate
{
	internal virtual List<string> Items
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return _items; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			_items = value;
			if (_items != null)
			{
				MOHEAOOODMDMECHKIFDNNMFPLKNFKBBKHAFB = new bool[_items.Count];
				if (_items.Count == 0)
				{
					return;
				}
				if (MJLHLEGNBEMNAAJAGPADMCGHICAFENGJBHGO == GaldalorManager.ListBoxTyp.WortVorschlag || MJLHLEGNBEMNAAJAGPADMCGHICAFENGJBHGO == GaldalorManager.ListBoxTyp.GdxDropDown)
				{
					int itemsHeight = Items.Count * AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Font.Height;
					int maxBottom =
					(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Top + DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Height - (int)(10f * Fonts.ScreenResolutionFactor));

					DrawableListBox listBox = AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM;
					// neu implementiert, da ansonsten wohl der Wortvorschlag aus den Schirmgrenzen geschoben wird
					int height;
					Point screenPosition;
					screenPosition = new Point();
					screenPosition = (Point)listBox.PointToScreen(screenPosition);
					// Height is the smallest of items height, room to maxBottom and 200. For
					// example, with 30 items at font height 16 the items height is 480; with form
					// Top 100, Height 600 and factor 1, maxBottom is 690, and with screen Y 500
					// the room is 190, giving 190.
					height =
					MathBase.Min(MathBase.Min((itemsHeight), (maxBottom - ((screenPosition).Y))), 200);
					// Assigns only on change, so an equal height causes no resize.
					if (height != AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Height)
					{
						AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Height = height;
					}
					// Keeps the scroll bar flush with the list box's right edge.
					ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Left = AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Width - ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Width;
				}
				ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = Items.Count;
				// Page step is one less than the number of visible rows.
				ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.LargeChange = AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.VisibleRowCount() - 1;
				ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.RepaintTimer.Enabled = true;
			}
		}
	}
}
