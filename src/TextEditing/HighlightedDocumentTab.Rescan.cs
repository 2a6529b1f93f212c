namespace TextEditing {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using SourceAnalysis;
    using GmsManager;
    internal partial class HighlightedDocumentTab : DocumentTab {
        internal void BJAAOAFCHNGAADHGOKOOKMEKOEHFECEDNDFL(CommentsStruct wes) {
            AAIEGCBPGGGDGMGHOBHNBNEPLPOGGAKJLGBM = new List<Tuple<int, int>>();
            try {
                // The whole text is scanned from row 0. On a nonzero result, the two follow-up
                // steps below are skipped.
                if (LMHNEEGCJOKGGDOHPOECCHMIDEMPFJGJENCL(0, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count, ReservedSuchTyp.OnlyLoopDefinitionInit, wes) != 0) {
                    return;
                }
            } catch (Exception exc) {
                AppShell.ErrorLog.bdt(exc, "Error 1018", this, Severity.Normal);
                return;
            }
            NPFAMJEGILJBLCJHJLOKPEPJHEPJHIEHNJLO(true, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count, wes, out int _, out int _, false);
            ODNAAPPMBHPLEOEABPGDHBEBAGFDAPKMPGJG(wes);
        }

        private ErrorType GGEAOPBIFECELAOIJNBAFPOKCDCAJIJKNIOG(int startRow, int endRow, List<RowPosStartEndeStruct> NeuUeberpruefteRowsUndPos, bool GmsManagerSystem) {
            try {
                AAIEGCBPGGGDGMGHOBHNBNEPLPOGGAKJLGBM = new List<Tuple<int, int>>();
                int i = startRow;
                // With no re-checked ranges, or a single-row range, the whole range is scanned in
                // one call.
                if (startRow == endRow || NeuUeberpruefteRowsUndPos == null || NeuUeberpruefteRowsUndPos.Count == 0) {
                    if (LMHNEEGCJOKGGDOHPOECCHMIDEMPFJGJENCL(startRow, endRow, ReservedSuchTyp.LoopDefinitionNeuSuchenInZeilen, OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO) != 0) {
                        return ErrorType.CalculationError;
                    }
                } else {
                    int NeuSucheIndex = 0;
                    int lastRoEndIndex = -1;
                    // Only the gaps between the re-checked ranges are scanned. Example: startRow
                    // 2, endRow 10, one range from row 5 column 0 to the end of row 7. Rows 2..4
                    // are scanned, then rows 8..10, and i becomes 11.
                    while (i <= endRow) {
                        bool end = false;
                        int j;
                        if (NeuSucheIndex >= NeuUeberpruefteRowsUndPos.Count) {
                            j = endRow;
                        } else if (NeuUeberpruefteRowsUndPos[NeuSucheIndex].RowNrStart <= lastRoEndIndex) {
                            j = -1;
                            end = true;
                        } else if (NeuUeberpruefteRowsUndPos[NeuSucheIndex].PosInZeileStart == 0) {
                            j = NeuUeberpruefteRowsUndPos[NeuSucheIndex].RowNrStart - 1;
                            if (j < i) {
                                end = true;
                            }
                        } else {
                            j = NeuUeberpruefteRowsUndPos[NeuSucheIndex].RowNrStart;
                        }
                        if (!end && LMHNEEGCJOKGGDOHPOECCHMIDEMPFJGJENCL(i, j, ReservedSuchTyp.LoopDefinitionNeuSuchenInZeilen, OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO) != 0) {
                            return ErrorType.CalculationError;
                        }
                        lastRoEndIndex = j;
                        if (NeuSucheIndex >= NeuUeberpruefteRowsUndPos.Count) {
                            i = endRow + 1;
                        } else {
                            // If the checked range ends at or past the end of its row, scanning
                            // resumes on the next row. Otherwise the rest of that row is still
                            // unchecked and is scanned again. The Count test keeps the row index
                            // inside the list.
                            if (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count > NeuUeberpruefteRowsUndPos[NeuSucheIndex].RowNrEnde && HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[NeuUeberpruefteRowsUndPos[NeuSucheIndex].RowNrEnde].Length <= NeuUeberpruefteRowsUndPos[NeuSucheIndex].PosInZeileEnde) {
                                i = NeuUeberpruefteRowsUndPos[NeuSucheIndex].RowNrEnde + 1;
                            } else {
                                i = NeuUeberpruefteRowsUndPos[NeuSucheIndex].RowNrEnde;
                            }
                        }
                        NeuSucheIndex++;
                    }
                }
                NPFAMJEGILJBLCJHJLOKPEPJHEPJHIEHNJLO(false, endRow, OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, out _, out _, GmsManagerSystem);
                return ErrorType.none;
            } catch (Exception exc) {
                AppShell.ErrorLog.bdt(exc, "Error 1007", this, Severity.Normal);
                return ErrorType.CalculationError;
            }
        }

        private ErrorType MCBNMDFIKNHMBHDCFNBODDFLALOLGAIJMNJH(bool newUeberpruefung, int startRow, int endRow, int eigentlicherStartRow, int eigentlicheEndRow, int startpos, int endePos, string includierteSuchworte, string excludierteSuchworte, string[] includierteWoerter, string[] excludierteWoerter, int startRowZuLoeschendeNeuSuche, int endeRowZuLoeschendeNeuSuche, bool reservedBool, HashSet<char> ListeVonTrennungsZeichen, int findRowBegin, int findRowEnd) {
            DJHKPDBOAINBCJFJACOKOAAEDIIGADOPBEBG = Stopwatch.StartNew();
            // Without this object there is nothing to rescan, so the method counts as successful.
            if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() == null) {
                return ErrorType.none;
            }
            new LoopHeaderScanner();
            new DeclarationAnalyzer();
            try {
                // findRowBegin - findRowEnd is the row shift of the edit. A nonzero result ends
                // the method with ErrorType.none, not with an error.
                if (OHHNIOFAELICEFIBJEGJKELOILBNIMKLIKCD(newUeberpruefung, startRow, endRow, eigentlicherStartRow, eigentlicheEndRow, startpos, endePos, includierteWoerter, excludierteWoerter, findRowBegin - findRowEnd, true) != 0) {
                    return ErrorType.none;
                }
            } catch (Exception exc) {
                AppShell.ErrorLog.bdt(exc, "Error 1004", this, Severity.Normal);
                return ErrorType.CalculationError;
            }
            int LoopDefEndRowSave = MathBase.Min(endRow, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1);
            // Quote characters in any search word change how the scanner counts. Only this flag is
            // passed on, not which quote was found.
            bool inHohenCount = includierteSuchworte.Contains('\"') || includierteSuchworte.Contains('\'') || excludierteSuchworte.Contains('\"') || excludierteSuchworte.Contains('\'');
            int zeilenEnde = eigentlicheEndRow;
            int zeilenPos = startpos;
            string zeilenText = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.APEFFOMLEJDLDKMDKINOMADNGMPLKOPPOBDL(newUeberpruefung, POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, ref zeilenEnde, ref zeilenPos, new char[] { ' ' });
            CommentFoldingAnalyzer.IALCPNBMPELPKAHAKEGCDJOOBFAJPEOKAAJJ(this, ref DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD, includierteWoerter, excludierteWoerter, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK - GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, startRow, endRow, eigentlicherStartRow, eigentlicheEndRow, startpos, endePos, newUeberpruefung);
            CommentFoldingAnalyzer.IALCPNBMPELPKAHAKEGCDJOOBFAJPEOKAAJJ(this, ref BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD, includierteWoerter, excludierteWoerter, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK - GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, startRow, endRow, eigentlicherStartRow, eigentlicheEndRow, startpos, endePos, newUeberpruefung);
            bool breakN;
            // The scanner widens startRow for the rescan; the declaration shift below needs the
            // edit's own first row.
            int editStartRow = startRow;
            new CommentFoldingAnalyzer(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, this, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC, findRowBegin - findRowEnd, findRowEnd, ref startRow, endRow, eigentlicherStartRow, out int DeklarationsNummerZeilenRow, eigentlicheEndRow, startpos, endePos, ref AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG, ref FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI, ref BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON, ref NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, ref DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, ref BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, out breakN, includierteSuchworte, excludierteSuchworte, includierteWoerter, excludierteWoerter, zeilenText, zeilenEnde, newUeberpruefung, inHohenCount);
            MathBase.Min(DeklarationsNummerZeilenRow, IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM + EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 1);
            // The end of the rescan follows the declaration row found by the scanner, clamped to
            // the last row index.
            LoopDefEndRowSave = MathBase.Min(DeklarationsNummerZeilenRow, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1);
            NIHOPBNFMHMFEHCBDHGMKAMPCABNECECKLHB = new List<DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct>();
            if (!breakN) {
                DeclarationRecheck neuSuche = new DeclarationRecheck(this, newUeberpruefung, editStartRow, endRow, eigentlicherStartRow, LoopDefEndRowSave, findRowBegin, findRowEnd, eigentlicheEndRow, startpos, endePos, includierteSuchworte, excludierteSuchworte, includierteWoerter, excludierteWoerter, newUeberpruefung, ListeVonTrennungsZeichen, breakN);
                new LoopParameterPreparer().MJLMJHLFBFIDCKDJDEGDPNOAHOCBENGJMABI(this, newUeberpruefung, startRow, endRow, eigentlicherStartRow, findRowBegin, findRowEnd, eigentlicheEndRow, startpos, endePos, includierteSuchworte, excludierteSuchworte, includierteWoerter, excludierteWoerter, ListeVonTrennungsZeichen);
                // If neuSuche sets neither flag, the plain range startRow..LoopDefEndRowSave is
                // rescanned.
                int neuStartRow = !neuSuche.CDHAIPMCGPLACIHKMDBPKEPNMEBHMMHDPPAB && !neuSuche.IDFJBOICPPKLAGBNPPFMGIAHLOJAPNDJHIEN ? startRow : neuSuche.MDBPCHODOAGHMKKJKFPFCECLFLEDKPPDMLKL;
                // The new end row is kept between eigentlicherStartRow and the last row of the
                // text.
                int neuEndRow = !neuSuche.CDHAIPMCGPLACIHKMDBPKEPNMEBHMMHDPPAB && !neuSuche.IDFJBOICPPKLAGBNPPFMGIAHLOJAPNDJHIEN ? LoopDefEndRowSave : MathBase.Min(MathBase.Max(eigentlicherStartRow, neuSuche.BIKIBPKKKBCHBOPNOBDDPGOIALBMFKMKBNDM), HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1);
                if (GGEAOPBIFECELAOIJNBAFPOKCDCAJIJKNIOG(neuStartRow, neuEndRow, neuSuche.EDNMHHKOHOGFKLAANACCDFIENMBANEMPLMNB, breakN) != 0) {
                    return ErrorType.CalculationError;
                }
            } else {
                int begin;
                int end;
                SearchAndReplace.BinarySearchCompare.OBOIPPFPHNGJANOBGDIFOIMHHIPLLNIMGGGP(HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF, startRow, out begin, out _, true);
                SearchAndReplace.BinarySearchCompare.OBOIPPFPHNGJANOBGDIFOIMHHIPLLNIMGGGP(HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF, LoopDefEndRowSave, out _, out end, true);
                // When no entry matches a row, the range widens to the list start or end.
                // Everything from there is removed and searched again.
                if (begin == -1) {
                    begin = 0;
                }
                if (end == -1) {
                    end = HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Count - 1;
                }
                int end1 = end + 1;
                // Entries after the rescanned range keep their declarations and are only moved by
                // the row shift. Example: findRowBegin 12 and findRowEnd 10 move each later entry
                // down two rows.
                for (int i = end1; i < HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Count; i++) {
                    DeklarationsSystemNameUndDeklarationenStruct temp = HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[i];
                    temp.ZeileSystemNameAbs += findRowBegin - findRowEnd;
                    // The tuple is rebuilt because its items cannot be assigned. Only the row
                    // changes; Item2 and Item3 are kept.
                    temp.PositionSystemName = new Tuple<int, int, int>(temp.ZeileSystemNameAbs, temp.PositionSystemName.Item2, temp.PositionSystemName.Item3);
                    // Each declaration item points back to its entry, so these links are set to
                    // the shifted copy.
                    for (int j = 0; j < temp.DeklarationsInformationenListe.Count; j++) {
                        temp.DeklarationsInformationenListe[j].DeklarationsSystemNameUndDeklarationen = temp;
                    }
                    // The entry is changed as a local copy, so it has to be stored back into the
                    // list.
                    HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[i] = temp;
                }
                // The shift loop above must run before this removal, because it addresses the
                // later entries by index from end + 1; removing first would move them to lower
                // indices.
                HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.RemoveRange(begin, end - begin + 1);
                NIHOPBNFMHMFEHCBDHGMKAMPCABNECECKLHB = new List<DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct>();
                AAIEGCBPGGGDGMGHOBHNBNEPLPOGGAKJLGBM = new List<Tuple<int, int>>();
                if (LMHNEEGCJOKGGDOHPOECCHMIDEMPFJGJENCL(startRow, LoopDefEndRowSave, ReservedSuchTyp.LoopDefinitionNeuSuchenInZeilen, OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO) != 0) {
                    return ErrorType.CalculationError;
                }
                NPFAMJEGILJBLCJHJLOKPEPJHEPJHIEHNJLO(false, LoopDefEndRowSave, OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, out _, out _, breakN);
            }
            ODNAAPPMBHPLEOEABPGDHBEBAGFDAPKMPGJG(OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO);
            return ErrorType.none;
        }

        private bool KBAIOHODJBJFCKGLPPJCLGEDENJMKKIAPNOB(bool GmsManagerSystem, int startRow, int endRow, int eigentlicherStartRow, int eigentlicheEndRow, int startpos, int endePos, string[] includierteWoerter, string[] excludierteWoerter) {
            try {
                if (OHHNIOFAELICEFIBJEGJKELOILBNIMKLIKCD(GmsManagerSystem, startRow, endRow, eigentlicherStartRow, eigentlicheEndRow, startpos, endePos, includierteWoerter, excludierteWoerter, -GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, false) != 0) {
                    return false;
                }
            } catch (Exception exc) {
                AppShell.ErrorLog.bdt(exc, "Error 1012b", this, Severity.Normal);
                return false;
            }
            // A nonzero shift makes the method clear rows startRow..endRow and return false. True
            // is returned only when the shift is zero and the call above succeeded.
            if (GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL != 0) {
                FKIFODDOOOJFNFNLCFOMBIOMFANIJGCKOPNI(startRow, endRow);
                return false;
            }
            return true;
        }

        internal ResultTrueFalseError AJOIPBABCJHHOPCOLFICMGALOGLEAICGLICB(bool GmsManagerSystem, int startRow, int endRow, int eigentlicherStartRow, int eigentlicheEndRow, int startpos, int endePos, string includierteSuchworte, string excludierteSuchworte, int findRowBegin, int findRowEnd, int startRowZuLoeschendeNeuSuche, int endeRowZuLoeschendeNeuSuche) {
            AAIEGCBPGGGDGMGHOBHNBNEPLPOGGAKJLGBM = new List<Tuple<int, int>>();
            if (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count == 0) {
                return ResultTrueFalseError.ResultFalse;
            }
            // Search words are separated by '\r'.
            String[] excludierteWoerter = excludierteSuchworte.Split('\r');
            // "\b" stands for no include words. After this, the split below gives one empty word.
            if (includierteSuchworte == "\b") {
                includierteSuchworte = "";
            }
            String[] includierteWoerter = includierteSuchworte.Split('\r');
            HashSet<char> ListeVonTrennungsZeichen = SourceScanner.ADOJCFNNDPMNIMKNIBMIMNIHEKBNCMAGFPME(includierteSuchworte, excludierteSuchworte, true);
            try {
                if (startRowZuLoeschendeNeuSuche == 0 && BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON.Count == 0) {
                    // An empty document has already returned, so this value is always greater than
                    // zero. The condition below is then true and
                    // GHBAPNOJOJHEFBBAJIBMJHCPAKBMLJKNKBAJ always runs in this case.
                    startRowZuLoeschendeNeuSuche = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count;
                }
                if (MCBNMDFIKNHMBHDCFNBODDFLALOLGAIJMNJH(GmsManagerSystem, startRow, endRow, eigentlicherStartRow, eigentlicheEndRow, startpos, endePos, includierteSuchworte, excludierteSuchworte, excludierteWoerter, includierteWoerter, findRowBegin, findRowEnd, false, ListeVonTrennungsZeichen, startRowZuLoeschendeNeuSuche, endeRowZuLoeschendeNeuSuche) != 0) {
                    return ResultTrueFalseError.ResultError;
                }
            } catch (Exception exc) {
                // The exception is only logged; the method continues and still returns ResultTrue.
                AppShell.ErrorLog.bdt(exc, "Error 1013c", this, Severity.Normal);
            }
            if (includierteSuchworte != "" || startRowZuLoeschendeNeuSuche != 0 || endeRowZuLoeschendeNeuSuche != 0) {
                GHBAPNOJOJHEFBBAJIBMJHCPAKBMLJKNKBAJ(startRow);
            }
            return ResultTrueFalseError.ResultTrue;
        }

        /// <summary>
        /// New list instances are assigned rather than cleared, so any holder of an old list keeps
        /// its contents.
        /// </summary>
        internal void CFAHMHOOIAONMOKJGMLKBHFADIIPBHIOKMFJ() {
            BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC = new List<CodeFoldingPositionStruct>();
            FFPDDLGJMAOFEGFBKGJAFDJJOHHPNLEIHDFM = new List<LoopInformationenStruct>();
            FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI = new List<List<int>>();
            NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO = new List<CommentPositionenStruct>();
            AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG = new List<List<Tuple<int, int>>>();
            HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF = new List<DeklarationsSystemNameUndDeklarationenStruct>();
            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC = new List<CodeFoldingPositionStruct>();
            BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON = new List<List<Tuple<int, CommentTyp>>>();
        }
    }
}
