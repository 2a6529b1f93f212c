using System;

namespace InternalTools
{
	//Prüft für eine zeitlich begrenzte Lizenz, ob heute in ihrem Gültigkeitszeitraum liegt
	internal sealed class FeatureCheck
	{
		internal static readonly FeatureCheck Evaluator = new FeatureCheck();

		internal bool IsEnabled()
		{
			return DateTime.Now.Date >= LicenseInfo.MinimumDate.Date && DateTime.Now.Date <= LicenseInfo.FinalDate.Date;
		}
	}
}
