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
    }
}
