using System;
using System.Collections.Generic;
using System.Text;

using Eto.Drawing;
using Eto.Forms;

using GmsManager;

namespace AppShell
{
    internal partial class MainForm : MainFormKlasse
    {
        void HHCCIJFGNGIMCGBIMKFFGABEDJBKOMMHGNDP()
        {
            // Nothing is restored, and the timer stays off, when the saved splitter value is 0 or
            // either flag check fails.
            if (BaseUni.SteuerungsDateiInformationen.SplitLinksVsFiles == 0)
                return;

            if (!ENHEOFCPFNDHBFPOKNMCEHFOMHDKJIONMDBG)
                return;

            if (DEEIJACIIDFIJEHKFCKBEDLNDGOJJABDNEHE)
                return;

            SteuerungsDateiInformationenStruct settings = BaseUni.SteuerungsDateiInformationen;

            // Only Windows uses the native maximised state. Other platforms get a normal window at
            // the saved size, placed at the origin.
            if (BaseUni.SteuerungsDateiInformationen.Maximized)
            {
                if (Base.FileSystem == FileSystemEnum.Windows)
                {
                    WindowState = WindowState.Maximized;
                }
                else
                {
                    WindowState = WindowState.Normal;
                    Width = settings.BildschirmBreite;
                    Height = settings.BildschirmHoehe;
                    Location = new Point(0, 0);
                }
            }
            else
            {
                // Off Windows the state is forced to Normal and the window moved to the origin. On
                // Windows the current location is kept.
                if (Base.FileSystem != FileSystemEnum.Windows)
                    WindowState = WindowState.Normal;

                Width = settings.BildschirmBreite;
                Height = settings.BildschirmHoehe;

                if (Base.FileSystem != FileSystemEnum.Windows)
                    Location = new Point(0, 0);
            }

            BaseUni.SteuerungsDateiInformationen = settings;

            // Keeps the window on the primary screen by moving it back to the left edge, without
            // shrinking it. For example, Left 1500 with Width 800 on a 1920-wide working area
            // gives 2300 > 1920, so Left becomes 0. Only the primary screen's size is checked.
            if (this.Left + Width > Screen.PrimaryScreen.WorkingArea.Width)
                this.Left = 0;

            if (this.Top + Height > Screen.PrimaryScreen.WorkingArea.Height)
                this.Top = 0;

            // The saved splitter position is used only when a total width was saved. It is raised
            // to at least 10, so a saved 3 becomes 10.
            if (BaseUni.SteuerungsDateiInformationen.SplitLinksVsFilesTotalWidth > 0)
                JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.OEEENDADLDFCAIBIOLAKKKBGCKLPENLFDCLJ = MathBase.Max(BaseUni.SteuerungsDateiInformationen.SplitLinksVsFiles, 10);

            // Only on FileSystemEnum.OS is the remaining width passed on. For example, a width of
            // 1000 with position 250 passes 750.
            if (Base.FileSystem == FileSystemEnum.OS)
                JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.AMDAJBIHJMKNEJDDDOINPILEPLEDAIPBCMMD(JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.Width - JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.OEEENDADLDFCAIBIOLAKKKBGCKLPENLFDCLJ);

            if (BaseUni.SteuerungsDateiInformationen.splitObenVsFußTotalHeight > 0)
                JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.OEEENDADLDFCAIBIOLAKKKBGCKLPENLFDCLJ = MathBase.Max(BaseUni.SteuerungsDateiInformationen.splitObenVsFuß, 10);

            // This runs whatever the saved height, using the height left below the splitter
            // position.
            JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.AMDAJBIHJMKNEJDDDOINPILEPLEDAIPBCMMD(JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.Height - JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.OEEENDADLDFCAIBIOLAKKKBGCKLPENLFDCLJ);

            KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KNDFCEOHPIICCFMLPFLGGKFKKPMANPNMOKLL.NGFCFODNIEBEJEBOPLHENMCLDMFAHFMNLIHE();

            GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.OEEENDADLDFCAIBIOLAKKKBGCKLPENLFDCLJ = BaseUni.SteuerungsDateiInformationen.splitSetParVarVsTabControl;

            KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.CGAAENFAGDPHPPMKPFONJPKPFBKPGIFJMILJ();

            // The timer is started last, so it runs only when every early return has been passed.
            LDFDDJAOJGBJGPIKOJCCBDGIMNLJCLMGNOOO.Enabled = true;
        }


        bool DFPLLCCKHOBOCBANJBCLLAEKLIHONALAJPOH()
        {
            // Returns false when the collection is empty, and also when neither control of the
            // active entry exists. Focus on the first control wins; otherwise the second control
            // decides.
            if (KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH
                .IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP
                .JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count == 0)
            {
                return false;
            }

            String activeFileKey =
              KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH
              .IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO()
              .GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;

            if (KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH
              .IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[activeFileKey]
              .AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF
              .FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA == null
              && KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH
              .IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[activeFileKey]
              .AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF
              .KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI == null)
            {
                return false;
            }

            if (KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH
              .IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[activeFileKey]
              .AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF
              .FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA
              ?.HasFocus == true)
            {
                return true;
            }

            return KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH
              .IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[activeFileKey]
              .AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF
              .KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI
              ?.FFOAIMLKJHMIMPEIFLNINDBDAFEMPGLJCGOG() == true;
        }

