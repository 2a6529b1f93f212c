// File: MacFensterOperationen.cs
using System;
using System.Collections.Generic;
using System.IO;
using Eto.Forms; // Enthaelt Realisierung SaveFileDialog, OpenFileDialog, SelectFolderDialog
#if UNIX
using Eto.GtkSharp.Forms;
using ElementaryDialog;
#endif
using Eto.Drawing;
using System.Linq;
#if WINDOWS
using GmsInfo;
using Microsoft.Win32;
using System.Media;
#endif

#if MONO
using Microsoft.Win32;
#endif


namespace TextEditing
{
    /// <summary>
    /// Beinhaltet alle GUI-Funktionen für das MacGmsEditor-Hauptfenster
    /// Partial-Class MacFensterOperationen
    /// </summary>
    internal partial class DocumentTab
    {
        /// <summary>
        /// Springt zur Fehlerstelle der aktuellen Zeile in der LST-Datei und markiert sie
        /// </summary>
        /// <param name="MittigeZeileDurchfuehren"></param>
        internal void DMFLNJOAAGJBJJCEAHPMOJIMHNPNFNADKHMF(bool MittigeZeileDurchfuehren)
        {
            int GmsZeile;
            int FehlerIndex;
            int ScrollBalkenPosition;
            GmsManager.LstFileFehlerStartEndeZeileNummerKlasse FehlerStruct;

            if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() == null)
            {
                return;
            }

            if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL == null)
            {
                return;
            }

