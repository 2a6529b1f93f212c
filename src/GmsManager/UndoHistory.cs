/*
 * Keeps an undo stack and a redo stack of items for the entry keyed by
 * KPLJEAIINPFDNGJBODGKNKOLBIGOBODODFDD, and tracks whether the history has moved away from its
 * last saved point and its last synced point. Recording an item pushes it and empties redo, while
 * undo and redo move items between the stacks and raise events. Each of these then calls
 * JMMGKAPCCEFFOIGCLAIAHNGJJEFILMLAILKI, which recomputes both change flags from stack counts and
 * lost-state flags and hands the results to MainForm controls through
 * ThreadingExtensions.SyncWithUI. NABEOIPIFACHAGAIPCENOBIAJFJJABBPOLHK and MarkSynced record the
 * counts those comparisons use.
 */
namespace AppShell
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using GmsManager;

    internal partial class UndoHistory<T>
    {
        /// <summary>
        /// Undo stack count at the last NABEOIPIFACHAGAIPCENOBIAJFJJABBPOLHK call; any other count
        /// on refresh sets GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP.
        /// </summary>
        internal int SavedCount;
        /// <summary>
        /// Undo stack count at the last MarkSynced call, compared the same way on refresh to
        /// compute HasUnsyncedChanges.
        /// </summary>
        internal int SyncedCount;
        internal MainForm MainForm;
        internal bool HasUnsyncedChanges;
        /// <summary>
        /// Changed-since-saved flag, recomputed on every refresh and copied into the matching keyed
        /// entry by UpdateSaveState.
        /// </summary>
        internal bool GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP;
        /// <summary>
        /// Set together with ALBCMPODONKHJBFIBONFLPMBGMJGEPJKABBP when a new item discards redo
        /// entries after an undo; it keeps HasUnsyncedChanges true even if the count returns to
        /// SyncedCount.
        /// </summary>
        internal bool SyncedStateLost;
        internal bool ALBCMPODONKHJBFIBONFLPMBGMJGEPJKABBP;
        /// <summary>
        /// True after an undo leaves the history changed from the saved point; only then does
        /// recording a new item set the lost-state flags.
        /// </summary>
        private bool undoPerformed;
        internal List<T> Items;
        /// <summary>
        /// Key compared with the selected node's GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD and used to
        /// index JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE in UpdateSaveState.
        /// </summary>
        internal string KPLJEAIINPFDNGJBODGKNKOLBIGOBODODFDD;
        /// <summary>
        /// Current item: the last one recorded, or the last one moved by undo or redo; Clear resets
        /// it to default.
        /// </summary>
        internal T GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH;
        private EventHandler<UndoRedoEventArgs> undoHappened;

        private EventHandler<UndoRedoEventArgs> redoHappened;

        /// <summary>
        /// Compared with MainForm's view flag to choose which of the two view paths this history
        /// belongs to.
        /// </summary>
        private bool usesFirstView;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Clear()
        {
            // Saved and synced counts are kept, so a history saved at 3 items reads as changed
            // once Clear leaves 0 entries.
            GHFNOPAGCEJPBGAMNHKOFACAIFHADEHMEIBI.Clear();
            AKAHGOLOAGKFGOHCCMDOJBMLHNBEKGNCOBLB.Clear();
            GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH = default(T);
            JMMGKAPCCEFFOIGCLAIAHNGJJEFILMLAILKI();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void NABEOIPIFACHAGAIPCENOBIAJFJJABBPOLHK()
        {
            // MarkSynced runs first so a save also counts as a sync; then the saved count and both
            // saved flags reset, making the current undo depth the clean point.
            MarkSynced();
            SavedCount = GHFNOPAGCEJPBGAMNHKOFACAIFHADEHMEIBI.Count;
            GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP = false;
            ALBCMPODONKHJBFIBONFLPMBGMJGEPJKABBP = false;
            undoPerformed = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void MarkSynced()
        {
            SyncedCount = GHFNOPAGCEJPBGAMNHKOFACAIFHADEHMEIBI.Count;
            HasUnsyncedChanges = false;
            SyncedStateLost = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BDCLLHJJANBCIDKFHGPDLBIJHICDCGOPKMEK(T item, bool refresh)
        {
            GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH = item;
            // A null item still becomes current but is not pushed, and the redo stack is still
            // emptied below.
            if (GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH != null)
            {
                GHFNOPAGCEJPBGAMNHKOFACAIFHADEHMEIBI.Push(GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH);
            }

            // Example: saved at 3 items, an undo to 2 sets undoPerformed; recording a new item
            // brings the count back to 3, equal to SavedCount, so only
            // ALBCMPODONKHJBFIBONFLPMBGMJGEPJKABBP keeps the history marked changed.
            if (AKAHGOLOAGKFGOHCCMDOJBMLHNBEKGNCOBLB.Count > 0 && undoPerformed)
            {
                ALBCMPODONKHJBFIBONFLPMBGMJGEPJKABBP = true;
                SyncedStateLost = true;
            }

            // A new item ends the redo branch, so MBOCNLIMJCIKEONBNJOPHBDBDNGJBCCLOGEN returns
            // false afterwards.
            AKAHGOLOAGKFGOHCCMDOJBMLHNBEKGNCOBLB.Clear();
            // With refresh false, flags and buttons stay as they were until a later refresh.
            if (refresh)
            {
                JMMGKAPCCEFFOIGCLAIAHNGJJEFILMLAILKI();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsCurrentSelection()
        {
            TabStrips.TabStrip.StripTab firstNode, secondNode;
            // A history whose view path differs from the one MainForm currently reports is never
            // the current selection.
            if (MainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO != usesFirstView)
            {
                return false;
            }

            if (usesFirstView)
            {
                firstNode = MainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO();
                // No selected node means no match; otherwise the node's
                // GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD must equal this history's key.
                return firstNode != null && firstNode.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD == KPLJEAIINPFDNGJBODGKNKOLBIGOBODODFDD;
            }

            secondNode = MainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO();
            return secondNode != null && secondNode.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD == KPLJEAIINPFDNGJBODGKNKOLBIGOBODODFDD;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void JMMGKAPCCEFFOIGCLAIAHNGJJEFILMLAILKI()
        {
            // Only the selected history updates the shared undo and redo controls, so other
            // histories never overwrite them.
            if (IsCurrentSelection())
            {
                ThreadingExtensions.SyncWithUI(MainForm, new Action(UpdateUndoRedoButtons));
            }

            // Example: SavedCount 3 with 5 undo entries gives true; back at 3 it is false unless
            // ALBCMPODONKHJBFIBONFLPMBGMJGEPJKABBP was set.
            GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP = ALBCMPODONKHJBFIBONFLPMBGMJGEPJKABBP || GHFNOPAGCEJPBGAMNHKOFACAIFHADEHMEIBI.Count != SavedCount;
            HasUnsyncedChanges = SyncedStateLost || GHFNOPAGCEJPBGAMNHKOFACAIFHADEHMEIBI.Count != SyncedCount;
            // Runs for every history, selected or not, so each keyed entry's changed flag stays
            // current.
            ThreadingExtensions.SyncWithUI(MainForm, new Action(UpdateSaveState));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PCKHHHOKFMAHJAMDBHLJBGLCPNGCDMEDDCIC()
        {
            // Undo takes the newest undo entry as current and moves it onto the redo stack. Pop
            // throws when the undo stack is empty, so callers must check CanUndo first.
            GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH = GHFNOPAGCEJPBGAMNHKOFACAIFHADEHMEIBI.Pop();
            // The popped item goes onto the redo stack so a redo can restore it.
            AKAHGOLOAGKFGOHCCMDOJBMLHNBEKGNCOBLB.Push(GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH);
            // Handlers run after both stacks are updated but before the flags are recomputed.
            if (undoHappened != null)
            {
                undoHappened(this, new UndoRedoEventArgs(GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH));
            }

            JMMGKAPCCEFFOIGCLAIAHNGJJEFILMLAILKI();
            // Checked after the refresh, so undoPerformed is set only when this undo leaves the
            // history different from the saved point.
            if (GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP)
            {
                undoPerformed = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void IGCEGGBMKKGBNDKBBMPNEHGFABBOMPJMMLCE()
        {
            // Redo takes the newest redo entry as current and moves it back onto the undo stack.
            // With an empty redo stack, the current item stays as it is but the undo stack still
            // grows by one, so callers should check CanRedo first.
            if (AKAHGOLOAGKFGOHCCMDOJBMLHNBEKGNCOBLB.Count > 0)
            {
                GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH = AKAHGOLOAGKFGOHCCMDOJBMLHNBEKGNCOBLB.Pop();
            }

            GHFNOPAGCEJPBGAMNHKOFACAIFHADEHMEIBI.Push(GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH);

            if (redoHappened != null)
            {
                redoHappened(this, new UndoRedoEventArgs(GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH));
            }

            JMMGKAPCCEFFOIGCLAIAHNGJJEFILMLAILKI();
            // Once a redo returns the history to its saved state, a later record no longer marks
            // the saved point lost.
            if (!GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP)
            {
                undoPerformed = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool LFAOGKCLEKMBLCOFFOEOFCONKBKHNMLNHANC()
        {
            // True when at least one undo entry exists; PCKHHHOKFMAHJAMDBHLJBGLCPNGCDMEDDCIC must
            // not be called otherwise.
            return GHFNOPAGCEJPBGAMNHKOFACAIFHADEHMEIBI.Count > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool MBOCNLIMJCIKEONBNJOPHBDBDNGJBCCLOGEN()
        {
            // True when at least one redo entry exists.
            return AKAHGOLOAGKFGOHCCMDOJBMLHNBEKGNCOBLB.Count > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<T> GetUndoItems()
        {
            // ToList builds a new list, so changing it leaves the stack untouched.
            return GHFNOPAGCEJPBGAMNHKOFACAIFHADEHMEIBI.ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<T> GetRedoItems()
        {
            return AKAHGOLOAGKFGOHCCMDOJBMLHNBEKGNCOBLB.ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateUndoRedoButtons()
        {
            // Two controls follow undo availability and two follow redo availability; the refresh
            // calls this through SyncWithUI.
            MainForm.MPCAFGKBKIFILIGLMIEICMMFOAKNEGKDCMKF.Enabled = GHFNOPAGCEJPBGAMNHKOFACAIFHADEHMEIBI.Count > 0;
            MainForm.MENCMNBEFCMBOEPFPBLMCBELFFABLHEFOKNC.Enabled = GHFNOPAGCEJPBGAMNHKOFACAIFHADEHMEIBI.Count > 0;
            MainForm.PPJIBMNAMLIFJPOEONEDLKLHBDPIAMCCNCNB.Enabled = AKAHGOLOAGKFGOHCCMDOJBMLHNBEKGNCOBLB.Count > 0;
            MainForm.MGDANGBKCDDHBDAGHPCFDDEHHJMGFKFJKPPN.Enabled = AKAHGOLOAGKFGOHCCMDOJBMLHNBEKGNCOBLB.Count > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSaveState()
        {
            // The same flag as in IsCurrentSelection picks the first or second view path; each
            // branch copies the changed flag into the keyed entry when
            // HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL accepts the key, then enables
            // FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN whatever the flag's value.
            if (MainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
            {
                if (MainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE != null
                    && MainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(KPLJEAIINPFDNGJBODGKNKOLBIGOBODODFDD))
                {
                    MainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[KPLJEAIINPFDNGJBODGKNKOLBIGOBODODFDD].GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP = GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP;
                }

                MainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                return;
            }

            // Second view path, same steps as above.
            if (MainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE != null
                && MainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(KPLJEAIINPFDNGJBODGKNKOLBIGOBODODFDD))
            {
                MainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[KPLJEAIINPFDNGJBODGKNKOLBIGOBODODFDD].GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP = GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP;
            }

            MainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        internal event EventHandler<UndoRedoEventArgs> UndoHappened
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Lock-free add: combine with a snapshot of the field and publish with
                // CompareExchange; if another thread changed the field meanwhile, the returned
                // value differs from the snapshot and the loop retries with it.
                EventHandler<UndoRedoEventArgs> a = undoHappened;
                EventHandler<UndoRedoEventArgs> b;
                do
                {
                    b = a;
                    EventHandler<UndoRedoEventArgs> c = (EventHandler<UndoRedoEventArgs>)Delegate.Combine(b, value);
                    a = Interlocked.CompareExchange(ref undoHappened, c, b);
                } while (a != b);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                // Remove uses the same retry loop, with Delegate.Remove in place of Combine.
                EventHandler<UndoRedoEventArgs> a = undoHappened;
                EventHandler<UndoRedoEventArgs> b;
                do
                {
                    b = a;
                    EventHandler<UndoRedoEventArgs> c = (EventHandler<UndoRedoEventArgs>)Delegate.Remove(b, value);
                    a = Interlocked.CompareExchange(ref undoHappened, c, b);
                } while (a != b);
            }
        }

        internal event EventHandler<UndoRedoEventArgs> RedoHappened
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Same retry loop for the redo event's handler list.
                EventHandler<UndoRedoEventArgs> a = redoHappened;
                EventHandler<UndoRedoEventArgs> b;
                do
                {
                    b = a;
                    EventHandler<UndoRedoEventArgs> c = (EventHandler<UndoRedoEventArgs>)Delegate.Combine(b, value);
                    a = Interlocked.CompareExchange(ref redoHappened, c, b);
                } while (a != b);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler<UndoRedoEventArgs> a = redoHappened;
                EventHandler<UndoRedoEventArgs> b;
                do
                {
                    b = a;
                    EventHandler<UndoRedoEventArgs> c = (EventHandler<UndoRedoEventArgs>)Delegate.Remove(b, value);
                    a = Interlocked.CompareExchange(ref redoHappened, c, b);
                } while (a != b);
            }
        }
    }
}
