namespace OptionToolboxes
{
    using System.Runtime.CompilerServices;
    using Eto.Drawing;
    using Eto.Forms;

    /// <summary>
    /// Show/hide toolbox of the GDX side: hide the default values, show only the values above
    /// or below the bounds typed beside the choices, or hide the values between two bounds.
    /// </summary>
    internal sealed class ShowHideOptionsToolbox : OptionToolbox
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH()
        {
            TableLayout layout = NewPage("Show/hide values", 4);
            LDAIJLOJGMPCDOOOIBMHKIAIKNEGLBMHBLCK.Text = "Hide default values";
            PNGACAOGIMBEGEGGHANMMCBCLDAFCKJNAOMK.Text = "Show only values above";
            COFCMNDIGOGOBIDILJNPBOIFMIGOLHBIAJEP.Text = "Show only values below";
            GINBMAFBJDBMAAKHNDGCAIMKKHMAHHCJLJBM.Text = "Hide values between";
            layout.Add(LDAIJLOJGMPCDOOOIBMHKIAIKNEGLBMHBLCK, 0, 1);
            // Each choice beside the bound the view tests it with: above the lower bound, below
            // the upper bound.
            AddRow(layout, 2, PNGACAOGIMBEGEGGHANMMCBCLDAFCKJNAOMK, FHIFDIHMGMDJPMKNPGPCMFKDCACJLBJGGADP);
            AddRow(layout, 3, COFCMNDIGOGOBIDILJNPBOIFMIGOLHBIAJEP, GEENGJEJNDKEKMLDNAJMEPNKFGDOGMIONKAI);
            AddRow(layout, 4, GINBMAFBJDBMAAKHNDGCAIMKKHMAHHCJLJBM, GNBPNGFEMFJBDLDKKELKNKHIDDENLCHCKPML);
            layout.Add(DOIIICJBNCOJEMPLKOAANCBBNFKACEDBMPCF, 2, 4);
            foreach (CheckBox box in new[] { LDAIJLOJGMPCDOOOIBMHKIAIKNEGLBMHBLCK, PNGACAOGIMBEGEGGHANMMCBCLDAFCKJNAOMK, COFCMNDIGOGOBIDILJNPBOIFMIGOLHBIAJEP, GINBMAFBJDBMAAKHNDGCAIMKKHMAHHCJLJBM })
                box.CheckedChanged += ShowHideChanged;
        }

        /// <summary>
        /// A choice changed by the user: the view of the selected file takes it with its bounds
        /// and its values are prepared again. A choice the view already holds (the view hands its
        /// own to this toolbox when it is shown) changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowHideChanged(object sender, System.EventArgs e)
        {
            ZALTARIA.GdxPage view = MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ();
            bool on = ((CheckBox)sender).Checked == true;
            if (view == null)
                return;
            if (sender == LDAIJLOJGMPCDOOOIBMHKIAIKNEGLBMHBLCK)
            {
                if (view.OCJBJEFCKKABDJEBLOOBFBAKNOBNCFPIDIFC == !on)
                    return;
                view.OCJBJEFCKKABDJEBLOOBFBAKNOBNCFPIDIFC = !on;
            }
            else if (sender == PNGACAOGIMBEGEGGHANMMCBCLDAFCKJNAOMK)
            {
                if (view.DGCJCDGLECKAANOGIOGEBLDHGBNDDODACNDI == on)
                    return;
                view.DGCJCDGLECKAANOGIOGEBLDHGBNDDODACNDI = on;
                double.TryParse(FHIFDIHMGMDJPMKNPGPCMFKDCACJLBJGGADP.Text, out view.HODNPOIGFBCOKHHMJLEGEPBGMHMPKDPAPPOJ);
            }
            else if (sender == COFCMNDIGOGOBIDILJNPBOIFMIGOLHBIAJEP)
            {
                if (view.PPJFNFDOOOIHIFPLIBHACKJJLIOMJHJEOFKG == on)
                    return;
                view.PPJFNFDOOOIHIFPLIBHACKJJLIOMJHJEOFKG = on;
                double.TryParse(GEENGJEJNDKEKMLDNAJMEPNKFGDOGMIONKAI.Text, out view.KDMDONNJEKCBPEEDLKIIFLPABFKJKEOIKKJC);
            }
            else
            {
                if (view.MOAPFDJKNNILFLOEDKMFGIAIBDBHBPBCEAPF == on)
                    return;
                view.MOAPFDJKNNILFLOEDKMFGIAIBDBHBPBCEAPF = on;
                double.TryParse(GNBPNGFEMFJBDLDKKELKNKHIDDENLCHCKPML.Text, out view.GNBPNGFEMFJBDLDKKELKNKHIDDENLCHCKPML);
                double.TryParse(DOIIICJBNCOJEMPLKOAANCBBNFKACEDBMPCF.Text, out view.DOIIICJBNCOJEMPLKOAANCBBNFKACEDBMPCF);
            }
            view.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD?.FBHFFKFBBNMHOEILPHPPELEJNLLMLBNLDPLJ(this, null);
        }
    }

    internal abstract partial class OptionToolbox
    {
        /// <summary>
        /// Starts a one-panel page as the option pages do: the page layout in the content panel,
        /// a framed panel in its first column holding a layout of rows below the headline, which
        /// is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TableLayout NewPage(string headline, int rows)
        {
            Font headlineFont = new Font(GmsManager.Base.StandardFontName, 10f, FontStyle.Bold, FontDecoration.None);
            KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG = new TableLayout(2, 1);
            KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.SetColumnScale(1, true);
            KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.BackgroundColor = SystemColors.ControlDarkDark;
            KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Spacing = new Size(5, 0);
            KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Padding = new Padding(5, 0);
            Panel panel = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(0);
            TableLayout layout = new TableLayout(3, rows + 1);
            layout.Spacing = new Size(2, 2);
            layout.Padding = new Padding(2, 2);
            DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(layout, 0, 0, JOEBPAFIJONHECIGLFJMGKGGLMMBPOKKDFJF * 2, headline, headlineFont);
            GmsManager.ThreadingExtensions.AddControlSync(panel, layout);
            GmsManager.ThreadingExtensions.AddControlSync(EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA, KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG);
            return layout;
        }

        // A row of a page: the caption and the control beside it.
        internal void AddRow(TableLayout layout, int row, string caption, Control control)
        {
            AddRow(layout, row, new Label { Text = caption }, control);
        }

        internal void AddRow(TableLayout layout, int row, Control caption, Control control)
        {
            layout.Add(caption, 0, row);
            layout.Add(control, 1, row);
        }
    }
}
