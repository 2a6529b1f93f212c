using System;
using System.Threading;
using Eto.Forms;
using Xunit;

namespace GmsManager.Tests
{
    public class StartTests
    {
        // Eto keeps its platform per thread and caches what a thread first reads, so the wait
        // asks from a new thread each time until the program's own thread has created it.
        static T OnNewThread<T>(Func<T> read)
        {
            T result = default;
            var thread = new Thread(() => result = read());
            thread.Start();
            thread.Join();
            return result;
        }

        [Fact]
        public void MainShowsTheMainFormAndEndsWhenItCloses()
        {
            Exception error = null;
            var program = new Thread(() => { try { ProgramMain.Main(); } catch (Exception e) { error = e; } });
            program.Start();
            for (int i = 0; i < 100 && error == null && !OnNewThread(() => Application.Instance?.MainForm?.Visible == true); i++) Thread.Sleep(100);
            Assert.Null(error);
            Application application = Application.Instance;
            Assert.True(application.MainForm.Visible);
            application.Invoke(() => application.MainForm.Close());
            Assert.True(program.Join(10000));
        }
    }
}
