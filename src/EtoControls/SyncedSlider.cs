/*
 * A slider that copies its value and maximum to a linked editor and that editor's slider, and
 * sends keyboard and text input to its own editor. Setting Value or Maximum updates the base
 * slider first, then pushes the change only when the editor reports it is linked and a linked
 * editor exists. The mouse, key and text handlers catch any exception and pass it to ErrorLog with
 * a code for that handler instead of rethrowing.
 */
using System;
using CommonControls;
using Eto.Forms;
using GmsManager;
using SliderControls;

namespace EtoControls
{
    internal class SyncedSlider : SliderBase
    {
        /// <summary>
        /// Every setter and handler below reads editor without a null check, so it must be set
        /// before any of them runs.
        /// </summary>
        private SliderEditor editor;

        /// <summary>
        /// The new modifier hides the base property, so syncing only happens through a
        /// SyncedSlider-typed reference; a call through SliderBase sets base.Value alone.
        /// </summary>
        internal new int Value
        {
            get
            {
                return base.Value;
            }

            set
            {
                base.Value = value;
                if (!editor.IsLinked)
                    return;
                if (editor.GetLinkedEditor() == null)
                    return;
                editor.GetLinkedEditor().Value = value;
                // The linked editor also takes this slider's maximum, so its range follows this
                // one whenever the value changes.
                editor.GetLinkedEditor().Maximum = base.Maximum;
                // The linked slider is optional here: the editor still gets the value when it has
                // no slider.
                if (editor.GetLinkedEditor().GetSlider() != null)
                    editor.GetLinkedEditor().GetSlider().Value = value;
            }
        }

        internal new int Maximum
        {
            get
            {
                return base.Maximum;
            }

            set
            {
                base.Maximum = value;
                if (!editor.IsLinked)
                    return;
                if (editor.GetLinkedEditor() == null)
                    return;
                // Unlike the Value setter, this returns before touching the linked editor when it
                // has no slider, so that editor's Maximum is left unchanged.
                if (editor.GetLinkedEditor().GetSlider() == null)
                    return;
                editor.GetLinkedEditor().Maximum = value;
                editor.GetLinkedEditor().GetSlider().Maximum = value;
                // Each maximum push also re-enables the linked slider's control.
                editor.GetLinkedEditor().GetSlider().Control.Enabled = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnMouseDown(MouseEventArgs a)
        {
            try
            {
                // A missing linked editor is not activated; the base mouse handling still runs.
                if (editor.GetLinkedEditor() != null)
                    editor.GetLinkedEditor().Activate(editor.Key);
                base.OnMouseDown(a);
            }
            catch (System.Exception ex)
            {
                ErrorLog.Handle(ex, new object[] { "Error Tsb1001", Severity.Normal, false });
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void OnKeyDown(KeyEventArgs a)
        {
            try
            {
                // The editor is focused before it receives the event, so it handles the key as the
                // focused control.
                editor.Focus();
                editor.OnKeyDown(a);
            }
            catch (System.Exception ex)
            {
                ErrorLog.Handle(ex, new object[] { "Error TB1078", Severity.Normal });
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void OnTextInput(TextInputEventArgs a)
        {
            try
            {
                editor.Focus();
                editor.OnTextInput(a);
            }
            catch (System.Exception ex)
            {
                ErrorLog.Handle(ex, new object[] { "Error TB1079", Severity.Normal });
            }
        }
    }
}
