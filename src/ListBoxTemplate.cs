/*
 * Builds a composite list from a DrawableListBox and a VerticalScrollBarControl that wraps it.
 * Initialize creates both, wires the scroll bar's Scroll, TextInput and KeyDown events, resets
 * Items and selection, then lays the two out side by side. Each scroll bar event resets the list
 * box's IdleCounter. Scroll then moves the first visible row and enables the list box timer, while
 * key and text input focus the list box and are forwarded through the On… methods to the handler
 * fields. Exceptions in these handlers are logged with a fixed error code and not rethrown.
 * Initialize must run first, since the other members dereference the controls it creates.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GmsManager;

using Eto;
using Eto.Forms;
using Eto.Drawing;

namespace DrawnListBoxes;

partial class ListBoxTemplate
{
	/// <summary>
	/// Starts empty rather than null; the Items setter replaces
	/// MOHEAOOODMDMECHKIFDNNMFPLKNFKBBKHAFB with one flag per item, discarding earlier flags.
	/// </summary>
	internal bool[] MOHEAOOODMDMECHKIFDNNMFPLKNFKBBKHAFB = new bool[0];
	internal bool[] DPFDEOBBGICGAJOPIGKKFAEMNGEKFGMGCIIO = new bool[0];

	/// <summary>
	/// Read once in Initialize, so changing it later does not resize an existing scroll bar.
	/// </summary>
	internal int _scrollBarWidth = 15;

	internal List<string> _allItems;
	private List<string> _items;

	/// <summary>
	/// Stay null until assigned; the On… methods skip invocation while null.
	/// </summary>
	internal EventHandler<KeyEventArgs> _keyDownHandler = default;
	internal EventHandler<KeyEventArgs> _keyUpHandler = default;
	internal EventHandler<EventArgs> _selectionChangedHandler = default;

	/// <summary>
	/// Delegates to the list box, so it needs Initialize to have run.
	/// </summary>
	internal int SelectedIndex
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GetSelectedIndex(); }
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void Initialize(AppShell.MainForm scroller, bool isPopup, GaldalorManager.ListBoxTyp type)
	{
		DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = scroller;
		MJLHLEGNBEMNAAJAGPADMCGHICAFENGJBHGO = type;
		// The list box receives this template, which lets it call back into it.
		AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM = new DrawableListBox(scroller, this, isPopup);
		ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA = new AppShell.VerticalScrollBarControl(AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM);
		ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Width = _scrollBarWidth;
		ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Scroll += new System.EventHandler<ScrollEventArgs>(_vScrollBar_Scroll);
		ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.TextInput += new System.EventHandler<TextInputEventArgs>(_vScrollBar_TextInput);
		ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.KeyDown += new System.EventHandler<KeyEventArgs>(_vScrollBar_KeyDown);
		// Setting Items runs the setter, which sizes MOHEAOOODMDMECHKIFDNNMFPLKNFKBBKHAFB to zero and returns early for
		// the empty list.
		Items = new List<string>();
		// Index -1 matches no item in the new empty list.
		AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.SetSelectedIndex(-1);
		// Runs last so the layout holds the fully configured controls.
		BuildLayout();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void BuildLayout()
	{
		// Two columns and one row; scaling column 0 gives the list box all spare width while the
		// scroll bar keeps its set width.
		JDAHLEHFCLIFPNFCEIJLODFNCLEBAJHKDJIF = new TableLayout(2, 1);
		JDAHLEHFCLIFPNFCEIJLODFNCLEBAJHKDJIF.SetColumnScale(0, true);
		JDAHLEHFCLIFPNFCEIJLODFNCLEBAJHKDJIF.Add(AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM, 0, 0);
		JDAHLEHFCLIFPNFCEIJLODFNCLEBAJHKDJIF.Add(ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, 1, 0);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void _vScrollBar_Scroll(object sender, ScrollEventArgs e)
	{
		try
		{
			AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.IdleCounter = 0;
			// The scroll position's Y value is used directly as a row index; the Items setter sets
			// Maximum to the item count.
			AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.SetFirstVisibleIndex(e.ScrollPosition.Y);
			ThreadingExtensions.SyncWithUI(AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM, new Action(EnableAnimationTimer));
		}
		catch (Exception ex)
		{
			// Logged and swallowed, so a failing scroll does not reach the scroll bar's event
			// source.
			AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12800", Severity.Normal, false);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void _vScrollBar_KeyDown(object sender, KeyEventArgs e)
	{
		try
		{
			AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.IdleCounter = 0;
			// Focus moves to the list box before the key is forwarded.
			AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Focus();
			OnKeyDown(e);
		}
		catch (Exception ex)
		{
			AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error LB1081", Severity.Normal, false);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void _vScrollBar_TextInput(object sender, TextInputEventArgs e)
	{
		try
		{
			AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.IdleCounter = 0;
			AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Focus();
			OnTextInput(e);
		}
		catch (Exception ex)
		{
			AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error LB1082", Severity.Normal, false);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal virtual void OnTextInput(TextInputEventArgs e)
	{
		// Unlike the other On… methods, this invokes textInputHandler.
		if (textInputHandler != null)
		{
			textInputHandler.Invoke(this, e);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal virtual void OnKeyDown(KeyEventArgs e)
	{
		if (_keyDownHandler != null)
		{
			_keyDownHandler.Invoke(this, e);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal virtual void OnKeyUp(KeyEventArgs e)
	{
		if (_keyUpHandler != null)
		{
			_keyUpHandler.Invoke(this, e);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal virtual void OnSelectionChanged(EventArgs e)
	{
		if (_selectionChangedHandler != null)
		{
			_selectionChangedHandler.Invoke(this, e);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void EnableAnimationTimer()
	{
		AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.timer.Enabled = true;
	}
}
