/*
 * Handles dragging text within the editor canvas. ProcessDrop turns a hover or drop point into a
 * line and column and rejects points inside the current selection. On a real drop it fetches the
 * selected text and hands it to InsertDroppedText. InsertDroppedText works from the current mouse
 * position and inserts the text there. It removes the selected source range before the insert when
 * the target differs from the stored line and column, and after it otherwise. It collects undo
 * records into a fresh list, passes that list on at the end, and both methods log any exception
 * under their own error code.
 */
namespace EditorViews{
internal partial class EditorCanvas : Eto.Forms.Drawable{
/// <summary>
/// Called from ProcessDrop with non-empty text; it reads the pointer's screen position itself
/// rather than taking the drop point.
/// </summary>
internal void InsertDroppedText (string text){
try{
  bool blockMode;
  // Block mode is forced when the flag field is set; otherwise the document object's setting
  // decides.
  blockMode = 
JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD ? true :
MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO;
  Eto.Drawing.PointF origin;
  // Screen position of the canvas's top-left corner, subtracted from the cursor's screen position
  // to get canvas-local x and y.
  origin = PointToScreen (
new Eto.Drawing.Point(0, 0));
  int x, y, line, column;
  int startLine, endLine, startColumn, endColumn;
  int oldStartLine, oldEndLine, oldStartColumn, oldEndColumn;
  Eto.Drawing.Point cursor;
  bool result;
  bool inside;
  TextEditing.
  DocumentTab.
  UndoRecord undoItem;
  cursor = GmsManager.CursorKlasse.
Position;
  x = 
(int)(cursor.X - origin.X);
  cursor = GmsManager.CursorKlasse.
Position;
  y = 
(int)(cursor.Y - origin.Y);
  DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Activate();
  line = 
MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
KLKPHJMMLGODAMBHEJELLOCLHPCFJHPBKCIK (this,
IPFDMGNIHAMOFKLHKGPIPMFKDJENAPPMJNCC (y));
  // Clamping at 0 makes a pointer left of the text map to the first column.
  column = 
GmsManager.MathBase.Max (
BHBJCHNOECIODHBKIGDBIAALILDJPNJDHMBJ(x), 0);
  // Past the last line there is no text, so the column is reset; the text is appended at the
  // document's end further down.
  if (line >= 
KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO().Count) {
    column = 0;
  }
  // This selection is kept for the not-moved path, which deletes it after the insert.
  MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF (
blockMode, out oldStartLine, out oldEndLine, out oldStartColumn, out oldEndColumn);
  // When the pointer sits at the same x,y as the stored point, nothing is edited. The document's
  // selection fields are reset, with the column limited to the length of the line whose index
  // FMJOOPNDPMBLIMLILHDKEOHAAFDKHCGIGINE returns (0 for an empty document), and the method
  // returns.
  if (KJADLHMBMHLHLMAADNNFKAAOOOKABCFEFIPC.X == x &&
KJADLHMBMHLHLMAADNNFKAAOOOKABCFEFIPC.Y == y)
  {
    MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = line;
    MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = 
FMJOOPNDPMBLIMLILHDKEOHAAFDKHCGIGINE();
    MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = (
KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO().Count == 0 ? 0 :
GmsManager.MathBase.Min (column,
KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO()
[FMJOOPNDPMBLIMLILHDKEOHAAFDKHCGIGINE()].Length));
    MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = 
IJCJLCGOJMJGKHDOOGKNFLHJGOPLNBPHLGMM();
    MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = 
IJCJLCGOJMJGKHDOOGKNFLHJGOPLNBPHLGMM();
    PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
    return;
  }
  MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF (
blockMode, out startLine, out endLine, out startColumn, out endColumn);
  // Block mode tests a rectangle with inclusive lines and strict columns. Stream mode needs a
  // position strictly after the start and strictly before the end, so dropping on either edge
  // counts as outside.
  if (blockMode) {
    inside = 
line >= startLine && column > startColumn &&
line <= endLine && column < endColumn;
  }
  else {
    inside = 
(line > startLine || line == startLine && column > startColumn) &&
(line < endLine || line == endLine && column < endColumn);
  }
  // Dropping into the selection itself leaves the document unchanged.
  if (inside) {
    return;
  }
  AIDJHMIIFKHDOACALLDCODCDLAGKDLLGCHGE = false;
  // moved is true when the target differs from the stored line or column; it decides whether the
  // source range is deleted before the insert or after it.
  bool moved = 
HBECEBOPJCILHFMONPAEGEHDHJACGPICNKJJ != column;
  if (
FAFAJPNAGMDAOANEPNEIMMIACNFKJAHCCDIB != line) {
    moved = true;
  }
  MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF (
blockMode, out startLine, out endLine, out startColumn, out endColumn);
  // A fresh undo list; records holding two empty strings are added between the steps below.
  MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE =
new System.Collections.Generic.List<
TextEditing.
DocumentTab.
UndoRecord>();
  undoItem = 
new 
TextEditing.
DocumentTab.
UndoRecord(
);
  undoItem.
GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE = "";
  undoItem.
HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA = "";
  MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE.Add (undoItem);
  // For a target past the last line, a '\r' is inserted at the end of the last line, and the
  // target becomes the end of the then-last line.
  if (line >= 
KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO().Count)
  {
    MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB (
"\r", 
KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO().Count - 1,
KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO().Count - 1,
KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO()
[
KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO().Count - 1].Length,
KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO()
[
KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO().Count - 1].Length, 
false, false, 
GmsManager.ReplaceType.DragDrop, false, 
out 
result, false);
    undoItem = 
new 
TextEditing.
DocumentTab.
UndoRecord(
);
    undoItem.
GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE = "";
    undoItem.
HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA = "";
    MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE.Add (undoItem);
    line = 
KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO().Count - 1;
    column = 
KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO()
[
KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO().Count - 1].Length;
  }
  if (blockMode)
  {
    if ((startLine == line) &&
    (startColumn < column))
    {
      column = column - endColumn + startColumn;
    }
  }
  else if (endLine == line)
  {
    if (endColumn <= column)
    {
      column = column - endColumn + startColumn;
      line = line - endLine + startLine;
    }
  }
  else if (endLine < line)
  {
    // A target on a later line moves up by the number of line breaks inside the selection.
    line = line - endLine + startLine;
  }
  // Deleting the source first makes the adjusted target the insert point.
  if (moved) {
    MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL (
startLine, ref endLine,
startColumn, ref endColumn,
Eto.Forms.KeyEventRelEnum.Delete, blockMode, false,
GmsManager.ReplaceType.DragDrop, false, out 
result);
    undoItem = 
new 
TextEditing.
DocumentTab.
UndoRecord(
);
    undoItem.
GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE = "";
    undoItem.
HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA = "";
    MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE.Add (undoItem);
  }
  OBAMFAEIIAIOBANCEMMPOHKLGMCCHCKPEJKD = true;
  // The text goes in at a single point, with blockMode passed so the insert follows the same mode.
  MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB (
text, line, line, column, column, false, blockMode,
GmsManager.ReplaceType.DragDrop, false, out 
result, false);
  if (moved) {
    // The text uses '\r' as line separator; the segments give the new selection's line span and
    // end column.
    string[] lines = text.Split (new char[]{'\r'});
    MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = line;
    MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = line + lines.Length - 1;
    MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = column;
    // Block and single-line text end at column plus segment length. Multi-line stream text ends at
    // the last segment's length, so "ab\rcde" inserted at column 7 ends at column 3.
    if (blockMode) {
      MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = column + lines[0].Length;
    }
    else if (lines.Length == 1) {
      MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = column + lines[lines.Length - 1].Length;
    }
    else {
      MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = lines[lines.Length - 1].Length;
    }
    bool refresh = true;
    int caretLine = 
MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM;
    int caretColumn = 
MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
DCFLIKIGKINEBFKMECALDKIICPLPNCJEDKCK().Value;
    // caretLine and caretColumn are read from the document object just before and passed by ref.
    MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE (
HNCFIFCDEAIIAPAMLCAOBJBKAHIBBPDADNPP(), 
ref 
refresh, ref 
caretLine, true);
    MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG (
blockMode, ref 
caretColumn, true);
  }
  else {
    undoItem = 
new 
TextEditing.
DocumentTab.
UndoRecord(
);
    undoItem.
HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA = "";
    undoItem.
GICHPHLNLEPEMAKICNPEAFMBDJIMFEEOKCGE = "";
    MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE.Add (undoItem);
    // When not moved, the range captured before any edit is deleted after the insert.
    MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL (
oldStartLine, ref oldEndLine,
oldStartColumn, ref oldEndColumn,
Eto.Forms.KeyEventRelEnum.Delete, blockMode, false,
GmsManager.ReplaceType.DragDrop, false, out 
result);
  }
  // All undo records collected above are handed on together as one list.
  MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.
BDCLLHJJANBCIDKFHGPDLBIJHICDCGOPKMEK (
MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
PNCDMIGAAMBGMOHLJDILBLAEILDIPHDEJLNE, true);
}catch(System.Exception ep){
// Failures are logged with code 14400 and the document object, and the method returns normally.
AppShell.ErrorLog.bdt(
ep, 
"Error 14400", 
MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA(), 
GmsManager.Severity.Normal);
}
}

/// <summary>
/// Returns false for the OS file system, for refused hover points and on exceptions; line and
/// column stay -1 only when it returns before mapping.
/// </summary>
internal bool ProcessDrop (
Eto.Drawing.PointF location, out int line, out int column, bool drop){
  bool blockMode;
  blockMode = 
JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD ? true :
MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ();
  line = 
-1;
  column = 
-1;
  // line and column are already -1 here, so callers get no position.
  if (
GmsManager.Base.FileSystem == 
GmsManager.FileSystemEnum.OS) {
    return 
false;
  }
try{
  int startLine, endLine, startColumn, endColumn;
  bool inside;
  string text;
  line = 
MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
AMGNDFCIPABOKJHGJPIGMJBNEFNEBNNBGMIO (
this,
IPFDMGNIHAMOFKLHKGPIPMFKDJENAPPMJNCC (
(int)location.Y));
  column = 
BHBJCHNOECIODHBKIGDBIAALILDJPNJDHMBJ(
(int)location.X);
  MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF (
blockMode, out startLine, out endLine, out startColumn, out endColumn);
  // On hover in stream mode, points below the last line or beyond the end of their line are
  // refused.
  if ((!drop) && (!blockMode))
  {
    if (line >= KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO().Count)
    {
      return false;
    }
    if (column > KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO()[line].Length)
    {
      return false;
    }
  }
  if (blockMode) {
    inside = 
line >= startLine && column > startColumn &&
line <= endLine && column < endColumn;
  }
  else {
    inside = 
(line > startLine || line == startLine && column > startColumn) &&
(line < endLine || line == endLine && column < endColumn);
  }
  // Inside the selection, a hover is refused while a drop is reported as handled with no edit.
  if (inside) {
    return drop;
  }
  if (drop)
  {
    text = 
MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().
JIGKFAKCPEMJFFMMEEIBMEMAPEDAIFKGBBIN (blockMode, true, false);
    // An empty string leaves the document untouched, but the drop still counts as handled.
    if (text != "")
    {
      InsertDroppedText (text);
    }
    return true;
  }
  // An accepted hover sets this flag; InsertDroppedText clears it.
  AIDJHMIIFKHDOACALLDCODCDLAGKDLLGCHGE = true;
  return true;
}catch(System.Exception ep){
// Code 14401 marks failures here; control falls through to return false.
AppShell.ErrorLog.bdt(
ep, 
"Error 14401", 
MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA(), 
GmsManager.Severity.Normal);
}
return 
false;
}
}
}
