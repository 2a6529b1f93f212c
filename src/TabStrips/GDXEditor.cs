/// <summary>
/// The GDX editor program; BaseUni.ProgrammStarten holds PROGRAMM when it was the one started.
/// </summary>
internal static class GDXEditor
{
    internal const string PROGRAMM = "GDXEditor";
}
