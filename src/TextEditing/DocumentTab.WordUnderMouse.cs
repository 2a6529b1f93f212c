using System;

namespace TextEditing
{
    internal partial class DocumentTab
    {
        /// <summary>
        /// The word under the mouse pointer (last move position on the canvas): a file name, a
        /// symbol, or Default when there is neither; see KKKMPJNALKODCJGNGNJHOFFAOEBOBDBDJKKJ.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal GmsManager.CursorOverWordType GNBDHBPFGJKOJGAAFPPOLJCOHMAPMDLKJIFC(out string text)
        {
            text = null;
            try
            {
                Eto.Drawing.PointF maus = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.KNBMJFELICCNLFFLJKPPBMGOLHFDFOCKAMKK;
                int column = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BHBJCHNOECIODHBKIGDBIAALILDJPNJDHMBJ((int)maus.X);
                int line = AMGNDFCIPABOKJHGJPIGMJBNEFNEBNNBGMIO(DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM, DNPJINGJBNJKEKHMBDAOMDMCOOICDBJCGPEI((int)maus.Y));
                return KKKMPJNALKODCJGNGNJHOFFAOEBOBDBDJKKJ(column, line, out text);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error 14800ba", this, GmsManager.Severity.Normal);
            }
            // Reached only after an exception; the highlight is cleared as in KKKMPJNALKODCJGNGNJHOFFAOEBOBDBDJKKJ.
            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JNLFIBDPJMPDNMKCDIFFDKEAOCIKBMIILICP = null;
            return GmsManager.CursorOverWordType.Default;
        }
    }
}
