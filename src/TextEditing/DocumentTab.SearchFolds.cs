using System.Collections.Generic;

namespace TextEditing {
    internal partial class DocumentTab : WorkspaceCore.TextPassBase {

        /// <summary>The search folds of the document.</summary>
        internal class SuchKlammernKlasse
        {
            /// <summary>The folds the search set on the main view.</summary>
            internal List<GmsManager.CodeFoldingPositionStruct> Markierungen;
        }

        /// <summary>The search folds: the fold list of the main view, which the search sets.</summary>
        internal SuchKlammernKlasse SuchKlammern => new SuchKlammernKlasse { Markierungen = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD };

        /// <summary>The last first-shown line the view can scroll to, the same bound the scrolling keeps.</summary>
        internal int MaximaleScrollZeile() => GmsManager.MathBase.Max(EIOALJMGFNNKCJAPAAAAGPFALNEGOJFABJNI - DEOCLLMMPPIJJFPGPOHDDEAEBKGLODDAPGKO + 1, 0);

        /// <summary>The first shown line; setting it scrolls the view there.</summary>
        internal int ScrollPosition
        {
            get { return IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM; }
            set
            {
                bool done = false;
                int line = 0;
                GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(value, ref done, ref line, true);
            }
        }
    }
}
