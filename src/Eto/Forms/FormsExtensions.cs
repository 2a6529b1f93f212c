using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Eto.Drawing;
using Eto.Forms;

/// <summary>
/// Members of the program's own Eto on the form types, written over the served Eto. Declared
/// outside any namespace so that they serve every file.
/// </summary>
public static class FormsExtensions
{
    static readonly object borderTypeKey = new object();
    static readonly object fontKey = new object();

    extension(MouseEventArgs e)
    {
        public int X => (int)e.Location.X;
        public int Y => (int)e.Location.Y;
    }

    extension(DragEventArgs e)
    {
        public int X => (int)e.Location.X;
        public int Y => (int)e.Location.Y;

        /// <summary>
        /// What was dropped: the local paths of dropped folders and files, or else the dropped
        /// text as the one entry; empty when neither came.
        /// </summary>
        public string[] FolderFileOderText
        {
            get
            {
                if (e.Data.ContainsUris)
                {
                    return e.Data.Uris.Select(uri => uri.IsFile ? uri.LocalPath : uri.ToString()).ToArray();
                }
                if (e.Data.ContainsText)
                {
                    return new string[] { e.Data.Text };
                }
                return new string[0];
            }
        }
    }

    extension(DialogResult)
    {
        public static DialogResult OK => DialogResult.Ok;

        /// <summary>
        /// The dialog asks the program to start again; a value of its own after Eto's results.
        /// </summary>
        public static DialogResult Restart => DialogResult.Retry + 1;
    }

    extension(Cursors)
    {
        public static Cursor SizeN => Cursors.SizeTop;
        public static Cursor SizeS => Cursors.SizeBottom;
        public static Cursor SizeW => Cursors.SizeLeft;
        public static Cursor SizeO => Cursors.SizeRight;
        public static Cursor SizeNW => Cursors.SizeTopLeft;
        public static Cursor SizeNO => Cursors.SizeTopRight;
        public static Cursor SizeSW => Cursors.SizeBottomLeft;
        public static Cursor SizeSO => Cursors.SizeBottomRight;
    }

    extension(OpenFileDialog dialog)
    {
        public IEnumerable<string> FileNames => dialog.Filenames;
    }

    extension(Control control)
    {
        /// <summary>
        /// The x position: a window's on the screen, a control's in its container. Setting it moves
        /// a window, or a control inside a PixelLayout.
        /// </summary>
        public int Left
        {
            get
            {
                return control is Window window ? window.Location.X : control.Location.X;
            }
            set
            {
                MoveTo(control, new Point(value, control.Top));
            }
        }

        /// <summary>
        /// The y position, as Left.
        /// </summary>
        public int Top
        {
            get
            {
                return control is Window window ? window.Location.Y : control.Location.Y;
            }
            set
            {
                MoveTo(control, new Point(control.Left, value));
            }
        }

        /// <summary>
        /// The size the control asks for with its content.
        /// </summary>
        public Size DefaultSize
        {
            get
            {
                SizeF size = control.GetPreferredSize();
                return new Size((int)Math.Ceiling(size.Width), (int)Math.Ceiling(size.Height));
            }
        }

        /// <summary>
        /// The font of a control that Eto gives none (drawables, panels, tree views): kept with
        /// the control, the system's default font until one is set.
        /// </summary>
        public Font Font
        {
            get
            {
                return control.Properties.Get<Font>(fontKey, (Font)null) ?? SystemFonts.Default();
            }
            set
            {
                control.Properties.Set<Font>(fontKey, value, null);
            }
        }

        /// <summary>
        /// Places the control: a window on the screen, a control inside its PixelLayout.
        /// </summary>
        public void MoveTo(Point location)
        {
            if (control is Window window)
            {
                window.Location = location;
            }
            else if (control.Parent is PixelLayout layout)
            {
                layout.Move(control, location);
            }
        }
    }

    extension(Panel panel)
    {
        /// <summary>
        /// The border drawn round the panel. A window without a border is shown without its
        /// frame.
        /// </summary>
        public BorderType BorderType
        {
            get
            {
                if (panel is Window window)
                {
                    return window.WindowStyle == WindowStyle.None ? BorderType.None : BorderType.Bezel;
                }
                return panel.Properties.Get<BorderType>(borderTypeKey, BorderType.None);
            }
            set
            {
                if (panel is Window window)
                {
                    window.WindowStyle = value == BorderType.None ? WindowStyle.None : WindowStyle.Default;
                    return;
                }
                panel.Properties.Set<BorderType>(borderTypeKey, value, BorderType.None);
            }
        }
    }

    extension(Window window)
    {
        /// <summary>
        /// Brings the window to the front and gives it the focus.
        /// </summary>
        public void Activate()
        {
            window.BringToFront();
            window.Focus();
        }
    }

    extension(Form form)
    {
        /// <summary>
        /// Shows the form (a pop-up) as an owned window of the window that holds host.
        /// </summary>
        public void ShowInsideForm(Control host)
        {
            form.Owner = host as Window ?? host.ParentWindow;
            form.Show();
        }
    }

    extension(RadioButton radioButton)
    {
        /// <summary>
        /// Acts as a click by the user: the button is checked and its Click event raised.
        /// </summary>
        public void PerformClick()
        {
            radioButton.Checked = true;
            typeof(RadioButton).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(radioButton, new object[] { EventArgs.Empty });
        }
    }

    extension(MenuItemCollection items)
    {
        /// <summary>
        /// Adds a menu entry with text, image (may be null) and click handler, and returns it.
        /// </summary>
        public ButtonMenuItem Add(string text, Image image, EventHandler<EventArgs> click)
        {
            ButtonMenuItem item = new ButtonMenuItem(click) { Text = text, Image = image };
            items.Add(item);
            return item;
        }
    }

    extension(ListItemCollection items)
    {
        /// <summary>
        /// Inserts an entry with the given text at index.
        /// </summary>
        public void Insert(int index, string text)
        {
            items.Insert(index, new ListItem { Text = text });
        }

        /// <summary>
        /// True when an entry has exactly this text (case-sensitive).
        /// </summary>
        public bool Contains(string text)
        {
            return items.Any(item => item.Text == text);
        }
    }

    extension(Control control)
    {
        /// <summary>
        /// The program's Eto let one control hand a key or typed text to another; Eto's own
        /// callback runs the receiver's handler (its OnKeyDown/OnTextInput override) and events.
        /// </summary>
        public void OnKeyDown(KeyEventArgs e)
        {
            ((Control.ICallback)((Eto.ICallbackSource)control).Callback).OnKeyDown(control, e);
        }

        public void OnTextInput(TextInputEventArgs e)
        {
            ((Control.ICallback)((Eto.ICallbackSource)control).Callback).OnTextInput(control, e);
        }
    }

    extension(TextBox textBox)
    {
        /// <summary>
        /// WinForms-style start and length of the selected text, over Eto's Selection range.
        /// </summary>
        public int SelectionStart
        {
            get { return textBox.Selection.Start; }
            set { textBox.Selection = new Range<int>(value, value + textBox.SelectionLength - 1); }
        }

        public int SelectionLength
        {
            get { return textBox.Selection.End - textBox.Selection.Start + 1; }
            set { textBox.Selection = new Range<int>(textBox.Selection.Start, textBox.Selection.Start + value - 1); }
        }
    }
}
