namespace IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA {
    internal partial class GBFMCHGANMPHMGMPECHGCICOFJOBBJDIICOA : JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.DNFPBDADIJBCBDMIGOCBFAHDIICPBAOIBDJJ {

        /// <summary>
        /// A document tab of the main form in the given tab page. The owning unit and the error
        /// state of the load are kept; the upper view is the primary one, the lower view (shown
        /// when the screen is split) the secondary one. The timers are set up last.
        /// </summary>
        internal GBFMCHGANMPHMGMPECHGCICOFJOBBJDIICOA(HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE mainForm, JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.IMKOJMLAHMKBDOAJMCAEANHDAHODIPGMFFHE workspace, string directory,
            NJLDGAGECKLPAMFIKCLGEEAJJEILFAHEGBKG.FCHMPPDKHPOAMDONFAJOMNIOEKLANGMBLGOI.CMEJCHECOEDGAMMBNIBICPACMKGMKCDAEPFB tabPage, string tempPath, string motherUnit, GmsManager.ErrorType errorType) {
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = mainForm;
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL = workspace;
            GBEGMLFMLFGCLJPJFDCMMONIPIMFAFADBAHD = tabPage;
            JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM = motherUnit;
            KHEEICADAIMAGMKGLGFEEMDEFLMJNJANEMGH = errorType;
            // An empty document still has one empty line.
            HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC = new ONCJKDBECJNPHHANDNFGGOKKBHGEHFAHDPAF(false, new System.Collections.Generic.List<string> { "" });
            OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ = new System.Text.StringBuilder();
            NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD = new GmsManager.ToolTipLabelKlasse();
            NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Visible = false;
            MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ = new System.Collections.Generic.List<System.Collections.Generic.List<GmsManager.KlammerPositionUndEbeneStruct>>();
            MAHPGLPMHCKPDKLJPGGDHOAIPMEANNENPILL = -1;
            JOCOPNCJHFBGAENOBICCLJLKEHDFPIOHKLGJ = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM = new BBBIJGJHEKOEJPFCHEIGCKFEGHOCNAKIOMFG.MDGJJADKPFFJMGPOINGAEMLKBMHBJDAGAGGJ(this);
            CPHGHHPMNILCPPMCONLAKLDNDNPILFOAHONI = BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG = new BBBIJGJHEKOEJPFCHEIGCKFEGHOCNAKIOMFG.MDGJJADKPFFJMGPOINGAEMLKBMHBJDAGAGGJ(this);
            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.LOGOHGKJLCNNABKPABPIGHIEHALEKFJMAJNC();
            BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.LOGOHGKJLCNNABKPABPIGHIEHALEKFJMAJNC();
            CFPGNKOOEJIJLNGHBDKCHMCFEILOELMKAFCN();
        }

        /// <summary>The completion popup of the main view (created by the highlighted subclass).</summary>
        internal HHEAIFFAPBDHDMMLHMEODBNPLGCBIFEBFBFJ.HNADAICAFNLJACOBFKHPGNNMBEDBIMMNGNPL BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB() => DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN;

        /// <summary>Vertical scrollbar of the main view; its value is the first shown line.</summary>
        internal HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.PCHDEMNCCHFHCFANGFGNACCIENCKIPBNOEEF NGNNPFBHFGFFNMFCHLIHJFCGGDBCIOGMHKEB() => DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA;

        /// <summary>Horizontal scrollbar of the main view; its value is the first shown column.</summary>
        internal HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.PCHDEMNCCHFHCFANGFGNACCIENCKIPBNOEEF DCFLIKIGKINEBFKMECALDKIICPLPNCJEDKCK() => DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE;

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
        private sealed class bt {
            public string ClipBoardText;
            public Eto.Forms.Clipboard clipboard;

            internal void qo() {
                this.ClipBoardText = this.clipboard.Text;
            }
        }
    }
}
