/*
 * Draws the code-folding margin beside one editor view and toggles folds when the margin is
 * clicked. On paint it picks colours for the current theme, fills the background, asks the editor
 * for the visible line numbers and draws a box and guide line for each fold that overlaps them. A
 * click maps the mouse Y to a row, the row to a line number and that to a fold entry. It then
 * flips the entry's ExtendedTrue flag, marks nested folds hidden or shown through
 * UpdateIndirectlyCollapsed, and may move editor state onto the fold's first line. Every member
 * reaches the editor through Editor(), which looks the document up again on each call, so it
 * yields null while the file has no open tab. When the GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD list
 * has entries, clicks act on that list and paint draws it over
 * MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using GmsManager;

namespace TextEditing
{
    internal class CodeFoldingMargin : Eto.Forms.Drawable
    {
        /// <summary>
        /// The margin of one view (the split view's when splitEditor is set) of the file's document.
        /// </summary>
        internal CodeFoldingMargin(AppShell.MainForm host, WorkspaceCore.Workspace documents, string fileName, bool splitEditor)
        {
            Host = host;
            Documents = documents;
            FileName = fileName;
            UseSplitEditor = splitEditor;
            // The fold boxes are 10 pixels square: the paint centres them on a row by moving half
            // a row down, minus 5.
            BoxSize = 10;
        }

        private AppShell.MainForm Host { get; set; }
        private WorkspaceCore.Workspace Documents { get; set; }
        /// <summary>
        /// The colour properties are written at the start of every OnPaint, from the general font's
        /// background and from whether the GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD list has entries,
        /// and are only read by DrawCodeFoldings.
        /// </summary>
        private Eto.Drawing.Color MarginBackgroundColor { get; set; }
        private Eto.Drawing.Color RegionLineColor { get; set; }
        private Eto.Drawing.Color BlockLineColor { get; set; }
        private Eto.Drawing.Color SearchLineColor { get; set; }
        private Eto.Drawing.Color SearchElementLineColor { get; set; }
        private Eto.Drawing.Color RegionFillColor { get; set; }
        private Eto.Drawing.Color BlockFillColor { get; set; }
        private Eto.Drawing.Color SearchFillColor { get; set; }
        private Eto.Drawing.Color SearchElementFillColor { get; set; }

        private Eto.Drawing.Color SearchBorderColor { get; set; }



        /// <summary>
        /// Decides which of the document's two editor views Editor() returns; it is fixed when the
        /// margin is constructed.
        /// </summary>
        internal bool UseSplitEditor { get; set; }
        /// <summary>
        /// Passed to the document on every mouse-down in this margin, before the base handler runs.
        /// </summary>
        internal bool SecondEditorActive { get; set; }


        private int BoxSize { get; set; }
        internal string FileName { get; set; }


        /// <summary>
        /// Returns DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM when UseSplitEditor is set and
        /// BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG otherwise. It returns null when Document() finds no
        /// tab, so callers must check for null before using the result.
        /// </summary>
        private EditorViews.EditorCanvas Editor()
        {

            if (Document() != null)
            {


                if (!UseSplitEditor)
                {

                    return Document().BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG;

                }

                else
                {

                    return Document().DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM;


                }

            }
            return null;
        }




        /// <summary>
        /// Looks FileName up in the workspace's dictionary on every call, so the margin follows the
        /// tab while it stays open. It returns null once the key is gone or when FileName is null.
        /// </summary>
        private DocumentTab Document()
        {


            if (FileName != null && Documents.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(FileName))
            {

                return Documents.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[FileName];


            }

            return null;
        }


        /// <summary>
        /// Maps a visible row to its document line through the JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF
        /// array. It uses the binary search to narrow the list to the range
        /// CodeFoldItemMin..GefundenIndex and returns the first entry in that range whose
        /// ZeilenNrStart equals that line. A fold therefore counts as hit only on its first line,
        /// not on the lines it spans.
        /// </summary>
        bool TryFindFoldIndexAtLine(int LineIndex, List<CodeFoldingPositionStruct> CodeFoldingPositionenListe_, out int FoundIndex)
        {

            FoundIndex = -1;

            if (CodeFoldingPositionenListe_ == null || CodeFoldingPositionenListe_.Count == 0) return false;
            // LineIndex is a row index, not a line number; the caller has already checked that it
            // is within the array's length.
            var SelectedZeilenNr = Editor().JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF[LineIndex];

            int CodeFoldItemMin;

            int GefundenIndex;

            SearchAndReplace.BinarySearchCompare.IOGLHNGHNGHGBMIIJJHEEKAKBFFBJBGILEAI(CodeFoldingPositionenListe_, SelectedZeilenNr, out CodeFoldItemMin, out GefundenIndex, false, false);

            if (GefundenIndex > -1)
            {


                // Several folds can start on the same line, so the range is scanned in order and
                // the lowest matching index wins.
                for (var i = CodeFoldItemMin; i <= GefundenIndex; i++)
                {

                    if (CodeFoldingPositionenListe_[i].ZeilenNrStart == SelectedZeilenNr)
                    {
                        FoundIndex = i;
                        return true;

                    }

                }

               
            }

            return false;


        }


        /// <summary>
        /// Chooses its list with the same test OnMouseUp uses, so the index it returns points into
        /// the list OnMouseUp then toggles.
        /// </summary>
        bool TryGetFoldIndexAt(Eto.Forms.MouseEventArgs e, out int FoldIndex)
        {


            List<CodeFoldingPositionStruct> CodeFoldingPositionenListe;

            if (Editor().GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0)
            {

                CodeFoldingPositionenListe = Editor().GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD;

            }
            else
            {
                CodeFoldingPositionenListe = Editor().MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC;

            }

            FoldIndex = -1;

            if (CodeFoldingPositionenListe == null || CodeFoldingPositionenListe.Count == 0) return false;

            // Converts the click's Y coordinate into a row index. Rows below the last visible
            // line, or negative results, return false before any lookup is made.
            int i = Editor().IPFDMGNIHAMOFKLHKGPIPMFKDJENAPPMJNCC(e.Y);

            if (i < 0 || i >= Editor().JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length) return false;

            return TryFindFoldIndexAtLine(i, CodeFoldingPositionenListe, out FoldIndex);
        }


        /// <summary>
        /// Walks the entries after the given index for as long as they start inside it and sets
        /// each one's IndirektEingeklapptTrue flag. It stops at the first entry that starts on the
        /// same line or at or after the end of the entry at the given index. For example, with
        /// 10–50 expanded, 12–20 collapsed and 14–16 a non-search fold: 12–20 stays shown and
        /// raises MaxZeilenNumber to 20, then 14–16 is hidden because 14 &lt; 20.
        /// </summary>
        internal void UpdateIndirectlyCollapsed(List<CodeFoldingPositionStruct> CodeFoldingPositionenListe, int CodeFoldIndexOENR)
        {

            // Holds the highest end line of any collapsed child met so far under an expanded
            // parent. Later non-search entries that start before it sit inside that collapsed
            // child and are hidden.
            var MaxZeilenNumber = 0;

            for (var i = CodeFoldIndexOENR + 1; i < CodeFoldingPositionenListe.Count; i++)
            {

                var CodeFoldItemOberen = CodeFoldingPositionenListe[CodeFoldIndexOENR];

                var ListItem = CodeFoldingPositionenListe[i];


                if ((ListItem.ZeilenNrStart != CodeFoldItemOberen.ZeilenNrStart) && (ListItem.ZeilenNrStart < CodeFoldItemOberen.ZeilenNrEnde))
                {



                    // Non-search folds always follow the parent. Search folds follow it only when
                    // the parent is expanded or when they lie wholly inside it, so a search fold
                    // that runs past a collapsed parent keeps its own visibility.
                    if (ListItem.CodeFoldingType != CodeFoldingType.SearchShrink && ListItem.CodeFoldingType != CodeFoldingType.SearchShrinkElemente && ListItem.CodeFoldingType != CodeFoldingType.SearchShrinkElementeBeforeStart || CodeFoldItemOberen.ExtendedTrue ||
                        (ListItem.ZeilenNrStart > CodeFoldItemOberen.ZeilenNrStart && ListItem.ZeilenNrEnde <= CodeFoldItemOberen.ZeilenNrEnde))
                    {
                        ListItem.IndirektEingeklapptTrue = !CodeFoldItemOberen.ExtendedTrue;
                    }


                if (ListItem.CodeFoldingType != CodeFoldingType.SearchShrink && ListItem.CodeFoldingType != CodeFoldingType.SearchShrinkElemente && ListItem.CodeFoldingType != CodeFoldingType.SearchShrinkElementeBeforeStart && ListItem.ZeilenNrStart < MaxZeilenNumber)
                {
                    ListItem.IndirektEingeklapptTrue = true;
                }

                    if (CodeFoldItemOberen.ExtendedTrue && !ListItem.ExtendedTrue)
                    {
                        // Only collapsed children of an expanded parent widen the hidden span;
                        // expanded children leave their nested folds to their own flags.
                        MaxZeilenNumber = MathBase.Max(MaxZeilenNumber, ListItem.ZeilenNrEnde);
                    }
                

                }
                else
                {
                    return;
                }


            }


        }


        /// <summary>
        /// Passes SecondEditorActive to the document, then runs the base handler. Any exception,
        /// including one from a missing document, is logged as CF1003 instead of escaping the
        /// event.
        /// </summary>
        protected override void OnMouseDown(Eto.Forms.MouseEventArgs e)
        {
            try
            {

                Document().FPLGKOEEMBEHOJGHBKAAPGFIFBMDMGIHKKCO(SecondEditorActive);

                base.OnMouseDown(e);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error CF1003", GmsManager.Severity.Normal, false);
            }
        }








        /// <summary>
        /// Does nothing for an expanded fold. For a collapsed one it goes on only if
        /// HNCFIFCDEAIIAPAMLCAOBJBKAHIBBPDADNPP() or FMJOOPNDPMBLIMLILHDKEOHAAFDKHCGIGINE() lies in
        /// the range (start, end]. For example, with a fold of 10–20 and values 5 and 12, it
        /// proceeds; with 5 and 25 it returns. A value equal to the start line counts as outside.
        /// </summary>
        private void RestoreCaretForBlock(CodeFoldingPositionStruct SelectedCodeFoldItem)
        {

            if (SelectedCodeFoldItem.ExtendedTrue)
            {
                return;
            }

            if (Editor().HNCFIFCDEAIIAPAMLCAOBJBKAHIBBPDADNPP() <= SelectedCodeFoldItem.ZeilenNrStart
                || Editor().HNCFIFCDEAIIAPAMLCAOBJBKAHIBBPDADNPP() > SelectedCodeFoldItem.ZeilenNrEnde)
            {

                if (Editor().FMJOOPNDPMBLIMLILHDKEOHAAFDKHCGIGINE() <= SelectedCodeFoldItem.ZeilenNrStart)
                {
                    return;
                }

                if (Editor().FMJOOPNDPMBLIMLILHDKEOHAAFDKHCGIGINE() > SelectedCodeFoldItem.ZeilenNrEnde)
                {
                    return;
                }

            }



            // Writes the fold's first line and the current values into the
            // MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() object, then gives the editor focus.
            Editor().MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = SelectedCodeFoldItem.ZeilenNrStart;

            // The column is capped at the length of the KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO()
            // entry at HNCFIFCDEAIIAPAMLCAOBJBKAHIBBPDADNPP(). For example, a stored 40 on an
            // entry of length 12 becomes 12.
            Editor().MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = MathBase.Min(
                Editor().IJCJLCGOJMJGKHDOOGKNFLHJGOPLNBPHLGMM()
                ,
                Editor().KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO()[Editor().HNCFIFCDEAIIAPAMLCAOBJBKAHIBBPDADNPP()].Length
                );

            Editor().MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = Editor().HNCFIFCDEAIIAPAMLCAOBJBKAHIBBPDADNPP();

            Editor().MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM
                = Editor().IJCJLCGOJMJGKHDOOGKNFLHJGOPLNBPHLGMM();

            Editor().MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC
                = Editor().EHPEOEONKKONNGKNDKJKABBAONFEGALAMFFE();

            Editor().Focus();

        }



        /// <summary>
        /// Runs the base handler first and returns quietly when there is no editor or the click
        /// hits no fold's first line. Errors are logged as CF2001.
        /// </summary>
        protected override void OnMouseUp(Eto.Forms.MouseEventArgs e)
        {
            try
            {

                int i;

                List<CodeFoldingPositionStruct> CodeFoldingPositionenListe;


                base.OnMouseUp(e);

                if (Editor() == null)
                {
                    return;
                }

                Editor().MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().ICNKMHPMOJCPGIDENDIIDAHBNODMHFNANONM(false);

                if (!TryGetFoldIndexAt(e, out i))
                {
                    return;
                }



                // When the GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD list has entries, only its flag is
                // flipped and no nested visibility is recomputed for it.
                if (Editor().GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0)
                {


                    Editor().GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD[i].ExtendedTrue = !Editor().GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD[i].ExtendedTrue;

                    RestoreCaretForBlock(Editor().GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD[i]);

                }
                else
                {
                    CodeFoldingPositionenListe = Editor().MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC;

                    if (CodeFoldingPositionenListe == null || CodeFoldingPositionenListe.Count == 0)
                    {
                        return;
                    }

                    CodeFoldingPositionenListe[i].ExtendedTrue = !CodeFoldingPositionenListe[i].ExtendedTrue;

                    var SelectedCodeFoldItem = CodeFoldingPositionenListe[i];

                    // An IndividualBlock fold that is expanded again is removed from the list
                    // entirely, after its children have been updated as expanded, and the
                    // shortened list is stored back on the editor.
                    if (SelectedCodeFoldItem.ExtendedTrue && SelectedCodeFoldItem.CodeFoldingType == CodeFoldingType.IndividualBlock)
                    {
                        UpdateIndirectlyCollapsed(CodeFoldingPositionenListe, i);

                        CodeFoldingPositionenListe.RemoveAt(i);

                        Editor().MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC = CodeFoldingPositionenListe;
                    }

                    RestoreCaretForBlock(SelectedCodeFoldItem);

                    // Runs after any removal. In that case index i names the entry that followed
                    // the removed one, and when i is now past the end the loop inside does
                    // nothing.
                    UpdateIndirectlyCollapsed(CodeFoldingPositionenListe, i);

                }

                // After the fold state changes, these calls run on the
                // MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() object and
                // PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG is enabled.
                Editor().MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().ICNKMHPMOJCPGIDENDIIDAHBNODMHFNANONM(false);
                Editor().MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().MFFMPLJFFNFAAFNDGFAJDIFPIEIPPLKKIOOL(true);

                Editor().PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;

            }
            catch (Exception ex)
            {

                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error CF2001", GmsManager.Severity.Normal, false);

            }
        }




        /// <summary>
        /// Draws the folds of one list that overlap the visible lines. With DrawAll set, every
        /// overlapping entry is drawn as expanded and hidden flags are ignored; this is how OnPaint
        /// draws the background list.
        /// </summary>
        void DrawCodeFoldings(List<CodeFoldingPositionStruct> CodeFoldingPositionenListe, int[] VisibleLines, int SelectedLine, bool DrawAll, Eto.Forms.PaintEventArgs e)
        {


            if (CodeFoldingPositionenListe == null || VisibleLines.Length == 0) return;


            var StartIndex = -1;


            // EndIndex comes from a search on the last visible line and is clamped to the last
            // entry, so the loop never indexes past the list.
            var EndIndex = SearchAndReplace.BinarySearchCompare.AICJACBALDPHPHEDLDNGFOJHGEOAMKGAJDLM(CodeFoldingPositionenListe, VisibleLines[VisibleLines.Length - 1], 0, CodeFoldingPositionenListe.Count - 1, false);



            var CodeFoldingCollectionHeight = Editor().GetMainFont().Height;
            var CodeFoldingCollectionHeightValue = CodeFoldingCollectionHeight / 2;

            if (EndIndex >= CodeFoldingPositionenListe.Count) EndIndex = CodeFoldingPositionenListe.Count - 1;



            if (Editor().GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0)
            {

                StartIndex = SearchAndReplace.BinarySearchCompare.AICJACBALDPHPHEDLDNGFOJHGEOAMKGAJDLM(CodeFoldingPositionenListe, VisibleLines[0], 0, CodeFoldingPositionenListe.Count - 1, true);

            }
            else if (Path.GetExtension(Document().LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC).ToLower() == ".lst")
            {
                StartIndex = SearchAndReplace.BinarySearchCompare.AICJACBALDPHPHEDLDNGFOJHGEOAMKGAJDLM(CodeFoldingPositionenListe, VisibleLines[0], 0, CodeFoldingPositionenListe.Count - 1, true);

                StartIndex = WorkspaceCore.TextPassBase.JDHFLADFBFHBBBOAJBBDNGNLHINJOMBDKCEA(CodeFoldingPositionenListe, StartIndex, SelectedLine);





            }
            else
            {

                // For other files the scan starts at entry 0, so folds that begin above the view
                // but reach into it are still drawn.
                StartIndex = 0;

            }


            // A start of -1 with a valid EndIndex falls back to scanning from 0; when both are -1
            // nothing is drawn.
            if (StartIndex == -1)
            {


                if (EndIndex == -1)
                    return;
                StartIndex = 0;

            }






            for (var i = StartIndex; i <= EndIndex; i++)
            {

                CodeFoldingPositionStruct ListItem = CodeFoldingPositionenListe[i];

                // Skips entries wholly above or below the visible lines.
                if (ListItem.ZeilenNrStart <= VisibleLines[VisibleLines.Length - 1] && ListItem.ZeilenNrEnde >= VisibleLines[0])
                {
                    Eto.Drawing.Color rectColor;
                    Eto.Drawing.Color FillStateValueGrayUnusedFill;
                    Eto.Drawing.Color StateValueZeroThreeValueColor;

                    int BorderInt;
                    // BorderInt is the x position of the fold's vertical guide line, so guides of
                    // different kinds sit side by side: 4 for regions, 6 for search folds, 8 for
                    // everything else.
                    switch (ListItem.CodeFoldingType)
                    {

                        case GmsManager.CodeFoldingType.Region:
                        case GmsManager.CodeFoldingType.ListDisplayBase:
                            BorderInt = 4;
                            rectColor = RegionLineColor;
                            StateValueZeroThreeValueColor = RegionLineColor;
                            FillStateValueGrayUnusedFill = RegionFillColor;

                            break;
                        case GmsManager.CodeFoldingType.SearchShrink:



                            BorderInt = 6;


                            rectColor = SearchLineColor;
                            StateValueZeroThreeValueColor = SearchBorderColor;
                            FillStateValueGrayUnusedFill = SearchFillColor;
                            break;
                        case GmsManager.CodeFoldingType.SearchShrinkElemente:
                        case GmsManager.CodeFoldingType.SearchShrinkElementeBeforeStart:


                            BorderInt = 6;
                            rectColor = SearchElementLineColor;
                            StateValueZeroThreeValueColor = SearchElementLineColor;
                            FillStateValueGrayUnusedFill = SearchElementFillColor;




                            break;
                        default:


                            BorderInt = 8;
                            rectColor = BlockLineColor;
                            StateValueZeroThreeValueColor = BlockLineColor;
                            FillStateValueGrayUnusedFill = BlockFillColor;


                            break;
                    }


                    float y;

                    float height;

                    var destinationZeilenNrEnde = ListItem.ZeilenNrEnde;

                    // y is the pixel top of the start line, clamped to 0. height is used as the
                    // bottom coordinate of the guide line, not as a length, and is clamped to the
                    // control's height.
                    y = MathBase.Max(Editor().IKDFGPBPPLAOFFCNMNHECNLPEPKCALIJNADB(VisibleLines, ListItem.ZeilenNrStart), 0f);
                    height = MathBase.Min(Editor().IKDFGPBPPLAOFFCNMNHECNLPEPKCALIJNADB(VisibleLines, destinationZeilenNrEnde), (float)Height);

                    if (VisibleLines.Length > 0)
                    {
                        // When the fold ends below the last visible line, the guide runs to the
                        // bottom of the margin if more lines lie below and a full page of lines is
                        // visible. Otherwise it extends one row past the computed end.
                        if (VisibleLines[VisibleLines.Length - 1] < destinationZeilenNrEnde)
                        {
                            if (VisibleLines[VisibleLines.Length - 1] + 1 < destinationZeilenNrEnde
                                && (VisibleLines.Length == Editor().ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE())
                                && Editor().ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum != Editor().ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE())
                            {
                                height = Height;
                            }
                            else
                            {
                                height = height + CodeFoldingCollectionHeight;
                            }

                        }
                    }


                    if (DrawAll || !ListItem.IndirektEingeklapptTrue)
                    {
                        var BorderBorderInt = 2;

                        if (DrawAll || ListItem.ExtendedTrue)
                        {
  
                       
                            if (VisibleLines.Length > 0)
                            {
                                if (ListItem.ZeilenNrStart >= VisibleLines[0])

                                {

                                    // Centres the 10-pixel box in its row. For example, a 16-pixel
                                    // font gives 8 - 5 = 3, so the box spans y+3 to y+13 with its
                                    // middle at y+8.
                                    y += CodeFoldingCollectionHeightValue-5;

                                    // Search folds first clear their square with the margin
                                    // colour, so the box covers whatever an earlier pass drew at
                                    // the same spot before the search fill is applied.
                                    if (ListItem.CodeFoldingType == CodeFoldingType.SearchShrink || ListItem.CodeFoldingType == CodeFoldingType.SearchShrinkElemente || ListItem.CodeFoldingType == CodeFoldingType.SearchShrinkElementeBeforeStart)
                                    {
                                        e.Graphics.FillRectangle(MarginBackgroundColor, BorderBorderInt, y, BoxSize, BoxSize);
                                    }

                                    e.Graphics.FillRectangle(FillStateValueGrayUnusedFill, BorderBorderInt, y, BoxSize, BoxSize);


                                    e.Graphics.DrawRectangle(StateValueZeroThreeValueColor, BorderBorderInt, y, BoxSize, BoxSize);

                                    e.Graphics.DrawLine(rectColor,
                                        BorderBorderInt + 2,
                                         y + (BoxSize / 2)
                                         ,
                                        BorderBorderInt + BoxSize - 2,

                                         y + (BoxSize / 2)
                                        );

                      

                                    // Moves y below the box so the guide line starts under it
                                    // rather than through it.
                                    y += BoxSize;

                                }

                            }


                            if (VisibleLines.Length > 0)
                            {
                                // Draws the closing tick only when the fold's end is on screen,
                                // lies past the last line, or the view is at or near its end by
                                // ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA's Maximum.
                                if (ListItem.ZeilenNrEnde <= VisibleLines[VisibleLines.Length - 1]
                                || ListItem.ZeilenNrEnde >= Editor().KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO().Count
                                || Editor().ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum
                                <= Editor().ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE() + Editor().ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value + 1
                                )
                                {
                                    height += (int)(CodeFoldingCollectionHeight * 0.9);

                                    e.Graphics.DrawLine(rectColor, BorderInt - 2, height, BorderInt + 2, height);
                                }
                            }

                            e.Graphics.DrawLine(rectColor, BorderInt, y, BorderInt, height);
                        }
                        else
                        {

                            // A collapsed fold draws only its box, and only when its first line is
                            // among the visible lines.
                            if (VisibleLines.Contains(ListItem.ZeilenNrStart))
                            {

                                y += CodeFoldingCollectionHeightValue-5;
                                

                                if (ListItem.CodeFoldingType == CodeFoldingType.SearchShrink || ListItem.CodeFoldingType == CodeFoldingType.SearchShrinkElemente || ListItem.CodeFoldingType == CodeFoldingType.SearchShrinkElementeBeforeStart)
                                {
                                    e.Graphics.FillRectangle(MarginBackgroundColor, BorderBorderInt, y, BoxSize, BoxSize);
                                }

                                e.Graphics.FillRectangle(FillStateValueGrayUnusedFill, BorderBorderInt, y, BoxSize, BoxSize);


                                e.Graphics.DrawRectangle(StateValueZeroThreeValueColor, BorderBorderInt, y, BoxSize, BoxSize);

                                e.Graphics.DrawLine(rectColor,
                                    BorderBorderInt + 2,
                                     y + BoxSize / 2
                                     , BorderBorderInt + BoxSize - 2,

                                     y + BoxSize / 2
                                    );
                                // This vertical stroke through the horizontal one turns the minus
                                // sign into a plus, which marks the fold as collapsed.
                                e.Graphics.DrawLine(rectColor,
                                    BorderBorderInt + BoxSize / 2,
                                    y + 2,
                                     BorderBorderInt + BoxSize / 2,

                                    y + BoxSize - 2
                                    );

                            }

                        }


                    }


                }

            }

        }



        /// <summary>
        /// Returns early when there is no editor or no MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA()
        /// object. Errors are logged as CF2002 with the harmless severity.
        /// </summary>
        protected override void OnPaint(Eto.Forms.PaintEventArgs e)
        {
            try
            {

                if (Editor() == null)
                {
                    return;
                }

                if (Editor().MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA() == null)
                {
                    return;
                }


                int SelectedLine;
                int FirstLine;
                int[] VisibleLines;

                // A white general background selects the light colour set and any other colour
                // selects the dark set. Within each set, greyer and whiter colours are used while
                // the GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD list has entries.
                if (GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontGeneral.BackgroundColor == Eto.Drawing.Colors.White)
                {
                    RegionLineColor = Editor().GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0
                        ? Eto.Drawing.Colors.LightGray : Eto.Drawing.Colors.Blue;

                    BlockLineColor = Editor().GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0
                        ? Eto.Drawing.Colors.LightGray : Eto.Drawing.Colors.Gray;

                    SearchLineColor = Eto.Drawing.Colors.Gray;

                    SearchBorderColor = Eto.Drawing.Colors.Gray;

                    SearchElementLineColor = Eto.Drawing.Colors.Gray;

                    RegionFillColor = Editor().GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0
                        ? Eto.Drawing.Colors.White : Eto.Drawing.SystemColors.ControlLightLight;

                    BlockFillColor = Editor().GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0
                        ? Eto.Drawing.Colors.White : Eto.Drawing.SystemColors.ControlLightLight;

                    SearchFillColor = GmsManager.PaintLight.FromArgb(80, Eto.Drawing.Colors.Orange);

                    SearchElementFillColor = GmsManager.PaintLight.FromArgb(20, Eto.Drawing.Colors.ForestGreen);


                }
                else
                {
                    RegionLineColor = Editor().GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0
                        ? Eto.Drawing.Colors.Gray : Eto.Drawing.Colors.LightBlue;

                    BlockLineColor = Editor().GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0
                        ? Eto.Drawing.Colors.Gray : Eto.Drawing.Colors.WhiteSmoke;

                    SearchLineColor = Eto.Drawing.Colors.Gray;

                    SearchBorderColor = Eto.Drawing.Colors.Gray;

                    SearchElementLineColor = Eto.Drawing.Colors.LightGreen;

                    RegionFillColor = Editor().GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0
                        ? Eto.Drawing.Colors.Black : Eto.Drawing.SystemColors.ControlDarkDark;

                    BlockFillColor = Editor().GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0
                        ? Eto.Drawing.Colors.Black : Eto.Drawing.SystemColors.ControlDarkDark;

                    SearchFillColor = Eto.Drawing.Colors.Orange;


                }

                MarginBackgroundColor = Host.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CHJBKMPIFLGBCCBMMPFAAHEFPNMLHIIMLIPH;

                // Only the clip rectangle is cleared, so a partial repaint redraws just that part
                // of the margin.
                e.Graphics.FillRectangle(MarginBackgroundColor, e.ClipRectangle);

                SelectedLine = Editor().MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().EPLOBLAGCAMDGHLFIAFPGFIHLCILIKDOBCIO();

                FirstLine = 0;

                // Fills FirstLine by reference and returns the document line numbers shown in the
                // view; an empty result leaves only the background on screen.
                VisibleLines = Editor().MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().ICNKMHPMOJCPGIDENDIIDAHBNODMHFNANONM
                    (
                            Editor(),
                            Editor().MBGKEAMPONBBBJEADHLKKFMKNCAKJBECOEMO,
                            Document().DEOCLLMMPPIJJFPGPOHDDEAEBKGLODDAPGKO,
                            ref FirstLine);

                if (VisibleLines.Length == 0)
                {
                    return;
                }


                // When both lists are in use, MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC is drawn first
                // with DrawAll set and GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD is drawn over it, so
                // the second list's boxes end up on top.
                if (Editor().GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0)
                {

                    DrawCodeFoldings(Editor().MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, VisibleLines,
                        SelectedLine,
                        true, e);

                    DrawCodeFoldings
                        (
                        Editor().GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD,
                        VisibleLines, SelectedLine, false, e);

                }
                else
                {

                    DrawCodeFoldings
                    (
                        Editor().MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC,
                        VisibleLines,
                        SelectedLine,
                        false, e);

                }

            }
            catch (Exception ex)
            {

                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error CF2002", GmsManager.Severity.harmless, false);


            }
        }




        /// <summary>
        /// Always returns true; it reads no state.
        /// </summary>
        internal static bool IsActive()
        {
            return true;

        }

        /// <summary>
        /// Always returns false; it reads no state.
        /// </summary>
        internal static bool IsSuspended()
        {

            return false;

        }



    }


}
