using Eto.Drawing;
using Eto.Forms;
using GmsManager;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using GmsManager.MainView;
using GmsManager.ErrorView;
using GmsManager.Editing;

namespace GmsManager.Panels
{
	internal class BottomBarController
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetTestMode(bool SetOnTest)
		{
			if (this.mainForm.Project == null || this.mainForm.Project.Workspace == null)
			{
				return;
			}
			// Returns early only if the switch already shows the requested state. When switching
			// off while ShowBottomBarGMSTrue is false, it still goes on so that the user is asked.
			if (this.mainForm.TestModeSwitch.IsOn() == SetOnTest && (SetOnTest || GmsManager.BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue))
			{
				return;
			}
			if (this.mainForm.Project.IsRunning)
			{
				return;
			}
			if (!SetOnTest && !GmsManager.BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue)
			{
				// The answer is stored in the flag. The switch below is set either way.
				GmsManager.BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue = this.mainForm.AskQuestion(this.mainForm.TestModeQuestion);
			}
			string key = null;
			if (this.mainForm.Project.Workspace.Explorer.GetSelectedNode() != null && this.mainForm.Project.Workspace.Documents.ContainsKey(this.mainForm.Project.Workspace.Explorer.GetSelectedNode().Path))
			{
				key = this.mainForm.Project.Workspace.Explorer.GetSelectedNode().Path;
			}
			DocumentTab tab = (key != null) ? this.mainForm.Project.Workspace.Documents[key] : null;
			if (tab != null && tab.IsLoaded)
			{
				// Only a loaded tab marks the workspace for refresh, and this happens before the
				// switch changes.
				this.mainForm.Project.Workspace.NeedsRefresh = true;
			}
			this.mainForm.TestModeSwitch.SetOn(SetOnTest);
			if (tab == null)
			{
				return;
			}
			if (!tab.IsLoaded)
			{
				tab.SetReadOnly(false);
				// An unloaded tab is made editable and re-parsed from its current editor text.
				// Errors, warnings and markers go straight into the editor.
				tab.Parse(tab.FileName, tab.Editor.Text, out tab.Editor.Errors, out tab.Editor.Warnings, out tab.Editor.Markers);
			}
			if (this.mainForm.Project.Workspace.Explorer.Items.Count <= 0)
			{
				return;
			}
			tab.Editor.RunButton.Enabled = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void GetColumnWidths(int MaxWitdh, out int[] ptArr)
		{
			GmsManager.SteuerungsDateiInformationenStruct steuerungsDateiInformationen = GmsManager.BaseUni.SteuerungsDateiInformationen;
			int num = steuerungsDateiInformationen.FehlerContainerPos.FehlerNrPos + steuerungsDateiInformationen.FehlerContainerPos.FilePos + steuerungsDateiInformationen.FehlerContainerPos.LinePos + steuerungsDateiInformationen.FehlerContainerPos.RowPos + steuerungsDateiInformationen.FehlerContainerPos.BratezaErrorPos + steuerungsDateiInformationen.FehlerContainerPos.BratezaErrorDescriptionPos;
			// Scale from saved proportions to pixels. Example: width 600 with proportions
			// 1,2,1,1,3,4 (sum 12) gives 50, so the widths are 50,100,50,50,150,200. If the sum is
			// zero, the scale is not finite.
			float num2 = (float)MaxWitdh / (float)num;
			ptArr = new int[6];
			// Each width is truncated, so the total can fall a few pixels short of MaxWitdh.
			ptArr[0] = (int)(num2 * (float)steuerungsDateiInformationen.FehlerContainerPos.FehlerNrPos);
			ptArr[1] = (int)(num2 * (float)steuerungsDateiInformationen.FehlerContainerPos.FilePos);
			ptArr[2] = (int)(num2 * (float)steuerungsDateiInformationen.FehlerContainerPos.LinePos);
			ptArr[3] = (int)(num2 * (float)steuerungsDateiInformationen.FehlerContainerPos.RowPos);
			ptArr[4] = (int)(num2 * (float)steuerungsDateiInformationen.FehlerContainerPos.BratezaErrorPos);
			ptArr[5] = (int)(num2 * (float)steuerungsDateiInformationen.FehlerContainerPos.BratezaErrorDescriptionPos);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveColumnPositions(object Owner, object PositionArr)
		{
			// A zero first position means no saved layout exists, so nothing is stored.
			if (GmsManager.BaseUni.SteuerungsDateiInformationen.FehlerContainerPos.FehlerNrPos == 0)
			{
				return;
			}
			if (!((MainForm)Owner).IsInitialized)
			{
				return;
			}
			// The settings are copied, changed and assigned back so the stored value is updated.
			GmsManager.SteuerungsDateiInformationenStruct steuerungsDateiInformationen = GmsManager.BaseUni.SteuerungsDateiInformationen;
			// PositionArr must be an int[] with at least six entries, in the same column order as
			// GetColumnWidths.
			steuerungsDateiInformationen.FehlerContainerPos = new GmsManager.FehlerContainerPositionsStruct(((int[])PositionArr)[0], ((int[])PositionArr)[1], ((int[])PositionArr)[2], ((int[])PositionArr)[3], ((int[])PositionArr)[4], ((int[])PositionArr)[5]);
			GmsManager.BaseUni.SteuerungsDateiInformationen = steuerungsDateiInformationen;
		}

		private MainForm mainForm;

		internal Eto.Forms.TableLayout Layout;

		internal Eto.Forms.Panel ContentPanel;

		internal ErrorGrid Grid;

		internal ErrorGrid.GridColumn FirstColumn;

		internal ErrorGrid.GridColumn SecondColumn;
	}
}
