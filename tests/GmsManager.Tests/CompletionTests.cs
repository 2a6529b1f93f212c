using System.Collections.Generic;
using System.Threading;
using Xunit;

namespace GmsManager.Tests
{
    public class CompletionTests
    {
        static AppShell.MainForm MainForm()
        {
            TestPlatform.Ensure();
            return (AppShell.MainForm)TestPlatform.Application.MainForm;
        }

        [Fact]
        public void PopupWithoutAUserChoiceClosesWithoutInserting()
        {
            var popup = new CodeCompletion.CompletionPopup(MainForm(), "model.gms");
            popup.BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(new List<string> { "alpha", "beta" });
            Assert.Equal(2, popup.MOHEAOOODMDMECHKIFDNNMFPLKNFKBBKHAFB.Length);
            // No entry was chosen in the list, so the key is handled by closing the pop-up.
            Assert.True(popup.JOPHCBBOGCEFNCJDADMLABPMLINEHBNDNINB(""));
            Assert.Null(popup.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE());
            Assert.False(popup.JFJPCJGHJKIFBHEFGOJJAMEIEKANOFCGBDHF);
        }

        [Fact]
        public void WordSuggestionsTakeTheIndexUnclampedOtherListsClamp()
        {
            var words = new DrawnListBoxes.ListBoxTemplate(MainForm(), false, ListBoxTyp.WortVorschlag);
            words.BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(new List<string> { "a", "b", "c" });
            words.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(1);
            Assert.Equal("b", words.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF());
            words.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(-1);
            Assert.Equal(-1, words.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN());

            var plain = new DrawnListBoxes.ListBoxTemplate(MainForm(), true, ListBoxTyp.Default);
            plain.BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(new List<string> { "a", "b" });
            string chosen = null;
            plain.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.JBGCLEJNKDMPNGPGBHMEACHGFDKCIPCFBFLA += (s, e) => chosen = (string)s;
            plain.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(-1);
            Assert.Equal(0, plain.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN());
            Assert.Equal("a", chosen);
        }

        // The editor's Down starts the choice on the first entry; Up there keeps it, and Enter
        // inserts that entry.
        [Fact]
        public void UpOnTheFirstChosenEntryKeepsItAndEnterInsertsIt()
        {
            TestPlatform.Ensure();
            BaseUni.SteuerungsDateiInformationen.ShowAutoCompleteGMSTrue = true;
            try
            {
                var doc = EditorFaultTests.TypeDisplayAl();
                EditorFaultTests.Press(doc, Eto.Forms.Keys.Down);
                EditorFaultTests.Press(doc, Eto.Forms.Keys.Up);
                Assert.Equal("alpha", TestPlatform.Application.Invoke(() => EditorFaultTests.Popup(doc).AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF()));
                EditorFaultTests.Press(doc, Eto.Forms.Keys.Enter);
                Assert.True(EditorFaultTests.Inserted(doc, "Display alpha"));
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen.ShowAutoCompleteGMSTrue = false;
            }
        }

        // A declaration of two sets on two lines and a parameter whose data spreads over lines:
        // the instant compile offers j and q at the end, and not the data line's element.
        [Fact]
        public void DeclarationsContinuedOverLinesOfferTheirSymbols()
        {
            var doc = EditorFaultTests.Open("Sets i / a, b /\n     j / x, y /;\nParameter q(i) /\n     a 1\n     b 2\n/;\n");
            EditorFaultTests.Press(doc, Eto.Forms.Keys.Control | Eto.Forms.Keys.End);
            System.Func<string, bool> offered = s => TestPlatform.Application.Invoke(() => doc.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF()?.OMDLAFEIKDGBNHOIOFFHLCGGEOEDOKJMJOON?.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN?.ContainsKey(s) == true);
            for (int i = 0; i < 100 && !offered("Q"); i++) Thread.Sleep(50);
            Assert.True(offered("Q"));
            Assert.True(offered("J"));
            Assert.False(offered("A"));
        }
    }
}
