/*
 * Asks the user how copying values should treat element names. Each of the three buttons stores
 * its choice in PJOLDMKNDBNMPPBIODMNEOMJGDJFDBJAIMIC and then closes the dialog, so the field
 * holds the answer once the dialog has returned.
 */
using Eto.Drawing;
using Eto.Forms;
using GmsManager;
using System;
using System.ComponentModel;

namespace ZALTARIA
{
    internal partial class CopyValuesModeDialog : Dialog
    {
        /// <summary>
        /// If the window is closed without a button, no handler sets this, so it keeps whatever
        /// value it already had.
        /// </summary>
        internal GmsManager.IgnoreConsiderCancelEnum PJOLDMKNDBNMPPBIODMNEOMJGDJFDBJAIMIC;
        private IContainer components;
        private ImageView imageDrawable;
        private Button cancelButton;
        private Button ignoreButton;
        private Button considerButton;

        private void IgnoreButton_Click(object a, EventArgs b)
        {
            PJOLDMKNDBNMPPBIODMNEOMJGDJFDBJAIMIC = GmsManager.IgnoreConsiderCancelEnum.Ignore;
            Close();
        }

        private void ConsiderButton_Click(object a, EventArgs b)
        {
            PJOLDMKNDBNMPPBIODMNEOMJGDJFDBJAIMIC = GmsManager.IgnoreConsiderCancelEnum.Consider;
            Close();
        }

        private void CancelButton_Click(object a, EventArgs b)
        {
            PJOLDMKNDBNMPPBIODMNEOMJGDJFDBJAIMIC = GmsManager.IgnoreConsiderCancelEnum.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when it exists, then lets the base class release the
            // dialog itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
