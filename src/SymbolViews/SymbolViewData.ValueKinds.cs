namespace SymbolViews
{
    internal partial class SymbolViewData
    {
        // Level, marginal, lower, upper or scale for each value column; the values grid takes it over.
        internal GmsManager.bratezaLMUpLoEnum[] ALGJFNKBDEDOGAADJKMDHEBDKGLHKCLKCJIN;
    }
}
