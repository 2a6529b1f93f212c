using System;
using System.Collections.Generic;
using System.IO;

using Eto.Drawing;
using Eto.Forms;

namespace FIADCMKILIPPCOLINHJJJOEGCCDKLBEBJJAC
{
    /// <summary>
    /// The command line page of a project: the options box of the selected file, the check of its
    /// options and the output file names derived from them.
    /// </summary>
    internal partial class AONKMOKDEDOMJIFAKCJBIJCBLFDDLOECPIBG
    {
        private HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE mainForm;
        private JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.IMKOJMLAHMKBDOAJMCAEANHDAHODIPGMFFHE project;
        internal ComboBox BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP;
        /// <summary>
        /// The four two-character prefixes all mark a double-dash option. They are stripped when
        /// parsing.
        /// </summary>
        internal static HashSet<string> DoubleDashPrefixes = new HashSet<string> { "--", "//", "/-", "-/" };

        internal AONKMOKDEDOMJIFAKCJBIJCBLFDDLOECPIBG(HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE mainForm, JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.IMKOJMLAHMKBDOAJMCAEANHDAHODIPGMFFHE project)
        {
            this.mainForm = mainForm;
            this.project = project;
            BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP = new ComboBox();
            BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.TextChanged += CommandLineComboBox_TextChanged;
        }

        private void CommandLineComboBox_TextChanged(object sender, EventArgs e)
        {
            // Every edit resets the text to black, which re-arms MHHMMLMM… for the next failed
            // update.
            BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.BackgroundColor = Colors.White;
            BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.TextColor = Colors.Black;
        }

        /// <summary>
        /// Red text marks an error that has already been reported. Because TextChanged resets it to
        /// black, each edit produces at most one message.
        /// </summary>
        internal void MHHMMLMMELOPPBOGEHPBJAKOPODDBIIJFNGI()
        {
            if (BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.TextColor != Colors.Black)
                return;
            BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.TextColor = Colors.Red;
            string text = BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.Text;
            string sFehler = FDBNECPMENEPGKCOHMDCLCPLAJICCMEMCCPK(text);
            if (sFehler != null)
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, sFehler, GmsManager.Severity.critical, true);
            else if (text != "")
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error updating errors and include file structure." + "\n" + "Maybe there is a problem in the command line options:" + "\n" + text, GmsManager.Severity.critical, true);
            else
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error updating errors and include file structure.", GmsManager.Severity.critical, true);
        }

        /// <summary>
        /// Reads one option from the start of commandLine into key and value and sets consumed to
        /// the number of characters to cut off. It returns false at the end, and also for a last
        /// token that has no value. Example: "  a=1 b=2" gives key "a", value "1" and consumed 6.
        /// </summary>
        private static bool ParseNextOption(string commandLine, out string key, out string value, ref int consumed, out bool doubleDash)
        {
            doubleDash = false;
            key = "";
            value = "";
            if (commandLine.Trim() == "")
                return false;

            int leadingBlanks = commandLine.Length - commandLine.TrimStart().Length;
            commandLine = commandLine.TrimStart();
            int separator = commandLine.IndexOfAny(new char[] { '=', ' ' });
            if (separator == -1)
            {
                key = commandLine;
                return false;
            }

            key = commandLine.Substring(0, separator).Trim();
            int i = separator;
            if (commandLine[separator] == ' ')
            {
                i = separator + commandLine.Substring(separator).Length - commandLine.Substring(separator).Trim().Length;
                if (i >= commandLine.Length)
                    return false;
                if (commandLine[i] == '=')
                {
                    i++;
                    if (i >= commandLine.Length)
                        return false;
                }
            }

            if (key == "" || key == "-")
                return false;

            if (key.Length >= 2 && DoubleDashPrefixes.Contains(key.Substring(0, 2)))
            {
                doubleDash = true;
                key = key.Substring(2);
            }
            else if (key[0] == '-')
                key = key.Substring(1);

            int lengthAfterSeparator = commandLine.Substring(i + 1).Length;
            commandLine = commandLine.Substring(i + 1).TrimStart();
            int blanksAfterSeparator = lengthAfterSeparator - commandLine.Length;

            int end;
            // A value that starts with ' or " runs to the matching quote and may contain blanks.
            if (commandLine.Length > 0 && (commandLine[0] == '\'' || commandLine[0] == '"'))
            {
                char quote = commandLine[0];
                commandLine = commandLine.Substring(1);
                end = commandLine.IndexOf(quote, 1);
                if (end == -1)
                    return false;
            }
            else
                end = commandLine.IndexOf(' ');

            value = end == -1 ? commandLine : commandLine.Substring(0, end);
            consumed = (end == -1 ? i + 1 + commandLine.Length : i + 1 + end + 1) + leadingBlanks + blanksAfterSeparator;
            return true;
        }

