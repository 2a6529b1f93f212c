using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;

namespace OFBBBOBCGMBNEDJDJDKCHOEBKLJAAPBHHGNK
{
    /// <summary>
    /// A list box built from the drawn list and its vertical scroll bar, laid out side by side in
    /// JDAHLEHF…; key and text input of both parts end up in the virtual handlers below.
    /// </summary>
    internal partial class DBMLOHFOEBLHGMOECHJFDDEBODPIMIDANICP : IDisposable
    {
        internal HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
        internal CJHBMDECGFDNIOEEBLBJHJHNMIIJCEBODFBH AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM;
        internal HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GOCEIEOHCJHMOHGEHDPNLGPEKGINPEOLBHIJ ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA;
        internal TableLayout JDAHLEHFCLIFPNFCEIJLODFNCLEBAJHKDJIF;
        internal GmsManager.ListBoxTyp MJLHLEGNBEMNAAJAGPADMCGHICAFENGJBHGO;
        internal bool[] MOHEAOOODMDMECHKIFDNNMFPLKNFKBBKHAFB = new bool[0];
        internal bool[] DPFDEOBBGICGAJOPIGKKFAEMNGEKFGMGCIIO = new bool[0];
        internal int scrollBarWidth = 15;
        private List<string> items;
        private bool disposed;

        /// <summary>For derived lists built without a form; the form is set by their owner.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DBMLOHFOEBLHGMOECHJFDDEBODPIMIDANICP() : this(null, false, GmsManager.ListBoxTyp.Default)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DBMLOHFOEBLHGMOECHJFDDEBODPIMIDANICP(HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE form, bool selectMode, GmsManager.ListBoxTyp type)
        {
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = form;
            MJLHLEGNBEMNAAJAGPADMCGHICAFENGJBHGO = type;
            // The list must exist before the scroll bar, which takes its wheel input from it.
            AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM = new CJHBMDECGFDNIOEEBLBJHJHNMIIJCEBODFBH(form, this, selectMode);
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA = new HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GOCEIEOHCJHMOHGEHDPNLGPEKGINPEOLBHIJ(AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM);
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Width = scrollBarWidth;
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Scroll += OnScrollBarScroll;
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.KeyDown += OnScrollBarKeyDown;
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.TextInput += OnScrollBarTextInput;
            BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(new List<string>());
            AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.SetSelectedIndex(-1);
            // Column 0 takes the spare width for the list, column 1 holds the scroll bar.
            JDAHLEHFCLIFPNFCEIJLODFNCLEBAJHKDJIF = new TableLayout(2, 1);
            JDAHLEHFCLIFPNFCEIJLODFNCLEBAJHKDJIF.SetColumnScale(0, true);
            JDAHLEHFCLIFPNFCEIJLODFNCLEBAJHKDJIF.Add(AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM, 0, 0);
            JDAHLEHFCLIFPNFCEIJLODFNCLEBAJHKDJIF.Add(ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, 1, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual List<string> JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()
        {
            return items;
        }

        /// <summary>
        /// Sets the items; the mark flags are sized to the new count, so earlier marks are lost.
        /// Word suggestions and GDX drop-downs also fit their height to the rows, the room left
        /// down to the main form's bottom edge and 200.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(List<string> value)
        {
            items = value;
            if (items == null)
                return;
            MOHEAOOODMDMECHKIFDNNMFPLKNFKBBKHAFB = new bool[items.Count];
            if (items.Count == 0)
                return;
            if (MJLHLEGNBEMNAAJAGPADMCGHICAFENGJBHGO == GmsManager.ListBoxTyp.WortVorschlag || MJLHLEGNBEMNAAJAGPADMCGHICAFENGJBHGO == GmsManager.ListBoxTyp.GdxDropDown)
            {
                int itemsHeight = items.Count * AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Font.Height;
                int maxBottom = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Top + DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Height - (int)(10f * Fonts.ScreenResolutionFactor);
                int height = MathBase.Min(MathBase.Min(itemsHeight, maxBottom - (int)AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.PointToScreen(new PointF(0, 0)).Y), 200);
                if (height != AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Height)
                    AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Height = height;
                ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Left = AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Width - ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Width;
            }
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = items.Count;
            // One less than the visible rows, so a page step keeps one row in view.
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.LargeChange = AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.VisibleRowCount() - 1;
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.RepaintTimer.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnScrollBarScroll(object sender, ScrollEventArgs e)
        {
            try
            {
                AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.SetFirstVisibleIndex((int)e.ScrollPosition.Y);
                AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12800", Severity.Normal, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnScrollBarKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Focus moves back to the list so later keys reach it rather than the scroll bar.
                AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Focus();
                OnKeyDown(e);
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error LB1081", Severity.Normal, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnScrollBarTextInput(object sender, TextInputEventArgs e)
        {
            try
            {
                AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Focus();
                OnTextInput(e);
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error LB1082", Severity.Normal, false);
            }
        }

        internal EventHandler<KeyEventArgs> keyDownHandler;
        internal EventHandler<KeyEventArgs> keyUpHandler;
        internal EventHandler<TextInputEventArgs> textInputHandler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void OnTextInput(TextInputEventArgs e)
        {
            // A handler left unset means the input is dropped.
            if (textInputHandler != null)
                textInputHandler.Invoke(this, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void OnKeyDown(KeyEventArgs e)
        {
            if (keyDownHandler != null)
                keyDownHandler.Invoke(this, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void OnKeyUp(KeyEventArgs e)
        {
            if (keyUpHandler != null)
                keyUpHandler.Invoke(this, e);
        }

        public virtual void Dispose()
        {
            if (disposed)
                return;
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Scroll -= OnScrollBarScroll;
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.KeyDown -= OnScrollBarKeyDown;
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.TextInput -= OnScrollBarTextInput;
            disposed = true;
        }
    }
}
