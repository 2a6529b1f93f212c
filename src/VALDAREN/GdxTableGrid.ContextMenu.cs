/*
 * Handles mouse input on a table grid and builds its right-click menu. The mouse handler first
 * lets the base handler run. It then takes one of three paths: a shortcut when the user clicks the
 * same single cell again, a hand-off to the UelEditor path, or widening the selection when a
 * header or corner is clicked, while keeping the object in FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP
 * consistent with that selection. The selection list KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI and its
 * array snapshot FPMGDNCGJCLNAHGJFGIJODHAMPHPIBNIJPFM are shared state: each ordinary pass copies
 * the list into the snapshot, and the next event compares the list against it. Wherever this code
 * drops FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP, it calls KGCADFOPNGKKAOENNILLONACFLDEMHHOJCOA first
 * and then sets the field to null.
 */
#region Using directives
using GridControls;

using ZALTARIA;

using UelEditing;

using System;
using System.Collections.Generic;
using GmsManager;

#endregion

namespace VALDAREN
{
    internal partial class GdxTableGrid : DrawableGrid
    {
        /// <summary>
        /// Mouse handler override that adjusts the selection after the base handler has run. Any
        /// exception is caught and is logged only when MEJLAGPPMGJCBBFADLLEFDLLIIIJPGAILJOE is
        /// zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void KGHBKMJFDIOBFHIMKOLLLMFACHBOHPAIAEEK(object sender, Eto.Forms.MouseEventArgs e)
        {
            bool istVertikalSplit;
            CellAreaPart bereich;
            try
            {
                // Nothing is done without the object from NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO,
                // and the two counts checked next must not be negative. Both counts are later used
                // to size the corner and header selections.
                if (this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO() == null)
                {
                    return;
                }

                if (this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO < 0)
                {
                    return;
                }

                if (this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA < 0)
                {
                    return;
                }

                // The cursor is read before the base handler runs, so the tests below see the
                // cursor as it was when the event arrived. Clicks made while the vertical-split
                // cursor shows are excluded from both shortcut branches.
                istVertikalSplit = object.Equals(this.Cursor, Eto.Forms.Cursors.VerticalSplit);
                base.KGHBKMJFDIOBFHIMKOLLLMFACHBOHPAIAEEK(sender, e);

                // This is the repeated-click shortcut. It needs a primary click while
                // MEJLAGPPMGJCBBFADLLEFDLLIIIJPGAILJOE is zero and the selection is exactly one
                // cell, such as Links = Rechts = 4 and Oben = Unten = 7. The snapshot from the
                // previous event must also hold one entry with the same Links 4 and Oben 7,
                // FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Links must not be -1, and the flag
                // JIHOKMJLMLEFIBALANLECCKMNCPLEKNFMIGE must be set.
                if ((e.Buttons == Eto.Forms.MouseButtons.Primary) &&
                    (this.MEJLAGPPMGJCBBFADLLEFDLLIIIJPGAILJOE == 0) &&
                    (this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI != null) &&
                    !istVertikalSplit &&
                    (this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count == 1) &&
                    (this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Links == this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Rechts) &&
                    (this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben == this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Unten) &&
                    (this.FPMGDNCGJCLNAHGJFGIJODHAMPHPIBNIJPFM != null) &&
                    (this.FPMGDNCGJCLNAHGJFGIJODHAMPHPIBNIJPFM.Length == 1) &&
                    (this.FPMGDNCGJCLNAHGJFGIJODHAMPHPIBNIJPFM[0].Links == this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Links) &&
                    (this.FPMGDNCGJCLNAHGJFGIJODHAMPHPIBNIJPFM[0].Oben == this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben) &&
                    (this.FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Links != -1) &&
                    this.JIHOKMJLMLEFIBALANLECCKMNCPLEKNFMIGE)
                {
                    // The return comes before the snapshot is refreshed, so
                    // FPMGDNCGJCLNAHGJFGIJODHAMPHPIBNIJPFM keeps its earlier value.
                    this.KHELKMFEEMPCMMKLLHJGINLNHCOKBIKNJCDF();
                    return;
                }

                // In Uel mode, a single selection whose FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Oben
                // equals FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() goes to the UelEditor path and
                // skips all header handling.
                if ((this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI != null) &&
                    !istVertikalSplit &&
                    (this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count == 1) &&
                    (this.GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GmsManager.GridViewWertSumUelEnum.Uel) &&
                    (this.FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Oben == this.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()))
                {
                    // Clearing the snapshot means the next click cannot meet the same-cell test of
                    // the first branch.
                    this.FPMGDNCGJCLNAHGJFGIJODHAMPHPIBNIJPFM = null;
                    if (this.FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP != null)
                    {
                        this.KGCADFOPNGKKAOENNILLONACFLDEMHHOJCOA();
                        this.FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP = null;
                    }
                    ((UelEditing.UelEditor) this).NMPIFNDHOAJAAGOKICGIDGELFPDEKBBJHEIA();
                    return;
                }

                bereich = this.OAIGAJPHIOADNGDEJNONMFFAEKPMCDNLECAL();
                // ToArray copies the list, so the header branches below can replace list entries
                // in place without changing this snapshot.
                this.FPMGDNCGJCLNAHGJFGIJODHAMPHPIBNIJPFM = this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI == null
                    ? null
                    : this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.ToArray();

                // For the corner and the two header areas, the selection is widened only when
                // OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF and KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI
                // are both zero. The menu item CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI is enabled in
                // any case.
                if ((bereich == CellAreaPart.Ecke) ||
                    (bereich == CellAreaPart.SpaltenKopf) ||
                    (bereich == CellAreaPart.ZeilenKopf))
                {
                    if ((this.OABKMDGCNMEAPBNODCBLDBBMGFLAFEJHDNJF == 0) && (this.KFEHBPJMLPIACBCFPOLMLFEMJHALMJAFFLEI == 0))
                    {
                        if (bereich == CellAreaPart.Ecke)
                        {
                            GdxTableGrid grid = this;
                            List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct> list = new List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct>();
                            // The header cases show the argument order top, left, bottom, right.
                            // For the corner, bottom is JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA +
                            // EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP plus one extra row. That extra
                            // row is dropped only when ENBDLGFEAANKGLAOPHPAKEFCPBFECBBCAHBL is
                            // false and EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD is at most 1. For
                            // example, 10 + 2 gives 12, or 13 when the flag is true.
                            list.Add(new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(0, 0, this.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA + this.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP +
                                                                                            (((ENBDLGFEAANKGLAOPHPAKEFCPBFECBBCAHBL == false) && (this.EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD <= 1)) ? 0 : 1),
                                this.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO + this.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE));
                            grid.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = list;
                        }
                        else if (bereich == CellAreaPart.SpaltenKopf)
                        {
                            // A column header click keeps the column span Links..Rechts and
                            // stretches the rows from 0 to the same bottom that the corner case
                            // uses.
                            if ((this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI != null) && (this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count == 1))
                            {
                                List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct> markierungen = this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI;
                                markierungen[0] = new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(0, this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Links,
                                    this.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA + this.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP +
                                    (((ENBDLGFEAANKGLAOPHPAKEFCPBFECBBCAHBL == false) && (this.EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD <= 1)) ? 0 : 1),
                                    this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Rechts);
                            }

                            // The object is kept only if it describes a column of the current
                            // symbol whose number is Links minus
                            // IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE. For example, Links 5 with an
                            // offset of 2 must match 3.
                            if ((this.FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP != null) &&
                                ((this.FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.columnRowBoth != GmsManager.ColumnRowsBoth.Column) ||
                                 (this.FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.SymbolName != this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolNameNoUpper) ||
                                 (this.FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.ZeilenOderSpaltenNummer != this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Links - this.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE)))
                            {
                                this.KGCADFOPNGKKAOENNILLONACFLDEMHHOJCOA();
                                this.FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP = null;
                            }
                        }
                        else
                        {
                            // A row header click keeps the row span Oben..Unten and stretches the
                            // columns from 0 to KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO +
                            // IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE.
                            if ((this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI != null) && (this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count == 1))
                            {
                                this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0] = new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben, 0,
                                    this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Unten,
                                    this.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO + this.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE);
                            }

                            // This mirrors the column case: the object must describe a row, and
                            // the number it holds must equal Oben minus
                            // EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP.
                            if ((this.FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP != null) &&
                                ((this.FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.columnRowBoth != GmsManager.ColumnRowsBoth.Row) ||
                                 (this.FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.SymbolName != this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolNameNoUpper) ||
                                 (this.FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.ZeilenOderSpaltenNummer != this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben - this.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP)))
                            {
                                this.KGCADFOPNGKKAOENNILLONACFLDEMHHOJCOA();
                                this.FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP = null;
                            }
                        }
                    }

                    this.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                }
                else if (this.FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP != null)
                {
                    // A click in any other area always discards the object.
                    this.KGCADFOPNGKKAOENNILLONACFLDEMHHOJCOA();
                    this.FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP = null;
                    this.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                }

