namespace ZALTARIA
{
    using GmsManager;

    internal partial class GdxPage
    {
        // Takes changed settings: they become the settings the view shows its values with.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void HNMPJIDJNGCIAKBNIHCHOPCCJHGKPGDHEOIA(SteuerungsDateiInformationenStruct settings) {
            BaseUni.SteuerungsDateiInformationen = settings;
        }
    }
}
