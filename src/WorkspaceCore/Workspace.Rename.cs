/*
 * Renames a workspace file across the tab strip, the compile-result table and the open document
 * views, and loads files that sit in the folder of the
 * DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE
 * path. The rename method moves each entry keyed by oldName to newName in those collections, then
 * rewrites the document view's names and path and resets its state. The loader method builds a
 * path from a name and an extension and opens the file, using a compile result's own name when one
 * is keyed under that name; FKLLONHPDPCPLJEMLPBCEBLHCJFBOMDPCNCN and
 * GGHHJHDAIMBBCMCGGGNFPIJMALAMOIFJBPBC lead into it. The two event handlers run a parameterless
 * overload and then refresh the current tab's document view from its stored fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using GmsManager;

using Eto.Drawing;
using Eto.Forms;

namespace WorkspaceCore
{
    internal partial class Workspace
    {
        /// <summary>
        /// Moves the item named oldName to newName in the tab strip, then the compile results, then
        /// the document views. There is no try/catch here, so a failing lookup or call stops the
        /// rename partway and the exception reaches the caller with earlier collections already
        /// changed.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal void JHJBGAACGNAFHPADMKENACKHOKCEPPAMEEOK(String oldName, String newName)
        {
            TabStrips.TabStrip.StripTab entry = null;
            string folder, filePath;
            string info;

            // Refuses the rename before anything is changed when newName is already a key in this
            // table; the message box is the only feedback.
            if (HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.ContainsKey(newName))
            {
                Eto.Forms.MessageBox.Show("Error: The new file name is the name of an already existing base file", Eto.Forms.MessageBoxType.Information);
                return;
            }

            // A tab already registered under newName is removed first, so the renamed entry added
            // below does not meet a duplicate.
            if (JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(newName))
            {
                JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.PMJHLDNCGHEEMGFGHEACFCOPHLOEDEJDCBNN(newName);
            }

            // The entry is taken out under oldName, renamed, given its new path and added back;
            // the lookups by newName at the end of the method depend on this Add coming after
            // GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD was set.
            entry = JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[oldName];
            JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.PMJHLDNCGHEEMGFGHEACFCOPHLOEDEJDCBNN(oldName);
            entry.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD = newName;
            folder = KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.AKHEFOLIACHLIEHLHPEGLAKEHGBDHJILBOAK;
            // This folder is the one used from here on, both for the two PathTools calls and for
            // IDCJFGEJNGBJLGIMOILLIDAIICNNHGJNLICC below.
            folder = AppShell.PathTools.CPMFEBEMCPGOGGFAOLLCNLMEKJJDFGPBIJBM(KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF);
            AppShell.PathTools.HBGGNFEKJJLBGGLPCEPLMLOMJJHHDCMNEBJI(folder, newName);
            // The file path stored on the tab entry here is copied to the document view near the
            // end.
            filePath = AppShell.PathTools.OOAKLBEOKKAMMPJAILJEBCOJFNCOHGLKOFCA(folder, newName);
            entry.JAFFBDHLCONNIIPKJGCDFDOBBFLJIHMCFOJG = filePath;
            JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Add(entry);

            // Only a compile result keyed by oldName is touched, and the three calls inside run
            // just when its own KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD name still equals oldName;
            // one whose stored name differs is only rekeyed.
            if (ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(oldName))
            {
                if (ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[oldName].KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD == oldName)
                {
                    // ENJHOHEFOIPIHKIHDCAAPGMHPLGKBJHAJNBE is called before the name changes, so
                    // it still sees oldName; then the name is set,
                    // GPFANFDMDOCPKACHNJHMJJBJHFMIALLPGONC refills
                    // AOHMPLLEBADJICDEMLJAABBNKODBFPOKLGGG, and
                    // IDCJFGEJNGBJLGIMOILLIDAIICNNHGJNLICC gets the new folder, name and path.
                    ENJHOHEFOIPIHKIHDCAAPGMHPLGKBJHAJNBE(ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[oldName], true, null, false, false);
                    ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[oldName].KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD = newName;
                    PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.GPFANFDMDOCPKACHNJHMJJBJHFMIALLPGONC(ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[oldName], out ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[oldName].AOHMPLLEBADJICDEMLJAABBNKODBFPOKLGGG, out info);
                    KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IDCJFGEJNGBJLGIMOILLIDAIICNNHGJNLICC(folder, newName, filePath);
                }

                // The same object ends up under newName. In both branches the oldName key is
                // also dropped.
                if (ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(newName))
                {
                    ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[newName] = ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[oldName];
                    ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.Remove(oldName);
                }
                else
                {
                    _ = ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[oldName].DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO;
                    ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.Add(newName, ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[oldName]);
                    ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.Remove(oldName);
                }
            }

            // The document view is rekeyed the same way: a view already under newName is
            // overwritten and the oldName key is removed. This step expects a view under oldName,
            // as oldName is read here without a ContainsKey check.
            if (HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(newName))
            {
                HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[newName] = HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[oldName];
            }
            else
            {
                HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.Add(newName, HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[oldName]);
            }
            HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.Remove(oldName);

            // Prepare gets the bare file name as its first argument, for example "b.txt" from
            // "dir/b.txt", and the full newName as its second.
            JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[newName].Prepare(System.IO.Path.GetFileName(newName), newName, true);
            JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
            // The view takes the path set on the tab entry above, then each of its name fields and
            // its Name are set to newName.
            HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[newName].JAFFBDHLCONNIIPKJGCDFDOBBFLJIHMCFOJG = JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[newName].JAFFBDHLCONNIIPKJGCDFDOBBFLJIHMCFOJG;
            HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[newName].LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC = newName;
            HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[newName].NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC = newName;
            HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[newName].LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.KPLJEAIINPFDNGJBODGKNKOLBIGOBODODFDD = newName;
            HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[newName].Name = newName;
            // On the view, HBBODJFFAGPPEDKENFLJDFDJFMPAEJMMFMOB(false) is called, its own handler
            // is removed from ALAKJLLGKLOJHFCKOHIEBIBDEAMECEBLFNPJ,
            // PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB runs, two controls are disabled and
            // NABEOIPIFACHAGAIPCENOBIAJFJJABBPOLHK is called; the tab's
            // GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP flag is cleared after that.
            HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[newName].BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.HBBODJFFAGPPEDKENFLJDFDJFMPAEJMMFMOB(false);
            HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[newName].BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.ALAKJLLGKLOJHFCKOHIEBIBDEAMECEBLFNPJ -= new EventHandler<GmsManager.FileSystemEventArgs>(HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[newName].HNCMCPBMIGLFGEJKGCBGDPPHHECDHOIKCDAJ);
            HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[newName].BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
            HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[newName].MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN.Enabled = false;
            HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[newName].OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Enabled = false;
            HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[newName].LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.NABEOIPIFACHAGAIPCENOBIAJFJJABBPOLHK();
            JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[newName].GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP = false;
            // The last two steps pass newName to ELMDMPIHPPGIJLEKKIILPDGABKMCMBGOBDPP and the
            // renamed tab entry to ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL.
            KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.ELMDMPIHPPGIJLEKKIILPDGABKMCMBGOBDPP(newName);
            JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[newName]);
        }

        /// <summary>
        /// Builds the file path with LHOFMOMOCGJAMFNPBIOOIPFCECDLHOLOMOIM from the directory of the
        /// ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE path plus name and extension, then takes one of
        /// three branches: a missing file sends loader.pi to SyncWithUI, a file whose name keys a
        /// compile result opens with that result's KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD name, and
        /// any other file opens through OCPIJOLHNCOEPNLJHCPHEBBBGDOODHFHFHGK. Every exception is
        /// logged as critical with the name, or an empty string when name is null.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal void HAMIHJLJOJCFLNLCPFLJJGIDADMFHEDLGDPN(String name, String extension)
        {
            CompileResults.CompileFileInfo entry = null;
            try
            {
                ListingFileRequest loader = new ListingFileRequest { ph = this };
                loader.ListFileName = AppShell.PathTools.LHOFMOMOCGJAMFNPBIOOIPFCECDLHOLOMOIM(Path.GetDirectoryName(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE), name, extension);
                if (!System.IO.File.Exists(loader.ListFileName))
                {
                    GmsManager.ThreadingExtensions.SyncWithUI(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, loader.pi);
                }
                else if (ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(name))
                {
                    entry = ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[name];
                    // The true, false and ErrorType.none arguments match the
                    // OCPIJOLHNCOEPNLJHCPHEBBBGDOODHFHFHGK branch; only the extra name argument
                    // differs.
                    KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.INKHJLHFMCMCEMGDKDDMGNNIOIODJPJMIPKA(loader.ListFileName, entry.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, true, false, GmsManager.ErrorType.none);
                }
                else
                {
                    KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OCPIJOLHNCOEPNLJHCPHEBBBGDOODHFHFHGK(loader.ListFileName, true, false, GmsManager.ErrorType.none);
                }
            }
            catch (System.Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error loading file " + (name == null ? String.Empty : name), GmsManager.Severity.critical, true);
            }
        }
        /// <summary>
        /// Looks up the compile result under name and loads the file under that result's own
        /// KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD name, which can differ from the key after a rename;
        /// an unknown name does nothing.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal void FKLLONHPDPCPLJEMLPBCEBLHCJFBOMDPCNCN(String name, String extension)
        {
            if (ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(name))
            {
                HAMIHJLJOJCFLNLCPFLJJGIDADMFHEDLGDPN(ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[name].KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, extension);
            }
        }
        /// <summary>
        /// Makes sure a .gck file exists beside the ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE path, then
        /// loads it. Because the path comes from the same LHOFMOMOCGJAMFNPBIOOIPFCECDLHOLOMOIM call
        /// the loader uses, the loader then finds the file and skips its missing-file branch; if
        /// writing fails, the catch logs it and the loader is not called.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal void GGHHJHDAIMBBCMCGGGNFPIJMALAMOIFJBPBC(String name)
        {
            try
            {
                String path = AppShell.PathTools.LHOFMOMOCGJAMFNPBIOOIPFCECDLHOLOMOIM(Path.GetDirectoryName(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE), name, ".gck");
                if (!System.IO.File.Exists(path))
                {
                    // Writing an empty array creates a file with no lines; depending on the
                    // encoding it may hold only the encoding's preamble.
                    System.IO.File.WriteAllLines(path, new String[0], GmsManager.Base.TextFileFormatEncoding);
                }
                HAMIHJLJOJCFLNLCPFLJJGIDADMFHEDLGDPN(name, ".gck");
            }
            catch (System.Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error creating gck file", GmsManager.Severity.critical, true);
            }
        }
        /// <summary>
        /// Event handler: after the parameterless overload, when the selected tab's
        /// GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD name keys a document view, it copies
        /// GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA and KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD into three
        /// fields, reads a value and passes it by ref to KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG.
        /// Failures are logged with severity Normal.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal void OHLMHNOEHGMFNLDABGCINIGLDIIHKFNBIHIE(object sender, EventArgs args)
        {
            TextEditing.DocumentTab view = null;
            Int32 value = default(Int32);
            try
            {
                // The overload runs outside the view check, so it executes even when the current
                // tab has no document view.
                OHLMHNOEHGMFNLDABGCINIGLDIIHKFNBIHIE();
                if (HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
                {
                    view = HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
                    view.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = view.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
                    view.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = view.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                    view.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = view.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                    // The value is read before FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE runs and goes
                    // in by ref to KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG, which can change it.
                    value = view.DCFLIKIGKINEBFKMECALDKIICPLPNCJEDKCK().Value;
                    view.FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(view.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA);
                    // FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() is evaluated only when
                    // ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO is false, because || short-circuits.
                    view.KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG(view.ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO || view.FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ(), ref value, true);
                    view.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error GMF1081", GmsManager.Severity.Normal, false);
            }
        }
        /// <summary>
        /// Same steps as the handler above, but it first runs the
        /// GKFECPELEILIBAPCPLLNNOIKBHIJNKHDOBAD parameterless overload, and it logs GMF1082 instead
        /// of GMF1081.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal void GKFECPELEILIBAPCPLLNNOIKBHIJNKHDOBAD(object sender, EventArgs args)
        {
            TextEditing.DocumentTab view = null;
            Int32 value = default(Int32);
            try
            {
                // Runs outside the view check, so it executes even when the current tab has no
                // document view.
                GKFECPELEILIBAPCPLLNNOIKBHIJNKHDOBAD();
                if (HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
                {
                    view = HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
                    view.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = view.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
                    view.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = view.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                    view.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = view.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
                    value = view.DCFLIKIGKINEBFKMECALDKIICPLPNCJEDKCK().Value;
                    view.FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(view.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA);
                    view.KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG(view.ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO || view.FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ(), ref value, true);
                    view.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error GMF1082", GmsManager.Severity.Normal, false);
            }
        }
    }
}
