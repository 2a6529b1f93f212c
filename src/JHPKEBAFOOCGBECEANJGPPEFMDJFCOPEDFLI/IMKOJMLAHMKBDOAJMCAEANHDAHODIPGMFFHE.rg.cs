using Eto.Drawing;

namespace JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI
{
	internal partial class IMKOJMLAHMKBDOAJMCAEANHDAHODIPGMFFHE
	{
		/// <summary>Background colour of the views, the partner of the text colour DOLILIDE….</summary>
		internal Color CHJBKMPIFLGBCCBMMPFAAHEFPNMLHIIMLIPH;
	}
}
