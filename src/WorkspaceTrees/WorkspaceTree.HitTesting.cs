/*
 * Maps rows of the tree to pixel rectangles for mouse hit tests, and builds the flat row list
 * those tests index into. CPGGHPANGNDJFFIMKNIIBBABGBLDKHHJKMDL walks the top-level entries and,
 * through the recursive PFPJFCCOAEFCKDAGDAIILKJJJEKFNMFEMMNI, fills
 * HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB depth-first, then resizes the scroll control to match.
 * LADMCJPBIDMFMAIEMDIMIGCLKBINBPKLDDJM turns a row index into a rectangle from the indent, the row
 * offset and the measured text width. The static helpers at the end find nodes by name and give a
 * node's position within its first MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB member's dictionary.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace WorkspaceTrees
{
  internal partial class WorkspaceTree : Eto.Forms.Drawable
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal bool IJLDNFBLMGJLPLEBDOFHPJPACHJOJLOHEBPG(Eto.Forms.MouseEventArgs mouseArgs, int index)
    {
      // A control this small is reported as a miss before any bitmap is made.
      if ((Width <= 1) || (Height <= 1))
      {
        return false;
      }
      // The bitmap exists only to supply a Graphics for measuring text, and it has the control's
      // size.
      using (Eto.Drawing.Graphics graphics = new Eto.Drawing.Graphics(new Eto.Drawing.Bitmap(Width, Height, Eto.Drawing.PixelFormat.Format24bppRgb)))
      {
        var location = EKLAFLDMHGGFIJPOJDFCDCNHFDPBNEPODJEO(graphics, index);
        // The box is moved left from the text start so that it covers the narrow area in front of
        // the label, OGDMNNHGAIPFIHMJKOJBEKKMOIFMKBIKBKNC wide and one row high.
        location.X -= 2 * MEGOKAJHHIDJFMJFNIOEJALDJBBOEBHEJHFA + OGDMNNHGAIPFIHMJKOJBEKKMOIFMKBIKBKNC + EJPJIMJJODGKJNIIOMPHBGIAJDLBFEIFLOLJ;
        var clickbox = new Eto.Drawing.Rectangle((int)location.X, (int)location.Y, OGDMNNHGAIPFIHMJKOJBEKKMOIFMKBIKBKNC, EFLFJJFFDOEBMJDPGKBADKDOCMEKHNNPICKO);

        return clickbox.Contains((Eto.Drawing.Point)mouseArgs.Location);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private Eto.Drawing.Rectangle LADMCJPBIDMFMAIEMDIMIGCLKBINBPKLDDJM(Eto.Drawing.Graphics graphics, int index)
    {
      // Index -1 and null separator rows both give an empty rectangle, so hit tests on them never
      // succeed.
      if (index == -1)
      {
        return new Eto.Drawing.Rectangle(0, 0, 0, 0);
      }
      var left = BJBHNMEKCLJOBKNMHJOLBOADFAGPAJKDBALA(index) + OGDMNNHGAIPFIHMJKOJBEKKMOIFMKBIKBKNC + MEGOKAJHHIDJFMJFNIOEJALDJBBOEBHEJHFA;
      var node = HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[index];
      if (node == null)
      {
        return new Eto.Drawing.Rectangle(0, 0, 0, 0);
      }
      var textwidth = (int)graphics.MeasureString(node.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN, this.Font).Width;
      // Y is measured from row DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA, e.g. index 7,
      // DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA 3, row height 16 gives Y 64, and rows above it get a
      // negative Y. The width is the text width plus fixed spacing plus 5.
      return new Eto.Drawing.Rectangle(left - KOGAJEHEDCOPLEGEEEEHOFKPAHEANNEDBAMG * KGCEDBMFHPHMKDMFLGCJGCBJBGDFEPHBIMPL, (index - DFFJPDKLEJLONMNJJNKCPEMCMIAOEBOOHBPA) * EFLFJJFFDOEBMJDPGKBADKDOCMEKHNNPICKO, EJPJIMJJODGKJNIIOMPHBGIAJDLBFEIFLOLJ + MEGOKAJHHIDJFMJFNIOEJALDJBBOEBHEJHFA + textwidth + 5, EFLFJJFFDOEBMJDPGKBADKDOCMEKHNNPICKO);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private Eto.Drawing.Rectangle APJIDBCPCHHIHJJPCAOKLOJAFADPLMHBFCBG(Eto.Drawing.Graphics graphics, int index)
    {
      var bounds = LADMCJPBIDMFMAIEMDIMIGCLKBINBPKLDDJM(graphics, index);
      // Returns a copy with the same values as the row bounds.
      return new Eto.Drawing.Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private Eto.Drawing.PointF EKLAFLDMHGGFIJPOJDFCDCNHFDPBNEPODJEO(Eto.Drawing.Graphics graphics, int index)
    {
      // The index is limited by Count - 1, so an index past the end gives the last row's position.
      // For an empty list this passes -1, which gives an empty rectangle.
      var bounds = LADMCJPBIDMFMAIEMDIMIGCLKBINBPKLDDJM(graphics, GmsManager.MathBase.Min(index, HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Count - 1));
      return new Eto.Drawing.PointF(bounds.X + EJPJIMJJODGKJNIIOMPHBGIAJDLBFEIFLOLJ + KOGAJEHEDCOPLEGEEEEHOFKPAHEANNEDBAMG, bounds.Y);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal bool INOICLBFBEMEKPKGOKIKAMCBKLCFOGHONAAO(Eto.Drawing.Graphics graphics, Eto.Forms.MouseEventArgs mouseArgs, int index)
    {
      if (index == -1)
      {
        return false;
      }
      // Unlike the narrow box test above, this checks the full row rectangle, label included.
      return LADMCJPBIDMFMAIEMDIMIGCLKBINBPKLDDJM(graphics, index).Contains((Eto.Drawing.Point)mouseArgs.Location);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private int KIJOJFDKNEBENLAJHMMOMPBCJILLCNCHLICH(int offset)
    {
      // Negative offsets count as 0. Adding 0.1 before truncating rounds up when the fraction is
      // at least 0.9: with a height of 16, offset 31 gives 1.94 + 0.1, so row 2, while offset 47
      // gives row 3.
      return (int)((GmsManager.MathBase.Max((double)offset, 0D) / EFLFJJFFDOEBMJDPGKBADKDOCMEKHNNPICKO) + 0.1D);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void PFPJFCCOAEFCKDAGDAIILKJJJEKFNMFEMMNI(WorkspaceTreeNode node)
    {
      // Every visited node gets a fresh dictionary, which drops any entries added to it before
      // this node is visited.
      node.OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA = new Dictionary<string, WorkspaceTreeNode>(GmsManager.Base.stringComparer);
      if (node.JCAABIIPCJMDPCMDONFMBOEHHFELBJBJLPOB)
      {
        foreach (var chield in node.IDMBHPKIPMKBPGFIGAHNOJCIPCAEDKCBLJOC)
        {
          // Each child is appended before its own descendants, so the list is in depth-first
          // order.
          HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Add(chield.Value);
          if (chield.Value.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB != null)
          {
            WorkspaceTreeNode[] members = chield.Value.MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB;
            int i = 0;
            while (i < members.Length)
            {
              // The key is upper-cased only when FileSystem is 0. Dictionary.Add throws if a
              // member already has an equal key under the comparer.
              members[i].OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA.Add(GmsManager.Base.FileSystem == 0 ? chield.Key.ToUpper() : chield.Key, chield.Value);
              i++;
            }
          }
          PFPJFCCOAEFCKDAGDAIILKJJJEKFNMFEMMNI(chield.Value);
        }
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void PCHJPCGNMNEEHLGCEOBDKLEAFJAKMPPLKLMD()
    {
      // The extra 2 leaves room past the last row. With 10 rows, Maximum is 12, and if
      // FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE returns 5, Value is limited to 7.
      ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Count + 2;
      ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 1);
      if (ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value > ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum - ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE())
      {
        ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value = GmsManager.MathBase.Max(ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum - ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE(), 0);
      }
      ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void CPGGHPANGNDJFFIMKNIIBBABGBLDKHHJKMDL()
    {
      // When FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA is set, each top-level entry is wrapped in null
      // rows. For roots A and B this gives null, A…, null, null, B…, null, and the trailing null
      // is then removed.
      HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB = new List<WorkspaceTreeNode>();
      foreach (var chield in IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF)
      {
        if (FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA != null)
        {
          HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Add(null);
        }
        HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Add(chield.Value);
        PFPJFCCOAEFCKDAGDAIILKJJJEKFNMFEMMNI(chield.Value);
        if (FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA != null)
        {
          HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Add(null);
        }
      }
      if ((FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA != null) && (HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Count > 0))
      {
        HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.RemoveAt(HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Count - 1);
      }
      // The scroll range must be refreshed after the list changes, because it is derived from
      // Count.
      PCHJPCGNMNEEHLGCEOBDKLEAFJAKMPPLKLMD();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static WorkspaceTreeNode BJHIGIOPKNEAILCHIGBMFCFHPKNEGEPOGCLK(object node)
    {
      // Returns the node itself when it has no MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB array.
      // Otherwise it returns that array's first element, which throws on an empty array.
      return ((WorkspaceTreeNode)node).MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB == null ? (WorkspaceTreeNode)node : ((WorkspaceTreeNode)node).MMGJHJGPEGMLBIHBJOLFPKIKOACPLDFJJIBB[0];
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static WorkspaceTreeNode BJHIGIOPKNEAILCHIGBMFCFHPKNEGEPOGCLK(Dictionary<string, WorkspaceTreeNode> TreeNodesDerUnterstenEbeneDictCallStruct, object name)
    {
      foreach (var chield in TreeNodesDerUnterstenEbeneDictCallStruct.Values)
      {
        // This is a linear scan that returns the first match in value order. Without
        // HIBJJPKCEECKGIIAHGCCLKFCJPLAALLJOHHH, the name must equal
        // DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD exactly.
        if ((null == chield.HIBJJPKCEECKGIIAHGCCLKFCJPLAALLJOHHH && chield.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD == (string)name) || (null != chield.HIBJJPKCEECKGIIAHGCCLKFCJPLAALLJOHHH && chield.HIBJJPKCEECKGIIAHGCCLKFCJPLAALLJOHHH.Contains((string)name)))
        {
          return chield;
        }
      }

      return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int HCCBCPAPIEGLCEGGHMNLFKBBFOGBALAOEIGC(object node, object upperName)
    {
      int position;

      position = 1;
      // The position is 1-based and follows the dictionary's key order. upperName must already be
      // upper-case, because only the keys are converted here.
      foreach (var key in ((WorkspaceTreeNode)node).OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA.Keys)
      {
        if ((string)upperName == key.ToUpper())
        {
          return position;
        }
        position = position + 1;
      }
      return -1;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int OPEAMIJCNJCIFDINBIFNBGKLJNAKLCEJFCNE(object node)
    {
      var first = BJHIGIOPKNEAILCHIGBMFCFHPKNEGEPOGCLK(node);
      // Returns 0 when the node's name equals its first member's name ignoring case. Otherwise it
      // returns the 1-based position of the name among that member's keys, or -1 if the name is
      // absent.
      if (first.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD.ToUpper() == ((WorkspaceTreeNode)node).DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD.ToUpper())
      {
        return 0;
      }
      return HCCBCPAPIEGLCEGGHMNLFKBBFOGBALAOEIGC(first, ((WorkspaceTreeNode)node).DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD.ToUpper());
    }

  }
}
