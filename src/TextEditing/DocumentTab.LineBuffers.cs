using GmsManager;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TextEditing
{
    internal partial class DocumentTab : WorkspaceCore.TextPassBase
    {
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void AllocateLineBuffers(
                    ZeilenSpeicher lines, 
                    int lineIndex, 
                    int bufferIndex, 
                    ref WorkspaceCore.PaintTypes.PaintType[][] primaryMarks, 
                    ref WorkspaceCore.PaintTypes.PaintType[][] secondaryMarks, 
                    ref FixedNormalErrorType[][] errorMarks)
    {
        // Each of the three buffers gets exactly one slot per character of the line, so they can
        // be indexed by the same column.
        int lineLength = lines[lineIndex].Length;
        primaryMarks[bufferIndex] = new WorkspaceCore.PaintTypes.PaintType[lineLength];
        secondaryMarks[bufferIndex] = new WorkspaceCore.PaintTypes.PaintType[lineLength];
        errorMarks[bufferIndex] = new FixedNormalErrorType[lineLength];
    }
    
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void MAPCJAIFHCIGPANBJPHJJFBMFALKDKMEBHDI(
                    ZeilenSpeicher lines, 
                    int[] lineIndices, 
                    out StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] primaryMarks, 
                    out StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] secondaryMarks, 
                    out StaticCpForProGui.RangeList<FixedNormalErrorType>[] errorMarks)
    {
        primaryMarks = new StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[lineIndices.Length];
        secondaryMarks = new StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[lineIndices.Length];
        errorMarks = new StaticCpForProGui.RangeList<FixedNormalErrorType>[lineIndices.Length];
        for (int index = 0; index < lineIndices.Length; index++)
        {
            primaryMarks[index] = new StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>();
            // Fills positions 0 to Length - 1 with zero, one entry per character of the line.
            primaryMarks[index].Add(0, lines[lineIndices[index]].Length - 1, (WorkspaceCore.PaintTypes.PaintType)0);
            secondaryMarks[index] = new StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>();
            secondaryMarks[index].Add(0, lines[lineIndices[index]].Length - 1, (WorkspaceCore.PaintTypes.PaintType)0);
            errorMarks[index] = new StaticCpForProGui.RangeList<FixedNormalErrorType>();
            errorMarks[index].Add(0, lines[lineIndices[index]].Length - 1, FixedNormalErrorType.noError);
        }
    }
    
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void ClampLineRange(ref int firstLine, ref int lastLine, ref int lastLineLength, int requestedFirstLine, int lineCount)
    {
        try
        {
            DocumentTab.FirstShownLineUpdate state = new DocumentTab.FirstShownLineUpdate();
            state.qv = this;
            firstLine = GmsManager.MathBase.Min(GmsManager.MathBase.Max(0, requestedFirstLine), HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1);
            // With an empty document Count - 1 is -1, so the Min above yields -1; this Max pulls
            // firstLine back to 0.
            firstLine = GmsManager.MathBase.Max(firstLine, 0);
            state.FirstLine_ = firstLine;
            // The clamped first line is handed to the user interface thread through the captured
            // state, so the UI sees the value after clamping, not the requested one.
            GmsManager.ThreadingExtensions.SyncWithUI(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, new System.Action(state.qw));
            // The visible range spans lineCount + 1 lines but stops at the last document line;
            // with 10 lines, firstLine 8 and lineCount 5, lastLine becomes 9.
            lastLine = GmsManager.MathBase.Min(firstLine + lineCount, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1);
            lastLine = GmsManager.MathBase.Min(lastLine, firstLine + lineCount);
            lastLine = GmsManager.MathBase.Min(lastLine, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1);
            lastLine = GmsManager.MathBase.Max(lastLine, 0);
            // The document has at least one line only when this difference is non-zero; otherwise
            // lastLine was forced to 0 above and indexing it would be invalid, so the length is
            // reported as 0.
            if (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - EPLOBLAGCAMDGHLFIAFPGFIHLCILIKDOBCIO() != 0)
            {
                lastLineLength = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[lastLine].Length;
            }
            else
            {
                lastLineLength = 0;
            }
        }
        catch (Exception e)
        {
            // Any failure while clamping is reported instead of thrown; the ref outputs then keep
            // whatever values were set before the failure.
            AppShell.ErrorLog.bdt(e, "Error 1015", this, Severity.Normal);
        }
    }
    
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private Boolean IsCurrentLineInFoldingRegion()
    {
        List<GmsManager.CodeFoldingPositionStruct> regions;
        // The first region list is preferred whenever it holds entries; the second is used only
        // when the first is empty.
        if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0)
        {
            regions = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD;
        }
        else
        {
            regions = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC;
        }
        int firstRegion;
        int lastRegion;
        // Narrows the search to the candidate regions around the current line; a lastRegion of -1
        // means no candidate was found.
        SearchAndReplace.BinarySearchCompare.IOGLHNGHNGHGBMIIJJHEEKAKBFFBJBGILEAI(regions, GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, out firstRegion, out lastRegion, false, true);
        if (lastRegion == -1)
        {
            return false;
        }
        // firstRegion may come back negative, so the loop starts at 0 at the lowest; indices past
        // the end of the list are skipped.
        for (int index = GmsManager.MathBase.Max(firstRegion, 0); index <= lastRegion; index++)
        {
            if (index >= regions.Count)
            {
                continue;
            }
            // A region contains the line when its start is at or before the line and its end is at
            // or after it, both bounds inclusive.
            if (regions[index].ZeilenNrStart > GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA)
            {
                continue;
            }
            if (regions[index].ZeilenNrEnde < GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA)
            {
                continue;
            }
            return true;
        }
        return false;
    }
    }
}
