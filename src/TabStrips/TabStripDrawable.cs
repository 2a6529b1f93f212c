/*
 * Paints a tab strip onto an Eto Drawable. OnPaint copies the tab count, the selected and hovered
 * tabs and the row lists from the attached TabStrip, fills the background, then has PaintTabs walk
 * each row left to right. For each tab it draws the bar, an optional close cross and error circle,
 * then the text and the image. Layout sizes and fonts all come from TabStrip through small
 * accessor methods. Initialize must set TabStrip first; until then OnPaint draws nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Eto.Forms;
using Eto.Drawing;
using GmsManager;
using AppShell;
using CompileResults;
namespace TabStrips
{
    class TabStripDrawable  : Drawable
    {
        /// <summary>
        /// Set by Initialize and not read by the painting code shown here.
        /// </summary>
        internal MainForm Host;
        /// <summary>
        /// Graphics of the current paint event; OnPaint assigns it before any Paint helper runs,
        /// because they all draw through it.
        /// </summary>
        internal Graphics PaintGraphics;
        internal Color TabBackColor;
        internal TabStrip TabStrip;
        /// <summary>
        /// Count of TabStrip's tab collection, refreshed on each paint; PaintTabs caps every row at
        /// this many tabs.
        /// </summary>
        internal int TabCount;
        internal TabControlTyp TabType;
        /// <summary>
        /// These four are copied from TabStrip at the start of each paint, so one paint pass works
        /// from a single consistent set of values.
        /// </summary>
        private TabStrip.StripTab selectedTab;
        private TabStrip.StripTab hoveredTab;
        private TabStrip.StripTab hoveredCloseTab;
        private List<List<TabStrip.StripTab>> tabRows;
        /// <summary>
        /// These accessors return layout sizes and fonts held by TabStrip, so the drawing code
        /// reads them afresh on every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Int32 InnerMargin() { return TabStrip.EJLFBLHLNKNJJNGNMOOINKBCNHFCGBPALAIO; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Int32 TextTop() { return TabStrip.AILFFCODFCLOJAOBKEJPEBONCJNIDDHJHABN; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Int32 RowTop() { return TabStrip.FNEBDHBOLBNNEFHNJCNBCEEKKFCHPHMKAECN; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Int32 CrossSize() { return TabStrip.LIBELGDOBEOECBPOIFNEBCHPBPHGLLGCAEBP; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Int32 CrossMargin() { return TabStrip.DIBDGKJPBHHPJIMEPCBHNFKCBEEBEDHMMMHG; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Int32 CircleSize() { return TabStrip.FNFBEFFCHEFEPMIBJNFCLOAHMDBFCIGKCFGD; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Int32 BarTop() { return TabStrip.GEDDMLONCADPAOODJFFFOOJDGKDODEIBAEKN; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Int32 TabSpacing() { return TabStrip.GMLFIENFAIDAMIKIJDIDEKMFKNDJKMABENHK; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Int32 BarHeight() { return TabStrip.HEDBBOGPPPNIMPHNAPLEOLGGPJDMLCHEEAKG; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Int32 ImageWidth() { return TabStrip.OJIBOHFEDAAAHCEBKAAKOGPGDDHKFMPJMDHB; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Int32 RowHeight() { return TabStrip.IHLIIBKOAIEEPGMIKOLBJNFLINIDELBLOGJI; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Int32 CrossTop() { return TabStrip.GCHCDPILHBLDMLDMCLPIOJMAJDNKMGNNGHDB; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Font TextFont() { return TabStrip.HDCMGGFPIKIBJGAPLBLJNKPAEHAPFOOCIPFB; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        Font MarkFont() { return TabStrip.DEIONIFKICLAOJGDPDIFOIFFDCAIECOPAENN; }
        /// <summary>
        /// Links this control to its host form and strip; TabType is read from the strip here and
        /// is not refreshed when painting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Initialize(MainForm a, TabStrip b)
        {
            this.TabStrip=b;
            this.TabType=b.NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG();
            this.Host=a;
        }

        /// <summary>
        /// X of the close cross relative to the tab's left edge, for a tab of width a. With width
        /// 100, InnerMargin 4, CrossSize 8 and CrossMargin 2 it gives 100-4-8-2 = 86.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Int32 CrossLeft(Int32 a) { return a - InnerMargin() - CrossSize() - CrossMargin(); }
        /// <summary>
        /// X of the error circle, left of the cross by two inner margins plus the circle size.
        /// Continuing the example with CircleSize 10: 86-8-10 = 68.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Int32 CircleLeft(Int32 a) { return CrossLeft(a) - InnerMargin()*2 - CircleSize(); }

        /// <summary>
        /// Fills the whole control with TabBackColor. For the MitKreuzGMS type or the enum's
        /// default value it also draws a 3-pixel line in the control colour 2 pixels above the
        /// bottom edge.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PaintBackground()
        {
            PaintGraphics.FillRectangle(new SolidBrush(this.TabBackColor), new RectangleF(new PointF(0, 0), this.Size));
            if (TabType == TabControlTyp.MitKreuzGMS || TabType == default(TabControlTyp))
            {
                PaintGraphics.DrawLine(new Pen(SystemColors.Control, 3), new PointF(0, this.Height - 2), new PointF(this.Width, this.Height - 2));
            }
        }
        /// <summary>
        /// Draws a segment between each pair of neighbouring points; an array with fewer than two
        /// points draws nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DrawPolyline(Pen a, Point[] b)
        {
            for (Int32 i = 0; i < b.Length - 1; i++)
            {
                PaintGraphics.DrawLine(a, b[i], b[i + 1]);
            }
        }

        /// <summary>
        /// Draws one tab bar: a is the left x, b the row top, c the width, e a percentage for a
        /// progress overlay, f whether the tab is selected, g whether it is hovered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PaintTabBody(Int32 a, Int32 b, Int32 c, Int32 e, Boolean f, Boolean g)
        {
            Color h = SystemColors.DarkTab;
            // Hover takes precedence over selection; a tab that is neither keeps DarkTab.
            if (g)
            {
                h = GmsManager.PaintLight.Light(SystemColors.ControlLightLight);
            }
            else if (f)
            {
                h = SystemColors.ControlLight;
            }
            PaintGraphics.FillRectangle(new SolidBrush(h), a, b + this.BarTop(), c, this.BarHeight());
            // Values 1 to 99 draw a green overlay from the left. Integer division truncates: width
            // 50 at 33 gives 1650/100 = 16 pixels. At 0 or 100 and above there is no overlay.
            if (e != 0 && e < 100)
            {
                PaintGraphics.FillRectangle(new SolidBrush(Colors.LightGreen), a, b + this.BarTop(), c * e / 100, this.BarHeight());
            }
            // These four short strokes in the background colour paint over each corner of the bar.
            // They come after the fill and the overlay so that they cover both.
            DrawPolyline(new Pen(this.TabBackColor, 2), new Point[]
				{
					new Point(a, b + this.BarTop() + 1), new Point(a, b + this.BarTop()),
					new Point(a + 1, b + this.BarTop())
				});
            DrawPolyline(new Pen(this.TabBackColor, 2), new Point[]
				{
					new Point(a, b + this.BarTop() + this.BarHeight() -1 ), new Point(a, b + this.BarTop() + this.BarHeight()),
					new Point(a + 1, b + this.BarTop() + this.BarHeight())
				});
            DrawPolyline(new Pen(this.TabBackColor, 2), new Point[]
				{
					new Point(a + c - 1, b + this.BarTop()), new Point(a + c, b + this.BarTop()),
					new Point(a + c, b + this.BarTop() + 1)
				});
            DrawPolyline(new Pen(this.TabBackColor, 2), new Point[]
				{
					new Point(a + c - 1, b + this.BarTop() + this.BarHeight()), new Point(a + c, b + this.BarTop() + this.BarHeight()),
					new Point(a + c, b + this.BarTop() + this.BarHeight() - 1)
				});
        }
        /// <summary>
        /// Draws the close X for a tab at left a, row top b and width c. When e marks the cross as
        /// hovered, a white box with a dark red border is drawn first, so the X lands on top of it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void PaintCross(Int32 a, Int32 b, Int32 c, Boolean e)
        {
            Int32 f = a + this.CrossLeft(c);
            Color g = SystemColors.ControlDark;
            if (e)
            {
                // The box starts CrossMargin+1 up and left of the cross and is
                // CrossSize+3*CrossMargin wide and high, so it encloses the X with some padding.
                Rectangle i = new Rectangle(f - CrossMargin() - 1, b + CrossTop() - CrossMargin() - 1, CrossSize() + CrossMargin() * 3, CrossSize() + CrossMargin() * 3);
                this.PaintGraphics.FillRectangle(new SolidBrush(Colors.WhiteSmoke), i);
                this.PaintGraphics.DrawRectangle(new Pen(Colors.DarkRed, 2), i);
            }
            Int32 h = b + this.CrossTop();
            this.PaintGraphics.DrawLine(new Pen(g, 2), f, h, f + CrossSize(), h + CrossSize());
            this.PaintGraphics.DrawLine(new Pen(g, 2), f + CrossSize(), h, f, h + CrossSize());
        }

        /// <summary>
        /// Fills a red circle at CircleLeft, left of the close cross. Its top sits CrossMargin
        /// above the cross's top.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void PaintErrorCircle(Int32 a, Int32 b, Int32 c)
        {
            Int32 e = a + CircleLeft(c);
            Rectangle f = new Rectangle(e, b + this.CrossTop() - this.CrossMargin(), this.CircleSize(), this.CircleSize());
            this.PaintGraphics.FillEllipse(new SolidBrush(Colors.IndianRed), f);
            this.PaintGraphics.DrawEllipse(new Pen(Colors.Black, 0.02f), f);
        }
        /// <summary>
        /// Draws the file image for key a near the tab's left edge. Any exception from the lookup
        /// or the drawing is logged, so the rest of the tab still paints.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void PaintImage(FileImageKeys a, Int32 b, Int32 c)
        {
            try
            {
                this.PaintGraphics.DrawImage(ImageAndFontBase.TreeViewFileImages[a], b + 2, c + this.CrossMargin());
            }
            catch (Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error P1002", Severity.Normal, false);
            }
        }
        /// <summary>
        /// Draws the tab label: a is the text's base x (the caller adds a per-tab offset), b the
        /// row top, c the tab width, e the text, f and g selected and hovered, h a warning mark and
        /// i optional compile info.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PaintText(Int32 a, Int32 b, Int32 c, String e, Boolean f, Boolean g, Boolean h,CompileFileInfo i)
        {
            // Types listed in TabControlMitKreuzUndImageHash shift the text right by ImageWidth to
            // leave room for the image.
            Single m = a + this.InnerMargin() + (Base.TabControlMitKreuzUndImageHash.Contains(this.TabType) ? this.ImageWidth() : 0);
            SizeF r = this.PaintGraphics.MeasureString(e, this.TextFont());
            // The underline is as long as the measured text but no longer than the cross position
            // CrossLeft(c).
            Single o = GmsManager.MathBase.Min(r.Width, this.CrossLeft(c));
            // The underline sits one font height below the text top.
            Int32 p = b + this.TextTop() + this.TextFont().Height;
            if (i != null)
            {
                this.PaintGraphics.DrawLine(new Pen(i.HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA, 3), m, p, m + o, p);
            }
            // The red "!" goes 8 pixels left of the cross position.
            if (h)
            {
                this.PaintGraphics.DrawText("!", this.MarkFont(), Colors.Red, a + this.CrossLeft(c) - 8, b + TextTop());
            }
            // The text is black on selected or hovered tabs and white on the others.
            this.PaintGraphics.DrawText(e, this.TextFont(), f == true || g == true ? Colors.Black : Colors.White, m, b + TextTop());
        }
        /// <summary>
        /// Lays out the tabs row by row. Each row starts at x = TabSpacing, and each tab moves x on
        /// by its width plus TabSpacing; with spacing 2 and widths 80 and 60 the tabs start at 2
        /// and 84. Rows are RowHeight apart: with RowTop 3 and RowHeight 24, row 2 has top 51.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void PaintTabs()
        {
            for (Int32 a = 0; a < this.tabRows.Count; a++)
            {
                Int32 b = this.TabSpacing();
                Int32 c = GmsManager.MathBase.Min(this.tabRows[a].Count, this.TabCount);
                for (Int32 e = 0; e < c; e++)
                {
                    try
                    {
                        TabStrip.StripTab f = this.tabRows[a][e];
                        Int32 top = this.RowTop() + this.RowHeight() * a;
                        // The drawing order is body, cross and circle, text, then image, so each
                        // later part is drawn over the earlier ones.
                        this.PaintTabBody(b, top, f.DPMAEFDKGODIJMMEFNLGOCHKHDLHHEFJCPAE, f.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG, f == this.selectedTab, f == this.hoveredTab);
                        // Only types listed in TabControlMitKreuzHash get the close cross, the
                        // error circle and the image.
                        if (Base.TabControlMitKreuzHash.Contains(this.TabType))
                        {
                            this.PaintCross(b, top, f.DPMAEFDKGODIJMMEFNLGOCHKHDLHHEFJCPAE, f == this.hoveredCloseTab);
                            if (f.GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP)
                            {
                                this.PaintErrorCircle(b, top, f.DPMAEFDKGODIJMMEFNLGOCHKHDLHHEFJCPAE);
                            }
                        }
                        PaintText(b + f.IMMDKEHGGPDPGJHFBPNHJNIJOEFLOBANJCCE, top, f.DPMAEFDKGODIJMMEFNLGOCHKHDLHHEFJCPAE, f.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN, f == this.selectedTab, f == this.hoveredTab, f.NGNEHIAPGGBIGEGHMAHPPHCDGOFFCNIGNJFL != WarningNoUpdateBecauseOfPathNameEnum.None, f.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP);
                        if (Base.TabControlMitKreuzHash.Contains(this.TabType) && f.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC != default(FileImageKeys))
                        {
                            PaintImage(f.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC, b, top);
                        }
                        b += f.DPMAEFDKGODIJMMEFNLGOCHKHDLHHEFJCPAE + this.TabSpacing();
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error P1002", Severity.Normal, false);
                    }
                }
            }
        }

        /// <summary>
        /// Paints only when a strip is attached and both dimensions exceed 1 pixel. With no tabs,
        /// only the background is painted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPaint(PaintEventArgs a)
        {
            try
            {
                if (this.TabStrip != null)
                {
                    if (Width > 1 && this.Height > 1)
                    {
                        this.TabCount = this.TabStrip.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count;
                        this.selectedTab = this.TabStrip.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO();
                        this.hoveredTab = this.TabStrip.EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC;
                        this.hoveredCloseTab = this.TabStrip.CPPOCJOKFGDFLKBBNJENBLMHMOCLKEOIFCHH;
                        this.tabRows = this.TabStrip.KOHCPINDFPHEIHCDJJNCHCJEAFAFLKNJHJFG;
                        this.PaintGraphics = a.Graphics;
                        this.PaintBackground();
                        if (this.TabCount != 0)
                        {
                            this.PaintTabs();
                            // The error flag goes back to none only after the tabs have painted,
                            // which lets the next failure be logged again.
                            this.TabStrip.KCOLLBINJEOJFABMJLDONCLFKHGEFNLAGOCE = ErrorType.none;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs only while the flag is none and then sets it to PaintError, so repeated
                // failed paints add no further entries until a successful paint clears it.
                if (this.TabStrip.KCOLLBINJEOJFABMJLDONCLFKHGEFNLAGOCE == ErrorType.none)
                {
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error P1001", Severity.harmless, false);
                    this.TabStrip.KCOLLBINJEOJFABMJLDONCLFKHGEFNLAGOCE = ErrorType.PaintError;
                }
            }
        }
    }
}
