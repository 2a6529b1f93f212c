/*
 * Locates the parts of a loop header that starts at a cursor position in a highlighted document.
 * These parts are the first opening bracket after the cursor, the bracketed set or first item that
 * follows it, the comma after that item, and the bracket that closes the header. Positions are
 * stored as (line, column) tuples whose line is relative to the keyword's line, and the scan moves
 * the inherited CurrentLine/CurrentColumn cursor forward step by step. When a search step fails,
 * CreateLoopInformation fills any unset positions with defaults, so a partial header still gives a
 * result. Exceptions while reading set elements or matching the closing bracket are logged and
 * yield null.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using GmsManager;

#endregion
namespace SourceAnalysis
{
  internal class LoopHeaderScanner : SourceScanner
  { LoopInformationenStruct _loopInformationenStruct;private Tuple<int, int> _returnParamList;
    /// <summary>
    /// Position of the comma that ends the first item or bracketed set.
    /// </summary>
    private Tuple<int, int> _putDeclarationBegin;
    /// <summary>
    /// Position of the bracket that closes the header, matched against _os.
    /// </summary>
    private Tuple<int, int> _loopConditionVariables;
    /// <summary>
    /// The outer opening bracket character found first; its partner from KlammerPaare closes the
    /// header.
    /// </summary>
    private char _os;
    

    /// <summary>
    /// Returns the result cached by the last CreateLoopInformation call.
    /// </summary>
    internal LoopInformationenStruct DJKKHFIMBADAHPCMPMBDICHNMBKFIFIJONJL()
    {
      return _loopInformationenStruct;
    }

    /// <summary>
    /// Re-expresses a tuple's line relative to the keyword line; a line of -1 marks an unset
    /// position and is kept as is.
    /// </summary>
    private void     ShiftTuple(ref Tuple<int, int> tuple)
    {
      if (tuple.Item1 != -1) tuple = new Tuple<int, int>(tuple.Item1 - _returnParamList.Item1, tuple.Item2);
    }

    /// <summary>
    /// Scans the code positions of one line from cursorPos, counting nested opening and closing
    /// signs. It returns true with cursorPos on the sign that brings the counter to zero. It
    /// returns false so the caller advances a line, and returns true once the line index runs past
    /// the document, ending the caller's loop.
    /// </summary>
    private bool     Find_Closing_Sign(int cursorLine, ref int cursorPos, char openingSign, char closingSign, ref int openingSignCounter)
    {
      if (cursorLine >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
        return true;

      List<int> codePositions = FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI[cursorLine];
      if (codePositions.Count == 0)
        return false;

      for (int index = 0; index < codePositions.Count; index++)
      {
        int charPos = codePositions[index];
        if (charPos >= cursorPos)
        {
          char c = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[cursorLine][charPos];
          if (c == openingSign)
          {
            openingSignCounter++;
          }
          else if (c == closingSign)
          {
            openingSignCounter--;
          }
        }
        // Positions before cursorPos leave the counter unchanged, so only signs at or after the
        // cursor can end the search.
        if (openingSignCounter == 0)
        {
          cursorPos = charPos;
          return true;
        }
      }
      // The next line is then scanned from its first code position.
      cursorPos = 0;
      return false;
    }

    private LoopInformationenStruct CreateLoopInformation()
    {
      // Any position never found defaults to (line count, 0), one line past the document, so the
      // struct is always fully populated.
      if (_loopConditionVariables == null)
        _loopConditionVariables = new Tuple<int, int>(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count, 0);
      if (_putDeclarationBegin == null)
        _putDeclarationBegin = new Tuple<int, int>(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count, 0);
      if (StartPosition == null) StartPosition = new Tuple<int, int>(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count, 0);
      if (EndPosition == null) EndPosition = new Tuple<int, int>(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count, 0);
      if (SetElements == null) SetElements = new string[0];

      _loopInformationenStruct = new LoopInformationenStruct(_returnParamList, _putDeclarationBegin, StartPosition, EndPosition, _loopConditionVariables, _os, SetElements);
      return _loopInformationenStruct;
    }

    internal LoopInformationenStruct       CCPIECIMCDJLJDCBEFIIDOLHMJFOAPCCJEJJ(TextEditing.HighlightedDocumentTab doccursor, int cursorLine, int cursorPos)
    {
        // Take the document's line and position tables so the inherited search helpers work on
        // this tab.
        HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC = doccursor.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC;
        DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO = doccursor.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO;
        FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI = doccursor.FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI;
        AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG = doccursor.AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG;
        NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO = doccursor.NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO;
        CurrentLine = cursorLine;
        CurrentColumn = cursorPos;
        // The loop keyword's position is the block offset that all stored lines are relative to.
        _returnParamList = GetCurrentPosition();
        // Restore the column, since the keyword lookup is done and scanning must start at the
        // cursor.
        CurrentColumn = cursorPos;

        HashSet<char> openingSigns = new HashSet<char>();
        openingSigns.Add('(');
        openingSigns.Add('[');
        openingSigns.Add('{');

        if (!FindNextCharInLines(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC, FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI, AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG, ref CurrentLine, ref CurrentColumn, out this._os, openingSigns, '\n'))
          return CreateLoopInformation();

        char closingSign = GmsManager.BaseStatic.LibFunctions.KlammerPaare[_os];
        StartPosition = new Tuple<int, int>(CurrentLine - _returnParamList.Item1, CurrentColumn);
        CurrentColumn++;

        HashSet<char> pars = new HashSet<char>();
        pars.Add('(');
        pars.Add('[');
        pars.Add('{');
        pars.Add(',');

        char innerSign;
        if (!FindNextCharInLines(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC, FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI, AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG, ref CurrentLine, ref CurrentColumn, out innerSign, pars, '\n'))
          return CreateLoopInformation();

        // A comma before any bracket means the first item is plain; its end and the declaration
        // start both sit at the comma, and StartPosition stays on the outer bracket.
        if (innerSign == ',')
        {
          EndPosition = new Tuple<int, int>(CurrentLine - _returnParamList.Item1, CurrentColumn);
          _putDeclarationBegin = new Tuple<int, int>(CurrentLine - _returnParamList.Item1, CurrentColumn);
        }
        else
        {
          char innerClosingSign = GmsManager.BaseStatic.LibFunctions.KlammerPaare[innerSign];
          StartPosition = new Tuple<int, int>(CurrentLine - _returnParamList.Item1, CurrentColumn);
          CurrentColumn++;

          // Depth counter: for "[x,[y]]", '[' makes 1, ']' makes 0, and the final ']' makes -1,
          // ending the loop on the matching bracket.
          int os1 = 0;
          while (os1 >= 0)
          {
            HashSet<char> innerSigns = new HashSet<char>();
            innerSigns.Add(innerSign);
            innerSigns.Add(innerClosingSign);

            char foundSign;
            if (!FindNextCharInLines(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC, FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI, AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG, ref CurrentLine, ref CurrentColumn, out foundSign, innerSigns, '\n'))
              return CreateLoopInformation();

            if (foundSign == innerSign)
              os1++;
            else
              os1--;

            // Step past a sign only while still inside, so EndPosition lands on the matching
            // closing sign itself.
            if (os1 >= 0)
              CurrentColumn++;
          }
          EndPosition = new Tuple<int, int>(CurrentLine - _returnParamList.Item1, CurrentColumn);

          HashSet<char> comma = new HashSet<char>();
          comma.Add(',');

          char foundComma;
          if (!FindNextCharInLines(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC, FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI, AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG, ref CurrentLine, ref CurrentColumn, out foundComma, comma, '\n'))
            return CreateLoopInformation();

          _putDeclarationBegin = new Tuple<int, int>(CurrentLine - _returnParamList.Item1, CurrentColumn);
        }

      try
      {
        ReadSetElements(_returnParamList.Item1, StartPosition, EndPosition);
      }
      catch (Exception error)
      {
        AppShell.ErrorLog.bdv(error, "Error 4001", doccursor, Severity.Normal, false);
        return null;
      }
      // Move past the comma before looking for the header's closing bracket.
      CurrentColumn++;

      try
      {
        // Starts at 1 because the outer bracket _os is already open.
        int openingSignCounter = 1;
        while (!Find_Closing_Sign(CurrentLine, ref CurrentColumn, _os, closingSign, ref openingSignCounter))
        {
          CurrentLine++;
        }
        // When no closing sign is found before the end, the stored relative line becomes line
        // count + 1: the offset added here cancels the subtraction below.
        if (CurrentLine == HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
          CurrentLine += _returnParamList.Item1 + 1;
        _loopConditionVariables = new Tuple<int, int>(CurrentLine - _returnParamList.Item1, CurrentColumn);
      }
      catch (Exception error)
      {
        AppShell.ErrorLog.bdv(error, "Error 4002", doccursor, Severity.Normal, false);
        return null;
      }
      return CreateLoopInformation();
    }
  }
}
