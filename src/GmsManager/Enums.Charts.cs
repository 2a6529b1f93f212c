namespace GmsManager
{
    /// <summary>
    /// Anordnung der Reihen eines Diagramms.
    /// </summary>
    public enum ChartAnordnungEnum
    {
        Hintereinander,
        NebenEinander,
        Gestapelt,
        UeberEinander,
        ZuHundertProzentSummiertChart,
        TowerChart,
        Gleichwertig
    }

    /// <summary>
    /// Teil des Diagramms, der ausgewaehlt ist.
    /// </summary>
    public enum ChartRectangleSelectedEnum
    {
        NoneSelected,
        AllSelected,
        HeadlineSelected,
        SkalaSelected,
        ChartImageSelected
    }

    /// <summary>
    /// Diagrammarten; die Linienarten LineChart bis LinePointChart stehen beieinander, Vergleiche mit &gt;= und &lt;= beruhen darauf.
    /// Die deutschen Namen sind die der Balkenarten: Saeule, Balken (waagrecht), Kreis (Zylinder), Torte (waagrechter Zylinder).
    /// </summary>
    public enum ChartTypenEnum
    {
        BarChart,
        HorizontalBarChart,
        CylinderBarChart,
        HorizontalCylinderBarChart,
        PointChart,
        LineChart,
        CurvePointChart,
        LinePointChart,
        SaeuleChart = BarChart,
        BalkenChart = HorizontalBarChart,
        KreisChart = CylinderBarChart,
        TorteChart = HorizontalCylinderBarChart
    }

    /// <summary>
    /// Was mit der Skala geschieht: erstellen, verschieben, loslassen oder Groesse aendern.
    /// </summary>
    public enum ChartSkalaCreateMoveUpEnum
    {
        none,
        create,
        move,
        moveUp,
        up,
        SizeChange
    }

    /// <summary>
    /// Seite der Skala, die beim Aendern der Groesse fest bleibt.
    /// </summary>
    public enum ChartSkalaSeiteFixedEnum
    {
        none,
        VertFixed,
        HoriLeftFixed,
        HoriRightFixed
    }

    /// <summary>
    /// Lage der senkrechten Beschriftung; Oben (0) reserviert oben Platz.
    /// </summary>
    public enum VerticalCaptionPositionsEnum
    {
        Oben,
        Unten,
        XAxis
    }
}
