namespace EditorViews
{
    internal partial class EditorCanvas
    {
        /// <summary>
        /// Index of the parameter the caret stands in: the commas between the open bracket before
        /// the caret and the caret, on that bracket's level; -1 outside brackets.
        /// </summary>
        internal int ParameterIndex
        {
            get
            {
                TextEditing.DocumentTab document = MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA();
                if (document == null || document.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK >= document.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
                    return -1;
                string line = document.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[document.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK];
                int depth = 0;
                int commas = 0;
                for (int i = GmsManager.MathBase.Min(document.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM, line.Length) - 1; i >= 0; i--)
                {
                    if (line[i] == ')')
                        depth++;
                    else if (line[i] == '(')
                    {
                        if (depth == 0)
                            return commas;
                        depth--;
                    }
                    else if (line[i] == ',' && depth == 0)
                        commas++;
                }
                return -1;
            }
        }
    }
}
