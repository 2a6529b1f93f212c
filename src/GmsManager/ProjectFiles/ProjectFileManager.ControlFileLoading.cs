#pragma warning disable 1591, 0109, 0114, 0108, 0169, 0414, 0219, 0168, 1574, 0067, 1572, 0105, 0162

using System;
using GmsManager;
using System.Collections.Generic;
using System.IO;
using System.Globalization;

namespace AppShell
{
	internal partial class ProjectFileManager
	{
		/// <summary>
		/// Reads ProjectControl.ini in ControlFolder, the counterpart of SaveControlFile: every
		/// setting starts from the defaults of ResetSettings (lists empty, but for .gms, which the
		/// syntax-highlighting dialog always keeps on its list, and the explorer's "All", .*,
		/// which its SelectedExtensions line replaces), then each key line the
		/// file holds overrides its setting. Lines SaveControlFile leaves out when empty, false or
		/// zero keep these defaults. A missing file leaves the defaults only. The first LicenseFile
		/// line is the current licence file; the first LastCalledProjectFiles line the last
		/// project.
		/// </summary>
		internal ErrorType LoadControlFile()
		{
			SteuerungsDateiInformationenStruct settings = new SteuerungsDateiInformationenStruct();
			LPNNBIHIMKNNMCJLLNLIELPPKPJBGOBMHBHK(ref settings, ResetTabType.All);
			settings.LicenceFiles = new List<string>();
			settings.LetzteProjektDateien = new List<string>();
			settings.SelectedSubSystemPerComponent = new Dictionary<string, string>();
			settings.SyntaxHighlightingFiles = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase) { ".gms" };
			settings.SelectedExtensions = new HashSet<string>(GmsManager.Base.stringComparer) { ".*" };
			settings.MinMaxMeanWerte = new string[0];
			BLJAKFGLGOFPAPBOPKKEPOELANCJBGPLIJHM = null;
			// FontSizePlus is written only when nonzero.
			Eto.Drawing.Fonts.FontSizePlus = 0;

			string controlFile = Path.Combine(ControlFolder, "ProjectControl.ini");
			try
			{
				if (File.Exists(controlFile))
				{
					foreach (string fileLine in File.ReadAllLines(controlFile, System.Text.Encoding.Default))
					{
						// Key and value are parted by the first space; the value is kept as it is,
						// spaces included, for paths and font names.
						int space = fileLine.IndexOf(' ');
						if (space < 0) continue;
						ReadControlLine(ref settings, fileLine.Substring(0, space), fileLine.Substring(space + 1));
					}
				}
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error reading the control file " + controlFile, Severity.critical, true);
				BaseUni.SteuerungsDateiInformationen = settings;
				return ErrorType.FileError;
			}

			BaseUni.SteuerungsDateiInformationen = settings;
			return ErrorType.none;
		}