        internal Boolean GCGJCGKPAONMPPOFMLNJGIPJEEPHEPNIMJHJ(ButtonMenuItem menuItem)
        {
            // The image is compared with the "Haekchen" entry. Any other image, including none,
            // becomes checked. Returns the new state: true when it is now checked.
            if (menuItem.Image == ImageAndFontBase.SymbolLeistenImages["Haekchen"])
            {
                menuItem.Image = ImageAndFontBase.SymbolLeistenImages["NoHaekchen"];
                return false;
            }

            menuItem.Image = ImageAndFontBase.SymbolLeistenImages["Haekchen"];

            return true;
        }

        internal void MDEAAFLEMEOOFBGJNGCHLKBPNAMJHEABGIDO()
        {
            FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.DBHFMHFCADGBJBHDDDNKGDMGBDIJMBPGGHJC(
                KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF);

            HashSet<MutterdateiNameUndCommandLineOptionsStruct> commandLineOptions =
                    new HashSet<MutterdateiNameUndCommandLineOptionsStruct>();

            HashSet<String> knownMotherFileNames =
                new HashSet<String>(Base.stringComparer);

            List<MutterdateiNameUndSubdateiNameStruct> projectFileEntries =
                    new List<MutterdateiNameUndSubdateiNameStruct>();

            List<String> openFileKeys =
                    new List<String>();

            // If any step throws, the collected lists are never passed on. The error is reported
            // as critical instead.
            try
            {
                List<MutterdateiNameUndSubdateiNameStruct> subFileEntries =
                                            new List<MutterdateiNameUndSubdateiNameStruct>();

                foreach (var motherFile
                     in KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC)
                {
                    // Mother files are de-duplicated by name using Base.stringComparer. A later
                    // entry with the same name adds neither options nor sub files.
                    if (knownMotherFileNames.Contains(
                        motherFile.Value.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD) == false)
                    {
                        commandLineOptions.Add(new MutterdateiNameUndCommandLineOptionsStruct(

                            motherFile.Value.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD,
                            Base.MutterDateiFarbNamenJeFarbeDict[motherFile.Value.HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA],
                            motherFile.Value.MGFFPNKJOKMPGBKKIONCKHBGFFHDEFOAOODB));

                        foreach (var subFileName
                             in motherFile.Value.FKDGJLGJGACPABHJACIOKIDAHEJCIBHHHPIO)

                            subFileEntries
                                .Add(new MutterdateiNameUndSubdateiNameStruct { MutterdateiName = motherFile.Value.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, SubdateiName = subFileName });

                        knownMotherFileNames
                              .Add(motherFile.Value.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD);
                    }
                }

                foreach (var dependencyEntry
                     in KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ
                    )
                {
                    TextEditing.DocumentTab dependency = dependencyEntry.Value;

                    if (dependency.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() != null)
                    {
                        projectFileEntries.Add(
                            new MutterdateiNameUndSubdateiNameStruct { MutterdateiName = dependency.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, SubdateiName = dependency.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC });
                    }

                    else
                    {
                        // A dependency without the looked-up object is still recorded, with null
                        // as the mother file name.
                        projectFileEntries.Add(
                            new MutterdateiNameUndSubdateiNameStruct { MutterdateiName = null, SubdateiName = dependency.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC });
                    }
                }

                foreach (var openFile
                    in KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE)
                {
                    openFileKeys.Add(openFile.Key);
                }

                FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ONCDCBBEJJIMGNDHNCCADOIPAKEGFPALEJEM(
                                        commandLineOptions,
                                            projectFileEntries,
                                                subFileEntries,
                                                    openFileKeys);

            }
            catch (Exception exception)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                    exception, "Error updating project file.",
                        Severity.critical, true);
            }

            return;
        }

        /// <summary>
        /// Other FileSystem values leave both the font name and the encoding unchanged.
        /// </summary>
        internal static void AHGGCLELMDNJKIDNDOEGCLCBCKIADLAFOLDJ()
        {
            switch (Base.FileSystem)
            {
                default:
                    break;

                case FileSystemEnum.Windows:
                    Base.StandardFontName = "Arial";
                    // All three platforms use the same code page.
                    Base.TextFileFormatEncoding = Encoding.GetEncoding(28591);
                    break;

                case FileSystemEnum.OS:
                    // Only the family name of the size-9 default sans font is kept.
                    Base.StandardFontName = Eto.Drawing.Fonts.Sans(9).FamilyName;
                    Base.TextFileFormatEncoding = Encoding.GetEncoding(28591);
                    break;

                case FileSystemEnum.Linux:
                    Base.StandardFontName = Eto.Drawing.Fonts.Sans(9).FamilyName;
                    Base.TextFileFormatEncoding = Encoding.GetEncoding(28591);
                    break;
            }
        }
    }
}
