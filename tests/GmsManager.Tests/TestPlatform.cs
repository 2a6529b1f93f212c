using System;
using System.Threading;
using Eto;
using Eto.Forms;

// The tests share one running program and the stand-in platform's hooks, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GmsManager.Tests
{
    /// <summary>
    /// Starts the program once, as a user does, and lends its Eto platform to the test threads:
    /// Eto keeps the platform per thread and caches what a thread first reads.
    /// </summary>
    static class TestPlatform
    {
        static readonly object gate = new object();
        public static Thread Program;
        public static Exception Error;
        public static Application Application;

        static T OnNewThread<T>(Func<T> read)
        {
            T result = default;
            var thread = new Thread(() => result = read());
            thread.Start();
            thread.Join();
            return result;
        }

        public static void Ensure()
        {
            lock (gate)
            {
                if (Program == null)
                {
                    Program = new Thread(() => { try { ProgramMain.Main(); } catch (Exception e) { Error = e; } });
                    Program.Start();
                    for (int i = 0; i < 100 && Error == null && !OnNewThread(() => Application.Instance?.MainForm?.Visible == true); i++) Thread.Sleep(100);
                    Application = OnNewThread(() => Application.Instance);
                }
                if (Platform.Instance == null && Application != null) Platform.Initialize(Application.Platform);
            }
        }
    }
}
