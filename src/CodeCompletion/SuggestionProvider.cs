using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Eto.Forms;
using Eto.Drawing;
using GmsManager;
using System.Collections.Generic;
using System.Linq;

namespace CodeCompletion
{
	internal partial class SuggestionProvider : SourceAnalysis.SourceScanner
	{
		#region Felder

		private TextEditing.HighlightedDocumentTab EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM;

		private Eto.Forms.UITimer HHAGOEIJHIONHOPFHGMALPAJOKCKKNBPOCEM;
		private Eto.Forms.UITimer FHKOHLCNEINKDNEEOFPHEFOPJDJCHPLMNMNA;

		private List<DeklarationsSystemNameUndDeklarationenStruct> JKCJPMBEBBKINMCBFGBMNOPKCFDFPEOLALIG;
		private Dictionary<string, BratezaSymbolVereinfachtStruct> BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN;
		private List<LoopInformationenStruct> FFPDDLGJMAOFEGFBKGJAFDJJOHHPNLEIHDFM;
		private Tuple<int, int> BBPEAHCIDDDFBEBNCHFDBKDFKCDMJNONODHN;

		private bool istAufgeraeumt;

		internal WortvorschlagsListeIndexMarkierenTyp FHHHHHEKIAHEBGONJNJOMJMJBPCMACBACFAB;
		internal BratezaSymboleZuBeruecksichtigen zuBeruecksichtigendeSymbole;

		//Numeric
		private int ersterWert;
		private int zweiterWert;
		internal int GPLGMOEOKFOHCDPHKJANPCLLCGACLLMANFGL;
		private int dritterWert;
		private int vierterWert;
		private int fuenfterWert;
		internal int anzahlListeneintraege;
		internal int anzahlMitLocals;

		//Strings
		internal string JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH;
		private static string EJNFFGHLBAGPFPCJHGNHKHMNEEOGEHGOCIEJ;
		private static string HINJPNEAAEKONHGFINEDLOAKEILOPKFPEMJD;
		private string ersterText;
		private string zweiterText;
		private string aktuellerEbenenname;
		internal string NBMNOJLDLBDGPHLOIGOEINKDGDFAMFLNHPJL;
		internal string dritterText;
		private string vierterText;
		private string fuenfterText;
		#endregion

		#region -[Processing]-

		/// <summary>Teilt die ListBox-Inhalte in Abgrenzungen zum Unter- und Oberteil auf.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<string> ErstelleWortliste()
		{
			try
			{
				//Arbeitsliste wird intellingent zusammengebaut:
				List<string> wortliste = new List<string>();

				// The sets are null after Dispose, so each part of the list is only added when its
				// set still exists.
				if(GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE != null)
				{
					//Prüfung auf Existenz zuvor eingefügter Platzhalter, die zuvor eingefügt werden
					if(GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.Contains("**UELERR**"))
					{
						//Entfernt das Fehler-Platzhalter Element
						GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.Remove("**UELERR**");
					}

					// Set order is not fixed, which is why each part is copied to a list and
					// sorted on its own.
					wortliste = GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.ToList();

					 if(wortliste.Count>0)
					{
						//Entfernung der nicht erwünschten Zeichen
						if(wortliste[0].ToUpper()==("\"" + Base.ValueName.ToUpper() + "\"") || (wortliste[0].ToUpper()==
							("'" + Base.ValueName.ToUpper() + "'")))
						{
							//Vermeidet die doppelte Ausgabe des eigenen Namens
							wortliste.RemoveAt(0);
						}
					}

					//Alphabetische Sortierung der Liste
					wortliste.Sort();
				}

				// Entries before this count are the matching words; anzahlMitLocals marks where
				// the sorted locals end and the remaining words begin. Example: 5 words and 3
				// locals give 5 and 8.
				anzahlListeneintraege = wortliste.Count;

				if(LJIPIGKHBFNLDCODNGFCNJIJEGHMKMKEFBPH != null)
				{
					//Bindung der 'Locals'
					List<string> locals = LJIPIGKHBFNLDCODNGFCNJIJEGHMKMKEFBPH.ToList();

					//Prüfung auf Existenz zuvor eingefügter Platzhalter, die zuvor eingefügt werden
					if(locals.Contains("**UELERR**"))
					{
						//Entfernt das Fehler-Platzhalter Element
						locals.Remove("**UELERR**");
					}

					//Sortiert die Locals alphabetisch
					locals.Sort();

					wortliste.AddRange(locals);
				}

				anzahlMitLocals = wortliste.Count;

				if(OGFJGDMIBOPKKEGKMJPOAFDDNOIKIEBDFFIN != null)
				{
					List<string> weitere = OGFJGDMIBOPKKEGKMJPOAFDDNOIKIEBDFFIN.ToList();
					weitere.Sort();
					wortliste.AddRange(weitere);
				}

				//Rückgabe des Buffers:
				return wortliste;
			}
			catch(Exception ex)
			{
				// On any failure an empty list is returned so the suggestion view stays usable.
				AppShell.ErrorLog.bdt(ex,"Error 15300",this.EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM,Severity.Normal);
				return new List<string>();
			}
		}

