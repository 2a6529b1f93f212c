/*
 * Checks parsed declarations against the row and column held in this class's instance fields, and
 * decides whether each declaration is kept or dropped. KIFNJKCCDBNCHCBJHLAOOFAIINADGBDECODE takes
 * one declaration from HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF. It has
 * JKMHHAAKLMCKJNCFAAIJAECGNCIIBFBMJKPI turn the stored offsets into absolute rows, classifies the
 * start and end through FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO, and removes the declaration when the
 * results call for it. The position helpers pass stored tuples through
 * FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO, keeping either only its new column or the whole result.
 * Because FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO reads many instance fields, those fields must be
 * set before any check runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GmsManager;
using System.Runtime.CompilerServices;

namespace TextEditing
{
    internal partial class DeclarationRecheck : WorkspaceCore.TextPassBase
    {
        /// <summary>
        /// Declarations being checked; KIFNJKCCDBNCHCBJHLAOOFAIINADGBDECODE removes entries by
        /// index, so the index a caller passes must point at the declaration it passes.
        /// </summary>
        private List<DeklarationsSystemNameUndDeklarationenStruct> HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF;

        /// <summary>
        /// Declarations found here by List.Contains, which uses the type's equality, are skipped by
        /// KIFNJKCCDBNCHCBJHLAOOFAIINADGBDECODE.
        /// </summary>
        private List<DeklarationsSystemNameUndDeklarationenStruct> LEDLJADIOHIKEDCGDOFGGCIKCDJDALCNNPHI;

        internal List<RowPosStartEndeStruct> EDNMHHKOHOGFKLAANACCDFIENMBANEMPLMNB;

        private ErneutUeberpruefEnum recheckFrom;

        private bool fullParseRequired;

        /// <summary>
        /// Set when a declaration is left in place because neither its start result nor its end
        /// result asks for a change.
        /// </summary>
        private bool MGBOHNIFHIKJPNMGLEOGKMILPEMEKKPNPBEB;

        private bool parseCancelled;

        internal bool parseCompleted;

        /// <summary>
        /// Raised on each removal in KIFNJKCCDBNCHCBJHLAOOFAIINADGBDECODE, so readers can see that
        /// HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF shrank.
        /// </summary>
        internal bool CDHAIPMCGPLACIHKMDBPKEPNMEBHMMHDPPAB;

        private bool inComment;

        private bool inString;

        private bool JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD;

        private bool isDeleting;

        private int currentRow;

        private int currentColumn;

        private int lineCount;

        private int textLength;

        /// <summary>
        /// Row that declaration rows are compared with in JKMHHAAKLMCKJNCFAAIJAECGNCIIBFBMJKPI; a
        /// range that starts before this row and ends after it counts as crossing it.
        /// </summary>
        private int DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC;

        private int NHELGLCAEDKIFPMHKHECJFOLGBEADCGLMEPG;

        private int ICDFPMAGJMDLHDEGODAKGMKPPABNHKIEDODL;

        private int scanPosition;

        private int GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL;

        /// <summary>
        /// Must be zero for JKMHHAAKLMCKJNCFAAIJAECGNCIIBFBMJKPI to promote an unchanged end result
        /// to ErhoeheZeileSpalte.
        /// </summary>
        private int GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI;

        private int tokenStart;

        /// <summary>
        /// Column compared with a declaration's start column when that start sits on the
        /// DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC row.
        /// </summary>
        private int CHEDABAMPFIJKKFFGBIDOAIBFGCIPLECLNEC;

        private int MLEBPJMHCLCFBMNFFKNOBHHPGKPAFCBMENFG;

        private int PNAEFHBGAOLJGOKFOIGIMLBBHLOHNMGMJEHP;

        internal int firstChangedRow;

        internal int lastChangedRow;

        private int ODJBCGJGPEEOKLLBJBOOONNLPOOFFKDMLMBI;

        private int AGFMBNIEBKLCOCFFFMLDIHJNFMJLEJIKIMDG;

        private int PHEJOPEBBFAJENMAILPPCJEDIAIDMFNFLHNO;

        private int LPADCAHFEMFFKGJJDMJLBHFMAHBNPJMGMEGJ;

        private char[] separators;

        /// <summary>
        /// When the start result is ErhoeheZeileSpalte, the declaration is dropped if this string
        /// or GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE holds anything beyond trailing whitespace; both
        /// must be non-null then, since TrimEnd is called on them.
        /// </summary>
        private string FLHAIPKFDNGDDBHJAEBKNANFKKAAIAICFNDJ;

        private string GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JKMHHAAKLMCKJNCFAAIJAECGNCIIBFBMJKPI(DeklarationsSystemNameUndDeklarationenStruct declaration, DeklarationsInformationenStruct information, Tuple<int, int> tupleStart, Tuple<int, int> tupleEnde, ErneutUeberpruefEnum checkType, out ErhoehenLoeschenEnum startResult, out ErhoehenLoeschenEnum endResult, out int startRowShift, out int startColumnShift, out int endRowShift, out int endColumnShift)
        {
            // The end shifts are zeroed up front because the end check below may be skipped, and
            // out parameters must be assigned on every path.
            endRowShift = 0;
            endColumnShift = 0;
            int systemNameRow = declaration.ZeileSystemNameAbs;
            int startRow = systemNameRow + tupleStart.Item1;
            if (information != null)
            {
                // For DeklarationsSymbol checks the symbol row offset is not added; for other
                // kinds it is, so a system name row of 10, a tuple row of 1 and an offset of 3
                // give a start row of 14.
                startRow += ((checkType == ErneutUeberpruefEnum.DeklarationsSymbol) ? 0 : information.ZeileDeklarationsSymbolRel);
            }
            // The result and both shifts come back from FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO,
            // which is given the instance fields as they stand at this call.
            startResult = FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC, NHELGLCAEDKIFPMHKHECJFOLGBEADCGLMEPG, ICDFPMAGJMDLHDEGODAKGMKPPABNHKIEDODL, CHEDABAMPFIJKKFFGBIDOAIBFGCIPLECLNEC, MLEBPJMHCLCFBMNFFKNOBHHPGKPAFCBMENFG, PNAEFHBGAOLJGOKFOIGIMLBBHLOHNMGMJEHP, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI, PHEJOPEBBFAJENMAILPPCJEDIAIDMFNFLHNO, ODJBCGJGPEEOKLLBJBOOONNLPOOFFKDMLMBI, LPADCAHFEMFFKGJJDMJLBHFMAHBNPJMGMEGJ, AGFMBNIEBKLCOCFFFMLDIHJNFMJLEJIKIMDG, JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD, true, startRow, tupleStart.Item2, tupleStart.Item2, out startRowShift, out startColumnShift);
            endResult = ErhoehenLoeschenEnum.none;
            // An end tuple that is null or has row -1 means there is no end position, so endResult
            // stays none.
            if (tupleEnde != null && tupleEnde.Item1 != -1)
            {
                int endRow = systemNameRow + tupleEnde.Item1;
                if (information != null)
                {
                    endRow += ((checkType == ErneutUeberpruefEnum.DeklarationsSymbol) ? 0 : information.ZeileDeklarationsSymbolRel);
                }
                endResult = FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC, NHELGLCAEDKIFPMHKHECJFOLGBEADCGLMEPG, ICDFPMAGJMDLHDEGODAKGMKPPABNHKIEDODL, CHEDABAMPFIJKKFFGBIDOAIBFGCIPLECLNEC, MLEBPJMHCLCFBMNFFKNOBHHPGKPAFCBMENFG, PNAEFHBGAOLJGOKFOIGIMLBBHLOHNMGMJEHP, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI, PHEJOPEBBFAJENMAILPPCJEDIAIDMFNFLHNO, ODJBCGJGPEEOKLLBJBOOONNLPOOFFKDMLMBI, LPADCAHFEMFFKGJJDMJLBHFMAHBNPJMGMEGJ, AGFMBNIEBKLCOCFFFMLDIHJNFMJLEJIKIMDG, JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD, true, endRow, tupleEnde.Item2, tupleEnde.Item2, out endRowShift, out endColumnShift);
                // An end left unchanged still counts as shifted when the declaration spans the
                // DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC row. For example, start row 10 and end row
                // 12 with that row at 11, or start row and that row both 10 with
                // CHEDABAMPFIJKKFFGBIDOAIBFGCIPLECLNEC at 5 past a start column of 3.
                if (endResult == ErhoehenLoeschenEnum.none && GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI == 0 && ((endRow > DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC && startRow < DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC) || (endRow > DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC && startRow == DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC && CHEDABAMPFIJKKFFGBIDOAIBFGCIPLECLNEC > tupleStart.Item2)))
                {
                    endResult = ErhoehenLoeschenEnum.ErhoeheZeileSpalte;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdjustColumnKeepRow(ErneutUeberpruefEnum checkType, DeklarationsInformationenStruct information, ref Tuple<int, int> position)
        {
            // Only the column produced by FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO is kept. The original row is put back,
            // because these positions stay on the symbol's row.
            int row = position.Item1;
            FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO(checkType, information, ref position);
            position = new Tuple<int, int>(row, position.Item2);
        }

        /// <summary>
        /// This form keeps both Item2 and Item3 from the result of
        /// FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO; only Item1 is restored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdjustColumnKeepRow(ErneutUeberpruefEnum checkType, DeklarationsInformationenStruct information, ref Tuple<int, int, int> position)
        {
            int row = position.Item1;
            FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO(checkType, information, ref position);
            position = new Tuple<int, int, int>(row, position.Item2, position.Item3);
        }

        /// <summary>
        /// Same pattern, but through the FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO overload that takes
        /// no check type and no information.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdjustColumnKeepRow(ref Tuple<int, int, int> position)
        {
            int row = position.Item1;
            FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO(ref position);
            position = new Tuple<int, int, int>(row, position.Item2, position.Item3);
        }

        /// <summary>
        /// Only positions whose stored row is 0 are touched, and only in their column;
        /// PositionEndeDeklaration is adjusted whatever its row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdjustSymbolRowPositions(ref DeklarationsInformationenStruct information)
        {
            if (information.PositionSetDefinitionsStart.Item1 == 0)
            {
                AdjustColumnKeepRow(ErneutUeberpruefEnum.SetDefinitionStart, information, ref information.PositionSetDefinitionsStart);
            }
            if (information.PositionSetDefinitionsEnde.Item1 == 0)
            {
                AdjustColumnKeepRow(ErneutUeberpruefEnum.SetDefinitionEnde, information, ref information.PositionSetDefinitionsEnde);
            }
            if (information.PositionDescriptionStartEndeInSymbolZeile.Item1 == 0)
            {
                AdjustColumnKeepRow(ErneutUeberpruefEnum.Description, information, ref information.PositionDescriptionStartEndeInSymbolZeile);
            }
            if (information.PositionElementeDefinitionsStart.Item1 == 0)
            {
                AdjustColumnKeepRow(ErneutUeberpruefEnum.ElementeDefinitionStart, information, ref information.PositionElementeDefinitionsStart);
            }
            if (information.PositionElementeDefinitionsEnde.Item1 == 0)
            {
                AdjustColumnKeepRow(ErneutUeberpruefEnum.ElementeDefinitionEnde, information, ref information.PositionElementeDefinitionsEnde);
            }
            AdjustColumnKeepRow(ErneutUeberpruefEnum.SystemNameDeklarationsEnde, information, ref information.PositionEndeDeklaration);
        }

        /// <summary>
        /// Adjusts the positions of stages that rank after checkedUpTo, keeping the row
        /// FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO returns. Which stages count as later follows from
        /// the numeric order of the ErneutUeberpruefEnum members, so reordering them changes what
        /// is adjusted. PositionSetDefinitionsStart is never touched here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LDHNJHFHMNMNCPKPHKIENGAFHBPPBAPEIDDO(ref DeklarationsInformationenStruct information, ErneutUeberpruefEnum checkedUpTo)
        {
            if (checkedUpTo < ErneutUeberpruefEnum.SetDefinitionEnde)
            {
                FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO(ErneutUeberpruefEnum.SetDefinitionEnde, information, ref information.PositionSetDefinitionsEnde);
            }
            if (checkedUpTo < ErneutUeberpruefEnum.Description)
            {
                FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO(ref information.PositionDescriptionStartEndeInSymbolZeile);
            }
            if (checkedUpTo < ErneutUeberpruefEnum.ElementeDefinitionStart)
            {
                FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO(ErneutUeberpruefEnum.ElementeDefinitionStart, information, ref information.PositionElementeDefinitionsStart);
            }
            if (checkedUpTo < ErneutUeberpruefEnum.ElementeDefinitionEnde)
            {
                FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO(ErneutUeberpruefEnum.ElementeDefinitionEnde, information, ref information.PositionElementeDefinitionsEnde);
            }
            // The declaration end is adjusted only when its stored row is 0, regardless of
            // checkedUpTo.
            if (information.PositionEndeDeklaration.Item1 == 0)
            {
                FEAPBLCFFNJJBCDDIOLEOHOPCIBJOLCJGIPO(ErneutUeberpruefEnum.SystemNameDeklarationsEnde, information, ref information.PositionEndeDeklaration);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShiftPositions(ref DeklarationsInformationenStruct information, int declarationIndex, int informationIndex, int declarationCount, int rowShift)
        {
        }

        /// <summary>
        /// Tests the first information of one declaration and either keeps it or drops it; the ref
        /// index and count are updated so that a caller looping over
        /// HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF stays in step after a removal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ErhoeheAllesEndeNichts KIFNJKCCDBNCHCBJHLAOOFAIINADGBDECODE(ref DeklarationsSystemNameUndDeklarationenStruct declaration, ref int declarationIndex, ref int informationIndex, ref int declarationCount, bool skipCheck)
        {
            ErhoehenLoeschenEnum startResult;
            ErhoehenLoeschenEnum endResult;
            int startRowShift;
            int startColumnShift;
            int endRowShift;
            int endColumnShift;
            // Declarations in the skipped list, or all HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF when skipCheck is set, are
            // left as they are and report no change.
            if (skipCheck || LEDLJADIOHIKEDCGDOFGGCIKCDJDALCNNPHI.Contains(declaration))
            {
                return ErhoeheAllesEndeNichts.none;
            }
            // A declaration with no informations has no symbol position to test, so it is kept.
            if (declaration.DeklarationsInformationenListe.Count == 0)
            {
                return ErhoeheAllesEndeNichts.none;
            }
            DeklarationsInformationenStruct information = declaration.DeklarationsInformationenListe[0];
            // Worked example: with the system name on row 10 and a symbol row value of 2, the
            // start row checked is 10 + 0 = 10 and the end row is 10 + 2 = 12.
            Tuple<int, int> tupleStart = new Tuple<int, int>(0, declaration.PositionSystemName.Item2);
            Tuple<int, int> tupleEnde = new Tuple<int, int>(information.PositionDeklarationsSymbol.Item1, information.PositionDeklarationsSymbol.Item2);
            // Passing DeklarationsSymbol stops ZeileDeklarationsSymbolRel from being added, so the
            // end row is the system name row plus the symbol's stored row.
            JKMHHAAKLMCKJNCFAAIJAECGNCIIBFBMJKPI(declaration, information, tupleStart, tupleEnde, ErneutUeberpruefEnum.DeklarationsSymbol, out startResult, out endResult, out startRowShift, out startColumnShift, out endRowShift, out endColumnShift);
            bool remove;
            switch (startResult)
            {
                case ErhoehenLoeschenEnum.ErhoeheZeileSpalte:
                    remove = FLHAIPKFDNGDDBHJAEBKNANFKKAAIAICFNDJ.TrimEnd().Length != 0 || GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE.TrimEnd().Length != 0;
                    break;
                case ErhoehenLoeschenEnum.none:
                    // An unchanged start combined with an end that is neither raised nor deleted
                    // keeps the declaration and sets MGBOHNIFHIKJPNMGLEOGKMILPEMEKKPNPBEB; any
                    // raised or deleted end drops it.
                    if (endResult != ErhoehenLoeschenEnum.ErhoeheZeileSpalte && endResult != ErhoehenLoeschenEnum.Loeschen && endResult != ErhoehenLoeschenEnum.LoeschenBeiDirektAngrenzend)
                    {
                        MGBOHNIFHIKJPNMGLEOGKMILPEMEKKPNPBEB = true;
                        return ErhoeheAllesEndeNichts.none;
                    }
                    remove = true;
                    break;
                case ErhoehenLoeschenEnum.Loeschen:
                    remove = true;
                    break;
                // Any other start result keeps the declaration.
                default:
                    remove = false;
                    break;
            }
            if (!remove)
            {
                return ErhoeheAllesEndeNichts.none;
            }
            RemoveDeclarationMarkers(declaration);
            HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.RemoveAt(declarationIndex);
            // After RemoveAt the next declaration sits at the same index, so stepping back one
            // lets a caller's increment land on it; the count is lowered to match the shorter
            // list.
            declarationIndex--;
            declarationCount--;
            // This flag tells callers that the list changed and the dropped HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF must be
            // parsed again.
            CDHAIPMCGPLACIHKMDBPKEPNMEBHMMHDPPAB = true;
            return ErhoeheAllesEndeNichts.DeklarationenRemoved;
        }
    }
}
