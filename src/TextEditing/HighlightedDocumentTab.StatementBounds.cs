using System;

namespace TextEditing
{
    internal partial class HighlightedDocumentTab
    {
        /// <summary>
        /// The statement around line nbrFrom, column nbrTo of a model: from the ';' or reserved
        /// word before it to the ';' after it, searched within lines iteration to maxIterations.
        /// addToStack tells the caller the statement spans more than one line.
        /// </summary>
        internal override void SigleParseLine(int nbrFrom, int nbrTo, int iteration, int maxIterations, out int startLine, out int endLine, out int startColumn, out int endColumn, out bool addToStack)
        {
            int line = GmsManager.MathBase.Max(GmsManager.MathBase.Min(nbrFrom, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1), 0);
            var comments = OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF()?.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO;
            var none = Tuple.Create(-1, -1);
            TalroDor.DeklarationsGrenzenSuche.SucheDeklarationsAnfang(this, comments, NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, line, nbrTo, none, iteration, out startLine, out startColumn);
            // A start after the last ';' of a line, with only blanks or comments behind it, is
            // the start of the next line that holds code.
            while (startLine < line && SourceAnalysis.SourceScanner.PPGOJKHOOAGHEJKMOEAJBHHAPAHJMCCEAIOF(comments, NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startLine], startLine).Substring(startColumn).Trim().Length == 0)
            {
                startLine++;
                startColumn = 0;
            }
            TalroDor.DeklarationsGrenzenSuche.SucheDeklarationsEnde(this, comments, NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, line, nbrTo, none, maxIterations, out endLine, out endColumn);
            addToStack = startLine != endLine;
        }
    }
}
