using System.Runtime.CompilerServices;

namespace TabStrips
{
    internal partial class TabStrip
    {
        // Called after the tab collection has been replaced by a new one: the strip listens to
        // the new collection, forgets the visited tabs and the selection, and is redrawn.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Reset()
        {
            if (JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE != null)
            {
                JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.LGAJIFODEFMMHBNILIJGLAACPOGNANMBDPNI -= new System.EventHandler<TabAddedRemovedEventArgs>(OnFoldersChanged);
                JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.LGAJIFODEFMMHBNILIJGLAACPOGNANMBDPNI += new System.EventHandler<TabAddedRemovedEventArgs>(OnFoldersChanged);
            }
            NEEDCOGBPIKLIEFPBCFKBFJJFLBNIEHONLCK?.Clear();
            scrollPosition = 0;
            SelectedIndex = -1;
            FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK?.Invalidate();
        }
    }
}
