/*
 * Exposes a namespace string through a property only the class itself can set; the constructor
 * passes its argument straight to ParseNamespace.
 */
namespace Eto
{
    public partial class NamespaceInfo
    {
        string m_Name;
        string m_Namespace;
        public string Namespace
        {
            get
            {
                return m_Namespace;
            }
            private set
            {
                m_Namespace = value;
            }
        }
        public NamespaceInfo(string ns)
        {
            ParseNamespace(ns);
        }
    }
}
