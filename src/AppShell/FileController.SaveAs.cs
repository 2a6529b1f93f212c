using System;
using System.IO;
using System.Linq;
using Eto.Forms;
namespace AppShell
{
    internal partial class FileController
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void DPHPOPHOAAJMFKLIJDKKKOLJGJCDCAFPPMDL(object ignore, System.EventArgs e)
        {try{
            string filePath = ""; string directory; bool alsJsonSpeichern;
            if (IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN.KOIADNBKLPMNKBBCMDJFDBIMGANGCCLBELJN() == false)
            {
                alsJsonSpeichern = false;
                if (IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN.JCBGDIBCBBLDPIMAAKCCMBLEMHLCNAHMJFKG == true
                    || IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN.IAEEDIPOPMKHBPMPJKFNBOCCGIANOLDJMONG(false, true, ref alsJsonSpeichern) == false)
                {
                    IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN.KBFGCBGALJFHGODHDMDHEKKAKFNCEJNALACJ();
                    return;
                }
            }
            if (MainForm.KLBJLIDJEOODBEJBNANLBLDJLAAFHLAPNLNO == false
                || ZALTARIA.GdxPage.KLBJLIDJEOODBEJBNANLBLDJLAAFHLAPNLNO == false
                || TextEditing.DocumentTab.KLBJLIDJEOODBEJBNANLBLDJLAAFHLAPNLNO == false)
            {
                IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN.KBFGCBGALJFHGODHDMDHEKKAKFNCEJNALACJ();
                return;
            }
            SaveFileDialog sfd = new Eto.Forms.SaveFileDialog();
            if (PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO == true)
            {
                if (IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count <= 0)
                    return;
                filePath = IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                sfd.Filters.Add(new FileFilter("*.gdx", "gdx"));
                sfd.Title = "Save the file " + filePath + " as...";
            }
            else
            {
                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count <= 0)
                    return;
                filePath = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                sfd.Filters.Add(new FileFilter("*.*", "*.*"));
                sfd.Filters.Add(new FileFilter("*.gms", "*.gms"));
                sfd.Filters.Add(new FileFilter("*.txt", "*.txt"));
                sfd.Filters.Add(new FileFilter("*.csv", "*.csv"));
                sfd.CurrentFilter = "*.gms|.gms";
                sfd.Title = "Save the file " + filePath + " as...";
            }
            directory = Directory.GetCurrentDirectory();
            if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux)
                FOKFAKDNOBKOPJDJCGMPAEMFFKMIAAOPNJDN(Path.GetDirectoryName(filePath));
            sfd.Directory = new Uri(Path.GetDirectoryName(filePath));
            sfd.FileName = Path.GetFileName(filePath);
            Eto.Forms.DialogResult SaveFileDialogResult = Eto.Forms.DialogResult.Cancel;
            GmsManager.ThreadingExtensions.SyncWithUI(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, () =>
            {
                SaveFileDialogResult = sfd.ShowDialog(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA);
            });
            if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux)
                FOKFAKDNOBKOPJDJCGMPAEMFFKMIAAOPNJDN(directory);
            if (SaveFileDialogResult != Eto.Forms.DialogResult.OK)
                return;
            if (File.Exists(sfd.FileName) == true && PathTools.JLPIDHEIFAHIPGNFJBOKIGIOGCKMEEMDMJBK(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, sfd.FileName) == false)
                return;
            if (PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO == true)
            {
                LoadGdx(IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[filePath], IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[filePath].JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, sfd.FileName, GmsManager.GdxSpeicherArt.StandardSaveAs);
                IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JHJBGAACGNAFHPADMKENACKHOKCEPPAMEEOK(filePath, sfd.FileName);
                IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
            }
            else
            {
                File.Copy(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[filePath].JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, sfd.FileName, true);
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JHJBGAACGNAFHPADMKENACKHOKCEPPAMEEOK(filePath, sfd.FileName);
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
            }
        }catch(Exception exc){ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exc, "A problem occured when trying to save the file", GmsManager.Severity.critical, true);}
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CGKBPAHNIOJKCMGGGAADMHMNDBHPNPCPDOLO(GmsManager.GdxSpeicherArt gsa)
        {
            bool alsJsonSpeichern = false;
            try
            {
                if (IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN.KOIADNBKLPMNKBBCMDJFDBIMGANGCCLBELJN() == false)
                {
                    alsJsonSpeichern = false;
                    if (IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN.JCBGDIBCBBLDPIMAAKCCMBLEMHLCNAHMJFKG == true
                        || IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN.IAEEDIPOPMKHBPMPJKFNBOCCGIANOLDJMONG(false, true, ref alsJsonSpeichern) == false)
                    {
                        IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN.KBFGCBGALJFHGODHDMDHEKKAKFNCEJNALACJ();
                        return;
                    }
                }
                if (MainForm.KLBJLIDJEOODBEJBNANLBLDJLAAFHLAPNLNO == false
                    || ZALTARIA.GdxPage.KLBJLIDJEOODBEJBNANLBLDJLAAFHLAPNLNO == false
                    || TextEditing.DocumentTab.KLBJLIDJEOODBEJBNANLBLDJLAAFHLAPNLNO == false)
                {
                    IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN.KBFGCBGALJFHGODHDMDHEKKAKFNCEJNALACJ();
                    return;
                }
                for (int i = 0; i < IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count; i++)
                {//alle BratezaPrepareGUI Files speichern
                    if(IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[i] != null)
                        CIALKOEIDDCHBCGHDPHKPCENPKENLJOCFIDP(IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[i].GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD, gsa);
                }
                for (int i = 0; i < LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count; i++)
                {//alle Files speichern
                    if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[i]==null)
                        continue;
                    CIALKOEIDDCHBCGHDPHKPCENPKENLJOCFIDP(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[i].GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD, gsa);
                }
            }
            catch(Exception e){ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e,"A problem occured when trying to save the files",GmsManager.Severity.critical,true); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CGKBPAHNIOJKCMGGGAADMHMNDBHPNPCPDOLO(object ignore, System.EventArgs e)
        {try {
                CGKBPAHNIOJKCMGGGAADMHMNDBHPNPCPDOLO(GmsManager.GdxSpeicherArt.SaveOhneSaveAs);
        }catch(Exception exc){ ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exc,"Error Saving files",GmsManager.Severity.critical);}
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void JHAOHMFNNPPIHLANFHCEFKACLCNCEKIKDNDI(object ignore, System.EventArgs e)
        {
            try
            {
                if (PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO == true)
                {
                    if (IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                        return;
                    ZALTARIA.GdxPage fileEntry = IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
                    if (fileEntry.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK == null || fileEntry.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB == null)
                        return;
                    if (IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN.PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Controls.Contains<Control>(fileEntry.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB) == false)
                        return;
                    fileEntry.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.EDBFBHGPMFCIEPBJFPDGHICNABGEEHPAIJNJ = GmsManager.ChartRectangleSelectedEnum.AllSelected;
                    fileEntry.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                }
            }
            catch (Exception exc) { ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exc, "Error 0524", GmsManager.Severity.Normal, true); }
        }
    }
}
