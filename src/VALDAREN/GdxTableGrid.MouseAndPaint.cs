/*
 * Handles mouse and paint events for a drawable table grid. On mouse-down, it clears the
 * highlighted values for the current sum mode, records which action rectangle a primary-button
 * press landed on, and opens a context menu for alternate-button presses. On mouse-up, it acts
 * only if the release lands on the same rectangle as the press, so the mouse-down handler must run
 * first to set HNFFKKBCHOJLDFFGPIKOMHMMCPKBBHFOOAKE. Painting is handed to a fresh GdxGridPainter,
 * and its result decides whether later paint errors are logged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;

namespace VALDAREN
{
  internal partial class GdxTableGrid : GridControls.DrawableGrid
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void FELAGMNEPKEEELDOPOCKOJGJPAACCFHEGKEE(
      object sender,
      MouseEventArgs args)
    {
      // Any exception is logged under code 10603 rather than propagated, so a failing click leaves
      // the grid usable.
      try
      {
        // The three guards stop all work when there is no NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO
        // object or either of its two counts is negative; the mouse-up handler repeats them.
        if (this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO() == null)
          return;
        if (this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO < 0)
          return;
        if (this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA < 0)
          return;
        // Only the highlight pair belonging to the active sum mode is cleared, so the Werte and
        // SumMinMax targets are reset independently, and any other mode clears neither.
        GridViewWertSumUelEnum sumMode = this.GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE;
        if (sumMode == GridViewWertSumUelEnum.Werte)
        {
          this.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = null;
          this.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.FPMGDNCGJCLNAHGJFGIJODHAMPHPIBNIJPFM = null;
        }
        else if (sumMode == GridViewWertSumUelEnum.SumMinMax)
        {
          this.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = null;
          this.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.FPMGDNCGJCLNAHGJFGIJODHAMPHPIBNIJPFM = null;
        }
        this.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.NCDMCFFNHBGEHOHEIIBEMKGFOOOHBMNIFOPN();
        // When the pointer is on a splitter area, the cursor changes and the method returns before
        // any rectangle is recorded, so the following mouse-up finds no matching press.
        if (this.CGPMGOGIHEGGPMECBCKHFNELNLLJHGFFGCBG(args.X, args.Y, ref this.FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP))
        {
          this.Cursor = Cursors.VerticalSplit;
          return;
        }
        if (this.FAACHGBGOBICKPHONCELBAAOPLPENMINFLII == null)
          return;
        // Stores the pressed rectangle, which is none for any non-primary button, so the mouse-up
        // handler can compare against it.
        this.HNFFKKBCHOJLDFFGPIKOMHMMCPKBBHFOOAKE = this.FGJDJBLBFDPCIIKNECJEBKOJMHIODIKGAIOF(args);
        int row;
        int column;
        this.FLHOAMMMHLIKAAENCIFMHMOFLECMJKMOECDA(args, true, out row, out column);
        // Everything below runs only for the alternate (usually right) button; a primary click
        // ends here after recording the press and the cell.
        if (args.Buttons != MouseButtons.Alternate)
          return;
        this.NNMAINBKHKJGFHGNNFFJKILDNEINOCDGJIDI = -1;
        this.HKOJHMCBONDLDBEMENIEHEGBECPOMMJMPLGG = -1;
        // When NFGCOMNCHJEEMOMKIIMEMGPOLDMIMPEONLAO rejects the clicked cell, the marking is
        // replaced by a single-cell range in absolute coordinates, with the start equal to the
        // end. For example, an offset of 10 from FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA and a row of
        // 3 give 13 for both.
        if (!this.NFGCOMNCHJEEMOMKIIMEMGPOLDMIMPEONLAO(row, column))
        {
          this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct>()
          {
            new GDXZeilenUndSpaltenMarkierungsStruct(this.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + row, this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + column, this.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + row, this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + column)
          };
          this.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
        }
        // No menu appears when there is no marking or when the click fell outside any cell (row or
        // column -1).
        if (this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count <= 0 || row <= -1 || column <= -1)
          return;
        this.IIMOHCNCJABEIOGDMOJDGIEJPBCADPKJABHF(args);
        // On Linux the menu is attached as the control's ContextMenu instead of being shown
        // immediately.
        if (Base.FileSystem != FileSystemEnum.Linux)
          this.MADGJEOLMGFBIFDPJMFMLBHINIEEJPLKNANE.Show(this);
        else
          this.ContextMenu = this.MADGJEOLMGFBIFDPJMFMLBHINIEEJPLKNANE;
      }
      catch (Exception ex)
      {
        AppShell.ErrorLog.bds(ex, "Error 10603", this.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, Severity.Normal);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void JKCMFKINBFPFPIENICMPPMEBHLIKMOMBGBKO(object sender, EventArgs args)
    {
      try
      {
        // A failure to open the help page is swallowed on purpose, so the menu action never raises
        // an error.
        HelpKlasse.ShowHelp("https://docs.example/documentation/gdx-editor/");
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Maps a primary-button position to one of four action rectangles and returns none for other
    /// buttons or misses. The checks run in a fixed order, so where rectangles overlap, NeueSpalte
    /// wins over NeueZeile, then Cancel, then Accept.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private RectanglePositionEnum FGJDJBLBFDPCIIKNECJEBKOJMHIODIKGAIOF(
      MouseEventArgs args)
    {
      if (args.Buttons != MouseButtons.Primary)
        return RectanglePositionEnum.none;
      Point point = new Point(args.X, args.Y);
      if (this.LDMCPHDHIHKBHCLEPCONHDFKHLFMEAJLBKHN.Contains(point))
        return RectanglePositionEnum.NeueSpalte;
      if (this.PGPAILPOAEIFHFJLEHGLEBMIEOCOIKEJEKGN.Contains(point))
        return RectanglePositionEnum.NeueZeile;
      if (this.NNPLKEFONBODLFCJBLGMCDEADADDAIHCBPBB.Contains(point))
        return RectanglePositionEnum.Cancel;
      if (this.PNGIHCKGMMBGGOLFMICNCJNHJNGIKKIPKCGN.Contains(point))
        return RectanglePositionEnum.Accept;
      return RectanglePositionEnum.none;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal override void JIBKGJLMGOOIEEPMAPMPGGALEAMAAEGDBKKM(
      object sender,
      MouseEventArgs args)
    {
      try
      {
        if (this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO() == null)
          return;
        if (this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO < 0)
          return;
        if (this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA < 0)
          return;
        // The base handler runs before the grid's own actions, and only after the guards have
        // passed.
        base.JIBKGJLMGOOIEEPMAPMPGGALEAMAAEGDBKKM(sender, args);
        int column = -1;
        int row = -1;
        // Row and column stay -1 when ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ is null.
        if (this.ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ != null)
          this.LBKJHOCKMFNHNBPHJFNLHFGAEMNLNHLENCMA(args.X, args.Y, out row, out column);
        RectanglePositionEnum rectanglePosition = this.FGJDJBLBFDPCIIKNECJEBKOJMHIODIKGAIOF(args);
        // A release is ignored unless it lands on the rectangle pressed at mouse-down; pressing
        // Accept and releasing on Cancel does nothing.
        if (rectanglePosition != this.HNFFKKBCHOJLDFFGPIKOMHMMCPKBBHFOOAKE)
          return;
        switch (rectanglePosition)
        {
          case RectanglePositionEnum.Accept:
            // Each pending flag is checked on its own, so BPDJMLLJPJFINJDELPBPFNHEHCHMGGDFKNKI can
            // run twice when both flags are set and both checks pass.
            if (this.OGMCGONFMMCGHMFCGNLABFLDGNGEKMAFDGEK && this.BJJHPIMPFMIBGCEANMHCAGIBHLKMJAIFHENK(this.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, true))
              this.BPDJMLLJPJFINJDELPBPFNHEHCHMGGDFKNKI();
            if (this.KFDEPOFPCCGPDDOBCDKOIIOKJDEDLJCNEEEB && this.BJJHPIMPFMIBGCEANMHCAGIBHLKMJAIFHENK(this.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE, true))
              this.BPDJMLLJPJFINJDELPBPFNHEHCHMGGDFKNKI();
            break;
          case RectanglePositionEnum.Cancel:
            this.BPDJMLLJPJFINJDELPBPFNHEHCHMGGDFKNKI();
            break;
          case RectanglePositionEnum.NeueSpalte:
            // A new column gets a starting value of 100. Its flag
            // OGMCGONFMMCGHMFCGNLABFLDGNGEKMAFDGEK is passed by ref, and that same flag later
            // gates the Accept branch.
            this.BBOHFOLAKEJHALDFEAEFFOPBDHNEONONCFPF = 100;
            this.JIHOKMJLMLEFIBALANLECCKMNCPLEKNFMIGE = false;
            this.OLKAHNPHLFJGGAEENLBIMKICEHPONACJIGAK(this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, ref this.OGMCGONFMMCGHMFCGNLABFLDGNGEKMAFDGEK);
            break;
          case RectanglePositionEnum.NeueZeile:
            // Passes the same two values as the column case but in swapped order, and sets
            // KFDEPOFPCCGPDDOBCDKOIIOKJDEDLJCNEEEB by ref for the Accept branch.
            this.JIHOKMJLMLEFIBALANLECCKMNCPLEKNFMIGE = false;
            // When KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO is 1 and
            // EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE is null, the count comes from the length of
            // bratezaLMUpLoValsArray instead.
            if (this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO == 1 && this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE == null)
              this.OLKAHNPHLFJGGAEENLBIMKICEHPONACJIGAK(this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, this.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC.bratezaLMUpLoValsArray.Length, ref this.KFDEPOFPCCGPDDOBCDKOIIOKJDEDLJCNEEEB);
            else
              this.OLKAHNPHLFJGGAEENLBIMKICEHPONACJIGAK(this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, ref this.KFDEPOFPCCGPDDOBCDKOIIOKJDEDLJCNEEEB);
            break;
        }
      }
      catch (Exception ex)
      {
        // Errors are logged under 10604 only while MIIJGAHIAACKHCNFMMHHAJBOBAKBJNMCLBPP is 0.
        if (this.MIIJGAHIAACKHCNFMMHHAJBOBAKBJNMCLBPP == 0)
          AppShell.ErrorLog.bds(ex, "Error 10604", this.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, Severity.Normal);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnPaint(PaintEventArgs e)
    {
      try
      {
        if (this.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK == null)
          return;
        if (this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO() == null)
          return;
        // This flag is true for the duration of the painter call and is reset once painting
        // completes.
        this.PEHKKLMGEBICECHOIMFNDPHIIGMEPODGAEIM = true;
        GdxGridPainter painter = new GdxGridPainter();
        // The painter's integer result is kept, and the catch block logs paint errors only while
        // that value is 0.
        this.CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM = painter.OCJBLDFJBGIDOGMBCICONGEMEHGKIBHGDOKJ(this, e);
        // The optional follow-up call runs after the grid has been drawn.
        if (this.KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI != null)
          this.KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.GJPPCEPOFDKFOEEDIKGEMKECGJHFDDPDAOJI();
        this.PEHKKLMGEBICECHOIMFNDPHIIGMEPODGAEIM = false;
      }
      catch (Exception ex)
      {
        if (this.CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM == 0)
          AppShell.ErrorLog.bdu(ex, "Error 10600", this.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, Severity.Normal, false);
      }
    }
  }
}