            if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Count == 0)
            {
                return;
            }

            // Untere Leiste einblenden, falls ausgeschaltet
            if (GmsManager.BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue == false)
            {
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JAHKPEOLKBEFELCKFEMCMMNADKIPLHOPGCOD(this, null);
            }

            // Fehleranzeige einblenden, falls ausgeschaltet
            if (GmsManager.BaseUni.SteuerungsDateiInformationen.ShowErrorsGMSTrue == false)
            {
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HBGFBDHJPAONBMBCCCAIKHFPBGHKKEHCHMDG(this, null);
            }

            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM);

            // Aktuelle GMS-Zeile bestimmen
            GmsZeile = OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM.HEPJLPFPEGIEGHOOCNPELJENILMKDOCKHPOK(OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF(), LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC, POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK);

            if (GmsZeile == -1)
            {
                return;
            }

            // Zugehoerigen Fehler in der LST-Datei suchen
            FehlerIndex = SearchAndReplace.BinarySearchCompare.MMFCIBEMJIOADICJBHAOPEKGKGCLLKKNOJCM(OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF(), OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL, GmsZeile, MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM + (MittigeZeileDurchfuehren ? -2 : 2), 0, OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Count - 1, MittigeZeileDurchfuehren);

            if (FehlerIndex <= -1)
            {
                return;
            }

            if (FehlerIndex >= OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Count)
            {
                return;
            }

            FehlerStruct = OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL[FehlerIndex];

            // Index auf die Zeile der Fehleranzeige abbilden
            if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG.ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN != null)
            {
                if (FehlerIndex < LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG.ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN.Length)
                {
                    FehlerIndex = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG.ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN[FehlerIndex];
                }
            }

            if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG.KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ == false)
            {
                FehlerIndex = OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Count - FehlerIndex - 1;
            }

            // Vertikalen Scrollbalken positionieren
            if (FehlerIndex > 0 && OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Count > LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG.EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK())
            {
                ScrollBalkenPosition = FehlerIndex - 1;
            }
            else
            {
                ScrollBalkenPosition = 0;
            }

            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG.NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(ScrollBalkenPosition);
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG.LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, new Eto.Forms.ScrollEventArgs(new Eto.Drawing.Point(0, ScrollBalkenPosition)));

            // Fehlerzeile in der Fehleranzeige markieren
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct>() { new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(FehlerIndex + 1, 0, FehlerIndex + 1, 5) };
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;

            // Datei mit der Fehlerstelle oeffnen, falls es nicht die aktuelle ist
            if (LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC != FehlerStruct.VerzeichnisDateiName)
            {
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.INKHJLHFMCMCEMGDKDDMGNNIOIODJPJMIPKA(FehlerStruct.VerzeichnisDateiName, OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, true, false, GmsManager.ErrorType.none);
            }

            // Fehlerstelle im Code-Fenster anzeigen
            if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(FehlerStruct.VerzeichnisDateiName))
            {
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[FehlerStruct.VerzeichnisDateiName].LNHJLNMPLOMCHPKAKLCPELMMAEINFMBPPNJL(FehlerStruct.FehlerZeile, FehlerStruct.FehlerPositionenEnde + 1, 0, "", true, false, true);
            }
        }

        /// <summary>
        /// Wandelt die Gross-/Kleinschreibung der Stringselektion bzw. des Wortes an der Cursorposition um
        /// </summary>
        /// <param name="Aktion"></param>
        /// <param name="Cut"></param>
        /// <param name="DragDrop"></param>
        /// <param name="Index"></param>
        /// <param name="Position"></param>
        /// <param name="T"></param>
        private void LPNJLAKPHJHHCLAPLNHCDOEGOELDDHLIJBMD(Eto.Forms.KeyEventRelEnum Aktion, ref bool Cut, ref bool DragDrop, ref int Index, ref int Position, bool T)
        {
            bool FlStrSel;
            int StrSelAnfZeile, StrSelEndZeile, StrSelAnfSpalte, StrSelEndSpalte;
            int AlteZeile, AlterWert, AlteSelAnf, AlteSelEnd, AlteCursorSpalte;
            string Teilstring;
            bool ZnErs;

            // Stringselektion ermitteln
            FlStrSel = FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO;

            // Aktuelle Cursorwerte sichern
            AlteZeile = POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
            AlterWert = JMJGBFLOEEAJPAGMCEJEPABMLKPPCDJOMIKJ;
            AlteSelAnf = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            AlteSelEnd = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
            AlteCursorSpalte = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;

            // Ausgewaehlten Text untersuchen
            OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(FlStrSel, out StrSelAnfZeile, out StrSelEndZeile, out StrSelAnfSpalte, out StrSelEndSpalte);

            // Ohne Stringselektion das Wort an der Cursorposition bestimmen
            if (StrSelAnfZeile == StrSelEndZeile && StrSelAnfSpalte == StrSelEndSpalte)
            {
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.APEFFOMLEJDLDKMDKINOMADNGMPLKOPPOBDL(FlStrSel, StrSelAnfZeile, ref StrSelAnfSpalte, ref StrSelEndSpalte, GmsManager.Base.Trennzeichen);

                // Kein Wort gefunden
                if (StrSelAnfSpalte == StrSelEndSpalte)
                {
                    return;
                }

                MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = StrSelAnfSpalte;
                KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = StrSelEndSpalte;
                EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = StrSelEndSpalte;
            }

            Teilstring = JIGKFAKCPEMJFFMMEEIBMEMAPEDAIFKGBBIN(FlStrSel, false, false);

            // Texttransformation
            switch (Aktion)
            {
                case Eto.Forms.KeyEventRelEnum.FirstUpperCase:
                    // Wenn Teilstring nicht leer, dann
                    if (Teilstring.Length > 0)
                    {
                        Teilstring = Teilstring.Substring(0, 1).ToUpper() + Teilstring.Substring(1).ToLower();
                    }
                    break;

                case Eto.Forms.KeyEventRelEnum.AllLowerCase:
                    Teilstring = Teilstring.ToLower();
                    break;

                case Eto.Forms.KeyEventRelEnum.AllUpperCase:
                    Teilstring = Teilstring.ToUpper();
                    break;
            }

            // Neuer Text in Stringselektion einfuegen
            MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(Teilstring, StrSelAnfZeile, StrSelEndZeile, StrSelAnfSpalte, StrSelEndSpalte, false, FlStrSel, GmsManager.ReplaceType.none, false, out ZnErs, false, ref Cut, ref DragDrop, ref Index, ref Position, T);

            // Cursorwerte wiederherstellen
            POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = AlteZeile;
            JMJGBFLOEEAJPAGMCEJEPABMLKPPCDJOMIKJ = AlterWert;
            MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = AlteSelAnf;
            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = AlteSelEnd;
            KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = AlteCursorSpalte;
        }

        /// <summary>
        /// Startet AAMJANHLMJKOCDNHFFDBKOEFLEILBIALOKJK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AAMJANHLMJKOCDNHFFDBKOEFLEILBIALOKJK(object sender, EventArgs e)
        {
            try
            {
                AAMJANHLMJKOCDNHFFDBKOEFLEILBIALOKJK();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error TB1085", GmsManager.Severity.Normal);
            }
        }

        /// <summary>
        /// Ruft die aktuell in der Codezeile steckende Variable / Funktion ab und reicht sie an POOOHCDBMIJNMALJKJIGNFEHKOKAGLAOKPPD weiter.
        /// </summary>
        internal virtual void AAMJANHLMJKOCDNHFFDBKOEFLEILBIALOKJK()
        {
            string AktWord;

            // Variable/Funktion bestimmen
            GmsManager.CursorOverWordType XArt = KKKMPJNALKODCJGNGNJHOFFAOEBOBDBDJKKJ(MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM, POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, out AktWord);

            // Auszufuehrende Funktion bestimmen
            POOOHCDBMIJNMALJKJIGNFEHKOKAGLAOKPPD(XArt, AktWord);
        }

        /// <summary>
        /// Kommentiert die selektierten Zeilen aus, indem das Kommentarzeichen an den Zeilenanfang gesetzt wird
        /// </summary>
        /// <param name="ScrollLock"></param>
        /// <param name="Cut"></param>
        /// <param name="Index"></param>
        /// <param name="Position"></param>
        /// <param name="TrennzeichenEntfButton"></param>
        internal void GOFJGLDOGGMLMJMNCCBMAIHBNHJFLIOPACBC(ref bool ScrollLock, ref bool Cut, ref int Index, ref int Position, bool TrennzeichenEntfButton)
        {
            int AnfZeile, EndZeile, AnfSpalte, EndSpalte;
            string VarTextAbw;
            int XPos;
            UndoRecord Var;
            bool FlStrSel;
            bool T;

            if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP == true)
            {
                return;
            }

            // Stringselektion ermitteln
            FlStrSel = FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO;

            OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(FlStrSel, out AnfZeile, out EndZeile, out AnfSpalte, out EndSpalte);

            PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE = new List<UndoRecord>();

            // Kommentarzeichen bestimmen
            if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() != null)
            {
                VarTextAbw = OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO.CommentFirstPlaceChar.ToString();
            }
            else
            {
                VarTextAbw = "*";
            }

            XPos = AnfZeile;

            // Kommentarzeichen in jede selektierte Zeile einfuegen
            while (XPos <= EndZeile)
            {
                Var = default(UndoRecord);
                Var.HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA = "";
                Var.GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE = "";
                PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE.Add(Var);

                MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(VarTextAbw, XPos, XPos, 0, 0, false, false, GmsManager.ReplaceType.ReplaceAll, false, out T, false, ref ScrollLock, ref Cut, ref Index, ref Position, false);
                XPos++;
            }

            LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.BDCLLHJJANBCIDKFHGPDLBIJHICDCGOPKMEK(PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE, true);

            // Stringselektion neu setzen
            POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = AnfZeile;
            GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = EndZeile;
            MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = AnfSpalte == 0 ? 0 : AnfSpalte + 1;
            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = EndSpalte + 1;
            KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;

            ScrollLock = true;
            Cut = true;
        }

    }

}
