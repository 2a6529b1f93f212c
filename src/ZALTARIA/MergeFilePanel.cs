/*
 * Shows one file entry in a merge form's file list: a label with the full file name, a text box
 * prefilled with the name without extension, and a Remove button.
 * CJLOJDJGMFEGGENAFHLKHOFGHBMPHMCFMDHD must run first. It stores the owning MergeForm, rejects a
 * file name already listed, places the panel in the first empty row of the form's layout, then
 * builds and positions the child controls. Remove later asks that stored form to drop this panel.
 */
using System;
using System.IO;
using System.Management;
using Eto.Drawing;
using Eto.Forms;

namespace ZALTARIA
{
    class MergeFilePanel : Panel
    {
        internal AppShell.TextLabel PLNGIOLHHGNGFNDGMLJEOLINIADOOALBKABB;
        internal TextBox IJFHAPKADNFFJJOOOKDDCFOPOKKOPGCPFGGB;
		internal Button ACHIFPLJFCGJICKKKMLGOLPCMIEAEKHFFKEE;
		private AppShell.MainForm settingsHelper;
        /// <summary>
        /// Set by CJLOJDJGMFEGGENAFHLKHOFGHBMPHMCFMDHD before any early return, so the Remove
        /// handler always has a form to call.
        /// </summary>
        private MergeForm ownerList;
		private int margin;

		internal MergeFilePanel(AppShell.MainForm manager)
		{
			settingsHelper = manager;
		}

		internal void BJHPHNILGFGMMMNEEBGPHKIJADFMIAPLDIPK()
        {
            float j = Fonts.ScreenResolutionFactor;
            this.Left = (int)(10 * j);
            // Right-aligns the button and places the text box just left of it. For example, with a
            // panel Width of 500 and a button Width of 90, the button Left is 410 minus margin,
            // and the 200-wide box starts at that value minus 200 minus margin.
            this.ACHIFPLJFCGJICKKKMLGOLPCMIEAEKHFFKEE.Left = Width - this.ACHIFPLJFCGJICKKKMLGOLPCMIEAEKHFFKEE.Width - this.margin;
            this.IJFHAPKADNFFJJOOOKDDCFOPOKKOPGCPFGGB.Left = this.ACHIFPLJFCGJICKKKMLGOLPCMIEAEKHFFKEE.Left - this.IJFHAPKADNFFJJOOOKDDCFOPOKKOPGCPFGGB.Width - this.margin;
        }

        internal void PMLCIAFPJIKLHPLALCJAIDHJFCGMCEPAEHBL(object sender, EventArgs e)
        {
            try
            {
                // Failures are logged instead of thrown, so a click can never escape into the UI
                // event loop.
                this.ownerList.RemoveFilePanel(this);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 23081", GmsManager.Severity.Normal, true);
            }
        }

        internal GmsManager.ErrorType CJLOJDJGMFEGGENAFHLKHOFGHBMPHMCFMDHD(MergeForm list, string fileName)
        {
            TableLayout table;
            float j;
            bool isFilled;
            GmsManager.ErrorType result = GmsManager.ErrorType.none;
            this.ownerList = list;
            // Compares against each existing panel's label text, which holds the full file name,
            // so the same name under another folder is accepted.
            foreach (MergeFilePanel entry in list.filePanels)
            {
                if(entry.PLNGIOLHHGNGFNDGMLJEOLINIADOOALBKABB.MHHPMHJNDIMHIALAKGOHPLGHNDFDFPMFHPBK() == fileName)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "The file " + fileName + " is already in the merge file list. Please select another file.", GmsManager.Severity.critical, true);
                    result = GmsManager.ErrorType.FileError;
                    return result;
                }
            }
            j = Fonts.ScreenResolutionFactor;
            this.Height = (int)(30 * j);
            // Stacks panels below the headline. With a factor of 1, two existing panels, headline
            // Top 20 and Height 30: 2*(30+10)+20+30+15 = 145.
            this.Top = list.filePanels.Count * (this.Height + (int)(10 * j)) + list.headlineLabel.Top + list.headlineLabel.Height + (int)(15 * j);
            this.BackgroundColor = SystemColors.ControlDark;
            // place the control in the first free row of the list
            isFilled = false;
            // Scans rows from 1 to Count-4, skipping row 0 and the last three rows. With 8 rows,
            // rows 1 to 4 are checked.
            for (int i = 1; i < list.mainLayout.Rows.Count - 3; i++)
            {
                if (list.mainLayout.Rows[i].Cells[0].Control == null)
                {
                    list.mainLayout.Add(this, 0, i);

                    isFilled = true;
                    break;
                }
            }
            if (!isFilled)
            {
                // A full list returns FileError without logging, and no child controls are built.
                result = GmsManager.ErrorType.FileError;
                return result;
            }

