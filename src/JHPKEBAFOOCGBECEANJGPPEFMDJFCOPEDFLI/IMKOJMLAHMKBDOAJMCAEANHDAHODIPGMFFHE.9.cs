namespace JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI
{
	internal partial class IMKOJMLAHMKBDOAJMCAEANHDAHODIPGMFFHE
	{
		/// <summary>The compile-options page: its tab item, its menu item and its radio buttons.</summary>
		internal OEPAOFBFEIGOLIIDFCDEDBEHCKDBMBFHADKM.CompileOptionsTab MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA;

		/// <summary>
		/// The main-file entry that owns path in the workspace workspace (its own entry, or the main
		/// file that includes it or whose listing it is), or null.
		/// </summary>
		internal static NBBKGBIGFJBOODMPFDPAFAGIJHIFBEOELBJC.HOMNONNLLDECNEGLEANPIBEPFHKJDCPEPMLG MNOIBGKCFOJMNAKGMKJFGIDJOHNLFKDPKJMB(object workspace, string path)
		{
			return ((IMKOJMLAHMKBDOAJMCAEANHDAHODIPGMFFHE)workspace).FindMutterDatei(path);
		}
	}
}
