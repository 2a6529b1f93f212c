/*
 * Saves, loads and resets two kinds of files: the application settings and the project files. The
 * settings live in BaseUni.SteuerungsDateiInformationen and are written as "Key value" lines into
 * ProjectControl.ini under ControlFolder. LPNN… puts one group of them, or all of them, back to
 * their defaults. A project file is a text list that starts with mother-file lines, each holding a
 * color, options and comment markers. Marker lines then open the sections for control files,
 * associated files, GDX files and the last opened file. KEODF… parses this list into the class's
 * lists and dictionaries, and ONCD… rebuilds it from lists passed in. Both of them end with the
 * file reopened through projectFileStream and projectFileReader with FileShare.None, and it stays
 * locked until CloseProjectFile or the next load or save closes the reader.
 */
#pragma warning disable 1591, 0109, 0114, 0108, 0169, 0414, 0219, 0168, 1574, 0067, 1572, 0105, 0162

using System;
using GmsManager;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Globalization;
using Eto.Drawing;

namespace AppShell
{
	internal partial class ProjectFileManager : GmsManager.Base
	{
		#region members

		/// <summary>
		/// Used to show the recovery dialog and, when saving a project, to reach the open editors
		/// whose comment markers and current file go into the file.
		/// </summary>
		private MainForm mainForm;
		/// <summary>
		/// Maps each mother file to the third field of its project-file line, which is where ONCD…
		/// writes the command-line options. KEODF… fills it, and when a mother file appears twice
		/// only its first line counts.
		/// </summary>
		internal Dictionary<string, string> CFBNEOFAABKJGIEBBPKEJAOJHCGFHDPEHMMH;
		/// <summary>
		/// Maps each mother file to the color that NextMotherFileColor chose for it during the
		/// load. It is filled together with the previous dictionary, so both always have the same
		/// keys.
		/// </summary>
		internal Dictionary<string, Color> OGELGFAFFBAODMHNJKANOPMLBLICABKDJBOM;
		/// <summary>
		/// Holds mother/sub pairs in file order. Each mother file first gets a pair with itself,
		/// and the control-file section adds further pairs after that. A pair with a null mother
		/// stands for a control line that had no separator.
		/// </summary>
		internal List<MutterdateiNameUndSubdateiNameStruct> POPKIAMIADJOFNOJIBCDGKAKMEGHNCALKDJL;
		/// <summary>
		/// Holds the pairs from the associated-files section. Lines with fewer than two fields, or
		/// with two equal fields, are not kept.
		/// </summary>
		internal List<MutterdateiNameUndSubdateiNameStruct> JAHLGDLFPEBCNLILNFKJAHOFLIMJCCPKAJBJ;
		/// <summary>
		/// Replaced by an empty list at the start of every load.
		/// </summary>
		internal List<DateiNameUndPositionImFileStruct> FilePositions;
		/// <summary>
		/// Collects the raw lines of the GDX section, and of any section that no case of the switch
		/// handles. The empty string left after the file's final line break also ends up here.
		/// </summary>
		internal List<string> CAGKEBCLPILAPHJEIHECDNFBAELBENDCAMNP;
		/// <summary>
		/// Holds the last line of the LastOpenedFileName section. It stays null when that section
		/// is missing or empty.
		/// </summary>
		internal string LBBFOBFOICGJGHOGEGIBNLBAIPEIMHIPJDNA;
		/// <summary>
		/// Left open with FileShare.None after each load and save. This holds the project file
		/// exclusively, so a second instance cannot open it.
		/// </summary>
		private FileStream projectFileStream;
		private StreamReader projectFileReader;
		/// <summary> Lets the project file go when the project is closed. </summary>
		internal void CloseProjectFile() => projectFileReader?.Close();
		internal bool StatusFlag1;
		internal bool StatusFlag2;
		internal bool StatusFlag3;
		private int value1;
		private int value2;
		private int value3;
		private int value4;
		/// <summary>
		/// Cap on the length of the recent-projects list kept by AddToRecentProjectFiles.
		/// </summary>
		private int maxRecentProjectFiles;
		private int value5;
		private int value6;
		/// <summary>
		/// Folder that holds ProjectControl.ini. DBHF… creates it when it does not exist.
		/// </summary>
		internal string ControlFolder;
		/// <summary>
		/// Path of the current project file. ONCD… returns without writing anything while it is
		/// null.
		/// </summary>
		internal string ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE;
		/// <summary>
		/// License file written as the first LicenseFile line. Any LicenceFiles entry equal to it
		/// is skipped so it is not listed twice.
		/// </summary>
		internal string BLJAKFGLGOFPAPBOPKKEPOELANCJBGPLIJHM;

		#endregion

		/// <summary>
		/// Uses reflection on the static Color properties of Eto's Colors to build a map in each
		/// direction. Transparent is skipped. A color value that was already recorded under an
		/// earlier property name is also skipped, so each map stays one to one. If two properties
		/// return the same value, only the one GetProperties lists first goes into both maps.
		/// </summary>
		private void BuildColorDictionaries(out Dictionary<string, Color> colorPerName, out Dictionary<Color, string> namePerColor)
		{
			colorPerName = new Dictionary<string, Color>(); namePerColor = new Dictionary<Color, string>() ;

			PropertyInfo[] properties = typeof(Colors).GetProperties() ;

			for (int index = 0;index < properties.Length; index++)
			{
				var property = properties[index] ;
				if (property.PropertyType != typeof(Color)) continue ;

				Color color = (Color)property.GetValue(null, null);

				if (color == Colors.Transparent || namePerColor.ContainsKey(color)) continue;
				if (colorPerName.ContainsKey(property.Name)) continue;

				colorPerName.Add(property.Name, color);
				namePerColor.Add(color, property.Name);
			}

		}

