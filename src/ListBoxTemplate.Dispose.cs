using System;
using System.Runtime.CompilerServices;
using GaldalorManager;

using Action = System.Action;

using Eto.Forms;
using Eto.Drawing;
using Eto;

partial class ListBoxTemplate
{
	internal TableLayout _canvasTL;
	internal GaldalorManager.ListBoxTyp _type;
	internal OwnListBox _ownListBox;
	internal ScrollerMitContainer _scroller;
	internal VScrollBarControl _vScrollBar;

	private bool _disposed = false;

	/// <summary>
	/// The finalizer passes false, so it never touches the scrollbar or timer, which may already be
	/// collected.
	/// </summary>
	~ListBoxTemplate() { Dispose(false); }
	public virtual void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void Dispose(bool disposing)
	{
		// The _disposed guard makes repeated Dispose calls a no-op.
		if (!_disposed)
		{
			if (disposing)
			{
				// Handler removal matches by target and method, so a new delegate instance
				// detaches the one added in Initialize.
				_vScrollBar.Scroll -= new System.EventHandler<ScrollEventArgs>(_vScrollBar_Scroll);
				_vScrollBar.TextInput -= new System.EventHandler<TextInputEventArgs>(_vScrollBar_TextInput);
				// The list box or its timer may be absent, so the timer hook is removed only when
				// both exist.
				if (_ownListBox != null && _ownListBox._animationTimer != null)
				{
					_ownListBox._animationTimer.Elapsed -= new System.EventHandler<System.EventArgs>(_ownListBox._animationTimer_Elapsed);
				}
			}
			_disposed = true;
		}
	}
}
