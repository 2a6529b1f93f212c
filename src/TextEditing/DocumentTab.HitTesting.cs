using System;
using System.Collections.Generic;
using Eto.Drawing;
using GmsManager;


namespace TextEditing
{
    internal partial class DocumentTab : WorkspaceCore.TextPassBase
    {
        #region DDGPBKBLGIOBBCGBGMEEACGFDJMHEGBPJNLN

        internal bool DDGPBKBLGIOBBCGBGMEEACGFDJMHEGBPJNLN(Point currentPoint, bool ignoreLineLength)
        {
            // The mouse row is turned into a visible row by DNPJINGJBNJKEKHMBDAOMDMCOOICDBJCGPEI, then mapped through
            // AMGNDFCIPABOKJHGJPIGMJBNEFNEBNNBGMIO, so rows past the last visible one clamp to the last mapped line.
            int line = AMGNDFCIPABOKJHGJPIGMJBNEFNEBNNBGMIO(DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM, DNPJINGJBNJKEKHMBDAOMDMCOOICDBJCGPEI(currentPoint.Y));
            int column = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BHBJCHNOECIODHBKIGDBIAALILDJPNJDHMBJ(currentPoint.X);
            int startLine;
            int endLine;
            int startColumn;
            int endColumn;

            OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO, out startLine, out endLine, out startColumn, out endColumn);

            if (line < startLine || line > endLine)
            {
                return false;
            }

            // An empty selection (start equals end on one line) never contains a point.
            if (startLine == endLine && startColumn == endColumn)
            {
                return false;
            }

            // In this mode the selection is a rectangle: every line in range uses the same column
            // bounds, whatever the line length.
            if (FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO)
            {
                return column >= startColumn && column <= endColumn;
            }

            // Guards the indexing into the line list below; a mapped line past the last text line
            // is treated as outside.
            if (line >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
            {
                return false;
            }

            // When line length is ignored, a point to the right of a line's text still counts as
            // selected on every line except the end line.
            if (ignoreLineLength)
            {
                if (line == startLine && column < startColumn)
                {
                    return false;
                }

                if (line < endLine)
                {
                    return true;
                }

                return column <= endColumn;
            }

            int minColumn = line == startLine ? startColumn : 0;
            // On lines other than the end line, the bound is the text length, so clicks beyond the
            // text fall outside. Example: a start line of length 12 with startColumn 4 accepts
            // columns 4 to 12.
            int maxColumn = line == endLine ? endColumn : HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[line].Length;

            return column >= minColumn && column <= maxColumn;
        }

        #endregion

        #region SetPosition

        internal void SetPosition(int position)
        {
            int line = OEFBAHIACAIDODNFHHCOODENPIBAHPMCJALD(position);
            // The current column is kept, so the caret jumps to the new line at the same column
            // where that line allows it.
            int column = NGNNPFBHFGFFNMFCHLIHJFCGGDBCIOGMHKEB().Value;
            bool found = false;
            GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(line, ref found, ref column, true);
        }

        #endregion

        #region SetLine

        internal void SetLine(int line)
        {
            int column = NGNNPFBHFGFFNMFCHLIHJFCGGDBCIOGMHKEB().Value;
            bool found = false;
            GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(line, ref found, ref column, true);
        }

        #endregion

        #region SetPosition

        internal void SetPosition(int position, ref bool found, ref int column, bool refresh)
        {
            int line = OEFBAHIACAIDODNFHHCOODENPIBAHPMCJALD(position);
            GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(line, ref found, ref column, refresh);
        }

        #endregion

        #region ICNKMHPMOJCPGIDENDIIDAHBNODMHFNANONM

        internal void ICNKMHPMOJCPGIDENDIIDAHBNODMHFNANONM(bool isParse)
        {
            int maxLength = 0;

            MFFMPLJFFNFAAFNDGFAJDIFPIEIPPLKKIOOL(isParse);
            // maxLength is shared by reference across both rebuilds, so it ends up reflecting both
            // views. The second map is empty when the second view is not active, so its line
            // lookups fall back to identity.
            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF = ICNKMHPMOJCPGIDENDIIDAHBNODMHFNANONM(DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM, IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM, DEOCLLMMPPIJJFPGPOHDDEAEBKGLODDAPGKO, ref maxLength);
            BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF = KLEIFLLDGJMOGFFMLPAPJGHNJDOIDDGFIFHK() ? ICNKMHPMOJCPGIDENDIIDAHBNODMHFNANONM(BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG, KLCIAHCKFCAFILMLHGKJCNKJKGAPIFPDBLPI, OCKCEAFHIBBBJIPJLIMLHINDMBANLOBDKDGK, ref maxLength) : new int[0];
        }

        #endregion

        #region ResetLarge

