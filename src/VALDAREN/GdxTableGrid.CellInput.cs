/*
 * Handles in-cell editing for the grid: it stores edited values, handles keys that close the
 * editor, and colours the editor text by whether it is valid. Each key or text-change handler
 * first updates editor state and then calls JCKNNLNJPNLINNPLENEIKCEJBCGLFCDJEJGB with a close type
 * that says how editing ended. Before each such call, KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI is
 * reset to a one-element list holding FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.
 * DGBJJFFIPBIDAFMOMFMJOOCAAPDLDGJBMHMC either keeps a value in a local array or writes it through
 * a SymbolValueTable, using the cell coordinates in KLJAPLAIOEJNPCLEJPICKCKADCIFBBKIHPPP less
 * per-axis offsets. Handler exceptions are logged through AppShell.ErrorLog with a fixed code and
 * are not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eto.Forms;
using GmsManager;

namespace VALDAREN
{
    partial class GdxTableGrid : GridControls.DrawableGrid
    {
        #region FindKraftVorhanden
        /// <summary>
        /// Returns EventError at once when EKBEHMGLCPDDPLDEPAGENBLLHJPFIJJLNBOH reports true.
        /// Otherwise it runs CLCEPBMGEAIKILLLDJOFADDGDPEJJFDGIDJO and returns none.
        /// </summary>
        internal GmsManager.ErrorType FindKraftVorhanden()
        {
            if (EKBEHMGLCPDDPLDEPAGENBLLHJPFIJJLNBOH())
                return GmsManager.ErrorType.EventError;
            bool isWertKraft, isWertUEL;
            CLCEPBMGEAIKILLLDJOFADDGDPEJJFDGIDJO(out isWertKraft, out isWertUEL);
            return GmsManager.ErrorType.none;
        }
        #endregion

        #region NPAOFHIALHLPGLCOCGGONMCFIFBNDOAJNIAC
        /// <summary>
        /// Example: with Item2 at 7, an offset of 2 and ENBDLGFEAANKGLAOPHPAKEFCPBFECBBCAHBL set,
        /// the text lands in row 4. When neither flag is set but
        /// FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP is non-null, the method only calls
        /// FindKraftVorhanden.
        /// </summary>
        internal virtual void NPAOFHIALHLPGLCOCGGONMCFIFBNDOAJNIAC(string newText)
        {
            // The first flag wins when both are set. The row index comes from Item2 less the
            // offset, and one more if ENBDLGFEAANKGLAOPHPAKEFCPBFECBBCAHBL is set. With neither
            // flag the pending rename of a row or column header is written. Only column 0 of the
            // row changes.
            if (OGMCGONFMMCGHMFCGNLABFLDGNGEKMAFDGEK)
                OGNLNCFCPFMFNNCKIILHCFBKNLJALIHDFEDH[KLJAPLAIOEJNPCLEJPICKCKADCIFBBKIHPPP.Item2 - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() - (ENBDLGFEAANKGLAOPHPAKEFCPBFECBBCAHBL ? 1 : 0)][0] = newText;
            else if (KFDEPOFPCCGPDDOBCDKOIIOKJDEDLJCNEEEB)
                OGNLNCFCPFMFNNCKIILHCFBKNLJALIHDFEDH[KLJAPLAIOEJNPCLEJPICKCKADCIFBBKIHPPP.Item1 - BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC()][0] = newText;
            else if (FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP != null)
                FindKraftVorhanden();
        }
        #endregion
        #region SetKraftEigenwert
        /// <summary>
        /// Stores one value for the current cell. Row and column indices are the coordinates of
        /// KLJAPLAIOEJNPCLEJPICKCKADCIFBBKIHPPP less EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP and
        /// IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE.
        /// </summary>
        private void DGBJJFFIPBIDAFMOMFMJOOCAAPDLDGJBMHMC(double wert_kra)
        {
            double[][] d;
            int rc;
            // With this flag set the value is only kept in the local array, indexed like
            // NPAOFHIALHLPGLCOCGGONMCFIFBNDOAJNIAC, and nothing is written through gcw.
            if (HIDKCEFPBFEDJGJKOIGNAENMMNLHFOHHNAOI)
            {
                // Selects which axis indexes the one-dimensional array. For example, Item2 at 5
                // with an offset of 2 writes index 3.
                if (OGMCGONFMMCGHMFCGNLABFLDGNGEKMAFDGEK)
                {
                    MMDJAHJMNKNDCCDOBENCLDHCCPFEFNKJJMNG[KLJAPLAIOEJNPCLEJPICKCKADCIFBBKIHPPP.Item2 - EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP] = wert_kra;
                }
                else
                {
                    MMDJAHJMNKNDCCDOBENCLDHCCPFEFNKJJMNG[KLJAPLAIOEJNPCLEJPICKCKADCIFBBKIHPPP.Item1 - IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE] = wert_kra;
                }
                return;
            }

            // A 1x1 jagged array, so the table write below carries exactly this one value.
            d = new double[1][];
            d[0] = new double[] { wert_kra };

            SymbolValues.SymbolValueTable gcw = new SymbolValues.SymbolValueTable();
            // The symbol comes from NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO(), and the column and row
            // indices use the same offsets as the local-array branch.
            gcw.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO(), KLJAPLAIOEJNPCLEJPICKCKADCIFBBKIHPPP.Item1 - IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE,
                KLJAPLAIOEJNPCLEJPICKCKADCIFBBKIHPPP.Item2 - EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, 1, 2, true, null);
            // Builds the column-side and row-side entries, each spanning one element at the cell's
            // indices. These pair the cell with the single value in d.
            var colRows = gcw.IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(GmsManager.ColumnRowsBoth.Col, KLJAPLAIOEJNPCLEJPICKCKADCIFBBKIHPPP.Item1 - IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE, 1, KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);
            var rowsRows = gcw.IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(GmsManager.ColumnRowsBoth.Row, KLJAPLAIOEJNPCLEJPICKCKADCIFBBKIHPPP.Item2 - EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, 1, JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);
            // Writes d at the entries built above, so the change goes through the table rather
            // than the local array.
            gcw.NBBJCNNOIIHKGKHPNGBONDEBJCMMCMKNDECI(colRows, rowsRows, d, out rc, false, true);
        }
        #endregion
        #region Handler
        /// <summary>
        /// Has no body, so attaching it to an event has no effect.
        /// </summary>
        private void EingabeHandlerLeer(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies text from AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM into
        /// NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG and then closes the editor as a grid-side close.
        /// Because no real key is involved, a Keys.None KeyDown argument is built for the close
        /// call.
        /// </summary>
        private void NJGGGHCLJKLBAPPIIEAMJEMGJMIEKDPBDAPA(object sender, EventArgs e)
        {
            try
            {
                KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.Text = KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF();
                KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct>() { FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML };
                JCKNNLNJPNLINNPLENEIKCEJBCGLFCDJEJGB(GmsManager.ZelleEingabeSchliessTyp.WegenGridSchliessenUndNeuZeichnen, new Eto.Forms.KeyEventArgs(Eto.Forms.Keys.None, Eto.Forms.KeyEventType.KeyDown));
            }
            catch (Exception x)
            {
                AppShell.ErrorLog.bds(x, "Error ZE1081", OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, GmsManager.Severity.Normal);
            }
        }

        /// <summary>
        /// Does the same text copy as the handler above but leaves the editor open.
        /// </summary>
        private void OLKHJNKBDODCBMDDGBIDAAFJDIIDJIJIGDEF(object sender, EventArgs e)
        {
            try
            {
                KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.Text = KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF();
            }
            catch (Exception x)
            {
                AppShell.ErrorLog.bds(x, "Error ZE1082", OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, GmsManager.Severity.Normal);
            }
        }

        /// <summary>
        /// Tests three cases in order and acts only on the first that matches. Each matching case
        /// marks the key as handled so it goes no further.
        /// </summary>
        private void BFBLPAAJACFOMBJEIFNJEEONAEAIHBHLIIBL(object sender, Eto.Forms.KeyEventArgs e)
        {
            try
            {
                // This case applies only when no KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI editor
                // exists.
                if (GmsManager.BaseUni.CellWerteCloseMoveKeys.Contains(e.KeyEventRel) && KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI == null)
                {
                    KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct>() { FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML };
                    JCKNNLNJPNLINNPLENEIKCEJBCGLFCDJEJGB(GmsManager.ZelleEingabeSchliessTyp.WegenTextSchliessenUndNeuZeichnen, e);
                    e.Handled = true;
                    return;
                }
                if (GmsManager.BaseUni.CellUELCloseMoveKeys.Contains(e.KeyEventRel) && KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI != null)
                {
                    KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct>() { FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML };
                    // Down and PageDown are swallowed here without closing the editor. Other keys
                    // close it as a text close when they come from
                    // AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM, and as a grid close otherwise.
                    if (e.KeyEventRel != Eto.Forms.KeyEventRelEnum.Down && e.KeyEventRel != Eto.Forms.KeyEventRelEnum.PageDown)
                    {
                        JCKNNLNJPNLINNPLENEIKCEJBCGLFCDJEJGB(ReferenceEquals(sender, KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM)
                            ? GmsManager.ZelleEingabeSchliessTyp.WegenTextSchliessenUndNeuZeichnen
                            : GmsManager.ZelleEingabeSchliessTyp.WegenGridSchliessenUndNeuZeichnen, e);
                    }
                    e.Handled = true;
                    return;
                }
                // Escape is checked last, so it closes with the Escape type only when neither
                // move-key case has already matched.
                if (e.KeyEventRel == Eto.Forms.KeyEventRelEnum.Escape)
                {
                    KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct>() { FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML };
                    JCKNNLNJPNLINNPLENEIKCEJBCGLFCDJEJGB(GmsManager.ZelleEingabeSchliessTyp.Escape, e);
                    e.Handled = true;
                }
            }
            catch (Exception x)
            {
                AppShell.ErrorLog.bds(x, "Error 12601", OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, GmsManager.Severity.Normal);
            }
        }

        /// <summary>
        /// Recolours the editor on every text change. Black means the text is accepted and red
        /// means it is rejected.
        /// </summary>
        private void EPKGGMAPDEELDKLIJINPAHHJKFFBFDAKLHJG(object sender, EventArgs e)
        {
            try
            {
                if (FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA == null && KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI == null)
                    return;

                double wert = 0d;

                // When KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI is present, only its background is
                // reset to white and no parsing is done.
                if (KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI != null)
                {
                    KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.BackgroundColor = Eto.Drawing.Colors.White;
                    return;
                }

                // Parsing uses NumberStyles.Any with the format provider in
                // KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP, so a number that parses is black in any
                // mode.
                if (double.TryParse(FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Text,
                    System.Globalization.NumberStyles.Any,
                    KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP, out wert))
                {
                    FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.TextColor = Eto.Drawing.Colors.Black;
                }
                else
                {
                    // For SymbolTyp 0, "y" or "N" is accepted in any letter case. In Uel mode
                    // other text is passed on as a header rename instead of being coloured.
                    if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolTyp == 0)
                    {
                        if (FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Text.ToUpper() == "Y" || FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Text.ToUpper() == "N")
                        {
                            FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.TextColor = Eto.Drawing.Colors.Black;
                        }
                        else if (GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE == GmsManager.GridViewWertSumUelEnum.Uel)
                        {
                            NPAOFHIALHLPGLCOCGGONMCFIFBNDOAJNIAC(FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Text);
                        }
                        else
                        {
                            FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.TextColor = Eto.Drawing.Colors.Red;
                        }
                    }
                    else
                    {
                        // In Uel mode non-numeric text leaves the colour unchanged for these
                        // symbol types.
                        if (GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE != GmsManager.GridViewWertSumUelEnum.Uel)
                        {
                            string ucValue = FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Text.ToUpper();
                            // Only these special words pass. For example, "eps" becomes "EPS" and
                            // turns black, while "abc" turns red.
                            if (ucValue != "NAN" && ucValue != "INF" && ucValue != "+INF"
                            && ucValue != "-INF" && ucValue != "NA" && ucValue != "EPS")
                            {
                                FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.TextColor = Eto.Drawing.Colors.Red;
                            }
                            else
                            {
                                FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.TextColor = Eto.Drawing.Colors.Black;
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                AppShell.ErrorLog.bds(x, "Error 12603", OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, GmsManager.Severity.Normal);
            }
        }
        #endregion

        #region Empty Methods
        /// <summary>
        /// Has no body; calling it has no effect.
        /// </summary>
        private void LeereMethode()
        {

        }
        #endregion
    }
}
