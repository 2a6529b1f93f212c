/*
 * Shows a modal "Add to Project..." prompt with five buttons and records which one the user
 * pressed. Each Click handler stores a YesNoAllCancel value in Choice and then closes the dialog,
 * so the caller reads Choice after the dialog returns. InitializeComponent builds the controls,
 * wires the handlers, and stacks the text area above one row of buttons.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Eto.Forms;
using Eto.Drawing;
using GmsManager;
namespace ProjectCreator
{ 
    internal partial class MessageBoxAddToProject : Dialog
    {
		private AppShell.MainForm owner;
		/// <summary>
		/// Set by the handler that runs, always before Close, so the value is ready when the dialog
		/// returns.
		/// </summary>
		internal YesNoAllCancel Choice;
		private IContainer components;
		private Button YesButton;
		private Button NoButton;
		private Button YesAllButton;
		private Button NoAllButton;
		private RichTextAreaSub textBox1;
		private Panel panel1;
		private Button CancelButton;
		private TableLayout buttonLayout;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NoButton_Click(object sender, EventArgs e)
		{
			// Any exception from assigning or closing goes to the error log instead of leaving the
			// event handler, and Choice may already be set by then.
			try
			{
				Choice = YesNoAllCancel.No;
				base.Close();
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15900", Severity.Normal, true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void YesButton_Click(object sender, EventArgs e)
		{
			try
			{
				Choice = YesNoAllCancel.Yes;
				base.Close();
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error adding file", Severity.critical, true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void YesAllButton_Click(object sender, EventArgs e)
		{
			try
			{
				Choice = YesNoAllCancel.AllYes;
				base.Close();
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error adding files", Severity.critical, true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NoAllButton_Click(object sender, EventArgs e)
		{
			try
			{
				Choice = YesNoAllCancel.AllNo;
				base.Close();
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15903", Severity.Normal, true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CancelButton_Click(object sender, EventArgs e)
		{
			try
			{
				Choice = YesNoAllCancel.Cancel;
				base.Close();
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15904", Severity.Normal, true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Handlers are removed and components disposed only on explicit disposal (disposing
			// true) with a non-null components container.
			if (disposing && components != null)
			{
				if (YesButton != null)
				{
					YesButton.Click -= new EventHandler<EventArgs>(YesButton_Click);
				}
				if (NoButton != null)
				{
					NoButton.Click -= new EventHandler<EventArgs>(NoButton_Click);
				}
				if (YesAllButton != null)
				{
					YesAllButton.Click -= new EventHandler<EventArgs>(YesAllButton_Click);
				}
				if (NoAllButton != null)
				{
					NoAllButton.Click -= new EventHandler<EventArgs>(NoAllButton_Click);
				}
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Columns 0, 1 and 6 of the eight-column button row are scalable and empty, so they take
		/// the spare width: the four answer buttons sit together in columns 2 to 5, and Cancel is
		/// pushed apart into column 7 at the right.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.YesButton = new Button();
			this.NoButton = new Button();
			this.YesAllButton = new Button();
			this.NoAllButton = new Button();
			this.textBox1 = new RichTextAreaSub();
			this.panel1 = new Panel();
			this.CancelButton = new Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			this.YesButton.MoveTo(new Point(48, 3));
			this.YesButton.ID = "YesButton";
			this.YesButton.Text = "Yes";
			this.YesButton.Click += new EventHandler<EventArgs>(YesButton_Click);
			this.NoButton.MoveTo(new Point(129, 3));
			this.NoButton.ID = "NoButton";
			this.NoButton.Text = "No";
			this.NoButton.Click += new EventHandler<EventArgs>(NoButton_Click);
			this.YesAllButton.MoveTo(new Point(196, 3));
			this.YesAllButton.ID = "YesAllButton";
			this.YesAllButton.Text = "Yes to all";
			this.YesAllButton.Click += new EventHandler<EventArgs>(YesAllButton_Click);
			this.NoAllButton.MoveTo(new Point(266, 3));
			this.NoAllButton.ID = "NoAllButton";
			this.NoAllButton.Text = "No to all";
			this.NoAllButton.Click += new EventHandler<EventArgs>(NoAllButton_Click);
			this.textBox1.Location = new Point(0, 0);
			this.textBox1.ID = "textBox1";
			this.textBox1.Alignment = TextAlignment.Center;
			this.panel1.MoveTo(new Point(0, 57));
			this.panel1.ID = "panel1";
			this.CancelButton.MoveTo(new Point(382, 3));
			this.CancelButton.ID = "CancelButton";
			this.CancelButton.Text = "Cancel";
			this.CancelButton.Click += new EventHandler<EventArgs>(CancelButton_Click);
			this.YesButton.BackgroundColor = SystemColors.Control;
			this.YesAllButton.BackgroundColor = SystemColors.Control;
			this.NoButton.BackgroundColor = SystemColors.Control;
			this.NoAllButton.BackgroundColor = SystemColors.Control;
			this.CancelButton.BackgroundColor = SystemColors.Control;
			this.BackgroundColor = SystemColors.ControlLight;
			this.textBox1.BackgroundColor = SystemColors.ControlLight;
			this.buttonLayout = new TableLayout(8, 1);
			this.buttonLayout.Padding = new Padding(7, 7);
			this.buttonLayout.Spacing = new Size(7, 7);
			this.buttonLayout.SetColumnScale(0, true);
			this.buttonLayout.SetColumnScale(1, true);
			this.buttonLayout.SetColumnScale(6, true);
			this.buttonLayout.Add(YesButton, 2, 0);
			this.buttonLayout.Add(NoButton, 3, 0);
			this.buttonLayout.Add(YesAllButton, 4, 0);
			this.buttonLayout.Add(NoAllButton, 5, 0);
			this.buttonLayout.Add(CancelButton, 7, 0);
			TableLayout tableLayout = new TableLayout(1, 2);
			tableLayout.Add(textBox1, 0, 0);
			tableLayout.Add(buttonLayout, 0, 1);
			this.AddControlSync(tableLayout);
			this.ID = "MessageBoxAddToProject";
			this.Title = "Add to Project...";
			this.panel1.ResumeLayout();
			this.ResumeLayout();
		}
    }
}