        /// <summary>
        /// Returns null when every option is known and its value fits its type. Otherwise it
        /// returns the message for the first bad option.
        /// </summary>
        internal static string FDBNECPMENEPGKCOHMDCLCPLAJICCMEMCCPK(string commandLine)
        {
            const string hint = "\r\nPlease change the command line options so that the BRATEZA error list and the include file structure can be updated.";
            bool finished = false;
            int consumed = -1;
            while (true)
            {
                string sKey, sValue;
                bool doubleDash;
                if (!ParseNextOption(commandLine, out sKey, out sValue, ref consumed, out doubleDash))
                    finished = true;

                if (sKey.Length != 0 && !(sKey.Length >= 2 && DoubleDashPrefixes.Contains(sKey.Substring(0, 2))))
                {
                    if (!PHAEAHOLKGLCMLOOAFAFIHLAOGHGCNNBKPCF.FLLGAFEDNMLNPIMIFFHBJEJEOCLAIFKKFCDK.CommandOptionTypes.ContainsKey(sKey))
                        return "Error: The command line contains the symbol \"" + sKey + "\". This is not a known command line symbol." + hint;

                    switch (PHAEAHOLKGLCMLOOAFAFIHLAOGHGCNNBKPCF.FLLGAFEDNMLNPIMIFFHBJEJEOCLAIFKKFCDK.CommandOptionTypes[sKey])
                    {
                        case GmsManager.CommandOptionVarType.VarTypeInt:
                            int iTest;
                            if (!int.TryParse(sValue, out iTest))
                                return "Error: The command line contains the symbol \"" + sKey + "\", which must be an integer number.\r\nPlease enter for example " + sKey + "=1" + hint;
                            break;
                        case GmsManager.CommandOptionVarType.VarTypeDouble:
                            double dTest;
                            if (!double.TryParse(sValue, out dTest))
                                return "Error: The command line contains the symbol \"" + sKey + "\", which must be a number.\r\nPlease enter for example " + sKey + "=1" + hint;
                            break;
                        case GmsManager.CommandOptionVarType.VarTypeString:
                            if (PHAEAHOLKGLCMLOOAFAFIHLAOGHGCNNBKPCF.FLLGAFEDNMLNPIMIFFHBJEJEOCLAIFKKFCDK.EIMKJAAFPBEKJIEBFONIAAOFBMEHEENBFBGI.Contains(sKey))
                            {
                                if (!IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.GBFMCHGANMPHMGMPECHGCICOFJOBBJDIICOA.CKHIAILAPHGNNJEHLBDMGFMLOOHAHJKEIIIE(sValue))
                                    return "Error: The command line contains the symbol \"" + sKey + "\", which must be an existing directory.\r\nThe directory " + sValue + " contains wrong characters." + hint;
                                if (!Directory.Exists(sValue))
                                    return "Error: The command line contains the symbol \"" + sKey + "\", which must be an existing directory.\r\nThe directory " + sValue + " does not exist." + hint;
                            }
                            else if (PHAEAHOLKGLCMLOOAFAFIHLAOGHGCNNBKPCF.FLLGAFEDNMLNPIMIFFHBJEJEOCLAIFKKFCDK.LOKCGHPEDAAMIBGBPAFJPHLGALAGHMHJDPLD.Contains(sKey))
                            {
                                if (!IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.GBFMCHGANMPHMGMPECHGCICOFJOBBJDIICOA.CKHIAILAPHGNNJEHLBDMGFMLOOHAHJKEIIIE(sValue))
                                    return "Error: The command line contains the symbol \"" + sKey + "\", which must be a valid file name.\r\nThe file name " + sValue + " contains wrong characters." + hint;
                                string directory = Path.GetDirectoryName(sValue);
                                if (directory != "" && !Directory.Exists(directory))
                                    return "Error: The command line contains the symbol \"" + sKey + "\", which must be placed in an existing directory.\r\nThe directory " + directory + " does not exist." + hint;
                                if (PHAEAHOLKGLCMLOOAFAFIHLAOGHGCNNBKPCF.FLLGAFEDNMLNPIMIFFHBJEJEOCLAIFKKFCDK.ICLGDMIAGJHDOLLIDMBANFHNMJCKJEIJJDEL.Contains(sKey) && !File.Exists(sValue))
                                    return "Error: The command line contains the symbol \"" + sKey + "\", which must be an existing file name.\r\nThe file name " + sValue + " does not exist." + hint;
                            }
                            break;
                        case GmsManager.CommandOptionVarType.VarTypeByte:
                            if (sValue != "0" && sValue != "1")
                                return "Error: The command line contains the symbol \"" + sKey + "\", which must be a bool.\r\nPlease enter " + sKey + "=0 or " + sKey + "=1." + hint;
                            break;
                    }
                }

                if (finished || consumed <= -1 || consumed >= commandLine.Length)
                    return null;
                commandLine = commandLine.Substring(consumed);
            }
        }

        /// <summary>
        /// An empty fileName yields the project file's path with the given extension, and workDir
        /// is not used. A non-empty name is joined to workDir unless it is rooted.
        /// </summary>
        internal static string AEMPBOMGJMNBLCJHGGGBIOFFNNMGJOIEMPBF(NBBKGBIGFJBOODMPFDPAFAGIJHIFBEOELBJC.HOMNONNLLDECNEGLEANPIBEPFHKJDCPEPMLG projectFile, string workDir, string fileName, string extension)
        {
            if (fileName == "")
                return HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.FGHMAIKAOKOAAFABNOOLAKABBOBPFHMKEGIF.ChangeExtension(projectFile.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, extension);
            return Path.IsPathRooted(fileName) ? fileName : Path.Combine(workDir, fileName);
        }
    }
}
