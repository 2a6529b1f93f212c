using Eto.Forms;

namespace ProjectCreator
{
	/// <summary>
	/// A page of the project creator: a panel whose content the page sets.
	/// </summary>
	internal class ProjectCreatorPageBase : Panel
	{
	}
}
