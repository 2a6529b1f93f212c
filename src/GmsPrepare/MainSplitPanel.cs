using System.Runtime.CompilerServices;

namespace GmsPrepare
{
	internal class MainSplitPanel : SplitPanel
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MainSplitPanel()
		{
			// Runs the shared context setup each time a split panel is built.
			AppContextHelper.Instance.Initialize();
		}
	}
}
