using System;
using System.Collections.Generic;
using Eto.Forms;

namespace WorkspaceTrees
{
    internal partial class WorkspaceTree
    {
        // Watcher debounce: a change restarts changeTimer, whose tick hands over to processTimer.
        private UITimer changeTimer;
        private UITimer processTimer;
        private AppShell.FileWatcher fileWatcher;
        private HashSet<string> pathDone;
        // The list's own menu ("Open") and the menu offering "Add to Project...".
        private ContextMenu cM = new ContextMenu();
        private ButtonMenuItem CM_AddToProject;
        private ContextMenu cMAddToProject;
        private readonly int scrollBarWidth = 15;

        /// <summary>
        /// "Open": the selected node's file is opened, as a double click does.
        /// </summary>
        private void project_openProjectClick(object sender, EventArgs e)
        {
            if (PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN() > -1 && PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN() < HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB.Count && FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF() != null)
                FNDKMFCGKAAJGIMMFHICBBFOLHNJAHDFNNCB(FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF().DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD);
        }

        /// <summary>
        /// The calling structure linked to this tree takes the same include list under its own
        /// node of the base file, and its rows are rebuilt.
        /// </summary>
        private void LoadLinkedStructure(WorkspaceTreeNode item, string name, string directory, string baseKey, string filFile)
        {
            if (FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA == null)
                return;
            if (!FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.ContainsKey(baseKey))
                FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.Add(baseKey, new WorkspaceTreeNode(FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA, baseKey, item.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN));
            WorkspaceTreeNode linked = FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[baseKey];
            FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA.LFLGFBLIGFNCBHLIJGJNOOAKHHAMJAIPDFIE(ref linked, name, directory, baseKey, filFile);
            FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA.CPGGHPANGNDJFFIMKNIIBBABGBLDKHHJKMDL();
            FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
        }
    }
}