		/// <summary>
		///  Setter der Eigenschaft [aktuellerEbenenname]
		/// </summary>
		/// <param name="ebenenname"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AktuellerEbenennameSetzen(string ebenenname)
		{
			try
			{
				//Übergabe des Ebenenwerts
				this.aktuellerEbenenname=ebenenname;
			}
			catch(Exception ex)
			{
				//Fehlerbehandlung
				AppShell.ErrorLog.bdt(ex,"Error 15301",this.EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM,Severity.Normal);

				//Wenn Fehler, dann Übergabe eines leeren Strings
				this.aktuellerEbenenname="";
			}
		}
		#endregion

		#region  -[Dispose]-

		/// <summary>
		/// Destruktor, der das Dispose ausführt.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		~SuggestionProvider()
		{
			// The finalizer passes false, so the timers are not released there.
			this.Dispose(false);
		}

		/// <summary>
		///  Führt Programmbedingte Abschlussarbeiten und Aufräumarbeiten durch
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			//Verarbeitet die aufräumenden Maßnahmen
			this.Dispose(true);
			//Unterdrückt die Finalisierung durch den Garbage-Kollektor
			GC.SuppressFinalize(this);
		}

		/// <summary>
		///  Führt Programmbedingte Abschlussarbeiten und Aufräumarbeiten durch
		/// </summary>
		/// <param name="timerFreigeben">true: die Timer werden ebenfalls freigegeben</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Dispose(bool timerFreigeben)
		{
			//Bereits aufgeräumt: nichts weiter zu tun
			if(this.istAufgeraeumt)
			{
				// A second call does nothing, so Dispose may be called more than once.
				return;
			}

			//Prüft den Parameter auf true:
			if(timerFreigeben)
			{
				//Löscht die Timers
				this.HHAGOEIJHIONHOPFHGMALPAJOKCKKNBPOCEM.Elapsed-=new EventHandler<EventArgs>(this.PDFICPBFNOENEDMABNPACBLMECIBEJANINAA);
				// The handler is detached before disposal so no tick can reach this object
				// afterwards.
				this.HHAGOEIJHIONHOPFHGMALPAJOKCKKNBPOCEM.Dispose();

				this.FHKOHLCNEINKDNEEOFPHEFOPJDJCHPLMNMNA.Elapsed-=new EventHandler<EventArgs>(this.GKPDBAKMLOODOGOLCNLJLCCCFFOLDBLMEPFK);
				this.FHKOHLCNEINKDNEEOFPHEFOPJDJCHPLMNMNA.Dispose();
			}

			//Löscht die Strings
			this.GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE=null;

			//Löscht die Listen
			if(this.LJIPIGKHBFNLDCODNGFCNJIJEGHMKMKEFBPH!=null)
			{
				this.LJIPIGKHBFNLDCODNGFCNJIJEGHMKMKEFBPH=null;
			}

			if(this.OGFJGDMIBOPKKEGKMJPOAFDDNOIKIEBDFFIN!=null)
			{
				this.OGFJGDMIBOPKKEGKMJPOAFDDNOIKIEBDFFIN=null;
			}

			//Löscht alle übrigen Instanzen
			this.HHIDNMCECAKOMBJOMNHJALMEGCAONENCJOKN=null;
			this.NBNMKALFNCFLOKGMJKADEKBIKGCEMIBBOACD=null;
			this.OBGINNIDLINNOKGBHGECPEBEPEPCJCEKCAMD=null;
			this.HPFMAIFKFPKHPDEILFGFGGPJBPNAEKKNEAKP=null;
			this.CKFDBNNKJBNCBGALIHLDPFBMOAOFOLELDOIG=null;
			this.JKCJPMBEBBKINMCBFGBMNOPKCFDFPEOLALIG=null;

			//Markiert die Aufräumarbeiten als abgeschlossen
			istAufgeraeumt=true;
		}
		#endregion

