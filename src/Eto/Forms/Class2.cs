/*
 * Event argument classes built on CancelEventArgs, so a handler can set Cancel, each carrying the
 * key character or tree item the event concerns. KeyChar and Item have private setters and can be
 * assigned only from within their own class, while TreeViewItemEditEventArgs adds a Label that
 * handlers may also change.
 */
using System.ComponentModel;

namespace Eto.Forms
{
    public partial class TextInputEventArgs : CancelEventArgs
    {
        public char KeyChar
        {
            get
            {
                return keyChar;
            }
            private set
            {
                keyChar = value;
            }
        }
    }
    
    public partial class TreeGridViewItemCancelEventArgs : CancelEventArgs
    {
        public ITreeGridItem Item
        {
            get
            {
                return item;
            }
            private set
            {
                item = value;
            }
        }
    }
     
    public partial class TreeViewItemCancelEventArgs : CancelEventArgs
    {
        public ITreeItem Item
        {
            get
            {
                return item;
            }
            private set
            {
                item = value;
            }
        }
    }
    
    public partial class TreeViewItemEditEventArgs : TreeViewItemCancelEventArgs
    {
        public string Label
        {
            get
            {
                return label;
            }
            set
            {
                label = value;
            }
        }

        /// <summary>
        /// The item goes through the base constructor; the label is stored through the public
        /// setter.
        /// </summary>
        public TreeViewItemEditEventArgs(ITreeItem item, string label)
            : base(item)
        {
            Label = label;
        }
    }
}
