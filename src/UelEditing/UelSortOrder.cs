namespace UelEditing
{
    /// <summary>
    /// Order of the element names in the UEL editor: by their position in the file (Kein), or by
    /// position or name, ascending or descending.
    /// </summary>
    internal enum UelSortOrder
    {
        Kein,
        AbsteigendNachPosition,
        AufsteigendNachName,
        AbsteigendNachName
    }
}
