/*
 * Helpers that classify the text around a cursor inside a declaration: they test column ranges and
 * quote pairs, check that no text stands between a definition start and the current line, and
 * locate the bracket, comma or dot that governs a position. CGOLGLPINOGBHLKHCLNGDHFNPCMOJKPKNECE
 * drives the classification: it finds the nearest special character, lets
 * LFIMLNLOLDJKDJJMGLJAGHJCCNNAKOOIEPNB fill the dot and end positions on dot level zero, then
 * resolves brackets and commas. The methods share state only through ref and out parameters, and a
 * value of 0 for endPosition and punktPosition means "not set yet".
 */
using System;
using System.Linq;
using System.Collections.Generic;
using GmsManager;
using SourceAnalysis;

namespace CodeCompletion 
{
	partial class SuggestionProvider : SourceScanner
	{
		/// <summary>
		/// Returns true when pos falls inside any inclusive (start, end) pair recorded for the
		/// line; the list is indexed relative to startwert, so aktuelleZeile must be at least
		/// startwert. Example: pair (3, 7) with pos 7 gives true.
		/// </summary>
		private bool FOCNGHDIOLGAGEBDBHMFBNIOEFEDIBCELHOJ (DeklarationsInformationenStruct DIS, int aktuelleZeile, int pos, int startwert)
		{
			foreach (Tuple<int, int> v in DIS.PositionElementDescriptionZeileStartEnde[aktuelleZeile - startwert])
				if (v.Item1 <= pos && v.Item2 >= pos)
					return true;
			return false;
		}
		
		/// <summary>
		/// The first quote pair that encloses the position wins: the flag turns false and the
		/// position moves to the pair's opening, e.g. pair (4, 10) with position 6 yields 4.
		/// </summary>
		private void QuotesPositionPruefen (ref int positonKlammernAuf, List<Tuple<int, int>> QuotesPaareJeZeile, out bool klammerFreiVorPosition)
		{
			klammerFreiVorPosition = true;
			foreach (Tuple<int, int> kp in QuotesPaareJeZeile)
				if (kp.Item1 <= positonKlammernAuf && kp.Item2 >= positonKlammernAuf)
				{
					klammerFreiVorPosition = false;
					positonKlammernAuf = kp.Item1;
					return;
				}
		}

		/// <summary>
		/// Starts at the absolute line of the definition start (system name line plus relative
		/// symbol line plus start offset) and returns false on the first line before aktuelleZeile
		/// holding non-whitespace; when aktuelleZeile is not past that line the loop never runs and
		/// the result is true.
		/// </summary>
		private bool LGOAOEOIGIEDHHBMEGBPLLKDNPFIAJNMEOLO (DeklarationsInformationenStruct DIS, int aktuelleZeile)
		{
			for (
				int zeile = DIS.DeklarationsSystemNameUndDeklarationen.ZeileSystemNameAbs + DIS.ZeileDeklarationsSymbolRel + DIS.PositionElementeDefinitionsStart.Item1,
					zeilePlus = 0;
				zeilePlus < aktuelleZeile - zeile;
				zeilePlus ++
			)
				if (PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF (zeilePlus + zeile).Trim () != "")
					return false;
			return true;
		}

		/// <summary>
		/// The symbol is looked up in upper case, and only the last entry of its Domains decides
		/// which value is passed on.
		/// </summary>
		private void KEMEMHGPHJIPJPDNDCKBBLHBKCBGEMMNAOAP (DeklarationsInformationenStruct DIS, int zeile, int positionSpalte, string textMath)
		{
			string key = DIS.DeklarationsSymbolName.ToUpper ();
			if (ILMODNEFAPBEMJMKLBFCIIFHMIHFFHDOCPDF.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey (key))
			{
				var mty = ILMODNEFAPBEMJMKLBFCIIFHMIHFFHDOCPDF.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN [key];
				if (mty.Domains.Length > 0 && ILMODNEFAPBEMJMKLBFCIIFHMIHFFHDOCPDF.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD.ContainsKey (mty.Domains [mty.Domains.Length - 1]))
					AMJHLBBNKIAFJBKDBFODNILPLMFAEAFHMHIN (ILMODNEFAPBEMJMKLBFCIIFHMIHFFHDOCPDF.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD [mty.Domains [mty.Domains.Length - 1]], textMath, false);
			}
		}

