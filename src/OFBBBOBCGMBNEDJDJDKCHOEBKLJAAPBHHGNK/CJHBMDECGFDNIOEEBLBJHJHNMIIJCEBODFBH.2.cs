using System.Runtime.CompilerServices;
using Eto.Forms;

namespace OFBBBOBCGMBNEDJDJDKCHOEBKLJAAPBHHGNK
{
    internal partial class CJHBMDECGFDNIOEEBLBJHJHNMIIJCEBODFBH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CJHBMDECGFDNIOEEBLBJHJHNMIIJCEBODFBH(HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE form, DBMLOHFOEBLHGMOECHJFDDEBODPIMIDANICP container, bool selectMode)
        {
            Initialize(form, container, selectMode);
        }

        internal UITimer FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF => timer;

        internal int ACHOKKBLDDDNFCAICBINGKAHJEHMGBHBMFIB { get => selectedIndex; set => selectedIndex = value; }

        /// <summary>Set once the user has moved in the list; arrow keys step the selection only then.</summary>
        internal bool AAJNHNNNGAAFPDDDJIFKOAIEMJDFDDFOAMML { get => auxiliaryFlag; set => auxiliaryFlag = value; }

        internal int PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN() => GetSelectedIndex();

        internal void GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(int index) => SetSelectedIndex(index);

        internal void FNMKKBMOLNLGMBIFNDMBNPMGNHIMFKCBENBC(int index) => SetFirstVisibleIndex(index);

        internal string FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF() => SelectedItem();
    }
}
