namespace Eto.Forms
{
    /// <summary> The look of a flat button (customised Eto): flat, popup, standard or system drawn. </summary>
    public enum FlatStyle
    {
        Flat,
        Popup,
        Standard,
        System
    }
}
