/*
 * Shows a dialog that asks a question with Yes, No and Cancel buttons, or OK and Cancel, and an
 * optional remember checkbox, and stores which button closed it in Answer. Each constructor runs
 * Prepare, which first calls InitializeComponent to create the controls and wire their click
 * handlers, then lays them out and sizes the message label to its text. Every click handler sets
 * Answer and closes the dialog, so the caller reads Answer afterwards. A separate static check
 * reads a version stamp in a given directory and writes its yes-or-no result into
 * GmsManager.Base.MultipassPossible as well as returning it.
 */
using System;
using System.IO;
using Eto.Drawing;
using Eto.Forms;
using AppShell;

namespace GmsManagerPrepare
{
    internal class DontAskAgainMessageBox : Dialog
    {
        /// <summary>
        /// Prepare resets this to Cancel, and each button handler overwrites it just before Close,
        /// so the caller should read it only after the dialog has closed.
        /// </summary>
        internal GmsManager.YesNoAllCancel Answer;
        private System.ComponentModel.IContainer components;
        internal TableLayout MainLayout;
        internal TableLayout ButtonLayout;
        internal Button YesButton;
        internal Button NoButton;
        internal Button CancelButton;
        internal TextLabel MessageText;
        internal Panel Panel;
        internal CheckBox RememberDecisionCheckBox;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DontAskAgainMessageBox()
        {
            IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
        }

        /// <summary>
        /// Asks the question text under title with Yes, No and Cancel and the remember box.
        /// </summary>
        internal DontAskAgainMessageBox(Window owner, string text, string title) : this()
        {
            Owner = owner;
            // Passing okOnly false and showCheckBox true shows all three buttons and the remember
            // box.
            Prepare(text, title, false, true);
        }

