using Eto.Forms;

namespace AppShell
{
    /// <summary>
    /// Caption label of a list or option panel: font, size, place and colour are set by its owner.
    /// </summary>
    internal class CaptionLabel : Label
    {
    }
}
