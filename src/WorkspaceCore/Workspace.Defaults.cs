namespace WorkspaceCore
{
	internal partial class Workspace
	{
		/// <summary>
		/// The comment signs a base file gets where neither its directives nor the open files
		/// agree on one: the defaults the project properties offer.
		/// </summary>
		private static readonly GmsManager.CommentsStruct AGDLateCommentCharacter = new GmsManager.CommentsStruct('*', false, "!!", false, "/*", "*/", "Region", "EndRegion");

		/// <summary>The file view of the tab selected in the file tab strip; null when none is.</summary>
		internal TextEditing.DocumentTab ActiveEditor
		{
			get
			{
				TabStrips.TabStrip.StripTab tab = JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL?.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO();
				if (tab == null || !HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(tab.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
					return null;
				return HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[tab.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
			}
		}
	}
}
