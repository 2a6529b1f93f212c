using System.Runtime.CompilerServices;
using Eto.Drawing;
using GmsManager;

namespace VALDAREN
{
    internal partial class GdxGridPainter
    {
        // Value colouring limits taken over from the symbol view: below HODNPOIG… / above KDMDONN… /
        // between GNBPNGF… and DOIIICJ…, each switched on by its flag.
        internal bool DGCJCDGLECKAANOGIOGEBLDHGBNDDODACNDI;
        internal bool PPJFNFDOOOIHIFPLIBHACKJJLIOMJHJEOFKG;
        internal bool MOAPFDJKNNILFLOEDKMFGIAIBDBHBPBCEAPF;
        internal double HODNPOIGFBCOKHHMJLEGEPBGMHMPKDPAPPOJ;
        internal double KDMDONNJEKCBPEEDLKIIFLPABFKJKEOIKKJC;
        internal double GNBPNGFEMFJBDLDKKELKNKHIDDENLCHCKPML;
        internal double DOIIICJBNCOJEMPLKOAANCBBNFKACEDBMPCF;

        // Level/marginal/upper/lower/scale of each column or row.
        internal bratezaLMUpLoEnum[] ALGJFNKBDEDOGAADJKMDHEBDKGLHKCLKCJIN;

        // Text colour of the row keys.
        internal Color OAHAHMEILNMCLMDFODAKHLJCKDPOJGOOBEHC;

        // Columns and rows can only be added to a view that can be edited; a read-only view gets no add buttons.
        internal bool DLKLBGLACFOKHIPPBMEEMIAMEACPMJHAIGJI => isEditable;
        internal bool GPDLEFIOCNFONPLMCDBBANPOGOCHJBHBMKMK => isEditable;
        internal bool CAGIMEKMFEOPDPLNOJIIJEEOCGKJDCCBIPMN => !isEditable;

        internal static bool EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA() { return false; }

        /// <summary>
        /// Draws the visible values, one cell per visible column and row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void JFNLGDMOJKJKFMFLIELCMCPGFCOMKDMMOOOH()
        {
            for (int a = 0; a < EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD && a < EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE.Length && a + IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE < OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length; a++)
            {
                for (int b = 0; b < EGNBELKODBPLKLBHCDAPHFAKMDBOGKCLJLDL && b < EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[a].Length && b + EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP < ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length; b++)
                {
                    Rectangle cell = new Rectangle(OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[a + IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE] + GdxTableGrid.FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN,
                        ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[b + EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP] + 1,
                        BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[a + IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE] - 1 - GdxTableGrid.FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN,
                        FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[b + EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP] - 1);
                    CJEAADBNNPLONACBMCBHJPBPFCCEHNFJEEFI(a, b, cell, BCHDIKHNHJKJBODAGAOEIOGAPEPIDJMEOCOG(a, b));
                }
            }
        }

        /// <summary>
        /// Draws the values typed for the column or row being added into its extra strip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OIDHGPPPIIMIHIDLJKHOBNJNDLAGEIJAOGEL(ref double[] values)
        {
            if (values == null)
            {
                return;
            }
            int right = OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length - 1] + BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE.Length - 1];
            int bottom = ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length - 1] + FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[FAACHGBGOBICKPHONCELBAAOPLPENMINFLII.Length - 1];
            for (int i = 0; i < values.Length; i++)
            {
                Rectangle cell;
                if (OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF > 0)
                {
                    if (i + EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP >= ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ.Length)
                    {
                        break;
                    }
                    cell = new Rectangle(right + GdxTableGrid.FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN, ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ[i + EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP] + 1,
                        OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF - 1 - GdxTableGrid.FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN, FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[i + EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP] - 1);
                }
                else if (KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI > 0)
                {
                    if (i + IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE >= OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM.Length)
                    {
                        break;
                    }
                    cell = new Rectangle(OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM[i + IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE] + GdxTableGrid.FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN, bottom + 1,
                        BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[i + IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE] - 1 - GdxTableGrid.FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN, KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI - 1);
                }
                else
                {
                    return;
                }
                PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawText(BHFHDCEBDAAMLNHHPOIOBONDMGPKBMHGLHHD(values[i]), LHFJOEHNMEGEPGKBOHPBKPHCNFGMPMDDCEGB,
                    new SolidBrush(PAAJPHOAGLMIBLMIINDMBMCOACNIEDKHMHLP), cell, JIPJAPLMOGJEJOHJHKHIDIDOGJLJHCHEGOCJ);
            }
        }
    }
}
