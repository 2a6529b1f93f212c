/*
 * Holds the layout, drawing, statistics and mouse-interaction state of a chart shown on Eto.Forms
 * drawables, along with its teardown and font setup. Teardown follows the dispose pattern: the
 * public Dispose and the finalizer both go through Dispose(bool), which runs managed cleanup once,
 * then sets the disposed flag. Managed cleanup detaches event handlers from the drawables, form,
 * worker and timer, disposes the chart bitmap and timer, and clears the project reference.
 * LoadFonts reads six style settings from the object returned by the project and needs project to
 * be set first.
 */
using System;
using AppShell;
using GmsManager;

namespace GmsManager.Grafik
{
    partial class Chart : IDisposable
    {
        private MainForm dataSource;
        internal ZALTARIA.GdxPage project;
        private ChartRendering.ChartRenderer dataProvider;
        private LEEPPDFODNKNONMADODMKCGHFMBIMFFFKIPM.BCODJGHOGEILHDHCLMIEJJENHGAEKEGDOFMK chartDefinition;
        internal Eto.Forms.Panel panel;
        internal Eto.Forms.Form form;
        internal TimedWorker worker;
        internal Eto.Forms.Drawable chartDrawable;
        internal Eto.Forms.Drawable overlayDrawable;
        internal Eto.Drawing.Bitmap chartBitmap;
        internal Eto.Drawing.Bitmap bufferBitmap;
        internal Eto.Drawing.Bitmap backgroundBitmap;
        internal Eto.Drawing.Pen pen;
        internal Eto.Forms.UITimer timer;
        private VerticalCaptionPositionsEnum verticalCaptionPosition;
        private ResizeHandle state;
        internal ChartTypenEnum chartType;
        internal ChartAnordnungEnum chartArrangement;
        internal ChartSkalaSeiteFixedEnum fixedScaleSide;
        internal ChartRectangleSelectedEnum selectedRectangle;
        private Eto.Drawing.Font titleFont;
        internal Eto.Drawing.Font scaleFont;
        private Eto.Drawing.Font captionXFont;
        private Eto.Drawing.Font captionYFont;
        private Eto.Drawing.Font labelsXFont;
        internal Eto.Drawing.Font labelsYFont;
        internal Eto.Drawing.Color[] seriesColors;
        internal ErrorType errorType;
        private Eto.Drawing.Point mousePoint;
        internal Eto.Drawing.PointF startPoint;
        internal Eto.Drawing.PointF endPoint;
        internal Eto.Drawing.Size chartSize;
        private Eto.Drawing.PointF[][] seriesPoints;
        private Eto.Drawing.Rectangle selectionRectangle;
        private Eto.Drawing.RectangleF plotRectangle;
        internal Eto.Drawing.RectangleF titleRectangle;
        internal Eto.Drawing.RectangleF legendRectangle;
        internal Eto.Drawing.RectangleF scaleRectangle;
        private Eto.Drawing.RectangleF[][] barRectangles;
        private Eto.Drawing.Image image;
        private bool isDrawing;
        private bool isMouseDown;
        private bool isDragging;
        /// <summary>
        /// Set at the end of Dispose(bool); once true, later calls return at once, so handlers are
        /// never removed twice and the bitmap and timer are disposed once.
        /// </summary>
        private bool disposed;
        private bool isResizing;
        private bool needsRedraw;
        private bool isLoading;
        internal bool showLegend;
        internal bool showGrid;
        private int hoverIndex;
        internal int seriesCount;
        private int valueCount;
        private int marginLeft;
        private int marginTop;
        private int marginRight;
        private int marginBottom;
        private int captionXHeight;
        private int captionYWidth;
        private int labelsXHeight;
        private int labelsYWidth;
        private int titleHeight;
        private int legendWidth;
        internal int selectedSeries;
        internal int selectedValue;
        internal int scaleDecimals;
        internal int gridLineCount;
        internal int chartIndex;
        private float zoomFactor;
        internal float minValue;
        internal float maxValue;
        internal float scaleMin;
        internal float scaleMax;
        internal float scaleStep;
        internal float scaleFactor;
        internal float offsetX;
        internal float offsetY;
        internal float[] seriesWidths;
        internal float barWidth;
        internal float barSpacing;
        internal float plotLeft;
        internal float plotTop;
        internal float plotWidth;
        internal float plotHeight;
        internal float legendX;
        internal float legendY;
        internal float stepX;
        internal float stepY;
        internal double minimum;
        internal double maximum;
        internal double sum;
        internal double average;
        internal double[] sums;
        internal double[] averages;
        internal double[][] values;
        internal double[] totals;
        internal string title;
        internal string captionX;
        internal string captionY;
        internal string[] seriesNames;
        internal string[][] labels;
        private int redrawCounter;

