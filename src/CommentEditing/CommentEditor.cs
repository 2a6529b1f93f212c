/*
 * Holds the controls of a comment editor and defines a drop-down button that shows an editing
 * popup inside the main window. The popup is built by calling AddRow for each content row and then
 * AddButtons, which puts Apply and Cancel in the row after the last one added. A click shows the
 * popup only if the main window's OverlayForms does not already hold it, places it under the
 * button, and enables the comment manager's edit control. Apply and Cancel remove the popup from
 * OverlayForms, tell the comment manager it closed, and close it, so a later click can open it
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eto.Forms;
using Eto.Drawing;
using IMPORT_PCB;

namespace CommentEditing
{
    /// <summary>
    /// Keeps references to the main window, data panel and view, the layouts, and the title and
    /// content text boxes.
    /// </summary>
    class CommentEditor
    {
        AppControls.MainWindow mainWindow;
        internal AppControls.DataPanel dataPanel;
        internal AppControls.DataView dataView;
        internal Eto.Forms.TableLayout mainLayout;
        Eto.Forms.TableLayout buttonLayout;
        internal Eto.Forms.TextBox titleTextBox;
        internal Eto.Forms.TextBox contentTextBox;

        internal bool changed;

        internal static bool AlwaysTrue()
        {
            return true;
        }
        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Drop-down button whose PopupForm is shown inside mainWindow; mainWindow, PopupForm and
        /// PopupLayout must be set before a click, because OnClick uses all three.
        /// </summary>
        internal class CommentPopupButton : AppControls.DropDownButton
        {
            internal AppControls.MainWindow mainWindow;

            public Eto.Forms.Form PopupForm;
            public Eto.Forms.TableLayout PopupLayout;
            Eto.Forms.TableLayout buttonLayout;
            public Eto.Forms.Button ApplyButton;
            public Eto.Forms.Button CancelButton;

            /// <summary>
            /// Grows by 50 pixels scaled by the screen factor for each row added, and sets the
            /// Apply button's Top.
            /// </summary>
            int contentHeight;
            /// <summary>
            /// Next free row in PopupLayout; AddButtons uses it without moving it on.
            /// </summary>
            int rowIndex;

            internal EventHandler<EventArgs> PopupClosing;
            internal EventHandler<EventArgs> PopupOpened;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void AddRow(Eto.Forms.TableLayout row)
            {
                // The cast truncates, so at factor 1.5 each row adds 75, and after two rows
                // Apply's Top is 150 + 5 = 155.
                float factor = Eto.Drawing.Fonts.ScreenResolutionFactor;
                PopupLayout.Add(row, 0, rowIndex++);
                contentHeight += (int)(50 * factor);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void AddButtons()
            {
                // Two columns in one row, both set to scale, so Apply and Cancel share the width
                // equally.
                buttonLayout = new Eto.Forms.TableLayout(2, 1);
                // Spacing and padding are set only on Windows; other systems keep the layout
                // defaults.
                if ((GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows))
                {
                    buttonLayout.Spacing = new Eto.Drawing.Size(3, 0);
                    buttonLayout.Padding = new Eto.Drawing.Padding(3, 0);
                }
                buttonLayout.SetColumnScale(0, true);
                buttonLayout.SetColumnScale(1, true);

                ApplyButton = new Eto.Forms.Button();
                ApplyButton.Text = "Apply";
                ApplyButton.Top = contentHeight + 5;
                ApplyButton.Click += ApplyButton_Click;
                ApplyButton.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 9);
                buttonLayout.Add(ApplyButton, 0, 0);

                CancelButton = new Eto.Forms.Button();
                CancelButton.Text = "Cancel";
                CancelButton.Top = ApplyButton.Top;
                CancelButton.Left = ApplyButton.Width;
                CancelButton.Click += new EventHandler<EventArgs>(CancelButton_Click);
                CancelButton.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 9);
                buttonLayout.Add(CancelButton, 1, 0);

                PopupLayout.Add(buttonLayout, 0, rowIndex);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void ApplyButton_Click(object sender, EventArgs e)
            {
                try
                {
                    // A non-zero result keeps the popup open and still listed in OverlayForms, so
                    // another click on the button will not show a second copy.
                    if (mainWindow.Workspace.Editor.CommentManager.SaveSelectedComments() != 0)
                    {
                        return;
                    }


                    // Taken out of OverlayForms before closing, so the next OnClick passes its
                    // Contains check and shows the popup again.
                    mainWindow.OverlayForms.Remove(PopupForm);

                    mainWindow.Workspace.Editor.CommentManager.OnPopupClosed(this, null);

                    PopupForm.Close();
                }
                catch (Exception ex)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error saving changes for selected comments", GmsManager.Severity.critical);
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void CancelButton_Click(object sender, EventArgs e)
            {
                try
                {
                    // Cancel ends editing here, and nothing is saved.
                    mainWindow.Workspace.Editor.CommentManager.IsEditing = false;
                    mainWindow.OverlayForms.Remove(PopupForm);

                    mainWindow.Workspace.Editor.CommentManager.OnPopupClosed(this, null);
                }
                catch (Exception ex)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error CM1087", GmsManager.Severity.Normal);
                }
                // Kept in its own try so Close still runs if the steps above threw.
                try
                {
                    PopupForm.Close();
                }
                catch (Exception ex)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error CM1088", GmsManager.Severity.Normal, false);
                }
            }


            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected override void OnClick(EventArgs e)
            {
                try
                {
                    base.OnClick(e);

                    // Stops a second click from showing a popup that is already open.
                    if (mainWindow.OverlayForms.Contains(PopupForm))
                    {
                        return;
                    }

                    PopupForm.ShowInsideForm(mainWindow);

                    // Width is fixed at 246 times the screen factor except on Linux (492 at factor
                    // 2), and the layout is invalidated so it lays out again at that width.
                    if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Linux)
                    {
                        PopupForm.Width = (int)(246 * Eto.Drawing.Fonts.ScreenResolutionFactor);
                        PopupLayout.Invalidate();
                    }

                    mainWindow.OverlayForms.Add(PopupForm);

                    // Left edge is 2 pixels left of the button's screen origin, and the top is
                    // just below the button's bottom edge.
                    Eto.Drawing.Point screenPoint = PointToScreen(new Eto.Drawing.Point(0, 0));
                    int left = screenPoint.X - 2;
                    screenPoint = PointToScreen(new Eto.Drawing.Point(0, 0));
                    Eto.Drawing.Point location = new Eto.Drawing.Point(left, screenPoint.Y + this.Height);

                    // On Windows the point is made relative to the main window. For example, a
                    // button at screen (400, 300) with height 24, in a window at (100, 50), gives
                    // (398, 324) minus (100, 50), which is (298, 274).
                    if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows)
                    {
                        location -= mainWindow.PointToScreen(new Eto.Drawing.Point(0, 0));
                    }

                    PopupForm.Location = location;

                    AppControls.FormHelper.RefreshLayout(mainWindow);

                    mainWindow.Workspace.Editor.CommentManager.EditControl.Enabled = true;

                    PopupForm.BringToFront();


                    // Raised last, after the popup is registered, placed and the edit control is
                    // enabled.
                    if ((this.PopupOpened != null))
                    {
                        PopupOpened(this, e);
                    }
                }
                catch (Exception ex)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error CM1088", GmsManager.Severity.Normal);
                }
            }

            internal static bool AlwaysTrue()
            {
                return true;
            }

            internal static bool AlwaysFalse()
            {
                return false;
            }
        }


    }
}
