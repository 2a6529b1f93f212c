using System.Collections.Generic;

namespace TextEditing
{
    internal partial class HighlightedDocumentTab : DocumentTab
    {
        /// <summary>Set while a key press is handled; the completion reads it to know the input came from the keyboard.</summary>
        internal bool DMIMDLJDDNKEHMCOFGFPDLKNMCKBONALCOPI;
        /// <summary>Follow-up flag of a key press: set by the key-down path, kept only for Enter, Delete and BackSpace.</summary>
        internal bool AKJLELJLOLLBNECNEJIFALEKBMMPKJFKKFKA;
        /// <summary>Set once an insert has gone through the highlighted text handling.</summary>
        internal bool NIKHMBCLFMPNDJJKOHLGFOJBABJAAHLKEPIC;
        /// <summary>Background worker of the full analysis (declarations, comments, foldings).</summary>
        internal AppShell.TimedWorker FELINLCJIPNLJAHACIGMDFHBJDLFJONELAAG;
        /// <summary>Word suggestions of this document.</summary>
        internal CodeCompletion.SuggestionProvider OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN;

        /// <summary>
        /// A syntax-highlighted document tab; besides the plain tab it owns the background worker
        /// of the full analysis (work and completion handlers).
        /// </summary>
        internal HighlightedDocumentTab(AppShell.MainForm mainForm, WorkspaceCore.Workspace workspace, string directory,
            TabStrips.TabStrip.StripTab tabPage, string tempPath, string motherUnit, GmsManager.ErrorType errorType)
            : base(mainForm, workspace, directory, tabPage, tempPath, motherUnit, errorType)
        {
            FELINLCJIPNLJAHACIGMDFHBJDLFJONELAAG = new AppShell.TimedWorker { WorkerSupportsCancellation = true };
            FELINLCJIPNLJAHACIGMDFHBJDLFJONELAAG.DoWork += new System.ComponentModel.DoWorkEventHandler(JLGIJHLJIDPBGNHBPBINNOGADHPHBPHOLMAL);
            FELINLCJIPNLJAHACIGMDFHBJDLFJONELAAG.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(HFAOPCEPFMOJBMAPJIOKIJHMNJOAHNPLOJGA);
        }

        /// <summary>
        /// No bracket pair at the caret: nothing is highlighted and there is no start line (-1).
        /// The redraw timer is only started when a bracket was highlighted, so the highlight gets
        /// redrawn away (ResetBracketMatching of the readable controller).
        /// </summary>
        internal void MFAEGBJFMDOIGGGBEGLBBMDMPDJOPDFCMHNC()
        {
            if (MAHPGLPMHCKPDKLJPGGDHOAIPMEANNENPILL != -1)
            {
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
            }
            MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ = new List<List<GmsManager.KlammerPositionUndEbeneStruct>>();
            MAHPGLPMHCKPDKLJPGGDHOAIPMEANNENPILL = -1;
        }
    }
}
