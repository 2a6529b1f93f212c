using AppShell;
using System;
using Eto.Drawing;
using Eto.Forms;
using AlraVo;

namespace AppShell
{
    internal partial class AboutDialog : Dialog
    {
        private MainForm mainWindow;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private AppShell.TextLabel versionLabel;
        private AppShell.TextLabel versionValueLabel;
        private AppShell.TextLabel homepageLabel;
        private AppShell.TextLabel homepageValueLabel;
        private AppShell.TextLabel extraLabel1;
        private AppShell.TextLabel contactValueLabel;
        private AppShell.TextLabel contactLabel;
        private AppShell.TextLabel extraLabel2;
        private AppShell.TextLabel extraLabel3;
        private Eto.Forms.Button okButton;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            versionLabel = new AppShell.TextLabel();
            versionValueLabel = new AppShell.TextLabel();
            homepageLabel = new AppShell.TextLabel();
            homepageValueLabel = new AppShell.TextLabel();
            extraLabel1 = new AppShell.TextLabel();
            contactLabel = new AppShell.TextLabel();
            contactValueLabel = new AppShell.TextLabel();
            extraLabel2 = new AppShell.TextLabel();
            extraLabel3 = new AppShell.TextLabel();
            okButton = new Eto.Forms.Button();

            SuspendLayout();
            // 
            // versionLabel
            // 
            versionLabel.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 11, FontStyle.Bold, FontDecoration.None);
            versionLabel.Location = new Point((int)(12 * Fonts.ScreenResolutionFactor), (int)(17 * Fonts.ScreenResolutionFactor));
            versionLabel.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ("Version:");
            // 
            // versionValueLabel
            // 
            versionValueLabel.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 11, FontStyle.None, FontDecoration.None);
            versionValueLabel.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ("");
            // 
            // homepageLabel
            // 
            homepageLabel.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 11, FontStyle.Bold, FontDecoration.None);
            homepageLabel.ID = "label5";
            homepageLabel.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ("Homepage, documentation:");
            // 
            // homepageValueLabel
            // 
            homepageValueLabel.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 11, FontStyle.None, FontDecoration.None);
            homepageValueLabel.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ("www.vendor.example");
            // 
            // contactLabel
            // 
            contactLabel.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 11, FontStyle.Bold, FontDecoration.None);
            contactLabel.ID = "label5";
            contactLabel.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ("Contact AlraVo, Consulting:");
            // 
            // contactValueLabel
            // 
            contactValueLabel.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 11, FontStyle.None, FontDecoration.None);
            contactValueLabel.ID = "label6";
            contactValueLabel.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ("info@vendor.example");
            // 
            // okButton
            // 
            okButton.ID = "button4";
            okButton.Text = "OK";
            okButton.Click += okButton_Click;

            // create table layout
            var table = new TableLayout(1, 7);

            table.Spacing = new Eto.Drawing.Size(0, 4);
            table.Padding = new Eto.Drawing.Padding(7);

            if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows)
            {
                Width = contactLabel.Width + mainWindow.Width - mainWindow.ClientSize.Width + table.Padding.Horizontal + 30;
            }
            int c = 0;
            table.Add(versionLabel, 0, c++);
            table.Add(versionValueLabel, 0, c++);
            table.Add(homepageLabel, 0, c++);
            table.Add(homepageValueLabel, 0, c++);
            table.Add(contactLabel, 0, c++);
            table.Add(contactValueLabel, 0, c++);

            var tl = new TableLayout(3, 1);
            
            tl.Add(okButton, 1, 0);
            tl.SetColumnScale(0, true);
            tl.SetColumnScale(2, true);

            table.Add(tl, 0, c++);

            okButton.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 11, FontStyle.Bold, FontDecoration.None);

            this.AddControlSync(table);

            Title = "About";
            ResumeLayout();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