        /// <summary>
        /// Exceptions are logged with a fixed code rather than allowed to propagate out of the
        /// event handler.
        /// </summary>
        internal void JHJNFOCCFLMJLKMINHOBLJPPKDOACBKOBKAG(object sender, System.EventArgs e)
        {
            try
            {
                ResetLargeFN(true);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error TB1090", GmsManager.Severity.Normal);
            }
        }

        #endregion

        #region ResetSmall

        internal void JONEPNCJBDKOCAKNIBEAKKMMACMHJKPPBBEI(object sender, System.EventArgs e)
        {
            try
            {
                ResetLargeFN(false);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error TB1091", GmsManager.Severity.Normal);
            }
        }

        #endregion

        #region ToggleLarge

        internal void GIIFDJCDGHOJHLHPBKKBBPDLMKDCOHHJBHMF(object sender, System.EventArgs e)
        {
            try
            {
                FPLGKOEEMBEHOJGHBKAAPGFIFBMDMGIHKKCO(!FIFOIMJKDEJIMNIHHHCCCBLMMIEDENHLHPBP());
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error TB1092", GmsManager.Severity.Normal);
            }
        }

        #endregion

        #region ResetLargeFN

        /// <summary>
        /// true turns the split view on and copies folding state into it; false turns it off and
        /// returns early.
        /// </summary>
        internal void ResetLargeFN(bool setLargeGröße)
        {
            // Both folding lists of the second view are replaced first, so state from an earlier
            // split never carries over.
            BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC = new List<CodeFoldingPositionStruct>();
            BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD = new List<CodeFoldingPositionStruct>();

            if (!setLargeGröße)
            {
                if (FIFOIMJKDEJIMNIHHHCCCBLMMIEDENHLHPBP())
                {
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HCFCJMNHFDIAOBDMOFLHMDGJCEKEFKANBCKD.JPGIEHBALMFPBJNBJMOJEKGPONABJLLGOFPD(true);
                }
                else
                {
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HCFCJMNHFDIAOBDMOFLHMDGJCEKEFKANBCKD.IHKKAPGHOHCBKJDPCPJCKKHECAJHJGDBDAKN(true);
                }

                OKDJBLGEGKELNHJEBIHBOABKFGKFDGIJKKCO = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HCFCJMNHFDIAOBDMOFLHMDGJCEKEFKANBCKD.OPDBDEHGMCPJJHMBLPCELKPBMFPEPHNNEBKH();
                FAEPNJCFCDCGFKMEJPAPGGHPKJEBNFEAODPE = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HCFCJMNHFDIAOBDMOFLHMDGJCEKEFKANBCKD.LLNNLBGCNMGIGKPPFOIEFOMHEDCEFPILJEPJ();
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.GNFJCICFNONFGEPEHIHMCIHFABCJIAKOIJME(this, null);
                return;
            }

            // Each folding entry is copied into a new struct rather than shared, so folding in one
            // view does not collapse the other.
            for (int i = 0; i < DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC.Count; i++)
            {
                var cfsX = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC[i];

                BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC.Add(new GmsManager.CodeFoldingPositionStruct(cfsX.CodeFoldingType, cfsX.ExtendedTrue, cfsX.IndirektEingeklapptTrue, cfsX.ZeilenNrStart, cfsX.ZeilenNrEnde));
            }

            if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HCFCJMNHFDIAOBDMOFLHMDGJCEKEFKANBCKD.OPDBDEHGMCPJJHMBLPCELKPBMFPEPHNNEBKH())
            {
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HCFCJMNHFDIAOBDMOFLHMDGJCEKEFKANBCKD.IHKKAPGHOHCBKJDPCPJCKKHECAJHJGDBDAKN(false);
            }
            else if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HCFCJMNHFDIAOBDMOFLHMDGJCEKEFKANBCKD.LLNNLBGCNMGIGKPPFOIEFOMHEDCEFPILJEPJ())
            {
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HCFCJMNHFDIAOBDMOFLHMDGJCEKEFKANBCKD.JPGIEHBALMFPBJNBJMOJEKGPONABJLLGOFPD(false);
            }

