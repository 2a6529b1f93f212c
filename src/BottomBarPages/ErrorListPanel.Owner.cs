namespace BottomBarPages {
	internal partial class ErrorListPanel {
		/// <summary>
		/// The owner's tab strip; its current tab names the base file whose errors are listed.
		/// </summary>
		TabStrips.TabStrip JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL
		{
			get
			{
				return LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL;
			}
		}
	}
}
