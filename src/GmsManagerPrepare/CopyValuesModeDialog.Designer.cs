using Eto.Forms;
using Eto.Drawing;
using GmsManager;

namespace ZALTARIA
{
    partial class CopyValuesModeDialog
    {
        private void InitializeComponent()
        {
            SuspendLayout();
            imageDrawable = new Eto.Forms.ImageView();
            cancelButton = new Eto.Forms.Button();
            ignoreButton = new Eto.Forms.Button();
            considerButton = new Eto.Forms.Button();
            imageDrawable.Image = GmsManager.ImageAndFontBase.BigImages["IgnoreOrConsiderElementNames"];
            imageDrawable.Size = new Eto.Drawing.Size(imageDrawable.Image.Width, imageDrawable.Image.Height);
            cancelButton.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 9.75F, Eto.Drawing.FontStyle.Bold);
            cancelButton.MoveTo(new Eto.Drawing.Point(228, 502));
            cancelButton.ID = "CancelButton";
            cancelButton.Size = new Eto.Drawing.Size(87, 33);
            cancelButton.Text = "Cancel";
            cancelButton.Click += new System.EventHandler<System.EventArgs>(CancelButton_Click);
            ignoreButton.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 9.75F, Eto.Drawing.FontStyle.Bold);
            ignoreButton.MoveTo(new Eto.Drawing.Point(33, 463));
            ignoreButton.ID = "IgnoreButton";
            ignoreButton.Size = new Eto.Drawing.Size(165, 33);
            ignoreButton.Text = "Ignore Element Names";
            ignoreButton.Click += new System.EventHandler<System.EventArgs>(IgnoreButton_Click);
            considerButton.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 9.75F, Eto.Drawing.FontStyle.Bold);
            considerButton.MoveTo(new Eto.Drawing.Point(348, 463));
            considerButton.ID = "ConsiderButton";
            considerButton.Size = new Eto.Drawing.Size(181, 33);
            considerButton.Text = "Consider Element Names";
            considerButton.Click += new System.EventHandler<System.EventArgs>(ConsiderButton_Click);
            this.Size = new Eto.Drawing.Size(571, 580);
            // The picture, below it Ignore and Consider side by side, then Cancel: one content.
            this.AddControlSync(new Eto.Forms.TableLayout(imageDrawable, new Eto.Forms.TableRow(ignoreButton, considerButton), cancelButton));
            this.ID = "WertEinfuegeTypForm";
            this.Title = "Copy values";
            ResumeLayout();
        }
    }
}
