/*
 * Opens a gdx file read-only and checks its size and a leading header marker. It then seeks past a
 * variable-length block to a trailer that must start with a second marker and holds a series of
 * 64-bit file offsets. Each offset is stored in a field and checked against the file length, and
 * the symbol offset must appear twice with the same value. When every check passes, three section
 * readers run in turn on the same open stream. Any failure sets
 * LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI, optionally logs a critical message and returns FileError.
 * A second method turns an index and count into throttled progress reports with a cancellation
 * check.
 */
using Ionic.Zlib;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.CompilerServices;

namespace GdxFileAccess
{
    partial class GdxReaderWriter
    {
        /// <summary>
        /// Validates the file named by filePath and reads its sections, returning none on success
        /// and FileError on any failed check or exception. showMessages only decides whether
        /// failures are also written to AppShell.ErrorLog; the LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI
        /// flag and the return value are set either way. Checks run strictly in nesting order, and
        /// the first one that fails ends the method, so later fields keep whatever values they had
        /// before the call.
        /// </summary>
        [SuppressMessage("Style", "IDE1006:Benennungsstile")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType FBJGCINLMJKOONOPEEEBNGDBBJLFAEIHLNBD(string filePath, string label, bool showMessages)
        {
            // Starts as the enum's default value; every branch below, including the catch, assigns
            // it again before the return.
            GmsManager.ErrorType result = new GmsManager.ErrorType();

            // Any exception from opening, seeking, reading or the section readers is caught below
            // and turned into FileError, so callers receive a result code rather than an
            // exception.
            try
            {
                #region initialize constants

                // Path and label are stored in fields before any check, so they hold the new
                // values even when the file is later rejected.
                LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC = filePath;
                JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM = label;

                // The length is taken once here and used as the upper bound for every size and
                // offset check that follows.
                long fileLength = new System.IO.FileInfo(filePath).Length;

                #endregion initialize constants

                // Read access with FileShare.Read lets other readers open the file at the same
                // time, and the buffer size comes from the FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH
                // field.
                using (var file = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read, FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH, System.IO.FileOptions.Asynchronous))
                {
                    // The fixed 114-byte header is read in one call; its last byte later gives the
                    // length of the block that follows it.
                    byte[] buf = new byte[114];
                    byte[] headerMarker, endMarker;
                    long position;
                    int blockLength;

                    // A file shorter than the header cannot hold it, so it is rejected before any
                    // read is made.
                    if (fileLength < buf.Length)
                    {
                        LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                        if (showMessages)
                            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                                null, "Error: File " + filePath + "\r\nis too short to be a gdx file.", GmsManager.Severity.critical, true);
                        result = GmsManager.ErrorType.FileError;
                    }
                    else
                    {
                        #region Read in and check signature

                        file.Read(buf, 0, buf.Length);

                        // The marker's byte count is half the character length of
                        // BCEEBKABAMPFIGNIIFFEIJOOHDGJLBADJAAE, and the leading bytes are compared
                        // after BytesToString turns them back into text.
                        headerMarker = new byte[BCEEBKABAMPFIGNIIFFEIJOOHDGJLBADJAAE.Length / 2];
                        Array.Copy(buf, headerMarker, headerMarker.Length);

                        #endregion

                        if (BytesToString(headerMarker, true) != BCEEBKABAMPFIGNIIFFEIJOOHDGJLBADJAAE)
                        {
                            LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                            if (showMessages)
                                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                                    null, "Error in File " + filePath + "\r\n GDX Header not recognized.", GmsManager.Severity.critical, true);
                            result = GmsManager.ErrorType.FileError;
                        }
                        else
                        {
                            // The 32-bit value right after the header marker chooses the zlib
                            // level: 1 sets Level5, and any other value leaves
                            // HGGCGIIIFHOIDJDEILKFOCDGNJLDOECCNCMH unchanged.
                            position = BCEEBKABAMPFIGNIIFFEIJOOHDGJLBADJAAE.Length / 2;
                            if (ReadInt32(buf, ref position) == 1)
                            {
                                HGGCGIIIFHOIDJDEILKFOCDGNJLDOECCNCMH = Ionic.Zlib.CompressionLevel.Level5;
                            }

                            NIEJNLBGNDJCLBLIFBPBCDLNJJLIGKEOEJDD(buf);

                            // The last header byte, at index 113, gives a block length that is
                            // added to the position ReadByte leaves behind. The 52-byte trailer is
                            // then read from the resulting offset.
                            position = buf.Length - 1;
                            blockLength = ReadByte(buf, ref position);
                            buf = new byte[52];
                            position += blockLength;

                            // The whole 52-byte trailer must fit inside the file; otherwise the
                            // file is rejected as too short before seeking.
                            if (fileLength < position + buf.Length)
                            {
                                LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                                if (showMessages)
                                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                                        null, "Error: File " + filePath + "\r\ntoo short to be a gdx file.", GmsManager.Severity.critical, true);
                                result = GmsManager.ErrorType.FileError;
                            }
                            else
                            {
                                file.Seek(position, SeekOrigin.Begin);
                                // Records the stream offset just past the trailer marker, where
                                // the trailer's first 64-bit value begins.
                                CFAEDEEBNBJNKCFOHHEIMCBLKJBOMOJGNEPM = (int)file.Position + FPMNOPEJNKMFNNBEJIEIMMFMDMOPBKGMODBN.Length / 2;

                                file.Read(buf, 0, buf.Length);

                                endMarker = new byte[FPMNOPEJNKMFNNBEJIEIMMFMDMOPBKGMODBN.Length / 2];
                                Array.Copy(buf, endMarker, endMarker.Length);

                                // The trailer must begin with the text of
                                // FPMNOPEJNKMFNNBEJIEIMMFMDMOPBKGMODBN, and its byte count is
                                // taken the same way as for the header marker.
                                if (BytesToString(endMarker, true) != FPMNOPEJNKMFNNBEJIEIMMFMDMOPBKGMODBN)
                                {
                                    LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                                    if (showMessages)
                                        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                                            null, "Error in File " + filePath + "\r\nGDX Header not recognized.", GmsManager.Severity.critical, true);
                                    result = GmsManager.ErrorType.FileError;
                                }
                                else
                                {
                                    // The trailer's 64-bit offsets are read one after another from
                                    // just past the marker, each moving position forward. Each
                                    // offset is checked against the file length before the next is
                                    // read.
                                    position = FPMNOPEJNKMFNNBEJIEIMMFMDMOPBKGMODBN.Length / 2;
                                    BIBHDBMDEMPHNPNJFICMOJLGJLOAPFOKAAPC = ReadInt64(buf, ref position);

                                    if (BIBHDBMDEMPHNPNJFICMOJLGJLOAPFOKAAPC > fileLength)
                                    {
                                        LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                                        if (showMessages)
                                            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                                                null, "Error in File " + filePath + "\r\nSymbol pointer behind file length.", GmsManager.Severity.critical, true);
                                        result = GmsManager.ErrorType.FileError;
                                    }
                                    else
                                    {
                                        CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL = ReadInt64(buf, ref position);

                                        if (CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL > fileLength)
                                        {
                                            LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                                            if (showMessages)
                                                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                                                    null, "Error in File " + filePath + "\r\nUEL pointer behind file length.", GmsManager.Severity.critical, true);
                                            result = GmsManager.ErrorType.FileError;
                                        }
                                        else
                                        {
                                            ELKFPIMPJOOCPADMHPBMCNIGNOGFJNEHPECD = ReadInt64(buf, ref position);

                                            if (ELKFPIMPJOOCPADMHPBMCNIGNOGFJNEHPECD > fileLength)
                                            {
                                                LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                                                if (showMessages)
                                                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                                                        null, "Error in File " + filePath + "\r\nSettings pointer behind file length.", GmsManager.Severity.critical, true);
                                                result = GmsManager.ErrorType.FileError;
                                            }
                                            else
                                            {
                                                JJIPKLOEEOMMMLKFNKAECKHNDILNCPCIKABJ = ReadInt64(buf, ref position);

                                                if (JJIPKLOEEOMMMLKFNKAECKHNDILNCPCIKABJ > fileLength)
                                                {
                                                    LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                                                    if (showMessages)
                                                        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                                                            null, "Error in File " + filePath + "\r\nAcronym pointer behind file length.", GmsManager.Severity.critical, true);
                                                    result = GmsManager.ErrorType.FileError;
                                                }
                                                else
                                                {
                                                    IMILLKIJHFCGFMBGMNLFOMGMGMGFIOIEFOOJ = ReadInt64(buf, ref position);

                                                    if (IMILLKIJHFCGFMBGMNLFOMGMGMGFIOIEFOOJ > fileLength)
                                                    {
                                                        LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                                                        if (showMessages)
                                                            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                                                                null, "Error in File " + filePath + "\r\nSymbol pointer behind file length.", GmsManager.Severity.critical, true);
                                                        result = GmsManager.ErrorType.FileError;
                                                    }
                                                    else
                                                    {
                                                        // The second symbol offset in the trailer must equal
                                                        // the first one read at the top of the trailer; any
                                                        // difference rejects the file even when both lie
                                                        // inside it.
                                                        if (IMILLKIJHFCGFMBGMNLFOMGMGMGFIOIEFOOJ != BIBHDBMDEMPHNPNJFICMOJLGJLOAPFOKAAPC)
                                                        {
                                                            LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                                                            if (showMessages)
                                                                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                                                                    null, "Error in File " + filePath + "\r\nSymbol pointer error.", GmsManager.Severity.critical, true);
                                                            result = GmsManager.ErrorType.FileError;
                                                        }
                                                        else
                                                        {
                                                            DJNNCPJNDGMPEOAFIIPKAKOPMBHJNCOMMCCG = ReadInt64(buf, ref position);

                                                            if (DJNNCPJNDGMPEOAFIIPKAKOPMBHJNCOMMCCG > fileLength)
                                                            {
                                                                LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                                                                if (showMessages)
                                                                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                                                                        null, "Error in File " + filePath + "\r\nDomain pointer behind file length.", GmsManager.Severity.critical, true);
                                                                result = GmsManager.ErrorType.FileError;
                                                            }
                                                            else
                                                            {
                                                                // Three readers run in a fixed order on the open
                                                                // stream and stop at the first nonzero result. The
                                                                // first gets the symbol and settings offsets,
                                                                // ReadDomains the domain offset, and the last the
                                                                // UEL and acronym offsets. ReadDomains receives the
                                                                // count BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN has at
                                                                // the moment it is called, after the first reader
                                                                // has run.
                                                                if ((int)KFPEIDFOFHBOLALPCCJJDHEEGFCIKIEGIJOG(file, BIBHDBMDEMPHNPNJFICMOJLGJLOAPFOKAAPC, ELKFPIMPJOOCPADMHPBMCNIGNOGFJNEHPECD) != 0)
                                                                {
                                                                    result = GmsManager.ErrorType.FileError;
                                                                }
                                                                else if ((int)ReadDomains(file, DJNNCPJNDGMPEOAFIIPKAKOPMBHJNCOMMCCG, BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Count) != 0)
                                                                {
                                                                    result = GmsManager.ErrorType.FileError;
                                                                }
                                                                else if ((int)LADJMGEOPBOAMOAEJCMHJEFCJAJACPBODHNK(file, CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL, JJIPKLOEEOMMMLKFNKAECKHNDILNCPCIKABJ) != 0)
                                                                {
                                                                    result = GmsManager.ErrorType.FileError;
                                                                }
                                                                else
                                                                {
                                                                    // Only reached when every size, marker and offset
                                                                    // check and all three readers succeed.
                                                                    result = GmsManager.ErrorType.none;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Exceptions are handled like the explicit checks: the flag is set, the exception
                // goes to the log when showMessages is true, and FileError is returned.
                LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                if (showMessages)
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                        exc, "Error reading file " + filePath + ".", GmsManager.Severity.critical, true);
                result = GmsManager.ErrorType.FileError;
            }
            return result;
        }

        [SuppressMessage("Style", "IDE1006:Benennungsstile")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NIEJNLBGNDJCLBLIFBPBCDLNJJLIGKEOEJDD(byte[] buffer)
        {
        }

        /// <summary>
        /// Returns false only when cancellation is pending at a moment a report would be due;
        /// otherwise returns true so the caller's loop can go on.
        /// </summary>
        [SuppressMessage("Style", "IDE1006:Benennungsstile")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ENMODMILAOIGLJMOFMHFLMDABCIELJKLABHD(int index, int count)
        {
            int i;

            // Turns the index into a whole percentage of the last index. For example, index 49
            // with count 101 gives 49 / 100 * 100 = 49.
            i = (int)((float)index / (count - 1) * 100f);

            // Reports only when the percentage has grown by at least two points since the last
            // report. With 40 last reported, 41 is skipped, while 42 is reported and stored.
            // Cancellation is therefore checked only at these steps.
            if (i >= HLOLMMOBKOEBNKACLKGLNAEBKBFKDJECMFHC + 2)
            {
                if (DEBCAFODNGCPOEDKLDPDKLGBMHLMIBKEGBCE.CancellationPending)
                    return false;
                DEBCAFODNGCPOEDKLDPDKLGBMHLMIBKEGBCE.ReportProgress(i);

                // Storing the reported value sets the baseline that the next two-point step is
                // measured from.
                HLOLMMOBKOEBNKACLKGLNAEBKBFKDJECMFHC = i;
            }

            return true;
        }
    }
}
