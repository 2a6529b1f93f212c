/*
 * Holds plain data records with no logic of their own. Most are structs whose constructors copy
 * each argument into the field of the same position. The rest are classes with public fields or
 * pass-through properties. Struct instances are copied on assignment, but any array or list inside
 * a copy still refers to the same object, so changing an element through one copy shows through
 * every other copy.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GmsManager
{
	/// <summary>
	/// Seven path strings of the same type, filled in argument order, so swapping two arguments at
	/// a call site still compiles. A default instance, made without this constructor, has every
	/// field null.
	/// </summary>
	public struct LogListErrStruct
	{
		public string LogFolderFile;

		public string LstFolderFile;

		public string ErrFolderFile;

		public string LxiFolderFile;

		public string GdxFolderFile;

		public string RefFolderFile;

		public string FilFolderFile;

		/// <summary>
		/// NoInlining only stops the JIT from inlining the constructor; the fields end up the same
		/// either way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LogListErrStruct(string logFolderFile, string lstFolderFile, string errFolderFile, string lxiFolderFile, string gdxFolderFile, string refFolderFile, string filFolderFile)
		{
			LogFolderFile = logFolderFile;
			LstFolderFile = lstFolderFile;
			ErrFolderFile = errFolderFile;
			LxiFolderFile = lxiFolderFile;
			GdxFolderFile = gdxFolderFile;
			RefFolderFile = refFolderFile;
			FilFolderFile = filFolderFile;
		}
	}

	public struct FolderFileUndCommandoZeileInStruct
	{
		public string FolderFile;

		public string CommandoZeileIn;

		public bool LxiErstellenTrue;

		/// <summary>
		/// A default instance has null strings and LxiErstellenTrue false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FolderFileUndCommandoZeileInStruct(string folderFile, string commandoZeileIn, bool lxiErstellenTrue)
		{
			FolderFile = folderFile;
			CommandoZeileIn = commandoZeileIn;
			LxiErstellenTrue = lxiErstellenTrue;
		}
	}

	/// <summary>
	/// The four arrays are stored as given, without copying and without any check here that their
	/// lengths agree, so callers must keep them consistent.
	/// </summary>
	public struct ZeilenNamenUndValues
	{
		public string[] ZeilenNamen;

		/// <summary>
		/// Jagged array: each outer element is its own inner array, which may be null or of any
		/// length until a caller fills it.
		/// </summary>
		public double[][] ValuesMinMaxMean;

		public bool[] ValuesMinMaxMeanBekanntTrue;

		public int[] SpaltenBreiteSumMinMax;

		public int SichtbareSpalten;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ZeilenNamenUndValues(string[] zeilenNamen, double[][] valuesMinMaxMean, bool[] valuesMinMaxMeanBekanntTrue, int[] spaltenBreiteSumMinMax, int sichtbareSpalten)
		{
			ZeilenNamen = zeilenNamen;
			ValuesMinMaxMean = valuesMinMaxMean;
			ValuesMinMaxMeanBekanntTrue = valuesMinMaxMeanBekanntTrue;
			SpaltenBreiteSumMinMax = spaltenBreiteSumMinMax;
			SichtbareSpalten = sichtbareSpalten;
		}
	}

	/// <summary>
	/// A class despite its name, so instances are shared by reference. Changing a field through one
	/// reference changes it for every holder, unlike the struct types around it.
	/// </summary>
	public class DeklarationDefinitionAssignStruct
	{
		public string SymbolName;

		public DeclDefEnum declDef;

		public int ZeilenNrInDatei;

		public int PositionInZeile;

		public string DateiName;

		/// <summary>
		/// The parameters a to e map in order to SymbolName, declDef, ZeilenNrInDatei,
		/// PositionInZeile and DateiName.
		/// </summary>
		public DeklarationDefinitionAssignStruct(string a, DeclDefEnum b, int c, int d, string e)
		{
			SymbolName = a;
			declDef = b;
			ZeilenNrInDatei = c;
			PositionInZeile = d;
			DateiName = e;
		}
	}

	/// <summary>
	/// None of the three lists is created here, so each stays null until a caller assigns it.
	/// Nothing here keeps their lengths in step.
	/// </summary>
	public class DeklarationDefinitionAssignVereinfachtJeDateiStruct
	{
		public List<DeclDefEnum> declDef;

		public List<int> ZeilenNrInDatei;

		public List<int> PositionInZeile;
	}

	public struct GDXDimNameOderValueStruct
	{
		public DimNameOderValueEnum DimNameOderValue;

		public int PositionNr;

		public int ComboboxNr;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GDXDimNameOderValueStruct(DimNameOderValueEnum dimNameOderValue, int positionNr, int comboboxNr)
		{
			DimNameOderValue = dimNameOderValue;
			PositionNr = positionNr;
			ComboboxNr = comboboxNr;
		}
	}

	/// <summary>
	/// The constructor order is top, left, bottom, right, not left, top, right, bottom, which is
	/// easy to mix up at call sites.
	/// </summary>
	public struct GDXZeilenUndSpaltenMarkierungsStruct
	{
		public int Oben;

		public int Links;

		public int Unten;

		public int Rechts;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GDXZeilenUndSpaltenMarkierungsStruct(int oben, int links, int unten, int rechts)
		{
			Oben = oben;
			Links = links;
			Unten = unten;
			Rechts = rechts;
		}
	}

	public struct FontInformationenJeFamilyVorhandenStruct
	{
		public bool RegularAvailable;

		public bool BoldAvailable;

		public bool ItalicAvailable;

		public bool UnderlineAvailable;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FontInformationenJeFamilyVorhandenStruct(bool regularAvailable, bool boldAvailable, bool italicAvailable, bool underlineAvailable)
		{
			RegularAvailable = regularAvailable;
			BoldAvailable = boldAvailable;
			ItalicAvailable = italicAvailable;
			UnderlineAvailable = underlineAvailable;
		}
	}

	public struct GDXFontInformationenStruct
	{
		public string font;

		public float TextSize;

		public bool Bold;

		public bool Italic;

		public bool Underline;

		public Align align;

		/// <summary>
		/// textSize arrives as an int and is widened to the float TextSize, so a fractional size
		/// can only be set by writing the field directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GDXFontInformationenStruct(string fontName, int textSize, bool bold, bool italic, bool underline, Align alignment)
		{
			font = fontName;
			TextSize = textSize;
			Bold = bold;
			Italic = italic;
			Underline = underline;
			align = alignment;
		}
	}

	/// <summary>
	/// KeyNummernVorhanden is kept by reference, so later changes to the caller's array show up
	/// here.
	/// </summary>
	public struct SetInformationenImPanelSelektiertStruct
	{
		public string SetName;

		public int[] KeyNummernVorhanden;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SetInformationenImPanelSelektiertStruct(string setName, int[] keyNummernVorhanden)
		{
			SetName = setName;
			KeyNummernVorhanden = keyNummernVorhanden;
		}
	}

	/// <summary>
	/// A class with no constructor: each position starts at zero until set.
	/// </summary>
	public class ColumnRowsRahmenPositionen
	{
		public int ColStart;

		public int RowStart;

		public int ColEnd;

		public int RowEnd;
	}

	/// <summary>
	/// bratezaLMUpLoValsArray stays null until a caller assigns it; the class does nothing to
	/// relate it to bratezaLMUpPos.
	/// </summary>
	public class bratezaLMUpLoStruct
	{
		public int[] bratezaLMUpLoValsArray;

		public int bratezaLMUpPos;

		public ColumnRowsBoth ColOderRow;
	}

	/// <summary>
	/// The three properties pass values through to their backing fields unchanged, with no range or
	/// null check.
	/// </summary>
	public class EingefuegterUngesicherterTextStruct
	{
		private int zeile;

		private int positionInZeile;

		private string text;

		public int Zeile
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.zeile;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.zeile = value;
			}
		}

		public int PositionInZeile
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.positionInZeile;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.positionInZeile = value;
			}
		}

		public string Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.text = value;
			}
		}
	}

	/// <summary>
	/// Laenge is stored on its own and is not derived from GeloeschterText, so nothing here keeps
	/// the two in agreement.
	/// </summary>
	public class GeloeschterUngesicherterTextStruct
	{
		private int zeile;

		private int positionInZeile;

		private int laenge;

		private string geloeschterText;

		public int Zeile
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.zeile;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.zeile = value;
			}
		}

		public int PositionInZeile
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.positionInZeile;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.positionInZeile = value;
			}
		}

		public int Laenge
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.laenge;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.laenge = value;
			}
		}

		public string GeloeschterText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.geloeschterText;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.geloeschterText = value;
			}
		}
	}

	/// <summary>
	/// Six int positions filled in argument order; a default instance has all six at zero.
	/// </summary>
	public struct FehlerContainerPositionsStruct
	{
		public int FehlerNrPos;

		public int FilePos;

		public int LinePos;

		public int RowPos;

		public int BratezaErrorPos;

		public int BratezaErrorDescriptionPos;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FehlerContainerPositionsStruct(int fehlerNrPos, int filePos, int linePos, int rowPos, int bratezaErrorPos, int bratezaErrorDescriptionPos)
		{
			FehlerNrPos = fehlerNrPos;
			FilePos = filePos;
			LinePos = linePos;
			RowPos = rowPos;
			BratezaErrorPos = bratezaErrorPos;
			BratezaErrorDescriptionPos = bratezaErrorDescriptionPos;
		}
	}

	/// <summary>
	/// Five int positions filled in argument order; a default instance has every position at zero.
	/// </summary>
	public struct SetParVarGridContainerPositionsStruct
	{
		public int SymbolNrPos;

		public int SymbolNamePos;

		public int SymbolTypPos;

		public int NrRecsPos;

		public int SymbolDescriptionPos;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SetParVarGridContainerPositionsStruct(int symbolNrPos, int symbolNamePos, int symbolTypPos, int nrRecsPos, int symbolDescriptionPos)
		{
			SymbolNrPos = symbolNrPos;
			SymbolNamePos = symbolNamePos;
			SymbolTypPos = symbolTypPos;
			NrRecsPos = nrRecsPos;
			SymbolDescriptionPos = symbolDescriptionPos;
		}
	}

	/// <summary>
	/// A class without a constructor, so both name strings start out null until assigned.
	/// </summary>
	public class MutterdateiNameUndSubdateiNameStruct
	{
		public string MutterdateiName;

		public string SubdateiName;

		public CommentsStruct Comments;
	}

	/// <summary>
	/// All three strings are stored as given, including null.
	/// </summary>
	public struct MutterdateiNameUndCommandLineOptionsStruct
	{
		public string MutterdateiName;

		public string MutterdateiFarbe;

		public string CommandLineOptions;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MutterdateiNameUndCommandLineOptionsStruct(string mutterdateiName, string mutterdateiFarbe, string commandLineOptions)
		{
			MutterdateiName = mutterdateiName;
			MutterdateiFarbe = mutterdateiFarbe;
			CommandLineOptions = commandLineOptions;
		}
	}

	/// <summary>
	/// Two strings filled in argument order, so swapping the parent and file names at a call site
	/// still compiles.
	/// </summary>
	public struct MutterDateiUndDateiName
	{
		public string MutterDateiName;

		public string DateiName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MutterDateiUndDateiName(string mutterDateiName, string dateiName)
		{
			MutterDateiName = mutterDateiName;
			DateiName = dateiName;
		}
	}
}
