using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using GmsManager;

using Eto;
using Eto.Forms;
using Eto.Drawing;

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
				// The selection flags are reallocated to the new count, so earlier selections are
				// lost.
				_selectedFlags = new bool[_items.Count];
				if (_items.Count == 0)
				{
					return;
				}
				if (_type == GaldalorManager.ListBoxTyp.WortVorschlag || _type == GaldalorManager.ListBoxTyp.GdxDropDown)
				{
					// Height is capped by the rows needed, the space down to the scroller bottom
					// minus a scaled margin, and 200; e.g. 30 rows at 16 gives 480, so 200 applies
					// if the space allows.
					int itemsHeight = Items.Count * _ownListBox.Font.Height;
					int maxBottom =
					(_scroller.Top + _scroller.Height - (int)(10f * Fonts.ScreenResolutionFactor));

					OwnListBox listBox = _ownListBox;
					// neu implementiert, da ansonsten wohl der Wortvorschlag aus den Schirmgrenzen geschoben wird
					int height;
					Point screenPosition;
					screenPosition = new Point();
					screenPosition = listBox.PointToScreen(screenPosition);
					height =
					MathBase.Min(MathBase.Min((itemsHeight), (maxBottom - ((screenPosition).Y))), 200);
					if (height != _ownListBox.Height)
					{
						_ownListBox.Height = height;
					}
					_vScrollBar.Left = _ownListBox.Width - _vScrollBar.Width;
				}
				_vScrollBar.Maximum = Items.Count;
				// One less than the visible rows, so a page step keeps one row in view.
				_vScrollBar.SetLargeChange(_ownListBox.VisibleItemCount() - 1);
				_vScrollBar._animationTimer.Enabled = true;
			}
		}
	}
}
