extern alias gms;
using System;
using Eto.Forms;
using Xunit;

namespace GmsManager.Tests
{
    public class KeyBindingTests
    {
        static KeyEventRelEnum Press(Keys keys) => new KeyEventArgs(keys, KeyEventType.KeyDown).KeyEventRel;

        [Fact]
        public void BoundKeyGivesItsCommandInTheDefaultAndInTheEmacsSet()
        {
            try
            {
                KeyBindingTables.StandardSetzen();
                Assert.Equal(KeyEventRelEnum.SaveFile, Press(Keys.Control | Keys.S));
                KeyBindingTables.EmacsSetzen();
                Assert.Equal(KeyEventRelEnum.SearchOne, Press(Keys.Control | Keys.S));
            }
            finally
            {
                KeyBindingTables.StandardSetzen();
            }
        }

        [Fact]
        public void EmacsChordTakesTheSecondKeyFromTheChordTable()
        {
            try
            {
                KeyBindingTables.EmacsSetzen();
                Assert.Equal(KeyEventRelEnum.None, Press(Keys.Control | Keys.X));
                Assert.Equal(KeyEventRelEnum.SaveFile, Press(Keys.Control | Keys.S));
            }
            finally
            {
                Base.EmacsXPressed = false;
                KeyBindingTables.StandardSetzen();
            }
        }

        [Fact]
        public void MenuEntryShowsTheKeyOfItsCommand()
        {
            KeyBindingTables.StandardSetzen();
            Assert.Contains("Ctrl + S", EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.SaveFile));
        }
    }

    public class UITimerTests
    {
        [Fact]
        public void ElapsedFiresOnTheTickAfterCounterReachesMaximumCounter()
        {
            TestPlatform.Ensure();
            var timer = new gms::Eto.Forms.UITimer { MaximumCounter = 2 };
            int fired = 0;
            timer.Elapsed += (sender, e) => fired++;
            for (int tick = 1; tick <= 9; tick++)
            {
                timer.HandleTick(EventArgs.Empty);
                Assert.Equal(tick / 3, fired);
            }
        }
    }
}
