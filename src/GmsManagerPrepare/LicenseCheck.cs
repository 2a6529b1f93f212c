/*
 * Decides whether the program may run with full functions by combining a loaded license file, an
 * evaluation counter used only on Windows, and the program's build date. CheckLicense is the entry
 * point: it loads the configured license file, then runs CheckEvaluation, CheckExpiration and
 * CheckUpdatePermission in that order, and accepts only if none was cancelled, at least one
 * answered Yes and IsLicenseValid agrees. Otherwise it calls ChooseLicenseFile, which lets the
 * user pick a .lic file and calls CheckLicense again with it, so the two methods recurse until a
 * file passes or the user gives up. The static LicenseChecked flag and the alreadyDone reference
 * flag are shared across this recursion. On success the main window, toolbar and menu state are
 * marked for refresh.
 */
using System;

//Prüfung der GMS-Manager-Lizenz: Lizenzdatei, Evaluierungszeit und Update-Berechtigung
namespace IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO
{
	internal partial class DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN
	{
		//Dieser Parameter legt fest, ob die Lizenz in diesem Programmlauf bereits geprüft worden ist.
		internal static bool LicenseChecked;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsRegistered()
		{
			return LicenseReader.Instance.IsRegistered();
		}
		//Diese Programmroutine prüft, ob eine zeitlich begrenzte Lizenz vorliegt
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		[System.Runtime.CompilerServices.SpecialName] 
		internal static bool IsTemporaryLicense()
		{
			// The type check runs first and short-circuits, so a permanent license never counts as
			// temporary here, whatever the reader reports.
			return LicenseReader.Instance.GetLicenseType() != QLicense.LicenseTypes.PermanentLicense && LicenseReader.Instance.IsTemporaryLicense();
		}
		//Diese Programmroutine prüft, ob GMS-Manager im Evaluierungsmodus läuft (nur unter Windows)
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		[System.Runtime.CompilerServices.SpecialName] 
		internal static bool IsEvaluationMode()
		{
			// On any file system other than Windows, evaluation mode is always off, so only a
			// license file can make the program valid there.
			if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Windows)
			{
				return false;
			}
			return EvaluationRegistry.Instance.IsEvaluationMode();
		}
		//Diese Programmroutine liefert das Ablaufdatum der Lizenz
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		[System.Runtime.CompilerServices.SpecialName] 
		internal static DateTime ExpirationDate()
		{
			return LicenseReader.Instance.GetExpirationDate();
		}
		//Diese Routine prüft, ob die Lizenz bzw. die Evaluierungszeit für GMS-Manager aktuell gültig ist
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		internal static bool IsLicenseValid()
		{
			// A permanent license covers builds dated up to and including its start date plus two
			// years. A later build does not return false here; it falls through to the temporary
			// and evaluation checks.
			if (LicenseReader.Instance.GetLicenseType() == QLicense.LicenseTypes.PermanentLicense)
			{
				DateTime buildDate = EtoModal.Main.BuildDate;
				if (buildDate <= LicenseReader.Instance.GetStartDate().AddYears(2))
				{
					return true;
				}
			}
			// With neither a temporary license nor evaluation mode, nothing else can grant
			// validity, so a permanent license with a too-new build ends here.
			if (!IsEvaluationMode() && !IsTemporaryLicense())
			{
				return false;
			}
			if (IsTemporaryLicense())
			{
				DateTime today = DateTime.Now.Date;
				// Expiry is compared by date only and is inclusive. The start check compares
				// today's midnight with the full start value, so a start of day D at 10:00 is not
				// reached until day D+1.
				if (today <= ExpirationDate().Date && DateTime.Now.Date >= LicenseReader.Instance.GetStartDate())
				{
					return true;
				}
			}
			// An expired or not-yet-started temporary license can still be rescued by a running
			// evaluation period.
			if (!IsEvaluationMode())
			{
				return false;
			}
			// Both values are day counts from the registry, and the last evaluation day itself
			// still counts as valid.
			return EvaluationRegistry.Instance.CurrentDay() <= EvaluationRegistry.Instance.LastEvaluationDay();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		private static GmsManager.YesNoAllCancel CheckUpdatePermission()
		{
			//Prüfen, ob die installierte Version mit der vorhandenen Lizenz genutzt werden darf (Updates bis zwei Jahre nach Lizenzbeginn)
			if (LicenseReader.Instance.GetLicenseType() != QLicense.LicenseTypes.PermanentLicense)
			{
				// Temporary and evaluation licenses are not limited by build date, so they always
				// pass this check.
				return GmsManager.YesNoAllCancel.Yes;
			}
			// Uses the same inclusive two-year window as IsLicenseValid, with the build date
			// measured against start plus two years.
			DateTime aaLicenseTime = EtoModal.Main.BuildDate;
			DateTime merker = LicenseReader.Instance.GetStartDate();
			if (aaLicenseTime <= merker.AddYears(2))
			{
				EtoModal.Main.RefreshRequired = true;
				ToolbarState.Current.RefreshRequired = true;
				MenuState.Current.RefreshRequired = true;
				return GmsManager.YesNoAllCancel.Yes;
			}
			// Shows both the build date and the last permitted build date, formatted with the
			// current culture's short date pattern.
			string merkeMichDatum = "The installed version of GMS-Manager is from " + EtoModal.Main.BuildDate.ToShortDateString() + ".\nYour license permits only to install updates which were generated before " + LicenseReader.Instance.GetStartDate().AddYears(2).ToShortDateString() + ".\nPlease visit https://www.vendor.example or write an email to info@vendor.example\nand confirm a valid license file in the next step or download an older version of GMS-Manager.";
			EtoModal.Message notifyMe = new EtoModal.Message(merkeMichDatum, "GMS - Manager update service expired", true, false);
			notifyMe.ShowModal(global::Eto.Forms.Application.Instance.MainForm);
			// Only Cancel aborts; any other button maps to No, which lets CheckLicense continue
			// and eventually offer the file chooser.
			if (notifyMe.Result == GmsManager.YesNoAllCancel.Cancel)
			{
				return GmsManager.YesNoAllCancel.Cancel;
			}
			return GmsManager.YesNoAllCancel.No;
		}
		//Diese Routine prüft, ob die Evaluierungszeit noch läuft
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		private static GmsManager.YesNoAllCancel CheckEvaluation()
		{
			// Outside evaluation mode, or with a permanent license, there is nothing to check, so
			// these cases count as Yes.
			if (!IsEvaluationMode() || LicenseReader.Instance.GetLicenseType() == QLicense.LicenseTypes.PermanentLicense)
			{
				return GmsManager.YesNoAllCancel.Yes;
			}
			// Update is called before the day counters are read, so the comparison below sees any
			// change it makes.
			EvaluationRegistry.Instance.Update();
			int lastEvaluationDay = EvaluationRegistry.Instance.LastEvaluationDay();
			// IsLicenseValid is a second chance: a temporary license within its dates is accepted
			// even after the evaluation days have run out.
			if (EvaluationRegistry.Instance.CurrentDay() <= lastEvaluationDay || IsLicenseValid())
			{
				EtoModal.Main.RefreshRequired = true;
				ToolbarState.Current.RefreshRequired = true;
				MenuState.Current.RefreshRequired = true;
				return GmsManager.YesNoAllCancel.Yes;
			}
			// The message quotes the LastEvaluationDay number itself, not the days remaining.
			EtoModal.Message notifyMe = new EtoModal.Message("The evaluation time of GMS-Manager (" + lastEvaluationDay + ") has already expired.\nPlease visit https://www.vendor.example or write an email to info@vendor.example\nand confirm a valid license file in the next step.", "GMS - Manager license expired", true, false);
			notifyMe.ShowModal(global::Eto.Forms.Application.Instance.MainForm);
			if (notifyMe.Result == GmsManager.YesNoAllCancel.Cancel)
			{
				return GmsManager.YesNoAllCancel.Cancel;
			}
			return GmsManager.YesNoAllCancel.No;
		}
		//Diese Routine erzeugt einen aussagekräftigen String über die verbleibenden Evaluierungstage, sollte noch eine Demoversion von GMS-Manager genutzt werden
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string EvaluationInfo()
		{
			// The suffix is empty with a temporary license, or on a system other than Windows,
			// because evaluation mode is off there.
			if (!IsTemporaryLicense() && IsEvaluationMode())
			{
				// The + 1 counts today. With CurrentDay 28 and LastEvaluationDay 30 it reports 3
				// days (28, 29, 30); on the last day it reports 1; one day after expiry it reports
				// 0.
				return " - evaluation days remaining: " + (EvaluationRegistry.Instance.LastEvaluationDay() - EvaluationRegistry.Instance.CurrentDay() + 1);
			}
			return "";
		}
		//Diese Routine prüft das Programm sowie mehrere Benutzerverzeichnisse. Wurde dort eine Datei
		//nach dem übergebenen Datum erzeugt, so wird false zurückgegeben (z.B. bei zurückgestellter Systemzeit).
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool CheckFileDates(DateTime limit)
		{
			//Das aktuelle Programm überprüfen:
			DateTime creationTime;
			// Each location has its own try, so an unreadable location only skips itself. Any item
			// created on a later calendar day than limit returns false at once.
			try
			{
				// The entry assembly's location is the running program's executable file.
				creationTime = System.IO.File.GetCreationTime(System.Reflection.Assembly.GetEntryAssembly().Location);
				if (creationTime.Date > limit.Date)
				{
					return false;
				}
			}
			catch (Exception)
			{
			}
			//Das My Documents Ordner-Überprüfen
			try
			{
				// Only files directly in the folder are listed, not subfolders. The inner try
				// skips single files whose creation time cannot be read.
				foreach (var s in System.IO.Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal)))
				{
					try
					{
						creationTime = System.IO.File.GetCreationTime(s);
						if (creationTime.Date > limit.Date)
						{
							return false;
						}
					}
					catch (Exception)
					{
					}
				}
			}
			catch (Exception)
			{
				//Diese Datei kann manchmal nicht ausgelesen werden -> Grund unbekannt
			}
			//Das \Users\public\Documents - Verzeichnis überprüfen
			try
			{
				foreach (var s in System.IO.Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments)))
				{
					try
					{
						creationTime = System.IO.File.GetCreationTime(s);
						if (creationTime.Date > limit.Date)
						{
							return false;
						}
					}
					catch (Exception)
					{
					}
				}
			}
			catch (Exception)
			{
				//Diese Datei kann manchmal nicht ausgelesen werden -> Grund unbekannt
			}
			//Das Desktop-Verzeichnis überprüfen
			try
			{
				foreach (var s in System.IO.Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory)))
				{
					try
					{
						creationTime = System.IO.File.GetCreationTime(s);
						if (creationTime.Date > limit.Date)
						{
							return false;
						}
					}
					catch (Exception)
					{
					}
				}
			}
			catch (Exception)
			{
				//Diese Datei kann manchmal nicht ausgelesen werden -> Grund unbekannt
			}
			//Das Einstellungsverzeichnis von GMS-Manager überprüfen
			try
			{
				// For the settings folder only the directory's own creation time is checked, not
				// its contents. Windows builds the path from USERPROFILE; other systems use a
				// hidden folder inside the personal folder.
				creationTime = System.IO.Directory.GetCreationTime(
					GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows
						? System.IO.Path.Combine(Environment.GetEnvironmentVariable("USERPROFILE"), "AppData", "Local", "GMS-Manager")
						: System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".GMS-Manager"));
				if (creationTime.Date > limit.Date)
				{
					return false;
				}
			}
			catch (Exception)
			{
				//Diese Datei kann manchmal nicht ausgelesen werden -> Grund unbekannt
			}
			// This is also the result when every location failed to read, since nothing newer than
			// limit was found.
			return true;
		}
		//Diese Routine prüft Ablauf- und Startdatum der Lizenz bzw. die Evaluierungszeit
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		private static GmsManager.YesNoAllCancel CheckExpiration(bool callerInitiatedCallForTest)
		{
			// Expiry does not apply to permanent licenses; their build-date limit is handled in
			// IsLicenseValid and CheckUpdatePermission.
			if (LicenseReader.Instance.GetLicenseType() == QLicense.LicenseTypes.PermanentLicense)
			{
				return GmsManager.YesNoAllCancel.Yes;
			}
			// Neither permanent nor temporary, so IsLicenseValid can only succeed through a
			// running evaluation period.
			if (!IsTemporaryLicense())
			{
				if (IsLicenseValid())
				{
					return GmsManager.YesNoAllCancel.Yes;
				}
				EtoModal.Message noLicense = new EtoModal.Message("\nNo valid license file.\nPlease visit https://www.vendor.example or write an email to info@vendor.example\nand confirm a valid license file in the next step.", "GMS-Manager license problem", true, false);
				noLicense.ShowModal(global::Eto.Forms.Application.Instance.MainForm);
				if (noLicense.Result == GmsManager.YesNoAllCancel.Cancel)
				{
					return GmsManager.YesNoAllCancel.Cancel;
				}
				return GmsManager.YesNoAllCancel.No;
			}
			// c1 keeps the expiry date for the message text. The file-date scan runs only when
			// callerInitiatedCallForTest is true, as when called from ChooseLicenseFile. The
			// license then counts as expired if any checked file was created after the expiry day.
			DateTime c1 = ExpirationDate();
			//Test if the license has not yet expired and no file was created after the expiration date
			bool stillValid = DateTime.Now.Date <= ExpirationDate().Date && (!callerInitiatedCallForTest || CheckFileDates(ExpirationDate()));
			// Fallback: the license stays usable only while evaluation mode is on and the current
			// day has not passed the last evaluation day.
			if (!stillValid)
			{
				//Now control if still evaluation time
				stillValid = IsLicenseValid() && IsEvaluationMode() && EvaluationRegistry.Instance.CurrentDay() <= EvaluationRegistry.Instance.LastEvaluationDay();
			}
			if (!stillValid)
			{
				EtoModal.Message notifyMe = new EtoModal.Message("The expiration date for using the GMS-Manager license (" + c1.ToShortDateString() + ") has already passed .\nPlease visit https://www.vendor.example or write an email to info@vendor.example\nand confirm a valid license file in the next step.", "GMS-Manager license expired", true, false);
				notifyMe.ShowModal(global::Eto.Forms.Application.Instance.MainForm);
				if (notifyMe.Result == GmsManager.YesNoAllCancel.Cancel)
				{
					return GmsManager.YesNoAllCancel.Cancel;
				}
				return GmsManager.YesNoAllCancel.No;
			}
			//Test if the starting date of the license has already been reached
			DateTime startDate = LicenseReader.Instance.GetStartDate();
			// Here the start date is compared by date only, unlike the start comparison in
			// IsLicenseValid.
			if (DateTime.Now.Date >= startDate.Date)
			{
				return GmsManager.YesNoAllCancel.Yes;
			}
			EtoModal.Message notYetValid = new EtoModal.Message("The starting date for using the GMS-Manager license (" + startDate.ToShortDateString() + ") is not yet reached.\nPlease visit https://www.vendor.example or write an email to info@vendor.example\nand confirm a valid license file in the next step.", "GMS-Manager license not yet valid", true, false);
			notYetValid.ShowModal(global::Eto.Forms.Application.Instance.MainForm);
			if (notYetValid.Result == GmsManager.YesNoAllCancel.Cancel)
			{
				return GmsManager.YesNoAllCancel.Cancel;
			}
			return GmsManager.YesNoAllCancel.No;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		internal static int GetLicenseId()
		{
			// On Windows the id comes from the evaluation registry, and -1 is returned when that
			// registry is not available. Other systems read the id from the license file.
			if (!(GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows ? EvaluationRegistry.Instance.IsAvailable() : true))
			{
				return -1;
			}
			if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Windows)
			{
				return LicenseReader.Instance.GetLicenseId();
			}
			return EvaluationRegistry.Instance.GetLicenseId();
		}
		//Diese Programmroutine liest die angegebene Lizenzdatei ein
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		private static GmsManager.ErrorType LoadLicenseFile(object fileName)
		{
			try
			{
				// The literal name TestLicense skips the existence check and goes straight to the
				// reader. A non-string argument makes the cast throw and leads to the error
				// dialog.
				if ((string) fileName == "TestLicense" || System.IO.File.Exists((string) fileName))
				{
					LicenseReader.Instance.LoadLicenseFile(fileName);
					return GmsManager.ErrorType.none;
				}
			}
			catch (Exception)
			{
				// Only Cancel yields CancelError. Any other answer falls through to FileError, as
				// a missing file does, which makes CheckLicense open the chooser.
				EtoModal.Message notifyMe = new EtoModal.Message("Error loading the license file." + "\nPlease visit https://www.vendor.example or write an email to info@vendor.example\nand confirm a valid license file in the next step.", "GMS-Manager license expired", true, false);
				notifyMe.ShowModal(global::Eto.Forms.Application.Instance.MainForm);
				if (notifyMe.Result == GmsManager.YesNoAllCancel.Cancel)
				{
					return GmsManager.ErrorType.CancelError;
				}
			}
			return GmsManager.ErrorType.FileError;
		}
		//Diese Programmroutine lässt den Benutzer eine Lizenzdatei auswählen und prüft sie anschließend
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool ChooseLicenseFile(bool knowUpgrading, ref bool alreadyDone)
		{
			// Both variables start as the personal folder. currentDirectory is then replaced with
			// the working directory so it can be restored after the dialog.
			var currentDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			var fullPathLicenseFile = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			try
			{
				currentDirectory = System.IO.Directory.GetCurrentDirectory();
			}
			catch (Exception)
			{
			}
			if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux)
			{
				//Unter Linux wird für den Dialog in den Ordner MyDocuments gewechselt
				System.IO.Directory.SetCurrentDirectory(fullPathLicenseFile);
			}
			var licenseFileNameAndPath = new Eto.Forms.OpenFileDialog();
			licenseFileNameAndPath.Directory = new Uri(fullPathLicenseFile);
			licenseFileNameAndPath.Filters.Add(new Eto.Forms.FileFilter("*.lic", "*.lic"));
			licenseFileNameAndPath.Title = "Choose GMS-Manager license file";
			var dialogResult = licenseFileNameAndPath.ShowDialog(global::Eto.Forms.Application.Instance.MainForm);
			// Restores the working directory changed before the dialog, so later relative paths
			// still resolve as before.
			if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux)
			{
				System.IO.Directory.SetCurrentDirectory(currentDirectory);
			}
			if (dialogResult == Eto.Forms.DialogResult.OK)
			{
				// The chosen path must be stored in the shared settings first, because
				// CheckLicense reads the path from there rather than taking a parameter.
				GmsManager.BaseUni.SteuerungsDateiInformationen.GmsManagerLicense = licenseFileNameAndPath.FileName;
				// Passing true enables the file-date scan in CheckExpiration. If the file fails,
				// this call can recurse back into ChooseLicenseFile.
				if (CheckLicense(true, false, ref alreadyDone))
				{
					//If a valid license file has been read in, then all menu items may be unlocked
					LicenseChecked = false;
					EtoModal.Main.RefreshRequired = true;
					ToolbarState.Current.RefreshRequired = true;
					MenuState.Current.RefreshRequired = true;
					return true;
				}
			}
			// Reached when the dialog is cancelled or the file is rejected. Because alreadyDone is
			// shared by reference through the recursion, the innermost failing pass shows the
			// message and outer passes skip it. No message appears while the previous state is
			// still valid.
			if (!alreadyDone && !IsLicenseValid())
			{
				//Fehlermeldung anzeigen
				ShowNoValidLicense();
			}
			alreadyDone = true;
			return false;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ShowNoValidLicense()
        {
            // Sets LicenseChecked even though no valid license exists, so the state counts as
            // checked.
            Eto.Forms.MessageBox.Show("No valid license file.\nTherefore your changed files will not be saved and you cannot execute BRATEZA-jobs anymore.\nPlease visit https://www.vendor.example or write an email to info@vendor.example", Eto.Forms.MessageBoxType.Information);
            LicenseChecked = true;
		}
		//This program routine determines the entire process for checking the GMS-Manager license
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		internal static bool CheckLicense(bool callerInitiatedCallForTest, bool knowUpdateFile, ref bool alreadyDone)
		{
			// With no configured path, loading is skipped and the checks run on whatever
			// LicenseReader already holds.
			if (!string.IsNullOrEmpty(GmsManager.BaseUni.SteuerungsDateiInformationen.GmsManagerLicense))
			{
				GmsManager.ErrorType checkResult = LoadLicenseFile(GmsManager.BaseUni.SteuerungsDateiInformationen.GmsManagerLicense);
				//Feststellen, ob die eingelesene Datei generell OK ist
				if (checkResult == GmsManager.ErrorType.FileError)
				{
					return ChooseLicenseFile(knowUpdateFile, ref alreadyDone);
				}
				if (checkResult == GmsManager.ErrorType.CancelError)
				{
					ShowNoValidLicense();
					return false;
				}
			}
			// All three checks always run, and each may show its own dialog, so one pass can
			// produce several messages.
			GmsManager.YesNoAllCancel resultEvaluationMessage = CheckEvaluation();
			GmsManager.YesNoAllCancel resultLicenseValidation = CheckExpiration(callerInitiatedCallForTest);
			GmsManager.YesNoAllCancel resultLicenseInstallation = CheckUpdatePermission();
			LicenseChecked = true;
			// Any Cancel overrides every Yes.
			if (resultEvaluationMessage == GmsManager.YesNoAllCancel.Cancel || resultLicenseValidation == GmsManager.YesNoAllCancel.Cancel || resultLicenseInstallation == GmsManager.YesNoAllCancel.Cancel)
			{
				return false;
			}
			// One Yes is enough to reach the IsLicenseValid gate. A permanent license gets Yes
			// from CheckEvaluation and CheckExpiration, so its outcome rests on the build-date
			// rule inside IsLicenseValid.
			if (resultLicenseValidation == GmsManager.YesNoAllCancel.Yes || resultEvaluationMessage == GmsManager.YesNoAllCancel.Yes || resultLicenseInstallation == GmsManager.YesNoAllCancel.Yes)
			{
				if (IsLicenseValid())
				{
					EtoModal.Main.RefreshRequired = true;
					ToolbarState.Current.RefreshRequired = true;
					MenuState.Current.RefreshRequired = true;
					return true;
				}
			}
			// When the license is not valid, the file chooser is offered, and it may call back
			// into this method.
			return ChooseLicenseFile(false, ref alreadyDone);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN()
		{
			// Creating an instance initializes the AppStartup singleton.
			AppStartup.Instance.Initialize();
		}
		internal static bool ReturnsTrue() { return true; }
        internal static bool ReturnsFalse() { return false; }
    }
}
