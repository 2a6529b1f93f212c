using System;
using InternalTools;

namespace IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO
{
	//Liest die Lizenzdatei über InternalTools.LicenseInfo ein und liefert deren Angaben
	internal sealed class LicenseReader
	{
		internal static readonly LicenseReader Instance = new LicenseReader();

		//Wirft eine Ausnahme, wenn die Datei nicht gelesen werden kann; eine ungültige Signatur lässt die bisherigen Werte stehen
		internal void LoadLicenseFile(object fileName)
		{
			LicenseInfo.Decrypt(fileName);
		}

		//Eine Lizenz gilt als eingelesen, sobald eine Lizenzdatei mit gültiger Signatur ihren Typ gesetzt hat
		internal bool IsRegistered()
		{
			return LicenseInfo.Type != QLicense.LicenseTypes.Unknown;
		}

		internal QLicense.LicenseTypes GetLicenseType()
		{
			return LicenseInfo.Type;
		}

		//Zeitlich begrenzt ist eine Lizenz mit Enddatum
		internal bool IsTemporaryLicense()
		{
			return LicenseInfo.FeatureBool2;
		}

		internal DateTime GetStartDate()
		{
			return LicenseInfo.MinimumDate;
		}

		//Für eine permanente Lizenz das Ende der Update-Berechtigung (zwei Jahre nach Lizenzbeginn), sonst das Enddatum
		internal DateTime GetExpirationDate()
		{
			return GetLicenseType() == QLicense.LicenseTypes.PermanentLicense ? LicenseInfo.MinimumDate.AddYears(2) : LicenseInfo.FinalDate;
		}

		internal int GetLicenseId()
		{
			return LicenseInfo.Extension;
		}

		internal string GetFirstName()
		{
			return LicenseInfo.FirstName;
		}

		internal string GetLastName()
		{
			return LicenseInfo.LastName;
		}

		internal string GetInstitution()
		{
			return LicenseInfo.Institution;
		}

		internal int GetNumberOfUsers()
		{
			return LicenseInfo.NumberOfUsers;
		}
	}
}