		/// <summary>
		/// One line of ProjectControl.ini, in the key names and value forms SaveControlFile writes.
		/// Unknown keys are passed over.
		/// </summary>
		private void ReadControlLine(ref SteuerungsDateiInformationenStruct settings, string key, string value)
		{
			switch (key)
			{
				case "GMSFolder": GmsManager.Base.bratezaSystemPfad = value; return;
				case "AlternativeGMSFolder": GmsManager.Base.AlternativerBratezaSystemPfadFuerGdx = value; return;
				case "GMSManLicense": settings.GmsManagerLicense = value; return;
				case "Maximized": settings.Maximized = bool.Parse(value); return;
				case "Size":
				{
					string[] size = value.Split(',');
					settings.BildschirmBreite = int.Parse(size[0]);
					settings.BildschirmHoehe = int.Parse(size[1]);
					return;
				}
				case "SubSystem":
				{
					int comma = value.IndexOf(',');
					if (comma >= 0) settings.SelectedSubSystemPerComponent[value.Substring(0, comma)] = value.Substring(comma + 1);
					return;
				}
				case "SplitFiles": settings.SplitLinksVsFiles = int.Parse(value); return;
				case "SplitFilesWidth": settings.SplitLinksVsFilesTotalWidth = int.Parse(value); return;
				case "SplitFoot": settings.splitObenVsFuß = int.Parse(value); return;
				case "SplitFootHeight": settings.splitObenVsFußTotalHeight = int.Parse(value); return;
				case "SplitSymbols": settings.splitSetParVarVsTabControl = int.Parse(value); return;
				case "SyntaxHighlighting": AddListValues(settings.SyntaxHighlightingFiles, value); return;
				case "GMS.ShowRowNumbersGMS": settings.ShowRowNumberGMSTrue = bool.Parse(value); return;
				case "GMS.ShowSetParVarGMS": settings.ShowSetParVarGMSTrue = bool.Parse(value); return;
				case "GMS.ShowCompileOptionsGMS": settings.ShowCompileOptionsGMSTrue = bool.Parse(value); return;
				case "GMS.ShowFormattingGMS": settings.ShowFormattingGMSTrue = bool.Parse(value); return;
				case "GMS.ShowErrorsGMS": settings.ShowErrorsGMSTrue = bool.Parse(value); return;
				case "GMS.ShowSearchGMS": settings.ShowSearchGMSTrue = bool.Parse(value); return;
				case "GMS.SearchFoldingGMS": settings.SearchFoldingAktivTrue = bool.Parse(value); return;
				case "GMS.ShowTreeViewFileListGMS": settings.ShowTreeViewFileListGMSTrue = bool.Parse(value); return;
				case "GMS.ShowListFileAfterRunGMS": settings.ShowListFileAfterRunGMSTrue = bool.Parse(value); return;
				case "GMS.ShowAutoCompleteGMS": settings.ShowAutoCompleteGMSTrue = bool.Parse(value); return;
				case "GMS.CloseLstLogWithBaseGMS": settings.CloseLstLogWithBaseTrue = bool.Parse(value); return;
				case "GridSystem.ShowSetParVarGDX": settings.ShowSetParVarGDXTrue = bool.Parse(value); return;
				case "GridSystem.ShowFormattingGDX": settings.ShowFormattingGDXTrue = bool.Parse(value); return;
				case "GridSystem.ShowStatisticsGDX": settings.ShowStatisticsGDXTrue = bool.Parse(value); return;
				case "GridSystem.ShowSortGDX": settings.ShowSortGDXTrue = bool.Parse(value); return;
				case "GridSystem.ShowCopyPasteGDX": settings.ShowCopyPasteGDXTrue = bool.Parse(value); return;
				case "GridSystem.ShowShowHideGDX": settings.ShowShowHideGDXTrue = bool.Parse(value); return;
				case "GridSystem.ShowTreeViewFileListGDX": settings.ShowTreeViewFileListGDXTrue = bool.Parse(value); return;
				case "GridSystem.ShowChartsGDX": settings.ShowChartsGDXTrue = bool.Parse(value); return;
				case "GridSystem.ShowSearchGDX": settings.ShowSearchGDXTrue = bool.Parse(value); return;
				case "GridSystem.DontAskElementChanged": settings.DontAskElementNameChanged = bool.Parse(value); return;
				case "GridSystem.DontAskValueChanged": settings.DontAskValueChanged = bool.Parse(value); return;
				case "GridSystem.UpperSplit": settings.GridSystemSplitSetVsErgebnisse = int.Parse(value); return;
				case "GridSystem.LowerSplit": settings.GridSystemSplitSetsErgVsMinMax = int.Parse(value); return;
				case "ErrorContainer":
				{
					string[] p = value.Split(',');
					settings.FehlerContainerPos = new FehlerContainerPositionsStruct(int.Parse(p[0]), int.Parse(p[1]), int.Parse(p[2]), int.Parse(p[3]), int.Parse(p[4]), int.Parse(p[5]));
					return;
				}
				case "SPVGridContainer":
				{
					string[] p = value.Split(',');
					settings.SPVContainerPos = new SetParVarGridContainerPositionsStruct(int.Parse(p[0]), int.Parse(p[1]), int.Parse(p[2]), int.Parse(p[3]), int.Parse(p[4]));
					return;
				}
				case "UserScreenResolutionTrue": settings.UserSavedScreenResolutionTrue = bool.Parse(value); return;
				case "ScreenResolution": settings.ScreenResolution = (Eto.Drawing.ScreenResolutionType)Enum.Parse(typeof(Eto.Drawing.ScreenResolutionType), value); return;
				case "FontSizePlus": Eto.Drawing.Fonts.FontSizePlus = int.Parse(value); return;
				case "MinMaxMean": settings.MinMaxMeanWerte = value.Split(','); return;
				case "MinMaxMeanZeros": settings.ShowDefaultsTrue = bool.Parse(value); return;
				case "GMS.ColorScheme": settings.GMSColorScheme = value; return;
				case "GMS.Font": settings.GMSFontName = value; return;
				case "GMS.CaseReserved": settings.GMSCaseReserved = LetterCaseFromString(value); return;
				case "GMS.CaseSetElemente": settings.GMSCaseSetElemente = LetterCaseFromString(value); return;
				case "GMSCaseSymbolSet": settings.GMSCaseSymbolSet = LetterCaseFromString(value); return;
				case "GMSCaseSymbolParameter": settings.GMSCaseSymbolParameter = LetterCaseFromString(value); return;
				case "GMSCaseSymbolVariable": settings.GMSCaseSymbolVariable = LetterCaseFromString(value); return;
				case "GMSCaseSymbolEquation": settings.GMSCaseSymbolEquation = LetterCaseFromString(value); return;
				case "GMSCaseSymbolMacro": settings.GMSCaseSymbolMacro = LetterCaseFromString(value); return;
				case "GMSCaseDollar": settings.GMSCaseDollar = LetterCaseFromString(value); return;
				case "GMS.Compile": settings.instantCompileMode = (InstantCompileMode)Enum.Parse(typeof(InstantCompileMode), value); return;
				case "GMS.CompileMillisec": settings.CompileWaitMillisecs = int.Parse(value); return;
				case "GMS.FixMultipassProblemAutomatically": settings.FixMultipassProblemAutomaticallyDecision = (ResultTrueFalseError)Enum.Parse(typeof(ResultTrueFalseError), value); return;
				case "GMS.DisableBaseWatch": settings.DisableBaseWatchNotificationTrue = bool.Parse(value); return;
				case "GMS.DisableGdxWatch": settings.DisableGdxWatchNotificationTrue = bool.Parse(value); return;
				case "GMS.CompileLst": settings.CompileCreateLstTrue = bool.Parse(value); return;
				case "GMS.CompileGdx": settings.CompileCreateGdxTrue = bool.Parse(value); return;
				case "GMS.CompileRef": settings.CompileCreateRefTrue = bool.Parse(value); return;
				case "GMS.CompileErr": settings.CompileCreateErrTrue = bool.Parse(value); return;
				case "GMS.CompileFil": settings.CompileCreateFilTrue = bool.Parse(value); return;
				case "GMS.CommentRememberDecision": settings.GMSCommentDecision = (ResultTrueFalseError)Enum.Parse(typeof(ResultTrueFalseError), value); return;
				case "SelectedExtensions": settings.SelectedExtensions.Clear(); AddListValues(settings.SelectedExtensions, value); return;
				case "GridSystem.SortElements": settings.SortElements = (SortElementsEnum)Enum.Parse(typeof(SortElementsEnum), value); return;
				case "GridSystem.SortSpecified": settings.SortSelected = bool.Parse(value); return;
				case "GridSystem.HeadersCopy": settings.GdxCopyHeaders = (CopyHeaderEnum)Enum.Parse(typeof(CopyHeaderEnum), value); return;
				case "GridSystem.CopyCompare": settings.GdxCopyCompareValuesTrue = bool.Parse(value); return;
				case "GridSystem.DecimalCnt": settings.DecimalCount = value; return;
				case "GridSystem.RelDecimalCnt": settings.RelativeDecimalCount = value; return;
				case "GridSystem.DecimalSgn": settings.DecimalSign = value[0]; return;
				case "GridSystem.1000Sep": settings.ThousandSeparator = bool.Parse(value); return;
				case "GridSystem.ShowAndHide": settings.ShowHide = (ShowHideEnum)Enum.Parse(typeof(ShowHideEnum), value); return;
				case "GridSystem.HideIfOnlyOneElement": settings.HideOnlyOneElement = bool.Parse(value); return;
				case "GridSystem.CompareColumns": settings.CompareColumns = (CompareColumnsEnum)Enum.Parse(typeof(CompareColumnsEnum), value); return;
				case "GridSystem.ShowValues": settings.ShowValuesTrue = bool.Parse(value); return;
				case "GridSystem.ShowAbsoluteDifference": settings.ShowAbsoluteDifferenceTrue = bool.Parse(value); return;
				case "GridSystem.ShowRelativeDifference": settings.ShowRelativeChangeTrue = bool.Parse(value); return;
				case "LicenseFile":
				if (BLJAKFGLGOFPAPBOPKKEPOELANCJBGPLIJHM == null) BLJAKFGLGOFPAPBOPKKEPOELANCJBGPLIJHM = value;
				settings.LicenceFiles.Add(value);
				return;
				case "LastCalledProjectFiles":
				settings.LetzteProjektDateien.Add(value);
				return;
			}

			// Font lines: the GDX ones carry "property,value", the GMS ones
			// "style,foreground,background" (see AddGdxFontLines and AddGmsFontLine).
			if (ReadGdxFontLine(ref settings, key, value)) return;
			ReadGmsFontLine(ref settings, key, value);
		}