        ~Chart()
        {
            // Passes false so that, during finalization, no other managed object is touched,
            // because those objects may already have been finalized; only the disposed flag is
            // set.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run, so the finalizer is suppressed; otherwise it would call
            // Dispose(false) later, which would only return because the flag is set.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is true from Dispose() and false from the finalizer; only the true path
        /// reaches the handlers, bitmap, worker and timer.
        /// </summary>
        internal void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            if(disposing)
            {
                // Each member is checked for null, so the chart can be disposed before its
                // drawables, form, worker or timer were ever created.
                if (chartDrawable != null)
                {
                    // Handlers are removed with the same method references that were added; if
                    // they were left attached, the drawable would keep this instance reachable and
                    // keep calling into it.
                    chartDrawable.Paint -= this.AGJOBANOJIJCKMKNEBJJJFIOJDMNIEKKKGJF;
                    chartDrawable.MouseUp -= this.JCLPDELKHIGPJJOIODFOFAIFMEPNBKOIPAMO;
                    chartDrawable.MouseMove -= this.FJEPDMEALGHKHOFIMKOAANKKJACMCIGNIAED;
                    chartDrawable.MouseDown -= this.JMOKPFEKMIMANMBGIKABBIKCKMAGPEDMKDBN;
                }
                if (form != null)
                {
                    form.SizeChanged -= this.FGNOHAKCJHDILKBPDLGJFECBOBBCEGLHBGJI;
                }
                if (overlayDrawable != null)
                {
                    overlayDrawable.MouseMove -= this.HJKHNOJALBFNHOJABCOICMJGPENGIJJHHAGN;
                    overlayDrawable.MouseDown -= this.EIBNHFGIINOMAIAIFJFMGLNIJAACPKEGFPIE;
                    // The overlay shares its MouseUp handler with chartDrawable, so both
                    // subscriptions have to be removed separately.
                    overlayDrawable.MouseUp -= this.JCLPDELKHIGPJJOIODFOFAIFMEPNBKOIPAMO;
                }
                if (chartBitmap != null)
                {
                    chartBitmap.Dispose();
                }
                if (worker != null)
                {
                    worker.DoWork -= this.ECMNCEPCMOFIAFLPMHKGNDHLFKJKKJJCCHKH;
                    worker.RunWorkerCompleted -= this.EBCFNAHDLEFPKJDLELDPCJHNGHIECMELDALH;
                    // Both handlers are detached before this call, so any DoWork or
                    // RunWorkerCompleted raised during or after it no longer reaches this chart.
                    worker.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
                }
                if (timer != null)
                {
                    timer.Elapsed -= this.KDGDMMBDOOJJNFMGFFAIODKOFGCGGDHDDDAL;
                    timer.Dispose();
                }
                // After this, LoadFonts would throw NullReferenceException on project; its catch
                // swallows that, and the fonts stay as they were.
                project = null;
            }
            disposed = true;
        }

        private void OnHelpClick(object a, EventArgs b)
        {
            // Any exception from showing help is swallowed, so a failure there does not escape the
            // click handler.
            try {GmsManager.HelpKlasse.ShowHelp("https://www.product-docs.example/documentation/gdx-editor/#Charts");} catch (Exception) { }
        }

        internal void LoadFonts()
        {
            // The fonts are assigned one by one, and a failure stops the sequence midway. For
            // example, if creating titleFont throws, captionXFont already holds the new font,
            // while titleFont, captionYFont, labelsYFont, scaleFont and labelsXFont keep their
            // previous values, which may be null.
            try
            {
                // The project method is called again for each font, so all six settings are read
                // from whatever it returns at each call.
                captionXFont = GmsManagerPrepare.FontManager.CreateFont(project.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().GridSystemChartStyleCaptionX);
                titleFont = GmsManagerPrepare.FontManager.CreateFont(project.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().GridSystemChartStyleTitle);
                captionYFont = GmsManagerPrepare.FontManager.CreateFont(project.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().GridSystemChartStyleCaptionY);
                labelsYFont = GmsManagerPrepare.FontManager.CreateFont(project.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().GridSystemChartStyleLabelsY);
                scaleFont = GmsManagerPrepare.FontManager.CreateFont(project.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().GridSystemChartScale);
                labelsXFont = GmsManagerPrepare.FontManager.CreateFont(project.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().GridSystemChartStyleLabelsX);
            }
            catch (Exception) { }
        }
    }
}
