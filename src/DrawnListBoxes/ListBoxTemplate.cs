using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Eto.Forms;

namespace DrawnListBoxes
{
    /// <summary>
    /// A list box built from the drawn list and its vertical scroll bar (ListBoxTemplate*.cs,
    /// WortVorschlag.items.cs); here its constructors and the names its callers use for Items.
    /// </summary>
    internal partial class ListBoxTemplate : IDisposable
    {
        /// <summary>For derived lists built without a form; the form is set by their owner.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ListBoxTemplate() : this(null, false, GmsManager.ListBoxTyp.Default)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ListBoxTemplate(AppShell.MainForm form, bool selectMode, GmsManager.ListBoxTyp type)
        {
            Initialize(form, selectMode, type);
        }

        internal EventHandler<TextInputEventArgs> textInputHandler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual List<string> JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()
        {
            return Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(List<string> value)
        {
            Items = value;
        }
    }
}
