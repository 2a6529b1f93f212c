namespace AppShell
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal partial class UndoHistory<T>
    {
        // Undo and redo stacks; the current state is kept apart in GJOKBLLD….
        private readonly Stack<T> GHFNOPAGCEJPBGAMNHKOFACAIFHADEHMEIBI = new Stack<T>();
        private readonly Stack<T> AKAHGOLOAGKFGOHCCMDOJBMLHNBEKGNCOBLB = new Stack<T>();

        /// <summary>
        /// A history for the item with this key in the view that is active now.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal UndoHistory(MainForm mainForm, string key)
        {
            MainForm = mainForm;
            KPLJEAIINPFDNGJBODGKNKOLBIGOBODODFDD = key;
            usesFirstView = mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO;
        }
    }

    /// <summary>
    /// The state an undo or redo has just made current.
    /// </summary>
    internal class UndoRedoEventArgs : EventArgs
    {
        internal object Item;

        internal UndoRedoEventArgs(object item)
        {
            Item = item;
        }
    }
}