		private GmsManager.ErrorType CGOLGLPINOGBHLKHCLNGDHFNPCMOJKPKNECE (DeklarationsInformationenStruct DIS, int punktLevel, ref int zeile, ref int pos, int startZeile, ref bool klammerFrei, ref bool klammer80e, ref bool kommaFrei, ref int klammerPosition, ref int punktPosition, ref int endPosition, out bool sonderfall)
		{
			HashSet<char> endZeichenSpezial;
			char buchstabe, buchstabeNachPunkt, buchstabeNachKlammer, klammerGegenstueck;
			int zeileKlammer, posKlammer, zeileKomma, posKomma;
			int punktLevelLokal, maxPosition;
			bool stringinString;

			sonderfall = false;
			endZeichenSpezial = new HashSet<char> { '.', ';', '/', '(', '[', '{', ')', ']', '}' };
			zeileKlammer = zeile;
			posKlammer = pos;
			// Searches into copies so zeile and pos keep the cursor while zeileKlammer and
			// posKlammer hold the special character found.
			KNHLOAEFEPAKJKOGNFMCINPIGFFEFNDKCJLE (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC, FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI, startZeile, DIS.PositionElementeDefinitionsStart.Item2, ref zeileKlammer, ref posKlammer, out buchstabe, endZeichenSpezial, '\n');
			punktLevelLokal = punktLevel;
			stringinString = false;
			if (punktLevel == 0)
			{
				LFIMLNLOLDJKDJJMGLJAGHJCCNNAKOOIEPNB (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC [zeile], zeile, ref pos, ref punktLevelLokal, ref klammerFrei, ref stringinString, ref klammer80e, ref klammerPosition, ref punktPosition, ref endPosition, out sonderfall, out buchstabeNachPunkt);
				// A dot reported as a space, or a special case, ends the work with no error.
				if (buchstabeNachPunkt == ' ' || sonderfall)
					return GmsManager.ErrorType.none;
				maxPosition = MathBase.Max (punktPosition, endPosition);
				// With the bracket on the cursor line both positions are raised to at least the
				// bracket column, e.g. punktPosition 5, endPosition 3, posKlammer 8 gives 8 for
				// both.
				if (zeile == zeileKlammer)
				{
					if (posKlammer == punktPosition && punktPosition > 0)
						pos ++;
					punktPosition = MathBase.Max (maxPosition, posKlammer);
					endPosition = punktPosition;
				}
			}

			// An opening bracket moves the cursor onto it; only a closing bracket continues to the
			// comma and match searches.
			switch (buchstabe)
			{
			case '(':
			case '[':
			case '{':
				zeile = zeileKlammer;
				pos = posKlammer;
				return GmsManager.ErrorType.none;
			case ')':
			case ']':
			case '}':
				break;
			default:
				return GmsManager.ErrorType.none;
			}

			zeileKomma = zeile;
			posKomma = pos;
			// Stopping at a comma or the same closing bracket tells whether the cursor sits in a
			// comma-separated list.
			endZeichenSpezial = new HashSet<char> { ',', buchstabe };
			KNHLOAEFEPAKJKOGNFMCINPIGFFEFNDKCJLE (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC, FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI, startZeile, DIS.PositionElementeDefinitionsStart.Item2, ref zeileKomma, ref posKomma, out buchstabeNachKlammer, endZeichenSpezial, '\n');
			if (buchstabeNachKlammer == ',')
			{
				kommaFrei = false;
				return GmsManager.ErrorType.none;
			}
			if (punktLevel == 0)
				return GmsManager.ErrorType.none;

			// Steps off the closing bracket, wrapping to the previous line's length at column 0,
			// so the next search does not stop on it again.
			if (posKlammer != 0)
				posKlammer --;
			else if (zeileKlammer > 0)
			{
				zeileKlammer --;
				posKlammer = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC [zeileKlammer].Length;
			}
			klammerGegenstueck = WorkspaceCore.TextPassBase.CGAJOHCPHJIMIJDAEMLKGGDDKECBOEOMDAKB [buchstabe];
			endZeichenSpezial = new HashSet<char> { buchstabe, klammerGegenstueck };
			// The search stops at the counterpart or another closing bracket of the same kind;
			// anything but the counterpart yields CalculationError.
			KNHLOAEFEPAKJKOGNFMCINPIGFFEFNDKCJLE (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC, FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI, startZeile, DIS.PositionElementeDefinitionsStart.Item2, ref zeileKlammer, ref posKlammer, out buchstabe, endZeichenSpezial, '\n');
			if (buchstabe != klammerGegenstueck)
				return GmsManager.ErrorType.CalculationError;
			zeile = zeileKlammer;
			pos = posKlammer;
			return GmsManager.ErrorType.none;
		}

