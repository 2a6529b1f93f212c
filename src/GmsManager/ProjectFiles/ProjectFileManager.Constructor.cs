#pragma warning disable 1591, 0109, 0114, 0108, 0169, 0414, 0219, 0168, 1574, 0067, 1572, 0105, 0162

using System;
using GmsManager;
using System.Collections.Generic;
using System.IO;
using Eto.Drawing;

namespace AppShell
{
	internal partial class ProjectFileManager
	{
		/// <summary>
		/// The parts of a .gmp file, in the order of the markers that open them.
		/// </summary>
		private enum ProjectFileSection { MotherFiles, ControlFiles, AssociatedFiles, GdxFiles, LastOpenedFile }

		/// <summary>
		/// The settings folder is %USERPROFILE%\AppData\Local\GMS-Manager on Windows and
		/// ~/.GMS-Manager elsewhere; the colour and font-style name maps the settings file uses are
		/// filled here, before the first LoadControlFile.
		/// </summary>
		internal ProjectFileManager(MainForm mainForm)
		{
			this.mainForm = mainForm;
			maxRecentProjectFiles = 5;
			ControlFolder = GmsManager.Base.FileSystem == FileSystemEnum.Windows
				? Path.Combine(Environment.GetEnvironmentVariable("USERPROFILE"), "AppData", "Local", "GMS-Manager")
				: Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".GMS-Manager");
			BuildColorDictionaries(out ColorPerNameDict, out NamePerColorDict);
			// the base-file palette: the colours that have a base-file icon (ImageAndFontBase.ColorBitmapsInitialisieren), each offered once, in the order new base files take them
			MutterDateiFarben = new Color[] { Colors.Red, Colors.Green, Colors.Blue, Colors.Orange, Colors.Purple, Colors.DarkBlue, Colors.Chocolate, Colors.YellowGreen, Colors.Silver, Colors.Black, Colors.DeepPink, Colors.Gold, Colors.Lavender, Colors.LightBlue, Colors.LightGreen, Colors.Beige };
			string[] motherColorNames = { "Red", "Green", "Blue", "Orange", "Purple", "DarkBlue", "Chocolate", "YellowGreen", "Silver", "Black", "DeepPink", "Gold", "Lavender", "LightBlue", "LightGreen", "Beige" };
			MutterDateiFarbenDict = new Dictionary<string, Color>();
			MutterDateiFarbNamenJeFarbeDict = new Dictionary<Color, string>();
			for (int index = 0; index < MutterDateiFarben.Length; index++)
			{
				MutterDateiFarbenDict[motherColorNames[index]] = MutterDateiFarben[index];
				MutterDateiFarbNamenJeFarbeDict[MutterDateiFarben[index]] = motherColorNames[index];
			}
			StringPerFontStyle = new Dictionary<FontStyle, string>();
			FontStylePerString = new Dictionary<string, FontStyle>();
			// every combination of the style flags, so "Bold, Italic" has its name as well
			for (int flags = 0; flags <= (int)(FontStyle.Bold | FontStyle.Italic); flags++)
			{
				FontStyle style = (FontStyle)flags;
				StringPerFontStyle[style] = style.ToString();
				FontStylePerString[style.ToString()] = style;
			}
			CFBNEOFAABKJGIEBBPKEJAOJHCGFHDPEHMMH = new Dictionary<string, string>();
			OGELGFAFFBAODMHNJKANOPMLBLICABKDJBOM = new Dictionary<string, Color>();
			POPKIAMIADJOFNOJIBCDGKAKMEGHNCALKDJL = new List<MutterdateiNameUndSubdateiNameStruct>();
			JAHLGDLFPEBCNLILNFKJAHOFLIMJCCPKAJBJ = new List<MutterdateiNameUndSubdateiNameStruct>();
			FilePositions = new List<DateiNameUndPositionImFileStruct>();
			CAGKEBCLPILAPHJEIHECDNFBAELBENDCAMNP = new List<string>();
		}
	}

}
