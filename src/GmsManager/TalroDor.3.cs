#region

using System;
using System.Collections.Generic;
using System.Linq;
using GmsManager;

#endregion
namespace GmsManager
{
  /// <summary>
  /// Collects the bracket and comma positions of a loop header, with lines stored relative to the
  /// enclosing block's start line.
  /// </summary>
  internal class TalroDor : PrepareParam
  { LoopInformationenStruct _loopInformationenStruct;private Tuple<int, int> _returnParamList;
    private Tuple<int, int> _putDeclarationBegin;
    private Tuple<int, int> _loopConditionVariables;
    private char _os;
    

    internal LoopInformationenStruct LoopInformationen
    {
      get { return _loopInformationenStruct; }
    }

    private void     ShiftTuple(ref Tuple<int, int> tuple)
    {
      if (tuple.Item1 != -1) tuple = new Tuple<int, int>(tuple.Item1 - _returnParamList.Item1, tuple.Item2);
    }

    /// <summary>
    /// The counter is passed by ref so nesting depth carries across lines. Returns true past the
    /// last line, and resets cursorPos to 0 so the next line is scanned from its start.
    /// </summary>
    private bool     Find_Closing_Sign(int cursorLine, ref int cursorPos, char openingSign, char closingSign, ref int openingSignCounter)
    {
      if (cursorLine >= _curDocText.Count)
        return true;

      List<int> codePositions = _codePositions[cursorLine];
      if (codePositions.Count == 0)
        return false;

      for (int index = 0; index < codePositions.Count; index++)
      {
        int charPos = codePositions[index];
        if (charPos >= cursorPos)
        {
          char c = _curDocText[cursorLine][charPos];
          if (c == openingSign)
          {
            openingSignCounter++;
          }
          else if (c == closingSign)
          {
            openingSignCounter--;
          }
        }
        // Checked after every position, so the caller must start the counter at 1 for the
        // already-consumed opening sign.
        if (openingSignCounter == 0)
        {
          cursorPos = charPos;
          return true;
        }
      }
      cursorPos = 0;
      return false;
    }

    private LoopInformationenStruct CreateLoopInformation()
    {
      // Unset positions default to the document's line count and column 0. These defaults are not
      // made block-relative.
      if (_loopConditionVariables == null)
        _loopConditionVariables = new Tuple<int, int>(_curDocText.Count, 0);
      if (_putDeclarationBegin == null)
        _putDeclarationBegin = new Tuple<int, int>(_curDocText.Count, 0);
      if (_paramListBegin == null) _paramListBegin = new Tuple<int, int>(_curDocText.Count, 0);
      if (_paramListEnd == null) _paramListEnd = new Tuple<int, int>(_curDocText.Count, 0);
      if (_loopVariables == null) _loopVariables = new string[0];

      _loopInformationenStruct = new LoopInformationenStruct(_returnParamList, _putDeclarationBegin, _paramListBegin, _paramListEnd, _loopConditionVariables, _os, _loopVariables);
      return _loopInformationenStruct;
    }

    internal LoopInformationenStruct       FindDeclarationBegin(Interpreter.DocCursor doccursor, int cursorLine, int cursorPos)
    {
        _curDocText = doccursor.DocText;
        _settings = doccursor.Settings;
        _codePositions = doccursor.CodePositions;
        _stringRanges = doccursor.StringRanges;
        _docId = doccursor.GetInfo().DocId;
        _cursorLine = cursorLine;
        _cursorPos = cursorPos;
        _returnParamList = GetBlockOffset();
        // Reassigned so the search starts at the caller's position whatever GetBlockOffset left in
        // the field.
        _cursorPos = cursorPos;

        HashSet<char> openingSigns = new HashSet<char>();
        openingSigns.Add('(');
        openingSigns.Add('[');
        openingSigns.Add('{');

        if (!SearchTill(_curDocText, _codePositions, _stringRanges, ref _cursorLine, ref _cursorPos, out this._os, openingSigns, '\n'))
          return CreateLoopInformation();

        char closingSign = SignTables.ClosingSigns[_os];
        _paramListBegin = new Tuple<int, int>(_cursorLine - _returnParamList.Item1, _cursorPos);
        _cursorPos++;

        HashSet<char> pars = new HashSet<char>();
        pars.Add('(');
        pars.Add('[');
        pars.Add('{');
        pars.Add(',');

        char innerSign;
        if (!SearchTill(_curDocText, _codePositions, _stringRanges, ref _cursorLine, ref _cursorPos, out innerSign, pars, '\n'))
          return CreateLoopInformation();

        // With no inner bracket, the list end and the declaration start are both the comma.
        if (innerSign == ',')
        {
          _paramListEnd = new Tuple<int, int>(_cursorLine - _returnParamList.Item1, _cursorPos);
          _putDeclarationBegin = new Tuple<int, int>(_cursorLine - _returnParamList.Item1, _cursorPos);
        }
        else
        {
          char innerClosingSign = SignTables.ClosingSigns[innerSign];
          _paramListBegin = new Tuple<int, int>(_cursorLine - _returnParamList.Item1, _cursorPos);
          _cursorPos++;

          int os1 = 0;
          // Same-type brackets nest. The loop ends on the matching close with the cursor left on
          // it.
          while (os1 >= 0)
          {
            HashSet<char> innerSigns = new HashSet<char>();
            innerSigns.Add(innerSign);
            innerSigns.Add(innerClosingSign);

            char foundSign;
            if (!SearchTill(_curDocText, _codePositions, _stringRanges, ref _cursorLine, ref _cursorPos, out foundSign, innerSigns, '\n'))
              return CreateLoopInformation();

            if (foundSign == innerSign)
              os1++;
            else
              os1--;

            if (os1 >= 0)
              _cursorPos++;
          }
          _paramListEnd = new Tuple<int, int>(_cursorLine - _returnParamList.Item1, _cursorPos);

          HashSet<char> comma = new HashSet<char>();
          comma.Add(',');

          char foundComma;
          if (!SearchTill(_curDocText, _codePositions, _stringRanges, ref _cursorLine, ref _cursorPos, out foundComma, comma, '\n'))
            return CreateLoopInformation();

          _putDeclarationBegin = new Tuple<int, int>(_cursorLine - _returnParamList.Item1, _cursorPos);
        }

      try
      {
        CheckParamList(_returnParamList.Item1, _paramListBegin, _paramListEnd);
      }
      catch (Exception error)
      {
        // Failures here return null, unlike failed searches, which return a partly filled record.
        HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.bdv(error, "Error 4001", doccursor, Severity.Normal, false);
        return null;
      }
      _cursorPos++;

      try
      {
        int openingSignCounter = 1;
        while (!Find_Closing_Sign(_cursorLine, ref _cursorPos, _os, closingSign, ref openingSignCounter))
        {
          _cursorLine++;
        }
        // Running off the end yields line Count+1 after the offset is subtracted: with Count 50
        // and offset 10, the stored line is 51.
        if (_cursorLine == _curDocText.Count)
          _cursorLine += _returnParamList.Item1 + 1;
        _loopConditionVariables = new Tuple<int, int>(_cursorLine - _returnParamList.Item1, _cursorPos);
      }
      catch (Exception error)
      {
        HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.bdv(error, "Error 4002", doccursor, Severity.Normal, false);
        return null;
      }
      return CreateLoopInformation();
    }
  }
}
