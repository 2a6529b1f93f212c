using System;
using System.Collections.Generic;
using System.IO;

namespace IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA
{
    internal partial class GBFMCHGANMPHMGMPECHGCICOFJOBBJDIICOA
    {
        /// <summary>
        /// Reads the lines of a text file in the program's text encoding. False when the file
        /// cannot be read; the lines are then empty.
        /// </summary>
        internal static bool PIDHKMFFLPDGOHDIMOBHONFNPEJDNGMHLBEF(string dateiName, out string[] zeilen)
        {
            try
            {
                zeilen = File.ReadAllLines(dateiName, GmsManager.Base.TextFileFormatEncoding);
                return true;
            }
            catch (Exception)
            {
                zeilen = new string[0];
                return false;
            }
        }

        /// <summary>Whole-word test of a hit (PruefeGanzesWort under the name its callers use).</summary>
        internal static GmsManager.GanzesWortTrueEnum AOALAOMOCKCMEIAICPFNMLANECAKBOMJJCDO(object text, int position, int wortLaenge, bool pluralErlaubt)
            => PruefeGanzesWort(text, position, wortLaenge, pluralErlaubt);

        /// <summary>The same, with the lines held in a line store.</summary>
        internal static bool PIDHKMFFLPDGOHDIMOBHONFNPEJDNGMHLBEF(object dateiName, out ONCJKDBECJNPHHANDNFGGOKKBHGEHFAHDPAF zeilen)
        {
            bool gelesen = PIDHKMFFLPDGOHDIMOBHONFNPEJDNGMHLBEF((string)dateiName, out string[] text);
            zeilen = new ONCJKDBECJNPHHANDNFGGOKKBHGEHFAHDPAF(false, new List<string>(text));
            return gelesen;
        }
    }
}
