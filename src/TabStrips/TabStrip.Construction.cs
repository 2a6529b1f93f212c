using System.Collections.Generic;
using Eto.Forms;

namespace TabStrips
{
    internal partial class TabStrip
    {
        /// <summary>
        /// A strip of tabs of the given type for mainForm: its tab list, the canvas the tabs are
        /// painted on, the panel that shows the selected tab's page, and the repaint, click and
        /// hint timers its handlers switch on. tabsPanel is the panel the canvas is shown in (a new
        /// one when none is given); the rows of tabs are laid out to its width and it takes their
        /// height.
        /// </summary>
        internal TabStrip(AppShell.MainForm mainForm, GmsManager.TabControlTyp type, Panel tabsPanel = null)
        {
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = mainForm;
            tabControlType = type;
            PBBKLMGCLIDCHFLIAJPGKHHMGIPOPGIBLANM = -1;
            JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE = new TabCollection(GmsManager.Base.stringComparer);
            JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.LGAJIFODEFMMHBNILIJGLAACPOGNANMBDPNI += OnFoldersChanged;
            NEEDCOGBPIKLIEFPBCFKBFJJFLBNIEHONLCK = new NavigationHistory { BackList = new(), ForwardList = new() };
            MHELKALNNEHIGHNPEPCDNBHODLDPNFLAMNMF = new List<int>();
            KOHCPINDFPHEIHCDJJNCHCJEAFAFLKNJHJFG = new List<List<StripTab>>();
            hostControl = new TabStripHost();
            IHHPLPBMJKDAKEKHLBKOIEMKELAGAKBHCOIB = tabsPanel ?? new Panel();
            EFCLKLDEFLPHIKGKPDFKBPHBJAKJJGPEFMEP = new Panel();
            contentPresenter = new TabContentPresenter(EFCLKLDEFLPHIKGKPDFKBPHBJAKJJGPEFMEP);
            EIPKNNHKLHENINPAGKCGJLEHHOJLINMIKEGC = new AppShell.HintWindow();
            TabStripDrawable canvas = new TabStripDrawable();
            canvas.Initialize(mainForm, this);
            FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK = canvas;
            canvas.MouseMove += KAOIAJFLJMDHPFNKCNILMAENKODICGNCEICI;
            canvas.MouseLeave += CFGFGMMALNAGBIOGLJEPBOEHCMEMHLDCEJAN;
            canvas.MouseDown += OnCanvasMouseDown;
            canvas.MouseUp += FCHLHEOBCKNDNFCJKEPGBNGCLHCPDMAKBNLM;
            canvas.SizeChanged += HCDPMBCJOPGJCNHOCOGNDKJMGIIDHFODDBHL;
            FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN = new UITimer();
            FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Elapsed += KDGDMMBDOOJJNFMGFFAIODKOFGCGGDHDDDAL;
            MIHGDLMOAONKJHOHOKOLJONFDKKILFDONBPJ = new UITimer();
            MIHGDLMOAONKJHOHOKOLJONFDKKILFDONBPJ.Elapsed += HOGFHJEDOGFPMHPBJCKMPPBLAMMEHKDHGMMD;
            DAHIFCMKPIGLJFBHGOAIMECEBCNCKJBKMDPC = new UITimer();
            DAHIFCMKPIGLJFBHGOAIMECEBCNCKJBKMDPC.Elapsed += BIHIPMLJAONKAJPOCLNPIOOAPMNDNCPIEOPL;
        }
    }
}
