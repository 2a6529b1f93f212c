/*
 * Pastes a rectangular block of values into a symbol's record store, and replays undo and redo
 * steps through the same path. The text-based paste entry first flattens the block into one name
 * column per dimension plus one value array. It then checks names in constrained dimensions
 * against their domains and hands the batch to ApplyRecords. ApplyRecords numbers the names, maps
 * them to positions and rejects duplicate keys, and MergeRecords binary-searches and updates
 * copies of the sorted key and value lists while recording one undo step. PublishChanges then
 * copies the results onto ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD, and UpdateDomainViews grows the
 * per-dimension views. State carried between these calls includes the pending name list
 * KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD, applyingUndoRedo and undoHistory, which the entry method
 * sets before anything else runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GmsManager;

namespace SymbolValues
{
  internal partial class SymbolValueTable
  {
    /// <summary>
    /// The per-symbol undo history that MergeRecords pushes a change step onto. The paste entry
    /// looks it up, creating it on first use, before each paste, so it is set before MergeRecords
    /// runs.
    /// </summary>
    AppShell.UndoHistory<VALDAREN.GdxTableGrid.ValueChangeStep> undoHistory;
    /// <summary>
    /// Set from the isUndoRedo argument on every paste and set to true on every replay. While it is
    /// true, MergeRecords keeps the value row's default as old value instead of reading the stored
    /// one, and pushes no change step, so replaying a step does not record another.
    /// </summary>
    bool applyingUndoRedo;

    /// <summary>
    /// Reports a duplicate when two neighbouring records, taken in textarrayIndices order, agree in
    /// every dimension whose column in fastKeyIndexList is non-null. It finds all duplicates only
    /// when that order puts equal keys next to each other, which is why ApplyRecords calls it after
    /// the record sort. Zero or one record never counts as a duplicate. The first pair found logs a
    /// critical error and returns true at once.
    /// </summary>
    bool NrRowsNeuEintragNeueZeichenHinzufuegenAndAlreadyExists(string[][] domainsArray, int domainsArrayLength, int[][] fastKeyIndexList, int[] textarrayIndices)
    {
      StringBuilder exceptionmessage;
      bool kontroll;
      int i;
      // k starts at 1 because each record is compared with the one before it.
      for (int k = 1; k < domainsArrayLength; k++)
      {
        kontroll = true;
        // The loop covers domainsArray.Length columns, including the attribute column when
        // present, so two values with the same keys but different attributes, say Level and Upper,
        // are not duplicates. It stops at the first column that differs.
        for (i = domainsArray.Length - 1; i >= 0 && kontroll; i--)
        {
          // A null column is skipped and so counts as equal.
          if (fastKeyIndexList[i] != null && fastKeyIndexList[i][textarrayIndices[k]] != fastKeyIndexList[i][textarrayIndices[k - 1]])
          {
            kontroll = false;
          }
        }
        if (kontroll)
        {
          exceptionmessage = new StringBuilder("Unfortunately you want to paste 2 Elements with identical keys:");
          AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, exceptionmessage.ToString(), GmsManager.Severity.critical, true);
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Flattens a pasted block into one value array plus one text column per dimension. PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO are
    /// ordered column-major over the paste block: for a 2x3 block, index = j*2 + i.
    /// </summary>
    internal void NrRowsCopyFreshSetup(string[][] colDomainTexts, string[][] rowDomainTexts, double[][] inputgedehntArray, out double[] copiedValuestemp,
      out string[][] gedehntesdomainsArraytemp)
    {
      int counttemp;
      int anzDims;
      bool[] fixedDomains;
      int[] domainPositions;
      string fixedName;
      // One slot per pasted cell: 3 outer arrays of 4 values each give 12 slots.
      copiedValuestemp = new double[inputgedehntArray.Length * inputgedehntArray[0].Length];
      // One text column per key dimension, plus one when
      // ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DGFDEIBHEAIKOPHHMIEOEEGHPOOOHDBCAAMO is set;
      // elsewhere in this code that extra column holds attribute names that are checked against
      // bratezaLMUpLoDict.
      anzDims = HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA + (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DGFDEIBHEAIKOPHHMIEOEEGHPOOOHDBCAAMO ? 1 : 0);
      gedehntesdomainsArraytemp = new string[anzDims][];
      for (int o = 0; o < anzDims; o++)
      {
        gedehntesdomainsArraytemp[o] = new string[copiedValuestemp.Length];
      }
      counttemp = 0;
      fixedDomains = HKKANIJFLLEKLFPGOMPNPOMFMAJOEMDFHPMH;
      domainPositions = NPHDAFJNLGGJEILIDMIFJFBGAJOMCBMGNNFC;
      // Dimensions flagged in HKKANIJFLLEKLFPGOMPNPOMFMAJOEMDFHPMH get one name in every slot.
      // That name is MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ at the key found at domainPositions[p],
      // read from the all-domain key list in ShowCombinationOfAllInDomain mode and from
      // LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG otherwise. A dimension that is also named in the row
      // or column maps below gets overwritten cell by cell.
      if (fixedDomains != null)
      {
        for (int p = 0; p < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; p++)
        {
          if (!fixedDomains[p])
          {
            continue;
          }
          fixedName = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ[ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ == GmsManager.ShowHideEnum.ShowCombinationOfAllInDomain
            ? ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH[p][domainPositions[p]]
            : ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[p][domainPositions[p]]];
          for (int s = 0; s < gedehntesdomainsArraytemp[0].Length; s++)
          {
            gedehntesdomainsArraytemp[p][s] = fixedName;
          }
        }
      }
      // The inner index j picks the row-dimension texts, the outer index i picks the
      // column-dimension texts, and counttemp advances with i fastest. With 3 outer arrays, cell
      // [2][1] lands in slot 1*3+2 = 5.
      for (int j = 0; j < inputgedehntArray[0].Length; j++)
      {
        for (int i = 0; i < inputgedehntArray.Length; i++)
        {
          for (int x = 0; x < IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE; x++)
          {
            // AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ maps each row dimension to its text column. The
            // EmptyName placeholder is stored as an empty string, so it is looked up as the empty
            // name.
            gedehntesdomainsArraytemp[AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ[x]][counttemp] = rowDomainTexts[x][j] == GmsManager.Base.EmptyName ? "" : rowDomainTexts[x][j];
          }
          for (int y = 0; y < EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP; y++)
          {
            // The same for column dimensions, mapped through CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.
            gedehntesdomainsArraytemp[CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM[y]][counttemp] = colDomainTexts[y][i] == GmsManager.Base.EmptyName ? "" : colDomainTexts[y][i];
          }
          copiedValuestemp[counttemp] = inputgedehntArray[i][j];
          counttemp = counttemp + 1;
        }
      }
    }

    /// <summary>
    /// Seeds one set per key dimension with that dimension's current keys from domainKeys. When
    /// texts has an extra attribute column, its set holds 0 through ValueRowCount-1, because slot 0
    /// keeps the array default 0: ValueRowCount 5 gives {0,1,2,3,4}. The result has texts.Length
    /// entries.
    /// </summary>
    private HashSet<int>[] CreateKeySets(int[][] domainKeys, string[][] texts)
    {
      HashSet<int>[] keySets = new HashSet<int>[texts.Length];
      int[] attributes;
      for (int e = 0; e < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; e++)
      {
        keySets[e] = new HashSet<int>(domainKeys[e]);
      }
      if (texts.Length > HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)
      {
        attributes = new int[ValueRowCount];
        for (int g = 1; g < ValueRowCount; g++)
        {
          attributes[g] = g;
        }
        keySets[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA] = new HashSet<int>(attributes);
      }
      return keySets;
    }

    /// <summary>
    /// Gives every record one key index per key dimension. Names known in KeyNamenDictOri keep
    /// their index, names already in newKeyNames reuse theirs, and any other name is appended with
    /// a number after keyBase. With keyBase 10 and an empty newKeyNames, pasting x, y, x yields 11,
    /// 12, 11. Each index also joins that dimension's set in keySets, and sortIndices is reset to
    /// the identity for the later sort. The attribute column is left to BuildKeyPositions.
    /// </summary>
    private void AssignKeyIndices(int anzahl, int keyBase, string[][] texts, ref HashSet<int>[] keySets, ref int[] sortIndices,
      ref Dictionary<string, int> newKeyNames, Dictionary<string, int> KeyNamenDictOri, out int[][] keyIndices)
    {
      keyIndices = new int[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA][];
      for (int i = 0; i < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; i++)
      {
        keyIndices[i] = new int[anzahl];
      }
      for (int m = 0; m < anzahl; m++)
      {
        sortIndices[m] = m;
        string[] recordTexts = new string[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA];
        for (int p = 0; p < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; p++)
        {
          recordTexts[p] = texts[p][m];
        }
        for (int r = 0; r < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; r++)
        {
          int index = -1;
          if (KeyNamenDictOri.ContainsKey(recordTexts[r]))
          {
            index = KeyNamenDictOri[recordTexts[r]];
          }
          else if (newKeyNames.ContainsKey(recordTexts[r]))
          {
            index = newKeyNames[recordTexts[r]];
          }
          else
          {
            // The new entry gets keyBase + 1 + the count before adding, which equals keyBase + the
            // count after adding, so the next line reads back the same number.
            newKeyNames.Add(recordTexts[r], keyBase + 1 + newKeyNames.Count);
            index = keyBase + newKeyNames.Count;
          }
          keyIndices[r][m] = index;
          if (!keySets[r].Contains(index))
          {
            keySets[r].Add(index);
          }
        }
      }
    }

    /// <summary>
    /// Returns the position of key in the enumeration order of keySets[dim], scanning from start. A
    /// key that is not found gives the last position, or -1 for an empty set.
    /// </summary>
    private int FindKeyPosition(int start, int dim, HashSet<int>[] keySets, int key)
    {
      int[] keys = keySets[dim].ToArray();
      for (int g = start; g < keys.Length; g++)
      {
        if (keys[g] == key)
        {
          return g;
        }
      }
      return keys.Length - 1;
    }

    /// <summary>
    /// Widens keySets[dim] to the dimension's full key list plus the pasted keys, and returns a
    /// lookup from key index to position in the widened set. The seed is
    /// NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH[dim], or LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[dim] when
    /// the former is null. An existing key (at most keyBase) missing from the seed is added and
    /// sets MEFGADEAJIMOJFDJEICMFOPPKNLAEOMEPFIB. The widened set replaces keySets[dim] in the
    /// caller's array.
    /// </summary>
    private int[] ExtendDomainKeys(int anzahl, int keyCountWithNew, int keyBase, int dim, HashSet<int>[] keySets,
      Dictionary<string, int> HinzugefuegteKeyNamenUndPositionen, int[][] keyIndices, out HashSet<int> addedKeys, out HashSet<int> allKeys)
    {
      int[] keys;
      int[] positions;
      addedKeys = new HashSet<int>();
      allKeys = new HashSet<int>(NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH == null ? LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[dim] : NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH[dim]);
      for (int p = 0; p < anzahl; p++)
      {
        if (keyIndices[dim][p] <= keyBase && !allKeys.Contains(keyIndices[dim][p]))
        {
          ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.MEFGADEAJIMOJFDJEICMFOPPKNLAEOMEPFIB = true;
          allKeys.Add(keyIndices[dim][p]);
        }
      }
      keys = keySets[dim].ToArray();
      for (int r = 0; r < keys.Length; r++)
      {
        allKeys.Add(keys[r]);
      }
      keySets[dim] = allKeys;
      keys = keySets[dim].ToArray();
      // The array must be indexable by every key index. With 10 known names, no pending names and
      // 2 fresh names (11 and 12), the size is 10+2+1 = 13, covering 0 to 12.
      positions = new int[keyCountWithNew + HinzugefuegteKeyNamenUndPositionen.Count + 1];
      // Each key's slot gets its index in the set's enumeration order; slots of keys not in the
      // set stay 0.
      for (int s = 0; s < keys.Length; s++)
      {
        positions[keys[s]] = s;
      }
      return positions;
    }

    /// <summary>
    /// Converts key indices to per-dimension positions. The attribute column maps names through
    /// bratezaLMUpLoDict; any other text makes the method return null.
    /// </summary>
    private int[][] BuildKeyPositions(int anzahl, int keyCountWithNew, int keyBase, HashSet<int>[] originalKeySets, HashSet<int>[] keySets,
      Dictionary<string, int> HinzugefuegteKeyNamenUndPositionen, int[][] keyIndices, string[][] texts, out int[][] addedKeys, out int[][] allKeys)
    {
      // Sized from originalKeySets, which has one more entry than the key dimensions exactly when
      // texts has an attribute column. That length selects the attribute branch below.
      int[][] positions = new int[originalKeySets.Length][];
      addedKeys = new int[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA][];
      allKeys = new int[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA][];
      for (int p = 0; p < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; p++)
      {
        HashSet<int> added, all;
        // Replaces keySets[p] with the widened set and returns the key-to-position lookup used for
        // every record of dimension p.
        int[] keyPositionen = ExtendDomainKeys(anzahl, keyCountWithNew, keyBase, p, keySets, HinzugefuegteKeyNamenUndPositionen, keyIndices, out added, out all);
        positions[p] = new int[anzahl];
        for (int w = 0; w < anzahl; w++)
        {
          positions[p][w] = keyPositionen[keyIndices[p][w]];
        }
        addedKeys[p] = added.ToArray();
        allKeys[p] = all.ToArray();
      }
      // For the attribute column the position is the value-row number from bratezaLMUpLoDict. The
      // first text missing from that dictionary logs a critical error and returns null, which
      // makes ApplyRecords stop before the record store is changed.
      if (positions.Length == HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA + 1)
      {
        positions[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA] = new int[anzahl];
        for (int x = 0; x < anzahl; x++)
        {
          string attribute = texts[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA][x];
          if (!GmsManager.Base.bratezaLMUpLoDict.ContainsKey(attribute))
          {
            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Please use the key words Level, Margin, Lower, Upper or Scale for Variable or Equation in the last dimension.", GmsManager.Severity.critical, true);
            return null;
          }
          positions[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA][x] = GmsManager.Base.bratezaLMUpLoDict[attribute];
        }
      }
      return positions;
    }

    /// <summary>
    /// True only when anzahl is non-zero and the first HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA entries
    /// of both arrays match. Entries past the key dimensions are ignored.
    /// </summary>
    private bool KeysEqual(int[] keys1, int[] keys2, int anzahl)
    {
      if (anzahl == 0)
      {
        return false;
      }
      for (int e = 0; e < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; e++)
      {
        if (keys1[e] != keys2[e])
        {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Builds an undo record for one pasted record: the names in the key dimensions (without the
    /// attribute column), the new value at index, the given old value and the value-row number.
    /// ExtractRecords reverses this.
    /// </summary>
    private VALDAREN.GdxTableGrid.ValueChangeStep.Record CreateRecord(string[][] texts, double[] values, double oldValue, int index, int attribute)
    {
      string[] keys = new string[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA];
      for (int h = 0; h < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; h++)
      {
        keys[h] = texts[h][index];
      }
      return new VALDAREN.GdxTableGrid.ValueChangeStep.Record(keys, values[index], oldValue, attribute);
    }

    /// <summary>
    /// Same as above, but the record is found through indices[position], so a caller can walk the
    /// records in a sorted order.
    /// </summary>
    private VALDAREN.GdxTableGrid.ValueChangeStep.Record CreateRecord(string[][] texts, double[] values, double oldValue, int[] indices, int position, int attribute)
    {
      string[] keys = new string[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA];
      for (int i = 0; i < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; i++)
      {
        keys[i] = texts[i][indices[position]];
      }
      return new VALDAREN.GdxTableGrid.ValueChangeStep.Record(keys, values[indices[position]], oldValue, attribute);
    }

    /// <summary>
    /// Same as the previous overload, but the new value is passed in directly instead of read from
    /// values.
    /// </summary>
    private VALDAREN.GdxTableGrid.ValueChangeStep.Record CreateRecord(string[][] texts, double value, double oldValue, int[] indices, int position, int attribute)
    {
      string[] keys = new string[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA];
      for (int i = 0; i < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; i++)
      {
        keys[i] = texts[i][indices[position]];
      }
      return new VALDAREN.GdxTableGrid.ValueChangeStep.Record(keys, value, oldValue, attribute);
    }

    /// <summary>
    /// Binary search for keys in the record store. The store keeps one list per dimension, with row
    /// i spread across those lists. Rows compare lexicographically, first dimension first, so the
    /// lists must be sorted that way. A match returns its row with found true. Otherwise found is
    /// false and the result is low, the row before which the keys belong.
    /// </summary>
    private int FindRecord(List<List<int>> AlleKeysPositionenListe, int[] keys, int low, int high, ref bool found)
    {
      found = true;
      if (high < low)
      {
        found = false;
        return low;
      }
      // Shift binds weaker than addition, so this is (low + high) / 2. Example: searching (1,4) in
      // rows (1,2),(1,5),(3,0): middle 1 has 4 < 5, so the range becomes 0..0; middle 0 has 4 > 2,
      // so low becomes 1 and the search ends not found at 1.
      int middle = low + high >> 1;
      for (int g = 0; g < keys.Length; g++)
      {
        if (keys[g] > AlleKeysPositionenListe[g][middle])
        {
          return FindRecord(AlleKeysPositionenListe, keys, middle + 1, high, ref found);
        }
        if (keys[g] < AlleKeysPositionenListe[g][middle])
        {
          return FindRecord(AlleKeysPositionenListe, keys, low, middle - 1, ref found);
        }
      }
      return middle;
    }

    /// <summary>
    /// True when every value row at index holds its default, so the record carries nothing beyond
    /// the defaults; MergeRecords then drops it unless defaults are kept.
    /// </summary>
    private bool HasDefaultValues(double[] defaults, List<List<double>> AlleRecvsListe, int index)
    {
      for (int c = 0; c < PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO.Length; c++)
      {
        if (AlleRecvsListe[c][index] != defaults[c])
        {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Applies each pasted record, in input order, to copies of the record store, keeping rows
    /// sorted through FindRecord. An existing row is overwritten. A missing row is inserted at the
    /// search position only if its value differs from the row default or keepDefaultValues is set.
    /// Rows left with only default values are removed at the end, and the lists are written back to
    /// DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI and PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO. keyPositions
    /// must be comparable with the stored key lists, since FindRecord compares them directly.
    /// </summary>
    private void MergeRecords(int anzahl, string[][] keyTexts, double[] values, int[][] keyPositions, int[] sortIndices,
      int[][] addedKeys, int[][] allKeys, bool keepDefaultValues)
    {
      List<List<int>> keyLists = new List<List<int>>();
      List<List<double>> valueLists = new List<List<double>>();
      double[] defaults;
      bool hasAttributeDim;
      List<int> removable;
      List<VALDAREN.GdxTableGrid.ValueChangeStep.Record> changes;
      int[] removeRows;
      // With no value rows yet, ValueRowCount empty rows are created so that the copies below and
      // the insert path have one list per row.
      if (PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO == null)
      {
        PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO = new double[ValueRowCount][];
        for (int x = 0; x < PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO.Length; x++)
        {
          PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO[x] = new double[0];
        }
      }
      // One default per value row, read from LMEMIEEAHENFMFMBMKFEJDEPCFFBDKGCLIFP through
      // bratezaLMUpLoEnumArray, the same mapping used to fill new rows below.
      defaults = new double[PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO.Length];
      for (int y = 0; y < PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO.Length; y++)
      {
        defaults[y] = LMEMIEEAHENFMFMBMKFEJDEPCFFBDKGCLIFP[GmsManager.Base.bratezaLMUpLoEnumArray[y]];
      }
      for (int v = 0; v < PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO.Length; v++)
      {
        valueLists.Add(PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO[v].ToList());
      }
      for (int d = 0; d < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; d++)
      {
        keyLists.Add(DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[d].ToList());
      }
      // When set, texts has an attribute column that names the value row for each pasted value;
      // otherwise every value goes to row 0.
      hasAttributeDim = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DGFDEIBHEAIKOPHHMIEOEEGHPOOOHDBCAAMO;
      removable = new List<int>();
      changes = new List<VALDAREN.GdxTableGrid.ValueChangeStep.Record>();
      for (int ce = 0; ce < anzahl; ce++)
      {
        double oldValue;
        int[] keys = new int[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA];
        bool found = false;
        int position;
        int valueRow;
        for (int d = 0; d < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; d++)
        {
          keys[d] = keyPositions[d][ce];
        }
        // With no key dimensions there is a single record, taken as found at row 0.
        if (keyLists.Count != 0)
        {
          position = FindRecord(keyLists, keys, 0, keyLists[0].Count - 1, ref found);
        }
        else
        {
          position = 0;
          found = true;
        }
        // The attribute text is known to be in bratezaLMUpLoDict because BuildKeyPositions
        // rejected the batch otherwise.
        valueRow = hasAttributeDim ? GmsManager.Base.bratezaLMUpLoDict[keyTexts[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA][ce]] : 0;
        oldValue = defaults[valueRow];
        // During a replay oldValue stays the row default; no change step is recorded in that case.
        if (found)
        {
          if (!applyingUndoRedo)
          {
            oldValue = valueLists[valueRow][position];
          }
          // Only the value row named by this record changes; the record's other value rows keep
          // what they held.
          valueLists[valueRow][position] = values[ce];
          // An overwritten row whose value rows are all default becomes removable, and its keys
          // are noted in UsedKeysPerDim. A later non-default value for the same row in this batch
          // takes it off the list again.
          if (keyLists.Count > 0 && !keepDefaultValues && HasDefaultValues(defaults, valueLists, position))
          {
            removable.Add(position);
            for (int d = 0; d < keyLists.Count; d++)
            {
              UsedKeysPerDim[d].Add(keys[d]);
            }
          }
          else
          {
            removable.RemoveAll(row => row == position);
          }
        }
        else if (values[ce] != defaults[valueRow] || keepDefaultValues)
        {
          // An insert at position moves every later row down by one, so removable rows at or after
          // position move with it: removable [2, 5] with an insert at 3 becomes [2, 6].
          if (keyLists.Count > 0 && position < keyLists[0].Count)
          {
            for (int r = 0; r < removable.Count; r++)
            {
              if (removable[r] >= position)
              {
                removable[r]++;
              }
            }
          }
          // A position past the end appends, keeping the key lists parallel with each other.
          for (int d = 0; d < keyLists.Count; d++)
          {
            if (position >= keyLists[d].Count)
            {
              keyLists[d].Add(keys[d]);
            }
            else
            {
              keyLists[d].Insert(position, keys[d]);
            }
          }
          // A new row gets the pasted value in its own value row and the default in every other
          // value row.
          if (position >= valueLists[0].Count)
          {
            for (int r = 0; r < ValueRowCount; r++)
            {
              valueLists[r].Add(r == valueRow ? values[ce] : LMEMIEEAHENFMFMBMKFEJDEPCFFBDKGCLIFP[GmsManager.Base.bratezaLMUpLoEnumArray[r]]);
            }
          }
          else
          {
            for (int r = 0; r < ValueRowCount; r++)
            {
              valueLists[r].Insert(position, r == valueRow ? values[ce] : LMEMIEEAHENFMFMBMKFEJDEPCFFBDKGCLIFP[GmsManager.Base.bratezaLMUpLoEnumArray[r]]);
            }
          }
        }
        // Every pasted value is recorded, including skipped defaults; for new records oldValue is
        // the value row's default.
        if (!applyingUndoRedo)
        {
          changes.Add(CreateRecord(keyTexts, values, oldValue, ce, valueRow));
        }
      }
      // All records of the batch go into one change step, so one undo reverts the whole paste.
      if (!applyingUndoRedo)
      {
        undoHistory.BDCLLHJJANBCIDKFHGPDLBIJHICDCGOPKMEK(new VALDAREN.GdxTableGrid.ValueChangeStep(changes.ToArray()), true);
      }
      // Duplicates are dropped and rows are removed from the highest index down, so each removal
      // leaves the lower indices still pointing at the right rows.
      removeRows = new HashSet<int>(removable).ToArray();
      Array.Sort(removeRows);
      for (int r = removeRows.Length - 1; r >= 0; r--)
      {
        int row = removeRows[r];
        for (int v = 0; v < PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO.Length; v++)
        {
          valueLists[v].RemoveAt(row);
        }
        for (int d = 0; d < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; d++)
        {
          keyLists[d].RemoveAt(row);
        }
      }
      for (int d = 0; d < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; d++)
      {
        DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[d] = keyLists[d].ToArray();
      }
      for (int v = 0; v < PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO.Length; v++)
      {
        PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO[v] = valueLists[v].ToArray();
      }
    }

    /// <summary>
    /// Decides whether the stored key recordKey is acceptable for the searched key in one
    /// dimension. previousKey is the key accepted on the previous row, or -1 before any, and passed
    /// is a shared flag. A first row already above key is accepted and sets passed. A key between
    /// previousKey and key counts only on an exact hit or once passed. A key above key with
    /// stopAbove set clears passed and is rejected. Otherwise the key is accepted unless
    /// checkPrevious is set and it fell below previousKey, when only an exact hit counts.
    /// </summary>
    internal bool IsKeyInRange(int recordKey, int key, int previousKey, bool stopAbove, bool checkPrevious, bool reserved, ref bool passed)
    {
      if (recordKey > key && previousKey == -1)
      {
        passed = true;
        return true;
      }
      if (recordKey <= key && recordKey >= previousKey)
      {
        return recordKey == key || passed;
      }
      if (stopAbove && recordKey > key)
      {
        passed = false;
        return false;
      }
      if (!checkPrevious || recordKey >= previousKey)
      {
        return true;
      }
      return recordKey == key;
    }

    /// <summary>
    /// Scans the first anzahl stored rows in order and returns the last row accepted for keys,
    /// checking dimension by dimension with IsKeyInRange. An exact hit in every dimension returns
    /// at once with exactMatch true. An empty store gives int.MaxValue, as does a scan with no
    /// accepted row. Running past the stored rows returns the last accepted row with exactMatch
    /// false.
    /// </summary>
    internal int FindRecordRow(int[] keys, int anzahl, ref bool exactMatch)
    {
      int[] previousKeys;
      int[] currentKeys;
      int result;
      bool exact, passed, matching, below;
      exactMatch = false;
      previousKeys = new int[keys.Length];
      // previousKeys starts at -1 in each key dimension, meaning nothing has been accepted yet.
      for (int g = 0; g < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; g++)
      {
        previousKeys[g] = -1;
      }
      result = int.MaxValue;
      if (DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length == 0)
      {
        return result;
      }
      for (int h = 0; h < anzahl; h++)
      {
        exact = true;
        passed = false;
        matching = true;
        below = true;
        currentKeys = new int[keys.Length];
        if (h >= DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length)
        {
          exactMatch = false;
          return result;
        }
        // The walk over dimensions continues while the row still matches or has passed the keys.
        // below and exact start as true for each row and go to IsKeyInRange as its stopAbove and
        // checkPrevious flags.
        for (int s = 0; s < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA && (matching | passed); s++)
        {
          int recordKey = DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[s][h];
          int key = keys[s];
          if (IsKeyInRange(recordKey, key, previousKeys[s], below, exact, below, ref passed))
          {
            if (recordKey < key)
            {
              below = false;
            }
            if (recordKey != key)
            {
              exact = false;
            }
            currentKeys[s] = recordKey;
            if (recordKey > previousKeys[s] && recordKey != key)
            {
              passed = true;
            }
          }
          else
          {
            matching = false;
            below = false;
            exact = false;
          }
        }
        // An accepted row becomes the new reference for previousKeys and the current result.
        if (matching | passed)
        {
          previousKeys = currentKeys.ToArray();
          result = h;
          if (exact)
          {
            exactMatch = true;
            return result;
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Binary search like FindRecord, except that stored entries are turned into key indices
    /// through LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[h] before comparing. keys must therefore hold
    /// key indices, and the store must be sorted by them. dim is passed along unchanged.
    /// </summary>
    private int FindRecordByDomainKeys(int[] keys, List<List<int>> AlleKeysPositionenListe, int low, int high, int dim, ref bool found)
    {
      found = true;
      if (high < low)
      {
        found = false;
        return low;
      }
      int middle = low + high >> 1;
      for (int h = 0; h < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; h++)
      {
        int key = LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[h][AlleKeysPositionenListe[h][middle]];
        if (keys[h] > key)
        {
          return FindRecordByDomainKeys(keys, AlleKeysPositionenListe, middle + 1, high, dim, ref found);
        }
        if (keys[h] < key)
        {
          return FindRecordByDomainKeys(keys, AlleKeysPositionenListe, low, middle - 1, dim, ref found);
        }
      }
      return middle;
    }

    /// <summary>
    /// Writes the pasted keys into the domain key lists. For each dimension,
    /// LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[h] becomes the widened set from keySets, except for "*"
    /// domains in ShowCombinationOfAllInDomain mode. NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH[h] gains
    /// every pasted key, and maxKeys[h] gets the largest key or 0. In that mode, "*" dimensions
    /// then receive the pasted keys of every dimension. positions and keyIndices are passed by ref
    /// because that branch rewrites them.
    /// </summary>
    private void UpdateDomainKeys(int keyBase, HashSet<int>[] keySets, ref int[][] positions, ref int[][] keyIndices, ref int[] maxKeys)
    {
      HashSet<int> alleNeuenKeys = new HashSet<int>();
      HashSet<int> domainKeys;
      HashSet<int> sternKeys;
      int[] neueKeys;
      // Without an all-domain key list, the domain keys start as the record keys, as in ExtendDomainKeys.
      if (NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH == null)
      {
        // ToArray copies only the outer array, so both lists share their inner arrays until a
        // dimension is reassigned below.
        NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH = LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG.ToArray();
      }
      for (int h = 0; h < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; h++)
      {
        if (NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ != GmsManager.ShowHideEnum.ShowCombinationOfAllInDomain || ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.Domains[h] != "*")
        {
          LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[h] = keySets[h].ToArray();
        }
        domainKeys = new HashSet<int>(NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH[h]);
        for (int m = 0; m < keyIndices[h].Length; m++)
        {
          domainKeys.Add(keyIndices[h][m]);
          alleNeuenKeys.Add(keyIndices[h][m]);
        }
        NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH[h] = domainKeys.ToArray();
        // maxKeys goes to the record sort in ApplyRecords. An empty list gives 0 instead of
        // letting Max throw on an empty sequence.
        maxKeys[h] = LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[h].Length == 0 ? 0 : LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[h].Max();
      }
      if (NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ != GmsManager.ShowHideEnum.ShowCombinationOfAllInDomain)
      {
        return;
      }
      neueKeys = alleNeuenKeys.ToArray();
      Array.Sort(neueKeys);
      for (int p = 0; p < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; p++)
      {
        if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.Domains[p] != "*")
        {
          continue;
        }
        sternKeys = new HashSet<int>(keySets[p]);
        // Positions of keys above keyBase are set to their key index minus one.
        for (int v = 0; v < positions[p].Length; v++)
        {
          if (keyIndices[p][v] > keyBase)
          {
            positions[p][v] = keyIndices[p][v] - 1;
          }
        }
        for (int w = 0; w < neueKeys.Length; w++)
        {
          sternKeys.Add(neueKeys[w]);
        }
        LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[p] = sternKeys.ToArray();
        maxKeys[p] = LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[p].Length == 0 ? 0 : LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[p].Max();
        // keyIndices[p] becomes the distinct pasted keys of all dimensions, so its length can
        // differ from the number of pasted records.
        keyIndices[p] = new HashSet<int>(neueKeys).ToArray();
      }
    }

    /// <summary>
    /// Rebuilds the text columns and values of a change step for ApplyRecords. Each record gives
    /// its key names per dimension, plus the attribute name when the attribute column is on.
    /// useOldValues picks the old values (undo) over the new ones (redo).
    /// </summary>
    private void ExtractRecords(VALDAREN.GdxTableGrid.ValueChangeStep.Record[] records, out double[] values, out string[][] texts, bool useOldValues)
    {
      bool hasAttributeDim;
      int anzDims;
      values = new double[records.Length];
      hasAttributeDim = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DGFDEIBHEAIKOPHHMIEOEEGHPOOOHDBCAAMO;
      anzDims = HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA + (hasAttributeDim ? 1 : 0);
      texts = new string[anzDims][];
      for (int h = 0; h < anzDims; h++)
      {
        texts[h] = new string[records.Length];
      }
      for (int i = 0; i < records.Length; i++)
      {
        values[i] = useOldValues ? records[i].OldValue : records[i].NewValue;
        for (int m = 0; m < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; m++)
        {
          texts[m][i] = records[i].Keys[m];
        }
        if (hasAttributeDim)
        {
          // Attribute holds the value-row number stored by CreateRecord. bratezaLMUpLoArray turns
          // it back into the name that BuildKeyPositions maps through bratezaLMUpLoDict.
          texts[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA][i] = GmsManager.Base.bratezaLMUpLoArray[records[i].Attribute];
        }
      }
    }

    /// <summary>
    /// Preloads names added earlier but not yet published, numbered from KLMHEBBJDLFAMIELDIFLOBFABOAMLIHKAGDA + 1, so a
    /// repeated paste reuses their indices.
    /// </summary>
    private void CreateNewKeyNames(int keyCount, out int keyCountWithNew, out int keyBase, out Dictionary<string, int> newKeyNames)
    {
      // Case-insensitive, so names that differ only in case share one index. Add throws if two
      // pending names match that way.
      newKeyNames = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
      if (KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD != null)
      {
        for (int f = 0; f < KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD.Count; f++)
        {
          newKeyNames.Add(KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD[f], KLMHEBBJDLFAMIELDIFLOBFABOAMLIHKAGDA + 1 + f);
        }
      }
      // Known names end at keyCount, so fresh names in AssignKeyIndices start at keyCount + 1.
      // keyCountWithNew also counts pending names, to size the lookup in ExtendDomainKeys.
      keyBase = keyCount;
      keyCountWithNew = keyCount + (KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD == null ? 0 : KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD.Count);
    }

    /// <summary>
    /// Runs the name-to-key steps and the merge for one batch. It returns false without touching
    /// the record store when an attribute name is unknown or when two records share all keys; in
    /// the second case UpdateDomainKeys has already run. On success
    /// KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD is rebuilt from newKeyNames, which also holds the names
    /// preloaded by CreateNewKeyNames.
    /// </summary>
    private bool ApplyRecords(Dictionary<string, int> KeyNamenDict, string[][] texts, double[] values, out int[][] keyIndices, bool keepDefaultValues)
    {
      int keyCountWithNew, keyBase;
      int anzahl = values.Length;
      // Two separate set arrays: keySets is widened and replaced as keys are assigned, while
      // originalKeySets is used only for its length in BuildKeyPositions.
      HashSet<int>[] originalKeySets = CreateKeySets(LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG, texts);
      HashSet<int>[] keySets = CreateKeySets(LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG, texts);
      Dictionary<string, int> newKeyNames;
      int[] sortIndices = new int[values.Length];
      int[] maxKeys = new int[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA];
      int[][] addedKeys, allKeys;
      int[][] positions;
      CreateNewKeyNames(KeyNamenDict.Count, out keyCountWithNew, out keyBase, out newKeyNames);
      AssignKeyIndices(anzahl, keyBase, texts, ref keySets, ref sortIndices, ref newKeyNames, KeyNamenDict, out keyIndices);
      positions = BuildKeyPositions(anzahl, keyCountWithNew, keyBase, originalKeySets, keySets, newKeyNames, keyIndices, texts, out addedKeys, out allKeys);
      if (positions == null)
      {
        return false;
      }
      UpdateDomainKeys(keyBase, keySets, ref positions, ref keyIndices, ref maxKeys);
      // The sort reorders sortIndices by the positions. The duplicate check below compares
      // neighbours in that order, so it relies on equal keys ending up adjacent.
      AppShell.RecordSort.LCGKIIFIFLILMDEPPNLPOPCFGJEMDHGKJOFP(null, positions, HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA, HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA, true, maxKeys, ref sortIndices);
      if (NrRowsNeuEintragNeueZeichenHinzufuegenAndAlreadyExists(texts, values.Length, positions, sortIndices))
      {
        return false;
      }
      // Reset per batch, so UsedKeysPerDim lists only the keys of rows that MergeRecords marked
      // removable in this batch.
      UsedKeysPerDim = new List<HashSet<int>>();
      for (int x = 0; x < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; x++)
      {
        UsedKeysPerDim.Add(new HashSet<int>());
      }
      MergeRecords(anzahl, texts, values, positions, sortIndices, addedKeys, allKeys, keepDefaultValues);
      KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD = new List<string>();
      foreach (KeyValuePair<string, int> entry in newKeyNames)
      {
        KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD.Add(entry.Key);
      }
      return true;
    }

    /// <summary>
    /// Writes the copied values for slots rstart up to rend into existing cells and lists the rest
    /// as new rows. The IMKGAJHCNPLICMOGAANOFBCONIDACCIAIIND check decides for each slot. A hit
    /// writes the cell at a flat position split by the stored record count; a miss adds j to
    /// extenedInsertRowNr and counts it in countertemp. Writing stops once counterRowNr reaches the
    /// row limit, so the remaining slots are neither written nor listed.
    /// </summary>
    private void InsertCopiedValues(int gmslmupsongiven, int rstart, int rend, double[] copiedValues, int indexWert0Erster, int[] temptextarraysfastkey, int[] temptextarraysCRowIndices,
      int NormierungWertKeynamen, int anzArraysCounter, bool temptextarraysvariantcontrol, ref int countertemp, ref List<int> extenedInsertRowNr)
    {
      int counterRowNr = indexWert0Erster;
      int rowLimit;
      int position;
      int zeile;
      int spalte;
      // In combination view modes the limit is JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA; otherwise it
      // is NormierungWertKeynamen.
      if (GmsManager.Base.ShowCombinationsHash.Contains(NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ))
      {
        rowLimit = JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA;
      }
      else
      {
        rowLimit = NormierungWertKeynamen;
      }
      for (int j = rstart; j < rend && counterRowNr < rowLimit; j++)
      {
        if (IMKGAJHCNPLICMOGAANOFBCONIDACCIAIIND(gmslmupsongiven, j, temptextarraysvariantcontrol, counterRowNr, anzArraysCounter))
        {
          position = temptextarraysvariantcontrol ? counterRowNr : anzArraysCounter;
          // The flat position splits into a value row and a record column by the stored record
          // count: with 4 records, position 9 is row 2, column 1.
          zeile = position / DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length;
          spalte = position - zeile * DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length;
          if (temptextarraysCRowIndices != null)
          {
            // When a row map is given, it turns the computed row into the actual value row.
            zeile = temptextarraysCRowIndices[zeile];
          }
          // copiedValues is indexed from rstart, so slot j reads copiedValues[j - rstart].
          PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO[zeile][spalte] = copiedValues[j - rstart];
          counterRowNr++;
        }
        else
        {
          extenedInsertRowNr.Add(j);
          countertemp = countertemp + 1;
        }
      }
    }

    /// <summary>
    /// For each new-row slot, appends its copied value to neueHilfsArrayListOld, its dimension
    /// positions to ArrayAllerPositionenJeDim, and a count from
    /// KJDNDNNJAMNNJBBMNKEEEKEKKKOOFEMFEEBJ to AnzahlNeuEinzufuegenderWerteJeCol.
    /// </summary>
    private void CollectNewRowPositions(int indexWert0Erster, int anzArraysCounter, double[] copiedValues, List<int> NeuEinzufuegendeWerteRowNr,
      ref List<double> neueHilfsArrayListOld, ref List<List<int>> ArrayAllerPositionenJeDim, ref List<int> AnzahlNeuEinzufuegenderWerteJeCol)
    {
      int countercolnextgreater = 0;
      int[] arrayPositionentemp = new int[CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.Length];
      // In combination view modes the column search starts at indexWert0Erster; otherwise at 0.
      if (GmsManager.Base.ShowCombinationsHash.Contains(NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ))
      {
        countercolnextgreater = indexWert0Erster;
      }
      // Column-dimension positions are worked out once for the start row and stored for every new
      // row. The per-row values computed into positionen feed only the count from
      // KJDNDNNJAMNNJBBMNKEEEKEKKKOOFEMFEEBJ.
      for (int counterMainColWhichAreAbove = 0; counterMainColWhichAreAbove < CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.Length; counterMainColWhichAreAbove++)
      {
        arrayPositionentemp[counterMainColWhichAreAbove] = BNMJNBELCKEGPDFBAMGGIHMNHFMPJLOPELDM(GmsManager.ColumnRowsBoth.Col, HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF, CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM,
          indexWert0Erster, counterMainColWhichAreAbove, ref countercolnextgreater, false);
      }
      for (int f = 0; f < NeuEinzufuegendeWerteRowNr.Count; f++)
      {
        int[] positionen = new int[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA + (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DGFDEIBHEAIKOPHHMIEOEEGHPOOOHDBCAAMO ? 1 : 0)];
        int rowNrTemp = NeuEinzufuegendeWerteRowNr[f];
        bool mymultiplikatorkontrollesum;
        countercolnextgreater = rowNrTemp;
        // The copied value for this slot, indexed relative to anzArraysCounter, as in
        // InsertCopiedValues.
        neueHilfsArrayListOld.Add(copiedValues[rowNrTemp - anzArraysCounter]);
        for (int counterMainColWhichAreAbove = 0; counterMainColWhichAreAbove < CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.Length; counterMainColWhichAreAbove++)
        {
          positionen[CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM[counterMainColWhichAreAbove]] = BNMJNBELCKEGPDFBAMGGIHMNHFMPJLOPELDM(GmsManager.ColumnRowsBoth.Col, HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF, CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM,
            indexWert0Erster, counterMainColWhichAreAbove, ref countercolnextgreater, false);
          ArrayAllerPositionenJeDim[CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM[counterMainColWhichAreAbove]].Add(arrayPositionentemp[counterMainColWhichAreAbove]);
        }
        // In combination view modes the row search restarts at the slot's row number, since the
        // column pass can move the shared counter.
        if (GmsManager.Base.ShowCombinationsHash.Contains(NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ))
        {
          countercolnextgreater = rowNrTemp;
        }
        for (int counterMainRow = 0; counterMainRow < AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ.Length; counterMainRow++)
        {
          positionen[AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ[counterMainRow]] = BNMJNBELCKEGPDFBAMGGIHMNHFMPJLOPELDM(GmsManager.ColumnRowsBoth.Row, BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA, AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ,
            rowNrTemp, counterMainRow, ref countercolnextgreater, false);
          ArrayAllerPositionenJeDim[AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ[counterMainRow]].Add(positionen[AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ[counterMainRow]]);
        }
        mymultiplikatorkontrollesum = false;
        AnzahlNeuEinzufuegenderWerteJeCol.Add(
          KJDNDNNJAMNNJBBMNKEEEKEKKKOOFEMFEEBJ(DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI, positionen, 0, DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length - 1, ref mymultiplikatorkontrollesum, HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA));
      }
    }

    /// <summary>
    /// Runs InsertCopiedValues over slots anzArraysCounter up to anzArraysCounter +
    /// copiedValues.Length, with counterRowNr starting at indexWert0Erster and no row map.
    /// Positions and values for the slots that need new rows are gathered only when there are any.
    /// </summary>
    private void PrepareNewRows(int[] copiedValuesMemberIndices, int OriginalNrRowOfTKey, int indexWert0Erster, int indexWert0Zweiter, int ersteZeile,
      int anzArraysCounter, int NormierungWertKeynamen, int[] extentedNrValuesCtKey,
      double[] copiedValues, ref List<double> neueHilfsArrayListOld,
      ref List<List<int>> ArrayAllerPositionenJeDim, ref List<int> AnzahlNeuEinzufuegenderWerteJeCol, ref List<int> anzahlNeueZeilen)
    {
      int[] rowIndices = null;
      bool rangeChanged = false;
      int rangeStart, rangeEnd, rangeCount;
      bool rangeFound;
      List<int> NeuEinzufuegendeWerteTableNr;
      DLGANDFCNMEICCPJNDMNLCHGBANBCOCPINNP(OriginalNrRowOfTKey, indexWert0Erster, indexWert0Zweiter, ersteZeile, anzArraysCounter,
        out rangeStart, out rangeEnd, out rangeCount, ref rowIndices, out rangeFound, ref rangeChanged);
      NeuEinzufuegendeWerteTableNr = new List<int>();
      // Values landing on existing cells are written there; the others are collected as new rows.
      int newRowCount = 0;
      InsertCopiedValues(OriginalNrRowOfTKey, anzArraysCounter, anzArraysCounter + copiedValues.Length, copiedValues, indexWert0Erster, null, null, NormierungWertKeynamen,
        anzArraysCounter, true, ref newRowCount, ref NeuEinzufuegendeWerteTableNr);
      // One count is added per call, zero included, so anzahlNeueZeilen has one entry per call.
      anzahlNeueZeilen.Add(NeuEinzufuegendeWerteTableNr.Count);
      if (NeuEinzufuegendeWerteTableNr.Count > 0)
      {
        CollectNewRowPositions(ersteZeile, anzArraysCounter, copiedValues, NeuEinzufuegendeWerteTableNr, ref neueHilfsArrayListOld,
          ref ArrayAllerPositionenJeDim, ref AnzahlNeuEinzufuegenderWerteJeCol);
      }
    }

    /// <summary>
    /// Inserts new records when an attribute column is present, so several new entries can fill
    /// different value rows of one record. Walking the entries in sorted order, an entry starts a
    /// new record when ECKDKIHDIELCMCBLHAPHHHACHNJOLCNIHDKG returns false for its positions and
    /// those of the entry before. antemp starts at -1 in every dimension for the first comparison.
    /// Keys and values are then inserted group by group from last to first.
    /// </summary>
    private void InsertNewRecordsWithAttribute(List<double> NeuEinzufuegendeWerte, List<List<int>> ArrayAllerPositionenJeDim,
      int[] NeueExperimenteIndicesTableSortOriSort, int[] NeueExperimenteTableSortIndices)
    {
      var NeueExperimenteIndices = new List<int>();
      int[] antemp = new int[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA];
      int[] TableSortOriSortExperimenteIndices = new int[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA];
      double[][] XTTempRecetdVars;
      for (int j = 0; j < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; j++)
      {
        antemp[j] = -1;
      }
      for (int j = 0; j < NeueExperimenteIndicesTableSortOriSort.Length; j++)
      {
        for (int k = 0; k < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; k++)
        {
          TableSortOriSortExperimenteIndices[k] =
            ArrayAllerPositionenJeDim[k][NeueExperimenteIndicesTableSortOriSort[j]];
        }
        if (!ECKDKIHDIELCMCBLHAPHHHACHNJOLCNIHDKG(TableSortOriSortExperimenteIndices, antemp))
        {
          NeueExperimenteIndices.Add(j);
        }
        antemp = TableSortOriSortExperimenteIndices.ToArray();
      }
      for (int k = 0; k < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; k++)
      {
        var tempterms = DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[k].ToList();
        // Going from the last group backwards keeps the insert positions of earlier groups valid
        // while the list grows.
        for (int j = NeueExperimenteIndices.Count - 1; j >= 0; j--)
        {
          int tcsi = NeueExperimenteIndices[j];
          int Int1 = NeueExperimenteIndicesTableSortOriSort[tcsi];
          tempterms.Insert(NeueExperimenteTableSortIndices[tcsi], ArrayAllerPositionenJeDim[k][Int1]);
        }
        DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[k] = tempterms.ToArray();
      }
      XTTempRecetdVars = new double[ValueRowCount][];
      for (int i = 0; i < ValueRowCount; i++)
      {
        XTTempRecetdVars[i] = new double[NeueExperimenteIndices.Count];
      }
      for (int j = 0; j < NeueExperimenteIndices.Count; j++)
      {
        int i = NeueExperimenteIndices[j];
        // Every entry from this group's start up to the next group's start, or the end, writes its
        // value into the value row given by its attribute position. Value rows that no entry names
        // stay 0.
        while (i < ((j < NeueExperimenteIndices.Count - 1) ? NeueExperimenteIndices[j + 1] : NeueExperimenteIndicesTableSortOriSort.Length))
        {
          XTTempRecetdVars[ArrayAllerPositionenJeDim[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA][NeueExperimenteIndicesTableSortOriSort[i]]][j]
            = NeuEinzufuegendeWerte[NeueExperimenteIndicesTableSortOriSort[i]];
          i = i + 1;
        }
      }
      for (int i = 0; i < ValueRowCount; i++)
      {
        var tempterms = PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO[i].ToList();
        for (int j = NeueExperimenteIndices.Count - 1; j >= 0; j--)
        {
          var kcountersnowsinked = NeueExperimenteIndices[j];
          tempterms.Insert(NeueExperimenteTableSortIndices[kcountersnowsinked], XTTempRecetdVars[i][j]);
        }
        PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO[i] = tempterms.ToArray();
      }
    }

    /// <summary>
    /// Inserts new records at their row numbers. The sort permutation maps sorted order back to
    /// input order, and inserting from the end keeps earlier insert positions valid.
    /// </summary>
    private void InsertNewRecords(List<double> NeuEinzufuegendeWerte, List<List<int>> ArrayAllerPositionenJeDim,
      int[] NeuEinzufuegendeWerteRowNr, List<int> AnzahlNeuEinzufuegenderWerteJeCol)
    {
      int i;
      int[] tktksortindtemppar2;
      int[] tksortInd = new int[NeuEinzufuegendeWerteRowNr.Length];
      for (i = 0; i < NeuEinzufuegendeWerteRowNr.Length; i++)
      {
        tksortInd[i] = i;
      }
      // Sorting with items moves tksortInd along with the row numbers, so tksortInd[k] becomes the
      // input index of the k-th smallest row number: [7, 2, 5] becomes [2, 5, 7] and tksortInd
      // becomes [1, 2, 0].
      Array.Sort(NeuEinzufuegendeWerteRowNr, tksortInd);
      tktksortindtemppar2 = new int[tksortInd.Length];
      // A plain element-by-element copy of the permutation.
      for (i = tksortInd.Length - 1; i >= 0; i--)
      {
        tktksortindtemppar2[i] = tksortInd[i];
      }
      tksortInd = null;
      // With an attribute column the values spread over several value rows and
      // InsertNewRecordsWithAttribute handles them. Otherwise only value row 0 receives values
      // below.
      if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DGFDEIBHEAIKOPHHMIEOEEGHPOOOHDBCAAMO)
      {
        InsertNewRecordsWithAttribute(NeuEinzufuegendeWerte, ArrayAllerPositionenJeDim, tktksortindtemppar2, NeuEinzufuegendeWerteRowNr);
        return;
      }
      for (int j = 0; j < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; j++)
      {
        List<int> NeueExperimenteTableSortIndicespre;
        NeueExperimenteTableSortIndicespre = DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[j].ToList();
        for (int k = tktksortindtemppar2.Length - 1; k >= 0; k--)
        {
          int TableSortOriSortExperimenteIndices = tktksortindtemppar2[k];
          NeueExperimenteTableSortIndicespre.Insert(NeuEinzufuegendeWerteRowNr[k], ArrayAllerPositionenJeDim[j][TableSortOriSortExperimenteIndices]);
        }
        DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[j] = NeueExperimenteTableSortIndicespre.ToArray();
      }
      var variableTableheaderList = PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO[0].ToList();
      for (int k = tktksortindtemppar2.Length - 1; k >= 0; k--)
      {
        int TableSortOriSortExperimenteIndices = tktksortindtemppar2[k];
        variableTableheaderList.Insert(NeuEinzufuegendeWerteRowNr[k], NeuEinzufuegendeWerte[TableSortOriSortExperimenteIndices]);
      }
      PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO[0] = variableTableheaderList.ToArray();
    }

    /// <summary>
    /// Collects values and keys for the view's rows, from the first row up to bisZeile, one call to
    /// CCHIMCPAGKNMBCHJBCIFEPAOMGLCKCMCFDPM per row. When a comparison row
    /// KDMBNOBMCCGGFJJENAOLOCCEJHOGGDDMBLOG is set, that row is read first, and its values can
    /// become extentedSel. Returns null when there are no value rows and the mode is not
    /// ShowCombinationOfAllInDomain.
    /// </summary>
    internal double[][] GetValueArray(ref int[][] domainPositioningDict2, ref int[][] domainPositioningIndicesDictirect,
      ref double[] extentedSel, bool addKeyValues, bool MouseMult)
    {
      int bereichAnzahl, bereichSchritt, bereichStart, bereichAnfang, bereichEnde;
      int[] bereichPositionen;
      int[] kombinationsIndizes;
      bool kombinationGefunden;
      int kombinationsStart;
      bool ohneKombination;
      bool neuerBereich;
      List<double[]> vergleichsWerte;
      List<int[]> vergleichsKeys;
      List<double[]> werte;
      List<int[]> keys;
      int gespeicherteErsteZeile;
      int bisZeile;

      domainPositioningDict2 = IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(GmsManager.ColumnRowsBoth.Row, NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ, HEDKHKBGAJHABGBMIMJDLODPLKJKNMHANIOE, JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA, IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);
      bereichEnde = NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ + HEDKHKBGAJHABGBMIMJDLODPLKJKNMHANIOE;
      // domainPositioningDict2 is already filled here, so the caller gets it even on a null
      // return.
      if (PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO == null && NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ != GmsManager.ShowHideEnum.ShowCombinationOfAllInDomain)
      {
        return null;
      }
      kombinationsIndizes = new int[HEDKHKBGAJHABGBMIMJDLODPLKJKNMHANIOE];
      kombinationGefunden = false;
      kombinationsStart = 0;
      ohneKombination = !GmsManager.Base.ShowCombinationsHash.Contains(NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ);
      neuerBereich = false;
      vergleichsWerte = new List<double[]>();
      vergleichsKeys = new List<int[]>();
      if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KDMBNOBMCCGGFJJENAOLOCCEJHOGGDDMBLOG > -1)
      {
        // The first-row field EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL is set to the comparison row so
        // the range helpers read that row. It is put back after the comparison pass.
        gespeicherteErsteZeile = EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL;
        EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KDMBNOBMCCGGFJJENAOLOCCEJHOGGDDMBLOG;
        NAINCLBNNFAGKJEBAJDCLPHNDOGABGEJNLIB(GmsManager.DefinierterBereichEnum.DefinierterBereich, out bereichAnzahl, out bereichSchritt, out bereichStart, out bereichAnfang, ref bereichEnde, out bereichPositionen);
        if (GmsManager.Base.ShowCombinationsHash.Contains(NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ))
        {
          kombinationsStart = MKNMMBJIIDEBBLCANKHHGOOIDLBMHBKKJCLJ(ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KDMBNOBMCCGGFJJENAOLOCCEJHOGGDDMBLOG, bereichPositionen, ref kombinationsIndizes, ref kombinationGefunden);
        }
        HPCOAPHMAJPHOFDJOGMDLKNCMHBLLLBDMINH = false;
        CCHIMCPAGKNMBCHJBCIFEPAOMGLCKCMCFDPM(ref bereichPositionen, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KDMBNOBMCCGGFJJENAOLOCCEJHOGGDDMBLOG, bereichStart, bereichAnzahl, bereichAnfang, bereichEnde, true, null, bereichSchritt,
          ref kombinationsStart, ref ohneKombination, ref neuerBereich, ref kombinationGefunden, ref kombinationsIndizes, ref vergleichsKeys, ref vergleichsWerte);
        // The comparison values become extentedSel only when the comparison is not fixed and the
        // compare mode is CompareWithSpecified; vergleichsWerte then needs at least one entry.
        if (!ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.ComparisonFixed && ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().CompareColumns == GmsManager.CompareColumnsEnum.CompareWithSpecified)
        {
          extentedSel = vergleichsWerte[0];
        }
        EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL = gespeicherteErsteZeile;
      }
      // Fetched again so that the main pass starts from fresh range values, since the comparison
      // pass took bereichPositionen by ref.
      NAINCLBNNFAGKJEBAJDCLPHNDOGABGEJNLIB(GmsManager.DefinierterBereichEnum.DefinierterBereich, out bereichAnzahl, out bereichSchritt, out bereichStart, out bereichAnfang, ref bereichEnde, out bereichPositionen);
      werte = new List<double[]>();
      keys = new List<int[]>();
      // The loop runs over the view's columns, so it ends at the view's column count (the copy
      // sets this object's own count to its count of column dimensions), not at its row count.
      bisZeile = EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL + PDOOLELMLIIOCIKCMACEGANBMFMGPLIFLKOL < ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO ? EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL + PDOOLELMLIIOCIKCMACEGANBMFMGPLIFLKOL : ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO;
      // Search state is reset for the main pass. The combination search is on only in combination
      // view modes, where its start comes from MKNMMBJIIDEBBLCANKHHGOOIDLBMHBKKJCLJ; otherwise it
      // starts at the first row.
      neuerBereich = false;
      ohneKombination = !GmsManager.Base.ShowCombinationsHash.Contains(NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ);
      kombinationGefunden = GmsManager.Base.ShowCombinationsHash.Contains(NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ);
      kombinationsIndizes = null;
      kombinationsStart = EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL;
      if (GmsManager.Base.ShowCombinationsHash.Contains(NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ))
      {
        kombinationsStart = MKNMMBJIIDEBBLCANKHHGOOIDLBMHBKKJCLJ(EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL, bereichPositionen, ref kombinationsIndizes, ref kombinationGefunden);
      }
      HPCOAPHMAJPHOFDJOGMDLKNCMHBLLLBDMINH = false;
      for (int zeile = EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL; zeile < bisZeile; zeile++)
      {
        // Each row gets a fresh buffer of bereichEnde - bereichAnfang values.
        CCHIMCPAGKNMBCHJBCIFEPAOMGLCKCMCFDPM(ref bereichPositionen, zeile, bereichStart, bereichAnzahl, bereichAnfang, bereichEnde, true, new double[bereichEnde - bereichAnfang], bereichSchritt,
          ref kombinationsStart, ref ohneKombination, ref neuerBereich, ref kombinationGefunden, ref kombinationsIndizes, ref keys, ref werte);
      }
      // The key list is handed back only when MouseMult is set or addKeyValues is not; otherwise
      // domainPositioningIndicesDictirect keeps what the caller passed in.
      if (MouseMult || !addKeyValues)
      {
        domainPositioningIndicesDictirect = keys.ToArray();
      }
      return werte.ToArray();
    }

    /// <summary>
    /// Grows each dimension's list view after a paste. Its item indices become the union of the
    /// domain keys on ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD and the pasted keys. Entries past
    /// oldCounts[g] are added checked, and the view's item count and scroll maximum grow by the
    /// difference. After all dimensions, the record counts are updated in three places and the
    /// values grid is refreshed with its current scroll values.
    /// </summary>
    internal void UpdateDomainViews(int[][] keyIndices, bool keepOrder, int[] oldCounts)
    {
      bool added = false;
      for (int g = 0; g < keyIndices.Length; g++)
      {
        var view = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[g];
        HashSet<int> members = new HashSet<int>(ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[g]);
        int count;
        List<bool> checkedStates;
        bool sizeDiffers;
        for (int r = 0; r < keyIndices[g].Length; r++)
        {
          members.Add(keyIndices[g][r]);
        }
        count = members.Count;
        view.itemIndices = members.ToArray();
        // The marks are null until a row was marked; the list then starts with every old row unmarked.
        checkedStates = (view.FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.AAKECLFCCKOKEKEOANBBBDIHCKMEKJKLPLEM ?? new bool[oldCounts[g]]).ToList();
        // With oldCounts[g] 5 and 7 members afterwards, two true marks are appended, giving 7
        // marks.
        for (int s = oldCounts[g]; s < count; s++)
        {
          checkedStates.Add(true);
          // added lives outside the loop, so once one dimension gains entries, every later
          // dimension also counts as added.
          added = true;
        }
        view.FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.AAKECLFCCKOKEKEOANBBBDIHCKMEKJKLPLEM = checkedStates.ToArray();
        // Measured after the marks are extended but before the counter grows, so adding items
        // normally makes the two differ and triggers the repaint below.
        sizeDiffers = !(view.FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.AAKECLFCCKOKEKEOANBBBDIHCKMEKJKLPLEM.Length == view.FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA);
        view.FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA += count - oldCounts[g];
        view.FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum += count - oldCounts[g];
        if (added & sizeDiffers)
        {
          view.FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.Invalidate();
        }
        // The maximum key follows NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH, except in
        // ShowCombinationOfAllInDomain mode, where it follows
        // LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG; an empty list gives 0.
        if (NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ != GmsManager.ShowHideEnum.ShowCombinationOfAllInDomain)
        {
          ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.BPOGPBCODLANOCIIOOIJHEEPPHFMJJGNDJMK[g] = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH[g].Length == 0 ? 0 : ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH[g].Max();
        }
        else
        {
          ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.BPOGPBCODLANOCIIOOIJHEEPPHFMJJGNDJMK[g] = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[g].Length == 0 ? 0 : ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[g].Max();
        }
      }
      // Record counts come from the first key list, so they are skipped when there are no key
      // dimensions.
      if (DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI.Length != 0)
      {
        ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FFPPCFGBLAKIJJCHBBENBCFDNMOLJOJIHODK = DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length;
        ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.NrRecs = DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length;
        ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.ALBLAJJDOMLPBCHOANKAOJOIKNHPBOIAMLEE[ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC][ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolNameNoUpper].NrRecs = DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length;
      }
      ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.CHJHPCPMAELFOAHIBJCJNGDHBLCCHKMFNCEJ(ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value, false, true, true);
    }

    /// <summary>
    /// When restore is set and a pending layout exists, captures a snapshot, copies the column
    /// order into columnOrder, applies the snapshot's column layout and row header, and clears both
    /// pending orders. Separately, in any sorted element mode, the record keys go through
    /// KeySorter.Release with HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC, are assigned to
    /// ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD, and HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC is cleared.
    /// </summary>
    private void RestoreLayout(bool restore, ref int[] columnOrder)
    {
      LayoutState.Snapshot snapshot;
      AppShell.KeySorter sorter;
      if (restore)
      {
        snapshot = new LayoutState.Snapshot();
        if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.PendingLayout != null)
        {
          columnOrder = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.OBMFFCKGMJMOACBNHOOPMFJNGEFDLFNAOBAE.ToArray();
          snapshot.Capture(ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD);
          ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.ColumnLayout = snapshot.ColumnLayout;
          BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA = snapshot.RowHeader;
          ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.PendingColumnOrder = null;
          ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.PendingRowOrder = null;
        }
      }
      if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.CIDBCLFONGOOKLLBDEMJEPJHNFGNMMEONMPD != GmsManager.SortElementsEnum.Unsorted)
      {
        sorter = new AppShell.KeySorter();
        sorter.Release(ref DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC);
        ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI = DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI;
        ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC = null;
      }
    }

    /// <summary>
    /// Makes the batch visible. Pending names are numbered into KeyNamenDict and appended to
    /// MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ, the keys are sorted, and the key lists, domain key
    /// lists and value rows are copied onto ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD before the grids
    /// refresh. It reads the pending list that ApplyRecords rebuilt.
    /// </summary>
    private void PublishChanges(bool keepOrder, int[] columnOrder)
    {
      GmsManager.SortElementsEnum sortElements;
      if (KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD.Count > 0)
      {
        ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.KLKAIEEDPKBIBCEABNHLGGONMJNOBIPOHPLM = true;
      }
      // Names are numbered from 1 in order of addition: with 10 known names, pending a and b get
      // 11 and 12, the numbers AssignKeyIndices gave fresh names after keyBase 10.
      foreach (string keyName in KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD)
      {
        KeyNamenDict.Add(keyName, KeyNamenDict.Count + 1);
      }
      ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.AddRange(KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD);
      // KLMHEBBJDLFAMIELDIFLOBFABOAMLIHKAGDA becomes the new name count, which CreateNewKeyNames
      // uses as the base for numbering pending names on the next paste.
      ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KLMHEBBJDLFAMIELDIFLOBFABOAMLIHKAGDA = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.Count;
      sortElements = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.CIDBCLFONGOOKLLBDEMJEPJHNFGNMMEONMPD;
      // Unsorted mode runs RowSorter on the domain keys alone. The other modes run KeySorter on
      // names, pending names, domain keys and record keys, ascending in SortKeysAscending mode.
      // Both set HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC and JMOEAOHNNJMJCFOGLBNAOPFJCHOHHILNPBJF.
      if (sortElements == GmsManager.SortElementsEnum.Unsorted)
      {
        AppShell.RowSorter keySorter = new AppShell.RowSorter();
        ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC = keySorter.Sort(LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG, out ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.JMOEAOHNNJMJCFOGLBNAOPFJCHOHHILNPBJF);
      }
      else
      {
        AppShell.KeySorter recordSorter = new AppShell.KeySorter();
        ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC = recordSorter.Sort(ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ, KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD, LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG, DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI,
          sortElements == GmsManager.SortElementsEnum.SortKeysAscending, out ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.JMOEAOHNNJMJCFOGLBNAOPFJCHOHHILNPBJF);
      }
      ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG = LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG;
      ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH = NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH;
      ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI = DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI;
      // The record count is taken from the length of the first value row.
      ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FFPPCFGBLAKIJJCHBBENBCFDNMOLJOJIHODK = PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO[0].Length;
      ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.NrRecs = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FFPPCFGBLAKIJJCHBBENBCFDNMOLJOJIHODK;
      ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO = PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO;
      // The values grid shows the changed records, keeping its position.
      ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Refresh(0, 0, true);
      // This reads the global ShowHide setting, not the table's own
      // NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ mode.
      if (GmsManager.BaseUni.SteuerungsDateiInformationen.ShowHide == GmsManager.ShowHideEnum.ShowCombinationOfAllInDomain)
      {
        ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.JCBFBBELJKCMDJDKADJHAGGDDCFGBFBJMHNO();
      }
      ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Invalidate();
    }

    /// <summary>
    /// Checks that every name in a constrained key dimension is a known element of that dimension's
    /// domain. "*" dimensions accept any name, and the attribute column is not checked. Names
    /// compare ignoring case, and each distinct name is tested once. Returns false with the first
    /// failing domain and name, for example domain d and name x when x is not in KeyNamenDict or
    /// its index is not in DomainMembers for d.
    /// </summary>
    private bool AllElementsInDomains(string[][] texts, out string domain, out string element)
    {
      HashSet<int> domainMembers;
      HashSet<string> checkedNames;
      for (int e = 0; e < HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA; e++)
      {
        if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.Domains[e] == "*")
        {
          continue;
        }
        domainMembers = new HashSet<int>(ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DomainMembers[e]);
        checkedNames = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
        for (int h = 0; h < texts[e].Length; h++)
        {
          string name = texts[e][h];
          // A name missing from KeyNamenDict fails here, so new names can be pasted only into "*"
          // dimensions.
          if (!checkedNames.Contains(name)
            && (!KeyNamenDict.ContainsKey(name) || !domainMembers.Contains(KeyNamenDict[name])))
          {
            domain = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.Domains[e];
            element = name;
            return false;
          }
          checkedNames.Add(name);
        }
      }
      domain = null;
      element = null;
      return true;
    }

    /// <summary>
    /// Turns key indices into names; a dimension equal to HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA is the attribute dimension
    /// and uses the attribute names.
    /// </summary>
    internal string[][] KeyTexts(int[][] keys, int[] dims)
    {
      string[][] texts = new string[keys.Length][];
      for (int e = 0; e < keys.Length; e++)
      {
        texts[e] = new string[keys[e].Length];
        // Every row uses keys[0].Length, so all key arrays must have the same length.
        for (int f = 0; f < keys[0].Length; f++)
        {
          // A dims entry equal to the dimension count marks the attribute column, whose keys are
          // value-row numbers.
          if (e < dims.Length && dims[e] == HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)
          {
            texts[e][f] = GmsManager.Base.bratezaLMUpLoArray[keys[e][f]];
          }
          else
          {
            texts[e][f] = MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ[keys[e][f]];
          }
        }
      }
      return texts;
    }

    /// <summary>
    /// Turns both key sets into names with KeyTexts and forwards them to the text-based entry with
    /// the given flags.
    /// </summary>
    internal void NBBJCNNOIIHKGKHPNGBONDEBJCMMCMKNDECI(int[][] colKeys, int[][] rowKeys, double[][] pastedValues, out int errorCode, bool isUndoRedo, bool keepDefaultValues)
    {
      string[][] colDomainTexts = KeyTexts(colKeys, CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM);
      string[][] rowDomainTexts = KeyTexts(rowKeys, AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ);
      NBBJCNNOIIHKGKHPNGBONDEBJCMMCMKNDECI(colDomainTexts, rowDomainTexts, pastedValues, out errorCode, isUndoRedo, keepDefaultValues);
    }

    /// <summary>
    /// Converts only the row keys; keepDefaultValues is passed as false.
    /// </summary>
    internal void NBBJCNNOIIHKGKHPNGBONDEBJCMMCMKNDECI(string[][] colDomainTexts, int[][] rowKeys, double[][] pastedValues, out int errorCode, bool isUndoRedo)
    {
      string[][] rowDomainTexts = KeyTexts(rowKeys, AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ);
      NBBJCNNOIIHKGKHPNGBONDEBJCMMCMKNDECI(colDomainTexts, rowDomainTexts, pastedValues, out errorCode, isUndoRedo, false);
    }

    /// <summary>
    /// Converts only the column keys; keepDefaultValues is passed as false.
    /// </summary>
    internal void NBBJCNNOIIHKGKHPNGBONDEBJCMMCMKNDECI(int[][] colKeys, string[][] rowDomainTexts, double[][] pastedValues, out int errorCode, bool isUndoRedo)
    {
      string[][] colDomainTexts = KeyTexts(colKeys, CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM);
      NBBJCNNOIIHKGKHPNGBONDEBJCMMCMKNDECI(colDomainTexts, rowDomainTexts, pastedValues, out errorCode, isUndoRedo, false);
    }

    /// <summary>
    /// Main paste entry. Order matters: texts are flattened first, checked against the domains,
    /// then applied; PublishChanges runs before UpdateDomainViews so ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG already holds
    /// the merged keys when views are resized.
    /// </summary>
    internal void NBBJCNNOIIHKGKHPNGBONDEBJCMMCMKNDECI(string[][] colDomainTexts, string[][] rowDomainTexts, double[][] pastedValues, out int errorCode, bool isUndoRedo, bool keepDefaultValues)
    {
      int[][] keyIndices;
      bool keepOrder;
      int[] columnOrder;
      string[][] texts;
      double[] values;
      string domain, element;
      int[] oldCounts;
      // Set first, so every later step down to MergeRecords knows whether this call replays a
      // step.
      applyingUndoRedo = isUndoRedo;
      // Undo histories are kept per symbol in FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF, and one is
      // created on the first paste into a symbol.
      if (!ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF.ContainsKey(ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK))
      {
        ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF.Add(ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK, new AppShell.UndoHistory<VALDAREN.GdxTableGrid.ValueChangeStep>(ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC));
      }
      undoHistory = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF[ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK];
      // errorCode is 0 on every path here, including the domain failure below.
      errorCode = 0;
      keepOrder = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KeepOrder;
      columnOrder = null;
      NrRowsCopyFreshSetup(colDomainTexts, rowDomainTexts, pastedValues, out values, out texts);
      // A failing name stops the paste with a message before any key or value changes; an empty
      // name is shown as EmptyName.
      if (!AllElementsInDomains(texts, out domain, out element))
      {
        Eto.Forms.MessageBox.Show("Sorry, but the combination of elements you entered does not meet the requirements of unrelaxed gdx rules.\r\nFor example the domain "
          + domain + " does not contain the element " + (element == "" ? GmsManager.Base.EmptyName : element) + ".",
          Eto.Forms.MessageBoxType.Information);
        return;
      }
      // The inputs are no longer needed once flattened; clearing the locals drops these
      // references.
      rowDomainTexts = null;
      colDomainTexts = null;
      pastedValues = null;
      ApplyRecords(KeyNamenDict, texts, values, out keyIndices, keepDefaultValues);
      // Read before PublishChanges assigns the domain key lists onto
      // ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD, so each view's size from before that assignment is
      // kept.
      oldCounts = new int[keyIndices.Length];
      for (int w = 0; w < keyIndices.Length; w++)
      {
        oldCounts[w] = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[w].Length;
      }
      PublishChanges(keepOrder, columnOrder);
      // Sized by texts.Length but filled, for each key dimension, with the first entry of
      // keyIndices; every keyIndices[x] needs at least one entry.
      ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FirstRecordKeys = new int[texts.Length];
      for (int x = 0; x < keyIndices.Length; x++)
      {
        ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FirstRecordKeys[x] = keyIndices[x][0];
      }
      UpdateDomainViews(keyIndices, keepOrder, oldCounts);
      ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.MKCOGGDFJBHMNNIMBJAGJJBPJDNKJMDLDFLF = true;
      // The file's tab shows it as changed.
      ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LGPCDDOPHCFHJHINIPPGJBPANCOPBABCIMCM();
    }

    /// <summary>
    /// Replays a change step: its records become texts and values again (old values for undo, new
    /// for redo) and go through ApplyRecords, PublishChanges and UpdateDomainViews like a paste.
    /// The domain check is skipped, and keepDefaultValues is false, so rows that return to default
    /// values are removed. applyingUndoRedo stays true afterwards until the next paste sets it.
    /// </summary>
    internal void ANBGLLFGHEJJFNKCFEJCLIFGKDGBAMJHLNKF(VALDAREN.GdxTableGrid.ValueChangeStep changes, GmsManager.UndoRedoEnum direction)
    {
      double[] values;
      string[][] texts;
      int[][] keyIndices;
      bool keepOrder;
      int[] columnOrder;
      int[] oldCounts;
      applyingUndoRedo = true;
      keepOrder = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KeepOrder;
      columnOrder = null;
      ExtractRecords(changes.Records, out values, out texts, direction == GmsManager.UndoRedoEnum.Undo);
      ApplyRecords(KeyNamenDict, texts, values, out keyIndices, false);
      oldCounts = new int[keyIndices.Length];
      for (int o = 0; o < keyIndices.Length; o++)
      {
        oldCounts[o] = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[o].Length;
      }
      PublishChanges(keepOrder, columnOrder);
      UpdateDomainViews(keyIndices, keepOrder, oldCounts);
    }

    private void UpdateRecordNumbers(int recordCount, int[] sortOrder, int[] keys)
    {
    }
  }
}
