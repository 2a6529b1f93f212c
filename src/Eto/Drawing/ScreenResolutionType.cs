namespace Eto.Drawing
{
    /// <summary>
    /// The zoom the program is laid out for: original and hdmi at the plain size, k25 at 1.5
    /// times, k4 at twice the size.
    /// </summary>
    public enum ScreenResolutionType
    {
        original,
        hdmi,
        k25,
        k4,
    }
}
