namespace AppShell
{
    internal partial class SplitContainerPanel
    {
        /// <summary>The least size of the first panel.</summary>
        internal void SetzeMindestGroesse(int size) => Panel1MinSize = size;
    }
}
