using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GaldalorManager;

using Eto;
using Eto.Forms;
using Eto.Drawing;

partial class ListBoxTemplate
{
	internal bool[] _selectedFlags;
	internal bool[] _markedFlags;

	internal int _scrollBarWidth;

	internal List<string> _allItems;
	private List<string> _items;

	internal EventHandler<KeyEventArgs> _keyDownHandler = default;
	internal EventHandler<KeyEventArgs> _keyUpHandler = default;
	internal EventHandler<EventArgs> _selectionChangedHandler = default;

	internal int SelectedIndex
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return _ownListBox.SelectedIndex; }
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void Initialize(ScrollerMitContainer scroller, bool isPopup, GaldalorManager.ListBoxTyp type)
	{
		_scroller = scroller;
		_type = type;
		// The list box must exist before the scrollbar, which is built around it.
		_ownListBox = new OwnListBox(scroller, this, isPopup);
		_vScrollBar = new VScrollBarControl(_ownListBox);
		_vScrollBar.Width = _scrollBarWidth;
		_vScrollBar.Scroll += new System.EventHandler<ScrollEventArgs>(_vScrollBar_Scroll);
		_vScrollBar.TextInput += new System.EventHandler<TextInputEventArgs>(_vScrollBar_TextInput);
		// Setting Items runs the setter, which sizes _selectedFlags to zero and returns early for
		// the empty list.
		Items = new List<string>();
		_ownListBox.SetSelectedIndex(-1);
		BuildLayout();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void BuildLayout()
	{
		// Two columns: column 0 takes the spare width for the list, column 1 holds the scrollbar.
		_canvasTL = new TableLayout(2, 1);
		_canvasTL.SetColumnScale(0, true);
		_canvasTL.Add(_ownListBox, 0, 0);
		_canvasTL.Add(_vScrollBar, 1, 0);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void _vScrollBar_Scroll(object sender, ScrollEventArgs e)
	{
		try
		{
			// Any scroll or key input resets the idle count before the list reacts.
			_ownListBox.IdleCounter = 0;
			_ownListBox.ScrollTo(e.ScrollPosition.Y);
			// Enabling the timer is marshalled to the UI thread of the list box.
			ThreadingExtensions.SyncWithUI(_ownListBox, new Action(EnableAnimationTimer));
		}
		catch (Exception ex)
		{
			// Errors are logged rather than rethrown so a failing handler does not break event
			// dispatch.
			HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12800", Severity.Normal, false);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void _vScrollBar_KeyDown(object sender, KeyEventArgs e)
	{
		try
		{
			_ownListBox.IdleCounter = 0;
			// Focus moves back to the list so later keys reach it rather than the scrollbar.
			_ownListBox.Focus();
			OnKeyDown(e);
		}
		catch (Exception ex)
		{
			HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error LB1081", Severity.Normal, false);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void _vScrollBar_TextInput(object sender, TextInputEventArgs e)
	{
		try
		{
			_ownListBox.IdleCounter = 0;
			_ownListBox.Focus();
			OnTextInput(e);
		}
		catch (Exception ex)
		{
			HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error LB1082", Severity.Normal, false);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal virtual void OnTextInput(TextInputEventArgs e)
	{
		// A handler left unset means the input is dropped.
		if (_textInputHandler != null)
		{
			_textInputHandler.Invoke(this, e);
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
		_ownListBox._animationTimer.Enabled = true;
	}
}