        /// <summary>
        /// Asks message under title; okOnly shows OK and Cancel only, showCheckBox adds the
        /// remember box.
        /// </summary>
        internal DontAskAgainMessageBox(string message, string title, bool okOnly, bool showCheckBox) : this()
        {
            Prepare(message, title, okOnly, showCheckBox);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnLoadComplete(System.EventArgs e)
        {
            base.OnLoadComplete(e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Prepare(string message, string title, bool okOnly, bool showCheckBox)
        {
            Title = title;
            InitializeComponent();
            // The table has one column, with rows for the message and the buttons and a third row
            // only when the checkbox is shown; showCheckBox false gives a 1 by 2 table.
            MainLayout = new TableLayout(1, showCheckBox ? 3 : 2);
            MainLayout.Padding = new Eto.Drawing.Padding(7);
            MainLayout.Spacing = new Eto.Drawing.Size(0, 7);
            MainLayout.Add(MessageText, 0, 0);
            MainLayout.Add(ButtonLayout, 0, 1);
            if (showCheckBox)
            {
                MainLayout.Add(RememberDecisionCheckBox, 0, 2);
            }
            Content = MainLayout;
            // OK mode relabels the Yes button, so pressing OK still stores Answer as Yes; the
            // checkbox text is reworded for a notice rather than a question.
            if (okOnly)
            {
                YesButton.Text = "OK";
                NoButton.Visible = false;
                RememberDecisionCheckBox.Text = "Don't show this message again";
            }
            // The checkbox is always created by InitializeComponent, so it is hidden here rather
            // than left out, and reading its state stays valid.
            if (!showCheckBox)
            {
                RememberDecisionCheckBox.Visible = false;
            }
            YesButton.BackgroundColor = Eto.Drawing.SystemColors.Control;
            NoButton.BackgroundColor = Eto.Drawing.SystemColors.Control;
            CancelButton.BackgroundColor = Eto.Drawing.SystemColors.Control;
            BackgroundColor = Eto.Drawing.SystemColors.ControlLight;
            MessageText.BackgroundColor = Eto.Drawing.SystemColors.ControlLight;
            MessageText.PPCIHDBIONECCKMNAJEJCIDDOHAKHMGFJJJK = Eto.Forms.TextAlignment.Center;
            YesButton.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 9f, Eto.Drawing.FontStyle.None, Eto.Drawing.FontDecoration.None);
            NoButton.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 9f, Eto.Drawing.FontStyle.None, Eto.Drawing.FontDecoration.None);
            CancelButton.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 9f, Eto.Drawing.FontStyle.None, Eto.Drawing.FontDecoration.None);
            MessageText.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 9f, Eto.Drawing.FontStyle.None, Eto.Drawing.FontDecoration.None);
            MessageText.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ(message);
            // The string is measured on a throwaway 2000 by 40 bitmap. The label width is the
            // measured width plus 20 pixels. The height is the font height times the line count
            // plus 0.3. For example, three lines at font height 12 give 12 × 3.3 = 39.6, truncated
            // to 39.
            using (Graphics graphics = new Graphics(new Bitmap(2000, 40, PixelFormat.Format24bppRgb)))
            {
                Eto.Drawing.SizeF textSize = graphics.MeasureString(MessageText.MHHPMHJNDIMHIALAKGOHPLGHNDFDFPMFHPBK(), MessageText.Font);
                MessageText.Size = new Eto.Drawing.Size((int)textSize.Width + 20, (int)(MessageText.Font.Height *
                    (MessageText.MHHPMHJNDIMHIALAKGOHPLGHNDFDFPMFHPBK().Split(new char[] { '\n' }).Length + 0.3)));
            }
            YesButton.Focus();
            // Setting the default last means that closing the window without pressing a button
            // reports Cancel.
            Answer = GmsManager.YesNoAllCancel.Cancel;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CancelButtonClick(object sender, System.EventArgs e)
        {
            // An exception from Close is logged instead of escaping the click event.
            try
            {
                Answer = GmsManager.YesNoAllCancel.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15900", GmsManager.Severity.Normal, true);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void NoButtonClick(object sender, System.EventArgs e)
        {
            try
            {
                Answer = GmsManager.YesNoAllCancel.No;
                Close();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15900", GmsManager.Severity.Normal, true);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void YesButtonClick(object sender, System.EventArgs e)
        {
            try
            {
                Answer = GmsManager.YesNoAllCancel.Yes;
                Close();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15901", GmsManager.Severity.Normal, true);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AllYesButtonClick(object sender, System.EventArgs e)
        {
            try
            {
                // Follows the same pattern as the other handlers, storing AllYes before closing
                // and logging under its own error code.
                Answer = GmsManager.YesNoAllCancel.AllYes;
                Close();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15902", GmsManager.Severity.Normal, true);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AllNoButtonClick(object sender, System.EventArgs e)
        {
            try
            {
                Answer = GmsManager.YesNoAllCancel.AllNo;
                Close();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15903", GmsManager.Severity.Normal, true);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The Yes and No handlers are detached only while the component container exists;
            // base.Dispose runs in every case.
            if (disposing && components != null)
            {
                if (YesButton != null)
                {
                    YesButton.Click -= new System.EventHandler<System.EventArgs>(YesButtonClick);
                }
                if (NoButton != null)
                {
                    NoButton.Click -= new System.EventHandler<System.EventArgs>(NoButtonClick);
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void InitializeComponent()
        {
            YesButton = new Button();
            NoButton = new Button();
            MessageText = new TextLabel();
            CancelButton = new Button();
            Panel = new Panel();
            RememberDecisionCheckBox = new CheckBox();

            YesButton.ID = "YesButton";
            YesButton.Text = "Yes";
            YesButton.Click += new System.EventHandler<System.EventArgs>(YesButtonClick);

            NoButton.ID = "NoButton";
            NoButton.Size = new Eto.Drawing.Size(75, 23);
            NoButton.Text = "No";
            NoButton.Click += new System.EventHandler<System.EventArgs>(NoButtonClick);

            MessageText.Location = new Eto.Drawing.Point(0, 0);
            MessageText.ID = "textBox1";
            if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows)
            {
                MessageText.Size = new Eto.Drawing.Size(469, 109);
            }
            MessageText.PPCIHDBIONECCKMNAJEJCIDDOHAKHMGFJJJK = Eto.Forms.TextAlignment.Center;

            Panel.MoveTo(new Eto.Drawing.Point(0, 43));
            Panel.ID = "panel1";

            RememberDecisionCheckBox.ID = "RememberDecisionCheckBox";
            RememberDecisionCheckBox.Size = new Eto.Drawing.Size(215, 17);
            RememberDecisionCheckBox.Text = "Remember decision and don't ask again";

            CancelButton.Text = "Cancel";
            CancelButton.Click += new System.EventHandler<System.EventArgs>(CancelButtonClick);

            ButtonLayout = new TableLayout(6, 1);
            ButtonLayout.Spacing = new Eto.Drawing.Size(7, 7);
            ButtonLayout.SetColumnScale(0, true);
            ButtonLayout.SetColumnScale(1, true);
            ButtonLayout.SetColumnScale(4, true);
            ButtonLayout.Add(YesButton, 2, 0);
            ButtonLayout.Add(NoButton, 3, 0);
            ButtonLayout.Add(CancelButton, 5, 0);

            ID = "MessageBoxwithDontAskAgain";
        }
    }

    internal class BratezaVersionCheck
    {
        private System.Diagnostics.Process firstProcess;
        private System.Diagnostics.Process secondProcess;
        private UITimer timer;
        private string fileName;
        private string arguments;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckMultipassPossible(object context, object bratezaDirectory)
        {
            bool possible = false;
            try
            {
                string[] lines = File.ReadAllLines(Path.Combine((string)bratezaDirectory, "gamsstmp.txt"));
                // This keeps the text after the first space. For the first line "X 24.6.1 rest",
                // version becomes "24.6.1 rest", and the cut below leaves "24.6.1".
                string version = lines[0].Substring(lines[0].IndexOf(' ') + 1);
                string[] versionParts = version.Substring(0, version.IndexOf(' ')).Split(new char[] { '.' });
                // Parsing uses short, so a part outside the short range throws and ends in the
                // catch with false.
                int major = short.Parse(versionParts[0]);
                if (major < 24)
                {
                    possible = false;
                }
                else if (major > 24)
                {
                    possible = true;
                }
                else
                {
                    // Continuing the example, 24.6.1 reaches this branch and 6 >= 6 gives true,
                    // while 24.5 gives false.
                    possible = short.Parse(versionParts[1]) >= 6;
                }
            }
            catch (Exception e)
            {
                // A missing file, an empty file, a line without a second space or a non-numeric
                // part all land here. The error is logged as critical and the result is false.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e,
                    "Error checking BRATEZA version.",
                    GmsManager.Severity.critical, true);
                possible = false;
            }
            // Both the success and failure paths store the result in shared state, so later
            // readers see the latest check.
            GmsManager.Base.MultipassPossible = possible;
            return possible;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCheckCompleted(bool result)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsMultipassSupported(string logFile)
        {
            string[] lines = File.ReadAllLines(logFile);
            for (int index = 0; index < lines.Length; index++)
            {
                if (lines[index].EndsWith("Unknown value for option \"multipass\" saw \"2\""))
                {
                    return false;
                }
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BratezaVersionCheck()
        {
            IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
        }
    }
}
