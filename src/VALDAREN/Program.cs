/*
 * Shows a scrollable block of numbers, one cell per visible row and column, taken from the owner's
 * ValuesMinMaxMean table and laid out to match the columns of a linked ValuesGrid.
 * DFNNMPGJLJPFMHDDNAAFMKJANMCBPIHCGDEH must run first: it stores the owner, workspace, tool panel
 * and linked grid that every later call reads. Scroll handlers and
 * JLLHJJIBJPCDMOFCOOKEIHENCFKPEINKKEKH funnel into PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN. That
 * method works out how many rows fit, rebuilds the EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE buffer
 * from the row offset and first column, and resets several base-class flags.
 * BCBIKMANDDDAKDGJNEKBCOGAACBDLMFDCFGA empties all buffers and paints at once.
 */
using System;

namespace VALDAREN
{
    internal partial class SumMinMaxGrid : GridViewControl
    {
        /// <summary>
        /// Source of the column state (OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM,
        /// IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE, EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD) used during
        /// refill. It is dereferenced without a null check, so it must be set before any refill
        /// runs.
        /// </summary>
        private ValuesGrid linkedGrid;

        private ValuesGrid GetLinkedGrid()
        {
            return linkedGrid;
        }

        private void SetLinkedGrid(ValuesGrid grid)
        {
            linkedGrid = grid;
        }

        /// <summary>
        /// Reads a field of the owner page, so it throws if the owner has not been set yet.
        /// </summary>
        private ZALTARIA.StatisticsEngine GetOwnerSettings()
        {
            return OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALGBAIFJIMPIAFNLCNAPCGKBHHDDFDNMDFEJ;
        }

        /// <summary>
        /// Row capacity is the larger of the two heights divided by
        /// MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD and rounded up. For example, heights 230 and 200
        /// with a divisor of 20 give 11.5, which becomes 12. The result is cached in
        /// CEBEGDPFNHEHMJGILHHAHJJLKONEIPLGOAJE, so if the calculation throws, the last good count
        /// is returned instead.
        /// </summary>
        internal override int EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK()
        {
            double ratio;
            int rowCount;
            try
            {
                ratio = (double)GmsManager.MathBase.Max(DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Height, Height) / (double)MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD;
                CEBEGDPFNHEHMJGILHHAHJJLKONEIPLGOAJE = GmsManager.MathBase.Ceiling(ratio);
                rowCount = GmsManager.MathBase.Ceiling(ratio);
            }
            catch (Exception)
            {
                rowCount = CEBEGDPFNHEHMJGILHHAHJJLKONEIPLGOAJE;
            }
            return rowCount;
        }

        /// <summary>
        /// Wires this grid to its data: it stores the workspace, page and tool panel, fixes both
        /// mode enums to SumMinMax, passes the panel with 10 to the base setup, and records the
        /// linked grid used by refills.
        /// </summary>
        internal void DFNNMPGJLJPFMHDDNAAFMKJANMCBPIHCGDEH(ZALTARIA.GdxWorkspace rows, ZALTARIA.GdxToolPanel columns, ZALTARIA.GdxPage owner, Eto.Forms.Panel panel, ValuesGrid grid)
        {
            IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP = rows;
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK = owner;
            DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN = columns;
            GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE = GmsManager.GridViewWertSumUelEnum.SumMinMax;
            HKPFDHOBAHOEBIGPOAOCLJFHAKOLFNBOILED = true;
            JIPKDDMKPFFPHHBIOJDPMNKCMENKNPKJFOJD(panel, 10);
            EMBENAJNEECEKEIMFODGOOKNPANNOCKPGJDD = GmsManager.ValuesOderSumMinMaxEnum.SumMinMax;
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK = owner;
            SetLinkedGrid(grid);
        }

        /// <summary>
        /// Sets the scrollbar range from JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, the row-name count
        /// stored by the last refill. With 50 names the Maximum becomes 49; with no buffered data
        /// it becomes 0. It then passes PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB() minus one to the
        /// scrollbar.
        /// </summary>
        internal override void AMKNAPNIAGPLHLJIHBCHADOPGNAMOGEJNGPP()
        {
            if (EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE != null && EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[0] != null)
            {
                ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA - 1;
            }
            else
            {
                ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = 0;
            }
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB() - 1);
        }