		/// <summary>
		/// Adds the comma-separated entries of a list line; an empty value adds none.
		/// </summary>
		private static void AddListValues(HashSet<string> target, string value)
		{
			foreach (string entry in value.Split(','))
			{
				if (entry.Length != 0) target.Add(entry);
			}
		}

		/// <summary>
		/// The value is split at the first comma only, so a size written with a comma as decimal
		/// separator reaches float.Parse whole.
		/// </summary>
		private bool ReadGdxFontLine(ref SteuerungsDateiInformationenStruct settings, string key, string value)
		{
			string[] values = value.Split(new char[] { ',' }, 2);
			switch (key)
			{
				case "GridSystem.StyleControl.Regular": ApplyGdxFontSetting(ref settings.GDXFontInformationenRegular, values); return true;
				case "GridSystem.StyleControl.Column": ApplyGdxFontSetting(ref settings.GDXFontInformationenCols, values); return true;
				case "GridSystem.StyleControl.Row": ApplyGdxFontSetting(ref settings.GDXFontInformationenRows, values); return true;
				case "GridSystem.ChartStyle.Title": ApplyGdxFontSetting(ref settings.GridSystemChartStyleTitle, values); return true;
				case "GridSystem.ChartScale": ApplyGdxFontSetting(ref settings.GridSystemChartScale, values); return true;
				case "GridSystem.ChartStyle.CaptionX": ApplyGdxFontSetting(ref settings.GridSystemChartStyleCaptionX, values); return true;
				case "GridSystem.ChartStyle.CaptionY": ApplyGdxFontSetting(ref settings.GridSystemChartStyleCaptionY, values); return true;
				case "GridSystem.ChartStyle.LabelsX": ApplyGdxFontSetting(ref settings.GridSystemChartStyleLabelsX, values); return true;
				case "GridSystem.ChartStyle.LabelsY": ApplyGdxFontSetting(ref settings.GridSystemChartStyleLabelsY, values); return true;
			}
			return false;
		}

