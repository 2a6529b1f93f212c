using System;
using Eto.Forms;

namespace GmsManagerPrepare
{
	//Auswahl der BRATEZA-Lizenzdatei im Willkommensdialog; null, wenn der Benutzer abbricht
	internal static class LicenceFileChooser
	{
		internal static string ChooseLicenceFile(Control owner)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Title = "Choose BRATEZA license file";
			dialog.Filters.Add(new FileFilter("License files (*.txt)", "*.txt"));
			dialog.Filters.Add(new FileFilter("All files (*.*)", "*.*"));
			return dialog.ShowDialog(owner) == DialogResult.Ok ? dialog.FileName : null;
		}
	}

	//Die GMS-Manager-Lizenz, wie sie die Lizenzprüfung eingelesen hat
	internal static class Licensing
	{
		internal static IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.LicenseReader Current => IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.LicenseReader.Instance;
	}

	//Die Testversion von GMS-Manager gilt bis zum Enddatum ihrer Testlizenz
	internal sealed class TestVersion
	{
		internal static readonly TestVersion Current = new TestVersion();

		internal DateTime GetExpiryDate()
		{
			return IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.LicenseReader.Instance.GetExpirationDate();
		}
	}
}
