using System.Collections.Generic;
using Eto.Drawing;

namespace WorkspaceCore
{
    /// <summary>
    /// Paint types of the editor text and the colour tables the painter looks them up in.
    /// </summary>
    internal static class PaintTypes
    {
        /// <summary>Paint type of a character range; 0 is unformatted text.</summary>
        internal enum PaintType
        {
            JKONNPLFFFAAHJNOIEHLEIFNLCFDGBAJGECP = 1,
            CBKIKFNALELACBBOEIPCPCNHFJGDEMGHEHG,
            LJPNOILEHLABHKPHEJDHHPMLMEPNALIIIAFI,
            BFPLNGFMBIFNMBCLGJANCPELDGLOBOEAPOEFC,
            BLAOPEMECMDDEJNHOIOPHGAIKFIAGDAJOHHN,
            EJKIGFMGPEMAJFLAOHMJFIILEFJKNCNPAHM,
            IINDOPBABFEJHACHEAEMLBOOMOCDOFIEOBDE,
            JDIACJPGIHJEJMHOPOHGDMFJLMMOKGCLMHGL,
            KJOLAILGNLFAJIELILJGNMHDCIPEDLBLGHHL,
            LMNFFAPPDFHCPGEELMJEKFEHOCLEMBNOMEOF,
            CodeFolding,
            FoldingMarkerStart,
            FoldingMarkerEnd,
            SearchResult,
            SearchResultContext,
            SearchShrinkMarkerStart,
            SearchShrinkMarkerEnd,
            SectionType,
            WordHighlight,
            anlagenZugriff,
            SymbolSet,
            SymbolParameter,
            SymbolVariable,
            SymbolEquation,
            SymbolMacro,
            SetElementBright,
            SetElementCommentBright
        }

        /// <summary>Paint types of the bracket levels, innermost first.</summary>
        internal static PaintType[] GHOFFNGLJFKCAGKJOGNNEBDAGOLOMPNLOEBA = new PaintType[0];

        /// <summary>Paint types drawn in their own text colour.</summary>
        internal static Dictionary<PaintType, Color> OOLEFOCIJDCIPDKKODNPGPLJCIBANLJLLNDE = new Dictionary<PaintType, Color>();

        /// <summary>Paint types drawn on their own background colour.</summary>
        internal static Dictionary<PaintType, Color> HEOINACIOEEMDOOAGPEEOEDFAOMLHFIGNFAG = new Dictionary<PaintType, Color>();
    }
}
