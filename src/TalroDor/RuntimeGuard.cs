namespace TalroDor
{
    /// <summary>
    /// Start-up hook that ColorEntry calls before it sets its fields. There is nothing to prepare
    /// before that, so Initialize only returns.
    /// </summary>
    internal sealed class RuntimeGuard
    {
        internal static readonly RuntimeGuard Instance = new RuntimeGuard();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Initialize()
        {
        }
    }
}
