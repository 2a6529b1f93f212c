/*
 * Keeps two structures for tabs: a back/forward navigation history and an ordered tab list with a
 * key index that reports changes. In NavigationHistory the last BackList entry is always the
 * current tab held in GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH. Navigate pushes onto BackList and
 * empties ForwardList, while the two step methods move the last entry between the lists.
 * TabCollection keeps Items and ItemsByKey in step, and its add and remove methods raise
 * LGAJIFODEFMMHBNILIJGLAACPOGNANMBDPNI with a TabAddedRemovedEventArgs.
 */
namespace TabStrips
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    internal class NavigationHistory
    {
        internal TabStrip.StripTab GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH;
        internal List<TabStrip.StripTab> ForwardList;
        internal List<TabStrip.StripTab> BackList;
        /// <summary>
        /// Upper bound on BackList length, enforced only in Navigate.
        /// </summary>
        private int maxCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Navigate(TabStrip.StripTab a)
        {
            if (this.GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH != null && this.GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD == a.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)
            {
                return;
            }
            this.GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH = a;
            if (this.GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH != null)
            {
                this.BackList.Add(this.GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH);
            }
            // A new navigation drops any forward steps, as in a browser.
            this.ForwardList.Clear();
            // Each call adds at most one entry, so removing one oldest entry matches it. With
            // maxCount 3, [A,B,C] plus D gives [A,B,C,D], which is trimmed to [B,C,D].
            if (this.BackList.Count > this.maxCount)
            {
                this.BackList.RemoveAt(0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PCKHHHOKFMAHJAMDBHLJBGLCPNGCDMEDDCIC()
        {
            // More than one entry is needed because the last entry is the current tab. After
            // navigating A,B,C, a back step gives back [A,B], forward [C], current B; another
            // gives [A], [C,B], current A; a third does nothing.
            if (this.BackList.Count > 1)
            {
                this.ForwardList.Add(this.BackList[this.BackList.Count - 1]);
                this.BackList.RemoveAt(this.BackList.Count - 1);
                this.GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH = this.BackList[this.BackList.Count - 1];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void IGCEGGBMKKGBNDKBBMPNEHGFABBOMPJMMLCE()
        {
            // ForwardList acts as a stack whose last entry is the next tab forward. From back [A],
            // forward [C,B], this step gives back [A,B], forward [C], current B.
            if (this.ForwardList.Count > 0)
            {
                this.BackList.Add(this.ForwardList[this.ForwardList.Count - 1]);
                this.ForwardList.RemoveAt(this.ForwardList.Count - 1);
                this.GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH = this.BackList[this.BackList.Count - 1];
            }
        }

        /// <summary>
        /// Mirrors the guard in PCKHHHOKFMAHJAMDBHLJBGLCPNGCDMEDDCIC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool LFAOGKCLEKMBLCOFFOEOFCONKBKHNMLNHANC() => this.BackList.Count > 1;

        /// <summary>
        /// Mirrors the guard in IGCEGGBMKKGBNDKBBMPNEHGFABBOMPJMMLCE.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool MBOCNLIMJCIKEONBNJOPHBDBDNGJBCCLOGEN() => this.ForwardList.Count > 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Clear()
        {
            this.BackList.Clear();
            this.ForwardList.Clear();
            this.GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DPPACANOGDJKILBBNJIDPANOLHJGGILKKEHF(TabStrip.StripTab a)
        {
            // Removes every entry with the given tab's key. Walking backwards keeps the indices of
            // entries not yet checked valid after RemoveAt.
            for (int i = this.BackList.Count - 1; i >= 0; i--)
            {
                if (this.BackList[i].GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD == a.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)
                {
                    this.BackList.RemoveAt(i);
                }
            }
            // The current tab falls back to the new last entry, or null when the history is empty.
            this.GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH = (this.BackList.Count > 0) ? this.BackList[this.BackList.Count - 1] : null;
            // Assigns a new list instead of clearing, so any code still holding the old
            // ForwardList instance keeps its contents.
            this.ForwardList = new List<TabStrip.StripTab>();
        }
    }

    internal class DataEventArgs : EventArgs
    {
        private object data;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetData() => 
            this.data;
    }

    internal partial class TabCollection
    {
        internal List<TabStrip.StripTab> Items;
        internal Dictionary<string, TabStrip.StripTab> ItemsByKey;
        internal EventHandler<TabAddedRemovedEventArgs> LGAJIFODEFMMHBNILIJGLAACPOGNANMBDPNI;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void Add(TabStrip.StripTab a)
        {
            // A null key leaves the tab unindexed. With a duplicate key the first tab keeps the
            // index slot, but both tabs go into Items.
            if (a.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD != null && !this.ItemsByKey.ContainsKey(a.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
            {
                this.ItemsByKey.Add(a.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD, a);
            }
            this.Items.Add(a);
            if (this.LGAJIFODEFMMHBNILIJGLAACPOGNANMBDPNI != null)
            {
                // Raised after the tab is already in Items.
                this.LGAJIFODEFMMHBNILIJGLAACPOGNANMBDPNI(this, new TabAddedRemovedEventArgs { JJHAHNKDOJPGPOHGGBOOHHFOGMIDANLEHKNF = GmsManager.AddedOderRemoved.Added, GMCAFFKNAPNAOACNNPHCMEPDFNIMLMMLGNJF = a });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void PKBKIAGJGIEJOCHKDHELNCFNBMDKJOFOFFBF(int a, TabStrip.StripTab b)
        {
            if (b.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD != null && !this.ItemsByKey.ContainsKey(b.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
            {
                this.ItemsByKey.Add(b.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD, b);
            }
            // Follows List.Insert, so an index above Count throws before the event is raised, but
            // after ItemsByKey may already hold the tab.
            this.Items.Insert(a, b);
            if (this.LGAJIFODEFMMHBNILIJGLAACPOGNANMBDPNI != null)
            {
                this.LGAJIFODEFMMHBNILIJGLAACPOGNANMBDPNI(this, new TabAddedRemovedEventArgs { JJHAHNKDOJPGPOHGGBOOHHFOGMIDANLEHKNF = GmsManager.AddedOderRemoved.Added, GMCAFFKNAPNAOACNNPHCMEPDFNIMLMMLGNJF = b });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void Clear()
        {
            // The index is emptied before the Removed events fire, while Items still holds every
            // tab during the handlers.
            this.ItemsByKey.Clear();
            if (this.LGAJIFODEFMMHBNILIJGLAACPOGNANMBDPNI != null)
            {
                foreach (TabStrip.StripTab current in this.Items)
                {
                    this.LGAJIFODEFMMHBNILIJGLAACPOGNANMBDPNI(this, new TabAddedRemovedEventArgs { JJHAHNKDOJPGPOHGGBOOHHFOGMIDANLEHKNF = GmsManager.AddedOderRemoved.Removed, GMCAFFKNAPNAOACNNPHCMEPDFNIMLMMLGNJF = current });
                }
            }
            this.Items.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PMJHLDNCGHEEMGFGHEACFCOPHLOEDEJDCBNN(TabStrip.StripTab a)
        {
            // Checks the tab itself, not just its key. An unindexed tab with a duplicate key
            // therefore does not remove the entry of the tab that owns that key.
            if (this.ItemsByKey.Values.Contains<TabStrip.StripTab>(a))
            {
                this.ItemsByKey.Remove(a.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD);
            }
            this.Items.Remove(a);
            // Raised even when the tab was not in Items.
            if (this.LGAJIFODEFMMHBNILIJGLAACPOGNANMBDPNI != null)
            {
                this.LGAJIFODEFMMHBNILIJGLAACPOGNANMBDPNI(this, new TabAddedRemovedEventArgs { JJHAHNKDOJPGPOHGGBOOHHFOGMIDANLEHKNF = GmsManager.AddedOderRemoved.Removed, GMCAFFKNAPNAOACNNPHCMEPDFNIMLMMLGNJF = a });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PMJHLDNCGHEEMGFGHEACFCOPHLOEDEJDCBNN(string a)
        {
            // An unknown key does nothing and raises no event.
            if (this.ItemsByKey.ContainsKey(a))
            {
                this.PMJHLDNCGHEEMGFGHEACFCOPHLOEDEJDCBNN(this.ItemsByKey[a]);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void GDHJKFGAEIEPDBIHJNGHGEFHNHNLGFHEOLCP(int a, int b)
        {
            // Both indices must be below Count. Moving from 0 to 2 in [A,B,C,D] removes A to give
            // [B,C,D], then inserts it to give [B,C,A,D]. No event is raised and ItemsByKey is
            // unchanged.
            if (this.Items.Count > a && this.Items.Count > b)
            {
                TabStrip.StripTab item = this.Items[a];
                this.Items.Remove(item);
                this.Items.Insert(b, item);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveAt(int a)
        {
            // Goes through the tab overload so the key index and the Removed event are handled the
            // same way.
            TabStrip.StripTab item = this.Items[a];
            this.PMJHLDNCGHEEMGFGHEACFCOPHLOEDEJDCBNN(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool Contains(TabStrip.StripTab a) => 
            this.Items.Contains(a);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IEnumerator GetEnumerator() => 
            ((IEnumerable) this.Items).GetEnumerator();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual bool HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(string a) => 
            this.ItemsByKey.ContainsKey(a);

        internal int Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.Items.Count;
        }

        internal virtual TabStrip.StripTab this[int a]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns null instead of throwing when the index is past the end.
                if (this.Items.Count > a)
                {
                    return this.Items[a];
                }
                return null;
            }
        }

        internal virtual TabStrip.StripTab this[string a]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns null when the key is absent.
                if (this.ItemsByKey.ContainsKey(a))
                {
                    return this.ItemsByKey[a];
                }
                return null;
            }
        }
    }

    internal class TabAddedRemovedEventArgs : EventArgs
    {
        /// <summary>
        /// Says whether the tab was added or removed.
        /// </summary>
        public GmsManager.AddedOderRemoved JJHAHNKDOJPGPOHGGBOOHHFOGMIDANLEHKNF;
        /// <summary>
        /// The tab the change concerns.
        /// </summary>
        public TabStrip.StripTab GMCAFFKNAPNAOACNNPHCMEPDFNIMLMMLGNJF;
    }
}
