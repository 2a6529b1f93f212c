namespace BottomBarPages
{
	/// <summary>
	/// The bottom bar of the editor view: its tab strip (errors, search results, listings) in the
	/// lower part of the main form's top/bottom split.
	/// </summary>
	internal partial class BottomBar
	{
		internal TabStrips.TabStrip IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP;
	}
}
