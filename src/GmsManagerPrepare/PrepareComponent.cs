namespace GMSManagerPrepare
{
    internal class PrepareComponent
    {
        /// <summary>
        /// NoInlining keeps this constructor a separate method, so the JIT never merges it into
        /// callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PrepareComponent()
        {
            IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
        }

        /// <summary>
        /// Returns a constant true; no configuration or state is read.
        /// </summary>
        internal static bool IsEnabled()
        {
            return true;
        }

        /// <summary>
        /// Returns a constant false, the inverse of IsEnabled.
        /// </summary>
        internal static bool IsDisabled()
        {
            return false;
        }
    }
}
