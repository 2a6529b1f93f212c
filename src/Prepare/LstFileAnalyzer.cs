/*
 * Reads a listing file whose lines each name a source file and its place in an include tree, as
 * fixed-width columns. IAFLCKOHKCHNCBDFLLLEMIOBPHGFGPKJPIDG runs ProcessLstLine once per line, in
 * order. Each line resolves its path and looks up its parent through resolvedFileNames, which
 * grows by one entry per line. It then records the line's file, the file's include positions in
 * its parent, and absolute line numbers for the per-file errors in the error dictionary the caller
 * passes. FindIncludingFiles walks the same listing through CollectIncludingFiles to find which
 * files include one given file, and at which line.
 */
namespace Prepare
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    internal partial class LstFileAnalyzer
    {
        private AppShell.MainForm sourceFileCache;
        /// <summary>
        /// Per-file progress of error-line conversion, keyed by resolved file name;
        /// UpdateErrorLineNumbers creates and advances it.
        /// </summary>
        private Dictionary<string, IncludeState> includeStates;
        internal GmsManager.IncludeFileNumberPerLineNumberStruct[] IncludeFileNumberPerLine;
        /// <summary>
        /// Maps each resolved file to its position entry: the span of its first include, the file
        /// that includes it, and parallel lists of the includes it makes itself.
        /// </summary>
        internal Dictionary<string, GmsManager.FilPositionenInDateiStruct> EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG;
        /// <summary>
        /// Maps a 0-based listing line index to the file first registered on that line; it lives
        /// only during IAFLCKOHKCHNCBDFLLLEMIOBPHGFGPKJPIDG.
        /// </summary>
        private Dictionary<int, string> fileNameByLineIndex;
        /// <summary>
        /// Inverse of fileNameByLineIndex (file name to listing line index), built once all lines
        /// are processed.
        /// </summary>
        internal Dictionary<string, int> PAEMFHEHNIDGNMDIMPDKAOILEDOKIKJBPAOD;
        /// <summary>
        /// Resolved names in listing order behind one leading empty entry, so index n is the name
        /// from line number n and index 0 stands for parent number 0 (no parent).
        /// </summary>
        private List<string> resolvedFileNames;
        /// <summary>
        /// Resolved file name per listing line, indexed by the line's own 1-based number minus one.
        /// </summary>
        internal string[] FileNamePerLine;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateErrorLineNumbers(string fileName, string callerFileName, int startLine, int endLine, int callerLine, Dictionary<string, System.Collections.Generic.List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse>> LstFileFehlerStartEndeZeileNummerJeDateiNameDictFixed)
        {
          // In the final pass after all lines, the file is always present already, so nothing is
          // added to includeStates while its keys are being enumerated.
          if (!this.includeStates.ContainsKey(fileName))
          {
            IncludeState includeState = new IncludeState();
            includeState.SegmentStartLine = 0;
            includeState.SegmentStartAbsoluteLine = startLine;
            includeState.NextErrorIndex = 0;
            includeState.EndLine = endLine;
            this.includeStates.Add(fileName, includeState);
          }
          if (LstFileFehlerStartEndeZeileNummerJeDateiNameDictFixed != null && callerFileName != null)
          {
            if (LstFileFehlerStartEndeZeileNummerJeDateiNameDictFixed.ContainsKey(callerFileName))
            {
              // Relies on the caller's error list being sorted by FehlerZeile: the loop stops at
              // the first error at or beyond the include line, and later calls pick up from
              // NextErrorIndex.
              while (this.includeStates[callerFileName].NextErrorIndex < LstFileFehlerStartEndeZeileNummerJeDateiNameDictFixed[callerFileName].Count && LstFileFehlerStartEndeZeileNummerJeDateiNameDictFixed[callerFileName][this.includeStates[callerFileName].NextErrorIndex].FehlerZeile < callerLine)
              {
                IncludeState callerState = this.includeStates[callerFileName];
                int errorIndex = this.includeStates[callerFileName].NextErrorIndex;
                LstFileFehlerStartEndeZeileNummerJeDateiNameDictFixed[callerFileName][errorIndex].FehlerZeileInsgesamt = callerState.SegmentStartAbsoluteLine - callerState.SegmentStartLine + LstFileFehlerStartEndeZeileNummerJeDateiNameDictFixed[callerFileName][errorIndex].FehlerZeile;
                this.includeStates[callerFileName].NextErrorIndex++;
              }
              // The caller's next segment resumes after the include line and after the included
              // text; the final pass uses int.MaxValue - 1, so this + 1 cannot overflow.
              this.includeStates[callerFileName].SegmentStartLine = callerLine + 1;
              this.includeStates[callerFileName].SegmentStartAbsoluteLine = endLine;
            }
          }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddCallPositions(string fileKey, int startLineInFile, int absoluteStart, int absoluteEnd)
        {
          // Reads the entry, adds to its three lists together so that index k in each describes
          // the same include, and stores the entry back under the same key.
          GmsManager.FilPositionenInDateiStruct filPositionenInDateiStruct = this.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG[fileKey];
          filPositionenInDateiStruct.PositionenCallsInDateiStartListe.Add(startLineInFile);
          filPositionenInDateiStruct.PositionenCallsAbsolutStartListe.Add(absoluteStart);
          filPositionenInDateiStruct.PositionenCallsAbsolutEndeListe.Add(absoluteEnd);
          this.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG[fileKey] = filPositionenInDateiStruct;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddFilePosition(
          string KeyCallDateiName,
          string callDateiName,
          int lineIndex,
          int positionCall,
          int positionEnde)
        {
          GmsManager.FilPositionenInDateiStruct filPositionenInDateiStruct = new GmsManager.FilPositionenInDateiStruct();
          filPositionenInDateiStruct.PositionCall = positionCall;
          filPositionenInDateiStruct.PositionEnde = positionEnde;
          filPositionenInDateiStruct.PositionenCallsInDateiStartListe = new List<int>();
          filPositionenInDateiStruct.PositionenCallsAbsolutStartListe = new List<int>();
          filPositionenInDateiStruct.PositionenCallsAbsolutEndeListe = new List<int>();
          filPositionenInDateiStruct.CalledByDateiName = callDateiName;
          // Called only for a file not yet in the dictionary, so Add cannot hit a duplicate key;
          // the line index keeps the first file registered for it.
          this.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG.Add(KeyCallDateiName, filPositionenInDateiStruct);
          if (!this.fileNameByLineIndex.ContainsKey(lineIndex))
            this.fileNameByLineIndex.Add(lineIndex, KeyCallDateiName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessLstLine(string lin,
                                    string dumpPath,
                                    string assemblyName,
                                    Dictionary<string, System.Collections.Generic.List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse>> LstFileFehlerStartEndeZeileNummerJeDateiNameDictFixed,
                                    bool r_ActionAnalyzeErrorsIntensive,
                                    ref System.Collections.Generic.HashSet<string> outLstFileSourceFileCodeReferencedByTestCase)
        {
          try
          {
            if (lin.Length > 0)
            {
              // Strips the carriage return left when CRLF text is split on line feeds, so the path
              // taken from column 55 does not end in it.
              if (lin.EndsWith("\r"))
              {
                try
                {
                  lin = lin.Substring(0, lin.Length - 1);
                }
                catch (Exception ex)
                {
                  AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 1252", GmsManager.Severity.Normal, false);
                }
              }
              // A line shorter than 55 characters throws here; the outer catch logs it and the
              // line adds no entry to resolvedFileNames.
              string s = AppShell.PathTools.LLECCKFFJGPODBMDJBFJKMECNDMAIKDJGJDA(this.sourceFileCache, dumpPath, assemblyName, lin.Substring(55));
              if (s != null)
              {
                outLstFileSourceFileCodeReferencedByTestCase.Add(s);
                if (r_ActionAnalyzeErrorsIntensive)
                {
                  // Only the intensive path applies this second conversion. The name stored for
                  // later parent lookups therefore depends on r_ActionAnalyzeErrorsIntensive.
                  s = AppShell.PathTools.GEJFCAIKEIJCDKPOBOHOHFMFLJPCLGELNPJG(dumpPath, assemblyName, s);
                  // Fixed columns, all 1-based in the text: own line number 0–5, parent line
                  // number 21–26, start line in parent 27–35, absolute start 36–44, absolute end
                  // 45–53. A parent field of 0 becomes -1, meaning a top-level file.
                  int lineIndex = int.Parse(lin.Substring(0, 6)) - 1;
                  int startLin = int.Parse(lin.Substring(27, 9)) - 1;
                  int absStart = int.Parse(lin.Substring(36, 9)) - 1;
                  int absEnd = int.Parse(lin.Substring(45, 9)) - 1;
                  int parentLineIndex = int.Parse(lin.Substring(21, 6)) - 1;
                  // The + 1 offsets the leading empty entry. This lines up only while each earlier
                  // non-empty line has added exactly one entry.
                  string parentFileName = this.resolvedFileNames[parentLineIndex + 1];
                  if (s != null && r_ActionAnalyzeErrorsIntensive)
                    this.UpdateErrorLineNumbers(s, parentFileName, absStart + 1, absEnd + 1, startLin + 1, LstFileFehlerStartEndeZeileNummerJeDateiNameDictFixed);
                  this.FileNamePerLine[lineIndex] = s;
                  if (s != null)
                  {
                    // A repeated file gets no line entry at its later occurrences, so lines naming
                    // such an occurrence as parent fail this test and are skipped.
                    if (parentLineIndex == -1 || this.fileNameByLineIndex.ContainsKey(parentLineIndex))
                    {
                      // Adds this include's position to the parent file's entry, using the
                      // parent's file line and the included text's absolute span.
                      if (this.fileNameByLineIndex.ContainsKey(parentLineIndex))
                        this.AddCallPositions(this.fileNameByLineIndex[parentLineIndex], startLin, absStart, absEnd);
                      if (!this.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG.ContainsKey(s))
                        this.AddFilePosition(s, parentLineIndex == -1 ? (string) null : this.fileNameByLineIndex[parentLineIndex], lineIndex, absStart, absEnd);
                    }
                  }
                }
              }
              // Null names are added as well, so that line numbers and indices stay aligned.
              this.resolvedFileNames.Add(s);
            }
          }
          catch (Exception ex)
          {
            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 4101", GmsManager.Severity.Normal, false);
          }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollectIncludingFiles(string targetFileName, string lin, string dumpPath, string assemblyName, ref Dictionary<string, int> callerStartLines)
        {
          try
          {
            if (lin.Length > 0)
            {
              if (lin.EndsWith("\r"))
              {
                try
                {
                  lin = lin.Substring(0, lin.Length - 1);
                }
                catch (Exception ex)
                {
                  AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 1252", GmsManager.Severity.Normal, false);
                }
              }
              string s = AppShell.PathTools.LLECCKFFJGPODBMDJBFJKMECNDMAIKDJGJDA(this.sourceFileCache, dumpPath, assemblyName, lin.Substring(55));
              if (s != null)
              {
                s = AppShell.PathTools.GEJFCAIKEIJCDKPOBOHOHFMFLJPCLGELNPJG(dumpPath, assemblyName, s);
                // Compares with == (exact ordinal match), unlike the dictionaries, which use
                // GmsManager.Base.stringComparer.
                if (s == targetFileName)
                {
                  int parentLineIndex = int.Parse(lin.Substring(21, 6)) - 1;
                  string parentFileName = this.resolvedFileNames[parentLineIndex + 1];
                  // Keeps only each parent's first include of the target; a top-level target
                  // resolves to the empty parent name and is ignored.
                  if (callerStartLines != null && !string.IsNullOrEmpty(parentFileName) && !callerStartLines.ContainsKey(parentFileName))
                  {
                    // Stored 0-based, as in the listing's start-line column minus one.
                    int startLin = int.Parse(lin.Substring(27, 9)) - 1;
                    callerStartLines.Add(parentFileName, startLin);
                  }
                }
              }
              // Entries mirror ProcessLstLine so parent indices resolve the same way, though both
              // conversions are always applied here.
              this.resolvedFileNames.Add(s);
            }
          }
          catch (Exception ex)
          {
            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 4101", GmsManager.Severity.Normal, false);
          }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IAFLCKOHKCHNCBDFLLLEMIOBPHGFGPKJPIDG(
          ref DoWorkEventArgs e,
          string FileLstLog,
          string dumpPath,
          string assemblyName,
          Dictionary<string, System.Collections.Generic.List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse>> LstFileFehlerStartEndeZeileNummerJeDateiNameDictFixed,
          bool r_ActionAnalyzeErrorsIntensive,
          out System.Collections.Generic.HashSet<string> outLstFileSourceFileCodeReferencedByTestCase)
        {
          // Outputs and state are reset on every call, so results never mix between listings.
          outLstFileSourceFileCodeReferencedByTestCase = new HashSet<string>(GmsManager.Base.stringComparer);
          this.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG = new Dictionary<string, GmsManager.FilPositionenInDateiStruct>(GmsManager.Base.stringComparer);
          this.includeStates = new Dictionary<string, IncludeState>(GmsManager.Base.stringComparer);
          this.resolvedFileNames = new List<string>()
          {
            string.Empty
          };
          this.fileNameByLineIndex = new Dictionary<int, string>();
          string[] array;
          // A listing that cannot be read returns false, leaving the outputs new and empty.
          if (!TextEditing.DocumentTab.PIDHKMFFLPDGOHDIMOBHONFNPEJDNGMHLBEF(FileLstLog, out array))
            return false;
          // Sized to the listing's line count, which assumes the line-number column never exceeds
          // it.
          this.FileNamePerLine = new string[array.Length];
          for (int i = 0; i < array.Length; ++i)
          {
            // On cancellation the method reports success and leaves the results partly filled;
            // PAEMFHEHNIDGNMDIMPDKAOILEDOKIKJBPAOD is not rebuilt in that case.
            if (e.Cancel)
              return true;
            this.ProcessLstLine(array[i], dumpPath, assemblyName, LstFileFehlerStartEndeZeileNummerJeDateiNameDictFixed, r_ActionAnalyzeErrorsIntensive, ref outLstFileSourceFileCodeReferencedByTestCase);
          }
          // Errors after a file's last include, or in a file that includes none, lie in the
          // file's last segment; no further include converts them, so each file converts them
          // here as the caller of an include past its last line.
          foreach (string fileName in this.includeStates.Keys)
            this.UpdateErrorLineNumbers(fileName, fileName, 0, 0, int.MaxValue - 1, LstFileFehlerStartEndeZeileNummerJeDateiNameDictFixed);
          // AddFilePosition runs at most once per file, so each file appears under one line index
          // and the inverse is exact.
          this.PAEMFHEHNIDGNMDIMPDKAOILEDOKIKJBPAOD = new Dictionary<string, int>();
          foreach (KeyValuePair<int, string> keyValuePair in this.fileNameByLineIndex)
          {
            if (!this.PAEMFHEHNIDGNMDIMPDKAOILEDOKIKJBPAOD.ContainsKey(keyValuePair.Value))
              this.PAEMFHEHNIDGNMDIMPDKAOILEDOKIKJBPAOD.Add(keyValuePair.Value, keyValuePair.Key);
          }
          // Released after use; the next run recreates it before any line is processed.
          this.fileNameByLineIndex = (Dictionary<int, string>) null;
          return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FindIncludingFiles(
          string FileLstLog,
          string file_analyzeStatsLog,
          string dumpPath,
          string assemblyName,
          out Dictionary<string, int> outAuProGurDictFixed)
        {
          // Maps each file that includes file_analyzeStatsLog to the 0-based line of its first
          // include of it.
          outAuProGurDictFixed = new Dictionary<string, int>(GmsManager.Base.stringComparer);
          try
          {
            string[] array;
            if (!TextEditing.DocumentTab.PIDHKMFFLPDGOHDIMOBHONFNPEJDNGMHLBEF(FileLstLog, out array))
              return;
            // Starts resolvedFileNames afresh with its one empty entry, as IAFLCKOHKCHNCBDFLLLEMIOBPHGFGPKJPIDG does,
            // so parent indices line up with the lines of this file.
            this.resolvedFileNames = new List<string>()
            {
              string.Empty
            };
            // Any exception ends the scan silently, leaving the entries gathered so far.
            for (int index = 0; index < array.Length; ++index)
              this.CollectIncludingFiles(file_analyzeStatsLog, array[index], dumpPath, assemblyName, ref outAuProGurDictFixed);
          }
          catch (Exception)
          {
          }
        }

        /// <summary>
        /// Conversion cursor for one file's errors: the file line and absolute line where its
        /// current uninterrupted segment begins, and the first error not yet converted.
        /// </summary>
        private class IncludeState
        {
          internal int EndLine;
          internal int SegmentStartLine;
          internal int SegmentStartAbsoluteLine;
          internal int NextErrorIndex;

          [MethodImpl(MethodImplOptions.NoInlining)]
          public IncludeState()
          {
            IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
          }
        }
    }
}
