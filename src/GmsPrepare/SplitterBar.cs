/*
 * Implements the draggable bar of a split container as a plain panel. Mouse enter and leave swap
 * between split and arrow cursors. While the primary button is held, moves record the cursor
 * offset from the container's top-left corner along the split axis. Release, or an elapsed
 * dragTimer, hands that value to the container and clears the drag marker.
 */
using System;
using Eto.Forms;
using Eto.Drawing;
using System.Runtime.CompilerServices;

namespace GmsPrepare
{
	internal class SplitterBar : Panel
	{
		/// <summary>
		/// Supplies the orientation, fixed state, splitter width and position setters this bar
		/// relies on.
		/// </summary>
		private AppShell.SplitContainerPanel splitPanel;

		internal UITimer dragTimer;

		/// <summary>
		/// Cursor offset in container coordinates along the split axis, written by OnMouseMove and
		/// read when the position is applied.
		/// </summary>
		private int dragPosition;

		private int grabOffset;

		private bool isDragging;

		internal SplitterBar(AppShell.SplitContainerPanel splitPanel)
		{
			this.splitPanel = splitPanel;
			dragTimer = new UITimer();
			dragTimer.Elapsed += OnDragTimerTick;
		}

		internal Orientation Orientation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return splitPanel.Orientation;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseEnter(MouseEventArgs e)
		{
			try
			{
				if (!splitPanel.IsFixed)
				{
					// The cursor changes only when no button is held and the main form is not
					// showing the Move cursor.
					if (e.Buttons == MouseButtons.None && Application.Instance.MainForm.Cursor != Cursors.Move)
					{
						Cursor = (Orientation == Orientation.Horizontal) ? Cursors.HorizontalSplit : Cursors.VerticalSplit;
					}
				}
				base.OnMouseEnter(e);
			}
			catch (Exception)
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseLeave(MouseEventArgs e)
		{
			try
			{
				if (!isDragging && Application.Instance.MainForm.Cursor != Cursors.Move)
				{
					Cursor = Cursors.Arrow;
				}
			}
			catch (Exception)
			{
			}
			base.OnMouseLeave(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void OnDragTimerTick(object sender, EventArgs e)
		{
			try
			{
				// The timer is disabled first, so one arming applies the recorded position only
				// once.
				dragTimer.Enabled = false;
				splitPanel.SetSplitterPosition(dragPosition);
				splitPanel.SetDragMarker(null);
			}
			catch (Exception)
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			try
			{
				if (!splitPanel.IsFixed)
				{
					// Moves without the primary button are only hovering and change nothing.
					if (e.Buttons != MouseButtons.Primary)
					{
						return;
					}
					Point position = GmsManager.CursorKlasse.Position;
					Point point = (Point)splitPanel.PointToScreen(new Point(0, 0));
					// For example, a cursor at screen (300,250) over a container whose origin is
					// at (100,200) gives (200,50). A horizontal split keeps 50 and a vertical one
					// keeps 200.
					Point point2 = new Point(position.X - point.X, position.Y - point.Y);
					dragPosition = (Orientation == Orientation.Horizontal) ? point2.Y : point2.X;
				}
			}
			catch (Exception)
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseDown(MouseEventArgs e)
		{
			try
			{
				// Calling OnMouseMove here means a press with no further movement still records a
				// position.
				OnMouseMove(e);
				grabOffset = splitPanel.GetSplitterWidth() / 2;
			}
			catch (Exception)
			{
			}
			base.OnMouseDown(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseUp(MouseEventArgs e)
		{
			try
			{
				if (!splitPanel.IsFixed && e.Buttons == MouseButtons.Primary)
				{
					// Applies the position at once instead of waiting for the timer.
					OnDragTimerTick(this, null);
					splitPanel.SetDragMarker(null);
					Focus();
				}
			}
			catch (Exception)
			{
			}
			base.OnMouseUp(e);
		}
	}
}
