using System.Diagnostics;

namespace GmsManager.BaseStatic
{
    /// <summary>
    /// The run and compile calls reach LibFunctions under the names the callers use on the
    /// editor base class.
    /// </summary>
    internal static class LibFunctionsRunNames
    {
        extension(WorkspaceCore.TextPassBase)
        {
            internal static void EDPHDEOBFDCKIHJBALBLKFLBEMNLHJEOPJGH(ref Process process, string arguments, string workingDirectory)
                => LibFunctions.StartBratezaProcess(ref process, arguments, workingDirectory);

            internal static ErrorType KLGMEPPAFBEJPCCJOMHLBDBOLFPIBIOOLPFA(object aufrufer, ref Process process, string workingDirectory, string verzeichnis, string dateiName, string gmsDatei)
                => LibFunctions.CompileBrateza(aufrufer, ref process, workingDirectory, verzeichnis, dateiName, gmsDatei);

            internal static ErrorType BADLCBBFHGGIHMFILGDGPOJFKPAMNAIFLHJE(object aufrufer, ref Process process, string workingDirectory, string verzeichnis, string dateiName, string gmsDatei)
                => LibFunctions.CompileBratezaWithLogs(aufrufer, ref process, workingDirectory, verzeichnis, dateiName, gmsDatei);

            internal static ErrorType LBIDEHKBPJGIDFGAGHOPAIEBKOJLILGFDOEN(object aufrufer, ref Process process, string workingDirectory, string verzeichnis, string dateiName, string gmsDatei, bool dumpOpt)
                => LibFunctions.CompileBrateza(aufrufer, ref process, workingDirectory, verzeichnis, dateiName, gmsDatei, dumpOpt);
        }
    }
}
