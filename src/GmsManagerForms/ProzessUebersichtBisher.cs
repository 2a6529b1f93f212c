using System;
using System.Diagnostics;
using Eto.Drawing;
using Eto.Forms;

namespace AppShell
{
    /// <summary>
    /// Overview of the BRATEZA processes started so far: one line per base file with a run, its
    /// process id and whether it still runs or with which code it ended.
    /// </summary>
    internal class ProzessUebersichtBisher : Form
    {
        internal ProzessUebersichtBisher(MainForm mainForm)
        {
            Title = "Process overview";
            Owner = mainForm;
            ListBox processList = new ListBox();
            foreach (var baseFile in mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC)
            {
                Process process = baseFile.Value.FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA;
                if (process == null)
                    continue;
                string state;
                // A process object that never started has no id or state to show.
                try
                {
                    state = process.Id + "   " + (process.HasExited ? "ended with code " + process.ExitCode : "running");
                }
                catch (Exception)
                {
                    state = "not started";
                }
                processList.Items.Add(baseFile.Key + "   " + state);
            }
            Content = processList;
            Size = new Size(600, 300);
        }
    }
}
