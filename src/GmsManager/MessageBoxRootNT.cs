/*
 * Asks the user whether to save a file, offering Save All (optional), Yes, No and Cancel. Each
 * button's click handler stores its choice in YesNoAllCanceled and then closes the dialog. The
 * layout has two rows: a centred rich text area above a six-column button row.
 */
namespace GmsManager
{
    using Eto.Drawing;
    using Eto.Forms;
    using System;
    using System.ComponentModel;

    internal partial class MessageBoxRootNT : Dialog
    {
        /// <summary>
        /// Holds its default value until a button is clicked, so closing the dialog any other way
        /// leaves it unset.
        /// </summary>
        internal YesNoAllCancel YesNoAllCanceled;
        private IContainer components;
        private TableLayout tableLayout1;
        private Button AllButton;
        private Button YesButton;
        private Button NoButton;
        private Button CancelButton;
        private RichTextAreaSub textBox1;
        private Panel panel1;

        protected override void Dispose(bool disposing)
        {
            // Click handlers are detached only when components is non-null; otherwise only the
            // base disposal runs.
            if (disposing && !ReferenceEquals(this.components, null))
            {
                if (this.AllButton != null)
                {
                    this.AllButton.Click -= new EventHandler<EventArgs>(this.AllButton_Click);
                }
                if (this.YesButton != null)
                {
                    this.YesButton.Click -= new EventHandler<EventArgs>(this.YesButton_Click);
                }
                if (this.NoButton != null)
                {
                    this.NoButton.Click -= new EventHandler<EventArgs>(this.NoButton_Click);
                }
                if (this.CancelButton != null)
                {
                    this.CancelButton.Click -= new EventHandler<EventArgs>(this.CancelButton_Click);
                }
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns 0 and 4 absorb spare width, so Save All, Yes and No sit in columns 1–3 and
        /// Cancel is pushed to column 5. When allowSaveAll is false, column 1 stays empty, though
        /// the button is still created and wired.
        /// </summary>
        private void InitializeComponent(bool allowSaveAll)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MessageBoxRootNT));
            this.AllButton = new Button();
            this.YesButton = new Button();
            this.NoButton = new Button();
            this.CancelButton = new Button();
            this.textBox1 = new RichTextAreaSub();
            this.panel1 = new Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.AllButton.MoveTo(new Point(86, 3));
            this.AllButton.ID = "AllButton";
            this.AllButton.Text = "Save All";
            this.AllButton.Click += new EventHandler<EventArgs>(this.AllButton_Click);

            this.YesButton.MoveTo(new Point(167, 3));
            this.YesButton.ID = "YesButton";
            this.YesButton.Text = "Yes";
            this.YesButton.Click += new EventHandler<EventArgs>(this.YesButton_Click);

            this.NoButton.MoveTo(new Point(234, 3));
            this.NoButton.ID = "NoButton";
            this.NoButton.Text = "No";
            this.NoButton.Click += new EventHandler<EventArgs>(this.NoButton_Click);

            this.CancelButton.MoveTo(new Point(304, 3));
            this.CancelButton.ID = "CancelButton";
            this.CancelButton.Text = "Cancel";
            this.CancelButton.Click += new EventHandler<EventArgs>(this.CancelButton_Click);

            this.AllButton.BackgroundColor = SystemColors.Control;
            this.YesButton.BackgroundColor = SystemColors.Control;
            this.NoButton.BackgroundColor = SystemColors.Control;
            this.CancelButton.BackgroundColor = SystemColors.Control;
            this.BackgroundColor = SystemColors.ControlLight;

            this.textBox1.BackgroundColor = SystemColors.ControlLight;
            this.textBox1.Location = new Point(0, 0);
            this.textBox1.ID = "textBox1";
            this.textBox1.Alignment = TextAlignment.Center;

            this.panel1.MoveTo(new Point(0, 57));
            this.panel1.ID = "panel1";

            this.tableLayout1 = new TableLayout(6, 1);
            this.tableLayout1.Padding = new Padding(7, 7);
            this.tableLayout1.Spacing = new Size(7, 7);
            this.tableLayout1.SetColumnScale(0, true);
            this.tableLayout1.SetColumnScale(4, true);
            if (allowSaveAll)
            {
                this.tableLayout1.Add(this.AllButton, 1, 0);
            }
            this.tableLayout1.Add(this.YesButton, 2, 0);
            this.tableLayout1.Add(this.NoButton, 3, 0);
            this.tableLayout1.Add(this.CancelButton, 5, 0);
            this.tableLayout1.BackgroundColor = SystemColors.ControlLight;

            ThreadingExtensions.AddControlSync(this, new TableLayout(new TableRow[]
            {
                new TableRow(new TableCell[] { this.textBox1 }),
                new TableRow(new TableCell[] { this.tableLayout1 })
            }));

            this.Icon = ImageAndFontBase.ProgrammIcons["MainIcon"];
            this.ID = "messageBoxSave";
            this.Title = "Save File...";
            this.panel1.ResumeLayout();
            this.ResumeLayout();
        }

        /// <summary>
        /// The choice is stored before Close, so if Close throws, the field keeps the new value and
        /// an information box is shown instead.
        /// </summary>
        private void AllButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.YesNoAllCanceled = YesNoAllCancel.All;
                base.Close();
            }
            catch (Exception)
            {
                MessageBox.Show("Error 15901", MessageBoxType.Information);
            }
        }

        private void YesButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.YesNoAllCanceled = YesNoAllCancel.Yes;
                base.Close();
            }
            catch (Exception)
            {
                MessageBox.Show("Error 15900", MessageBoxType.Information);
            }
        }

        private void NoButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.YesNoAllCanceled = YesNoAllCancel.No;
                base.Close();
            }
            catch (Exception)
            {
                MessageBox.Show("Error 15902", MessageBoxType.Information);
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.YesNoAllCanceled = YesNoAllCancel.Cancel;
                base.Close();
            }
            catch (Exception)
            {
                MessageBox.Show("Error 15903", MessageBoxType.Information);
            }
        }
    }
}
