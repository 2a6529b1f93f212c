using System;
using System.Collections.Generic;

namespace CompileResults
{
    internal partial class ReferenceData
    {
        /// <summary>
        /// Upper-cased names of the symbols visible at the current symbol call: declared before the
        /// call in the include order. Rebuilt on every visibility computation.
        /// </summary>
        internal HashSet<string> OMBLJCOJDHNACLMIIFJCGCGECMAKFFKHBEFF;

        /// <summary>
        /// One-dimensional sets that are assigned somewhere; filled while the reference file is
        /// read.
        /// </summary>
        internal HashSet<string> CKFDBNNKJBNCBGALIHLDPFBMOAOFOLELDOIG;

        /// <summary>
        /// Reference data of one base file. The timer polls, once armed by a symbol call, until the
        /// position data of the call's file exists; it is created stopped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ReferenceData(AppShell.MainForm mainForm)
        {
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = mainForm;
            BMBKNIKNDJBDBKEBEMFCLCGFEAMGNACCJCHD = new Eto.Forms.UITimer();
            BMBKNIKNDJBDBKEBEMFCLCGFEAMGNACCJCHD.Elapsed += new EventHandler<EventArgs>(AFHGNGDFKKKHACOGEOFPPOLPLBAOCJHHLODJ);
        }
    }
}
