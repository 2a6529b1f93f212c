namespace TextEditing {
    internal partial class DocumentTab : WorkspaceCore.TextPassBase {

        /// <summary>
        /// A document tab of the main form in the given tab page. The owning unit and the error
        /// state of the load are kept; the upper view is the primary one, the lower view (shown
        /// when the screen is split) the secondary one. The timers are set up last.
        /// </summary>
        internal DocumentTab(AppShell.MainForm mainForm, WorkspaceCore.Workspace workspace, string directory,
            TabStrips.TabStrip.StripTab tabPage, string tempPath, string motherUnit, GmsManager.ErrorType errorType) {
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = mainForm;
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL = workspace;
            GBEGMLFMLFGCLJPJFDCMMONIPIMFAFADBAHD = tabPage;
            JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM = motherUnit;
            KHEEICADAIMAGMKGLGFEEMDEFLMJNJANEMGH = errorType;
            // An empty document still has one empty line.
            HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC = new ZeilenSpeicher(false, new System.Collections.Generic.List<string> { "" });
            OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ = new System.Text.StringBuilder();
            // No text typed yet: the key edits hand it to the analysis as the inserted text.
            OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = "";
            DPNLNLAKEGPJAPFOHFEGPIODLCCPOGCHIDFL = new EingabeVerarbeiter(mainForm);
            NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD = new GmsManager.ToolTipLabelKlasse();
            NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Visible = false;
            MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ = new System.Collections.Generic.List<System.Collections.Generic.List<GmsManager.KlammerPositionUndEbeneStruct>>();
            MAHPGLPMHCKPDKLJPGGDHOAIPMEANNENPILL = -1;
            // Files with more lines than this get no highlighting or folding; the code gives no
            // value for the limit, so a plain round one is chosen.
            MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM = 100000;
            // A new document shows one view: the lower panel of the split container is collapsed.
            FAEPNJCFCDCGFKMEJPAPGGHPKJEBNFEAODPE = true;
            JOCOPNCJHFBGAENOBICCLJLKEHDFPIOHKLGJ = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM = new EditorViews.EditorCanvas(this);
            CPHGHHPMNILCPPMCONLAKLDNDNPILFOAHONI = BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG = new EditorViews.EditorCanvas(this);
            // The upper view is the primary one: it follows the document's scroll position.
            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.LKBBAKOMPJBGNJIFCBJDHPIHELAEOCBAPLGB = true;
            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.LOGOHGKJLCNNABKPABPIGHIEHALEKFJMAJNC();
            BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.LOGOHGKJLCNNABKPABPIGHIEHALEKFJMAJNC();
            CFPGNKOOEJIJLNGHBDKCHMCFEILOELMKAFCN();
        }

        /// <summary>The completion popup of the main view (created by the highlighted subclass).</summary>
        internal CodeCompletion.CompletionPopup BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB() => DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN;

        /// <summary>Vertical scrollbar of the main view; its value is the first shown line.</summary>
        internal AppShell.CustomScrollBar NGNNPFBHFGFFNMFCHLIHJFCGGDBCIOGMHKEB() => DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA;

        /// <summary>Vertical scrollbar of the second view (split screen).</summary>
        internal AppShell.CustomScrollBar MDHHLFMBNIKHOOGDFNNIFMLNPKKMBEGMIOIJ() => BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA;

        /// <summary>Number of whole lines the second view shows.</summary>
        internal int OCHCKEHKPBMKEMEJIACMNMJIEMIBIHGMNFNO() => BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.GetVisibleLineCount();

        /// <summary>Horizontal scrollbar of the main view; its value is the first shown column.</summary>
        internal AppShell.CustomScrollBar DCFLIKIGKINEBFKMECALDKIICPLPNCJEDKCK() => DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE;

        /// <summary>Number of lines of the document.</summary>
        internal int DGPICPOKJDDOFAADJKIKACKDPJPCAMJDINPG() => HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count;

        /// <summary>Scrolls so that line <paramref name="requested"/> is the first shown line and updates the view.</summary>
        internal void GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(int requested) {
            bool done = false;
            int value = IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM;
            GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(requested, ref done, ref value, true);
        }

        /// <summary>A click on an entry of the listing tree shows its line (the map holds 1-based lines).</summary>
        private void INEPDDKGCJNMMIHHAPAHACOOGMBFIAGMDAKI(object sender, Eto.Forms.TreeViewItemEventArgs e) {
            int line;
            if (e.Item is Eto.Forms.TreeItem item && FDLAKPGNGOMEEDNLLJDFENAHKICJLMLJDMIB.TryGetValue(item, out line)) {
                LNHJLNMPLOMCHPKAKLCPELMMAEINFMBPPNJL(line - 1, 0, 0, null, true, false, true);
            }
        }

        /// <summary>Reads the clipboard text on the UI thread for the paste handler.</summary>
        private sealed class PasteClipboardReader {
            public string ClipBoardText;
            public Eto.Forms.Clipboard clipboard;

            internal void qo() {
                this.ClipBoardText = this.clipboard.Text;
            }
        }

        /// <summary>
        /// Text lines shown in rows firstRow .. firstRow + rowCount - 1 of a view: each row is
        /// mapped through the folds (search folds first) and the list stops at the end of the
        /// text. maxLength grows to the longest line shown.
        /// </summary>
        internal int[] ICNKMHPMOJCPGIDENDIIDAHBNODMHFNANONM(EditorViews.EditorCanvas view, int firstRow, int rowCount, ref int maxLength) {
            System.Collections.Generic.List<int> lines = new System.Collections.Generic.List<int>();
            int foldingIndex;
            for (int row = firstRow; row < firstRow + rowCount; row++) {
                int line = FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(view.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD, view.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, 0, row, out foldingIndex);
                if (line >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count) {
                    break;
                }
                lines.Add(line);
                maxLength = GmsManager.MathBase.Max(maxLength, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[line].Length);
            }
            return lines.ToArray();
        }

        /// <summary>The text with every occurrence of alt replaced by neu.</summary>
        internal static string FJMBHLPBLIFJAILAAALDMIHLBEIMAADDIEOI(string text, string alt, string neu) => text.Replace(alt, neu);

        /// <summary>
        /// Replaces the tabs of a line that is put in at column startSpalte by spaces up to the
        /// next multiple of four (the rule of the file loader): a tab at column 5 becomes three
        /// spaces, one at column 4 four spaces.
        /// </summary>
        internal void ABGMBHFBNCBHBCCDHJGCEFBABAEMBOGMKDLM(int startSpalte, ref string zeile) {
            int pos = zeile.IndexOf('\t');
            while (pos != -1) {
                string ersatz = new string(' ', 4 - (startSpalte + pos) % 4);
                zeile = zeile.Substring(0, pos) + ersatz + zeile.Substring(pos + 1);
                pos = zeile.IndexOf('\t', pos + ersatz.Length);
            }
        }

        /// <summary>The text line shown rowOffset screen lines below (negative: above) text line line, folds skipped.</summary>
        internal int IDPLIGMKDPHNIGBEMLDIDHMFHNEGJLKAGFKC(int line, int rowOffset) => FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(OEFBAHIACAIDODNFHHCOODENPIBAHPMCJALD(line) + rowOffset);
    }
}
