namespace WorkspaceCore
{
	internal partial class Workspace
	{
		/// <summary>Back/forward navigation of the editor view; its file level is FileNavigation.</summary>
		internal NavigationModel.NavigationBar Navigation = new NavigationModel.NavigationBar { FileNavigation = new NavigationModel.NavigationBar() };
	}
}
