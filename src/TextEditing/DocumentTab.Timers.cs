using System;
using System.Windows;
using TextEditing;
using WorkspaceCore;
using Eto.Forms;

namespace TextEditing {
    internal partial class DocumentTab : WorkspaceCore.TextPassBase {
        
        private void CFPGNKOOEJIJLNGHBDKCHMCFEILOELMKAFCN() {
            this.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE = new KeyInputProcessor(this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, this);
            this.KPPAIDINALLEDKFODGALCKHEFNGBAOKNMDPJ = new Eto.Forms.UITimer();
            this.KPPAIDINALLEDKFODGALCKHEFNGBAOKNMDPJ.Elapsed += new System.EventHandler<System.EventArgs>(this.GKNKDPDIBPCIGOODOOBPCPIPJJNEKPHABDJJ);
            this.KPPAIDINALLEDKFODGALCKHEFNGBAOKNMDPJ.Interval = 600d;
            this.OGKHMJDMBGLPNOGEEJILOLPPBHEJDIIHOFEH = new Eto.Forms.UITimer();
            this.OGKHMJDMBGLPNOGEEJILOLPPBHEJDIIHOFEH.Elapsed += new System.EventHandler<System.EventArgs>(this.KIDLEHFENDKJODGCJEJDMGJMHJGGFDENKAPI);
            this.OGKHMJDMBGLPNOGEEJILOLPPBHEJDIIHOFEH.Interval = 1300d;
            this.GKBDPPCHMDFOIEAHFIHELKBKOOMHOKPPGBLK = new Eto.Forms.UITimer();
            this.GKBDPPCHMDFOIEAHFIHELKBKOOMHOKPPGBLK.Interval = 20d;
            this.GKBDPPCHMDFOIEAHFIHELKBKOOMHOKPPGBLK.Elapsed += new System.EventHandler<System.EventArgs>(this.JOIDNBJCPPOGNLFPDNHNPLLIBJKJIFOHIKPP);
            this.OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA = new Eto.Forms.UITimer();
            this.OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Interval = 1500d;
            this.OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Elapsed += new System.EventHandler<System.EventArgs>(this.BPOFNINFCNJBCKFMOGEDDMKOJEIDFAEKHKCE);
            this.MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN = new Eto.Forms.UITimer();
            this.MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN.Interval = 2000d;
            this.MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN.Elapsed += new System.EventHandler<System.EventArgs>(this.HLCMKHHMKBIPCCOKCOGDHBEJHMKEKFPDEOCH);
            this.OKHDHENIJCDDJAIDEJPKFOBILAAGGALGOAPK = new Eto.Forms.UITimer();
            this.OKHDHENIJCDDJAIDEJPKFOBILAAGGALGOAPK.Interval = 1000d;
            this.OKHDHENIJCDDJAIDEJPKFOBILAAGGALGOAPK.Elapsed += new System.EventHandler<System.EventArgs>(this.MPIHBLEMNIEAAIPCPNLGBAHKPFCJAEMJDDLP);
            this.JENAMJBAHMGAENACNFIGAHDGMFOLNFNJGNFD = new Eto.Forms.UITimer();
            this.JENAMJBAHMGAENACNFIGAHDGMFOLNFNJGNFD.Interval = 1000d;
            this.JENAMJBAHMGAENACNFIGAHDGMFOLNFNJGNFD.Elapsed += new System.EventHandler<System.EventArgs>(this.DGPBDADGCPDCMOHEAKPEGOKOCEBCLGGLHEIE);
            this.APGMAGGBMFHHBMEJJKDMIILNAFEAPKCBGLDJ = new Eto.Forms.UITimer();
            this.APGMAGGBMFHHBMEJJKDMIILNAFEAPKCBGLDJ.Interval = 100d;
            this.APGMAGGBMFHHBMEJJKDMIILNAFEAPKCBGLDJ.Elapsed += new System.EventHandler<System.EventArgs>(this.EOHFNMPPEIEJLBINCKOMBHHBLGFPLIKIDBED);
        }
        
        internal virtual void GLJLJHKIMNKDDKHEGNDMKEHMKLNLLDIHLHOF() {
        }
        private void FAOEMMNIMIHMCOCFBBPDDNNMCIMCINPIKBJA(object sender, GmsManager.ErrorEventArgs errorArgs) {
            AppShell.ErrorLog.bdv(errorArgs.Exception, "Error RTW1001", this, GmsManager.Severity.Normal, false);
        }

