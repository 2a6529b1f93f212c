using System;

namespace IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO
{
	//Evaluierungszeit (nur unter Windows). Tage werden ab dem 1.1.2000 gezählt. Den Evaluierungseintrag
	//(erster Tag, Lizenznummer) legt das Installationsprogramm an; ohne ihn läuft keine Evaluierungszeit.
	internal sealed class EvaluationRegistry
	{
		internal static readonly EvaluationRegistry Instance = new EvaluationRegistry();
		private const int EvaluationDays = 30;
		private int firstDay = -1;
		private int licenseId = -1;
		private int lastRunDay = -1;

		internal bool IsAvailable()
		{
			return GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows && firstDay >= 0;
		}

		internal bool IsEvaluationMode()
		{
			return IsAvailable();
		}

		internal int LastEvaluationDay()
		{
			return firstDay + EvaluationDays - 1;
		}

		//Ein zurückgestellter Systemtag zählt nicht: es gilt der späteste Tag, an dem das Programm lief
		internal int CurrentDay()
		{
			return Math.Max(lastRunDay, (DateTime.Now.Date - new DateTime(2000, 1, 1)).Days);
		}

		internal void Update()
		{
			lastRunDay = CurrentDay();
		}

		internal int GetLicenseId()
		{
			return licenseId;
		}
	}
}
