namespace TextEditing
{
    using GmsManager;
    using AppShell;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    internal partial class HighlightedDocumentTab : DocumentTab
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HFAOPCEPFMOJBMAPJIOKIJHMNJOAHNPLOJGA(object sender, RunWorkerCompletedEventArgs e)
        {
            object[] result;
            try
            {
                // The DoWork handler stores a caught exception in e.Result instead of rethrowing
                // it, so e.Error stays null for those failures. The result must be checked here
                // before the cast below.
                if (!e.Cancelled && ErrorLog.PLLAAEAPEHLBBFDMKLPLDIBGHCFPFPODBHDO(e.Result))
                {
                    ErrorLog.bdt(e.Result, "Error 1013e", this, Severity.Normal);
                }
                else if (!e.Cancelled && (e.Error == null))
                {
                    // Indices 0 to 7 must match the order of the array built at the end of the
                    // DoWork handler. A mismatch throws InvalidCastException, which ends up in the
                    // catch.
                    result = (object[])e.Result;
                    HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF = (List<DeklarationsSystemNameUndDeklarationenStruct>)result[0];
                    FFPDDLGJMAOFEGFBKGJAFDJJOHHPNLEIHDFM = (List<LoopInformationenStruct>)result[1];
                    AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG = (List<List<Tuple<int, int>>>)result[2];
                    FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI = (List<List<int>>)result[3];
                    BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON = (List<List<Tuple<int, CommentTyp>>>)result[4];
                    NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO = (List<CommentPositionenStruct>)result[5];
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC = (List<CodeFoldingPositionStruct>)result[6];
                    BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC = (List<CodeFoldingPositionStruct>)result[7];
                }
                // Runs whether the results were stored, reported as an error or dropped on cancel,
                // so the editor is re-enabled after each of those outcomes.
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().CFJFBOOBOIFNIBIAGKHBMLOKBLOAFBKFFMMK(LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC, true);
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
            }
            catch (Exception exception)
            {
                ErrorLog.bdt(exception, "Error 1013d", this, Severity.Normal);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JLGIJHLJIDPBGNHBPBINNOGADHPHBPHOLMAL(object sender, DoWorkEventArgs e)
        {
            object[] argument;
            bool flag;
            int num;
            int num3;
            int num4;
            try
            {
                argument = (object[])e.Argument;
                HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC = (ZeilenSpeicher)argument[0];
                CommentsStruct commentsStructure = (CommentsStruct)argument[1];
                num = 0;
                // The lists are passed by ref so the constructor fills the fields that are
                // returned below. num4 is the last index of the collection from argument[0]: 10
                // items give 9, and an empty one gives -1.
                CommentFoldingAnalyzer ds = new CommentFoldingAnalyzer("", OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, this, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC,
                                                                        0, 0, ref num, 0, num4 = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1, out num3, 0, 0, 0,
                                                                        ref AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG, ref FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI,
                                                                        ref BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON, ref NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO,
                                                                        ref DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC,
                                                                        ref BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC,
                                                                        out flag, "", "", null, null, "", 0, false, false);
                // Acts as an if, because the body returns on its first pass. Setting e.Cancel
                // makes the completed handler skip storing results.
                while (FELINLCJIPNLJAHACIGMDFHBJDLFJONELAAG.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                BJAAOAFCHNGAADHGOKOOKMEKOEHFECEDNDFL(commentsStructure);
                // Keep this order in step with the indices read in the completed handler.
                e.Result = new object[] { HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF, FFPDDLGJMAOFEGFBKGJAFDJJOHHPNLEIHDFM, AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG, FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI, BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON, NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC
                 };
            }
            catch (Exception exception)
            {
                if (FELINLCJIPNLJAHACIGMDFHBJDLFJONELAAG.WorkerSupportsCancellation)
                {
                    FELINLCJIPNLJAHACIGMDFHBJDLFJONELAAG.HKBJMDLJBLDCDFLCOOHOEJLBCNPBDACEMHII();
                }
                // Assigned instead of rethrown, so the completed handler receives it through
                // e.Result and reports it as "Error 1013e".
                e.Result = exception;
            }
        }

        internal static bool OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB() { return true; }
        internal static bool EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA() { return false; }
    }
}
