using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TextEditing
{
    internal partial class DocumentTab : WorkspaceCore.TextPassBase
    {
        /// <summary>
        /// Marks an edit of the document as running (true) or done (false). While it runs both views
        /// refuse the typing preview, as they do while they paint.
        /// </summary>
        internal void IAANPIMJBPBFBFIIKLEDJHCBKFNIBCONINDG(bool laeuft)
        {
            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.CPIMIIKINNPJMCFJCPHMNKMNNCHEIMHPCEPE = !laeuft;
            BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.CPIMIIKINNPJMCFJCPHMNKMNNCHEIMHPCEPE = !laeuft;
        }

        /// <summary>True while the screen is split: neither panel of the split container is collapsed.</summary>
        internal bool KLEIFLLDGJMOGFFMLPAPJGHNJDOIDDGFIFHK()
        {
            return !OKDJBLGEGKELNHJEBIHBOABKFGKFDGIJKKCO && !FAEPNJCFCDCGFKMEJPAPGGHPKJEBNFEAODPE;
        }

        /// <summary>The caret line.</summary>
        internal int EPLOBLAGCAMDGHLFIAFPGFIHLCILIKDOBCIO()
        {
            return GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
        }

        /// <summary>Row of the view at which text line zeile is shown (folds skipped); negative above the first shown row.</summary>
        internal int GPBHJOGGFEJBABIMGFNCDPEDHAFCIFKGNHFE(EditorViews.EditorCanvas pp, int zeile)
        {
            return OEFBAHIACAIDODNFHHCOODENPIBAHPMCJALD(pp.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD, pp.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count, zeile) - pp.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value;
        }

        /// <summary>Text line shown on row zeile of the view, counted from its first shown row.</summary>
        internal int KLKPHJMMLGODAMBHEJELLOCLHPCFJHPBKCIK(EditorViews.EditorCanvas pp, int zeile)
        {
            return FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(pp.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD, pp.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count, pp.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value + zeile, out _);
        }

        /// <summary>A view changed its size: the scroll bars and the shown lines of both views follow.</summary>
        internal void LHDBBCOPBMNCPABPKALMOGCKHOKJFMFNGGJN(object sender, EventArgs e)
        {
            ICNKMHPMOJCPGIDENDIIDAHBNODMHFNANONM(true);
        }

        /// <summary>Scrolls the main view so that text line zeile (folds skipped) is its first shown line.</summary>
        internal void EHJPGPBLFHDGDLBHACCENOFPFLKAIPMOLMJG(int zeile)
        {
            GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(OEFBAHIACAIDODNFHHCOODENPIBAHPMCJALD(zeile));
        }

        /// <summary>
        /// Puts the hits of a line in the order of their start columns after hits were split off or
        /// merged in. The lengths and the extra information follow when they hold one entry per hit
        /// (a single length stands for all hits).
        /// </summary>
        internal void BBCCEPGPKPCGHBKKCDLJJEMNADOAFPCINKGG(ref List<int> positionen, ref List<int> laengen, ref List<GmsManager.DeclDefEnum> info)
        {
            List<int> pos = positionen, len = laengen;
            List<GmsManager.DeclDefEnum> inf = info;
            int[] folge = Enumerable.Range(0, pos.Count).OrderBy(i => pos[i]).ToArray();
            positionen = folge.Select(i => pos[i]).ToList();
            if (len != null && len.Count == pos.Count)
            {
                laengen = folge.Select(i => len[i]).ToList();
            }
            if (inf != null && inf.Count == pos.Count)
            {
                info = folge.Select(i => inf[i]).ToList();
            }
        }

        /// <summary>True when the caret line lies in a code folding of the main view.</summary>
        internal bool KAOCGMBPCDLHLOAAKJJFHNECNPBKKHKIGKHO()
        {
            List<GmsManager.CodeFoldingPositionStruct> faltungen = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0 ? DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD : DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC;
            SearchAndReplace.BinarySearchCompare.IOGLHNGHNGHGBMIIJJHEEKAKBFFBJBGILEAI(faltungen, GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, out _, out int letzter, false, true);
            return letzter > -1;
        }

        /// <summary>
        /// The word at column spalte of line zeile: an existing file (the word bounded only by quotes,
        /// blanks and semicolons, relative to the file's folder) or a symbol of the analysed model
        /// (bounded by the separators). The word found is marked in the main view.
        /// </summary>
        internal GmsManager.CursorOverWordType KKKMPJNALKODCJGNGNJHOFFAOEBOBDBDJKKJ(int spalte, int zeile, out string wort)
        {
            wort = null;
            EditorViews.EditorCanvas ansicht = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM;
            try
            {
                if (spalte < 0 || zeile < 0 || zeile >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count || spalte >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[zeile].Length)
                {
                    return GmsManager.CursorOverWordType.Default;
                }
                int start = spalte;
                int ende = spalte;
                wort = ansicht.APEFFOMLEJDLDKMDKINOMADNGMPLKOPPOBDL(false, zeile, ref start, ref ende, new char[] { '\'', '"', ' ', ';' });
                if (!string.IsNullOrEmpty(wort) && wort.IndexOfAny(Path.GetInvalidPathChars()) < 0)
                {
                    string datei = Path.DirectorySeparatorChar != '/' && wort.StartsWith(Path.DirectorySeparatorChar.ToString()) ? wort.Substring(1) : wort;
                    if (!Path.IsPathRooted(datei))
                    {
                        datei = Path.Combine(Path.GetDirectoryName(LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC), datei);
                    }
                    if (File.Exists(datei))
                    {
                        wort = datei;
                        ansicht.JNLFIBDPJMPDNMKCDIFFDKEAOCIKBMIILICP = new Tuple<int, int, int>(zeile, start, ende);
                        return GmsManager.CursorOverWordType.FileName;
                    }
                }
                start = spalte;
                ende = spalte;
                wort = ansicht.APEFFOMLEJDLDKMDKINOMADNGMPLKOPPOBDL(false, zeile, ref start, ref ende, GmsManager.Base.Trennzeichen);
                if (wort != null && OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() != null && OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM != null
                    && OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().JFCJHKIONKPGALHCPAJFBOMEPCOOOFKBAFAM.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(wort.ToUpper()))
                {
                    ansicht.JNLFIBDPJMPDNMKCDIFFDKEAOCIKBMIILICP = new Tuple<int, int, int>(zeile, start, ende);
                    return GmsManager.CursorOverWordType.Symbol;
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error 14800b", this, GmsManager.Severity.Normal);
            }
            ansicht.JNLFIBDPJMPDNMKCDIFFDKEAOCIKBMIILICP = null;
            return GmsManager.CursorOverWordType.Default;
        }
        /// <summary>
        /// A character typing puts into the text: every printable one, the tab and the line break
        /// ('\r'); other control characters (Escape, Backspace, Ctrl+letter codes) are no text.
        /// </summary>
        internal static bool NBFEAMLNKLAFHEANLKKBIFAEPBLICLCCBLMD(char zeichen)
        {
            return zeichen >= ' ' || zeichen == '\t' || zeichen == '\r';
        }

        /// <summary>The usual hover over the text: without the link modifier and with no button down the pointer is the text cursor.</summary>
        internal void FDDIIGBBFFIOKDCMKOFKHBJPJGFALEGKDNFK(Eto.Forms.MouseEventArgs e)
        {
            if (e.Modifiers != (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.OS ? Eto.Forms.Keys.Application : Eto.Forms.Keys.Control) && e.Buttons == Eto.Forms.MouseButtons.None)
            {
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Cursor = Eto.Forms.Cursors.IBeam;
            }
        }

        /// <summary>
        /// A key is released. Once Ctrl is no longer held (strg false) the word underlined under
        /// the pointer while it was held is dropped.
        /// </summary>
        internal virtual GmsManager.ErrorType KLPJDBCFLLPLJLFEDJHDMJIDLOFMDAIKHCMC(Eto.Forms.KeyEventArgs a, bool strg, ref bool geaendert)
        {
            if (!strg)
            {
                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.HOPBNDEDJDAOMKEEGAAMJEGPFIBEMGEHHEPF();
            }
            return GmsManager.ErrorType.none;
        }
    }
}
