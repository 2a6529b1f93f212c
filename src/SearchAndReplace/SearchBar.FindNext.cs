/*
 * Finds the next or previous search hit in a document from per-line hit lists, moves the document
 * tab's caret and selection onto it, scrolls the result list to the matching row and colours a
 * search field to show the outcome. LJKEPIDPNCCEPCOFNNJDONBADMLGCMDIDCKM is the entry point: it
 * picks a path from the first list entry, and the plain-text path runs
 * KFKLKLGFDJMFJLCCCBIOMIBCLPJNPNBOKDNP and then LOPBDOKHBBANFEFGKCBGHBBAGBECNDDIDOMO. The
 * dictionary LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM maps a joined search word to its sorted hit
 * list. JoinedLinesWordSearch.ov builds such hits by scanning joined line text, and it reports
 * cancellation and errors through flags instead of throwing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;
using Timer = System.Timers.Timer;
using System.Runtime.CompilerServices;

namespace SearchAndReplace
{
    internal partial class SearchBar : GaldalorManager.Base
    {
        /// <summary>
        /// Returns (line, start column, length) of the chosen hit, or (-1, -1, -1) when none is
        /// found. It finds the entry for the caret's line, picks the word within that line relative
        /// to the caret or selection, and moves to the neighbouring entry when the line has nothing
        /// further in the search direction. NBAOJHIOJKKHEKKGGGODNNCPCHIGGGICLKFA is asked to supply
        /// the list and index whenever the current list can't serve, and a false result from it
        /// ends the search. On success it also writes the hit's line and columns back into pD.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Tuple<int, int, int> KFKLKLGFDJMFJLCCCBIOMIBCLPJNPNBOKDNP(ref string SuchtWortVerknuepft, TextEditing.DocumentTab pD, bool bRichtung, bool FromSelectedPos, GaldalorManager.ReplaceType replace_type, List<LstFileSuchWortStartEndeZeileNummerKlasse> LstFileSuchWortStartEndeZeileNummerListeIn, out TextEditing.DocumentTab pDNew, out int iFoundIndex)
        {
            iFoundIndex = 0;

            pDNew = pD;

            // Without a hit dictionary there is nothing to search, so it fails before any lookup.
            if ( (LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM == null) || (LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.Count==0))
                return new Tuple<int, int, int>(-1, -1, -1);
            
            List<LstFileSuchWortStartEndeZeileNummerKlasse>? lstFileSuchWortStartEndeZeileNummerTemp = null;
            
            // An unknown key leaves list and index to NBAOJHIOJKKHEKKGGGODNNCPCHIGGGICLKFA. A
            // known key is located by a directional search over the whole list for the tab's
            // current line.
            if (!LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.ContainsKey(SuchtWortVerknuepft))
            {
                NBAOJHIOJKKHEKKGGGODNNCPCHIGGGICLKFA(ref pD,LstFileSuchWortStartEndeZeileNummerListeIn, ref lstFileSuchWortStartEndeZeileNummerTemp, ref iFoundIndex, ref SuchtWortVerknuepft, bRichtung, ref FromSelectedPos);
            }
            else
            {
                lstFileSuchWortStartEndeZeileNummerTemp = LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM[SuchtWortVerknuepft];

                iFoundIndex = JKGAOJEIJIEDGOKECNDEDCAKGKLANAJDAIEC(lstFileSuchWortStartEndeZeileNummerTemp,pD.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA,0,lstFileSuchWortStartEndeZeileNummerTemp.Count-1,bRichtung);
            }

            if ( lstFileSuchWortStartEndeZeileNummerTemp == null || lstFileSuchWortStartEndeZeileNummerTemp.Count == 0)
                return new Tuple<int, int, int>(-1, -1, -1);
            
            // An index of -1 or Count means the search ran past either end of the list, so
            // NBAOJHIOJKKHEKKGGGODNNCPCHIGGGICLKFA gets a chance to supply a new list and index
            // before indexing.
            if (iFoundIndex == -1 || iFoundIndex == lstFileSuchWortStartEndeZeileNummerTemp.Count)
            {
                if (!NBAOJHIOJKKHEKKGGGODNNCPCHIGGGICLKFA(ref pD,LstFileSuchWortStartEndeZeileNummerListeIn, ref lstFileSuchWortStartEndeZeileNummerTemp, ref iFoundIndex, ref SuchtWortVerknuepft, bRichtung, ref FromSelectedPos))
                    return new Tuple<int, int, int>(-1, -1, -1);
                
            }

            LstFileSuchWortStartEndeZeileNummerKlasse Ergebnis = lstFileSuchWortStartEndeZeileNummerTemp[iFoundIndex];           
                        
            int iWortZeile = Ergebnis.SuchWortZeile;
            int SuchWortPositionEnde = -1;
            int iAdditionalOffset = -1;
            
            // Only on the caret's own line do column positions matter. On any other line,
            // SuchWortPositionEnde stays -1 and the first or last word of the entry is taken
            // further down.
            if (iWortZeile == pD.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA)
            {
                pD.OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF( (pD.FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || pD.ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO), out var PosAktuellText_Zeile,out var PosAktuellText_Start, out var PosAktuellText_Ende, out var PosAktuellText_Laenge);
                
                int iSpalteZeichen;
                // When the selection sits on this line and this isn't ReplaceNext, the search
                // starts one column past the selection end, or one before it when going backward,
                // so the selected hit isn't found again. ReplaceNext keeps the caret column, so
                // the hit just replaced is checked in place.
                if (PosAktuellText_Zeile == iWortZeile)
                {
                    if (replace_type == GaldalorManager.ReplaceType.ReplaceNext)
                        iSpalteZeichen = pD.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                    else
                        iSpalteZeichen = PosAktuellText_Ende + (bRichtung ? 1 : -1);
                }
                else
                    iSpalteZeichen = pD.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                
                // Gives the index of the word position nearest the start column in the search
                // direction. A value below 0 or at Count means this line has no further word that
                // way.
                int iFoundWortIndex = CNFJHLHECAAFGNODILAMBPJOCHNHKGEPAOPL(Ergebnis, iSpalteZeichen,0,Ergebnis.SuchWortPositionenStart.Count-1, bRichtung);
                
                if (bRichtung == false)
                {
                    // Going backward, a hit that ends exactly at the selection end is the selected
                    // one, so the index steps one further back. For example, start 10 with length
                    // 4 and selection end 14 skips it.
                    if ( (PosAktuellText_Zeile == iWortZeile) && (iFoundWortIndex > -1) && (iFoundWortIndex < Ergebnis.SuchWortPositionenStart.Count))
                    {
                        int SuchWortPositionStart = Ergebnis.SuchWortPositionenStart[iFoundWortIndex];
                        // SuchTextLaenge may be shorter than the position list; any index beyond
                        // it falls back to the length at index 0, and the same fallback is used
                        // wherever a length is read below.
                        int SuchWortPositionLaenge = (iFoundWortIndex < Ergebnis.SuchTextLaenge.Count) ? Ergebnis.SuchTextLaenge[iFoundWortIndex] : Ergebnis.SuchTextLaenge[0];
                        if (SuchWortPositionStart+ SuchWortPositionLaenge == PosAktuellText_Ende)
                            iFoundWortIndex--;
                    }

                }
                
                // When no word qualifies, FromSelectedPos takes the line's last word going forward
                // (first going backward). Otherwise int.MinValue or int.MaxValue is used, so the
                // comparison below always moves to the adjacent entry.
                if ( (iFoundWortIndex >= Ergebnis.SuchWortPositionenStart.Count)  || (iFoundWortIndex < 0)) // Keine Eintraege in Zeile -> naechste Zeile
                {
                    int mu = bRichtung ? Ergebnis.SuchWortPositionenStart.Count - 1 : 0;
                    iAdditionalOffset = Ergebnis.AdditionalInformation == null ? Ergebnis.SuchTextLaenge[ (mu < Ergebnis.SuchTextLaenge.Count) ? mu : 0] : 0;
                    SuchWortPositionEnde = FromSelectedPos ? Ergebnis.SuchWortPositionenStart[mu] + iAdditionalOffset :( bRichtung ? int.MinValue : int.MaxValue);
                }
                else
                {
                    // Entries with AdditionalInformation add no length, so their end column equals
                    // their start.
                    iAdditionalOffset = Ergebnis.AdditionalInformation == null ? Ergebnis.SuchTextLaenge[ (iFoundWortIndex < Ergebnis.SuchTextLaenge.Count) ? iFoundWortIndex : 0] : 0;
                    SuchWortPositionEnde = Ergebnis.SuchWortPositionenStart[iFoundWortIndex] + iAdditionalOffset;
                }
                if (!FromSelectedPos)
                {
                    
                    
                    // Forward, a hit ending at or before the caret column is already behind it;
                    // backward, one ending at or after it is ahead. Both cases, and index -1, move
                    // to the adjacent list entry.
                    if ((iFoundWortIndex == -1) || ((SuchWortPositionEnde <= pD.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD) && bRichtung)
                        || ((SuchWortPositionEnde >= pD.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD) && !bRichtung))
                    {
                        if (bRichtung)
                        {
                            // At the last entry going forward (or at 0 going backward) there is no
                            // neighbour in this list, so NBAOJHIOJKKHEKKGGGODNNCPCHIGGGICLKFA must
                            // supply one.
                            if (iFoundIndex == (lstFileSuchWortStartEndeZeileNummerTemp.Count - 1))
                            {
                                if (!NBAOJHIOJKKHEKKGGGODNNCPCHIGGGICLKFA(ref pD,LstFileSuchWortStartEndeZeileNummerListeIn, ref lstFileSuchWortStartEndeZeileNummerTemp, ref iFoundIndex, ref SuchtWortVerknuepft, bRichtung, ref FromSelectedPos))
                                    return new Tuple<int, int, int>(-1, -1, -1);
                            }
                            else
                                iFoundIndex++;
                        }
                        else
                        {
                            if (iFoundIndex == 0)
                            {
                                if (!NBAOJHIOJKKHEKKGGGODNNCPCHIGGGICLKFA(ref pD,LstFileSuchWortStartEndeZeileNummerListeIn, ref lstFileSuchWortStartEndeZeileNummerTemp, ref iFoundIndex, ref SuchtWortVerknuepft, bRichtung, ref FromSelectedPos))
                                    return new Tuple<int, int, int>(-1, -1, -1);
                            }
                            else
                                iFoundIndex--;
                            if (iFoundIndex == -1)
                                return new Tuple<int, int, int>(-1, -1, -1);
                        }
                        // Resetting the end to -1 makes the step below choose the new entry's
                        // first word going forward or its last word going backward.
                        Ergebnis = lstFileSuchWortStartEndeZeileNummerTemp[iFoundIndex];

                        iWortZeile = Ergebnis.SuchWortZeile;
                        SuchWortPositionEnde = -1;
                    }

                }
            }

            
            // Reached for a line other than the caret's line or after moving to a neighbouring
            // entry. For example, going forward with first start 7 and length 3, the end column is
            // 10.
            if (SuchWortPositionEnde == -1)
            {
                int mu = (bRichtung) ? 0 : Ergebnis.SuchWortPositionenStart.Count - 1;
                iAdditionalOffset = Ergebnis.AdditionalInformation == null ? Ergebnis.SuchTextLaenge[ (mu < Ergebnis.SuchTextLaenge.Count) ? mu : 0] : 0;
                SuchWortPositionEnde = Ergebnis.SuchWortPositionenStart[mu] + iAdditionalOffset;
            }
            
            // Both line fields and both end-column fields take the hit, and
            // MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM takes its start, so a later call continues from
            // here. With end 14 and offset 4, the start is 10.
            pD.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = iWortZeile;
            pD.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = iWortZeile;
            pD.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = SuchWortPositionEnde;
            pD.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = pD.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
            pD.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = SuchWortPositionEnde - (Ergebnis.AdditionalInformation == null ? iAdditionalOffset : 0);

            pDNew = pD;

            // The third item is the hit length for plain entries and 0 for entries with
            // AdditionalInformation.
            return new Tuple<int, int, int>(iWortZeile, pD.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM, Ergebnis.AdditionalInformation == null ? iAdditionalOffset : 0);
        }

        
        
        /// <summary>
        /// Applies a found (line, column, length) to a document tab, passing PosInText by reference
        /// to the second call, then sets Enabled on two members of
        /// DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM. Nothing is applied when
        /// DCFLIKIGKINEBFKMECALDKIICPLPNCJEDKCK yields no index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LOPBDOKHBBANFEFGKCBGHBBAGBECNDDIDOMO(object dokument, Tuple<int, int, int> ZeileSpalte)
        {
            
            int? index = ((TextEditing.DocumentTab)dokument).DCFLIKIGKINEBFKMECALDKIICPLPNCJEDKCK().Value;
            
            if (index == null) return;
            
            int PosInText = index.Value;
            
            ((TextEditing.DocumentTab)dokument).OHCPBAHKAJAHEEKPIHJFEGICNKMBFONDMJAF(ZeileSpalte.Item1, ZeileSpalte.Item2, ZeileSpalte.Item3, false);
            ((TextEditing.DocumentTab)dokument).KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG(((TextEditing.DocumentTab)dokument).FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || ((TextEditing.DocumentTab)dokument).ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO, ref PosInText, true);
            
            ((TextEditing.DocumentTab)dokument).DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
            ((TextEditing.DocumentTab)dokument).DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SearchBar() { _ = IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP(); FIIEMDMGMJLOAKKONMJHEPFGMIAGAJGPGCHG = 10000; }

        /// <summary>
        /// Pairs a word with its list of hit entries.
        /// </summary>
        private struct WordHitLines 
        { 
            internal string LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC; internal List<LstFileSuchWortStartEndeZeileNummerKlasse> FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL; [MethodImpl(MethodImplOptions.NoInlining)] internal WordHitLines(string wort, List<LstFileSuchWortStartEndeZeileNummerKlasse> LstFileSuchWortStartEndeZeileNummerListe) 
            { 
                _ = IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP(); 
                LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC = wort; 
                FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL = LstFileSuchWortStartEndeZeileNummerListe; 
            } 
        }
        
        /// <summary>
        /// Search path for hit lists whose entries carry AdditionalInformation.
        /// PBDIJPFBEEJGIPJCFIIGMEFBCPFPMHHKEIEL reports the found row through SuchtZeile, and a row
        /// of -1 or one past the list is a miss.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MAFADLOAIDPKNPJMAILFKLENFECBOMFGKKFG(string gLGBIFMALFBBKPAHHEGLCDFPHPHMKACAGFKG, List<LstFileSuchWortStartEndeZeileNummerKlasse> LstFileSuchWortStartEndeZeileNummerListeIn, bool bRichtung, bool FromSelectedPos, GaldalorManager.ReplaceType f)
        {
            int SuchtZeile = -1;

            TextEditing.DocumentTab pptL = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL!.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ![gLGBIFMALFBBKPAHHEGLCDFPHPHMKACAGFKG];
            TextEditing.DocumentTab pptLNeu = default;
            
            PBDIJPFBEEJGIPJCFIIGMEFBCPFPMHHKEIEL(LstFileSuchWortStartEndeZeileNummerListeIn, pptL, bRichtung, FromSelectedPos, f, out SuchtZeile, out pptLNeu);
            
            if (( SuchtZeile == -1) || ( SuchtZeile >= LstFileSuchWortStartEndeZeileNummerListeIn.Count))
            {
                // Colours are only changed while GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI isn't busy.
                // Red marks an empty hit list and yellow marks a list with no further match.
                if (!GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.IsBusy)
                {
                    if (LstFileSuchWortStartEndeZeileNummerListeIn.Count == 0)
                        BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN!.BackgroundColor = Colors.Red;
                    else
                        BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN!.BackgroundColor = Colors.Yellow;
                }
                    
                return;
            }
            
        }
        
        /// <summary>
        /// Search path for plain hit lists. It finds the hit, maps it to its row in the result
        /// list, scrolls and marks that row, then moves the document selection onto the hit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PKGOBCCPCKAMGLIHPJPDJOLPBPOCGLGNNIDI(string gLGBIFMALFBBKPAHHEGLCDFPHPHMKACAGFKG, List<LstFileSuchWortStartEndeZeileNummerKlasse> LstFileSuchWortStartEndeZeileNummerListeIn, bool bRichtung, bool FromSelectedPos, GaldalorManager.ReplaceType f)
        {
            int iLine = -1;
            TextEditing.DocumentTab pptL = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL!.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ![gLGBIFMALFBBKPAHHEGLCDFPHPHMKACAGFKG];
            TextEditing.DocumentTab pptLNeu;
            
            Tuple<int, int, int> iWortZeile_Offset = KFKLKLGFDJMFJLCCCBIOMIBCLPJNPNBOKDNP(ref gLGBIFMALFBBKPAHHEGLCDFPHPHMKACAGFKG, pptL, bRichtung, FromSelectedPos, f, LstFileSuchWortStartEndeZeileNummerListeIn, out pptLNeu, out iLine);

            List<LstFileSuchWortStartEndeZeileNummerKlasse> LstFileSuchWortStartEndeZeileNummerListe;
            // iLine indexes the list KFKLKLGFDJMFJLCCCBIOMIBCLPJNPNBOKDNP used. That is the
            // dictionary's list for the key when the dictionary has entries, otherwise the input
            // list, and the entry is read from the same list below.
            if (LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.Count > 0)
            {                
                if ((gLGBIFMALFBBKPAHHEGLCDFPHPHMKACAGFKG == null) || (!LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.ContainsKey(gLGBIFMALFBBKPAHHEGLCDFPHPHMKACAGFKG)))
                {
                    LstFileSuchWortStartEndeZeileNummerListe = new List<LstFileSuchWortStartEndeZeileNummerKlasse>();
                }
                else
                {
                    LstFileSuchWortStartEndeZeileNummerListe = LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM[gLGBIFMALFBBKPAHHEGLCDFPHPHMKACAGFKG];
                }
            }
            else  // FileText
                LstFileSuchWortStartEndeZeileNummerListe = LstFileSuchWortStartEndeZeileNummerListeIn;
      
            // A miss turns the field yellow in both branches, as long as
            // GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI isn't busy.
            if (iWortZeile_Offset.Item1 == -1)  // Wort nicht gefunden
            {
                if (!GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.IsBusy)
                {
                    if (LstFileSuchWortStartEndeZeileNummerListe.Count == 0)
                        BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN!.BackgroundColor = Colors.Yellow;
                    else
                        BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN!.BackgroundColor = Colors.Yellow;
                }
                
                return;
            }

            // Converts the index within the searched list into the position of the same entry
            // within the input list.
            iLine = BinarySearchCompare.LHDBIDMCDEIIDJIJGDIAHAGKBNGIMHNOKJLM(LstFileSuchWortStartEndeZeileNummerListeIn, LstFileSuchWortStartEndeZeileNummerListe[iLine], 0, LstFileSuchWortStartEndeZeileNummerListeIn.Count-1);
            
            
            // When the index-map array exists and covers the position, the row is taken from it.
            if ( (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL!.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN!=null) && ( iLine < LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL!.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN!.Length))
                iLine = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL!.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN![iLine];
            

            //Die Reihenfolge der Zeilen nach der Suche bleibt nur mit einer invertierten Indizierung erhalten
            if (!LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL!.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ)
                iLine = LstFileSuchWortStartEndeZeileNummerListeIn.Count - iLine-1;


            // The list scrolls so the hit row is one below the top, but only when the list holds
            // more rows than EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() returns. Otherwise it stays at
            // 0; row 16 gives 15.
            int scrool_amount = iLine > 0 
                              && (LstFileSuchWortStartEndeZeileNummerListeIn.Count > LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL!.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK())
                              ? iLine -1
                              : 0;
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL!.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(scrool_amount);
            
            // The scroll handler gets the same amount as a ScrollEventArgs offset, so it sees the
            // new position.
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL!.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL!.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA,new ScrollEventArgs(new Point(0,scrool_amount)));
            
            // Exactly one row is marked, using the 1-based row number iLine + 1.
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL!.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(iLine+1,0,iLine+1,5)};
            
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL!.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;

            // White resets any earlier miss colour, and only then is the hit selected in the
            // document.
            BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN!.BackgroundColor = Colors.White;

            LOPBDOKHBBANFEFGKCBGHBBAGBECNDDIDOMO(pptLNeu, iWortZeile_Offset);
        }
        /// <summary>
        /// Entry point for find next and previous. An empty hit list returns at once, and the first
        /// entry's AdditionalInformation picks the search path for the whole list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LJKEPIDPNCCEPCOFNNJDONBADMLGCMDIDCKM(string gLGBIFMALFBBKPAHHEGLCDFPHPHMKACAGFKG, List<LstFileSuchWortStartEndeZeileNummerKlasse> LstFileSuchWortStartEndeZeileNummerListeIn, bool bRichtung, bool FromSelectedPos, GaldalorManager.ReplaceType f)
        {
            

            if (LstFileSuchWortStartEndeZeileNummerListeIn.Count == 0) return;
            _ = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL!.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ![gLGBIFMALFBBKPAHHEGLCDFPHPHMKACAGFKG];
            
            if ( LstFileSuchWortStartEndeZeileNummerListeIn[0].AdditionalInformation == null )
                PKGOBCCPCKAMGLIHPJPDJOLPBPOCGLGNNIDI(gLGBIFMALFBBKPAHHEGLCDFPHPHMKACAGFKG, LstFileSuchWortStartEndeZeileNummerListeIn, bRichtung, FromSelectedPos, f);
            else
                MAFADLOAIDPKNPJMAILFKLENFECBOMFGKKFG(gLGBIFMALFBBKPAHHEGLCDFPHPHMKACAGFKG, LstFileSuchWortStartEndeZeileNummerListeIn, bRichtung, FromSelectedPos, f);
            
        }
        
        /// <summary>
        /// Holds the arguments of one search in fields; the manager argument isn't stored.
        /// </summary>
        private struct SearchSettings
        {
            internal CompileResults.CompileFileInfo LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP;
            internal string[] FHDBPDKOMBFKOCCIPHKDCDIHGCBDAEFDMHPA;
            internal string NPGBCFCAOIBJOMJBCAOGOFKAMGGNAEPJBKEI;
            internal bool LAGHJJJPKKNAGNOHDAMOLLAEAJGNBCCMNLIC;
            internal bool NPEHOBKCPJAACIKNOPLGENEMDEDJEHALPNEJ;
            internal bool BPMDLFJEJLMHEOBJDPCCHOMGPLIFAAGGJGOF;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal SearchSettings(WorkspaceCore.Workspace manager, CompileResults.CompileFileInfo eintrag, string[] woerter, string wort, bool grossKlein, bool option, bool ganzesWort) {
                _ = IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
                LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP = eintrag;
                FHDBPDKOMBFKOCCIPHKDCDIHGCBDAEFDMHPA = woerter;
                NPGBCFCAOIBJOMJBCAOGOFKAMGGNAEPJBKEI = wort;
                LAGHJJJPKKNAGNOHDAMOLLAEAJGNBCCMNLIC = grossKlein;
                NPEHOBKCPJAACIKNOPLGENEMDEDJEHALPNEJ = option;
                BPMDLFJEJLMHEOBJDPCCHOMGPLIFAAGGJGOF = ganzesWort;
            }
        }
        
        /// <summary>
        /// State for scanning one block of joined lines for a word. Hits go to a concurrent queue,
        /// and cancellation or an exception is reported through ForeachCancel, ForeachError and
        /// excOut rather than thrown.
        /// </summary>
        private sealed class JoinedLinesWordSearch
        {
            public string VerknuepfteZeilen;
            public int ZeilenNrMin;
            public TextEditing.ZeilenSpeicher AlleZeilen;
            public ConcurrentQueue<ConcurrentZeilenNrAndWordStruct> ConcurrentOrUnwantedZeilenNrQueue;
            public bool ForeachCancel;
            public Exception excOut;
            public bool ForeachError;
            public SearchBar ou;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public JoinedLinesWordSearch() { _ = IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP(); }
            
            /// <summary>
            /// Enqueues one (line, word) pair for each line that contains SplitWort, as long as it
            /// passes the whole-word check when ou.BPMDLFJEJLMHEOBJDPCCHOMGPLIFAAGGJGOF is set.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ov(string SplitWort)
            {
                // Exceptions are caught and stored instead of thrown, so the caller must check
                // ForeachError and excOut after the call.
                try
                {
                    int iWortLaenge = SplitWort.Length;
                    int iPosition = 0;
                    bool bWeiterSuchen = true;
                    int iLetzteZeile = -1;

                    while (bWeiterSuchen)
                    {
                        // ou.LAGHJJJPKKNAGNOHDAMOLLAEAJGNBCCMNLIC picks between a case-sensitive
                        // and a case-insensitive invariant-culture comparison.
                        iPosition = VerknuepfteZeilen.IndexOf(SplitWort, iPosition, ou.LAGHJJJPKKNAGNOHDAMOLLAEAJGNBCCMNLIC ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase);
                        if (iPosition == -1)
                        {
                            bWeiterSuchen = false;
                        }
                        else
                        {
                            // ou.HHJGEEINHKJLCHOHLCBGENHIHJKJDPBELONE holds one offset per line of
                            // the block, and adding ZeilenNrMin turns the block-relative line into
                            // an absolute line number.
                            int iZeile = WorkspaceCore.TextPassBase.LFBKDFOFPMIFJCOKPABNHCMEEDMNGEMBOLDE(iPosition, ou.HHJGEEINHKJLCHOHLCBGENHIHJKJDPBELONE) + ZeilenNrMin;
                            if (iLetzteZeile != iZeile)
                            {
                                // The column is the hit offset minus that line's entry, so a hit
                                // at 15 on a line whose entry is 12 gives column 3.
                                int iSpalte = iPosition - ou.HHJGEEINHKJLCHOHLCBGENHIHJKJDPBELONE[iZeile - ZeilenNrMin];
                                string sZeile = AlleZeilen[iZeile];
                                // Without the whole-word flag every hit counts; with it, a hit
                                // counts only when the check returns GanzSingular.
                                bool bTreffer = !ou.BPMDLFJEJLMHEOBJDPCCHOMGPLIFAAGGJGOF;
                                if (ou.BPMDLFJEJLMHEOBJDPCCHOMGPLIFAAGGJGOF && TextEditing.DocumentTab.AOALAOMOCKCMEIAICPFNMLANECAKBOMJJCDO(sZeile, iSpalte, iWortLaenge, false) == GanzesWortTrueEnum.GanzSingular)
                                    bTreffer = true;
                                if (bTreffer)
                                {
                                    // iLetzteZeile changes only for an accepted hit. A line whose
                                    // first hit fails the whole-word check is still checked at its
                                    // later hits, but once a hit is accepted, further hits on that
                                    // line are skipped.
                                    ConcurrentOrUnwantedZeilenNrQueue.Enqueue(new ConcurrentZeilenNrAndWordStruct(iZeile, SplitWort));
                                    iLetzteZeile = iZeile;
                                }
                            }
                        }

                        // Advancing by one character instead of the word length also finds
                        // overlapping occurrences.
                        iPosition++;
                        // Cancellation is checked once per loop iteration and leaves the queue
                        // with the hits found so far.
                        if (ou.GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.CancellationPending)
                        {
                            ForeachCancel = true;
                            return;
                        }
                    }
                }
                catch (Exception m) { excOut = m; ForeachError = true; }
            }
        }

        /// <summary>
        /// Shows how many entries were replaced, taken from FKLCEBFADIHOFFFKNGEHPFLLEINHHMDACEHK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DNHOJBCIMKBFHIGFFAOAFLLOGMHNOBBJFGIK() { _ =MessageBox.Show(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, $"{FKLCEBFADIHOFFFKNGEHPFLLEINHHMDACEHK} entries replaced.",MessageBoxType.Information); }
        /// <summary>
        /// Always returns true; the method below always returns false.
        /// </summary>
        internal static bool OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB() { return true; }
        internal static bool EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA() { return false; }
    }
}
