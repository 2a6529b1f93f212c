using System.Runtime.CompilerServices;
using Eto.Forms;

namespace CodeCompletion
{
    internal partial class CompletionPopup
    {
        internal string LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;

        /// <summary>
        /// The list dialog holds the drawn list; the hint dialog beside it shows the description
        /// the hint drawable paints.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CompletionPopup(AppShell.MainForm form, string fileName)
            : base(form, false, GmsManager.ListBoxTyp.WortVorschlag)
        {
            mainWindow = form;
            LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC = fileName;
            FilterContent = new Drawable();
            FilterContent.Paint += FilterContent_Paint;
            GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE = new Form { Content = JDAHLEHFCLIFPNFCEIJLODFNCLEBAJHKDJIF, WindowStyle = WindowStyle.None, ShowInTaskbar = false };
            BJLGFGMMHEIAFBEILHHICLPFNEJHCKAKLAAK = new Form { Content = FilterContent, WindowStyle = WindowStyle.None, ShowInTaskbar = false };
            AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.MouseDoubleClick += SymbolGrid_MouseDoubleClick;
            AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.MouseUp += SymbolGrid_MouseUp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int LPOMOPFBGMONPCHKDNAKFJDCCEJOEMBKDFDO()
        {
            return AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GetSelectedIndex();
        }
    }
}
