namespace AppCore
{
    /// <summary>
    /// Start-up hook that FontToolbar calls in its constructor. There is nothing to prepare before
    /// that, so EnsureInitialized only returns.
    /// </summary>
    internal static class Bootstrapper
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EnsureInitialized()
        {
        }
    }
}
