/*
 * Handles teardown of the list box template. The finalizer and the public Dispose both go through
 * Dispose(bool), which on explicit disposal only unhooks the three scroll bar handlers attached in
 * Initialize and the inner list box's timer Elapsed handler. The _disposed flag turns later calls
 * into no-ops.
 */
using System;
using System.Runtime.CompilerServices;
using GmsManager;

using Action = System.Action;

using Eto.Forms;
using Eto.Drawing;
using Eto;

namespace DrawnListBoxes;

partial class ListBoxTemplate
{
	internal TableLayout JDAHLEHFCLIFPNFCEIJLODFNCLEBAJHKDJIF;
	internal GaldalorManager.ListBoxTyp MJLHLEGNBEMNAAJAGPADMCGHICAFENGJBHGO;
	internal DrawableListBox AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM;
	internal AppShell.MainForm DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
	internal AppShell.VerticalScrollBarControl ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA;

	private bool _disposed = false;

	/// <summary>
	/// Passes false so the finalizer path touches no other managed objects.
	/// </summary>
	~ListBoxTemplate() { Dispose(false); }
	public virtual void Dispose()
	{
		Dispose(true);
		// Cleanup is already done, so the finalizer is not needed.
		GC.SuppressFinalize(this);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void Dispose(bool disposing)
	{
		if (!_disposed)
		{
			if (disposing)
			{
				// Removing a new delegate instance works because removal matches by target and
				// method.
				ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Scroll -= new System.EventHandler<ScrollEventArgs>(_vScrollBar_Scroll);
				ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.TextInput -= new System.EventHandler<TextInputEventArgs>(_vScrollBar_TextInput);
				ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.KeyDown -= new System.EventHandler<KeyEventArgs>(_vScrollBar_KeyDown);
				if (AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM != null && AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.timer != null)
				{
					AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.timer.Elapsed -= new System.EventHandler<System.EventArgs>(AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.OnTimerElapsed);
				}
			}
			// Set on both paths, so a second call does nothing.
			_disposed = true;
		}
	}
}
