namespace TalroDor
{
    class ColorEntry<T>
    {
        internal int FirstIndex;
        internal int SecondIndex;
        internal T ColorInformation;

        /// <summary>
        /// NoInlining keeps this constructor as its own frame rather than merged into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ColorEntry(int a, int b, T ColorInformation)
        {
            RuntimeGuard.Instance.Initialize();

            // Indices are stored as passed with no range or order check, so negative or equal
            // values are kept.
            FirstIndex = a;
            SecondIndex = b;
            this.ColorInformation = ColorInformation;
        }
    }
}
