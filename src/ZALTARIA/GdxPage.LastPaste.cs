namespace ZALTARIA
{
    internal partial class PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD
    {
        // Per dimension the first element of the last paste.
        internal int[] FirstRecordKeys;
    }
}
