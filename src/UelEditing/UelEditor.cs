/*
 * Edits a list of strings in a one-column table grid and remembers each entry's 1-based insertion
 * position in GDNAALIKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[0]. The list can be re-sorted by position or
 * by name and later put back in insertion order. Inserting appends an empty entry, and
 * NPAOFHIALHLPGLCOCGGONMCFIFBNDOAJNIAC writes typed text into it unless it duplicates an existing
 * entry. Saving restores insertion order, hands GmsManager.Base.ValueName plus the entries to the
 * owner object, flags undo state, writes a .gdx file through AppShell.GdxLibraryCalls, and then
 * closes the editor. The string list DOAGEGBDPBNGOCJLOMNEFHEHEAKFOLHPNKNG and the position array
 * are shared by most methods and must keep the same length.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace UelEditing
{
    internal partial class UelEditor : VALDAREN.GdxTableGrid
    {
        /// <summary>
        /// The finalizer passes false, so only the disposed flag is set and the Scroll handler is
        /// not detached on this path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ~UelEditor() {
           PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB(false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB() {
            PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB(true);
            GC.SuppressFinalize(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB(bool disposing) {
            // Once disposed, every later call returns here without doing anything.
            if (disposed) return;
            // AJDHBHEELMFLGCKPCBMPLIBINPGPKDOBELNA is removed from
            // KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Scroll only on explicit disposal, because
            // during finalization other managed objects may already be finalized.
            if (disposing && KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE!=null) KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Scroll-=AJDHBHEELMFLGCKPCBMPLIBINPGPKDOBELNA;
            disposed=true;
        }

        #pragma warning disable 169, 649, 67
        Eto.Forms.Panel containerPanel;
        internal Eto.Forms.TableLayout IFBBAMAGEMENIOGKOCPMFJDPAILLJJJBJBPL;
        Eto.Forms.Button saveButton;
        Eto.Forms.Button closeButton;
        internal AppShell.TextLabel HADLINNHBPMFIFAGNFBDMPOBHGNDAFKKMLLG;
        /// <summary>
        /// Holds the current sort mode. NMPIFNDHOAJAAGOKICGIDGELFPDEKBBJHEIA toggles it, and
        /// NPAOFHIALHLPGLCOCGGONMCFIFBNDOAJNIAC reapplies it when no
        /// FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA control exists.
        /// </summary>
        internal UelSortOrder FCDJLLICGOHACMKEFPMKFFEGIEFHJDKPNBFE;
        bool disposed;
        internal int ECCCGELFHFBOCAHMGNLBOGPOCKAMOEGDAOJK;
        internal int KAKELFNOACLBBFJHFJCIPFKAFJJGNADBJKFO;
        internal int ACKDPFMGOAIFFFDKCIEAFBNBOFBBFBNDKNML;
        /// <summary>
        /// The entries being edited. The count must equal the length of
        /// GDNAALIKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[0], because ALOLODJIBGNOPLNPMNEBBFKEDPEDFPIFOJGB
        /// sorts the two as paired key and item arrays.
        /// </summary>
        internal System.Collections.Generic.List<string> DOAGEGBDPBNGOCJLOMNEFHEHEAKFOLHPNKNG;
        #pragma warning restore 169, 649, 67
        [MethodImpl(MethodImplOptions.NoInlining)]
        void WriteGdxFile()
        {
            // Nothing is written unless both the owner object and its
            // ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD are present.
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK==null || OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD==null) return;
            string gdxPath =
                ZALTARIA.GdxSymbolPreparer.bdy(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK,"UEL")+".gdx";
            ZALTARIA.GdxSymbolPreparer uelWriter =
                new ZALTARIA.GdxSymbolPreparer();
            string bratezaError="";
            AppShell.GdxLibraryCalls gdxFile =
                new AppShell.GdxLibraryCalls(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, GmsManager.Base.sysDir,ref bratezaError);
            if (!System.String.IsNullOrEmpty(bratezaError)) {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null,"Brateza Error: "+bratezaError,GmsManager.Severity.critical,true);
                return;
            }
            // The parent directory is created first, so the following path check and open can
            // target it.
            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(gdxPath))) System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(gdxPath));
            if (!AppShell.PathTools.JLPIDHEIFAHIPGNFJBOKIGIOGCKMEEMDMJBK(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA,gdxPath)) return;
            int errorNumber=0;
            // Any nonzero result from BEFNDDMJFFEMOFBFCNPKHFABINNJGCOANPLN ends the method here,
            // before the writer is given the file.
            if (gdxFile.BEFNDDMJFFEMOFBFCNPKHFABINNJGCOANPLN(gdxPath,OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.DBJFFLAFEPOCDPBFCOBNOEPDKIMIPBJEADID,ref errorNumber)!=0) return;
            uelWriter.HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL=gdxFile;
            // The writer receives MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ, which is the list
            // OnSaveClick has just assigned, so this method depends on being called after that
            // assignment.
            uelWriter.ADDAFJJALKOCBKAEPIAEOGFEBPDEBGDLNBIA(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ,OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD);
            // After writing, KEIDMEJDGGHPAFDLDGODNBMNCELFAAHMGLEC and then
            // PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB are called on gdxFile. The owner's state and
            // controls are refreshed afterwards.
            gdxFile.KEIDMEJDGGHPAFDLDGODNBMNCELFAAHMGLEC();
            gdxFile.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.PGKLGPGKEGFMFIJCDNLBNGMONBCLAEFOGLGP();
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.JLLHJJIBJPCDMOFCOOKEIHENCFKPEINKKEKH();
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled=true;
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ICGMMAANDNGJKDKAJFLCGACMCGKMDLHIJAHC(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL,true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnSaveClick(object sender, System.EventArgs e)
        {
            System.Collections.Generic.List<string> values;
            try {
                if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK!=null && OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD!=null) {
                    // An open FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA control is closed first, so it
                    // is gone before the list is re-sorted and copied.
                    if (FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA!=null) JCKNNLNJPNLINNPLENEIKCEJBCGLFCDJEJGB(GmsManager.ZelleEingabeSchliessTyp.NurSchliessen,null);
                    // Sorting with Kein puts entries back in position order whatever the display
                    // sort is. For example, ["a","b","c"] with positions [2,1,3] becomes
                    // ["b","a","c"] with [1,2,3]. FCDJLLICGOHACMKEFPMKFFEGIEFHJDKPNBFE is not
                    // changed.
                    ALOLODJIBGNOPLNPMNEBBFKEDPEDFPIFOJGB(UelSortOrder.Kein);
                    // The saved list always starts with GmsManager.Base.ValueName. For example,
                    // entries ["b","a"] are saved as [ValueName,"b","a"].
                    values=new System.Collections.Generic.List<string>(){GmsManager.Base.ValueName};
                    values.AddRange(DOAGEGBDPBNGOCJLOMNEFHEHEAKFOLHPNKNG);
                    OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ=values;
                    // An undo history for the IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK key is created
                    // only on the first save; later saves reuse the existing one before its flag
                    // is set.
                    if (!OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF.ContainsKey(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK)) {
                        OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF.Add(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK,
                            new AppShell.UndoHistory<VALDAREN.GdxTableGrid.ValueChangeStep>(
                                OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA,OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC));
                    }
                    OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF[OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK].ALBCMPODONKHJBFIBONFLPMBGMJGEPJKABBP=true;
                    OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP=true;
                    OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.
                        Enabled=true;
                    WriteGdxFile();
                }
                // Close runs whether or not the save branch ran. Any exception from the steps
                // above, including the file write, is logged as critical instead of propagating.
                OnCloseClick(sender,e);
            } catch (Exception ex) {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error saving Uels",GmsManager.Severity.critical,true);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnCloseClick(object sender,System.EventArgs e) {

            try{
                OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.NCDMCFFNHBGEHOHEIIBEMKGFOOOHBMNIFOPN();
                OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.NBMNCEFBOODNLDIIIAEAAMPAEHGCDHGLEFJM=false;
                // Removing IFBBAMAGEMENIOGKOCPMFJDPAILLJJJBJBPL from containerPanel takes the
                // editor layout out of the panel. Failures in any step are logged with Normal
                // severity and not rethrown.
                containerPanel.Remove(IFBBAMAGEMENIOGKOCPMFJDPAILLJJJBJBPL);
                OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.PLAFNCJGJGBAJJMCNHDAJBPCBICDBJPFLAAJ();
             } catch (Exception ex) {
            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error 24000a",GmsManager.Severity.Normal);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void OLKAHNPHLFJGGAEENLBIMKICEHPONACJIGAK(
            int[]markedRows,int[]markedColumns, 
                int position,ref bool handled) {
            // BJJHPIMPFMIBGCEANMHCAGIBHLKMJAIFHENK is checked with the number of marked rows. When
            // it returns false, nothing changes and handled keeps its incoming value.
            if (!BJJHPIMPFMIBGCEANMHCAGIBHLKMJAIFHENK(markedRows.Length,false)) return;
            handled=true;
            // The list and the position array grow together. The new slot gets the new array
            // length, which is one above the largest position, because positions form a
            // permutation of 1..n. For example, [2,1,3] becomes [2,1,3,4].
            DOAGEGBDPBNGOCJLOMNEFHEHEAKFOLHPNKNG.Add("");
            System.Array.Resize(ref GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[0],GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[0].Length+1);
            GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[0][GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[0].Length-1]=GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[0].Length;
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum=DOAGEGBDPBNGOCJLOMNEFHEHEAKFOLHPNKNG.Count+6;
            // KMMHNAPDMLNBJHKNGCKIGICLHMDPIPKMONGP recomputes JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA
            // from the new count. JLLHJJIBJPCDMOFCOOKEIHENCFKPEINKKEKH then sets the scroll
            // Maximum again from that value.
            KMMHNAPDMLNBJHKNGCKIGICLHMDPIPKMONGP(false);
            JLLHJJIBJPCDMOFCOOKEIHENCFKPEINKKEKH();
            ELHIPMJEICPMHCCDBFCHGAEPCHFGAEMOIJDN();
            // The mark covers the single cell at 1-based row Count, column 1, which is the
            // appended entry. FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML copies it, and
            // JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH holds the 0-based index Count-1 that
            // NPAOFHIALHLPGLCOCGGONMCFIFBNDOAJNIAC writes to.
            KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI=new System.Collections.Generic.List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct>(){
                new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(DOAGEGBDPBNGOCJLOMNEFHEHEAKFOLHPNKNG.Count,1,DOAGEGBDPBNGOCJLOMNEFHEHEAKFOLHPNKNG.Count,1)};
            FPMGDNCGJCLNAHGJFGIJODHAMPHPIBNIJPFM=KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.ToArray();
            FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML=new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben,KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Links,
                KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Unten,KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Rechts);
            JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH=DOAGEGBDPBNGOCJLOMNEFHEHEAKFOLHPNKNG.Count-1;
            NAJPBPJNPCMHMACJNIJMCIJACHKEFHCGCNKM="";
            KHFJGOFBIMDLJNDCOODOIFLELFDEPENDAKAA(GmsManager.ComboboxOderTextBoxType.TextBox,GmsManager.ColumnRowsBoth.None,-1,null,-1);
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled=true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void NPAOFHIALHLPGLCOCGGONMCFIFBNDOAJNIAC(string value) {
            // Duplicates are checked case-insensitively against the list as it was before this
            // call, including the edited entry's own text. For example, with list ["a","b"], index
            // 1 and value "A", "b" stays in place. The value is stored only when nothing matches.
            System.Collections.Generic.HashSet<string> existingValues=new System.Collections.Generic.HashSet<string>(
                DOAGEGBDPBNGOCJLOMNEFHEHEAKFOLHPNKNG,System.StringComparer.InvariantCultureIgnoreCase);
            if (!existingValues.Contains(value)) DOAGEGBDPBNGOCJLOMNEFHEHEAKFOLHPNKNG[JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH]=value;
            // When the control exists, red marks a rejected duplicate and black an accepted value.
            // Without the control, the list is re-sorted under the current mode so the new value
            // takes its sorted place.
            if (FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA!=null) {
                if (existingValues.Contains(value)) {
                    FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.TextColor=Eto.Drawing.Colors.Red;
                } else {
                    FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.TextColor=Eto.Drawing.Colors.Black;
                }
            } else {
                ALOLODJIBGNOPLNPMNEBBFKEDPEDFPIFOJGB(FCDJLLICGOHACMKEFPMKFFEGIEFHJDKPNBFE);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void InitializeRowOrder() 
        {
            // Builds the identity order, so a count of 3 gives [1,2,3].
            // ALOLODJIBGNOPLNPMNEBBFKEDPEDFPIFOJGB and OLKAHNPHLFJGGAEENLBIMKICEHPONACJIGAK index
            // the array created here.
            GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ=new int[1][];
            GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[0]=new int[DOAGEGBDPBNGOCJLOMNEFHEHEAKFOLHPNKNG.Count];
            for(int I=0;I<DOAGEGBDPBNGOCJLOMNEFHEHEAKFOLHPNKNG.Count;I++) GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[0][I]=I+1;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ALOLODJIBGNOPLNPMNEBBFKEDPEDFPIFOJGB(UelSortOrder sortMode) {
            // Array.Sort with two arrays reorders the second to follow the first. Name modes use
            // the strings as keys and position modes use the positions. For example, ["b","a","c"]
            // with [1,2,3] sorted by name ascending gives ["a","b","c"] with [2,1,3].
            string[] values=DOAGEGBDPBNGOCJLOMNEFHEHEAKFOLHPNKNG.ToArray();
            switch (sortMode) {
                case UelSortOrder.Kein:
                // Ascending by position restores insertion order.
                System.Array.Sort(GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[0],values);
                break;
                case UelSortOrder.AbsteigendNachPosition:
                GmsManager.DescendingArraySorter<int> positionSorter=new GmsManager.DescendingArraySorter<int>();
                System.Array.Sort(GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[0],values,positionSorter);
                break;
                case UelSortOrder.AufsteigendNachName:
                System.Array.Sort(values,GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[0]);
                break;
                case UelSortOrder.AbsteigendNachName:
                GmsManager.DescendingArraySorter<string> nameSorter=new GmsManager.DescendingArraySorter<string>();
                System.Array.Sort(values,GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[0],nameSorter);
                break;
            }
            // The list is replaced by a new List. A mode outside the four cases leaves the order
            // unchanged, but still replaces the list and enables the control.
            DOAGEGBDPBNGOCJLOMNEFHEHEAKFOLHPNKNG=values.ToList();
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled=true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void NMPIFNDHOAJAAGOKICGIDGELFPDEKBBJHEIA() {
                // When Links is 0, the mode toggles between Kein and AbsteigendNachPosition;
                // otherwise it toggles between the two name modes. Any other current mode goes to
                // the first of the pair, so AbsteigendNachName with Links 0 becomes Kein.
                if (FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Links==0) {
                    FCDJLLICGOHACMKEFPMKFFEGIEFHJDKPNBFE=FCDJLLICGOHACMKEFPMKFFEGIEFHJDKPNBFE==UelSortOrder.Kein ? UelSortOrder.AbsteigendNachPosition : UelSortOrder.Kein;
                } else {
                    FCDJLLICGOHACMKEFPMKFFEGIEFHJDKPNBFE=FCDJLLICGOHACMKEFPMKFFEGIEFHJDKPNBFE==UelSortOrder.AufsteigendNachName ? UelSortOrder.AbsteigendNachName : UelSortOrder.AufsteigendNachName;
                }
                ALOLODJIBGNOPLNPMNEBBFKEDPEDFPIFOJGB(FCDJLLICGOHACMKEFPMKFFEGIEFHJDKPNBFE);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void COHAAMEBMPBNIFLMECPEPNFDKFNPDHHCBMOE(out bool first, out bool second) {
                // Both outputs are always false.
                first=false;
                second=false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void JLLHJJIBJPCDMOFCOOKEIHENCFKPEINKKEKH() {
            // The scroll range is JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA plus 5, and
            // EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB receives one less than
            // EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK().
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum=JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA+5;
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK()-1);
            UpdateExtents();
            PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM() {
            int firstRow,rowCount;
            OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM=new int[2];
            BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE=new int[2];
            firstRow=1;
            // The row count is capped by EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK(). For example, with
            // a count of 30, FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() returning 25 and a cap of 10,
            // min(5,10) gives 5 rows starting at row 1.
            rowCount=GmsManager.MathBase.Min(DOAGEGBDPBNGOCJLOMNEFHEHEAKFOLHPNKNG.Count-FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA(),EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK());
            LECBHKFKFLHDKGKBLEGPLDCMPLFNFALFPGDP(1,rowCount,firstRow,IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE);
            BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB(true);
            AFLBJMCJLDECDEHONKFDLPMECGBJOEAMGNHE();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void KMMHNAPDMLNBJHKNGCKIGICLHMDPIPKMONGP(bool refresh) {
            Eto.Drawing.Font cellFont;
            KGDFEIFBGPLGFICCEKEFAPKBMCFNGOHDMEAA=true;
            JCHAGFCDKMBGFOOPLAHADFLBBJHDLLMJKADK=true;
            // A single one-element row makes EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD equal 1.
            // JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA and EGNBELKODBPLKLBHCDAPHFAKMDBOGKCLJLDL follow
            // the list count, and the row height comes from the cell font.
            OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM=new int[1][];
            OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM[0]=new int[1];
            EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD=OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM[0].Length;
            EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP=1;
            IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE=1;
            KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO=1;
            JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA=DOAGEGBDPBNGOCJLOMNEFHEHEAKFOLHPNKNG.Count;
            EGNBELKODBPLKLBHCDAPHFAKMDBOGKCLJLDL=JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA;
            cellFont=GAJAECKOIACKMHGPLCKNLFNBPOLBJPEMEBLH;
            ILKJLCENPKFJDDEIBIELJOEPPIJHBJBAPJGK=cellFont.Height;
            ELHIPMJEICPMHCCDBFCHGAEPCHFGAEMOIJDN();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN()
        {
            // Re-runs the layout through KMMHNAPDMLNBJHKNGCKIGICLHMDPIPKMONGP. It is reached from
            // JLLHJJIBJPCDMOFCOOKEIHENCFKPEINKKEKH and from the scroll handler.
            KMMHNAPDMLNBJHKNGCKIGICLHMDPIPKMONGP(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG(object sender, Eto.Forms.ScrollEventArgs e){
            try{
                // The sender must match the type exactly, so a subclass does not pass its Y
                // position. Other senders only trigger the layout refresh.
                if (sender.GetType()==typeof(AppShell.VerticalScrollBarControl)) {
                     Eto.Drawing.Point scrollPosition=e.ScrollPosition;
                     NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(scrollPosition.Y);
                }
                PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
                CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled=true;
            } catch (Exception ex) {
            AppShell.ErrorLog.bds(ex,"Error 24002",OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK,GmsManager.Severity.Normal);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPaint(Eto.Forms.PaintEventArgs e)
        {  
            UelGridPainter painter;
            try {
                if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK!=null && NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO()!=null) {
                    // PEHKKLMGEBICECHOIMFNDPHIIGMEPODGAEIM is true only while painting.
                    // CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM keeps the result of the last paint that
                    // finished, because the assignment is skipped when
                    // OCJBLDFJBGIDOGMBCICONGEMEHGKIBHGDOKJ throws.
                    PEHKKLMGEBICECHOIMFNDPHIIGMEPODGAEIM=true;
                    painter = new UelGridPainter();
                    CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM = painter.OCJBLDFJBGIDOGMBCICONGEMEHGKIBHGDOKJ(this, e);
                    PEHKKLMGEBICECHOIMFNDPHIIGMEPODGAEIM=false;
                }
            } catch (Exception ex) {
                // A paint exception is logged only when that stored result is 0.
                if (CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM == 0) {
                    AppShell.ErrorLog.bdu(ex,"Error 24001",OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK,GmsManager.Severity.Normal,false);
                }
            }
        }
    }
}
