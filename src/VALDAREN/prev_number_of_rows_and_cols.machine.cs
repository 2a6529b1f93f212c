/*
 * Handles two grid edits. One writes zeros into each marked block. The other pastes clipboard text
 * into a single marked block. Clipboard text arrives as a string matrix and is turned into a
 * transposed double matrix, using a table of special tokens. That matrix is then fitted to the
 * selection, checked against the grid size, turned into column and row index arrays and written
 * through a SymbolValues.SymbolValueTable. Both edits share the selection list, the offsets
 * IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE and EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, and the table
 * from NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO(). Both end by copying the selection and making the
 * same follow-up call.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace VALDAREN {
    internal partial class GdxTableGrid: GridControls.DrawableGrid{

        /// <summary>
        /// Returns true and shows a critical message when the paste would run past the grid; both
        /// ends are measured from the first value cell.
        /// </summary>
        private bool ExceedsGrid(int endRow, int endCol) {
            // Both limits are tested before the flag is read, so the message appears at most once
            // even when rows and columns both overflow.
            var tooBig=false;
            // Worked case: endRow 12, offset 2 and limit 9 give 10 > 9, so the paste is refused.
            // The paste handler passes exclusive ends here.
            if(endRow-IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE>NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO)
            { tooBig=true; }
            if(endCol-EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP>NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA)
            { tooBig=true; }
            if(tooBig)
            { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "The number of Rows or Columns in the clipboard are too big to paste them at the specified position.",GmsManager.Severity.critical, true);
            }
            return tooBig;
        }

        /// <summary>
        /// Does nothing in SumMinMax view. Otherwise it writes a block of zeros over every marked
        /// block, then copies the selection and makes the follow-up call.
        /// </summary>
        internal override void MCGOKMFDPDMABFIIHBLJNEBODLCNIBLLCIDF(object sender,EventArgs e) {
            int x1, y1, x2, y2, rows;
            double[][] dataToPaste;

            try {
               if(GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE==GmsManager.GridViewWertSumUelEnum.SumMinMax) return;

               if((object)KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI != null)
               { foreach(GmsManager.GDXZeilenUndSpaltenMarkierungsStruct zs in KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI)
                 {
                   x1=zs.Links; y1=zs.Oben; x2=zs.Rechts; y2=zs.Unten; 
                   // New double arrays hold 0, so the data written is all zeros. The outer count
                   // comes from Links..Rechts and the inner count from Oben..Unten. For example,
                   // x1=3, x2=5, y1=y2=1 gives three arrays of one zero.
                   dataToPaste=new double[x2-x1+1][];
                   for(int i=0;i<x2-x1+1;i++) dataToPaste[i]=new double[y2-y1+1]; 

                   SymbolValues.SymbolValueTable pasteJob=new SymbolValues.SymbolValueTable();
                   // Start positions are passed relative to the first value cell by subtracting
                   // the same offsets that ExceedsGrid uses.
                   pasteJob.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO(), x1-IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE, y1-EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC,x2-x1+1,y2-y1+2, true, null);
                   PasteIntoGrid(pasteJob, x1,x2,y1,y2,dataToPaste, out rows);
                 }
                 // ToArray copies the list into a new array, so later changes to the selection
                 // list do not alter this copy.
                 FPMGDNCGJCLNAHGJFGIJODHAMPHPIBNIJPFM = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.ToArray();
               }

               OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.CHJHPCPMAELFOAHIBJCJNGDHBLCCHKMFNCEJ(KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value, ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value, false, false, true);

            } catch(Exception x) { AppShell.ErrorLog.bds(x,"Error 10651",OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK,GmsManager.Severity.Normal); }
        }

        /// <summary>
        /// Turns inclusive grid spans into index arrays. The x span goes to the Col lookup and the
        /// y span to the Row lookup, each shifted by its offset and sized end-start+1.
        /// </summary>
        private void PasteIntoGrid(SymbolValues.SymbolValueTable pasteJob, int x1, int x2, int y1, int y2, double[][] dataToPaste, out int rows)
        { int[][] colIndices, rowIndices;
           colIndices=pasteJob.IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(GmsManager.ColumnRowsBoth.Col,x1-IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE,x2-x1+1,KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);
           rowIndices=pasteJob.IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(GmsManager.ColumnRowsBoth.Row,y1-EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP,y2-y1+1,JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA,NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);
           // The values go in with the two index arrays, and the count written back by the table
           // call is returned through rows.
           pasteJob.NBBJCNNOIIHKGKHPNGBONDEBJCMMCMKNDECI(colIndices, rowIndices, dataToPaste, out rows, false, false);
        }

        internal override void NKMHOHHPBLMPFIJIFPBFNBJEMLHHCKOKOBMN(object sender,EventArgs e) {
            // Stops when in SumMinMax view, when there is no table, or when either table limit is
            // negative.
            if(GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE==GmsManager.GridViewWertSumUelEnum.SumMinMax
               || NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO()==null
               || NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA<0
               || NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO<0
              ) return;

            try {
               // Only a selection of exactly one block is pasted; with none or several, nothing
               // happens.
               if((object)KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI != null && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count==1)
               { bool stringsInClipboard, pasteAsNumbers;
                 int startRowOfClipboardOnPaste,endRowOfClipboardOnPaste,startColOfClipboardOnPaste,endColOfClipboardOnPaste;
                 int rows,cols,countChar,pastedRows;
                 int[] parsedEntries;
                 string[][] stringSquare, labelSquare;
                 double[][] dataSquare;
                 GmsManager.ResultTrueFalseError checkResult;

                 // A null clipboard result ends the paste silently.
                 string[][] cliboardCont= GFKJJFBDLFCAOMMOHFHJIDNDHFEMNIKAFAGN(out countChar); 
                 if(cliboardCont==null) return;

                 stringSquare=null;
                 labelSquare=null;
                 dataSquare=null;

                 GmsManager.GDXZeilenUndSpaltenMarkierungsStruct zs= KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0];
                 SymbolValues.SymbolValueTable pasteJob=new SymbolValues.SymbolValueTable();
                 startRowOfClipboardOnPaste= zs.Links; startColOfClipboardOnPaste=zs.Oben;

                 // Tokens match ignoring case under the current culture. An empty cell becomes 0,
                 // while "eps" becomes the smallest positive double, not zero.
                 Dictionary<string, double> specialEntries = new Dictionary<string, double>(StringComparer.CurrentCultureIgnoreCase)
                                        { {"+inf", double.PositiveInfinity},
                                          {"-inf", double.NegativeInfinity },
                                          {"NaN", double.NaN },
                                          {"na", double.NaN },
                                          {"eps", double.Epsilon },
                                          {"", 0 }
                                        };

                 if(PBPJDPNBOFEMADBDCIKGFJIPAFDLLEECGNHC(cliboardCont,specialEntries,out parsedEntries))
                 { _ = parsedEntries[0];
                   stringsInClipboard=false;
                   // Transposes the clipboard: a clipboard of 2 arrays of 3 strings becomes 3
                   // arrays of 2 doubles, with dataSquare[iy][ix] taken from cliboardCont[ix][iy].
                   // Entries a shorter clipboard array does not reach stay 0.
                   dataSquare=new double[cliboardCont[0].Length][];
                   for(int iy=0;iy<dataSquare.Length;iy++) dataSquare[iy]=new double[cliboardCont.Length];
                   for(int ix=0;ix<cliboardCont.Length;ix++) 
                   { for(int iy=0;iy<cliboardCont[ix].Length;iy++) 
                       dataSquare[iy][ix]=specialEntries.ContainsKey(cliboardCont[ix][iy]) ? specialEntries[cliboardCont[ix][iy]] : double.Parse(cliboardCont[ix][iy],NumberStyles.Number | NumberStyles.Float | NumberStyles.Currency,KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP);
                   }
                 }
                 else if(GJBPMJBCIDDEHAEJDGANANAMKLCAJHDGMEKP(cliboardCont,parsedEntries,specialEntries,out stringSquare,out labelSquare,out dataSquare))
                 { stringsInClipboard=true; }
                 else
                 { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Clipboard contains text and numbers, but the dimensions are not as expected ("+NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ.Length+" Row dimensions and "+ NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.Length+" Column dimensions)", GmsManager.Severity.critical, true);
                   return;
                 }

                 // In this method Links..Rechts bounds the rows and Oben..Unten the columns of the
                 // selection.
                 rows= zs.Rechts-startRowOfClipboardOnPaste+1;
                 cols=zs.Unten-startColOfClipboardOnPaste+1;

                 // Only reshapes when the selection is larger than one cell and the data shape
                 // differs. A one-cell selection takes data of any size, starting at that cell.
                 if((startRowOfClipboardOnPaste!=zs.Rechts || startColOfClipboardOnPaste!=zs.Unten)
                    && (dataSquare.Length!=rows || dataSquare[0].Length!=cols))
                 { if(dataSquare.Length!=1 || dataSquare[0].Length!=1)
                   { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "The number of the selected rows or columns differs from the clipboard", GmsManager.Severity.critical, true);
                     return;
                   }
                   // one value for all selected cells
                   double[][] filledSquare=new double[rows][];
                   // Worked case: a 3×2 selection and clipboard value 5 give three arrays of two
                   // 5s. Because this is a repeated number, the string and label data are dropped.
                   for(int ix=0;ix<rows;ix++) 
                   { filledSquare[ix]=new double[cols];
                     for(int iy=0;iy<cols;iy++) filledSquare[ix][iy]=dataSquare[0][0];
                     stringSquare=null;
                     labelSquare=null;
                     stringsInClipboard=false;
                   }
                   dataSquare=filledSquare;
                 }

                 // Ends are exclusive: start row 4 with 3 data arrays gives end 7, so rows 4 to 6
                 // are written.
                 endRowOfClipboardOnPaste=startRowOfClipboardOnPaste+dataSquare.Length;
                 endColOfClipboardOnPaste=startColOfClipboardOnPaste+dataSquare[0].Length;

                 pasteJob.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO(), startRowOfClipboardOnPaste-IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE, startColOfClipboardOnPaste-EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, endRowOfClipboardOnPaste-startRowOfClipboardOnPaste,endColOfClipboardOnPaste-startColOfClipboardOnPaste+1, true, null);

                 pasteAsNumbers=true;
                 if(stringsInClipboard)
                 { pasteAsNumbers= rows>1 || cols>1;
                   if(pasteAsNumbers)
                   { checkResult=JFPCDIAKNBOPNIMJGDAOAFCMEENCGAGGFHLK(stringSquare,labelSquare);
                     if(checkResult==GmsManager.ResultTrueFalseError.ResultError) return;
                     pasteAsNumbers= checkResult==GmsManager.ResultTrueFalseError.ResultTrue;
                   }
                   if(!pasteAsNumbers)
                   { PasteNamesModePrompt valueDialog=new PasteNamesModePrompt();
                     valueDialog.WertEinfuegeTyp=new ZALTARIA.CopyValuesModeDialog();
                     // The dialog is run on the UI thread through SyncWithUI.
                     GmsManager.ThreadingExtensions.SyncWithUI(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, new Action(valueDialog.sb));
                     // Cancel stops the paste and Ignore pastes as numbers. Any other answer keeps
                     // string mode.
                     switch(valueDialog.WertEinfuegeTyp.PJOLDMKNDBNMPPBIODMNEOMJGDJFDBJAIMIC)
                     { case GmsManager.IgnoreConsiderCancelEnum.Cancel: return;
                       case GmsManager.IgnoreConsiderCancelEnum.Ignore: pasteAsNumbers=true; break;
                     }
                   }
                 }

                 // The string path writes the strings, labels and numbers together and skips the
                 // ExceedsGrid check.
                 if(stringsInClipboard && !pasteAsNumbers)
                 { pasteJob.NBBJCNNOIIHKGKHPNGBONDEBJCMMCMKNDECI(stringSquare, labelSquare, dataSquare, out pastedRows, false, true);
                 }
                 else
                 { if(ExceedsGrid(endRowOfClipboardOnPaste,endColOfClipboardOnPaste)) return;
                   // End minus one turns the exclusive ends back into the inclusive spans that
                   // PasteIntoGrid expects.
                   PasteIntoGrid(pasteJob, startRowOfClipboardOnPaste, endRowOfClipboardOnPaste-1, startColOfClipboardOnPaste, endColOfClipboardOnPaste-1, dataSquare, out pastedRows);
                 }

                 FPMGDNCGJCLNAHGJFGIJODHAMPHPIBNIJPFM = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.ToArray();
                 // Uses the same follow-up call as the zero-fill handler, except the second flag
                 // is true here.
                 OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.CHJHPCPMAELFOAHIBJCJNGDHBLCCHKMFNCEJ(KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value, ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value, false, true, true);
               }
            } catch(Exception x) { AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(x,"Error pasting cell content", GmsManager.Severity.critical,true); }
        }

    }
}