                // In Werte mode, any non-empty selection triggers
                // GAFENBODCIPFPINIHNKEKBHJLMOJCPOICDBE after the header handling.
                if ((this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI != null) &&
                    (this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count >= 1) &&
                    (this.GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GmsManager.GridViewWertSumUelEnum.Werte))
                {
                    this.GAFENBODCIPFPINIHNKEKBHJLMOJCPOICDBE();
                }
            }
            catch (Exception exception)
            {
                // When MEJLAGPPMGJCBBFADLLEFDLLIIIJPGAILJOE is not zero, the exception is
                // swallowed without a log entry.
                if (this.MEJLAGPPMGJCBBFADLLEFDLLIIIJPGAILJOE == 0)
                {
                    AppShell.ErrorLog.bds(exception, "Error 10602", this.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK,
                        GmsManager.Severity.Normal);
                }
            }
        }

        /// <summary>
        /// Tells whether the cell at the given row and column offsets lies inside any selection
        /// rectangle. A null or empty selection gives false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool NFGCOMNCHJEEMOMKIIMEMGPOLDMIMPEONLAO(int zeile, int spalte)
        {
            if (this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI == null)
            {
                return false;
            }

            for (int index = 0; index < this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count; index++)
            {
                GmsManager.GDXZeilenUndSpaltenMarkierungsStruct markierung = this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[index];
                // The offsets are shifted by BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() and
                // FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() before comparing, and all four bounds are
                // inclusive. For example, with a row base of 100 and zeile 3, row 103 falls within
                // Oben 100 to Unten 105.
                if ((markierung.Links <= (this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + spalte)) &&
                    (markierung.Rechts >= (this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() + spalte)) &&
                    (markierung.Oben <= (this.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + zeile)) &&
                    (markierung.Unten >= (this.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + zeile)))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Builds a new context menu into MADGJEOLMGFBIFDPJMFMLBHINIEEJPLKNANE each time and
        /// replaces the earlier one. The file commands are wired to handlers reached through
        /// OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void IIMOHCNCJABEIOGDMOJDGIEJPBCADPKJABHF(Eto.Forms.MouseEventArgs e)
        {
            Eto.Forms.Clipboard clipboard;

            this.MADGJEOLMGFBIFDPJMFMLBHINIEEJPLKNANE = new Eto.Forms.ContextMenu();
            // Copy needs exactly one selection rectangle. Cut also needs the flag
            // HKPFDHOBAHOEBIGPOAOCLJFHAKOLFNBOILED to be false.
            if ((this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI != null) && (this.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count == 1))
            {
                this.MADGJEOLMGFBIFDPJMFMLBHINIEEJPLKNANE.Items.Add("Copy", GmsManager.ImageAndFontBase.ToolTipImages["Copy"],
                    new EventHandler<EventArgs>(this.BPFFHBGLJPHDHKHGHOJJHGJBJNBKODHDGBOH));
                if (!this.HKPFDHOBAHOEBIGPOAOCLJFHAKOLFNBOILED)
                {
                    this.MADGJEOLMGFBIFDPJMFMLBHINIEEJPLKNANE.Items.Add("Cut", GmsManager.ImageAndFontBase.ToolTipImages["Cut"],
                        new EventHandler<EventArgs>(this.PMHCAGBPIFCIBEFKMDKGLIKEBNDMHLEKBKED));
                }
            }

            clipboard = new Eto.Forms.Clipboard();
            // Paste is offered only under that same false flag, and only when the clipboard holds
            // text.
            if (!this.HKPFDHOBAHOEBIGPOAOCLJFHAKOLFNBOILED && (clipboard.Text != null))
            {
                this.MADGJEOLMGFBIFDPJMFMLBHINIEEJPLKNANE.Items.Add("Paste", GmsManager.ImageAndFontBase.ToolTipImages["Paste"],
                    new EventHandler<EventArgs>(this.NKMHOHHPBLMPFIJIFPBFNBJEMLHHCKOKOBMN));
            }

            this.MADGJEOLMGFBIFDPJMFMLBHINIEEJPLKNANE.Items.Add(new Eto.Forms.SeparatorMenuItem());
            // The key binding text from KeyBindingStringErstellen is appended to the caption, so
            // the shortcut appears in the menu label.
            this.MADGJEOLMGFBIFDPJMFMLBHINIEEJPLKNANE.Items.Add("Save file" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.SaveFile), GmsManager.ImageAndFontBase.SymbolLeistenImages["save"],
                new EventHandler<EventArgs>(this.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PCAAEJGIGMDBMBCIEBBDEMICECAMADHOCKGN));
            this.MADGJEOLMGFBIFDPJMFMLBHINIEEJPLKNANE.Items.Add("Save all" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.SaveAllFiles),
                GmsManager.ImageAndFontBase.SymbolLeistenImages["SaveAll"], new EventHandler<EventArgs>(this.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.CGKBPAHNIOJKCMGGGAADMHMNDBHPNPCPDOLO));

            this.MADGJEOLMGFBIFDPJMFMLBHINIEEJPLKNANE.Items.Add(new Eto.Forms.SeparatorMenuItem());
            // The documentation and close entries are added without an image.
            this.MADGJEOLMGFBIFDPJMFMLBHINIEEJPLKNANE.Items.Add("Show GDX-Manager documentation", (Eto.Drawing.Image) null,
                new EventHandler<EventArgs>(this.JKCMFKINBFPFPIENICMPPMEBHLIKMOMBGBKO));
            this.MADGJEOLMGFBIFDPJMFMLBHINIEEJPLKNANE.Items.Add("Close file" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.CloseTab), (Eto.Drawing.Image) null,
                new EventHandler<EventArgs>(this.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.JHKNLECKNGOIFCAIGIDLONKFKCJAACIFBMMJ));
        }
    }
}
