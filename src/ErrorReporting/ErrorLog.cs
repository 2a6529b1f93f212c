/*
 * Turns error reports from the program's views into entries in a per-user log file, with a modal
 * box for critical ones. Most entry points cast their context to a view or document object, test
 * whether the run it belongs to is still current, and then take either the normal path or a
 * warning path that rewrites "Error N" texts to "Warning N". Both paths end in the core writer.
 * The core writer drops repeats of recent messages, raises some reports to critical, shows
 * critical ones on the UI thread and appends the entry under a once-per-process date header.
 * Exceptions along the way are caught and dropped instead of being passed back to the caller.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using Eto.Forms;
using System.Collections.Generic;
namespace AppShell
{
    class ErrorLog
    {
        /// <summary>
        /// Recent unforced message texts, oldest first, which the core writer checks to drop
        /// repeats. It is static, so it is shared by every caller in the process.
        /// </summary>
        private static List<string> recentMessages = new List<string>();
        /// <summary>
        /// Becomes true once WriteDateHeader has run in this process, so a run's entries fall under
        /// a single date line.
        /// </summary>
        private static bool dateHeaderWritten;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ErrorLog(){}

        /// <summary>
        /// The size check runs before the add, so the list settles at six entries. With six
        /// entries, Count &gt; 5 evicts index 0 and the add makes six again; with five, nothing is
        /// evicted and the add makes six.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RememberMessage(object message)
        {
            if (recentMessages.Count > 5)
            {
                recentMessages.RemoveAt(0);
            }
            recentMessages.Add((string)message);
        }

        /// <summary>
        /// Returns true when the runtime type is Exception or has it among its first four base
        /// types. For IOException the walk goes IOException (0), SystemException (1), Exception
        /// (2), which gives true. Null gives false, and so does a type whose Exception ancestor is
        /// five or more steps up, because the loop stops after five checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PLLAAEAPEHLBBFDMKLPLDIBGHCFPFPODBHDO(object value)
        {
            if (value == null)
            {
                return false;
            }
            try
            {
                Type type = value.GetType();
                for (int depth = 0; depth < 5 && type != null; depth++)
                {
                    if (type == typeof(Exception))
                    {
                        return true;
                    }
                    type = type.BaseType;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Passes generateMsgBox as true, so the message skips the repeat check and is not
        /// remembered. Three-argument calls in this class bind here rather than to the core
        /// writer's defaults, because C# prefers the candidate that needs no omitted optional
        /// arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(object exception, object message, GmsManager.Severity severity)
        {
            ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, message, severity, true);
        }
        
        /// <summary>
        /// Hands the run held by a DomainElementList context to bds for the current-run test. A
        /// null or wrongly typed context throws inside the try, and the report then takes the
        /// warning path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(object exception, object message, object context, GmsManager.Severity severity)
        {
            try
            {
                ErrorLog.bds(exception, message, ((SetElementLists.DomainElementList)context).OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, severity);
            }
            catch (Exception)
            {
                ErrorLog.LogAsWarning(exception, message, severity);
            }
        }

        /// <summary>
        /// Like the DomainElementList overload, but it reaches the run through a member nested in
        /// the SetElementGrid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogForOwner(object exception, object message, object context, GmsManager.Severity severity)
        {
            try
            {
                ErrorLog.bds(exception, message, ((SetElementLists.SetElementGrid)context).OLAFICBOJPMHLGCEHPGPCHNJBGNBPJPONOBH.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, severity);
            }
            catch (Exception)
            {
                ErrorLog.LogAsWarning(exception, message, severity);
            }
        }

        /// <summary>
        /// Hands the ChartView's run to bdu with the caller's force. The catch keeps force as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(object exception, object message, object context, GmsManager.Severity severity, bool force)
        {
            try
            {
                ErrorLog.bdu(exception, message, ((ChartViews.ChartView)context).OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, severity, force);
            }
            catch (Exception)
            {
                ErrorLog.LogAsWarning(exception, message, severity, force);
            }
        }

        /// <summary>
        /// Same as the ChartView overload with force fixed at true. If the cast fails, the warning
        /// path gets force false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bdq(object exception, object message, object context, GmsManager.Severity severity)
        {
            try
            {
                ErrorLog.bdu(exception, message, ((ChartViews.ChartView)context).OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, severity, true);
            }
            catch (Exception)
            {
                ErrorLog.LogAsWarning(exception, message, severity);
            }
        }

        /// <summary>
        /// Hands the run of a SymbolViewData to bdu, always forced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogForTarget(object exception, object message, object context, GmsManager.Severity severity)
        {
            try
            {
                ErrorLog.bdu(exception, message, ((SymbolViews.SymbolViewData)context).OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, severity, true);
            }
            catch (Exception)
            {
                ErrorLog.LogAsWarning(exception, message, severity);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bdu(object exception, object message, object context, GmsManager.Severity severity, bool force)
        {
            try
            {
                ZALTARIA.GdxPage run = (ZALTARIA.GdxPage)context;
                // A null or flagged run, or a key missing from the dictionary, logs a warning
                // instead of the normal entry, so the text is logged once.
                if (run == null || run.DJOALOILHANJLOKDGGJOOJAHOLABINLIACNN || !run.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(run.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC))
                {
                    ErrorLog.LogAsWarning(exception, message, severity);
                }
                else
                {
                    // Binds to the core writer's four-argument form, so force decides whether the
                    // repeat check is skipped.
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, message, severity, force);
                }
            }
            catch (Exception)
            {
                // Unlike the not-current branch above, a failure in the checks keeps force.
                // LogAsWarning still clears force for messages that start with "Error".
                ErrorLog.LogAsWarning(exception, message, severity, force);
            }
        }

        /// <summary>
        /// Uses a stricter test than bdu. The run must also have its attached object, when one
        /// exists, unflagged with its member set. The owner's nested object must also return a
        /// non-null item whose key equals the run's key. Because || short-circuits, the later
        /// checks are reached only when the earlier ones pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bds(object exception, object message, object context, GmsManager.Severity severity)
        {
            try
            {
                ZALTARIA.GdxPage run = (ZALTARIA.GdxPage)context;
                // Any of these conditions counts as the run not being current. As in
                // bdu, the warning then takes the place of the normal entry.
                if (run == null
                    || run.DJOALOILHANJLOKDGGJOOJAHOLABINLIACNN
                    || (run.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD != null && (run.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.LABNJJILCIPFGEJOPPINHNMDCJNLGCDFOFLA || run.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI == null))
                    || !run.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(run.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)
                    || run.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK == null
                    || run.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null
                    || !(run.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD != run.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC))
                {
                    ErrorLog.LogAsWarning(exception, message, severity);
                }
                else
                {
                    // Three arguments bind to the forced overload, so a report from a current run
                    // bypasses the repeat check.
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, message, severity);
                }
            }
            catch (Exception)
            {
                ErrorLog.LogAsWarning(exception, message, severity);
            }
        }

        /// <summary>
        /// Applies the bds test to a DocumentTab, minus the attached-object check, and reaches its
        /// owner through a different member. Normal entries are forced and warnings are not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bdt(object exception, object message, object context, GmsManager.Severity severity)
        {
            try
            {
                TextEditing.DocumentTab run = (TextEditing.DocumentTab)context;
                if (run == null
                    || run.DJOALOILHANJLOKDGGJOOJAHOLABINLIACNN
                    || !run.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(run.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)
                    || run.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL == null
                    || run.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null
                    || run.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD != run.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)
                {
                    ErrorLog.LogAsWarning(exception, message, severity);
                }
                else
                {
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, message, severity);
                }
            }
            catch (Exception)
            {
                ErrorLog.LogAsWarning(exception, message, severity);
            }
        }

        /// <summary>
        /// Runs the same checks as bdt, but carries force into both branches. A not-current tab
        /// therefore keeps force here, while bdt and bdu drop it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bdv(object exception, object message, object context, GmsManager.Severity severity, bool force)
        {
            try
            {
                TextEditing.DocumentTab run = (TextEditing.DocumentTab)context;
                if (run == null
                    || run.DJOALOILHANJLOKDGGJOOJAHOLABINLIACNN
                    || !run.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(run.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)
                    || run.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL == null
                    || run.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null
                    || run.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD != run.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)
                {
                    ErrorLog.LogAsWarning(exception, message, severity, force);
                }
                else
                {
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, message, severity, force);
                }
            }
            catch (Exception)
            {
                ErrorLog.LogAsWarning(exception, message, severity, force);
            }
        }

        /// <summary>
        /// A CompileFileInfo counts as current when it is unflagged and its key is in a dictionary
        /// reached through three nested members. A null anywhere along that chain throws and lands
        /// in the catch, which keeps force.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bdw(object exception, object message, object context, GmsManager.Severity severity, bool force)
        {
            try
            {
                CompileResults.CompileFileInfo item = (CompileResults.CompileFileInfo)context;
                if (item == null || item.DJOALOILHANJLOKDGGJOOJAHOLABINLIACNN || !item.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(item.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD))
                {
                    ErrorLog.LogAsWarning(exception, message, severity, force);
                }
                else
                {
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, message, severity, force);
                }
            }
            catch (Exception)
            {
                ErrorLog.LogAsWarning(exception, message, severity, force);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void bdw(object exception, object message, object context, GmsManager.Severity severity)
        {
            // Convenience overload, forced like the other four-argument overloads.
            ErrorLog.bdw(exception, message, context, severity, true);
        }

        /// <summary>
        /// Any message that starts with "Error" leaves with force false, so it always goes through
        /// the repeat check. Other messages keep the caller's force.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LogAsWarning(object exception, object message, GmsManager.Severity severity, bool force)
        {
            try
            {
                if (message != null && ((string)message).StartsWith("Error"))
                {
                    // The text is split on single spaces, so repeated spaces make empty words.
                    // "Error  42: x" has an empty words[1], fails the length test and keeps its
                    // text.
                    string[] words = ((string)message).Split(new char[1] { ' ' });
                    if (words.Length > 1 && words[1].Length > 1)
                    {
                        // Taking the second-to-last character skips a trailing colon. "Error 42:
                        // missing file" gives words[1] "42:", the character '2' is a digit, and
                        // the result is "Warning 42: missing file". "Error: disk full" gives
                        // "disk" and 'k', so the text is unchanged. A one-character word such as
                        // "7" fails the length test above.
                        char digit = words[1][words[1].Length - 2];
                        if (digit >= '0' && digit <= '9')
                        {
                            message = "Warning" + ((string)message).Substring("Error".Length);
                        }
                    }
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, message, severity, false);
                }
                else
                {
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, message, severity, force);
                }
            }
            catch (Exception)
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LogAsWarning(object exception, object message, GmsManager.Severity severity)
        {
            // The three-argument form always clears force.
            ErrorLog.LogAsWarning(exception, message, severity, false);
        }

        /// <summary>
        /// The flag is set before the file is opened, so a header write that throws is not retried
        /// later in the run. The exception reaches the core writer's catch, and that entry is lost.
        /// The date uses the current culture's short date format.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteDateHeader(object path)
        {
            if (!ErrorLog.dateHeaderWritten)
            {
                ErrorLog.dateHeaderWritten = true;
                using (StreamWriter streamWriter = File.AppendText((string)path))
                {
                    streamWriter.WriteLine("");
                    streamWriter.WriteLine(DateTime.Now.Date.ToShortDateString());
                    streamWriter.WriteLine("");
                }
            }
        }

        /// <summary>
        /// The core writer. A message equal to one of the remembered texts is neither shown nor
        /// logged. Other messages are remembered unless generateMsgBox is set, then built into the
        /// box text, shown when critical and appended to the log.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(object exception, object message, GmsManager.Severity severity = GmsManager.Severity.Normal, bool generateMsgBox = false)
        {
            try
            {
                ErrorLog.MessageDialog dialog =
                    new ErrorLog.MessageDialog();
                // Equality is exact and case-sensitive. A forced message is never remembered, so
                // it does not suppress a later unforced copy of the same text.
                if (generateMsgBox || !recentMessages.Contains((string)message))
                {
                    if (!generateMsgBox)
                    {
                        RememberMessage(message);
                    }
                    dialog.message = new StringBuilder();
                    dialog.message.AppendLine((string)message);
                    if (exception != null)
                    {
                        // Messages that do not start with "Error " or "Warning " always show the
                        // exception's text in the box. Coded messages show it only for the two
                        // cases below.
                        if (!((string)message).StartsWith("Error ") && !((string)message).StartsWith("Warning "))
                        {
                            dialog.message.AppendLine(((Exception)exception).Message);
                        }
                        else
                        {
                            if (((Exception)exception).Message.Contains("OutOfMemoryException"))
                            {
                                dialog.message.AppendLine(((Exception)exception).Message);
                            }
                            else
                            {
                                // For example, "Warning 12: x" with an exception thrown from
                                // inside System.IO has that namespace in its stack trace. The
                                // exception text is then added and the report becomes critical.
                                if (((Exception)exception).StackTrace.Contains("System.IO."))
                                {
                                    dialog.message.AppendLine(((Exception)exception).Message);
                                    severity = GmsManager.Severity.critical;
                                }
                            }
                        }
                        // Checked case-insensitively and only when an exception is supplied. A
                        // "BRATEZA error" message without an exception keeps its given severity.
                        if (((string)message).ToUpper().StartsWith("BRATEZA ERROR"))
                        {
                            severity = GmsManager.Severity.critical;
                        }
                    }
                    // Not once the program's exit has begun: Mono then ends the background workers
                    // with an abort that their catch-alls report here, no UI loop is left to show
                    // the box, and waiting for it kept the process from ending. The log line stays.
                    if (severity == GmsManager.Severity.critical && !Environment.HasShutdownStarted)
                    {
                        // Invoke runs ShowMessage on the UI thread and waits for it to return. The
                        // caller therefore blocks, and the log line below is written only after
                        // the box is closed.
                        Application.Instance.Invoke<DialogResult>(dialog.ShowMessage);
                    }
                    // On Windows the folder goes under the user's local application data.
                    // Elsewhere it is a dot-prefixed folder in the Personal special folder.
                    string logDirectory = GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows ?
Path.Combine(Environment.GetEnvironmentVariable("USERPROFILE"), "AppData", "Local", "GMS-Manager") :
Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".GMS-Manager");
                    if (!Directory.Exists(logDirectory))
                    {
                        Directory.CreateDirectory(logDirectory);
                    }
                    string logFile = Path.Combine(logDirectory, "GMS-Manager.log");
                    // The header is written before the entry, so a run's first entry follows its
                    // date line.
                    ErrorLog.WriteDateHeader(logFile);
                    using (StreamWriter streamWriter = File.AppendText(logFile))
                    {
                        streamWriter.WriteLine((string)message);
                        if (exception != null)
                        {
                            // The message and the stack trace are written back to back with no
                            // separator. The WriteLine("") below ends that last line. An entry
                            // without an exception instead gets a real blank line after its
                            // message.
                            streamWriter.Write(((Exception)exception).Message);
                            streamWriter.Write(((Exception)exception).StackTrace);
                        }
                        streamWriter.WriteLine("");
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Carries the box text that the core writer builds. ShowMessage is passed to Invoke as a
        /// delegate so that the box opens on the UI thread.
        /// </summary>
        sealed class MessageDialog
        {
            public StringBuilder message;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public MessageDialog(){}

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DialogResult ShowMessage()
            {
                // The box is owned by the main form and always uses the Information type, even for
                // critical reports. The result goes back through Invoke, and the core writer
                // ignores it.
                return MessageBox.Show(Application.Instance.MainForm, this.message.ToString(), MessageBoxType.Information);
            }
        }
    }
}
