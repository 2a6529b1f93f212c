using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace FIADCMKILIPPCOLINHJJJOEGCCDKLBEBJJAC
{
    internal partial class AONKMOKDEDOMJIFAKCJBIJCBLFDDLOECPIBG
    {
        /// <summary>
        /// The user's value for a sub-system key replaces the default. Keys that differ only in
        /// case make Add throw.
        /// </summary>
        private Dictionary<string, string> CopySubSystemAssignments()
        {
            Dictionary<string, string> ZuweisungJeSymbolDict = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            foreach (KeyValuePair<string, string> kvp in GmsManager.BaseUni.SteuerungsDateiInformationen.SelectedSubSystemPerComponent)
                ZuweisungJeSymbolDict.Add(kvp.Key, kvp.Value);
            return ZuweisungJeSymbolDict;
        }

        /// <summary>
        /// Each entry is written as ` key="value"`, in the dictionary's order.
        /// </summary>
        private void AppendAssignments(Dictionary<string, string> ZuweisungJeSymbolDict, ref StringBuilder sb)
        {
            foreach (KeyValuePair<string, string> kvp in ZuweisungJeSymbolDict)
                sb.Append(" " + kvp.Key + "=" + (char)34 + kvp.Value + (char)34);
        }

        private static string ProjectDirectory(NBBKGBIGFJBOODMPFDPAFAGIJHIFBEOELBJC.HOMNONNLLDECNEGLEANPIBEPFHKJDCPEPMLG projectFile)
        {
            return Path.GetDirectoryName(projectFile.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD);
        }

        /// <summary>
        /// Builds the command line for sourceFile from options. IDir options are renumbered and
        /// made absolute, restart names resolved, and the project directory is appended as IDIR.
        /// </summary>
        internal string NAGABBKAKDKJJDNIIPOKONECBKJFANLKBAHO(string options, string sourceFile, NBBKGBIGFJBOODMPFDPAFAGIJHIFBEOELBJC.HOMNONNLLDECNEGLEANPIBEPFHKJDCPEPMLG projectFile)
        {
            StringBuilder remaining = new StringBuilder(options);
            StringBuilder sb = new StringBuilder("\"" + sourceFile + "\"");
            bool finished = false;
            Dictionary<string, string> ZuweisungJeSymbolDict = CopySubSystemAssignments();
            int iSubStartString = -1;

            while (!finished)
            {
                string sKey, sValue;
                bool skip = false;
                bool doubleDash;

                ParseNextOption(remaining.ToString(), out sKey, out sValue, ref iSubStartString, out doubleDash);

                // An empty key ends the loop.
                if (sKey.Trim() == "")
                    finished = true;
                else
                {
                    string upperKey = sKey.ToUpper();

                    // INPUTDIR is rewritten to the IDir spelling with the same suffix, for example
                    // "InputDir3" becomes "IDir3", so that the numbering below also applies to it.
                    if (upperKey.StartsWith("INPUTDIR"))
                    {
                        sKey = "IDir" + sKey.Substring("INPUTDIR".Length);
                        upperKey = "IDIR" + upperKey.Substring("INPUTDIR".Length);
                    }

                    // A plain "IDir" becomes "IDir2". Numbered slots below 39 move up by two, so
                    // IDir1 becomes IDir3, while IDir39 and above stay as they are.
                    if (upperKey.StartsWith("IDIR"))
                    {
                        int iIdirIndex;
                        if (upperKey == "IDIR")
                            sKey = "IDir2";
                        else if (int.TryParse(upperKey.Substring("IDIR".Length), out iIdirIndex))
                        {
                            if (iIdirIndex < 39)
                                iIdirIndex += 2;
                            sKey = "IDir" + iIdirIndex;
                        }

                        // The relative path is joined by plain concatenation, so no separator is
                        // inserted between the directory and the value.
                        if (!Path.IsPathRooted(sValue))
                            sValue = ProjectDirectory(projectFile) + sValue;
                    }
                    else if (upperKey == "R" || upperKey == "RESTART")
                    {
                        // Only relative restart names are resolved. A name with no extension gets
                        // ".g00"; a restart file that does not exist drops the option.
                        if (!Path.IsPathRooted(sValue))
                        {
                            sValue = Path.Combine(ProjectDirectory(projectFile), sValue);
                            if (Path.GetExtension(sValue) == "")
                                sValue += ".g00";
                            if (!File.Exists(sValue))
                                skip = true;
                        }
                    }

                    // Sub-system keys are written once at the end by AppendAssignments.
                    if (ZuweisungJeSymbolDict.ContainsKey(sKey))
                    {
                        skip = true;
                        ZuweisungJeSymbolDict[sKey] = sValue;
                    }

                    // Whichever double-dash prefix was typed, the option is written back as "--".
                    if (!skip)
                        sb.Append(" " + (doubleDash ? "--" : "") + sKey + "=" + sValue);
                }

                if (iSubStartString <= -1 || iSubStartString >= remaining.Length)
                    finished = true;
                else
                    remaining.Remove(0, iSubStartString);
            }

            // The project directory is always appended as a quoted IDIR, after all user options.
            sb.Append(" IDIR=\"" + ProjectDirectory(projectFile) + "\"");
            AppendAssignments(ZuweisungJeSymbolDict, ref sb);
            return sb.ToString();
        }

        /// <summary>
        /// Builds the compile command line for projectFile. The output, log, listing and related
        /// options are taken out of the user's text and written again in a fixed form, and the
        /// chosen file names are returned in lesTemp. When it fails, lesTemp stays default and
        /// CommandLineOptions stays null.
        /// </summary>
        internal GmsManager.ErrorType GPFANFDMDOCPKACHNJHMJJBJHFMIALLPGONC(NBBKGBIGFJBOODMPFDPAFAGIJHIFBEOELBJC.HOMNONNLLDECNEGLEANPIBEPFHKJDCPEPMLG projectFile, out GmsManager.LogListErrStruct lesTemp, out string CommandLineOptions)
        {
            StringBuilder remaining = new StringBuilder(projectFile.MGFFPNKJOKMPGBKKIONCKHBGFFHDEFOAOODB);
            StringBuilder sb = new StringBuilder("\"" + projectFile.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD + "\"");
            string logstring = "";
            bool logOptionSet = false;
            bool otherLogOption = false;
            string lststring = "", errstring = "", datenstring = "", wdirstring = "", licensestring = "", expandstring = "", refstring = "";
            lesTemp = default(GmsManager.LogListErrStruct);
            CommandLineOptions = null;
            bool finished = false;
            Dictionary<string, string> ZuweisungJeSymbolDict = CopySubSystemAssignments();
            int iSubStartString = -1;

            while (!finished)
            {
                bool handled = false;
                string sKey, sValue;
                bool doubleDash;

                // The consumed part is cut off before the switch, and the switch still runs on the
                // pass that ends the loop, so the last option is also handled.
                if (!ParseNextOption(remaining.ToString(), out sKey, out sValue, ref iSubStartString, out doubleDash) || iSubStartString <= -1)
                    finished = true;
                else
                    remaining.Remove(0, iSubStartString);

                // A matched option is kept out of the passthrough text. Its value is written again
                // after the loop with a fixed spelling and quoting.
                switch (sKey.ToUpper())
                {
                    case "WDIR":
                    case "WORKDIR":
                        wdirstring = sValue;
                        handled = true;
                        break;
                    case "LO":
                    case "LOGOPTION":
                        // "lo" set to 1 or 2 is swallowed, and " lo=2" is written later. Any other
                        // value passes through unchanged and stops the forced " lo=2".
                        if (sValue == "1" || sValue == "2")
                        {
                            handled = true;
                            logOptionSet = true;
                        }
                        else
                            otherLogOption = true;
                        break;
                    case "EF":
                    case "EXPAND":
                        handled = true;
                        expandstring = sValue;
                        break;
                    case "O":
                    case "OUTPUT":
                        lststring = sValue;
                        handled = true;
                        break;
                    case "LF":
                    case "LOGFILE":
                        logstring = sValue;
                        handled = true;
                        break;
                    case "RF":
                    case "REFERENCE":
                        handled = true;
                        refstring = sValue;
                        break;
                    case "GDX":
                        handled = true;
                        datenstring = sValue;
                        break;
                    case "LICENSE":
                        handled = true;
                        licensestring = sValue;
                        break;
                    case "FERR":
                        errstring = sValue;
                        handled = true;
                        break;
                    // A user "ide" is dropped because " ide=1" is always appended.
                    case "IDE":
                        handled = true;
                        break;
                }

                if (ZuweisungJeSymbolDict.ContainsKey(sKey))
                {
                    handled = true;
                    ZuweisungJeSymbolDict[sKey] = sValue;
                }

                // An empty key would otherwise be written as a bare "=".
                if (!handled && sKey != "")
                    sb.Append(" " + (doubleDash ? "--" : "") + sKey + "=" + sValue);
            }

            if (wdirstring == "")
                wdirstring = ProjectDirectory(projectFile);

            // These defaults come from the project file path, because AEMPBOMG… gets an empty
            // name here: "…\m\model.gms" gives a ".gdx" beside the model.
            if (datenstring == "" && GmsManager.BaseUni.SteuerungsDateiInformationen.CompileCreateGdxTrue)
                datenstring = AEMPBOMGJMNBLCJHGGGBIOFFNNMGJOIEMPBF(projectFile, wdirstring, datenstring, ".gdx");
            if (expandstring == "" && GmsManager.BaseUni.SteuerungsDateiInformationen.CompileCreateFilTrue)
                expandstring = AEMPBOMGJMNBLCJHGGGBIOFFNNMGJOIEMPBF(projectFile, wdirstring, expandstring, ".fil");

            // The chosen licence is used only when the user gave none and the file exists.
            string currentLicence = mainForm.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.BLJAKFGLGOFPAPBOPKKEPOELANCJBGPLIJHM;
            if (licensestring == "" && currentLicence != null && File.Exists(currentLicence))
                licensestring = currentLicence;

            // The listing always gets a name; error and reference files depend on their flags.
            if (lststring == "")
                lststring = AEMPBOMGJMNBLCJHGGGBIOFFNNMGJOIEMPBF(projectFile, wdirstring, lststring, ".lst");
            if (errstring == "" && GmsManager.BaseUni.SteuerungsDateiInformationen.CompileCreateErrTrue)
                errstring = AEMPBOMGJMNBLCJHGGGBIOFFNNMGJOIEMPBF(projectFile, wdirstring, errstring, ".err");
            if (refstring == "" && GmsManager.BaseUni.SteuerungsDateiInformationen.CompileCreateRefTrue)
                refstring = AEMPBOMGJMNBLCJHGGGBIOFFNNMGJOIEMPBF(projectFile, wdirstring, refstring, ".ref");

            // A licence file that is missing ends the build with FileError, and no command line is
            // produced.
            if (!string.IsNullOrEmpty(licensestring))
            {
                if (!File.Exists(licensestring))
                {
                    HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error: The license file " + licensestring + " could not be found.", GmsManager.Severity.critical, true);
                    return GmsManager.ErrorType.FileError;
                }
                sb.Append(" LICENSE = \"" + licensestring + "\"");
            }

            sb.Append(" wdir = \"" + wdirstring + "\"");

            if (!logOptionSet && logstring == "")
                logstring = AEMPBOMGJMNBLCJHGGGBIOFFNNMGJOIEMPBF(projectFile, wdirstring, logstring, ".log");
            sb.Append(" LogFile = \"" + logstring + "\"");
            if (!otherLogOption)
                sb.Append(" lo=2");
            if (lststring != "")
                sb.Append(" o=\"" + lststring + "\"");
            if (errstring != "")
                sb.Append(" FERR=\"" + errstring + "\"");
            sb.Append(" ide=1");
            if (datenstring != "")
                sb.Append(" Gdx=\"" + datenstring + "\"");
            if (expandstring != "")
                sb.Append(" EF=\"" + expandstring + "\"");
            if (refstring != "")
                sb.Append(" reference=\"" + refstring + "\"");

            AppendAssignments(ZuweisungJeSymbolDict, ref sb);

            // The .lxi name always comes from the project file path. The struct takes log, lst,
            // err, lxi, gdx, ref, expand in that order.
            string lxistring = HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.FGHMAIKAOKOAAFABNOOLAKABBOBPFHMKEGIF.ChangeExtension(projectFile.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, ".lxi");
            lesTemp = new GmsManager.LogListErrStruct(logstring, lststring, errstring, lxistring, datenstring, refstring, expandstring);
            CommandLineOptions = sb.ToString();
            return GmsManager.ErrorType.none;
        }
    }
}
