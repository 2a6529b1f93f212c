using System.Collections.Generic;
using GmsManager;

namespace TextEditing
{
    internal partial class DocumentTab : WorkspaceCore.TextPassBase
    {
        /// <summary>
        /// The analysis entry of this document's file in the workspace, null when the file has
        /// none (not analysed yet, or no workspace).
        /// </summary>
        internal CompileResults.CompileFileInfo OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF()
        {
            if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL == null || LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC == null || !LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC))
            {
                return null;
            }
            return LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC];
        }

        /// <summary>True while the second view of the split editor has the focus.</summary>
        private bool zweiteAnsichtAktiv;

        internal bool FIFOIMJKDEJIMNIHHHCCCBLMMIEDENHLHPBP()
        {
            return zweiteAnsichtAktiv;
        }

        /// <summary>Tells the document which view (second: true) took the focus.</summary>
        internal void FPLGKOEEMBEHOJGHBKAAPGFIFBMDMGIHKKCO(bool zweite)
        {
            zweiteAnsichtAktiv = zweite;
        }

        /// <summary>Screen line of the text line in this document's canvas.</summary>
        internal int OEFBAHIACAIDODNFHHCOODENPIBAHPMCJALD(int zeile)
        {
            return OEFBAHIACAIDODNFHHCOODENPIBAHPMCJALD(DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD, DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count, zeile);
        }

        /// <summary>Text line shown on the screen line of this document's canvas.</summary>
        internal int FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(int bildschirmZeile)
        {
            return FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD, DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count, bildschirmZeile, out _);
        }

        /// <summary>
        /// Text line shown on the screen line of the canvas; faltungsIndex is the last fold (of the
        /// list the painter uses) that starts before it, -1 when none.
        /// </summary>
        internal int FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(EditorViews.EditorCanvas pp, int bildschirmZeile, out int faltungsIndex)
        {
            int zeile = FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(pp.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD, pp.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count, bildschirmZeile, out _);
            List<CodeFoldingPositionStruct> faltungen = pp.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0 ? pp.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD : pp.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC;
            faltungsIndex = -1;
            while (faltungsIndex + 1 < faltungen.Count && faltungen[faltungsIndex + 1].ZeilenNrStart < zeile) { faltungsIndex++; }
            return zeile;
        }
        /// <summary>Block (column) selection mode.</summary>
        private bool blockModus;

        /// <summary>True while the selection is a block (column) selection.</summary>
        internal bool FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ()
        {
            return blockModus;
        }

        /// <summary>Switches block (column) selection mode on or off.</summary>
        internal void KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(bool ein)
        {
            blockModus = ein;
        }

        /// <summary>Number of whole lines the canvas shows.</summary>
        internal int EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK()
        {
            return DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GetVisibleLineCount();
        }

        /// <summary>Logs an exception of this document under "Error " and its number.</summary>
        internal void JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(System.Exception ex, int nummer)
        {
            AppShell.ErrorLog.bdt(ex, "Error " + nummer, this, Severity.Normal);
        }

        /// <summary>Logs an exception under "Error " and its number for the given context.</summary>
        internal void JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(object kontext, System.Exception ex, int nummer)
        {
            AppShell.ErrorLog.bdt(ex, "Error " + nummer, kontext, Severity.Normal);
        }
        /// <summary>Key of the document in the workspace's view list: the file path.</summary>
        internal string Name;

        /// <summary>Releases the document: timers, watcher, lines and analysis state.</summary>
        internal void Dispose()
        {
            PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB(true);
        }
        /// <summary>One recorded edit of the undo list.</summary>
        internal struct UndoRecord
        {
            /// <summary>Kind of edit.</summary>
            internal EditType NOENNMMOBPGFIOKGENAJBAKLIDILPLHKEKPN;
            /// <summary>Text position where the edit starts.</summary>
            internal int ALHFBPFCBEGDMGIJELPNOBALKNFMKMDJPBLI;
            /// <summary>Caret position after the edit.</summary>
            internal int OHHHLPNJLBPJJGLHNDANGJNJBNPDBLPEBFLA;
            /// <summary>Text the edit removed.</summary>
            internal string HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA;
            /// <summary>Text the edit inserted.</summary>
            internal string GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE;
        }
        /// <summary>Carries the clamped first line of ClampLineRange to the user interface thread.</summary>
        internal sealed class FirstShownLineUpdate
        {
            internal DocumentTab qv;
            internal int FirstLine_;

            /// <summary>Makes the clamped line the first line shown.</summary>
            internal void qw()
            {
                qv.IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM = FirstLine_;
            }
        }
    }
}