        /// <summary>
        /// Horizontal scroll handler. Unless DDNHLIJFAHIKIPPPFCOFOKLJKEILJBJANBEP is set, it
        /// forwards the X position to the owner. It then refills and calls
        /// MANBJDAHBGLONLPCBOPFEIJDLNKJHMKAMIOE with true. Exceptions are logged as "Error 2100"
        /// and not rethrown.
        /// </summary>
        internal void FNAALDCPDPHIPBFFBMEKDJFJAHDONHPMDFLC(object sender, Eto.Forms.ScrollEventArgs args)
        {
            try
            {
                if (!DDNHLIJFAHIKIPPPFCOFOKLJKEILJBJANBEP)
                {
                    OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ICGMMAANDNGJKDKAJFLCGACMCGKMDLHIJAHC(args.ScrollPosition.X, false);
                }
                PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
                MANBJDAHBGLONLPCBOPFEIJDLNKJHMKAMIOE(true);
            }
            catch (Exception error)
            {
                AppShell.ErrorLog.bds(error, "Error 2100", OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, GmsManager.Severity.Normal);
            }
        }

        /// <summary>
        /// Runs only when the owner chain down to the PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO flag is
        /// present and true, and the buffer already holds a non-empty first column. The scrollbar
        /// range is set first because it reads the row count left by the previous refill.
        /// </summary>
        internal override void JLLHJJIBJPCDMOFCOOKEIHENCFKPEINKKEKH()
        {
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK == null)
            {
                return;
            }
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP == null)
            {
                return;
            }
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH == null)
            {
                return;
            }
            if (!OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
            {
                return;
            }
            if (EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE == null)
            {
                return;
            }
            if (EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE.Length == 0)
            {
                return;
            }
            if (EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[0] == null)
            {
                return;
            }
            if (EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[0].Length == 0)
            {
                return;
            }
            AMKNAPNIAGPLHLJIHBCHADOPGNAMOGEJNGPP();
            GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
            PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
        }

        /// <summary>
        /// Resets the value buffer to null, the index arrays to empty and both counters to 0. It
        /// then calls OnPaint directly with a graphics object covering the whole control, so the
        /// cleared state is drawn right away.
        /// </summary>
        internal void BCBIKMANDDDAKDGJNEKBCOGAACBDLMFDCFGA()
        {
            EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null;
            GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ = new int[0][];
            OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM = new int[0][];
            EGNBELKODBPLKLBHCDAPHFAKMDBOGKCLJLDL = 0;
            EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD = 0;
            SumMinMaxGrid control = this;
            Eto.Drawing.Graphics graphics = CreateGraphics();
            int left = 0;
            int top = 0;
            Eto.Drawing.Size size = Size;
            int width = size.Width;
            size = Size;
            control.OnPaint(new Eto.Forms.PaintEventArgs(graphics, new Eto.Drawing.Rectangle(left, top, width, size.Height)));
        }

        /// <summary>
        /// Refill entry point for scrolling and updates. Each early return leaves the previous
        /// buffer in place. When the buffer is null, for example after
        /// BCBIKMANDDDAKDGJNEKBCOGAACBDLMFDCFGA, the method stops at the buffer checks below.
        /// </summary>
        internal override void PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN()
        {
            int visibleRows;
            int firstColumn;
            int columnCount;
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK == null)
            {
                return;
            }
            if (NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO() == null)
            {
                return;
            }
            CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC = NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC;
            KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF = NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF;
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ZeilenNamen == null)
            {
                return;
            }
            JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ZeilenNamen.Length;
            // If the linked grid has no entries here, every buffer is cleared and repainted
            // instead of filled.
            OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM = GetLinkedGrid().OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM;
            if (OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM == null || OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM.Length == 0)
            {
                BCBIKMANDDDAKDGJNEKBCOGAACBDLMFDCFGA();
                return;
            }
            if (EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE == null)
            {
                return;
            }
            if (EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE.Length == 0)
            {
                return;
            }
            if (EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[0] == null)
            {
                return;
            }
            if (EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[0].Length == 0)
            {
                return;
            }
            visibleRows = 1;
            try
            {
                // Visible rows are the smallest of the capacity, the rows left after the offset,
                // and the ValuesMinMaxMean length, with a floor of 0. For example, capacity 12, 50
                // names and offset 45 give 5.
                visibleRows = GmsManager.MathBase.Max(0, GmsManager.MathBase.Min(GmsManager.MathBase.Min(EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK(), OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ZeilenNamen.Length - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()), OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ValuesMinMaxMean == null ? 0 : OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ValuesMinMaxMean.Length));
                firstColumn = NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL;
                columnCount = 0;
                if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ZeilenNamen != null && OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ValuesMinMaxMeanBekanntTrue != null && OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ZeilenNamen.Length != 0)
                {
                    // Only the first inner array is filled below, with absolute row indices; the
                    // other arrays stay zero.
                    GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ = new int[GetLinkedGrid().IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE][];
                    for (int index = 0; index < GetLinkedGrid().IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE; index++)
                    {
                        GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[index] = new int[visibleRows];
                    }
                    // The buffer gets one slot per linked-grid column, but only columnCount of
                    // them are filled. For example, 30 known columns, firstColumn 25 and 8 slots
                    // give 5 filled slots, and slots 5 to 7 stay null.
                    EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = new double[GetLinkedGrid().EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD][];
                    columnCount = GmsManager.MathBase.Min(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ValuesMinMaxMeanBekanntTrue.Length - firstColumn, GetLinkedGrid().EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD);
                    if (visibleRows < 0)
                    {
                        return;
                    }
                    for (int column = firstColumn; column < firstColumn + columnCount; column++)
                    {
                        EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[column - firstColumn] = new double[visibleRows];
                        for (int row = 0; row < visibleRows; row++)
                        {
                            // Rows beyond the name list are skipped and keep the default 0.
                            if (row + FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() < OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ZeilenNamen.Length)
                            {
                                GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[0][row] = row + FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA();
                                try
                                {
                                    // A null source row leaves its cells at 0. An exception here
                                    // is logged as "Error 2101" and returns before the flag resets
                                    // below, so the buffer stays partly filled.
                                    if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ValuesMinMaxMean[row + FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()] != null)
                                    {
                                        // The buffer uses positions relative to firstColumn and
                                        // the row offset, while the source uses absolute row and
                                        // column indices.
                                        EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[column - firstColumn][row] = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ValuesMinMaxMean[row + FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()][column];
                                    }
                                }
                                catch (Exception except)
                                {
                                    AppShell.ErrorLog.bds(except, "Error 2101", OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, GmsManager.Severity.Normal);
                                    return;
                                }
                            }
                        }
                    }
                }
                // These resets run only after a fill that reached the end without an early return.
                KGDFEIFBGPLGFICCEKEFAPKBMCFNGOHDMEAA = false;
                KMMHNAPDMLNBJHKNGCKIGICLHMDPIPKMONGP(false);
                EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP = 0;
                MANBJDAHBGLONLPCBOPFEIJDLNKJHMKAMIOE(false);
            }
            catch (Exception error)
            {
                AppShell.ErrorLog.bds(error, "Error 2101a", OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, GmsManager.Severity.Normal);
            }
        }

        /// <summary>
        /// With 50 names and a capacity of 12, or on the OS file system, the scrollbar call gets
        /// true. Otherwise the vertical position is reset to 0 before false is passed. The base
        /// implementation runs in both cases.
        /// </summary>
        internal override void GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM()
        {
            if (JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA >= EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() || GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.OS)
            {
                BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB(true);
            }
            else
            {
                NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(0);
                BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB(false);
            }
            base.GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
        }

        /// <summary>
        /// The exact-type comparison means only a VerticalScrollBarControl, and not a subclass of
        /// it, moves the row offset. A scroll from any sender still triggers a refill.
        /// </summary>
        internal override void LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG(object sender, Eto.Forms.ScrollEventArgs args)
        {
            try
            {
                if (sender.GetType() == typeof(AppShell.VerticalScrollBarControl))
                {
                    NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(args.ScrollPosition.Y);
                }
                PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
            }
            catch (Exception error)
            {
                AppShell.ErrorLog.bds(error, "Error 2102", OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, GmsManager.Severity.Normal);
            }
        }

        /// <summary>
        /// All setup beyond the base constructor is delegated to
        /// CPDIHBOGNNHJCILJJDHKBEPONIEBGIAOCEAK.
        /// </summary>
        public SumMinMaxGrid()
        {
            CPDIHBOGNNHJCILJJDHKBEPONIEBGIAOCEAK();
        }

        /// <summary>
        /// Always returns true.
        /// </summary>
        internal static bool OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB()
        {
            return true;
        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        internal static bool EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA()
        {
            return false;
        }
    }
}
