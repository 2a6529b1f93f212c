/*
 * Holds the main form's command helpers. They mark the active GMS document as modified, close the
 * tracked child windows, build toolbar buttons and menu entries, send copy, cut and paste to the
 * active document, and set tooltip text. AppData.IsGdxMode picks the target: in GDX mode, edit
 * commands go to the selected GDX tab's data grid and marking a GMS document dirty is skipped;
 * otherwise they go to the selected GMS document. CloseAllWindows ends pending grid edits of GDX
 * windows before closing each form, then calls MarkCurrentGmsDocumentDirty after every close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xwt;

using Eto.Forms;
using Eto.Drawing;
using Eto;
using System.Runtime.CompilerServices;

using System.IO;
using System.Diagnostics;
using System.Xml.Serialization;


using System.Windows.Forms;
using System.ComponentModel;


namespace GmsManagerPrepare
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using System.ComponentModel;

    partial class MainForm : GmsManager.MainFormKlasse
    {

        /// <summary>
        /// Flags the document in the selected GMS tab as modified and enables its save button. It
        /// does nothing in GDX mode, when no tab is selected, or when the selected tab's key has no
        /// entry in Documents.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void MarkCurrentGmsDocumentDirty()
        {
            if (AppData.IsGdxMode)
            {
                return;
            }

            if (AppData.GmsEditor.TabControl.GetSelectedPage() == null)
            {
                return;
            }

            // Without this check, the dictionary indexer below would throw KeyNotFoundException
            // for a tab that has no registered document.
            if (!AppData.GmsEditor.Documents.ContainsKey(AppData.GmsEditor.TabControl.GetSelectedPage().Key))
            {
                return;
            }

            GmsDocuments.GmsDocument document = AppData.GmsEditor.Documents[AppData.GmsEditor.TabControl.GetSelectedPage().Key];
            // The flag and the save button are set together, so the button's state follows the
            // modified state.
            document.Editor.IsDirty = true;
            document.Editor.SaveButton.Enabled = true;

        }

        /// <summary>
        /// Closes every form in OpenWindows, last entry first. A null list is replaced by an empty
        /// one and the method returns without closing anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CloseAllWindows()
        {
            Eto.Forms.Form form;

            if (OpenWindows == null)
            {
                OpenWindows = new System.Collections.Generic.List<Eto.Forms.Form>();
                return;
            }


            // Walking from the end means that if a close removes its form from OpenWindows, the
            // entries not yet visited keep their indexes.
            for (int i = OpenWindows.Count - 1; i >= 0; i--)
            {
                // Skips an index that no longer exists if the list shrank by more than one entry
                // during an earlier close.
                if (i >= OpenWindows.Count)
                {
                    continue;
                }

                form = OpenWindows[i];

                // A form without an ID triggers the GMS document list's OnDocumentsChanged with
                // null arguments before it is closed.
                if (form.ID == null)
                {
                    AppData.GmsEditor.DocumentList.OnDocumentsChanged(this, null);
                }
                else if (form.ID.ToUpper().EndsWith(".GDX") && AppData.GdxEditor.Documents.ContainsKey(form.ID))
                {
                    // Reached only for IDs ending in ".GDX" in any letter case, since ToUpper is
                    // applied first, that are also keys in GdxEditor.Documents. For example,
                    // "model.gdx" qualifies if registered. Forms with any other ID go straight to
                    // Close.
                    GdxDocuments.GdxDocument document = AppData.GdxEditor.Documents[form.ID];

                    // A symbol view ends the symbol grid's edit. Otherwise the viewer's OnClose
                    // runs only when it holds data, and then the data grid's edit is ended. Both
                    // use NurSchliessen.
                    if (document.IsSymbolView)
                    {
                        document.SymbolGrid.EndEdit(GmsManager.ZelleEingabeSchliessTyp.NurSchliessen, null);
                    }
                    else
                    {
                        if (document.Viewer.CurrentData != null)
                        {
                            document.Viewer.OnClose(this, null);
                        }

                        document.DataGrid.EndEdit(GmsManager.ZelleEingabeSchliessTyp.NurSchliessen, null);
                    }
                }

                form.Close();

                // Runs once per closed form. In GDX mode it returns at once.
                MarkCurrentGmsDocumentDirty();

            }
        }

        /// <summary>
        /// Creates a button using the image stored under imageKey in SymbolLeistenImages, with the
        /// given size, click handler and tooltip. It becomes the panel's single content, replacing
        /// whatever the panel held before. The method also adds width to this form's Left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ToolbarButton AddToolbarButton(Eto.Forms.Panel panel, int height, int width, string imageKey, string toolTip, System.EventHandler<System.EventArgs> clickEventHandler)
        {

            ToolbarButton button = new ToolbarButton();
            button.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[imageKey];
            button.Height = height;
            button.Width = width;
            button.Clicked += clickEventHandler;
            button.ToolTip = toolTip;
            this.Left = this.Left + width;
            panel.Content = button;

            return button;
        }


        /// <summary>
        /// Same button setup as the panel overload, but the button is placed into the table at
        /// (column, row). Column is post-incremented through ref, so repeated calls fill a row left
        /// to right. For example, column 2 puts the button in column 2 and leaves the caller's
        /// column at 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ToolbarButton AddToolbarButton(Eto.Forms.TableLayout table, int row, ref int column, int height, int width, string imageKey, string toolTip, System.EventHandler<System.EventArgs> clickEventHandler)
        {
            ToolbarButton button = new ToolbarButton();
            button.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[imageKey];
            button.Height = height;
            button.Width = width;
            button.Clicked += clickEventHandler;
            button.ToolTip = toolTip;
            this.Left = this.Left + width;
            table.Add(button, column++, row);
            return button;
        }

        /// <summary>
        /// Appends the entry to the group without checking whether it is already there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddMenuEntry(Menus.MenuGroup group, Menus.MenuGroup.MenuEntry entry)
        {
            group.Entries.Add(entry);

        }

        // Edit Menü
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void HandleCopyCutPaste(GmsManager.CopyCutPasteEnum copyCutPasteEnum)
        {

            // In GDX mode the command goes to the data grid of the selected GDX tab, looked up by
            // the tab's key. With no selected tab, nothing happens.
            if (AppData.IsGdxMode)
            {
                if (AppData.GdxEditor.TabControl.GetSelectedPage() == null)
                {
                    return;
                }

                GdxDocuments.GdxDocument gdxDocument = AppData.GdxEditor.Documents[AppData.GdxEditor.TabControl.GetSelectedPage().Key];

                switch (copyCutPasteEnum)
                {
                    case GmsManager.CopyCutPasteEnum.copy:
                        gdxDocument.DataGrid.Copy(this, null);
                        break;
                    case GmsManager.CopyCutPasteEnum.paste:
                        gdxDocument.DataGrid.Paste(this, null);
                        break;
                    case GmsManager.CopyCutPasteEnum.cut:
                        gdxDocument.DataGrid.Cut(this, null);
                        break;
                }

                // Returning here keeps the GMS path below from also handling the same command.
                return;
            }

            if (AppData.GmsEditor.TabControl.GetSelectedPage() == null)
            {
                return;
            }

            GmsDocuments.GmsDocument document = AppData.GmsEditor.Documents[AppData.GmsEditor.TabControl.GetSelectedPage().Key];

            // Copy, paste and cut go to the selected GMS document. Any other enum value falls
            // through the switch and does nothing.
            switch (copyCutPasteEnum)
            {
                case GmsManager.CopyCutPasteEnum.copy:
                    document.Copy(this, null);
                    break;
                case GmsManager.CopyCutPasteEnum.paste:
                    document.Paste(this, null);
                    break;
                case GmsManager.CopyCutPasteEnum.cut:
                    document.Cut(this, null);
                    break;
            }


        }

        /// <summary>
        /// Sets a control's tooltip text. The overload below takes a CheckBox and is chosen only
        /// when the argument's static type is CheckBox.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetToolTip(Eto.Forms.Control control, string toolTip)
        {
            control.ToolTip = toolTip;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetToolTip(Eto.Forms.CheckBox control, string toolTip)
        {
            control.ToolTip = toolTip;
        }

        /// <summary>
        /// Each tooltip is a fixed label followed by the key-binding string that
        /// KeyBindingStringErstellen builds for the matching command. Every argument is cast to
        /// Control, so all calls bind to the Control overload. The GMS and GDX toolbars have
        /// separate GMS Manager and GDX Editor buttons that get identical texts, and the Next and
        /// Previous buttons on both search bars share labels and bindings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetToolTips()
        {

            this.SetToolTip((Eto.Forms.Control)SearchBar.SearchCurrentFileButton, "Search in current file only" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.SearchOne));
            this.SetToolTip((Eto.Forms.Control)UndoButton, "Undo" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.Undo));
            this.SetToolTip((Eto.Forms.Control)SaveFileButton, "Save File" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.SaveFile));
            this.SetToolTip((Eto.Forms.Control)GmsManagerButton, "GMS Manager" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.Gms_Button));
            this.SetToolTip((Eto.Forms.Control)SearchBar.ReplaceAllButton, "Replace all occurences" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.ReplaceAll));
            this.SetToolTip((Eto.Forms.Control)SearchBar.ReplaceNextButton, "Replace next occurence" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.ReplaceNext));
            this.SetToolTip((Eto.Forms.Control)GdxEditorButton, "GDX Editor" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.Gdx_Button));
            this.SetToolTip((Eto.Forms.Control)SearchBar.SearchBaseFilesButton, "Search in base file and all files associated with the base file" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.SearchAllInBase));
            this.SetToolTip((Eto.Forms.Control)CompileButton, "Compile Project File" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.Compile));
            this.SetToolTip((Eto.Forms.Control)SaveAllButton, "Save All" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.SaveAllFiles));
            this.SetToolTip((Eto.Forms.Control)RunButton, "Debug and run Project File" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.RunProject));
            this.SetToolTip((Eto.Forms.Control)GdxSearchBar.PreviousButton, "Previous" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.SearchPrevious));
            this.SetToolTip((Eto.Forms.Control)RedoButton, "Redo" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.Redo));
            this.SetToolTip((Eto.Forms.Control)NewFileButton, "New File" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.NewFile));
            this.SetToolTip((Eto.Forms.Control)GdxSearchBar.NextButton, "Next" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.SearchNext));
            this.SetToolTip((Eto.Forms.Control)OpenFileButton, "Open File" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.OpenFile));
            this.SetToolTip((Eto.Forms.Control)SearchBar.NextButton, "Next" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.SearchNext));
            this.SetToolTip((Eto.Forms.Control)SearchBar.PreviousButton, "Previous" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.SearchPrevious));
            this.SetToolTip((Eto.Forms.Control)StopButton, "Stop" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.StopProjectRun));
            this.SetToolTip((Eto.Forms.Control)SearchBar.SearchFolderButton, "Search for gms files in current project folder and sub-folders" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.SearchDir));
            this.SetToolTip((Eto.Forms.Control)GdxEditorButtonGdx, "GDX Editor" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.Gdx_Button));
            this.SetToolTip((Eto.Forms.Control)GmsManagerButtonGdx, "GMS Manager" + GmsManager.EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.Gms_Button));

        }
    }
}
