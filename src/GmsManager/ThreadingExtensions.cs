using System;
using System.Threading;
using Eto.Forms;

namespace GmsManager
{
    public static class ThreadingExtensions
    {
        /// <summary>
        /// Synchronize Control via UI Thread
        /// </summary>
        /// <param name="control"></param>
        /// <param name="del"></param>
        public static void SyncWithUI(this Eto.Forms.Control control, Action del)
        {
            Eto.Forms.Application.Instance.Invoke(del);
        }

        /// <summary>
        /// synchronized method to set one Control as content of a Panel
        /// </summary>
        /// <param name="cntMother"></param>
        /// <param name="cntDaughter"></param>
        public static void AddControlSync(this Eto.Forms.Panel cntMother, Eto.Forms.Control cntDaughter)
        { Eto.Forms.Application.Instance.Invoke<Control>(delegate { return cntMother.Content = cntDaughter; }); }

        /// <summary>
        /// synchronized method to set one Control as content of a Form
        /// </summary>
        /// <param name="cntMother"></param>
        /// <param name="cntDaughter"></param>
        public static void AddControlSync(this Eto.Forms.Form cntMother, Eto.Forms.Control cntDaughter)
        { Eto.Forms.Application.Instance.Invoke<Control>(delegate { return cntMother.Content = cntDaughter; }); }

        /// <summary>
        /// synchronized method to set the first Control of an array as content of a Form
        /// </summary>
        /// <param name="cntMother"></param>
        /// <param name="cntDaughter"></param>
        public static void AddControlRangeSync(this Eto.Forms.Form cntMother, Eto.Forms.Control[] cntDaughter)
        {
            // Only the first element is used; an empty array throws IndexOutOfRangeException on
            // the UI thread, and the other elements are ignored.
            Eto.Forms.Application.Instance.Invoke<Control>(delegate { return cntMother.Content = cntDaughter[0]; });
        }

        /// <summary>
        /// synchronized method to set the first Control of an array as content of a Panel
        /// </summary>
        /// <param name="cntMother"></param>
        /// <param name="cntDaughter"></param>
        public static void AddControlRangeSync(this Eto.Forms.Panel cntMother, Eto.Forms.Control[] cntDaughter)
        {
            // Same rule as the Form overload: only element 0 is set, and an empty array throws.
            Eto.Forms.Application.Instance.Invoke<Control>(delegate { return cntMother.Content = cntDaughter[0]; });
        }
    }
}
