namespace HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL
{
    internal partial class NHNNICEJCNFEFFFPBLLLFOGLKEJIAMBOEEHO
    {
        // A watcher made without asking for its error; the project tree creates one so.
        internal NHNNICEJCNFEFFFPBLLLFOGLKEJIAMBOEEHO() : this(out GmsManager.ErrorType _)
        {
        }
    }
}