        internal void PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB(bool disposing)
        {
            if (this.LABNJJILCIPFGEJOPPINHNMDCJNLGCDFOFLA)
            {
                return;
            }

            if (disposing) {
                this.DJOALOILHANJLOKDGGJOOJAHOLABINLIACNN = true;

                if ((object)this.KPPAIDINALLEDKFODGALCKHEFNGBAOKNMDPJ != null) {
                    this.KPPAIDINALLEDKFODGALCKHEFNGBAOKNMDPJ.Elapsed -= new System.EventHandler<System.EventArgs>(this.GKNKDPDIBPCIGOODOOBPCPIPJJNEKPHABDJJ);
                    this.KPPAIDINALLEDKFODGALCKHEFNGBAOKNMDPJ.Dispose();
                }

                if ((object)this.OGKHMJDMBGLPNOGEEJILOLPPBHEJDIIHOFEH != null) {
                    this.OGKHMJDMBGLPNOGEEJILOLPPBHEJDIIHOFEH.Elapsed -= new System.EventHandler<System.EventArgs>(this.KIDLEHFENDKJODGCJEJDMGJMHJGGFDENKAPI);
                    this.OGKHMJDMBGLPNOGEEJILOLPPBHEJDIIHOFEH.Dispose();
                }

                if ((object)this.OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA != null) {
                    this.OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Elapsed -= new System.EventHandler<System.EventArgs>(this.BPOFNINFCNJBCKFMOGEDDMKOJEIDFAEKHKCE);
                    this.OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Dispose();
                }

                if ((object)this.MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN != null) {
                    this.MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN.Elapsed -= new System.EventHandler<System.EventArgs>(this.HLCMKHHMKBIPCCOKCOGDHBEJHMKEKFPDEOCH);
                    this.MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN.Dispose();
                }

                if ((object)this.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP != null) {
                    this.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.FOODODPGEJGJMCAFKBJFNGLKJABLCDMBBCMJ -= new System.EventHandler<GmsManager.FileSystemEventArgs>(this.HNCMCPBMIGLFGEJKGCBGDPPHHECDHOIKCDAJ);
                    this.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.GBBNOPFKGFDBHGKMBPGKHHHDHOPAMHKKOAKL -= new System.EventHandler<GmsManager.FileSystemEventArgs>(this.HNCMCPBMIGLFGEJKGCBGDPPHHECDHOIKCDAJ);
                    this.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.ALAKJLLGKLOJHFCKOHIEBIBDEAMECEBLFNPJ -= new System.EventHandler<GmsManager.FileSystemEventArgs>(this.HNCMCPBMIGLFGEJKGCBGDPPHHECDHOIKCDAJ);
                    this.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.GCLGJEGPMCLIOMJOMPHDOMBFLNCCBJJHPCKK -= new System.EventHandler<GmsManager.ErrorEventArgs>(this.FAOEMMNIMIHMCOCFBBPDDNNMCIMCINPIKBJA);
                    this.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.HBBODJFFAGPPEDKENFLJDFDJFMPAEJMMFMOB(false);
                    this.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
                }

                if ((object)this.GKBDPPCHMDFOIEAHFIHELKBKOOMHOKPPGBLK != null) {
                    this.GKBDPPCHMDFOIEAHFIHELKBKOOMHOKPPGBLK.Elapsed -= new System.EventHandler<System.EventArgs>(this.JOIDNBJCPPOGNLFPDNHNPLLIBJKJIFOHIKPP);
                    this.GKBDPPCHMDFOIEAHFIHELKBKOOMHOKPPGBLK.Dispose();
                }

                if ((object)this.IOFKMDAIBDHKKELOEFFLEANNFKAHGOBHFKEH != null) {
                    this.IOFKMDAIBDHKKELOEFFLEANNFKAHGOBHFKEH.NodeMouseClick -= new System.EventHandler<Eto.Forms.TreeViewItemEventArgs>(this.INEPDDKGCJNMMIHHAPAHACOOGMBFIAGMDAKI);
                }

                if ((object)this.JENAMJBAHMGAENACNFIGAHDGMFOLNFNJGNFD != null) {
                    this.JENAMJBAHMGAENACNFIGAHDGMFOLNFNJGNFD.Elapsed -= new System.EventHandler<System.EventArgs>(this.DGPBDADGCPDCMOHEAKPEGOKOCEBCLGGLHEIE);
                    this.JENAMJBAHMGAENACNFIGAHDGMFOLNFNJGNFD.Dispose();
                }

                if ((object)this.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE != null) {
                    this.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
                }

                if (this.APGMAGGBMFHHBMEJJKDMIILNAFEAPKCBGLDJ != null) {
                    this.APGMAGGBMFHHBMEJJKDMIILNAFEAPKCBGLDJ.Elapsed -= new System.EventHandler<System.EventArgs>(this.EOHFNMPPEIEJLBINCKOMBHHBLGFPLIKIDBED);
                    this.APGMAGGBMFHHBMEJJKDMIILNAFEAPKCBGLDJ.Dispose();
                }

                if ((object)this.OKHDHENIJCDDJAIDEJPKFOBILAAGGALGOAPK != null) {
                    this.OKHDHENIJCDDJAIDEJPKFOBILAAGGALGOAPK.Elapsed -= new System.EventHandler<System.EventArgs>(this.MPIHBLEMNIEAAIPCPNLGBAHKPFCJAEMJDDLP);
                    this.OKHDHENIJCDDJAIDEJPKFOBILAAGGALGOAPK.Dispose();
                }

                if ((object)this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC != null) {
                    this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Dispose();
                }

                if ((object)this.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE != null) {
                    this.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
                }

                this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC = null;
                this.NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO = null;
                this.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF = null;
                this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL = null;
                NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD = null;
                this.GKBDPPCHMDFOIEAHFIHELKBKOOMHOKPPGBLK = null;
                this.GBEGMLFMLFGCLJPJFDCMMONIPIMFAFADBAHD = null;
                this.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP = null;
                this.OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA = null;
                this.MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN = null;
                this.JENAMJBAHMGAENACNFIGAHDGMFOLNFNJGNFD = null;
                this.APGMAGGBMFHHBMEJJKDMIILNAFEAPKCBGLDJ = null;
                this.OKHDHENIJCDDJAIDEJPKFOBILAAGGALGOAPK = null;
                this.LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK = null;
                this.PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE = null;
                this.KPPAIDINALLEDKFODGALCKHEFNGBAOKNMDPJ = null;
                this.OGKHMJDMBGLPNOGEEJILOLPPBHEJDIIHOFEH = null;
                this.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
            }

            this.LABNJJILCIPFGEJOPPINHNMDCJNLGCDFOFLA = true;
        }
        internal void HLCMKHHMKBIPCCOKCOGDHBEJHMKEKFPDEOCH(object sender, System.EventArgs e)
        {
            GmsManager.ErrorType errorType = default;

            try {
                this.OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Enabled = false;
                this.MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN.Enabled = false;
                this.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP = new AppShell.FileWatcher(out errorType);
                if (errorType != GmsManager.ErrorType.NoError)
                {
                    return;
                }

                if ((object)this.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.GCLGJEGPMCLIOMJOMPHDOMBFLNCCBJJHPCKK == null) {
                    this.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.GCLGJEGPMCLIOMJOMPHDOMBFLNCCBJJHPCKK += new System.EventHandler<GmsManager.ErrorEventArgs>(this.FAOEMMNIMIHMCOCFBBPDDNNMCIMCINPIKBJA);
                }

                this.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.ALOJEABIJDDAJOMILFLHKCHIPJMJLEKEKAAI(GmsManager.NotifyFilters.Size | GmsManager.NotifyFilters.LastWrite | GmsManager.NotifyFilters.CreationTime);
                this.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.Path = System.IO.Path.GetDirectoryName(this.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC);
                this.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.FKGBDDGOHFJADFGJCCHECFNAAJELJLPHPHDJ(10);
                this.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.JMNCDANONDBBPEPHDLADIMEOFNINEGPGBLFF(JAFFBDHLCONNIIPKJGCDFDOBBFLJIHMCFOJG);

                if ((object)this.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.FOODODPGEJGJMCAFKBJFNGLKJABLCDMBBCMJ == null) {
                    this.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.FOODODPGEJGJMCAFKBJFNGLKJABLCDMBBCMJ += new System.EventHandler<GmsManager.FileSystemEventArgs>(this.HNCMCPBMIGLFGEJKGCBGDPPHHECDHOIKCDAJ);
                    this.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.GBBNOPFKGFDBHGKMBPGKHHHDHOPAMHKKOAKL += new System.EventHandler<GmsManager.FileSystemEventArgs>(this.HNCMCPBMIGLFGEJKGCBGDPPHHECDHOIKCDAJ);
                    this.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.ALAKJLLGKLOJHFCKOHIEBIBDEAMECEBLFNPJ += new System.EventHandler<GmsManager.FileSystemEventArgs>(this.HNCMCPBMIGLFGEJKGCBGDPPHHECDHOIKCDAJ);
                }

                this.BABANGODBNODHAJPGDGEPBBFDBKJKHCCMGAP.HBBODJFFAGPPEDKENFLJDFDJFMPAEJMMFMOB(true);
            }
            catch (System.Exception exception) {
                AppShell.ErrorLog.bdv(exception, "Error OR15107g", this, GmsManager.Severity.Normal, false);
            }
        }
    }
}
