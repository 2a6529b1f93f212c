using System;
using System.Diagnostics;
using System.IO;
using Eto.StandIn;
using HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL;
using Xunit;

namespace GmsManager.Tests
{
    // Runs behind the licence gate, as the run controller starts them: Stop and the jump from a
    // log line to its source.
    public class RunStopAndLogLineTests
    {
        static KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE form;
        static void Ui(Action a) => TestPlatform.Application.Invoke(a);

        // A model opened in a project of its own, its run page started on program with the
        // project options' command line.
        static OEPAOFBFEIGOLIIDFCDEDBEHCKDBMBFHADKM.NCGLMAEEAKHBPFAAEHLPGABEHHJNABCJLJPA Run(string text, string program, out string file, out Process process)
        {
            TestPlatform.Ensure();
            form = MainFormUi.Form;
            string dir = MainFormUi.Start();
            file = Path.Combine(dir, "m.gms");
            File.WriteAllText(file, text);
            string model = file, saved = Base.bratezaSystemPfad;
            OEPAOFBFEIGOLIIDFCDEDBEHCKDBMBFHADKM.NCGLMAEEAKHBPFAAEHLPGABEHHJNABCJLJPA page = null;
            Process started = null;
            Ui(() =>
            {
                form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.CreateProjectFromArguments(new[] { "GmsManager.exe", model });
                string project = form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE;
                form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LBCAEDHOMBKOCDNEGHKKJMPODNOFIOLPEBBC(ref project);
                var ws = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
                var baseFile = ws.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[model];
                ws.PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.GPFANFDMDOCPKACHNJHMJJBJHFMIALLPGONC(baseFile, out baseFile.AOHMPLLEBADJICDEMLJAABBNKODBFPOKLGGG, out string commandLine);
                var tab = new NJLDGAGECKLPAMFIKCLGEEAJJEILFAHEGBKG.FCHMPPDKHPOAMDONFAJOMNIOEKLANGMBLGOI.CMEJCHECOEDGAMMBNIBICPACMKGMKCDAEPFB(ws.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP, model, "m.gms", baseFile);
                form.EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF(ws.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP, tab);
                page = new OEPAOFBFEIGOLIIDFCDEDBEHCKDBMBFHADKM.NCGLMAEEAKHBPFAAEHLPGABEHHJNABCJLJPA(form, model, tab);
                Base.bratezaSystemPfad = program;
                page.StartProcessRun(ref started, commandLine, baseFile.AOHMPLLEBADJICDEMLJAABBNKODBFPOKLGGG);
                Base.bratezaSystemPfad = saved;
                baseFile.FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA = started;
                form.BGMEKCEFEGACMEFNNNIJMDJMCLICALOBEGFM.Enabled = true;
            });
            process = started;
            return page;
        }

        [Fact]
        public void StopLeavesTheStopButtonDisabledAsTheEndOfARunDoes()
        {
            string sleeper = Path.Combine(MainFormUi.Start(), "sleeper");
            File.WriteAllText(sleeper, "#!/bin/sh\nsleep 30\n");
            Process.Start("chmod", "+x " + sleeper).WaitForExit();
            var page = Run("set i / a /;\n", sleeper, out string file, out Process process);
            bool enabled = true;
            try
            {
                // Stop finds the run page among the run controller's pages.
                Ui(() => form.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.ANFEKAPMAOANBPGDHCPOCDFCFPIBKGGHFJIN[file] = page);
                Ui(() => form.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.KLGGFDHEEHJIEEPHPLIMCPBDHGAIAODDAJDP(null, EventArgs.Empty));
                Assert.True(process.WaitForExit(5000));
                for (int i = 0; i < 30 && enabled; i++) { System.Threading.Thread.Sleep(100); Ui(() => enabled = form.BGMEKCEFEGACMEFNNNIJMDJMCLICALOBEGFM.Enabled); }
            }
            finally { Ui(() => form.JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.ANFEKAPMAOANBPGDHCPOCDFCFPIBKGGHFJIN.Remove(file)); }
            Assert.False(enabled);
        }

        [Fact]
        public void ADoubleClickOnTheLogLineOfAnErrorShowsItsSourceLine()
        {
            var page = Run("set i / a /;\nq(i) = 1;\nparameter p(i);\n", Path.Combine(MainFormUi.StandInSystem(), "brateza"), out string file, out Process process);
            Assert.True(process.WaitForExit(20000));
            var view = page.ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM;
            for (int i = 0; i < 50 && page.ILDFMAKBFIFNHHBPNKDDIIHNDADLBBGFGCHN.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()?.Exists(l => l.Contains("[FIL:")) != true; i++)
                System.Threading.Thread.Sleep(100);
            int line = -1;
            Ui(() =>
            {
                // Row 4 of the log: "    Unknown symbol [FIL:"…/m.gms",2,1]".
                view.FNMKKBMOLNLGMBIFNDMBNPMGNHIMFKCBENBC(0);
                HandlerProxy.Of(view.Handler).Raise("OnMouseDoubleClick", new Eto.Forms.MouseEventArgs(Eto.Forms.MouseButtons.Primary, Eto.Forms.Keys.None, new Eto.Drawing.PointF(1, view.Font.Height * 4 + 1)));
                line = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[file].POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
            });
            Assert.Equal(1, line);
        }
    }
}
