/*
 * Runs the replace side of the search form: it reacts to the replace toggle buttons, opens and
 * closes the replace panel, and reruns the search once a filter timer fires. ReplaceButton_Click
 * first picks the GDX or GMS editor and reads the file name of its selected tab. It makes sure the
 * replace and bottom-bar views are visible, then keeps each group of scope and operation toggles
 * mutually exclusive before calling startfunction or startMarkAllReplaceElements.
 * ToggleReplacePanel flips REPLACE_PANEL_OPEN and shifts the search and result panels by the width
 * of the replace fields. The handlers share the toggle fields, NOT_WITH_EACH_OTHER and
 * REPLACE_PANEL_OPEN.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Eto.Drawing;

using Eto.Forms;
using static GmsManagerPrepare.SharedForms;
using static GmsManagerPrepare.SharedState;
using System.Security.Cryptography;

namespace GmsManagerPrepare
{
    internal partial class SearchReplaceForm : GmsManager.Base
    {
        #region OnClick of Replace Button- this only used for the search form

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ReplaceButton_Click(object sender, EventArgs e)
      {

          // Any exception below is logged under "Error 13402", and the handler then returns
          // normally.
          try
          {
              var filename = "";
              // ExceptLinux stays true only while a tab is selected; when it is false, later steps
              // skip the run or pass a null file, and focus is not moved back to an editor.
              var ExceptLinux = true;
              if (Form11.Main1.GdxModeActive)
              {
                  if (Form11.Main1.GdxForm.GdxTabs.GetSelectedTab() == null) ExceptLinux = false;
                  else filename = Form11.Main1.GdxForm.GdxTabs.GetSelectedTab().Full_File_Name;
                  // Returning here when the file is not in GDXFormDic also guards the dictionary
                  // lookup at the focus step near the end of this method.
                  if (filename == null || !GdxForm.GDXFormDic.ContainsKey(filename)) return;
                  // The GDX replace view is opened through its button only when it is not already
                  // active, so a second click does not toggle it closed.
                  if (!GdxForm.Replace.Settings.ReplaceState.isReplaceActiv(GdxForm.Replace.REPLACEFORMTYPE_REPLACE_OBJECT))
                  {
                      Form11.ButtonReplaceGdx.PerformClick();
                  }
                  if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowBottomBarGDXTrue) GdxForm.startAlleinToolStripMenuItem_Click(this, null);
              }
          else
          {
              // Unlike the GDX branch, the GMS branch does not return when no tab is selected; it
              // clears the replace file and goes on with ExceptLinux false.
              if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSearchGMSTrue) Form11.ButtonReplaceGms.PerformClick();
              if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue) GmsForm.startAlleinToolStripMenuItem_Click(this, null);
              if (Form11.Main1.GmsForm.GmsTabs.GetSelectedTab() == null)
              {
                  ExceptLinux = false;
                  SetReplaceFile(null);
              }
              else filename = Form11.Main1.GmsForm.GmsTabs.GetSelectedTab().Full_File_Name;
          }
          // The comparison is on the exact runtime type, so only ToggleButton senders reach the
          // scope and operation logic; every other sender goes to the plain rerun in the else
          // branch.
          if (sender.GetType() == typeof(GmsCommon.ToggleButton))
          {
              GmsCommon.ToggleButton f = (GmsCommon.ToggleButton)sender;
              if (!f.is_active())
              {
                  // An inactive button is switched on, except hash, set-value and folding, which
                  // keep the state they already had.
                  if (f != OPERATION_HASH_VALUE && f != OPERATION_SETVALUE && f != SET_FOLDING_STATE)
                  {
                      f.setActiv(true);
                  }
                  // Concatenate and command, when they were inactive, only mark elements and
                  // return early, so the focus step at the end is skipped.
                  if (f == OPERATION_CONCATENATE || f == OPERATION_COMMAND)
                  {
                      startMarkAllReplaceElements(false, GmsManager.ReplaceType.none);
                      return;
                  }
              }
              // Whole project, all elements and current file form one exclusive scope group; each
              // sets NOT_WITH_EACH_OTHER to true and reruns for the selected file.
              if (REPLACE_WHOLE_PROJECT != null && f == REPLACE_WHOLE_PROJECT)
              {
                  REPLACE_ALL_ELEMENTS.setActiv(false);
                  REPLACE_CURRENT_FILE.setActiv(false);
                  NOT_WITH_EACH_OTHER = true;
                  if (ExceptLinux)
                  {
                      startfunction(filename, GmsManager.ReplaceType.none, true);
                  }
              }
              else if (REPLACE_ALL_ELEMENTS != null && f == REPLACE_ALL_ELEMENTS)
              {
                  // Choosing all elements also clears the left, right and selected-files toggles,
                  // but only when that group exists.
                  REPLACE_CURRENT_FILE.setActiv(false);
                  if (REPLACE_WHOLE_PROJECT != null)
                  {
                      REPLACE_WHOLE_PROJECT.setActiv(false);
                  }
                  if (REPLACE_SELECTED_FILES != null)
                  {
                      COSE_FILES_LINKS.setActiv(false);
                      COSE_FILES_RECHTS.setActiv(false);
                      REPLACE_SELECTED_FILES.setActiv(false);
                  }
                  NOT_WITH_EACH_OTHER = true;
                  if (ExceptLinux)
                  {
                      startfunction(filename, GmsManager.ReplaceType.none, true);
                  }
              }
              else if (REPLACE_CURRENT_FILE != null && f == REPLACE_CURRENT_FILE)
              {
                  REPLACE_ALL_ELEMENTS.setActiv(false);
                  if (REPLACE_WHOLE_PROJECT != null)
                  {
                      REPLACE_WHOLE_PROJECT.setActiv(false);
                  }
                  if (REPLACE_SELECTED_FILES != null)
                  {
                      COSE_FILES_LINKS.setActiv(false);
                      COSE_FILES_RECHTS.setActiv(false);
                      REPLACE_SELECTED_FILES.setActiv(false);
                  }
                  NOT_WITH_EACH_OTHER = true;
                  if (ExceptLinux)
                  {
                      startfunction(filename, GmsManager.ReplaceType.none, true);
                  }
                  else
                  {
                      // Current file is the only scope that still runs without a selected tab,
                      // passing a null file name.
                      startfunction(null, GmsManager.ReplaceType.none, true);
                  }
              }
              else if (COSE_FILES_LINKS != null && f == COSE_FILES_LINKS)
              {
                  // Left, right and selected files act as a radio group; they only change toggle
                  // states and start no run.
                  REPLACE_ALL_ELEMENTS.setActiv(false);
                  COSE_FILES_LINKS.setActiv(true);
                  COSE_FILES_RECHTS.setActiv(false);
                  REPLACE_SELECTED_FILES.setActiv(false);
                  REPLACE_CURRENT_FILE.setActiv(false);
              }
              else if (COSE_FILES_RECHTS != null && f == COSE_FILES_RECHTS)
              {
                  REPLACE_ALL_ELEMENTS.setActiv(false);
                  COSE_FILES_LINKS.setActiv(false);
                  COSE_FILES_RECHTS.setActiv(true);
                  REPLACE_SELECTED_FILES.setActiv(false);
                  REPLACE_CURRENT_FILE.setActiv(false);
              }
              else if (REPLACE_SELECTED_FILES != null && f == REPLACE_SELECTED_FILES)
              {
                  REPLACE_ALL_ELEMENTS.setActiv(false);
                  COSE_FILES_LINKS.setActiv(false);
                  COSE_FILES_RECHTS.setActiv(false);
                  REPLACE_SELECTED_FILES.setActiv(true);
                  REPLACE_CURRENT_FILE.setActiv(false);
              }
              else if (OPERATION_HASH_VALUE != null && f == OPERATION_HASH_VALUE)
              {
                  // Hash and set-value keep the one-at-a-time mode and rerun for the selected
                  // file.
                  NOT_WITH_EACH_OTHER = true;
                  if (ExceptLinux)
                  {
                      startfunction(filename, GmsManager.ReplaceType.none, true);
                  }
              }
              else if (OPERATION_SETVALUE != null && f == OPERATION_SETVALUE)
              {
                  NOT_WITH_EACH_OTHER = true;
                  if (ExceptLinux)
                  {
                      startfunction(filename, GmsManager.ReplaceType.none, true);
                  }
              }
              else if (OPERATION_CONCATENATE != null && f == OPERATION_CONCATENATE)
              {
                  // Concatenate and command exclude each other and set NOT_WITH_EACH_OTHER to
                  // false; they mark elements instead of running startfunction.
                  NOT_WITH_EACH_OTHER = false;
                  OPERATION_COMMAND.setActiv(false);
                  if (ExceptLinux)
                  {
                      startMarkAllReplaceElements(false, GmsManager.ReplaceType.none);
                  }
              }
              else if (OPERATION_COMMAND != null && f == OPERATION_COMMAND)
              {
                  NOT_WITH_EACH_OTHER = false;
                  OPERATION_CONCATENATE.setActiv(false);
                  if (ExceptLinux)
                  {
                      startMarkAllReplaceElements(false, GmsManager.ReplaceType.none);
                  }
              }
              else if (SET_FOLDING_STATE != null && f == SET_FOLDING_STATE)
              {
                  // The folding toggle's current state is stored in the control-file settings
                  // before the positions are reset.
                  GmsManager.BaseUni.SteuerungsDateiInformationen.SearchFoldingAktivTrue = SET_FOLDING_STATE.is_active();
                  try
                  {
                      foreach (GmsForms.GMSFormStruct item in GmsForm.GMSFormDic.Values)
                      {
                          // Every GMS text editor loses its folding positions. Preview editors are
                          // reset only for files other than the selected tab, and not at all while
                          // no tab is selected.
                          item.TextEditor.FoldingPositions = new List<GmsManager.CodeFoldingPositionStruct>();
                          if (GmsForm.GmsTabs.GetSelectedTab() == null) continue;
                          if (GmsForm.GmsTabs.GetSelectedTab().Full_File_Name != item.FullFileName)
                          {
                              item.PreviewEditor.FoldingPositions = new List<GmsManager.CodeFoldingPositionStruct>();
                          }
                      }
                  }
                  catch (System.Exception) { }
                  // After the reset, the selected file is checked again in the file combo box.
                  if (GmsForm.GmsTabs.GetSelectedTab() != null && GmsForm.GMSFormDic.ContainsKey(GmsForm.GmsTabs.GetSelectedTab().Full_File_Name))
                  {
                      GmsForm.GetFileComboBox().SetItemCheckState(GmsForm.GmsTabs.GetSelectedTab().Full_File_Name, true);
                  }
              }
          }
          else
          {
              // Without a selected tab, a run starts only when the search scope reads "Project
              // directory", and then with a null file.
              if (ExceptLinux)
              {
                  startfunction(filename, GmsManager.ReplaceType.none, true);
              }
              else if (ComboBoxSearchScope.SelectedValue.ToString() == "Project directory")
              {
                  startfunction(null, GmsManager.ReplaceType.none, true);
              }
          }
          // Focus returns to the editor of the selected file so typing continues there.
          if (Form11.Main1.GdxModeActive)
          {
              if (ExceptLinux)
              {
                  GdxForm.GDXFormDic[filename].Editor.Focus();
              }
          }
          else if (ExceptLinux && GmsForm.GmsTabs.GetSelectedTab() != null && GmsForm.GMSFormDic.ContainsKey(GmsForm.GmsTabs.GetSelectedTab().Full_File_Name))
          {
              GmsForms.GMSFormStruct f = GmsForm.GMSFormDic[GmsForm.GmsTabs.GetSelectedTab().Full_File_Name];
              f.TextEditor.Focus();
              // Only the GMS path enables the editor's replacementTimer; the GDX path sets focus
              // alone.
              f.TextEditor.replacementTimer.Enabled = true;
          }
        }
          catch (Exception ex)
          {
              AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13402", GmsManager.Severity.Normal, true);
          }
      }
        #endregion

        #region Draw the replace panel

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ToggleReplacePanel(object sender, EventArgs e)
      {

          try
          {
              // The shift is computed before the flip, so opening and closing move the panels by
              // the same amount while the widths stay unchanged, for example 120 + 300 + 4 = 424.
              int b0 = ReplaceRown.Width + tlpReplaceOldNew.Width + 4;
              REPLACE_PANEL_OPEN = !REPLACE_PANEL_OPEN;
              if (REPLACE_PANEL_OPEN)
              {
                  ReplaceToggleButton.Caption = "<< Replace";
                  // Off Linux, the replace container is widened when the panel opens; when it
                  // closes, the container shrinks and the search panel is widened by the same
                  // amount.
                  if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Linux)
                  {
                      ReplaceHeigh.Width += b0;
                  }
                  GmsForm.DynamicLayout1.SearchPanel.Left += b0;
                  GmsForm.DynamicLayout1.ResultPanel.Left += b0;
                  // When ReplaceContentAttached returns true, the fields go into cell (1,0) and
                  // the method returns, so the caption reset and re-adding below are skipped;
                  // otherwise control falls through to that shared tail.
                  if (ReplaceContentAttached())
                  {
                      DynamicLayout1Replace.Add(ReplaceFields, 1, 0);
                      return;
                  }
              }
              else
              {
                  if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Linux)
                  {
                      ReplaceHeigh.Width -= b0;
                      GmsForm.DynamicLayout1.SearchPanel.Width += b0;
                  }
                  GmsForm.DynamicLayout1.SearchPanel.Left -= b0;
                  GmsForm.DynamicLayout1.ResultPanel.Left -= b0;
              }
              // The shared tail resets the caption. On Linux it empties cell (1,0) and refreshes
              // the layout, on Windows it syncs the control, and other file systems get neither
              // step.
              ReplaceToggleButton.Caption = "Replace >>";
              if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux)
              {
                  DynamicLayout1Replace.Add(null, 1, 0);
                  UpdateReplaceLayout();
              }
              if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows)
              {
                  GmsManager.ThreadingExtensions.AddControlSync(ReplaceHeigh, DynamicLayout1Replace);
              }
              // ReplaceHeigh is always placed at cell (0,0) of the found/replace panel at the end
              // of the tail.
              Form11.gdFoundReplacePanel.Add(ReplaceHeigh, 0, 0);
          }
          catch (Exception ex)
          {
              // Failures here are logged under "Error 13404".
              AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13404", GmsManager.Severity.Normal, true);
          }
      }
#endregion

        #region Filter all changes

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TimerDoneFilter(object sender, System.EventArgs e)
      {
          try
          {
              // The timer is switched off first, so each tick starts exactly one run for
              // CurrentFilterFile until something enables it again.
              timerFilter.Enabled = false;
              startfunction(CurrentFilterFile, GmsManager.ReplaceType.none, true);
          }
          catch (Exception ex)
          {
              // Unlike the button handlers, this call passes false as the last logging argument.
              AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error SB1081", GmsManager.Severity.Normal, false);
          }
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
     private void ReplaceTextBox_TextInput(object sender, Eto.Forms.TextInputEventArgs e)
      {
      }
#endregion


    }
}
