namespace ZALTARIA {
    internal partial class GdxPage {
        /// <summary>Set when a search of this GDX file has delivered results.</summary>
        internal bool EJLEAJKLADOJMIGCHPJGHMLANHHKOGIBKLMG;
    }
}