		/// <summary>
		/// The two colour names are the last two comma-separated parts; everything before them
		/// is the style name.
		/// </summary>
		private void ReadGmsFontLine(ref SteuerungsDateiInformationenStruct settings, string key, string value)
		{
			int second = value.LastIndexOf(',');
			int first = second > 0 ? value.LastIndexOf(',', second - 1) : -1;
			if (first < 0) return;
			string[] values = new string[] { value.Substring(0, first), value.Substring(first + 1, second - first - 1), value.Substring(second + 1) };

			switch (key)
			{
				case "GMS.DefaultColor": ApplyGmsFontSetting(ref settings.GMSFontGeneral, values); return;
				case "GMS.Inline": ApplyGmsFontSetting(ref settings.GMSFontInlineComment, values); return;
				case "GMS.Ontext": ApplyGmsFontSetting(ref settings.GMSFontOntextComment, values); return;
				case "GMS.FirstPlace": ApplyGmsFontSetting(ref settings.GMSFontFirstPlaceComment, values); return;
				case "GMS.EOL": ApplyGmsFontSetting(ref settings.GMSFontEOLComment, values); return;
				case "GMS.SetElemente": ApplyGmsFontSetting(ref settings.GMSFontSetElemente, values); return;
				case "GMS.SetElementKommentar": ApplyGmsFontSetting(ref settings.GMSFontSetElementKommentar, values); return;
				case "GMS.SetHeadKommentar": ApplyGmsFontSetting(ref settings.GMSFontSetHeadKommentar, values); return;
				case "GMS.SymbolSet": ApplyGmsFontSetting(ref settings.GMSFontSymbolSet, values); return;
				case "GMS.SymbolPar": ApplyGmsFontSetting(ref settings.GMSFontSymbolParameter, values); return;
				case "GMS.SymbolVar": ApplyGmsFontSetting(ref settings.GMSFontSymbolVariable, values); return;
				case "GMS.SymbolEqu": ApplyGmsFontSetting(ref settings.GMSFontSymbolEquation, values); return;
				case "GMS.SymbolMacro": ApplyGmsFontSetting(ref settings.GMSFontSymbolMacro, values); return;
				case "GMS.Quote": ApplyGmsFontSetting(ref settings.GMSFontQuote, values); return;
				case "GMS.Dollar": ApplyGmsFontSetting(ref settings.GMSFontDollar, values); return;
				case "GMS.Reserved": ApplyGmsFontSetting(ref settings.GMSFontReserved, values); return;
				case "GMS.IndDefaultColor": ApplyGmsFontSetting(ref settings.IndGMSFontGeneral, values); return;
				case "GMS.IndInline": ApplyGmsFontSetting(ref settings.IndGMSFontInlineComment, values); return;
				case "GMS.IndOntext": ApplyGmsFontSetting(ref settings.IndGMSFontOntextComment, values); return;
				case "GMS.IndFirstPlace": ApplyGmsFontSetting(ref settings.IndGMSFontFirstPlaceComment, values); return;
				case "GMS.IndEOL": ApplyGmsFontSetting(ref settings.IndGMSFontEOLComment, values); return;
				case "GMS.IndSetElemente": ApplyGmsFontSetting(ref settings.IndGMSFontSetElemente, values); return;
				case "GMS.IndSetElementKommentar": ApplyGmsFontSetting(ref settings.IndGMSFontSetElementKommentar, values); return;
				case "GMS.IndSetHeadKommentar": ApplyGmsFontSetting(ref settings.IndGMSFontSetHeadKommentar, values); return;
				case "GMS.IndSymbolSet": ApplyGmsFontSetting(ref settings.IndGMSFontSymbolSet, values); return;
				case "GMS.IndSymbolPar": ApplyGmsFontSetting(ref settings.IndGMSFontSymbolParameter, values); return;
				case "GMS.IndSymbolVar": ApplyGmsFontSetting(ref settings.IndGMSFontSymbolVariable, values); return;
				case "GMS.IndSymbolEqu": ApplyGmsFontSetting(ref settings.IndGMSFontSymbolEquation, values); return;
				case "GMS.IndSymbolMacro": ApplyGmsFontSetting(ref settings.IndGMSFontSymbolMacro, values); return;
				case "GMS.IndQuote": ApplyGmsFontSetting(ref settings.IndGMSFontQuote, values); return;
				case "GMS.IndDollar": ApplyGmsFontSetting(ref settings.IndGMSFontDollar, values); return;
				case "GMS.IndReserved": ApplyGmsFontSetting(ref settings.IndGMSFontReserved, values); return;
			}
		}
	}
}
