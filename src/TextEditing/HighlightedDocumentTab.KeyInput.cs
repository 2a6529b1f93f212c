using System;
using System.Collections.Generic;
using System.Text;
using GmsManager;
using Eto.Forms;
using Eto.Drawing;

namespace TextEditing
{
    partial class HighlightedDocumentTab : DocumentTab
    {
        internal override void MBGKEDAKANIMBKCEHIDMOOFHPACHHEBHMNEG(TextInputEventArgs Eventad)
        {
            char KWChar;
            try
            {
                if (BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB() == null)
                    return;
                BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM = this;
                // When the flag on the returned object is set, Enter is swallowed here so it is
                // not appended to the typed buffer or used as an autocomplete trigger.
                if (BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().JFJPCJGHJKIFBHEFGOJJAMEIEKANOFCGBDHF && Eventad.KeyChar == '\r')
                    return;
                // A buffer holding only a backspace is cleared before appending, so a character
                // typed after a backspace starts a fresh one-character buffer instead of producing
                // "\b" plus the character.
                if (OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA == "\b")
                    OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = "";
                this.OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = this.OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA + Eventad.KeyChar.ToString();
                if (!FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC)
                    return;
                if (!BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Visible)
                    return;
                if (BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF() == null)
                    return;
                // Suggestions are only triggered when the buffer holds exactly one character, so
                // it must have been empty before this keystroke; several characters arriving in
                // one event are not treated as a trigger.
                if (OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA.Length != 1)
                    return;
                KWChar = Eventad.KeyChar;
                switch (KWChar)
                {
                    case ' ':
                        if (OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN.OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA == "")
                            return;
                        GADMJDIENNHKFBCICKOFNINNPMFGMNANLLID(Eventad.KeyChar);
                        break;
                    case '*':
                    case '+':
                    case '-':
                    case '/':
                        if (string.IsNullOrEmpty(OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN.NBMNOJLDLBDGPHLOIGOEINKDGDFAMFLNHPJL))
                            return;
                        GADMJDIENNHKFBCICKOFNINNPMFGMNANLLID(Eventad.KeyChar);
                        break;
                    case '(':
                        if (MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM <= 0)
                            return;
                        // An opening parenthesis right after another '(' on the current line does
                        // not trigger insertion. The column must be above zero to read the
                        // preceding character; at column zero the method returns early.
                        if (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK][MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM - 1] == '(')
                            return;
                        GADMJDIENNHKFBCICKOFNINNPMFGMNANLLID(Eventad.KeyChar);
                        return;
                    case ')':
                    case ',':
                    case '$':
                        GADMJDIENNHKFBCICKOFNINNPMFGMNANLLID(Eventad.KeyChar);
                        break;
                    case '.':
                        string SearchWord = BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF();
                        // The word before the dot is uppercased before the lookup, so the symbol
                        // table must be keyed in upper case. An unknown word ends handling without
                        // a suggestion.
                        if (!OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(SearchWord.ToUpper()))
                            return;
                        GmsManager.BratezaSymbolVereinfachtStruct Symbol = OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[SearchWord.ToUpper()];
                        // Only variables and equations react to the dot; every other symbol type
                        // returns without inserting.
                        if (Symbol.SymbolTyp == GmsManager.SymbolTypen.BRATEZAVariable)
                        { 
                            GADMJDIENNHKFBCICKOFNINNPMFGMNANLLID(Eventad.KeyChar);
                            return;
                        }
                        if (Symbol.SymbolTyp != GmsManager.SymbolTypen.BRATEZAEquation)
                            return;
                        GADMJDIENNHKFBCICKOFNINNPMFGMNANLLID(Eventad.KeyChar);
                        break;
                    case '"':
                    case '\'':
                        string zei2 = BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF().ToString();
                        // A quote only triggers insertion when the text returned by the same call
                        // already ends with that quote character.
                        if (!zei2.EndsWith(KWChar.ToString()))
                            return;
                        GADMJDIENNHKFBCICKOFNINNPMFGMNANLLID(Eventad.KeyChar);
                        break;
                    default:
                        // Of all characters outside the cases above, only ';' and '=' trigger
                        // insertion.
                        if (KWChar == ';' || KWChar == '=')
                            GADMJDIENNHKFBCICKOFNINNPMFGMNANLLID(Eventad.KeyChar);
                        break;
                }
            }
            catch (Exception eg)
            {
                // Any failure in keystroke handling goes to the central handler, so a typed key
                // never raises out of the input event.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(eg, "Error G14903", this, GmsManager.Severity.Normal);
            }
        }
        internal override void JNCPNNGJEEKPFEBCPOIELLBOJGNHCNFGDAGE(string Zeile, bool ergaenzen, bool Newline, ref bool VollstaendigeZeie, ref bool InsertLeererPlatz, ref int CursorhinzueZurückinAbsatz, ref int RelativePosInAbsatz, bool NurMerlin)
        {
            try
            {
                // This override only adds error reporting; all line handling is done by the base
                // implementation.
                base.JNCPNNGJEEKPFEBCPOIELLBOJGNHCNFGDAGE(Zeile, ergaenzen, Newline, ref VollstaendigeZeie, ref InsertLeererPlatz, ref CursorhinzueZurückinAbsatz, ref RelativePosInAbsatz, NurMerlin);
                return;
            }
            catch (Exception eg)
            {
                eg.ToString();
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(eg, "Error 14806b", this, GmsManager.Severity.Normal);
                return;
            }
        }
        /// <summary>
        /// Rebuilds the per-document analysis lists from scratch on each refresh. The comment list
        /// is created only when missing and otherwise kept, while the other four lists are always
        /// replaced.
        /// </summary>
        internal void LNCGMAFIAALLNPGHOANCFDACKJMJHHOHFAFH(CompileResults.CompileFileInfo AE)//Refresh Syntaxanalyse von links nach rechts so wie geschrieben wird, Laufevariablen, Kommentare
        {
            if (BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON == null)
            {
                BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON = new List<List<Tuple<int, GmsManager.CommentTyp>>>();
            }
            MBCAFOCNKBPCAOGHDBMKGPHIMIKDHOCLPLFG = new List<List<Tuple<int, string>>>();
            HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF = new List<GmsManager.DeklarationsSystemNameUndDeklarationenStruct>();
            FFPDDLGJMAOFEGFBKGJAFDJJOHHPNLEIHDFM = new List<GmsManager.LoopInformationenStruct>();
            NIHOPBNFMHMFEHCBDHGMKAMPCABNECECKLHB = new List<GmsManager.DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct>();
            if (FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC)
                OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF();
            try
            {
                // Because the call runs only after the lists above are reset, it starts from empty
                // loop and declaration data. It receives the line array and a value from the
                // argument.
                // The entry is the one handed in: the workspace registers this tab under its path
                // only after this call.
                if (FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC && AE != null)
                    FELINLCJIPNLJAHACIGMDFHBJDLFJONELAAG.JJGOKINIDFPCKFDBMNKMHEPAPEPJHDLOLOKI(new object[] { HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC, AE.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO });

            }
            catch (Exception eg)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(eg, "Error 1001", this, GmsManager.Severity.Normal);
            }
        }
        private void GHBAPNOJOJHEFBBAJIBMJHCPAKBMLJKNKBAJ(int Laenge)
        {
            new SourceAnalysis.LoopHeaderScanner();
        }

        private void IBCBGKPCBNCPKHNFBMFCDBHPAFBBFNNLNCBJ(ref Tuple<int, int> Position, int Startposition, int Platzhalterposition, int Endposition, int relPosAnpassung)
        {
            //Positionierung und Kürzung der lange Eigenschaft anpassen
            if (Platzhalterposition + Position.Item1 == Startposition)
            {
                if (Position.Item2 >= Endposition)
                    Position = new Tuple<int, int>(Position.Item1, Position.Item2+relPosAnpassung);
            }
        }

        internal void HPFMDKFCLBFOCPIOBOLJMOLBJKCILILJEANA(object sender, EventArgs e)
        {
            try
            {
                // The timer is disabled before processing so it fires once per tick and does not
                // re-enter while processing runs.
                FBPCGNFOOJKFPKOJJHJGJPEJBKOKLPFMIJFC.Enabled = false;
                BHIDGPMLNJJKLFCFLGMNAIGNBOGFCPNNNAOB();
            }
            catch (Exception eh)
            {
                // Failures here are reported as harmless, since this handler only refreshes
                // suggestions.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(eh, "Error GmM1089", this, GmsManager.Severity.harmless);
            }
        }

        /// <summary>
        /// Processes pending input after a timer tick. The return value is false only when the
        /// object checked first is null; every other path returns true.
        /// </summary>
        internal bool BHIDGPMLNJJKLFCFLGMNAIGNBOGFCPNNNAOB()
        {
            DMIMDLJDDNKEHMCOFGFPDLKNMCKBONALCOPI = false;
            if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() == null)
                return false;
            if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN == null)
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN = new CodeCompletion.CompletionPopup(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC);

            // Processing runs when the pending flag is set, the last input was a backspace, or the
            // pending text is a single space.
            bool Verarbeiten = PACAGHIEAKPMIGKNGPEAEKOKLPJPLNAFAIGI || OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA == "\b" || JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ == " ";
            if (!Verarbeiten
                || !FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC
                || FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ()
                || ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO
                || !GmsManager.BaseUni.SteuerungsDateiInformationen.ShowAutoCompleteGMSTrue
                || (JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ.Length <= 0 && KLCJMEBLHJIIPEMBPIGEPBKEELODCDBOGIPM.Length > 1))
            {
                // When processing is skipped, only the two pending strings are cleared; the
                // counters and the other buffers remain as they are.
                JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ = "";
                KLCJMEBLHJIIPEMBPIGEPBKEELODCDBOGIPM = "";
                return true;
            }

            // A backspace or the set flag on the returned object closes via the same call, and no
            // new suggestion object is created in either case.
            if (OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA == "\b")
            {
                BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
            }
            else if (BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().JFJPCJGHJKIFBHEFGOJJAMEIEKANOFCGBDHF)
            {
                BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
            }
            else if (OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN != null && JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ != " ")
            {
                OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN.CCMCHNPHFKOGGECGPONEPOJEMKAJKICLAMKC(this);
            }
            else if (JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ.Length > 0 && JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ != "\b")
            {
                BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.AAJNHNNNGAAFPDDDJIFKOAIEMJDFDDFOAMML = false;
                // A new suggestion object is created only when none exists and pending text is
                // present. The visibility-related flag is cleared first.
                OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN = new CodeCompletion.SuggestionProvider(this);
                OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN.EAJMIFPFHLACIGHEPFIMPEIPNMBKOLLFMPCB(this);
            }

            // After any handled path, all typing state is reset so the next keystroke starts from
            // an empty buffer.
            IJJFIKBOBNBOJKNGGDLPDBCCJJPDELFPLPIK = 0;
            PFCBPLBGJPJICBIBJDGJEJIBBLEAPIDIMMOM = 0;
            OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = "";
            JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ = "";
            KLCJMEBLHJIIPEMBPIGEPBKEELODCDBOGIPM = "";
            OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ = new StringBuilder();
            EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK = 0;
            GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL = 0;
            // Toggling the timer off and on restarts its interval from now.
            KPPAIDINALLEDKFODGALCKHEFNGBAOKNMDPJ.Enabled = false;
            KPPAIDINALLEDKFODGALCKHEFNGBAOKNMDPJ.Enabled = true;
            PACAGHIEAKPMIGKNGPEAEKOKLPJPLNAFAIGI = false;
            return true;
        }

        internal void HJNPAOALHIKDOIGIEOCFLJHNFLNBODPOPJDP(List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> SuchergebnisseIn, string Suchbegriff)
        {
            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
        }
    }
}
