namespace JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI
{
	internal partial class IMKOJMLAHMKBDOAJMCAEANHDAHODIPGMFFHE
	{
		/// <summary>
		/// The comment signs a base file gets where neither its directives nor the open files
		/// agree on one: the defaults the project properties offer.
		/// </summary>
		private static readonly GmsManager.CommentsStruct AGDLateCommentCharacter = new GmsManager.CommentsStruct('*', false, "!!", false, "/*", "*/", "Region", "EndRegion");
	}
}