		private void LFIMLNLOLDJKDJJMGLJAGHJCCNNAKOOIEPNB (string textMathF, int zeile, ref int pos, ref int punktLevel, ref bool klammerFrei, ref bool stringinString, ref bool klammer80e, ref int klammerPosition, ref int punktPosition, ref int endPosition, out bool sonderfall, out char buchstabe)
		{
			HashSet<char> endZeichenSpezial = new HashSet<char> { '"', '\'', '.', ',', ';', '/' };
			int posAlt, start;
			string vorKlammer, nachKlammer;

			sonderfall = false;
			posAlt = pos;
			SourceScanner.GDIDALAJOFDOAFBCOGBFMGICBCMFADICEDKD (textMathF, FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI [zeile], ref pos, out buchstabe, endZeichenSpezial, '\n', false);
			// On dot level zero, a dot found more than one column away with a space between it and
			// the start is reported as a space.
			if (pos > -1 && pos < textMathF.Length - 1 && posAlt > pos + 1 && punktLevel == 0 && buchstabe == '.' && textMathF.Substring (pos, posAlt - pos + 1).TrimStart ().Contains (' '))
				buchstabe = ' ';

			// On dot level one, the text between the found character and the start marks a special
			// case when it is "SET", or a single opening bracket whose following text, after its
			// first three characters, is only a dot (e.g. "ABC .").
			if (punktLevel == 1 && buchstabe != '"' && buchstabe != '\'')
			{
				start = pos + 1;
				if (posAlt + 1 > start)
				{
					vorKlammer = (textMathF.Length > posAlt + 1) ? textMathF.Substring (start, posAlt + 1 - start) : textMathF.Substring (start);
					vorKlammer = vorKlammer.Trim ();
					if (vorKlammer.ToUpper () == "SET")
					{
						sonderfall = true;
						return;
					}
					if (vorKlammer.Length == 1 && GmsManager.Base.KlammerAufHash.Contains (vorKlammer [0]) && textMathF.Length > posAlt + 1)
					{
						nachKlammer = textMathF.Substring (posAlt + 1).Trim ().ToUpper ();
						if (nachKlammer.Length > 3 && nachKlammer.Substring (3).Trim () == ".")
						{
							sonderfall = true;
							return;
						}
					}
				}
			}

			switch (buchstabe)
			{
			// A line end fixes endPosition if unset: pos on a nonzero dot level, otherwise -1.
			case '\n':
				if (endPosition == 0)
					endPosition = (punktLevel != 0) ? pos : -1;
				stringinString = false;
				return;
			case '"':
			case '\'':
				if (punktLevel != 0)
					return;
				QuotesPositionPruefen (ref pos, AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG [zeile], out klammerFrei);
				if (klammerFrei)
					stringinString = false;
				klammer80e = true;
				klammerPosition = pos;
				return;
			case '.':
				// Only the first dot on level zero is recorded; each dot raises the level.
				if (punktLevel == 0 && punktPosition == 0)
					punktPosition = pos;
				punktLevel ++;
				return;
			default:
				if (endPosition == 0)
					endPosition = pos;
				stringinString = false;
				return;
			}
		}
	}
}