            this.PLNGIOLHHGNGFNDGMLJEOLINIADOOALBKABB = new AppShell.TextLabel();
            this.PLNGIOLHHGNGFNDGMLJEOLINIADOOALBKABB.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ(fileName);
            this.PLNGIOLHHGNGFNDGMLJEOLINIADOOALBKABB.Left = this.margin;
            this.PLNGIOLHHGNGFNDGMLJEOLINIADOOALBKABB.Top = (int)(7 * j);
            this.PLNGIOLHHGNGFNDGMLJEOLINIADOOALBKABB.Width = (int)(140 * j);
            this.PLNGIOLHHGNGFNDGMLJEOLINIADOOALBKABB.Font = new Font(GmsManager.Base.StandardFontName, 8);
            this.IJFHAPKADNFFJJOOOKDDCFOPOKKOPGCPFGGB = new TextBox();
            // For example, "data/report.csv" gives "report".
            this.IJFHAPKADNFFJJOOOKDDCFOPOKKOPGCPFGGB.Text = Path.GetFileNameWithoutExtension(fileName);
            this.IJFHAPKADNFFJJOOOKDDCFOPOKKOPGCPFGGB.Width = (int)(200 * j);
            this.IJFHAPKADNFFJJOOOKDDCFOPOKKOPGCPFGGB.Top = (int)(4 * j);
            this.IJFHAPKADNFFJJOOOKDDCFOPOKKOPGCPFGGB.Font = new Font(GmsManager.Base.StandardFontName, 8);
            this.ACHIFPLJFCGJICKKKMLGOLPCMIEAEKHFFKEE = new Button();
            this.ACHIFPLJFCGJICKKKMLGOLPCMIEAEKHFFKEE.Text = "Remove";
            this.ACHIFPLJFCGJICKKKMLGOLPCMIEAEKHFFKEE.Width = (int)(90 * j);
            this.ACHIFPLJFCGJICKKKMLGOLPCMIEAEKHFFKEE.Top = (int)(3 * j);
            this.ACHIFPLJFCGJICKKKMLGOLPCMIEAEKHFFKEE.Font = new Font(GmsManager.Base.StandardFontName, 8);
            this.ACHIFPLJFCGJICKKKMLGOLPCMIEAEKHFFKEE.Click += this.PMLCIAFPJIKLHPLALCJAIDHJFCGMCEPAEHBL;
            table = new TableLayout(3, 1);
            table.Spacing = new Size(4, 0);
            table.Padding = new Padding(7, 4);
            // Only column 0 scales, so the label absorbs extra width while the text box and button
            // keep their set widths.
            table.SetColumnScale(0, true);
            table.Add(this.PLNGIOLHHGNGFNDGMLJEOLINIADOOALBKABB, 0, 0);
            table.Add(this.IJFHAPKADNFFJJOOOKDDCFOPOKKOPGCPFGGB, 1, 0);
            table.Add(this.ACHIFPLJFCGJICKKKMLGOLPCMIEAEKHFFKEE, 2, 0);
            GmsManager.ThreadingExtensions.AddControlSync(this, table);
            // Runs after the table is attached, once the widths set above are in place.
            this.BJHPHNILGFGMMMNEEBGPHKIJADFMIAPLDIPK();

            return result;
        }
    }
}