            // These two flags are read back after the toggles above, so they hold the state
            // actually reached.
            OKDJBLGEGKELNHJEBIHBOABKFGKFDGIJKKCO = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HCFCJMNHFDIAOBDMOFLHMDGJCEKEFKANBCKD.OPDBDEHGMCPJJHMBLPCELKPBMFPEPHNNEBKH();
            FAEPNJCFCDCGFKMEJPAPGGHPKJEBNFEAODPE = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HCFCJMNHFDIAOBDMOFLHMDGJCEKEFKANBCKD.LLNNLBGCNMGIGKPPFOIEFOMHEDCEFPILJEPJ();
            // The splitter is placed at half the container height, giving the two views equal
            // space.
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HCFCJMNHFDIAOBDMOFLHMDGJCEKEFKANBCKD.HMGJPDEHICIKFNFNJFPCINFNKEPKLDHDHMKM(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HCFCJMNHFDIAOBDMOFLHMDGJCEKEFKANBCKD.Height / 2);
            // The second view's map is rebuilt from the first view's map, after the folding copy
            // above, so both views start aligned.
            BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.OMLPNDJOHLGJLGIDEOLEMADGKHOCMBOPMEAB.OJEAHICLIGKKDOJPNIDBLNHNIKDIGCJJIGDL(DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF, BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF, true);
            BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.OMLPNDJOHLGJLGIDEOLEMADGKHOCMBOPMEAB.Height = BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.Height;
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.GNFJCICFNONFGEPEHIHMCIHFABCJIAKOIJME(this, null);
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HCFCJMNHFDIAOBDMOFLHMDGJCEKEFKANBCKD.Invalidate();
        }

        #endregion

        #region SigleParseLine

        private void CFHLHPIHHNMAIBLGLKKNDPNPALBCLKDFOGFD(int nbrFrom, int nbrTo, out int startLine, out int endLine, out int startColumn, out int endColumn)
        {
            // nbrFrom is clamped into the valid line range, so out-of-range input selects the
            // first or last line. This still throws if the line list is empty, because index 0 is
            // then read. nbrTo is not used.
            startLine = MathBase.Max(MathBase.Min(nbrFrom, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1), 0);
            endLine = startLine;
            startColumn = 0;
            // The range covers the whole line, from column 0 to its length.
            endColumn = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startLine].Length;
        }

        /// <summary>
        /// The base version ignores iteration and maxIterations, never asks to push onto the stack,
        /// and selects just one line.
        /// </summary>
        internal virtual void SigleParseLine(int nbrFrom, int nbrTo, int iteration, int maxIterations, out int startLine, out int endLine, out int startColumn, out int endColumn, out bool addToStack)
        {
            addToStack = false;
            CFHLHPIHHNMAIBLGLKKNDPNPALBCLKDFOGFD(nbrFrom, nbrTo, out startLine, out endLine, out startColumn, out endColumn);
        }

        internal void IOCIPIJHKKFOCPOPDCEGJCBHPJJFKHPMLDFM(int nbrFrom, int nbrTo, out int startLine, out int endLine, out int startColumn, out int endColumn, out bool addToStack)
        {
            // The default iteration bounds are 0 and the last line index.
            SigleParseLine(nbrFrom, nbrTo, 0, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1, out startLine, out endLine, out startColumn, out endColumn, out addToStack);
        }

        #endregion

        #region DNPJINGJBNJKEKHMBDAOMDMCOOICDBJCGPEI

        internal int DNPJINGJBNJKEKHMBDAOMDMCOOICDBJCGPEI(int startChar)
        {
            return DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.IPFDMGNIHAMOFKLHKGPIPMFKDJENAPPMJNCC(startChar);
        }

        #endregion

        #region ReGetStartChar

        internal int ReGetStartChar(EditorViews.EditorCanvas paragraph, int ststartChar)
        {
            // With no line map (null or empty), the index is returned unchanged, so an unfolded
            // view behaves as an identity mapping.
            if (paragraph.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF == null || paragraph.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length == 0)
            {
                return ststartChar;
            }

            // A negative index maps to the first entry of the map rather than passing the negative
            // value through.
            if (ststartChar < 0)
            {
                return paragraph.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF[0];
            }

            if (ststartChar < paragraph.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length)
            {
                return paragraph.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF[ststartChar];
            }

            // Past the end of the map, the offset is one after the last mapped entry, so a caret
            // can sit just beyond the final line.
            return paragraph.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF[paragraph.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length - 1] + 1;
        }

        #endregion

        #region AMGNDFCIPABOKJHGJPIGMJBNEFNEBNNBGMIO

        internal int AMGNDFCIPABOKJHGJPIGMJBNEFNEBNNBGMIO(EditorViews.EditorCanvas paragraph, int enendChar)
        {
            if (paragraph.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF == null || paragraph.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length == 0)
            {
                return enendChar;
            }

            if (enendChar < 0)
            {
                return paragraph.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF[0];
            }

            if (enendChar < paragraph.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length)
            {
                return paragraph.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF[enendChar];
            }

            // Unlike ReGetStartChar, this end index past the map is clamped to the last mapped entry
            // itself, with no +1.
            return paragraph.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF[paragraph.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length - 1];
        }

        #endregion

        #region ReGetLongestLineInCharacter

        internal int ReGetLongestLineInCharacter(EditorViews.EditorCanvas paragraph, int character)
        {
            // Without a map there are no visible lines, so the longest line is 0.
            if (paragraph.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF == null || paragraph.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length == 0)
            {
                return 0;
            }

            // The search runs over the whole map, from index 0 to the last entry.
            return SearchAndReplace.BinarySearchCompare.MLCCGLDDKGBCLCNOHCBFCKLKCDLLFOHHPLIC(paragraph.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF, character, 0, paragraph.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length - 1);
        }

        #endregion
    }
}
