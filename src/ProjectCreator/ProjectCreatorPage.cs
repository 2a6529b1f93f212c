/*
 * Declares an empty page class that inherits all behavior from its base.
 */
namespace ProjectCreator
{
	internal class ProjectCreatorPage : ProjectCreatorPageBase
    {
    }
}
