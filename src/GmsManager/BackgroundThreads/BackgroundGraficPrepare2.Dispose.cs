using System;
using System.Runtime.CompilerServices;

namespace GmsManager.BackgroundThreads
{
    internal partial class BackgroundGraficPrepare2 : IDisposable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            workArguments?.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
            controlGraphics?.Dispose();
            backgroundImage?.Dispose();
            GC.SuppressFinalize(this);
        }
    }
}
