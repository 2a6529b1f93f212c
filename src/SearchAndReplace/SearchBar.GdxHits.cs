namespace SearchAndReplace
{
    internal partial class SearchBar
    {
        /// <summary>
        /// The hits of the last GDX search of the chosen kind: values, or row and column names.
        /// </summary>
        internal System.Collections.ICollection Results => GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC == GmsManager.SearchType.Values
            ? (System.Collections.ICollection)CJGLENCFNAFLCNGLFFELIJIOIELNCHHIGHIC
            : HPOOHNIKMPGCLCIOHNIHEKCJEMANADBGPCHM;
    }
}