		#region  -[AuflistenNachDataSetListe]-

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<object> EinzelwortAlsListe(string wort)
		{
			// A word containing a space yields null instead of a one-element list.
			return (wort.IndexOf(' ')==-1) ? new List<object> {wort} : null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<object> DatentypBehandeln(string wort)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DreipunktListeVerarbeiten()
		{
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<string> ODENHPDFPGJJKDBNNCHJEDFGKJHNNEJMCJJG(ref List<string> woerter)
		{
			//Ausgabeobjekte in der Initialisierung zuweisen:
			GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE=new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
			OGFJGDMIBOPKKEGKMJPOAFDDNOIKIEBDFFIN=new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
			LJIPIGKHBFNLDCODNGFCNJIJEGHMKMKEFBPH=new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);

			//Auslösungsfreistellung: Nur, wenn der Eintrag eine Anzeige beinhaltet, wird eine neue Anforderungsliste erzeugt:
			if(this.JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.Length==0||this.JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH[0]==
				DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO.CommentFirstPlaceChar)
			{
				//Rückgabe einer leeren Liste
				return new List<string>();
			}

			//Falls eine Null-Referenz vorlegt, die ganze Bearbeitung wird abgebrochen
			if(woerter==null)
			{
				// A null word list returns null rather than an empty list, so callers must handle
				// both.
				return null;
			}

			//Differenz zwischen ' ' und {' '} um einen Leerstring in der Liste überhaupt analysieren zu können:
			if(woerter.Count==0)
			{
				// An empty word list becomes a list holding one empty string, so the first and
				// last word below can be read without an index check; both are then "".
				woerter=new List<string> {""};
			}

			//Buffervariablen: erstes und letztes Wort
			string erstesWort=woerter[0].ToUpper();
			string letztesWort=woerter[woerter.Count-1].ToUpper();

			// A line whose trimmed text equals the last word is marked Identisch, any other line
			// NichtIdentisch. The line text is upper-cased when it is read, as the last word is,
			// so a single word matches whatever its case.
			StatementWordMatch vergleich=
				(this.JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.Trim()==letztesWort) ? StatementWordMatch.Identisch:
				StatementWordMatch.NichtIdentisch;

			//Prüfung: Handelt es sich um die Auflösung einer Symboltabellendefinition?
			if(woerter.Count>1)
			{
				//Wenn das Wort enthalten ist, dann wird geprüft, was Wert dran ist:
				if(Base.WortImDictionary(this.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN,erstesWort)&&
					(erstesWort!=DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO.CommentFirstPlaceChar.ToString()))
				{
					//Prüfung, ob tatsächlich die genaue Abgrenzung zutrifft:
					if((woerter.Count==3) && (woerter[1]==(".")))
					{
						// An entry of the form symbol, ".", word is handled with the word after
						// the dot; a line ending in "." is handled below with an empty word.
						NHIHHLNAMFNLFMAANJFIFMACAINIFCEKABDA(erstesWort,letztesWort);
					}
					else if(letztesWort==("."))
					{
						NHIHHLNAMFNLFMAANJFIFMACAINIFCEKABDA(erstesWort,"");
					}
					else
					{
						//Umstellung aller Brateza-Symbole auf Symbolobjekte
						Tuple<BratezaSymbolVereinfachtStruct,BratezaSymbolVereinfachtStruct> symbolPaar=
							BEBDAEIELDGKEDHBADOANEECKDNFBPNIKHNC(woerter);

						//Prüfung auf Existenz einer SV-Verarbeitung
						if(symbolPaar!=null)
						{
							//Symbolobjekt wird dem Fenster übergeben:
							this.EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.NHADDLPENOFFOBOBNFDKIFBFOKCIKFJLJACJ=
								symbolPaar.Item1;

							//Hauptweiternutzung der Liste ist SymbolNameNoUpper
							this.NBMNOJLDLBDGPHLOIGOEINKDGDFAMFLNHPJL=symbolPaar.Item1.SymbolNameNoUpper;

							//SV-Bearbeitung der Brateza-Symboltabellenbearbeitung:
							OBDNKMOMBAHOMGALFNKMOKOPCGGAMCONBABE(symbolPaar,
								erstesWort,letztesWort,vergleich);
						}
					}

					//Listenrückgabe
					return GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.ToList();
				}
				else if(LanguageData.GmsLanguageTables.FHLOGOPMGPECMFMDPDIHLGLPLEMLPAKLMIBI.Contains(erstesWort))
				{
					//Verarbeitung der Loopsbehandlung
					KDAJKIJCENDINHACPBPGDDMHGELBLNKNOMPE(letztesWort,woerter);

					//Listenrückgabe
					return GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.ToList();
				}
				else if(LanguageData.GmsLanguageTables.PNGDEEMKGJADKBJKMKBKGIGOBJBIGPOJBGLG.Contains(erstesWort) ||
							LanguageData.GmsLanguageTables.HFKNIACEDGKBIBINAOGAPHDBKEOCGCMJDHBO.Contains(erstesWort) ||
							LanguageData.GmsLanguageTables.EGADGGCECHJKLDCDOPCPELOANAEIIPDILIDJ.Contains(erstesWort))
				{
					//Verarbeitung der Listenbearbeitung:
					OBDNKMOMBAHOMGALFNKMOKOPCGGAMCONBABE(null,erstesWort,
						letztesWort,vergleich);

					//Listenrückgabe
					return GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.ToList();
				}
				else
				{
					//Processing-Worte behandeln: Mittels switch-Case Analyse
					switch(erstesWort)
					{
						// These operator and bracket tokens as first word all lead to plain name
						// resolution.
						case "$":
						case "=":
						case "-":
						case "+":
						case "*":
						case "/":
						case ",":
						case "(":
						case "{":
						case "[":
							//Verarbeitung erfordert die Listenbearbeitungsauslösung
							OBDNKMOMBAHOMGALFNKMOKOPCGGAMCONBABE(null,erstesWort,
								letztesWort,vergleich);

							//Rückgabe der Liste
							return GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.ToList();
						// A closing bracket is only handled when the line ends with a comma;
						// otherwise control falls through to the checks after the switch.
						case ")":
						case "}":
						case "]":
							//Spezialfall:Abfang für Loop-Namensschema
							if(letztesWort==(","))
							{
								KDAJKIJCENDINHACPBPGDDMHGELBLNKNOMPE(letztesWort,woerter);

								//Rückgabe der Liste
								return GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.ToList();
							}
							break;
						// OPTIONS and OPTION are handled the same way.
						case "OPTIONS":
							//Listenbereich wird vor sich selbst eingebettet
							OBCENKCKFMFFMALEBPBGGGGACIADAKDJKCKK(woerter);

							//Listenrückgabe
							return GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.ToList();
						case "SOLVE":
							//Liste wird zurückgereicht:
							IKAEPGJOAKGAFADHHAMNCMMBHDPEMNHPNDIA(woerter,true);

							//Rückgabe der Liste
							return GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.ToList();
						case "OPTION":
							//Listenbereich wird vor sich selbst eingebettet
							OBCENKCKFMFFMALEBPBGGGGACIADAKDJKCKK(woerter);

							//Rückgabe der Liste
							return GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.ToList();
						case "DISPLAY":
							//Platzhalter-Verarbeitung:
							FPJKGPCMAJGAGEHOMPCEBEDJPBIMHMDFGEGC(GDFIBCLEOIMFECOFHOJFIPIKCLKENMHNLIOM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN,
								letztesWort);
							return GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.ToList();
						case "LOOP":
							//Loop-Verarbeitung:
							KDAJKIJCENDINHACPBPGDDMHGELBLNKNOMPE(letztesWort,woerter);
							//Rückgabe aller Listenelemente:
							return GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.ToList();
					}
				}
			}
			else if(this.JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH[0]=='$')
			{
				//Verarbeitung des Chars:
				PGDEMLDAEMLJEIBGMEJHNNALGJMIJOEOELGO(woerter);
				//Listenrückgabe:
				return GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.ToList();
			}

			//Prüfung, ob das aktuelle Wort keine eigene Liste braucht:
			if(LanguageData.GmsLanguageTables.BHOJCBAPIGDPIFJBGGGPFPFAAMFPDIOFDKOJ.Contains(erstesWort))
			{
				//Listenrückgabe mit freier Liste:
				return new List<string>();
			}

			//Hilfsbedingung: Einzelwörter aufgrund vorheriger Funktionsaufrufe filtern
			if(this.JNDDFAMLOEKCHKNDFLJLEJADDILBJFOCJEOH.Trim().IndexOfAny(Base.Trennzeichen)==-1)
			{
				OBDNKMOMBAHOMGALFNKMOKOPCGGAMCONBABE(null,erstesWort,
					letztesWort,vergleich);

				OBCENKCKFMFFMALEBPBGGGGACIADAKDJKCKK(woerter);

				GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(LanguageData.GmsLanguageTables.JMHEDAHBAFAOOJAMFKDGDJHPFIOMHELCBHOF,
					letztesWort);

				GINIFLHDOCFPBOIILEPNFCMAGFOBOFGDJOIK(LanguageData.GmsLanguageTables.PIILJHFNNENPOMJKHGNPEGNOEMMNEFNJCOKN,
					letztesWort);
			}
			//Dreipunkt-Listen-Verarbeitung
			else if(letztesWort==(".")&&(erstesWort==(".")))
			{
				DreipunktListeVerarbeiten();
			}
			//Überbleibender Fallback:Namensauflösung durchführen:
			else
			{
				OBDNKMOMBAHOMGALFNKMOKOPCGGAMCONBABE(null,erstesWort,
					letztesWort,vergleich);
			}

			//Rückgabe der Arbeitsliste
			return GDNNNHHBGNNJJNMIMBJHDPKPJOEGGBBFOLBE.ToList();
		}
		#endregion
	}
}
