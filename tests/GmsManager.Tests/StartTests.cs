using Xunit;

namespace GmsManager.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainShowsTheMainFormAndEndsWhenItCloses()
        {
            TestPlatform.Ensure();
            Assert.Null(TestPlatform.Error);
            var application = TestPlatform.Application;
            Assert.True(application.MainForm.Visible);
            application.Invoke(() => application.MainForm.Close());
            Assert.True(TestPlatform.Program.Join(10000));
        }
    }
}
