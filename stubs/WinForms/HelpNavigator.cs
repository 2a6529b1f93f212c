// Stands in for System.Windows.Forms.HelpNavigator (WinForms is not referenced), in the namespace
// its callers use.
namespace GmsManager
{
	public enum HelpNavigator
	{
		Topic = -2147483647,
		TableOfContents,
		Index,
		Find,
		AssociateIndex,
		KeywordIndex,
		TopicId,
	}
}
