/*
 * Wraps a gdx object as a small state machine over one data file. The mode field records how the
 * file was last opened successfully, and state records which multi-call operation (reading,
 * writing or label registration) is in progress. Each Start method first calls SetMode, which ends
 * any pending operation and closes and reopens the same file by its stored name when the needed
 * access differs. The per-record methods work only while state matches their Start method;
 * otherwise they end the operation and fail. Most wrapped calls treat a 0 result from the gdx
 * object as failure, log the gdx error text and return ErrorType.FileError.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace GmsManager
{
    internal partial class OldGdxReader
    {
        /// <summary>
        /// Supplies Settings.Producer, which is passed as the producer text whenever SetMode
        /// reopens the file for writing or appending.
        /// </summary>
        private ManagerContext context;
        /// <summary>
        /// Does all the file work; IsDisposed treats a null reference here as disposed.
        /// </summary>
        private gdxcs gdx;
        /// <summary>
        /// Set only by the Open methods after a successful open, so a failed open keeps the
        /// previous value. SetMode compares against it to decide whether a reopen is needed.
        /// </summary>
        private GmsManager.GdxReadWriteAppend mode;
        /// <summary>
        /// Set by a Start method only when its gdx call succeeds, and reset to None by SetMode and
        /// the Finish methods.
        /// </summary>
        private OldGdxReader.ReaderState state;
        /// <summary>
        /// Set by Close; once true, FinishRead, FinishWrite and FinishRegister skip their gdx done
        /// calls and use -1 as the result.
        /// </summary>
        internal bool closed;
        /// <summary>
        /// Path from the latest Open call, stored before the open is attempted so SetMode can
        /// reopen the same file even after a failed open.
        /// </summary>
        private string fileName;

        /// <summary>
        /// None means no operation is open; each other member names an operation that SetMode must
        /// end before the file can be switched or another operation begun.
        /// </summary>
        internal enum ReaderState
        {
            None,
            ReadRaw,
            ReadMap,
            ReadSlice,
            WriteRaw,
            WriteMap,
            RegisterMap
        }

        /// <summary>
        /// Close, FinishRead, FinishWrite and FinishRegister check this before touching the gdx
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal bool IsDisposed() => this.gdx == null || this.gdx._disposed;

        /// <summary>
        /// Passes false, and Dispose(bool) returns at once for false, so garbage collection alone
        /// never closes the file or disposes the gdx object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ~OldGdxReader() => this.Dispose(false);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Dispose(bool disposing)
        {
            // The second call to Dispose, or any finalizer call, does nothing.
            if (this.IsDisposed() || !disposing)
                return;
            // An operation still in progress is ended and the file closed through Close. With
            // state None, Close is skipped and the gdx object is disposed directly.
            if (this.state != OldGdxReader.ReaderState.None)
                this.Close();
            if (this.gdx == null)
                return;
            this.gdx.Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReportError(string detail)
        {
            // The message is built from the gdx object's last error number turned into text by
            // gdxErrorStr; the caller's detail follows on a second line.
            int errnr = this.GetLastError();
            string errstr = "";
            this.gdx.gdxErrorStr(errnr, ref errstr);
            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Brateza Error: " + errstr + "\r\n" + detail, GmsManager.Severity.critical, true);
            // Passing the current mode makes SetMode end any pending operation and reset state but
            // reopen nothing, because every reopen branch requires the mode to change.
            this.SetMode(this.mode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReportError()
        {
            // Same as the overload above, without a detail line.
            int errnr = this.GetLastError();
            string errstr = "";
            this.gdx.gdxErrorStr(errnr, ref errstr);
            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Brateza Error: " + errstr, GmsManager.Severity.critical, true);
            this.SetMode(this.mode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetMode(
          GmsManager.GdxReadWriteAppend newMode)
        {
            // Ends whatever operation is open: FinishRead for the three read states, FinishWrite
            // for the two write states and gdxUELRegisterDone for registration. Their results are
            // ignored here.
            switch (this.state)
            {
                case OldGdxReader.ReaderState.ReadRaw:
                case OldGdxReader.ReaderState.ReadMap:
                case OldGdxReader.ReaderState.ReadSlice:
                    this.FinishRead();
                    break;
                case OldGdxReader.ReaderState.WriteRaw:
                case OldGdxReader.ReaderState.WriteMap:
                    this.FinishWrite();
                    break;
                case OldGdxReader.ReaderState.RegisterMap:
                    this.gdx.gdxUELRegisterDone();
                    break;
            }
            // Reset on every path, so a nested SetMode reached through ReportError finds nothing
            // left to finish and the recursion stops.
            this.state = OldGdxReader.ReaderState.None;
            // The open error number is discarded, and SetMode returns nothing; open failures are
            // logged inside the Open methods.
            int errNr = 0;
            // Reopens only when the access kind changes. For example, mode Append with newMode
            // Write keeps the open handle, while mode Read with newMode Append closes the file and
            // calls OpenAppend. Close, or any other value, matches no case and leaves the file as
            // it is.
            switch (newMode)
            {
                case GmsManager.GdxReadWriteAppend.Read:
                    if (this.mode != GmsManager.GdxReadWriteAppend.Read)
                    {
                        this.CloseFile();
                        this.OpenRead(this.fileName, ref errNr);
                    }
                    break;
                case GmsManager.GdxReadWriteAppend.Write:
                    if (this.mode != GmsManager.GdxReadWriteAppend.Write && this.mode != GmsManager.GdxReadWriteAppend.Append)
                    {
                        this.CloseFile();
                        // A file that was open for reading is reopened with OpenAppend, so its
                        // contents are kept. The producer text comes from the context settings.
                        if (this.mode == GmsManager.GdxReadWriteAppend.Read)
                            this.OpenAppend(this.fileName, this.context.Settings.Producer, ref errNr);
                        else
                            this.OpenWrite(this.fileName, this.context.Settings.Producer, ref errNr);
                    }
                    break;
                case GmsManager.GdxReadWriteAppend.Append:
                    if (this.mode != GmsManager.GdxReadWriteAppend.Write && this.mode != GmsManager.GdxReadWriteAppend.Append)
                    {
                        this.CloseFile();
                        this.OpenAppend(this.fileName, this.context.Settings.Producer, ref errNr);
                    }
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private GmsManager.ErrorType CloseFile()
        {
            // gdxClose returns nonzero on success.
            return this.gdx.gdxClose() != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType Close()
        {
            // Close matches no case in SetMode's second switch, so this call only ends a pending
            // operation. It runs before closed is set because the Finish methods skip their done
            // calls once closed is true.
            this.SetMode(GmsManager.GdxReadWriteAppend.Close);
            this.closed = true;
            // When the gdx object is already disposed, the file cannot be closed, so FileError is
            // returned without calling gdxClose.
            return this.IsDisposed() ? GmsManager.ErrorType.FileError : this.CloseFile();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int AcronymCount() => this.gdx.gdxAcronymCount();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType AcronymAdd(
          string name,
          string text,
          int acronymIndex)
        {
            // A 0 result means failure; the error is logged and any pending operation ended.
            if (this.gdx.gdxAcronymAdd(name, text, acronymIndex) == 0)
            {
                this.ReportError();
                return GmsManager.ErrorType.FileError;
            }
            return GmsManager.ErrorType.none;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType AcronymGetInfo(
          int number,
          ref string name,
          ref string text,
          ref int acronymIndex)
        {
            // number selects the acronym; name, text and acronymIndex are filled by the gdx call.
            if (this.gdx.gdxAcronymGetInfo(number, ref name, ref text, ref acronymIndex) == 0)
            {
                this.ReportError();
                return GmsManager.ErrorType.FileError;
            }
            return GmsManager.ErrorType.none;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType FinishRead()
        {
            int errnr;
            // Unlike the other Finish methods, this one logs nothing. When disposed or closed the
            // result is -1, which maps to none, so only a 0 from gdxDataReadDone gives FileError.
            if (this.IsDisposed())
                errnr = -1;
            else if (!this.closed)
                errnr = this.gdx.gdxDataReadDone();
            else
                errnr = -1;
            this.state = OldGdxReader.ReaderState.None;
            return errnr == 0 ? GmsManager.ErrorType.FileError : GmsManager.ErrorType.none;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType ReadRaw(
          ref int[] keys,
          ref double[] values,
          ref int dimFirst)
        {
            // Valid only after a successful ReadRawStart. A call in any other state ends the read
            // and fails, so the caller must begin again with ReadRawStart.
            if (this.state != OldGdxReader.ReaderState.ReadRaw)
            {
                this.FinishRead();
                return GmsManager.ErrorType.FileError;
            }
            int num = this.gdx.gdxDataReadRaw(ref keys, ref values, ref dimFirst);
            if (num == 0)
                this.ReportError();
            return num != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType ReadRawStart(
          int symbolNr,
          ref int recordCount)
        {
            // Switches to read access, which ends any pending operation and may close and reopen
            // the file first.
            this.SetMode(GmsManager.GdxReadWriteAppend.Read);
            int num = this.gdx.gdxDataReadRawStart(symbolNr, ref recordCount);
            if (num == 0)
                this.ReportError();
            else
                this.state = OldGdxReader.ReaderState.ReadRaw;
            return num != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType ReadSliceStart(
          int symbolNr,
          ref int[] elementCounts)
        {
            // Same sequence as ReadRawStart; elementCounts is filled by the gdx call.
            this.SetMode(GmsManager.GdxReadWriteAppend.Read);
            int num = this.gdx.gdxDataReadSliceStart(symbolNr, ref elementCounts);
            if (num == 0)
                this.ReportError();
            else
                this.state = OldGdxReader.ReaderState.ReadSlice;
            return num != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType FinishWrite()
        {
            // As in FinishRead, a disposed or closed reader gives -1, which maps to none; here a 0
            // from gdxDataWriteDone is also logged.
            int errnr = this.IsDisposed() || this.closed ? -1 : this.gdx.gdxDataWriteDone();
            // Cleared before ReportError so that the SetMode inside it finds no operation to
            // finish and does not call back into this method.
            this.state = OldGdxReader.ReaderState.None;
            if (errnr == 0)
                this.ReportError();
            return errnr != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType WriteRaw(
          int[] keys,
          double[] values)
        {
            // Valid only after a successful WriteRawStart; otherwise the write is ended and the
            // call fails.
            if (this.state != OldGdxReader.ReaderState.WriteRaw)
            {
                this.FinishWrite();
                return GmsManager.ErrorType.FileError;
            }
            int num = this.gdx.gdxDataWriteRaw(keys, values);
            if (num == 0)
                this.ReportError();
            return num != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType WriteRawStart(
          string symbolName,
          string explanatoryText,
          int dimension,
          int symbolType,
          int userInfo)
        {
            // A file open for reading is reopened with OpenAppend by SetMode, so symbols already
            // in it are kept.
            this.SetMode(GmsManager.GdxReadWriteAppend.Write);
            int num = this.gdx.gdxDataWriteRawStart(symbolName, explanatoryText, dimension, symbolType, userInfo);
            if (num == 0)
                this.ReportError();
            else
                this.state = OldGdxReader.ReaderState.WriteRaw;
            return num != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType WriteMap(
          int[] keys,
          double[] values)
        {
            // Valid only after a successful WriteMapStart; otherwise the write is ended and the
            // call fails.
            if (this.state != OldGdxReader.ReaderState.WriteMap)
            {
                this.FinishWrite();
                return GmsManager.ErrorType.FileError;
            }
            int num = this.gdx.gdxDataWriteMap(keys, values);
            if (num == 0)
                this.ReportError();
            return num != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType WriteMapStart(
          string symbolName,
          string explanatoryText,
          int dimension,
          int symbolType,
          int userInfo)
        {
            // Same switch to write access as WriteRawStart, but it enters the WriteMap state.
            this.SetMode(GmsManager.GdxReadWriteAppend.Write);
            int num = this.gdx.gdxDataWriteMapStart(symbolName, explanatoryText, dimension, symbolType, userInfo);
            if (num == 0)
                this.ReportError();
            else
                this.state = OldGdxReader.ReaderState.WriteMap;
            return num != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType FinishRegister()
        {
            // Same pattern as FinishWrite: -1 when disposed or closed, and a logged FileError only
            // when gdxUELRegisterDone returns 0.
            int errnr = this.IsDisposed() || this.closed ? -1 : this.gdx.gdxUELRegisterDone();
            this.state = OldGdxReader.ReaderState.None;
            if (errnr == 0)
                this.ReportError();
            return errnr != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType RegisterMap(
          int userMap,
          string uel)
        {
            // Valid only after a successful RegisterMapStart; any other state ends registration
            // and fails.
            if (this.state != OldGdxReader.ReaderState.RegisterMap)
            {
                this.FinishRegister();
                return GmsManager.ErrorType.FileError;
            }
            int num = this.gdx.gdxUELRegisterMap(userMap, uel);
            if (num == 0)
                this.ReportError();
            return num != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType RegisterMapStart()
        {
            // Registration needs write access, so SetMode(Write) runs before the gdx start call.
            this.SetMode(GmsManager.GdxReadWriteAppend.Write);
            int num = this.gdx.gdxUELRegisterMapStart();
            if (num == 0)
                this.ReportError();
            else
                this.state = OldGdxReader.ReaderState.RegisterMap;
            return num != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType AddAlias(
          string firstIdentifier,
          string secondIdentifier)
        {
            // Returns FileError without logging while mode still holds the enum's default value,
            // the value it has before any Open method has succeeded.
            if (this.mode == default(GmsManager.GdxReadWriteAppend))
                return GmsManager.ErrorType.FileError;
            int num = this.gdx.gdxAddAlias(firstIdentifier, secondIdentifier);
            if (num == 0)
                this.ReportError();
            return num != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int ErrorString(int errorNumber, ref string message) => this.gdx.gdxErrorStr(errorNumber, ref message);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType GetDomain(
          int symbolNr,
          ref string[] domain,
          bool reportErrors)
        {
            // With reportErrors false, the caller can probe a symbol silently and still get
            // FileError on failure.
            if (this.mode == default(GmsManager.GdxReadWriteAppend))
                return GmsManager.ErrorType.FileError;
            int num = this.gdx.gdxSymbolGetDomainX(symbolNr, ref domain);
            if (reportErrors && num == 0)
                this.ReportError();
            return num != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType SetDomainX(
          int symbolNr,
          string[] domain)
        {
            // Only Write or Append mode is accepted. This method does not call SetMode, so in Read
            // mode it returns FileError without logging.
            if (this.mode != GmsManager.GdxReadWriteAppend.Write && this.mode != GmsManager.GdxReadWriteAppend.Append)
                return GmsManager.ErrorType.FileError;
            int num = this.gdx.gdxSymbolSetDomainX(symbolNr, domain);
            if (num == 0)
                this.ReportError();
            return num != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType SetDomain(string[] domain)
        {
            if (this.mode != GmsManager.GdxReadWriteAppend.Write && this.mode != GmsManager.GdxReadWriteAppend.Append)
                return GmsManager.ErrorType.FileError;
            // Unlike SetDomainX, no symbol number is passed to the gdx call.
            int num = this.gdx.gdxSymbolSetDomain(domain);
            if (num == 0)
                this.ReportError();
            return num != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType FindSymbol(
          string symbolName,
          ref int symbolNr,
          bool reportErrors)
        {
            // Returns FileError without logging until an Open method has set mode away from its
            // default.
            if (this.mode == default(GmsManager.GdxReadWriteAppend))
                return GmsManager.ErrorType.FileError;
            int num = this.gdx.gdxFindSymbol(symbolName, ref symbolNr);
            // With reportErrors false, a name that is not found gives FileError without a log
            // entry.
            if (reportErrors && num == 0)
                this.ReportError();
            return num != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType SymbolInfo(
          int symbolNr,
          ref string symbolName,
          ref int dimension,
          ref int symbolType,
          bool reportErrors)
        {
            if (this.mode == default(GmsManager.GdxReadWriteAppend))
                return GmsManager.ErrorType.FileError;
            // The name, dimension and type of symbolNr are filled by the gdx call; reportErrors
            // controls logging as in FindSymbol.
            int num = this.gdx.gdxSymbolInfo(symbolNr, ref symbolName, ref dimension, ref symbolType);
            if (reportErrors && num == 0)
                this.ReportError();
            return num != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType SymbolInfoX(
          int symbolNr,
          ref int recordCount,
          ref int userInfo,
          ref string explanatoryText)
        {
            if (this.mode == default(GmsManager.GdxReadWriteAppend))
                return GmsManager.ErrorType.FileError;
            // Unlike SymbolInfo, failures here are logged in every case.
            int num = this.gdx.gdxSymbolInfoX(symbolNr, ref recordCount, ref userInfo, ref explanatoryText);
            if (num == 0)
                this.ReportError();
            return num != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType SystemInfo(
          ref int symbolCount,
          ref int uelCount)
        {
            if (this.mode == default(GmsManager.GdxReadWriteAppend))
                return GmsManager.ErrorType.FileError;
            // Fills the file's symbol and label counts.
            int num = this.gdx.gdxSystemInfo(ref symbolCount, ref uelCount);
            if (num == 0)
                this.ReportError();
            return num != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType UelGet(
          int uelNr,
          ref string uel,
          ref int userMap)
        {
            if (this.mode == default(GmsManager.GdxReadWriteAppend))
                return GmsManager.ErrorType.FileError;
            // Fills the label text and user map number for uelNr.
            int num = this.gdx.gdxUMUelGet(uelNr, ref uel, ref userMap);
            if (num == 0)
                this.ReportError();
            return num != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType OpenAppend(
          string path,
          string producer,
          ref int errNr)
        {
            // Stored before the attempt, so a later SetMode reopens this path even if the open
            // fails.
            this.fileName = path;
            int num = this.gdx.gdxOpenAppend(path, producer, ref errNr);
            if (num == 0)
                this.ReportError("(OpenAppend) File: " + path);
            else
                this.mode = GmsManager.GdxReadWriteAppend.Append;
            return num != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType OpenWrite(
          string path,
          string producer,
          ref int errNr)
        {
            this.fileName = path;
            // Stored before the attempt, as in OpenAppend.
            int num = this.gdx.gdxOpenWrite(path, producer, ref errNr);
            if (num == 0)
                this.ReportError("(OpenWrite) File: " + path);
            else
                this.mode = GmsManager.GdxReadWriteAppend.Write;
            return num != 0 ? GmsManager.ErrorType.none : GmsManager.ErrorType.FileError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType OpenRead(
          string path,
          ref int errNr)
        {
            this.fileName = path;
            int num = 0;
            // Makes up to 600 attempts, sleeping 5 ms after each failure. A file that never opens
            // therefore costs 600 × 5 = 3000 ms of sleeping before the error is logged. errNr
            // keeps the code from the last attempt.
            for (int attempt = 0; num == 0 && attempt < 600; ++attempt)
            {
                num = this.gdx.gdxOpenRead(path, ref errNr);
                if (num == 0)
                    Thread.Sleep(5);
            }
            if (num == 0)
            {
                this.ReportError("(OpenRead) File: " + path);
                return GmsManager.ErrorType.FileError;
            }
            // Set only after an attempt succeeds.
            this.mode = GmsManager.GdxReadWriteAppend.Read;
            return GmsManager.ErrorType.none;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetLastError() => this.gdx.gdxGetLastError();
    }
}
