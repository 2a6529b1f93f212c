using System;
using System.IO;
using System.Threading;
using Eto.Forms;
using Eto.StandIn;
using Xunit;
using Doc = TextEditing.HighlightedDocumentTab;

namespace GmsManager.Tests
{
    public class SymbolBrowserTests
    {
        static T Ui<T>(Func<T> f) { T r = default; TestPlatform.Application.Invoke(() => r = f()); return r; }
        static void Ui(Action a) => TestPlatform.Application.Invoke(a);

        // As the program opens a model named on its command line, laid out and painted.
        static Doc OpenModel(string text) => (Doc)EditorFaultTests.Open(text);

        [Fact]
        public void ChosenEntryReplacesTheTypedStartOfTheWord()
        {
            Doc doc = OpenModel("\nSet i / a /;\n");
            bool saved = BaseUni.SteuerungsDateiInformationen.ShowAutoCompleteGMSTrue;
            BaseUni.SteuerungsDateiInformationen.ShowAutoCompleteGMSTrue = true;
            try
            {
                for (int i = 0; i < 100 && !(doc.FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC && doc.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().OMDLAFEIKDGBNHOIOFFHLCGGEOEDOKJMJOON != null); i++) Thread.Sleep(100);
                foreach (char c in "Par")
                {
                    Ui(() => HandlerProxy.Of(doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Handler).Raise("OnTextInput", new TextInputEventArgs(c.ToString())));
                    Thread.Sleep(300);
                }
                var popup = doc.BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB();
                int index = -1;
                for (int i = 0; i < 30 && index < 0; i++)
                {
                    Thread.Sleep(100);
                    index = Ui(() => popup.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()?.IndexOf("Parameter") ?? -1);
                }
                Assert.True(index >= 0);
                // The user moves to the entry, then takes it as a double click on the list does.
                Ui(() =>
                {
                    popup.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.AAJNHNNNGAAFPDDDJIFKOAIEMJDFDDFOAMML = true;
                    popup.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.SetSelectedIndex(index);
                    popup.JOPHCBBOGCEFNCJDADMLABPMLINEHBNDNINB("");
                });
                Assert.Equal("Parameter", Ui(() => doc.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[0]));
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen.ShowAutoCompleteGMSTrue = saved;
            }
        }
    }
}
