namespace ZALTARIA
{
    /// <summary>
    /// The macro window of a GDX view (the view's MakroFormular). Nothing in the program opens
    /// one; the view releases it when it is released.
    /// </summary>
    internal class MacroWindow : Eto.Forms.Form
    {
    }
}