		/// <summary>
		/// Writes default values into the settings struct passed by ref, so the caller's copy
		/// changes in place. With ResetTabType.All every group below is reset, plus the two extra
		/// defaults at the end. Any other tab value resets only its own group and leaves every
		/// other field as it was.
		/// </summary>
		internal static void LPNNBIHIMKNNMCJLLNLIELPPKPJBGOBMHBHK(ref SteuerungsDateiInformationenStruct settings, ResetTabType tab)
		{
			#region Reset Tab1

			if ((tab == ResetTabType.All || tab == ResetTabType.GMSFormatting))
			{
				settings.GMSColorScheme = "Bright" ;
				// On Linux the editor font is DejaVu Sans Mono. In every other case, the OS branch
				// and the fallback alike, it is Courier New.
				FileSystemEnum fileSystem = FileSystem ; if (fileSystem == FileSystemEnum.Linux) settings.GMSFontName = "DejaVu Sans Mono" ; else
				if (fileSystem == FileSystemEnum.OS) settings.GMSFontName = "Courier New" ; else
				settings.GMSFontName = "Courier New" ;
				settings.GMSFontGeneral = new GMSFontInformationenStruct(FontStyle.None, Colors.Black, Colors.White) ;
				settings.GMSFontInlineComment = new GMSFontInformationenStruct(FontStyle.Italic, Colors.Black, Colors.LightGreen) ;
				settings.GMSFontOntextComment = new GMSFontInformationenStruct(FontStyle.Italic, Colors.Gray, Colors.White) ;
				settings.GMSFontFirstPlaceComment = new GMSFontInformationenStruct(FontStyle.Italic, Colors.Gray, Colors.White) ;
				settings.GMSFontEOLComment = new GMSFontInformationenStruct(FontStyle.Italic, Colors.Gray, Colors.White) ;
				settings.GMSFontSetElemente = new GMSFontInformationenStruct(FontStyle.None, Colors.ForestGreen, Colors.White) ;
				settings.GMSFontSetElementKommentar = new GMSFontInformationenStruct(FontStyle.None, Colors.DarkViolet, Colors.White) ;
				settings.GMSFontSetHeadKommentar = new GMSFontInformationenStruct(FontStyle.None, Colors.RoyalBlue, Colors.White) ;
				settings.GMSFontSymbolSet = new GMSFontInformationenStruct(FontStyle.Bold|FontStyle.Italic, Colors.Black, Colors.White) ;
				settings.GMSFontSymbolParameter = new GMSFontInformationenStruct(FontStyle.Bold, Colors.Black, Colors.White) ;
				settings.GMSFontSymbolVariable = new GMSFontInformationenStruct(FontStyle.Bold, Colors.Black, Colors.White) ;
				settings.GMSFontSymbolEquation = new GMSFontInformationenStruct(FontStyle.Bold, Colors.Black, Colors.White) ;
				settings.GMSFontSymbolMacro = new GMSFontInformationenStruct(FontStyle.Bold, Colors.Black, Colors.White) ;
				settings.GMSFontQuote = new GMSFontInformationenStruct(FontStyle.None, Colors.DarkRed, Colors.White) ;
				settings.GMSFontDollar = new GMSFontInformationenStruct(FontStyle.None, Colors.Black, Colors.White) ;
				settings.GMSFontReserved = new GMSFontInformationenStruct(FontStyle.Bold, Colors.MediumBlue, Colors.White) ;
				// The Ind… fonts get exactly the same style and colors as the plain ones above, so
				// after a reset both sets look the same.
				settings.IndGMSFontGeneral = new GMSFontInformationenStruct(FontStyle.None, Colors.Black, Colors.White);
				settings.IndGMSFontInlineComment = new GMSFontInformationenStruct(FontStyle.Italic, Colors.Black, Colors.LightGreen);
				settings.IndGMSFontOntextComment = new GMSFontInformationenStruct(FontStyle.Italic, Colors.Gray, Colors.White);
				settings.IndGMSFontFirstPlaceComment = new GMSFontInformationenStruct(FontStyle.Italic, Colors.Gray, Colors.White);
				settings.IndGMSFontEOLComment = new GMSFontInformationenStruct(FontStyle.Italic, Colors.Gray, Colors.White);
				settings.IndGMSFontSetElemente = new GMSFontInformationenStruct(FontStyle.None, Colors.ForestGreen, Colors.White);
				settings.IndGMSFontSetElementKommentar = new GMSFontInformationenStruct(FontStyle.None, Colors.DarkViolet, Colors.White);
				settings.IndGMSFontSetHeadKommentar = new GMSFontInformationenStruct(FontStyle.None, Colors.RoyalBlue, Colors.White);
				settings.IndGMSFontSymbolSet = new GMSFontInformationenStruct(FontStyle.Bold|FontStyle.Italic, Colors.Black, Colors.White);
				settings.IndGMSFontSymbolParameter = new GMSFontInformationenStruct(FontStyle.Bold, Colors.Black, Colors.White);
				settings.IndGMSFontSymbolVariable = new GMSFontInformationenStruct(FontStyle.Bold, Colors.Black, Colors.White);
				settings.IndGMSFontSymbolEquation = new GMSFontInformationenStruct(FontStyle.Bold, Colors.Black, Colors.White);
				settings.IndGMSFontSymbolMacro = new GMSFontInformationenStruct(FontStyle.Bold, Colors.Black, Colors.White);
				settings.IndGMSFontQuote = new GMSFontInformationenStruct(FontStyle.None, Colors.DarkRed, Colors.White);
				settings.IndGMSFontReserved = new GMSFontInformationenStruct(FontStyle.Bold, Colors.MediumBlue, Colors.White);
				settings.IndGMSFontDollar = new GMSFontInformationenStruct(FontStyle.None, Colors.Black, Colors.White);
				// DefaultCase is also the value LetterCaseFromString returns for any text it does
				// not recognise.
				settings.GMSCaseReserved = LetterCase.DefaultCase;
				settings.GMSCaseSetElemente = LetterCase.DefaultCase;
				settings.GMSCaseSymbolSet = LetterCase.DefaultCase;
				settings.GMSCaseSymbolParameter = LetterCase.DefaultCase;
				settings.GMSCaseSymbolVariable = LetterCase.DefaultCase;
				settings.GMSCaseSymbolEquation = LetterCase.DefaultCase;
				settings.GMSCaseSymbolMacro = LetterCase.DefaultCase;
				settings.GMSCaseDollar = LetterCase.DefaultCase;
				settings.SearchFoldingAktivTrue = true;
			}

			#endregion

			#region Reset Tab2

			if ((tab == ResetTabType.All || tab == ResetTabType.GMSCompile))
			{
				settings.FixMultipassProblemAutomaticallyDecision = ResultTrueFalseError.ResultError;
				settings.instantCompileMode = InstantCompileMode.CompileOhneCall;
				// The compile delay is 700 milliseconds, held as an int.
				settings.CompileWaitMillisecs = 700;
				settings.DisableBaseWatchNotificationTrue = true;
				settings.DisableGdxWatchNotificationTrue = true;
				settings.CompileCreateLstTrue = true;
				settings.CompileCreateGdxTrue = true;
				settings.CompileCreateRefTrue = true;
				settings.CompileCreateErrTrue = true;
				settings.CompileCreateFilTrue = true;
			}

			#endregion

			#region Reset Tab3

			if ((tab == ResetTabType.All || tab == ResetTabType.GDXFormatting))
			{
				// Grid cells are right-aligned and the column and row headers are centered, all at
				// size 8.
				settings.GDXFontInformationenRegular = new GDXFontInformationenStruct(StandardFontName, 8, false, false, false, Align.Right);
				settings.GDXFontInformationenCols = new GDXFontInformationenStruct(StandardFontName, 8, false, false, false, Align.Center);
				settings.GDXFontInformationenRows = new GDXFontInformationenStruct(StandardFontName, 8, false, false, false, Align.Center);
				// The decimal counts are stored as strings, and DBHF… writes them back out as
				// strings.
				settings.DecimalCount = "3";
				settings.RelativeDecimalCount = "2";
				// char.Parse needs the culture's decimal separator to be exactly one character
				// long and throws a FormatException otherwise.
				settings.DecimalSign = char.Parse(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
				settings.ThousandSeparator = false;
			}

			#endregion

			#region Reset Tab4

			if ((tab == ResetTabType.All || tab == ResetTabType.GDXCharts))
			{ 
				// The chart title and scale use size 9, and the captions and axis labels use size
				// 8, all left-aligned.
				settings.GridSystemChartStyleTitle 	= new GDXFontInformationenStruct(StandardFontName, 9, false, false, false, Align.Left);
				settings.GridSystemChartScale			= new GDXFontInformationenStruct(StandardFontName, 9, false, false, false, Align.Left);
				settings.GridSystemChartStyleCaptionX	= new GDXFontInformationenStruct(StandardFontName, 8, false, false, false, Align.Left);
				settings.GridSystemChartStyleCaptionY	= new GDXFontInformationenStruct(StandardFontName, 8, false, false, false, Align.Left);
				settings.GridSystemChartStyleLabelsX	= new GDXFontInformationenStruct(StandardFontName, 8, false, false, false, Align.Left);
				settings.GridSystemChartStyleLabelsY	= new GDXFontInformationenStruct(StandardFontName, 8, false, false, false, Align.Left);
			}

			#endregion

			#region Reset Tab5

			if ((tab == ResetTabType.All || tab == ResetTabType.GDXSorting))
			{
				// Sorting, column comparison and the selected-only option are all turned off.
				settings.SortElements = SortElementsEnum.NoSort;
				settings.SortSelected = false;
				settings.CompareColumns = CompareColumnsEnum.CompareNo;
			}

			#endregion

			#region Reset Tab6

			if ((tab == ResetTabType.All || tab == ResetTabType.GDXCopyPaste))
			{
				settings.GdxCopyHeaders = CopyHeaderEnum.CopyWithHeaders;
				settings.GdxCopyCompareValuesTrue = true;
			}

			#endregion

			#region Reset Tab7

			if ((tab == ResetTabType.All || tab == ResetTabType.GDXShowHide))
			{
				settings.ShowHide = ShowHideEnum.ShowNormal;
				settings.ShowValuesTrue = true;
				settings.ShowAbsoluteDifferenceTrue = true;
				settings.ShowRelativeChangeTrue = true;
			}

			#endregion

			// The GDX list of symbols shows at a first start; no group above gave it its default.
			if (tab == ResetTabType.All) settings.ShowSetParVarGDXTrue = true;
			// The column widths the error list and the list of symbols start from; a resize scales
			// them to the width shown.
			if (tab == ResetTabType.All) { settings.FehlerContainerPos = new FehlerContainerPositionsStruct(50, 100, 50, 50, 150, 200); settings.SPVContainerPos = new SetParVarGridContainerPositionsStruct(40, 100, 60, 60, 240); }
		}

		#region InnereMethoden

		/// <summary>
		/// Turns text back into a LetterCase. The four texts it accepts are the enum names that
		/// DBHF… writes through ToString. Any other text, null included, gives DefaultCase.
		/// </summary>
		private LetterCase LetterCaseFromString(string text)
		{
			switch (text)
			{
				case "UpperCase":
				return LetterCase.UpperCase;
				case "LowerCase":
				return LetterCase.LowerCase;
				case "FirstUpperCase":
				return LetterCase.FirstUpperCase;
				default:
				return LetterCase.DefaultCase;
			}
		}

		/// <summary>
		/// Reads values in the form [style, foreground, background], the same text AddGmsFontLine
		/// writes after its key. With fewer than three values the font is left alone. Each part
		/// that is not found in its lookup keeps the font's current value. For example, a known
		/// style and foreground with an unknown background name rebuild the struct with the new
		/// style and foreground but the old background.
		/// </summary>
		private void ApplyGmsFontSetting(ref GMSFontInformationenStruct font, string[] values)
		{
			if (values.Length < 3) return;

			Color foregroundColor, backgroundColor;

			// Color names are looked up in ColorPerNameDict, which is keyed by name.
			// NamePerColorDict is the reverse map that the writer uses.
			if (GmsManager.Base.ColorPerNameDict.ContainsKey(values[1])) foregroundColor = GmsManager.Base.ColorPerNameDict[values[1]]; else foregroundColor = font.ForegroundColor;
			if (GmsManager.Base.ColorPerNameDict.ContainsKey(values[2])) backgroundColor = GmsManager.Base.ColorPerNameDict[values[2]]; else backgroundColor = font.BackgroundColor;

			if (GmsManager.Base.FontStylePerString.ContainsKey(values[0]))
			{
				var fontStyle = GmsManager.Base.FontStylePerString[values[0]];
				font = new GMSFontInformationenStruct(fontStyle, foregroundColor, backgroundColor);
			}
			else
			{
				var fontStyle = font.fontStyle;
				font = new GMSFontInformationenStruct(fontStyle, foregroundColor, backgroundColor);
			}
		}

		/// <summary>
		/// Reads values in the form [attribute, value], matching the "Attribute,value" text that
		/// AddGdxFontLines writes after its key. With fewer than two values, or an attribute it
		/// does not know, the font is left unchanged. Each branch returns, so at most one field
		/// changes per call.
		/// </summary>
		private void ApplyGdxFontSetting(ref GDXFontInformationenStruct font, string[] values)
		{
			if (values.Length < 2) return;

			if (values[0] == "Font")
			{
				font.font = values[1];return;
			}
			if (values[0] == "Size")
			{
				// float.Parse reads in the current culture, as the concatenation in
				// AddGdxFontLines writes. Under a comma culture a size of 8.5 is written and read
				// back as "8,5". Text that is not a number throws a FormatException.
				font.TextSize = float.Parse(values[1]);return;
			}
			if (values[0] == "Bold")
			{
				// Only the exact text "True", which is what bool.ToString writes, sets the flag.
				// Every other text clears it.
				if (values[1] == "True") font.Bold = true; else font.Bold = false;
				return;
			}
			if (values[0] == "Italic")
			{
				if (values[1] == "True") font.Italic = true; else font.Italic = false;
				return;
			}
			if (values[0] == "Underline")
			{
				if (values[1] == "True") font.Underline = true; else font.Underline = false;
				return;
			}
			if (values[0] == "Align")
			{
				// Align text that is not Left, Center or Right leaves the current alignment
				// unchanged.
				string alignText = values[1];
				if (alignText == "Left") font.align = Align.Left;
				if (alignText == "Center") font.align = Align.Center;
				if (alignText == "Right") font.align = Align.Right;
				return;
			}
		}

		#endregion

		/// <summary>
		/// Keeps LetzteProjektDateien ordered from most recent to least recent, with no duplicates.
		/// An existing entry is removed first, then the file is put at index 0, and the entry at
		/// index maxRecentProjectFiles is cut off. Each call grows the list by at most one, so
		/// removing one entry is enough. With a cap of 5 and five entries, a new file makes six,
		/// and index 5 is removed. Paths are compared with plain string equality. The file also
		/// becomes the current project.
		/// </summary>
		internal void AddToRecentProjectFiles(string projectFile)
		{
			// Casting to object checks for null by reference and does not call any == overload.
			if ((object)BaseUni.SteuerungsDateiInformationen.LetzteProjektDateien == null) BaseUni.SteuerungsDateiInformationen.LetzteProjektDateien = new List<string>();
			if (BaseUni.SteuerungsDateiInformationen.LetzteProjektDateien.Contains(projectFile)) BaseUni.SteuerungsDateiInformationen.LetzteProjektDateien.Remove(projectFile) ;

			BaseUni.SteuerungsDateiInformationen.LetzteProjektDateien.Insert(0, projectFile) ;
			if (BaseUni.SteuerungsDateiInformationen.LetzteProjektDateien.Count > maxRecentProjectFiles) BaseUni.SteuerungsDateiInformationen.LetzteProjektDateien.RemoveAt(maxRecentProjectFiles) ;

			ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE = projectFile ;
		}

		/// <summary>
		/// Finds the recovery folder for a project under recoveryRoot and decides what happens to
		/// leftover files. A missing or empty folder counts as a clean start: it is created and
		/// none is returned. Otherwise the user is asked. Cancel closes the project reader and
		/// returns CancelError. Yes returns FileError and leaves the files in place. No deletes the
		/// recovery files and returns none.
		/// </summary>
		internal ErrorType FDAEJBFFGJOBBMODOPKFKCDPALMFKNLKIOHF(string recoveryRoot, string projectFile, out string recoveryFolder)
		{
			// The folder name is the PathTools result cut to projectFile.Length - 4 characters.
			// When that result is as long as projectFile, this drops a four-character extension
			// such as ".gmp".
			recoveryFolder = Path.Combine(recoveryRoot, PathTools.GIPMDIJJMPPGOLLGHKEBKILNJDGONIOCDFGD(projectFile).Substring(0, projectFile.Length - 4));

			if (!System.IO.Directory.Exists(recoveryFolder))
			{
				System.IO.Directory.CreateDirectory(recoveryFolder);
				return ErrorType.none;
			}

			// A folder that holds no file at any depth counts the same as a missing one.
			// CreateDirectory on an existing folder does nothing.
			if (System.IO.Directory.GetFiles(recoveryFolder, "*.*", System.IO.SearchOption.AllDirectories).Length == 0)
			{
				System.IO.Directory.CreateDirectory(recoveryFolder);
				return ErrorType.none;
			}

			// The first commit's CustomMessageBox(…, false, false) is this box: Yes, No and Cancel,
			// no remember box; its answer is read from Answer.
			GmsManagerPrepare.DontAskAgainMessageBox messagebox = new GmsManagerPrepare.DontAskAgainMessageBox("It seems as if a crash has occured in the last session.\nWould you like GMS-Manager to restore the recovery files?", 
				"GMS-Manager recovery", false, false) ;

			// The dialog is shown modally, owned by mainForm, and Answer is only read after this
			// call returns.
			GmsManager.ThreadingExtensions.SyncWithUI(mainForm, () => { messagebox.ShowModal(mainForm); });

			if (messagebox.Answer == YesNoAllCancel.Cancel)
			{
				// Closing the reader releases the exclusive hold on the project file.
				if ((object)projectFileReader != null) projectFileReader.Close();
				return ErrorType.CancelError;
			}

			if (messagebox.Answer == YesNoAllCancel.Yes) return ErrorType.FileError;

			foreach (string directory in System.IO.Directory.EnumerateDirectories(recoveryFolder))
			{
				// Failures when deleting a subfolder are ignored.
				try { System.IO.Directory.Delete(directory, true); } catch (Exception) { }
			}
			// Only the .gms files at the top level are deleted, and other files stay. These
			// deletes are not wrapped in a try, so an IO error here reaches the caller.
			foreach (string file in System.IO.Directory.EnumerateFiles(recoveryFolder, "*.gms")) System.IO.File.Delete(file);

			return ErrorType.none;
		}

		/// <summary>
		/// Copies the window size and the three splitter positions into the shared settings, which
		/// DBHF… writes out later.
		/// </summary>
		internal void SetWindowLayout(int width, int height, int splitFiles, int splitFoot, int splitSymbols, int unusedValue)
		{
			BaseUni.SteuerungsDateiInformationen.BildschirmBreite = width;
			BaseUni.SteuerungsDateiInformationen.BildschirmHoehe = height;
			BaseUni.SteuerungsDateiInformationen.SplitLinksVsFiles = splitFiles;
			BaseUni.SteuerungsDateiInformationen.splitObenVsFuß = splitFoot;
			BaseUni.SteuerungsDateiInformationen.splitSetParVarVsTabControl = splitSymbols;
		}

		/// <summary>
		/// Adds one "&lt;key&gt; &lt;Attribute&gt;,&lt;value&gt;" line per font attribute.
		/// ApplyGdxFontSetting reads these attribute names after the key. Bold, Italic and
		/// Underline are written as True or False. The size uses the current culture, and the
		/// alignment uses its enum name.
		/// </summary>
		private void AddGdxFontLines(ref List<string> lines, string key, GDXFontInformationenStruct font)
		{
			lines.Add(key + " Font," + font.font);
			lines.Add(key + " Size," + font.TextSize);
			lines.Add(key + " Bold," + font.Bold.ToString());
			lines.Add(key + " Italic," + font.Italic.ToString());
			lines.Add(key + " Underline," + font.Underline.ToString());
			lines.Add(key + " Align," + font.align);
			lines.Add(key + " Font," + font.font);
		}

		private void AddGmsFontLine(ref List<string> lines, string key, GMSFontInformationenStruct font)
		{
			// Writes one "<key> <style>,<foreground>,<background>" line, which ApplyGmsFontSetting
			// reads back. Both indexers throw a KeyNotFoundException for a style or color that has
			// no name in their map.
			lines.Add(key + " " + StringPerFontStyle[font.fontStyle] + "," + NamePerColorDict[font.ForegroundColor] + "," + NamePerColorDict[font.BackgroundColor]);
		}

		/// <summary>
		/// Joins the highlighted extensions with commas after the key. For example, [".gms",
		/// ".inc"] gives "SyntaxHighlighting .gms,.inc". An empty list leaves only the key and its
		/// trailing space.
		/// </summary>
		private string SyntaxHighlightingLine()
		{
			string[] files = BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles.ToArray();

			StringBuilder line = new StringBuilder("SyntaxHighlighting ");
			for (int index = 0; index < files.Length - 1; index++) line.Append(files[index] + ",");
			if (files.Length != 0) line.Append(files[files.Length - 1]);
			return line.ToString();
		}

		/// <summary>
		/// Rebuilds ProjectControl.ini from scratch on every call, writing one "Key value" line per
		/// setting. Some lines appear only when their value is set: the folders and the license,
		/// the screen resolution once the user has saved one, FontSizePlus when it is not zero, and
		/// MinMaxMean when it has values. projectFile, when given, heads the LastCalledProjectFiles
		/// lines, so it comes first in the recent list on the next start.
		/// </summary>
		internal void DBHFMHFCADGBJBHDDDNKGDMGBDIJMBPGGHJC(string projectFile)
		{
			List<string> lines = new List<string>();

			if (GmsManager.Base.bratezaSystemPfad != null)
			{
				lines.Add("GMSFolder " + GmsManager.Base.bratezaSystemPfad);
			}
			if (GmsManager.Base.AlternativerBratezaSystemPfadFuerGdx != null)
			{
				lines.Add("AlternativeGMSFolder " + GmsManager.Base.AlternativerBratezaSystemPfadFuerGdx);
			}
			if (!string.IsNullOrEmpty(BaseUni.SteuerungsDateiInformationen.GmsManagerLicense))
			{
				lines.Add("GMSManLicense " + BaseUni.SteuerungsDateiInformationen.GmsManagerLicense);
			}
			// Bools are written as True or False, and enums as their names, both through string
			// concatenation.
			lines.Add("Maximized " + BaseUni.SteuerungsDateiInformationen.Maximized);
			lines.Add("Size " + BaseUni.SteuerungsDateiInformationen.BildschirmBreite + "," + BaseUni.SteuerungsDateiInformationen.BildschirmHoehe);
			// Writes one SubSystem line per component as "component,value".
			foreach (KeyValuePair<string, string> subSystem in BaseUni.SteuerungsDateiInformationen.SelectedSubSystemPerComponent)
			{
				lines.Add("SubSystem " + subSystem.Key + "," + subSystem.Value);
			}
			lines.Add("SplitFiles " + BaseUni.SteuerungsDateiInformationen.SplitLinksVsFiles);
			lines.Add("SplitFilesWidth " + BaseUni.SteuerungsDateiInformationen.SplitLinksVsFilesTotalWidth);
			lines.Add("SplitFoot " + BaseUni.SteuerungsDateiInformationen.splitObenVsFuß);
			lines.Add("SplitFootHeight " + BaseUni.SteuerungsDateiInformationen.splitObenVsFußTotalHeight);
			lines.Add("SplitSymbols " + BaseUni.SteuerungsDateiInformationen.splitSetParVarVsTabControl);
			lines.Add(SyntaxHighlightingLine());
			lines.Add("GMS.ShowRowNumbersGMS " + BaseUni.SteuerungsDateiInformationen.ShowRowNumberGMSTrue);
			lines.Add("GMS.ShowSetParVarGMS " + BaseUni.SteuerungsDateiInformationen.ShowSetParVarGMSTrue);
			lines.Add("GMS.ShowCompileOptionsGMS " + BaseUni.SteuerungsDateiInformationen.ShowCompileOptionsGMSTrue);
			lines.Add("GMS.ShowFormattingGMS " + BaseUni.SteuerungsDateiInformationen.ShowFormattingGMSTrue);
			lines.Add("GMS.ShowErrorsGMS " + BaseUni.SteuerungsDateiInformationen.ShowErrorsGMSTrue);
			lines.Add("GMS.ShowSearchGMS " + BaseUni.SteuerungsDateiInformationen.ShowSearchGMSTrue);
			lines.Add("GMS.SearchFoldingGMS " + BaseUni.SteuerungsDateiInformationen.SearchFoldingAktivTrue);
			lines.Add("GMS.ShowTreeViewFileListGMS " + BaseUni.SteuerungsDateiInformationen.ShowTreeViewFileListGMSTrue);
			lines.Add("GMS.ShowListFileAfterRunGMS " + BaseUni.SteuerungsDateiInformationen.ShowListFileAfterRunGMSTrue);
			lines.Add("GMS.ShowAutoCompleteGMS " + BaseUni.SteuerungsDateiInformationen.ShowAutoCompleteGMSTrue);
			lines.Add("GMS.CloseLstLogWithBaseGMS " + BaseUni.SteuerungsDateiInformationen.CloseLstLogWithBaseTrue);
			lines.Add("GridSystem.ShowSetParVarGDX " + BaseUni.SteuerungsDateiInformationen.ShowSetParVarGDXTrue);
			lines.Add("GridSystem.ShowFormattingGDX " + BaseUni.SteuerungsDateiInformationen.ShowFormattingGDXTrue);
			lines.Add("GridSystem.ShowStatisticsGDX " + BaseUni.SteuerungsDateiInformationen.ShowStatisticsGDXTrue);
			lines.Add("GridSystem.ShowSortGDX " + BaseUni.SteuerungsDateiInformationen.ShowSortGDXTrue);
			lines.Add("GridSystem.ShowCopyPasteGDX " + BaseUni.SteuerungsDateiInformationen.ShowCopyPasteGDXTrue);
			lines.Add("GridSystem.ShowShowHideGDX " + BaseUni.SteuerungsDateiInformationen.ShowShowHideGDXTrue);
			lines.Add("GridSystem.ShowTreeViewFileListGDX " + BaseUni.SteuerungsDateiInformationen.ShowTreeViewFileListGDXTrue);
			lines.Add("GridSystem.ShowChartsGDX " + BaseUni.SteuerungsDateiInformationen.ShowChartsGDXTrue);
			lines.Add("GridSystem.ShowSearchGDX " + BaseUni.SteuerungsDateiInformationen.ShowSearchGDXTrue);
			lines.Add("GridSystem.DontAskElementChanged " + BaseUni.SteuerungsDateiInformationen.DontAskElementNameChanged);
			lines.Add("GridSystem.DontAskValueChanged " + BaseUni.SteuerungsDateiInformationen.DontAskValueChanged);
			lines.Add("GridSystem.UpperSplit " + BaseUni.SteuerungsDateiInformationen.GridSystemSplitSetVsErgebnisse);
			lines.Add("GridSystem.LowerSplit " + BaseUni.SteuerungsDateiInformationen.GridSystemSplitSetsErgVsMinMax);
			// Both container lines list their column widths in one comma-separated row, in the
			// order written here.
			lines.Add("ErrorContainer " + BaseUni.SteuerungsDateiInformationen.FehlerContainerPos.FehlerNrPos + "," + BaseUni.SteuerungsDateiInformationen.FehlerContainerPos.FilePos + "," + BaseUni.SteuerungsDateiInformationen.FehlerContainerPos.LinePos + "," + BaseUni.SteuerungsDateiInformationen.FehlerContainerPos.RowPos + "," + BaseUni.SteuerungsDateiInformationen.FehlerContainerPos.BratezaErrorPos + "," + BaseUni.SteuerungsDateiInformationen.FehlerContainerPos.BratezaErrorDescriptionPos);
			lines.Add("SPVGridContainer " + BaseUni.SteuerungsDateiInformationen.SPVContainerPos.SymbolNrPos + "," + BaseUni.SteuerungsDateiInformationen.SPVContainerPos.SymbolNamePos + "," + BaseUni.SteuerungsDateiInformationen.SPVContainerPos.SymbolTypPos + "," + BaseUni.SteuerungsDateiInformationen.SPVContainerPos.NrRecsPos + "," + BaseUni.SteuerungsDateiInformationen.SPVContainerPos.SymbolDescriptionPos);
			if (BaseUni.SteuerungsDateiInformationen.UserSavedScreenResolutionTrue)
			{
				// This pair is written only while the flag is true, so an unset flag leaves no
				// line at all.
				lines.Add("UserScreenResolutionTrue " + BaseUni.SteuerungsDateiInformationen.UserSavedScreenResolutionTrue);
				lines.Add("ScreenResolution " + BaseUni.SteuerungsDateiInformationen.ScreenResolution);
			}
			if (Eto.Drawing.Fonts.FontSizePlus != 0)
			{ 
				lines.Add("FontSizePlus " + Eto.Drawing.Fonts.FontSizePlus); 
			}

			// Joins the values with commas between them. The line is added only when the array has
			// at least one value.
			StringBuilder line = new StringBuilder("MinMaxMean ");
			for (int index = 0; index < BaseUni.SteuerungsDateiInformationen.MinMaxMeanWerte.Length; index++)
			{
				line.Append(BaseUni.SteuerungsDateiInformationen.MinMaxMeanWerte[index]);
				if (index < BaseUni.SteuerungsDateiInformationen.MinMaxMeanWerte.Length - 1)
				{
					line.Append(",");
				}
			}
			if (BaseUni.SteuerungsDateiInformationen.MinMaxMeanWerte.Length != 0)
			{
				lines.Add(line.ToString());
			}
			lines.Add("MinMaxMeanZeros " + BaseUni.SteuerungsDateiInformationen.ShowDefaultsTrue);

			AddGdxFontLines(ref lines, "GridSystem.StyleControl.Regular", BaseUni.SteuerungsDateiInformationen.GDXFontInformationenRegular);
			AddGdxFontLines(ref lines, "GridSystem.StyleControl.Column", BaseUni.SteuerungsDateiInformationen.GDXFontInformationenCols);
			AddGdxFontLines(ref lines, "GridSystem.StyleControl.Row", BaseUni.SteuerungsDateiInformationen.GDXFontInformationenRows);
			AddGdxFontLines(ref lines, "GridSystem.ChartStyle.Title", BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleTitle);
			AddGdxFontLines(ref lines, "GridSystem.ChartScale", BaseUni.SteuerungsDateiInformationen.GridSystemChartScale);
			AddGdxFontLines(ref lines, "GridSystem.ChartStyle.CaptionX", BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleCaptionX);
			AddGdxFontLines(ref lines, "GridSystem.ChartStyle.CaptionY", BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleCaptionY);
			AddGdxFontLines(ref lines, "GridSystem.ChartStyle.LabelsX", BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleLabelsX);
			AddGdxFontLines(ref lines, "GridSystem.ChartStyle.LabelsY", BaseUni.SteuerungsDateiInformationen.GridSystemChartStyleLabelsY);

			lines.Add("GMS.ColorScheme " + BaseUni.SteuerungsDateiInformationen.GMSColorScheme);
			lines.Add("GMS.Font " + BaseUni.SteuerungsDateiInformationen.GMSFontName);
			AddGmsFontLine(ref lines, "GMS.DefaultColor", BaseUni.SteuerungsDateiInformationen.GMSFontGeneral);
			AddGmsFontLine(ref lines, "GMS.Inline", BaseUni.SteuerungsDateiInformationen.GMSFontInlineComment);
			AddGmsFontLine(ref lines, "GMS.Ontext", BaseUni.SteuerungsDateiInformationen.GMSFontOntextComment);
			AddGmsFontLine(ref lines, "GMS.FirstPlace", BaseUni.SteuerungsDateiInformationen.GMSFontFirstPlaceComment);
			AddGmsFontLine(ref lines, "GMS.EOL", BaseUni.SteuerungsDateiInformationen.GMSFontEOLComment);
			AddGmsFontLine(ref lines, "GMS.SetElemente", BaseUni.SteuerungsDateiInformationen.GMSFontSetElemente);
			AddGmsFontLine(ref lines, "GMS.SetElementKommentar", BaseUni.SteuerungsDateiInformationen.GMSFontSetElementKommentar);
			AddGmsFontLine(ref lines, "GMS.SetHeadKommentar", BaseUni.SteuerungsDateiInformationen.GMSFontSetHeadKommentar);
			AddGmsFontLine(ref lines, "GMS.SymbolSet", BaseUni.SteuerungsDateiInformationen.GMSFontSymbolSet);
			AddGmsFontLine(ref lines, "GMS.SymbolPar", BaseUni.SteuerungsDateiInformationen.GMSFontSymbolParameter);
			AddGmsFontLine(ref lines, "GMS.SymbolVar", BaseUni.SteuerungsDateiInformationen.GMSFontSymbolVariable);
			AddGmsFontLine(ref lines, "GMS.SymbolEqu", BaseUni.SteuerungsDateiInformationen.GMSFontSymbolEquation);
			AddGmsFontLine(ref lines, "GMS.SymbolMacro", BaseUni.SteuerungsDateiInformationen.GMSFontSymbolMacro);
			AddGmsFontLine(ref lines, "GMS.Quote", BaseUni.SteuerungsDateiInformationen.GMSFontQuote);
			AddGmsFontLine(ref lines, "GMS.Dollar", BaseUni.SteuerungsDateiInformationen.GMSFontDollar);
			AddGmsFontLine(ref lines, "GMS.Reserved", BaseUni.SteuerungsDateiInformationen.GMSFontReserved);
			AddGmsFontLine(ref lines, "GMS.IndDefaultColor", BaseUni.SteuerungsDateiInformationen.IndGMSFontGeneral);
			AddGmsFontLine(ref lines, "GMS.IndInline", BaseUni.SteuerungsDateiInformationen.IndGMSFontInlineComment);
			AddGmsFontLine(ref lines, "GMS.IndOntext", BaseUni.SteuerungsDateiInformationen.IndGMSFontOntextComment);
			AddGmsFontLine(ref lines, "GMS.IndFirstPlace", BaseUni.SteuerungsDateiInformationen.IndGMSFontFirstPlaceComment);
			AddGmsFontLine(ref lines, "GMS.IndEOL", BaseUni.SteuerungsDateiInformationen.IndGMSFontEOLComment);
			AddGmsFontLine(ref lines, "GMS.IndSetElemente", BaseUni.SteuerungsDateiInformationen.IndGMSFontSetElemente);
			AddGmsFontLine(ref lines, "GMS.IndSetElementKommentar", BaseUni.SteuerungsDateiInformationen.IndGMSFontSetElementKommentar);
			AddGmsFontLine(ref lines, "GMS.IndSetHeadKommentar", BaseUni.SteuerungsDateiInformationen.IndGMSFontSetHeadKommentar);
			AddGmsFontLine(ref lines, "GMS.IndSymbolSet", BaseUni.SteuerungsDateiInformationen.IndGMSFontSymbolSet);
			AddGmsFontLine(ref lines, "GMS.IndSymbolPar", BaseUni.SteuerungsDateiInformationen.IndGMSFontSymbolParameter);
			AddGmsFontLine(ref lines, "GMS.IndSymbolVar", BaseUni.SteuerungsDateiInformationen.IndGMSFontSymbolVariable);
			AddGmsFontLine(ref lines, "GMS.IndSymbolEqu", BaseUni.SteuerungsDateiInformationen.IndGMSFontSymbolEquation);
			AddGmsFontLine(ref lines, "GMS.IndSymbolMacro", BaseUni.SteuerungsDateiInformationen.IndGMSFontSymbolMacro);
			AddGmsFontLine(ref lines, "GMS.IndQuote", BaseUni.SteuerungsDateiInformationen.IndGMSFontQuote);
			AddGmsFontLine(ref lines, "GMS.IndDollar", BaseUni.SteuerungsDateiInformationen.IndGMSFontDollar);
			AddGmsFontLine(ref lines, "GMS.IndReserved", BaseUni.SteuerungsDateiInformationen.IndGMSFontReserved);
			lines.Add("GMS.CaseReserved " + BaseUni.SteuerungsDateiInformationen.GMSCaseReserved);
			lines.Add("GMS.CaseSetElemente " + BaseUni.SteuerungsDateiInformationen.GMSCaseSetElemente);
			// From here on the keys have no dot after GMS. Anything that reads this file must use
			// these exact spellings.
			lines.Add("GMSCaseSymbolSet " + BaseUni.SteuerungsDateiInformationen.GMSCaseSymbolSet);
			lines.Add("GMSCaseSymbolParameter " + BaseUni.SteuerungsDateiInformationen.GMSCaseSymbolParameter);
			lines.Add("GMSCaseSymbolVariable " + BaseUni.SteuerungsDateiInformationen.GMSCaseSymbolVariable);
			lines.Add("GMSCaseSymbolEquation " + BaseUni.SteuerungsDateiInformationen.GMSCaseSymbolEquation);
			lines.Add("GMSCaseSymbolMacro " + BaseUni.SteuerungsDateiInformationen.GMSCaseSymbolMacro);
			lines.Add("GMSCaseDollar " + BaseUni.SteuerungsDateiInformationen.GMSCaseDollar);
			lines.Add("GMS.Compile " + BaseUni.SteuerungsDateiInformationen.instantCompileMode);
			lines.Add("GMS.CompileMillisec " + BaseUni.SteuerungsDateiInformationen.CompileWaitMillisecs);
			lines.Add("GMS.FixMultipassProblemAutomatically " + BaseUni.SteuerungsDateiInformationen.FixMultipassProblemAutomaticallyDecision);
			lines.Add("GMS.DisableBaseWatch " + BaseUni.SteuerungsDateiInformationen.DisableBaseWatchNotificationTrue);
			lines.Add("GMS.DisableGdxWatch " + BaseUni.SteuerungsDateiInformationen.DisableGdxWatchNotificationTrue);
			lines.Add("GMS.CompileLst " + BaseUni.SteuerungsDateiInformationen.CompileCreateLstTrue.ToString());
			lines.Add("GMS.CompileGdx " + BaseUni.SteuerungsDateiInformationen.CompileCreateGdxTrue.ToString());
			lines.Add("GMS.CompileRef " + BaseUni.SteuerungsDateiInformationen.CompileCreateRefTrue.ToString());
			lines.Add("GMS.CompileErr " + BaseUni.SteuerungsDateiInformationen.CompileCreateErrTrue.ToString());
			lines.Add("GMS.CompileFil " + BaseUni.SteuerungsDateiInformationen.CompileCreateFilTrue.ToString());
			lines.Add("GMS.CommentRememberDecision " + BaseUni.SteuerungsDateiInformationen.GMSCommentDecision);

			// The counter adds a comma after every item except the last. An empty set still writes
			// the key "SelectedExtensions " with no values.
			int extensionCount = BaseUni.SteuerungsDateiInformationen.SelectedExtensions.Count;
			int extensionIndex = 0;
			line = new StringBuilder("SelectedExtensions ");
			foreach (string extension in BaseUni.SteuerungsDateiInformationen.SelectedExtensions)
			{
				line.Append(extension);
				if (extensionIndex++ < extensionCount - 1)
				{
					line.Append(",");
				}
			}
			lines.Add(line.ToString());

			lines.Add("GridSystem.SortElements " + BaseUni.SteuerungsDateiInformationen.SortElements);
			lines.Add("GridSystem.SortSpecified " + BaseUni.SteuerungsDateiInformationen.SortSelected);
			lines.Add("GridSystem.HeadersCopy " + BaseUni.SteuerungsDateiInformationen.GdxCopyHeaders);
			lines.Add("GridSystem.CopyCompare " + BaseUni.SteuerungsDateiInformationen.GdxCopyCompareValuesTrue);
			lines.Add("GridSystem.DecimalCnt " + BaseUni.SteuerungsDateiInformationen.DecimalCount);
			lines.Add("GridSystem.RelDecimalCnt " + BaseUni.SteuerungsDateiInformationen.RelativeDecimalCount);
			lines.Add("GridSystem.DecimalSgn " + BaseUni.SteuerungsDateiInformationen.DecimalSign.ToString());
			lines.Add("GridSystem.1000Sep " + BaseUni.SteuerungsDateiInformationen.ThousandSeparator);
			lines.Add("GridSystem.ShowAndHide " + BaseUni.SteuerungsDateiInformationen.ShowHide);
			lines.Add("GridSystem.HideIfOnlyOneElement " + BaseUni.SteuerungsDateiInformationen.HideOnlyOneElement);
			lines.Add("GridSystem.CompareColumns " + BaseUni.SteuerungsDateiInformationen.CompareColumns);
			lines.Add("GridSystem.ShowValues " + BaseUni.SteuerungsDateiInformationen.ShowValuesTrue);
			lines.Add("GridSystem.ShowAbsoluteDifference " + BaseUni.SteuerungsDateiInformationen.ShowAbsoluteDifferenceTrue);
			lines.Add("GridSystem.ShowRelativeDifference " + BaseUni.SteuerungsDateiInformationen.ShowRelativeChangeTrue);

			if (BLJAKFGLGOFPAPBOPKKEPOELANCJBGPLIJHM != null)
			{
				lines.Add("LicenseFile " + BLJAKFGLGOFPAPBOPKKEPOELANCJBGPLIJHM);
			}
			if ((object)BaseUni.SteuerungsDateiInformationen.LicenceFiles != null)
			{
				for (int index = 0; index < BaseUni.SteuerungsDateiInformationen.LicenceFiles.Count; index++)
				{
					// Skips the main license file, which is already written, and any listed file
					// that no longer exists on disk.
					if (BaseUni.SteuerungsDateiInformationen.LicenceFiles[index] != BLJAKFGLGOFPAPBOPKKEPOELANCJBGPLIJHM && File.Exists(BaseUni.SteuerungsDateiInformationen.LicenceFiles[index]))
					{
						lines.Add("LicenseFile " + BaseUni.SteuerungsDateiInformationen.LicenceFiles[index]);
					}
				}
			}
			if (projectFile != null)
			{
				lines.Add("LastCalledProjectFiles " + projectFile);
			}
			if ((object)BaseUni.SteuerungsDateiInformationen.LetzteProjektDateien != null)
			{
				for (int index = 0; index < BaseUni.SteuerungsDateiInformationen.LetzteProjektDateien.Count; index++)
				{
					// Keeps the order of the recent list. It drops the current project, which is
					// already first, and any file that no longer exists.
					if (BaseUni.SteuerungsDateiInformationen.LetzteProjektDateien[index] != projectFile && File.Exists(BaseUni.SteuerungsDateiInformationen.LetzteProjektDateien[index]))
					{
						lines.Add("LastCalledProjectFiles " + BaseUni.SteuerungsDateiInformationen.LetzteProjektDateien[index]);
					}
				}
			}
			// Any old file is deleted and the folder is created if it is missing, so the write
			// below always makes a new file.
			if (System.IO.Directory.Exists(ControlFolder))
			{
				if (File.Exists(Path.Combine(ControlFolder, "ProjectControl.ini")))
				{
					File.Delete(Path.Combine(ControlFolder, "ProjectControl.ini"));
				}
			}
			else
			{
				System.IO.Directory.CreateDirectory(ControlFolder);
			}
			// Uses Encoding.Default, the same encoding the project file is read with.
			File.WriteAllLines(Path.Combine(ControlFolder, "ProjectControl.ini"), lines.ToArray(), System.Text.Encoding.Default);
		}

		/// <summary>
		/// Picks the color for a mother file. A name found in MutterDateiFarbenDict returns that
		/// color even when it is already in use, so two files can share a named color. Otherwise it
		/// returns the first palette color not yet in usedColors. Once all palette colors are used
		/// it returns Black, which is not added to the set. CreateProjectFromArguments passes "",
		/// so three model files get the first three palette colors.
		/// </summary>
		private Color NextMotherFileColor(ref HashSet<Color> usedColors, string colorName)
		{
			if (GmsManager.Base.MutterDateiFarbenDict.ContainsKey(colorName)) { usedColors.Add(GmsManager.Base.MutterDateiFarbenDict[colorName]); return GmsManager.Base.MutterDateiFarbenDict[colorName]; }

			for (int index = 0; index < GmsManager.Base.MutterDateiFarben.Length; index++)
			{
				if (usedColors.Contains(GmsManager.Base.MutterDateiFarben[index])) continue;
				usedColors.Add(GmsManager.Base.MutterDateiFarben[index]);
				return GmsManager.Base.MutterDateiFarben[index];
			}

			return Colors.Black;
		}

		/// <summary>
		/// Creates an empty file when none exists, then tries to open it exclusively. Any
		/// exception, including a missing permission, counts as locked. The using block disposes
		/// the reader and, with it, the stream, so the test releases the file at once.
		/// </summary>
		internal bool IsProjectFileLocked(string projectFile)
		{
			try
			{
				if (!System.IO.File.Exists(projectFile)) System.IO.File.WriteAllLines(projectFile, new string[0]);

				projectFileStream = new FileStream(projectFile, FileMode.Open, FileAccess.Read, FileShare.None);
				using (StreamReader reader = new StreamReader(projectFileStream, System.Text.Encoding.Default)) { }
			}
			catch (Exception) { return true; }
			return false;
		}

		/// <summary>
		/// Loads a project file into the fields above and keeps it locked. Every collection is
		/// replaced first, so a failed load leaves them empty or partly filled, never holding the
		/// old project. On any failure the error is logged and FileError is returned. Otherwise the
		/// file is reopened to hold it, becomes the current project, and none is returned.
		/// </summary>
		internal ErrorType KEODFCIJPBDLPAOBLFAMIAGPPBOLMEOBFDOK(string projectFile)
		{
			LBBFOBFOICGJGHOGEGIBNLBAIPEIMHIPJDNA = null;
			CFBNEOFAABKJGIEBBPKEJAOJHCGFHDPEHMMH = new Dictionary<string, string>();
			OGELGFAFFBAODMHNJKANOPMLBLICABKDJBOM = new Dictionary<string, Color>();
			POPKIAMIADJOFNOJIBCDGKAKMEGHNCALKDJL = new List<MutterdateiNameUndSubdateiNameStruct>();
			JAHLGDLFPEBCNLILNFKJAHOFLIMJCCPKAJBJ = new List<MutterdateiNameUndSubdateiNameStruct>();
			FilePositions = new List<DateiNameUndPositionImFileStruct>();
			CAGKEBCLPILAPHJEIHECDNFBAELBENDCAMNP = new List<string>();
			HashSet<Color> usedColors = new HashSet<Color>();

			try
			{
				// A missing file is created empty, so a new project loads with no entries.
				if (!System.IO.File.Exists(projectFile)) System.IO.File.WriteAllLines(projectFile, new string[0]);
				// Closes the previous reader first, since its FileShare.None hold would block the
				// open below, even when it is the same file.
				if ((object)projectFileReader != null) projectFileReader.Close();

				projectFileStream = new FileStream(projectFile, FileMode.Open, FileAccess.Read, FileShare.None);
				using (StreamReader reader = new StreamReader(projectFileStream, System.Text.Encoding.Default))
				{
					// Accepts both CRLF and LF line endings. A final line break leaves one empty
					// string at the end of the array.
					string[] fileLines = reader.ReadToEnd().Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);

					// Lines that come before any marker line are mother-file lines.
					ProjectFileSection section = ProjectFileSection.MotherFiles;
					string[] parts;
					string motherFile = null;

					for (int lineIndex = 0; lineIndex < fileLines.Length; lineIndex++)
					{
						string fileLine = fileLines[lineIndex];

						// A marker line only switches the section and is not stored anywhere.
						if (fileLine == "ControlFileNames...") { section = ProjectFileSection.ControlFiles; continue; }
						if (fileLine == "AssociatedFileNames...") { section = ProjectFileSection.AssociatedFiles; continue; }
						if (fileLine == "GDXFileNames...") { section = ProjectFileSection.GdxFiles; continue; }
						if (fileLine == "LastOpenedFileName") { section = ProjectFileSection.LastOpenedFile; continue; }

						// Fields are split at the separator made of a space, backslash, tab,
						// backslash and space. ONCD… and CreateProjectFromArguments write this
						// same separator.
						parts = fileLine.Split(new string[] { " \\\t\\ " }, StringSplitOptions.None);

						switch (section)
						{
							case ProjectFileSection.MotherFiles:
							// A mother line needs more than two fields: the name, the color name
							// and the options. A name seen before is ignored, so its first line
							// wins. For example, a line written by CreateProjectFromArguments
							// splits into [file, color, "", ""], which is four fields, so it is
							// loaded.
							motherFile = parts[0];
							if (parts.Length > 2)
							{
								Color color = NextMotherFileColor(ref usedColors, parts[1]);
								if (!OGELGFAFFBAODMHNJKANOPMLBLICABKDJBOM.ContainsKey(motherFile))
								{
									OGELGFAFFBAODMHNJKANOPMLBLICABKDJBOM.Add(motherFile, color);
									CFBNEOFAABKJGIEBBPKEJAOJHCGFHDPEHMMH.Add(motherFile, parts[2]);
									POPKIAMIADJOFNOJIBCDGKAKMEGHNCALKDJL.Add(new MutterdateiNameUndSubdateiNameStruct { MutterdateiName = motherFile, SubdateiName = motherFile });
								}
							}
							// A full line has 11 fields in the order ONCD… writes them: name,
							// color, options, first-place character, EOL flag, EOL string, inline
							// flag, inline start, inline end, region start and region end. The
							// first-place field must be exactly one character, and the EOL and
							// inline strings at most two. The markers go onto the last entry of
							// the list, which is this file's own pair when the file was just
							// added.
							if (parts.Length == 11 && parts[3].Length == 1 && parts[5].Length <= 2 && parts[7].Length <= 2 && parts[8].Length <= 2)
							{
								POPKIAMIADJOFNOJIBCDGKAKMEGHNCALKDJL[POPKIAMIADJOFNOJIBCDGKAKMEGHNCALKDJL.Count-1].Comments = new CommentsStruct { CommentFirstPlaceChar = parts[3][0], CommentEOLTrue = parts[4] == "True", CommentEOLString = parts[5], CommentILTrue = parts[6] == "True", CommentILStartString = parts[7], CommentILEndeString = parts[8], RegionStartString = parts[9], RegionEndString = parts[10] };
							}
							break;

							case ProjectFileSection.ControlFiles:
							// A two-field line whose fields are equal is skipped, because the
							// mother section already made that pair. The self-pair line ONCD…
							// writes, "m sep m sep", splits into [m, m, ""] and is skipped here.
							if (parts.Length > 1)
							{
								if (parts[0] != parts[1]) POPKIAMIADJOFNOJIBCDGKAKMEGHNCALKDJL.Add(new MutterdateiNameUndSubdateiNameStruct { MutterdateiName = parts[0], SubdateiName = parts[1] });
							}
							else
							{
								// A line with no separator is kept as a pair with a null mother,
								// and that includes an empty line.
								POPKIAMIADJOFNOJIBCDGKAKMEGHNCALKDJL.Add(new MutterdateiNameUndSubdateiNameStruct { MutterdateiName = null, SubdateiName = fileLine });
							}
							break;

							case ProjectFileSection.AssociatedFiles:
							if (parts.Length > 1 && parts[0] != parts[1])
							{
								JAHLGDLFPEBCNLILNFKJAHOFLIMJCCPKAJBJ.Add(new MutterdateiNameUndSubdateiNameStruct { MutterdateiName = parts[0], SubdateiName = parts[1] });
							}
							break;

							case ProjectFileSection.LastOpenedFile:
							// Each line in this section overwrites the value, so the last line
							// wins.
							LBBFOBFOICGJGHOGEGIBNLBAIPEIMHIPJDNA = fileLine;
							break;

							default:
							CAGKEBCLPILAPHJEIHECDNFBAELBENDCAMNP.Add(fileLine);
							break;
						}

						// Runs after every line. It drops the newest pair when its mother name is
						// empty, for example a control line that begins with the separator.
						if (POPKIAMIADJOFNOJIBCDGKAKMEGHNCALKDJL.Count > 0 && POPKIAMIADJOFNOJIBCDGKAKMEGHNCALKDJL[POPKIAMIADJOFNOJIBCDGKAKMEGHNCALKDJL.Count-1].MutterdateiName == "")
						{
							POPKIAMIADJOFNOJIBCDGKAKMEGHNCALKDJL.RemoveAt(POPKIAMIADJOFNOJIBCDGKAKMEGHNCALKDJL.Count-1);
						}
					}
				}
			}
			catch (Exception ex) { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error: the project file " + projectFile + " is used by another instance of GMS-Manager. Please choose another project file or create a new one.", Severity.critical, true) ; return ErrorType.FileError; }
			try
			{
				// The read above disposed its stream, so the file is opened again, exclusively, to
				// keep it held for as long as the project is open.
				projectFileStream = new FileStream(projectFile, FileMode.Open, FileAccess.Read, FileShare.None);
				projectFileReader = new StreamReader(projectFileStream, System.Text.Encoding.Default);
			}
			catch (Exception ex) { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error: the project file " + projectFile + " is used by another instance of GMS-Manager. Please choose another project file or create a new one.", Severity.critical, true); projectFileReader.Close(); return ErrorType.FileError; }

			// The current project is set only after both opens have succeeded.
			ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE = projectFile ;

			return ErrorType.none;
		}

		/// <summary>
		/// Uses the folder of the first argument from index 1 onward that names an existing file;
		/// arguments[0] is not looked at. If there is no such file, it uses a GMS-Manager folder
		/// under My Documents.
		/// </summary>
		private string ProjectFolderFromArguments(string[] arguments)
		{
			string defaultFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "GMS-Manager");
			for (int index = 1; index < arguments.Length; index++)
			{
				if (System.IO.File.Exists(arguments[index])) return Path.GetDirectoryName(arguments[index]);
			}
			return defaultFolder;

		}

		/// <summary>
		/// Makes a new project file from the files named on the command line, in the format KEODF…
		/// reads. The file goes into the folder found above, under the path FileController returns.
		/// When that path is null, nothing is written.
		/// </summary>
		internal void CreateProjectFromArguments(string[] arguments)
		{
			string folder = ProjectFolderFromArguments(arguments);

			if (!System.IO.Directory.Exists(folder)) System.IO.Directory.CreateDirectory(folder) ;
			ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE = FileController.NHOELJIHIKILOJBOODKMDMOGACADODJEALNJ(folder, "Project", ".gmp", out string uniqueName);

			if (ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE == null) return;

			// Sorts the arguments into three lists. .gdx files go to the GDX list. A file whose
			// extension, dot included and compared exactly, is in SyntaxHighlightingFiles is a
			// model file. Anything else goes into otherFiles.
			List<string> modelFiles = new List<string>(), gdxFiles = new List<string>(), otherFiles = new List<string>(), projectLines;
			HashSet<Color> usedColors;

			for (int index = 1; index < arguments.Length; index++)
			{
				if (!System.IO.File.Exists(arguments[index])) continue;

				// The extension check ignores case; a file with a highlighted extension is taken as
				// a model file, any other (.lst, .log) is opened without a base file.
				if (arguments[index].ToUpper().EndsWith(".GDX"))
				{
					gdxFiles.Add(arguments[index]);
					continue;
				}
				(GmsManager.BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles.Contains(System.IO.Path.GetExtension(arguments[index])) ? modelFiles : otherFiles).Add(arguments[index]);
			}

			projectLines = new List<string>();
			usedColors = new HashSet<Color>();

			foreach (string modelFile in modelFiles)
			{
				Color color = NextMotherFileColor(ref usedColors, "");
				// Each model file gets a mother line made of the name, a palette color name, empty
				// options and a trailing separator.
				projectLines.Add(modelFile + " \\\t\\ " + GmsManager.Base.MutterDateiFarbNamenJeFarbeDict[color] + " \\\t\\ " + " \\\t\\ ");
			}
			// The last model file named comes to the front when the project is loaded; without one,
			// the last .gdx named, on the GDX side.
			if (modelFiles.Count > 0) { projectLines.Add("LastOpenedFileName"); projectLines.Add(modelFiles[modelFiles.Count - 1]); }
			else if (gdxFiles.Count > 0) { projectLines.Add("LastOpenedFileName"); projectLines.Add(gdxFiles[gdxFiles.Count - 1]); }
			// No AssociatedFileNames section is written, and the loader then simply has no
			// associations.
			projectLines.Add("ControlFileNames...");
			// Each model file is written as the self pair that the loader skips, because its
			// mother line already made that pair.
			foreach (string modelFile in modelFiles) projectLines.Add(modelFile + " \\\t\\ " + modelFile + " \\\t\\ ");
			// Other files are written without a separator, so the loader stores them as pairs with
			// a null mother.
			projectLines.AddRange(otherFiles);
			projectLines.Add("GDXFileNames...");
			foreach (string gdxFile in gdxFiles) projectLines.Add(gdxFile);

			// An existing file at that path is left as it is.
			if (!System.IO.File.Exists(ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE)) System.IO.File.WriteAllLines(ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE, projectLines);
		}

		/// <summary>
		/// Rewrites the current project file from the lists passed in, in the format KEODF… reads,
		/// and then holds the file locked again. Nothing is written while there is no current
		/// project. Write errors are logged and not passed on. If the reopen fails, the reader is
		/// closed and the file stays unlocked.
		/// </summary>
		internal void ONCDCBBEJJIMGNDHNCCADOIPAKEGFPALEJEM(HashSet<MutterdateiNameUndCommandLineOptionsStruct> ProjektDateiInformationenMotherFiles, List<MutterdateiNameUndSubdateiNameStruct> MutterdateiNameUndSubdateiNameListe, List<MutterdateiNameUndSubdateiNameStruct> ProjektDateiInformationenMutterdateiNameUndAssociationsListe, List<string> ProjektDateiGdxFilesListe)
		{
			if (ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE == null) return;

			StringBuilder content = new StringBuilder();

			foreach (MutterdateiNameUndCommandLineOptionsStruct motherFile in ProjektDateiInformationenMotherFiles)
			{
				// When the dictionary reached through mainForm has an entry for the file, the full
				// 11-field line is written with its comment markers. Otherwise only name, color
				// and options are written.
				if (mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(motherFile.MutterdateiName))
				{
					CommentsStruct comments = mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[motherFile.MutterdateiName].OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO ;

					content.AppendLine(motherFile.MutterdateiName + " \\\t\\ " + motherFile.MutterdateiFarbe + " \\\t\\ " + motherFile.CommandLineOptions + " \\\t\\ " + comments.CommentFirstPlaceChar.ToString() + " \\\t\\ " + comments.CommentEOLTrue.ToString() + " \\\t\\ " + comments.CommentEOLString + " \\\t\\ " + comments.CommentILTrue.ToString() + " \\\t\\ " + comments.CommentILStartString + " \\\t\\ " + comments.CommentILEndeString + " \\\t\\ " + comments.RegionStartString + " \\\t\\ " + comments.RegionEndString) ;
				}
				else
				{
					content.AppendLine(motherFile.MutterdateiName + " \\\t\\ " + motherFile.MutterdateiFarbe + " \\\t\\ " + motherFile.CommandLineOptions) ;
				}
			}

			content.AppendLine("LastOpenedFileName");

			// The flag decides which of the two objects supplies the last opened file name. A null
			// result writes no name, so the loader leaves that value null.
			if (mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
			{
				if (mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null)
				{ 
					content.AppendLine(mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD);
				}
			}
			else
			{
				if (mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null)
				{ 
					content.AppendLine(mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD);
				}
			}

			content.AppendLine("ControlFileNames...");
			// Writes control pairs in three shapes. A null mother writes only the sub name, and
			// the loader restores the null. A self pair writes "m sep m sep", which the loader
			// skips. Any other pair writes "m sep s".
			foreach (MutterdateiNameUndSubdateiNameStruct entry in MutterdateiNameUndSubdateiNameListe)
			{
				if (entry.MutterdateiName == null) content.AppendLine(entry.SubdateiName);
				else if (entry.MutterdateiName == entry.SubdateiName) content.AppendLine(entry.MutterdateiName + " \\\t\\ " + entry.SubdateiName + " \\\t\\ ");
				else content.AppendLine((entry.MutterdateiName == null ? "" : entry.MutterdateiName + " \\\t\\ ") + entry.SubdateiName);
			}
			content.AppendLine("AssociatedFileNames...");
			for (int index = 0; index < ProjektDateiInformationenMutterdateiNameUndAssociationsListe.Count; index++)
			{
				MutterdateiNameUndSubdateiNameStruct association = ProjektDateiInformationenMutterdateiNameUndAssociationsListe[index];
				// Associations with a null mother are not saved.
				if (association.MutterdateiName != null) content.AppendLine(association.MutterdateiName + " \\\t\\ " + association.SubdateiName);
			}
			content.AppendLine("GDXFileNames...");
			foreach (string gdxFile in ProjektDateiGdxFilesListe)
			{
				content.AppendLine(gdxFile);
			}

			try
			{
				// The project's own FileShare.None reader has to be closed first, or the
				// FileMode.Create open below would fail against it.
				if ((object)projectFileReader != null) projectFileReader.Close();

				// FileMode.Create truncates an existing file, so the whole file is replaced by the
				// text built above.
				projectFileStream = new FileStream(ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE, FileMode.Create, FileAccess.Write, FileShare.None);
				String text = content.ToString();
				// Disposing the writer also closes projectFileStream.
				using (StreamWriter writer = new StreamWriter(projectFileStream)) { writer.Write(text); }
			}
			catch (Exception ex) { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error writing project file", Severity.critical, true) ; }
			try
			{
				// Reopens the file exclusively so it stays locked after the save.
				projectFileStream = new FileStream(ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE, FileMode.Open, FileAccess.Read, FileShare.None);
				projectFileReader = new StreamReader(projectFileStream, System.Text.Encoding.Default);
			}
			catch (Exception) { if ((object)projectFileReader != null) projectFileReader.Close(); }
		} 
	}
}
