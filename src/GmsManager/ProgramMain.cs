using System;
using Eto.Forms;

namespace GmsManager
{
    /// <summary>
    /// The entry point: creates the Eto application on the stand-in platform and runs the main form,
    /// handing it the command line (program first, then the files to open).
    /// </summary>
    internal static class ProgramMain
    {
        [STAThread]
        internal static void Main()
        {
            Application application = new Application(new Eto.StandIn.StandInPlatform());
            application.Run(new AppShell.MainForm(Environment.GetCommandLineArgs()));
        }
    }
}
