namespace ZALTARIA {
    internal partial class PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD {
        /// <summary>Set when a search of this GDX file has delivered results.</summary>
        internal bool EJLEAJKLADOJMIGCHPJGHMLANHHKOGIBKLMG;
    }
}
