using System;
using Eto.Forms;

namespace GmsManager
{
    /// <summary>
    /// The entry point: creates the Eto application on the stand-in platform and runs the main form.
    /// </summary>
    internal static class ProgramMain
    {
        [STAThread]
        internal static void Main()
        {
            Application application = new Application(new Eto.StandIn.StandInPlatform());
            application.Run(new HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE());
        }
    }
}
