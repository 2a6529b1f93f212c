namespace Eto
{
    public partial class NamespaceInfo
    {
        /// <summary>
        /// Takes the namespace text as given ("Eto.Forms"); its name is the part after the last dot
        /// ("Forms"), or the whole text when it has no dot.
        /// </summary>
        void ParseNamespace(string ns)
        {
            Namespace = ns;
            m_Name = ns == null ? null : ns.Substring(ns.LastIndexOf('.') + 1);
        }
    }
}
