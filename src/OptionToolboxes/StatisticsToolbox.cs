/*
 * Builds and runs a statistics options page made of five side-by-side panels: an ordered list of
 * chosen functions, a list of functions still available, a percentile entry, compare-mode radio
 * buttons with a column picker, and checkboxes for what the comparer shows.
 * OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH seeds selectedFunctions from the stored MinMaxMeanWerte,
 * then builds the panels in a fixed order. The add, remove and move handlers edit
 * selectedFunctions, redraw the list boxes, and write the same change into the
 * EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL array and MinMaxMeanWerte. All three therefore stay aligned
 * by position. Compare and show settings go straight into
 * GmsManager.BaseUni.SteuerungsDateiInformationen, followed by
 * FGIHONKLDKGDOIDHGOOMPLLGOIKJGDJKOAGO(true). PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB detaches the
 * control handlers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;

namespace OptionToolboxes
{
  /// <summary>
  /// Options page whose outer layout, KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG, has six columns: the
  /// five panels fill columns 0 to 4, and column 5 is the one set to scale. Built controls are kept
  /// in fields so the handlers, the resize step and the release step can reach them.
  /// </summary>
  class StatisticsToolbox : OptionToolbox
  {
    internal TabStrips.TabStrip.StripTab HDEPKGDIMIBFLGFBPOJECLPLLLHMGLLPJJNO;
    Panel availablePanel;
    Panel selectedPanel;
    Button upButton;  //Move up
    Button downButton;  //Move down
    Button removeButton;  //Remove
    Button addFunctionButton;  //Add Function
    Button addPercentileButton;  //Add Percentile
    RadioButton compareNoRadioButton;
    RadioButton comparePreviousRadioButton;
    RadioButton compareSpecifiedRadioButton;
    CheckBox showValuesCheckBox;
    CheckBox showAbsoluteDifferenceCheckBox;
    CheckBox showRelativeChangeCheckBox;
    Panel selectedListPanel;
    Panel percentilePanel;
    /// <summary>
    /// List box for the chosen functions, drawn from selectedFunctions; its item index is the index
    /// the handlers use in selectedFunctions and in the EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL array
    /// alike.
    /// </summary>
    internal DrawnListBoxes.ListBoxTemplate KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH;
    Panel availableListPanel;
    AppShell.TextLabel percentileLabel;
    /// <summary>
    /// List box for functions not yet chosen; MJNADMLPHEGDMKBOJDEPLDNEGIDGMBFCDANH clears and
    /// refills its backing list, and a double click on it adds the selected entry just as the Add
    /// Function button does.
    /// </summary>
    internal DrawnListBoxes.ListBoxTemplate BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA;
    ComboBox compareColumnComboBox;
    TextBox percentileTextBox;

    bool refreshOnColumnChange;
    /// <summary>
    /// Set when the user picks a column in the combo box. While it is true,
    /// FillCompareColumnComboBox returns at once, so a refill cannot overwrite the user's pick.
    /// </summary>
    internal bool BLODBPFENJCDCBCOEAPAPOHMDMEDPKAJLLNJ;
    /// <summary>
    /// Makes ReleaseHandlers run its body only once; later calls return at the first check.
    /// </summary>
    bool disposed;
    /// <summary>
    /// Shared by all handlers: holds the last index read from whichever list box the most recent
    /// handler read, and is not reset between handlers.
    /// </summary>
    int selectedIndex;
    int columnCount;
    /// <summary>
    /// Index of the column to compare with; written to the combo box's SelectedIndex on fill and
    /// copied onto ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD when that object exists.
    /// </summary>
    internal int KDMBNOBMCCGGFJJENAOLOCCEJHOGGDDMBLOG;
    string selectedTitle;
    string availableTitle;
    string percentileTitle;
    /// <summary>
    /// Display names of the chosen functions, in list-box order; null until
    /// OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH fills it, and every panel builder and handler depends
    /// on it.
    /// </summary>
    List<string> selectedFunctions;

    /// <summary>
    /// Passes false, so the finalizer only marks the instance as released and touches none of the
    /// controls.
    /// </summary>
    ~StatisticsToolbox()
    {
      ReleaseHandlers(false);
    }

    /// <summary>
    /// Explicit release: detaches the control handlers through ReleaseHandlers(true), then
    /// suppresses finalization because the finalizer would have nothing left to do.
    /// </summary>
    public void PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB()
    {
      ReleaseHandlers(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Each control is checked for null because release may run before the matching panel was
    /// built. With disposing false, only the flag at the end is set.
    /// </summary>
    void ReleaseHandlers(bool disposing)
    {
      if (disposed)
      {
        return;
      }

      // Controls are touched only on the explicit release path, never from the finalizer.
      if (disposing)
      {
        if (upButton != null)
        {
          upButton.Click -= this.MoveUpButton_Click;
        }
        if (downButton != null)
        {
          downButton.Click -= this.MoveDownButton_Click;
        }
        if (removeButton != null)
        {
          removeButton.Click -= this.RemoveButton_Click;
        }
        if (addFunctionButton != null)
        {
          addFunctionButton.Click -= this.AddFunction_Click;
        }
        if (addPercentileButton != null)
        {
          addPercentileButton.Click -= this.AddPercentile_Click;
        }
        // The double-click handler is on the inner AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM control,
        // matching where CreateAvailableFunctionsPanel attached it.
        if (BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA != null)
        {
          BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.MouseDoubleClick -= this.AddFunction_Click;
        }
        if (compareNoRadioButton != null)
        {
          compareNoRadioButton.Click -= this.CompareRadio_Click;
        }
        if (comparePreviousRadioButton != null)
        {
          comparePreviousRadioButton.Click -= this.CompareRadio_Click;
        }
        if (compareSpecifiedRadioButton != null)
        {
          compareSpecifiedRadioButton.Click -= this.CompareRadio_Click;
        }
        if (percentileTextBox != null)
        {
          percentileTextBox.TextInput -= this.PercentileTextBox_TextInput;
        }
        if (compareColumnComboBox != null)
        {
          compareColumnComboBox.SelectedIndexChanged -= this.CompareColumnComboBox_SelectedIndexChanged;
        }
        if (showValuesCheckBox != null)
        {
          showValuesCheckBox.CheckedChanged -= this.ShowCheckBox_CheckedChanged;
        }
        if (showAbsoluteDifferenceCheckBox != null)
        {
          showAbsoluteDifferenceCheckBox.CheckedChanged -= this.ShowCheckBox_CheckedChanged;
        }
        if (showRelativeChangeCheckBox != null)
        {
          showRelativeChangeCheckBox.CheckedChanged -= this.ShowCheckBox_CheckedChanged;
        }
        DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN = null;
      }

      // Set on both paths, so a second call, from either path, returns at the first check.
      disposed = true;
    }

    /// <summary>
    /// Removes the highlighted chosen function at the same index from selectedFunctions and from
    /// the EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL array. It then refills the available list so the
    /// removed name can be picked again. When the last function goes, it switches the view off via
    /// JPGIEHBALMFPBJNBJMOJEKGPONABJLLGOFPD(true) and stops. Otherwise it runs the same refresh
    /// sequence as the add handlers.
    /// </summary>
    void RemoveButton_Click(object a, EventArgs b)
    {
      List<string> values;
      try
      {
        selectedIndex = KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN();
        // Clamps an index past the end to the last item. For example, with 3 functions and index
        // 5, the index becomes 2.
        if (selectedIndex >= selectedFunctions.Count)
        {
          selectedIndex = selectedFunctions.Count - 1;
        }

        // Also reached when the list is empty: the clamp turns any index into Count - 1, which is
        // -1.
        if (selectedIndex == -1)
        {
          return;
        }

        _ = selectedFunctions[selectedIndex];
        if ((selectedIndex >= 0) && (selectedIndex < KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count))
        {
          selectedFunctions.RemoveAt(selectedIndex);
        }
        KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(selectedFunctions);

        // Keeps the selection at the same position when an item moved up into it, otherwise
        // selects the new last item. With [A,B,C], removing C at index 2 leaves 2 items, 2 > 2
        // fails, and index 1 (B) is selected.
        if (selectedFunctions.Count > selectedIndex)
        {
          KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(selectedIndex);
        }
        else
        {
          if (selectedFunctions.Count > 0)
          {
            KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count - 1);
          }
        }
        KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;

        // Refill the available list from the shortened selectedFunctions, then reset that list's
        // ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA value and selection to the start.
        MJNADMLPHEGDMKBOJDEPLDNEGIDGMBFCDANH(selectedFunctions, selectedIndex);
        BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value = 0;
        BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(-1);
        BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FNMKKBMOLNLGMBIFNDMBNPMGNHIMFKCBENBC(0);
        BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;

        // The array mirrors selectedFunctions by position, so the same index is removed here. Each
        // ToArray builds a new array, so the toolbox array and MinMaxMeanWerte are separate
        // copies.
        values = MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL.ToList();
        values.RemoveAt(selectedIndex);
        MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL = values.ToArray();
        GmsManager.BaseUni.SteuerungsDateiInformationen.MinMaxMeanWerte = values.ToArray();

        // Counterpart of the JPGIEHBALMFPBJNBJMOJEKGPONABJLLGOFPD(false) call made when the first
        // function is added. With nothing left, the refresh calls below are skipped.
        if (selectedFunctions.Count == 0)
        {
          MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().OFOOLDIGNBBBLCPPAPILLLPAKIKCOGIBCDBH().JPGIEHBALMFPBJNBJMOJEKGPONABJLLGOFPD(true);
          MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = false;
          return;
        }

        // Refresh sequence shared with AddFunction_Click and AddPercentile_Click:
        // NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(0) runs only on this path.
        MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(0);
        JNJJMNEBMIMEMMBCPKFBHOAHLODALLJOFOCC();
        MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ICGMMAANDNGJKDKAJFLCGACMCGKMDLHIJAHC(0, true);
        MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FBHFFKFBBNMHOEILPHPPELEJNLLMLBNLDPLJ(this, null);
      }
      catch (Exception e)
      {
        // Errors are logged with this code and swallowed, so a failure part way leaves whatever
        // steps already ran in place.
        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 11700", GmsManager.Severity.Normal, true);
      }
    }


    /// <summary>
    /// Exchanges two function rows in the computed results so they follow a reorder: first the row
    /// names in ZeilenNamen, then, for each of the KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO columns
    /// whose ValuesMinMaxMeanBekanntTrue flag is set, the two values in ValuesMinMaxMean. Columns
    /// with the flag clear are left as they are. PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN runs last,
    /// after both swaps.
    /// </summary>
    void SwapRows(int first, int second)
    {
      string rowName;
      double value;

      rowName = MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ZeilenNamen[first].ToString();
      MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ZeilenNamen[first] = MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ZeilenNamen[second].ToString();
      MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ZeilenNamen[second] = rowName;

      for (int i = 0; i < MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO; i++)
      {
        if (MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ValuesMinMaxMeanBekanntTrue[i])
        {
          value = MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ValuesMinMaxMean[first][i];
          MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ValuesMinMaxMean[first][i] = MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ValuesMinMaxMean[second][i];
          MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ValuesMinMaxMean[second][i] = value;
        }
      }

      MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
    }


    /// <summary>
    /// Moves the highlighted function one place up. Index 0 and invalid indices do nothing except
    /// re-enable the list. With [A,B,C] and index 2, the list becomes [A,C,B] with index 1
    /// selected, the array gets the same reorder, and SwapRows(1, 2) keeps the computed rows in
    /// step.
    /// </summary>
    void MoveUpButton_Click(object a, EventArgs b)
    {
      string functionName;
      List<string> values;
      try
      {
        selectedIndex = KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN();
        if ((selectedIndex > 0) && (selectedIndex < selectedFunctions.Count))
        {
          functionName = selectedFunctions[selectedIndex];
          selectedFunctions.RemoveAt(selectedIndex);
          selectedFunctions.Insert(selectedIndex - 1, functionName);
          KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(selectedFunctions);
          KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(selectedIndex - 1);

          // functionName is reused for the array entry, whose text can differ from the list entry;
          // for example, a percentile is "Percentile x" in the list but "Px" in the array.
          values = MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL.ToList();
          functionName = values[selectedIndex];
          values.RemoveAt(selectedIndex);
          values.Insert(selectedIndex - 1, functionName);
          MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL = values.ToArray();

          GmsManager.BaseUni.SteuerungsDateiInformationen.MinMaxMeanWerte = values.ToArray();
          SwapRows(selectedIndex - 1, selectedIndex);
        }

        // Runs whether or not anything moved.
        KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
      }
      catch (Exception e)
      {
        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 11701", GmsManager.Severity.Normal, true);
      }
    }

    /// <summary>
    /// Moves the highlighted function one place down. Only indices 0 to Count - 2 can move; with 3
    /// items, index 2 (the last) stays put. The list, the array and, through SwapRows(index, index
    /// + 1), the computed rows are reordered together.
    /// </summary>
    void MoveDownButton_Click(object a, EventArgs b)
    {
      string functionName;
      List<string> values;
      try
      {
        selectedIndex = KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN();
        if ((selectedIndex >= 0) && (selectedIndex < selectedFunctions.Count - 1))
        {
          functionName = selectedFunctions[selectedIndex];
          selectedFunctions.RemoveAt(selectedIndex);
          selectedFunctions.Insert(selectedIndex + 1, functionName);
          KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(selectedFunctions);
          KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(selectedIndex + 1);

          values = MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL.ToList();
          functionName = values[selectedIndex];
          values.RemoveAt(selectedIndex);
          values.Insert(selectedIndex + 1, functionName);
          MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL = values.ToArray();
          GmsManager.BaseUni.SteuerungsDateiInformationen.MinMaxMeanWerte = values.ToArray();

          SwapRows(selectedIndex, selectedIndex + 1);
        }

        KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
      }
      catch (Exception e)
      {
        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 11702", GmsManager.Severity.Normal, true);
      }
    }

    /// <summary>
    /// Moves the highlighted available function to the end of the chosen list. It appends the same
    /// name to the EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL array and MinMaxMeanWerte, then runs the
    /// refresh sequence. Both the Add Function button and a double click on the available list call
    /// it.
    /// </summary>
    void AddFunction_Click(object a, EventArgs b)
    {
      string functionName;
      List<string> values;

      try
      {
        // Before the first function is added, the view is switched back on via
        // JPGIEHBALMFPBJNBJMOJEKGPONABJLLGOFPD(false), the opposite of what RemoveButton_Click
        // does when the list empties.
        if (selectedFunctions.Count == 0)
        {
          MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().OFOOLDIGNBBBLCPPAPILLLPAKIKCOGIBCDBH().JPGIEHBALMFPBJNBJMOJEKGPONABJLLGOFPD(false);
        }

        selectedIndex = BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN();
        // With nothing selected (-1), the move is skipped but both lists are still re-enabled
        // below.
        if ((selectedIndex >= 0) && (selectedIndex < BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count))
        {
          functionName = BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()[selectedIndex];
          BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().RemoveAt(selectedIndex);
          selectedFunctions.Add(functionName);
          KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(selectedFunctions);
          KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count - 1);
          // Moves the chosen list's ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA value and
          // FNMKKBMOLNLGMBIFNDMBNPMGNHIMFKCBENBC to the maximum, the end where the new entry was
          // appended.
          KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value = KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum;
          KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FNMKKBMOLNLGMBIFNDMBNPMGNHIMFKCBENBC(KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum);

          // Keeps the available selection at the same position, or on the new last item. With
          // [X,Y,Z] and Z taken at index 2, Count is 2, 2 > 2 fails, and index 1 (Y) is selected.
          if (BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count > selectedIndex)
          {
            BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(selectedIndex);
          }
          else
          {
            if (BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count > 0)
            {
              BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count - 1);
            }
          }

          values = MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL.ToList();
          values.Add(functionName);
          MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL = values.ToArray();
          GmsManager.BaseUni.SteuerungsDateiInformationen.MinMaxMeanWerte = values.ToArray();

          JNJJMNEBMIMEMMBCPKFBHOAHLODALLJOFOCC();
          MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ICGMMAANDNGJKDKAJFLCGACMCGKMDLHIJAHC(0, true);
          MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FBHFFKFBBNMHOEILPHPPELEJNLLMLBNLDPLJ(this, null);
        }

        KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
        BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
      }
      catch (Exception e)
      {
        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 11703", GmsManager.Severity.Normal, true);
      }
    }



    /// <summary>
    /// Reads a percentile from the text box, parsing first with the culture that matches the
    /// configured decimal sign and then with the other one. For example, with DecimalSign ',' and
    /// text "12.5", the de-DE parse fails because NumberStyles.Float allows no group separator, and
    /// the invariant parse gives 12.5. It rejects duplicates and values outside 0 to 100, then adds
    /// the entry.
    /// </summary>
    void AddPercentile_Click(object a, EventArgs b)
    {
      double percentile;
      CultureInfo firstCulture;
      string percentileText;
      List<string> values;
      CultureInfo secondCulture;

      try
      {
        // A comma sign selects de-DE, whose decimal separator is a comma; any other sign selects
        // the invariant culture with a dot.
        char decimalSign = FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().DecimalSign;
        if (decimalSign == ',')
        {
          firstCulture = new CultureInfo("de-DE");
        }
        else
        {
          firstCulture = CultureInfo.InvariantCulture;
        }

        if (!double.TryParse(percentileTextBox.Text, NumberStyles.Float, firstCulture, out percentile))
        {
          decimalSign = FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().DecimalSign;
          if (decimalSign == ',')
          {
            secondCulture = CultureInfo.InvariantCulture;
          }
          else
          {
            secondCulture = new CultureInfo("de-DE");
          }

          // Only when both cultures fail is the user told and the method left with nothing
          // changed.
          if (!double.TryParse(percentileTextBox.Text, NumberStyles.Float, secondCulture, out percentile))
          {
            Eto.Forms.MessageBox.Show("Error: The text you entered could not be parsed - number format not recognized.", Eto.Forms.MessageBoxType.Information);
            return;
          }
        }

        // Invariant formatting stores the number with a dot whatever was typed, so "12,5" and
        // "12.5" both become "12.5" and count as the same percentile.
        percentileText = percentile.ToString(CultureInfo.InvariantCulture);

        // Duplicates are found by the "Percentile " form kept in selectedFunctions. This runs
        // before the range check, so a duplicate gets the duplicate message.
        if (selectedFunctions.Contains("Percentile " + percentileText))
        {
          Eto.Forms.MessageBox.Show("Error: The percentile you entered is already part of the current functions.", Eto.Forms.MessageBoxType.Information);
          return;
        }

        // Both ends are allowed: 0 and 100 pass, while -0.5 and 100.1 are rejected.
        if ((percentile < 0) || (percentile > 100))
        {
          Eto.Forms.MessageBox.Show("Error: The number must be inside the range 0 - 100.", Eto.Forms.MessageBoxType.Information);
          return;
        }

        if (selectedFunctions.Count == 0)
        {
          MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().OFOOLDIGNBBBLCPPAPILLLPAKIKCOGIBCDBH().JPGIEHBALMFPBJNBJMOJEKGPONABJLLGOFPD(false);
        }
        selectedFunctions.Add("Percentile " + percentileText);
        KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(selectedFunctions);
        KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count - 1);

        if (BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count > selectedIndex)
        {
          BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(selectedIndex);
        }
        else
        {
          if (BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count > 0)
          {
            BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Count - 1);
          }
        }

        values = MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL.ToList();
        // The array gets the short "P" form while selectedFunctions got the "Percentile " form;
        // the two stay paired by index.
        values.Add("P" + percentileText);
        // The box is cleared only after every check passed, so rejected text stays for editing.
        percentileTextBox.Text = "";
        MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL = values.ToArray();
        GmsManager.BaseUni.SteuerungsDateiInformationen.MinMaxMeanWerte = values.ToArray();

        JNJJMNEBMIMEMMBCPKFBHOAHLODALLJOFOCC();
        // Assigns the same array instance, not a copy, so ALGBAIFJIMPIAFNLCNAPCGKBHHDDFDNMDFEJ
        // shares it with the toolbox field until either is replaced.
        MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALGBAIFJIMPIAFNLCNAPCGKBHHDDFDNMDFEJ.BBIAKLBEEJBIBABMBKJHCLFEHKDAFKFOBKKL = MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL;
        MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ICGMMAANDNGJKDKAJFLCGACMCGKMDLHIJAHC(0, true);
        MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.FBHFFKFBBNMHOEILPHPPELEJNLLMLBNLDPLJ(this, null);

        KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
      }
      catch (Exception e)
      {
        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 11703a", GmsManager.Severity.Normal, true);
      }
    }


    /// <summary>
    /// Rebuilds the available list from GmsManager.Base.MinMaxMeanFunktionen in that array's order,
    /// skipping every name in the given list. Names must match exactly: the HashSet uses the
    /// default ordinal string comparison. The second argument goes to the list box's
    /// GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO after each name added.
    /// </summary>
    internal void MJNADMLPHEGDMKBOJDEPLDNEGIDGMBFCDANH(List<string> MinMaxMeanZeilenNamen, int a)
    {
      string[] allFunctions = GmsManager.Base.MinMaxMeanFunktionen;
      HashSet<string> usedFunctions = new HashSet<string>(MinMaxMeanZeilenNamen);
      BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Clear();

      for (int i = 0; i < allFunctions.Length; i++)
      {
        if (!usedFunctions.Contains(allFunctions[i]))
        {
          BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE().Add(allFunctions[i]);
          BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(a);
        }
      }

      // The list box is redrawn once from its refilled backing list, after the loop.
      BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE());


      BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
    }

    /// <summary>
    /// Disables all three show checkboxes when the compare mode is CompareNo and enables them
    /// otherwise. The null check covers calls before CreateReportPanel, which creates all three
    /// together.
    /// </summary>
    void UpdateCompareCheckBoxes()
    {
      if (showRelativeChangeCheckBox == null)
      {
        return;
      }
      else
      {
        if (FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().CompareColumns == GmsManager.CompareColumnsEnum.CompareNo)
        {
          showValuesCheckBox.Enabled = false;
          showAbsoluteDifferenceCheckBox.Enabled = false;
          showRelativeChangeCheckBox.Enabled = false;
        }
        else
        {
          showValuesCheckBox.Enabled = true;
          showAbsoluteDifferenceCheckBox.Enabled = true;
          showRelativeChangeCheckBox.Enabled = true;
        }
      }
      return;
    }


    /// <summary>
    /// Sets the compare mode from the clicked radio button's ID, which CreateComparePanel set. The
    /// column combo box is enabled only for CompareWithSpecified. The method then updates the
    /// checkboxes, marks only the clicked button as checked, and calls
    /// FGIHONKLDKGDOIDHGOOMPLLGOIKJGDJKOAGO(true).
    /// </summary>
    void CompareRadio_Click(object a, EventArgs b)
    {
      RadioButton radioButton;
      string id;

      try
      {
        // The combo box is created after the three radio buttons, so this also ignores a click
        // arriving before the compare panel is complete.
        if (compareColumnComboBox == null)
        {
          return;
        }

        // An ID that matches no branch leaves the mode unchanged, but the checkbox and refresh
        // steps still run.
        radioButton = (RadioButton)a;
        id = radioButton.ID;

        if (id == "CompareNoColumns")
        {
          GmsManager.BaseUni.SteuerungsDateiInformationen.CompareColumns = GmsManager.CompareColumnsEnum.CompareNo;
          compareColumnComboBox.Enabled = false;
        }
        else
        {
          if (id == "CompareWithPrevious")
          {
            GmsManager.BaseUni.SteuerungsDateiInformationen.CompareColumns = GmsManager.CompareColumnsEnum.CompareWithPrevious;
            compareColumnComboBox.Enabled = false;
          }
          else
          {
            if (id == "CompareWithSpecified")
            {
              GmsManager.BaseUni.SteuerungsDateiInformationen.CompareColumns = GmsManager.CompareColumnsEnum.CompareWithSpecified;
              compareColumnComboBox.Enabled = true;
              // The shown symbol's data compares with the column shown picked in the list.
              if (MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ()?.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD != null)
                MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KDMBNOBMCCGGFJJENAOLOCCEJHOGGDDMBLOG = KDMBNOBMCCGGFJJENAOLOCCEJHOGGDDMBLOG;
            }
          }
        }

        UpdateCompareCheckBoxes();
        // All three are cleared before the sender is checked, so only the clicked button stays
        // checked.
        compareNoRadioButton.Checked = false;
        comparePreviousRadioButton.Checked = false;
        compareSpecifiedRadioButton.Checked = false;
        radioButton.Checked = true;
        FGIHONKLDKGDOIDHGOOMPLLGOIKJGDJKOAGO(true);
      }
      catch (Exception e)
      {
        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 11705", GmsManager.Severity.Normal, true);
      }
    }


    /// <summary>
    /// Copies a show checkbox's state into the setting chosen by its ID, then updates the
    /// checkboxes and calls FGIHONKLDKGDOIDHGOOMPLLGOIKJGDJKOAGO(true). Checked is a nullable bool,
    /// so "== true" turns an undetermined state into false.
    /// </summary>
    void ShowCheckBox_CheckedChanged(object a, EventArgs b)
    {
      CheckBox checkBox;
      string id;

      try
      {
        checkBox = (CheckBox)a;
        id = checkBox.ID;

        if (id == "ShowRelativeChange")
        {
          GmsManager.BaseUni.SteuerungsDateiInformationen.ShowRelativeChangeTrue = checkBox.Checked == true;
        }
        else
        {
          if (id == "ShowAbsoluteDifference")
          {
            GmsManager.BaseUni.SteuerungsDateiInformationen.ShowAbsoluteDifferenceTrue = checkBox.Checked == true;
          }
          else
          {
            if (id == "ShowValues")
            {
              GmsManager.BaseUni.SteuerungsDateiInformationen.ShowValuesTrue = checkBox.Checked == true;
            }
          }
        }

        UpdateCompareCheckBoxes();
        FGIHONKLDKGDOIDHGOOMPLLGOIKJGDJKOAGO(true);
      }
      catch (Exception e)
      {
        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 11706", GmsManager.Severity.Normal, true);
      }
    }


    /// <summary>
    /// Stores the picked column index, sets the flag that stops FillCompareColumnComboBox from
    /// refilling, copies the index onto ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD if present, and
    /// refreshes.
    /// </summary>
    void CompareColumnComboBox_SelectedIndexChanged(object a, EventArgs b)
    {
      try
      {
        BLODBPFENJCDCBCOEAPAPOHMDMEDPKAJLLNJ = true;
        KDMBNOBMCCGGFJJENAOLOCCEJHOGGDDMBLOG = compareColumnComboBox.SelectedIndex;
        // The shown symbol's data compares with the column picked, and the view is refreshed.
        if (MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ()?.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD != null)
          MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KDMBNOBMCCGGFJJENAOLOCCEJHOGGDDMBLOG = KDMBNOBMCCGGFJJENAOLOCCEJHOGGDDMBLOG;
        FGIHONKLDKGDOIDHGOOMPLLGOIKJGDJKOAGO(true);
      }
      catch (Exception e)
      {
        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 11707", GmsManager.Severity.Normal, true);
      }
    }


    /// <summary>
    /// Reads the column count from ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD. When that object is
    /// missing or reports 0 columns, the combo box is left as it is. Otherwise it passes
    /// AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ and a new all-false flag array of that length to
    /// FillCompareColumnComboBox.
    /// </summary>
    internal void PDOIBKCPEMAGPLHHCPBJAOMHFBPBNDHBHOOO()
    {
      bool[] columnFlags;

      if ((MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ() != null) && (MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD != null))
      {
        columnCount = MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA;
      }
      else
      {
        columnCount = 0;
      }

      if (columnCount != 0)
      {
        columnFlags = new bool[columnCount];
        FillCompareColumnComboBox(MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, columnFlags);
      }
    }

    /// <summary>
    /// Re-runs the height layout whenever the outer layout resizes. The 0 passed in is overwritten
    /// by NGFCFODNIEBEJEBOPLHENMCLDMFAHFMNLIHE and not read afterwards.
    /// </summary>
    void Layout_SizeChanged(object a, EventArgs b)
    {
      try
      {
        int c;
        c = 0;

        NGFCFODNIEBEJEBOPLHENMCLDMFAHFMNLIHE(ref c);
      }
      catch (Exception e)
      {
        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error MM1081", GmsManager.Severity.Normal, true);
      }
    }

    /// <summary>
    /// Fills the combo box with "Column 0" up to at most "Column 99": the count is the smaller of
    /// KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO and 100, so 250 columns give 100 items and 7 give 7.
    /// </summary>
    void FillCompareColumnComboBox(int[] columns, bool[] columnFlags)
    {
      if (BLODBPFENJCDCBCOEAPAPOHMDMEDPKAJLLNJ)
      {
        return;
      }

      int c = GmsManager.MathBase.Min(MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, 100);

      compareColumnComboBox.Items.Clear();

      for (int i = 0; i < c; i++)
      {
        compareColumnComboBox.Items.Add("Column " + i);
      }

      // The handler is detached while SelectedIndex is set in code, so this restore does not run
      // CompareColumnComboBox_SelectedIndexChanged, which would set the skip flag and trigger a
      // refresh.
      compareColumnComboBox.SelectedIndexChanged -= this.CompareColumnComboBox_SelectedIndexChanged;
      compareColumnComboBox.SelectedIndex = KDMBNOBMCCGGFJJENAOLOCCEJHOGGDDMBLOG;
      compareColumnComboBox.SelectedIndexChanged += this.CompareColumnComboBox_SelectedIndexChanged;

      BLODBPFENJCDCBCOEAPAPOHMDMEDPKAJLLNJ = false;
    }


    /// <summary>
    /// Builds the chosen-functions panel as three rows: a title, the list box (the only row that
    /// scales), and an Up/Down/Remove button row. selectedFunctions must already be filled, because
    /// the list box is drawn from it here. Button widths come from measured text with underscores
    /// as padding. Heights are twice the font height on Linux; elsewhere they are 1.4 times the
    /// font height plus 4, so a 12-pixel font gives 20.
    /// </summary>
    void CreateSelectedFunctionsPanel(int column, Font font, int width, Graphics graphics)
    {
      TableLayout layout;
      TableLayout buttonLayout;
      SizeF textSize;
      int row;

      layout = new TableLayout(1, 3);
      layout.SetRowScale(1, true);
      layout.Spacing = new Size(0, 2);
      selectedPanel = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(column);

      row = 0;
      DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(layout, 0, row++, width, selectedTitle, font);

      selectedListPanel = new Panel();
      KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH = new DrawnListBoxes.ListBoxTemplate(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, true, GmsManager.ListBoxTyp.Default);
      KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.ID = "StatistikAuswahl";
      selectedListPanel.Width = PageBuilding.InstallPageBuilder.JOEBPAFIJONHECIGLFJMGKGGLMMBPOKKDFJF;
      KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.BackgroundColor = SystemColors.Control;
      KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(selectedFunctions);
      KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
      KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Font = new Font(GmsManager.Base.StandardFontName, 8, FontStyle.None);
      selectedListPanel.Content = KLACHFOAPADNOPCLEODKOCCAJNMJBLOEOKCH.JDAHLEHFCLIFPNFCEIJLODFNCLEBAJHKDJIF;
      layout.Add(selectedListPanel, 0, row++);

      buttonLayout = new TableLayout(3, 1);
      buttonLayout.Spacing = new Size(2, 0);
      buttonLayout.Padding = new Padding(2, 0);
      layout.Add(buttonLayout, 0, row++);
      // The passed font is replaced by a bold 8-point font for the buttons; the title already used
      // the original.
      font = new Font(GmsManager.Base.StandardFontName, 8, FontStyle.Bold);

      textSize = graphics.MeasureString("Up____", font);
      width = (int)textSize.Width;
      upButton = new Button();
      upButton.ID = "MoveUpButton";
      upButton.Text = "Up";
      upButton.Font = font;
      if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.OS)
      {
        buttonLayout.SetColumnScale(2, true);
      }
      upButton.Size = new Size(width, GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux ? upButton.Font.Height * 2 : (int)(upButton.Font.Height * 1.4 + 4));
      upButton.BackgroundColor = SystemColors.Control;
      buttonLayout.Add(upButton, 0, 0);
      upButton.Click += this.MoveUpButton_Click;

      textSize = graphics.MeasureString("Down__", font);
      width = (int)textSize.Width + PageBuilding.InstallPageBuilder.ACKDPFMGOAIFFFDKCIEAFBNBOFBBFBNDKNML * 5;
      downButton = new Button();
      downButton.ID = "MoveDownButton";
      downButton.Text = "Down";
      downButton.Font = font;
      downButton.Size = new Size(width, GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux ? downButton.Font.Height * 2 : (int)(downButton.Font.Height * 1.4 + 4));
      downButton.BackgroundColor = SystemColors.Control;
      buttonLayout.Add(downButton, 1, 0);
      downButton.Click += this.MoveDownButton_Click;

      textSize = graphics.MeasureString("Remove__", font);
      // On OS the Remove button keeps the measured width, and no size is set for it there; other
      // file systems widen it by 1.2.
      width = (int)(textSize.Width * (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.OS ? 1f : 1.2f)) + PageBuilding.InstallPageBuilder.ACKDPFMGOAIFFFDKCIEAFBNBOFBBFBNDKNML * 5;
      removeButton = new Button();
      removeButton.ID = "RemoveButton";
      removeButton.Text = "Remove";
      removeButton.Font = font;
      if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.OS)
      {
        removeButton.Size = new Size(width, GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux ? removeButton.Font.Height * 2 : (int)(removeButton.Font.Height * 1.4 + 4));
      }
      removeButton.BackgroundColor = SystemColors.Control;
      buttonLayout.Add(removeButton, 2, 0);
      removeButton.Click += this.RemoveButton_Click;

      GmsManager.ThreadingExtensions.AddControlSync(selectedPanel, layout);
    }


    /// <summary>
    /// Sizes both list panels and lines up the buttons from
    /// IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM.EFCLKLDEFLPHIKGKPDFKBPHBJAKJJGPEFMEP.Height (H). It
    /// returns early until both button rows exist and availablePanel is wider than 1. With K for
    /// KAKELFNOACLBBFJHFJCIPFKAFJJGNADBJKFO and E for ECCCGELFHFBOCAHMGNLBOGPOCKAMOEGDAOJK, take
    /// H=300, K=4, E=20. Then top is 3+8+20=31, the panels are 300-12-1=287, the lists are
    /// 287-20-28-1-31=207, and the buttons sit at 287-20-24-1=242.
    /// </summary>
    internal void NGFCFODNIEBEJEBOPLHENMCLDMFAHFMNLIHE(ref int top)
    {
      if ((removeButton == null) || (addFunctionButton == null))
      {
        return;
      }

      if (availablePanel.Width <= 1)
      {
        return;
      }

      top = 3 + PageBuilding.InstallPageBuilder.KAKELFNOACLBBFJHFJCIPFKAFJJGNADBJKFO * 2 + PageBuilding.InstallPageBuilder.ECCCGELFHFBOCAHMGNLBOGPOCKAMOEGDAOJK;
      availablePanel.Height = IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM.EFCLKLDEFLPHIKGKPDFKBPHBJAKJJGPEFMEP.Height - PageBuilding.InstallPageBuilder.KAKELFNOACLBBFJHFJCIPFKAFJJGNADBJKFO * 3 - 1;
      selectedPanel.Height = IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM.EFCLKLDEFLPHIKGKPDFKBPHBJAKJJGPEFMEP.Height - PageBuilding.InstallPageBuilder.KAKELFNOACLBBFJHFJCIPFKAFJJGNADBJKFO * 3 - 1;
      availableListPanel.Height = availablePanel.Height - PageBuilding.InstallPageBuilder.ECCCGELFHFBOCAHMGNLBOGPOCKAMOEGDAOJK - PageBuilding.InstallPageBuilder.KAKELFNOACLBBFJHFJCIPFKAFJJGNADBJKFO * 7 - 1 - top;
      selectedListPanel.Height = availablePanel.Height - PageBuilding.InstallPageBuilder.ECCCGELFHFBOCAHMGNLBOGPOCKAMOEGDAOJK - PageBuilding.InstallPageBuilder.KAKELFNOACLBBFJHFJCIPFKAFJJGNADBJKFO * 7 - 1 - top;
      // The value written back through ref is the buttons' top, not the first top computed above.
      top = availablePanel.Height - PageBuilding.InstallPageBuilder.ECCCGELFHFBOCAHMGNLBOGPOCKAMOEGDAOJK - PageBuilding.InstallPageBuilder.KAKELFNOACLBBFJHFJCIPFKAFJJGNADBJKFO * 6 - 1;
      addFunctionButton.Top = top;
      upButton.Top = top;
      downButton.Top = top;
      removeButton.Top = top;
    }

    /// <summary>
    /// Builds the available-functions panel: a title, the list box filled by
    /// MJNADMLPHEGDMKBOJDEPLDNEGIDGMBFCDANH from selectedFunctions, and an Add Function button
    /// wired to both click and double click. It must run after CreateSelectedFunctionsPanel, since
    /// the height step needs removeButton and selectedPanel.
    /// </summary>
    void CreateAvailableFunctionsPanel(int column, Font font, int width)
    {
      TableLayout layout;
      TableLayout buttonLayout;
      int top;

      layout = new TableLayout(1, 3);
      layout.SetRowScale(1, true);
      layout.Spacing = new Size(0, 2);
      availablePanel = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(column);

      top = 0;
      DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(layout, 0, top++, width, availableTitle, font);

      availableListPanel = new Panel();
      BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA = new DrawnListBoxes.ListBoxTemplate(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, true, GmsManager.ListBoxTyp.Default);
      BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.ID = "StatistikAuswahl";
      GmsManager.ThreadingExtensions.AddControlSync(availableListPanel, BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.JDAHLEHFCLIFPNFCEIJLODFNCLEBAJHKDJIF);
      availableListPanel.Top = top;
      BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.BackgroundColor = SystemColors.Control;
      BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Font = new Font(GmsManager.Base.StandardFontName, 8, FontStyle.None);
      // -1 is the value the list box's GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO receives for each name
      // added on this first fill.
      MJNADMLPHEGDMKBOJDEPLDNEGIDGMBFCDANH(selectedFunctions, -1);
      layout.Add(availableListPanel, 0, 1);

      addFunctionButton = new Button();
      // addFunctionButton is created just before this call so its null check passes and the first
      // height layout can run.
      NGFCFODNIEBEJEBOPLHENMCLDMFAHFMNLIHE(ref top);
      font = new Font(GmsManager.Base.StandardFontName, 8, FontStyle.Bold);
      addFunctionButton.ID = "AddButton";
      addFunctionButton.Text = "Add Function";
      addFunctionButton.Font = font;
      if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.OS)
      {
        addFunctionButton.Size = new Size(width, GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux ? addFunctionButton.Font.Height * 2 : (int)(addFunctionButton.Font.Height * 1.4 + 4));
      }
      addFunctionButton.BackgroundColor = SystemColors.Control;

      buttonLayout = new TableLayout(1, 1);
      buttonLayout.Padding = new Padding(2, 0);
      layout.Add(buttonLayout, 0, 2);
      buttonLayout.Add(addFunctionButton, 0, 0);
      addFunctionButton.Click += this.AddFunction_Click;
      BFFDPMGGBKKOEIEIHBLGOAKGACPPNGDGKKHA.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.MouseDoubleClick += this.AddFunction_Click;

      // Width adds 1 plus three ACKDPFMGOAIFFFDKCIEAFBNBOFBBFBNDKNML units to the list width; the
      // height of 100 holds only until NGFCFODNIEBEJEBOPLHENMCLDMFAHFMNLIHE sets real heights.
      availablePanel.Size = new Size(width + 1 + PageBuilding.InstallPageBuilder.ACKDPFMGOAIFFFDKCIEAFBNBOFBBFBNDKNML * 3, 100);
      GmsManager.ThreadingExtensions.AddControlSync(availablePanel, layout);
    }


    /// <summary>
    /// Enter in the percentile box is cancelled so no carriage return reaches the text, and the
    /// percentile is added as if the button was clicked; any other key passes through untouched.
    /// </summary>
    void PercentileTextBox_TextInput(object a, TextInputEventArgs b)
    {
      try
      {
        if (b.KeyChar == '\r')
        {
          b.Cancel = true;
          AddPercentile_Click(this, null);
        }
      }
      catch (Exception e)
      {
        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 11710", GmsManager.Severity.Normal, true);
      }
    }


    /// <summary>
    /// Builds the percentile panel: a title label kept in percentileLabel, a text box handled by
    /// PercentileTextBox_TextInput, and the Add Percentile button, stacked in three rows.
    /// </summary>
    void CreatePercentilePanel(int column, Font font, int width)
    {
      TableLayout layout;
      int row;

      layout = new TableLayout(1, 3);
      layout.Spacing = new Size(0, 2);
      layout.Padding = new Padding(2, 2);
      percentilePanel = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(column);

      row = 0;
      percentileLabel = DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(layout, 0, row++, width, percentileTitle, font);

      percentileTextBox = new TextBox();
      percentileTextBox.TextInput += this.PercentileTextBox_TextInput;
      font = new Font(GmsManager.Base.StandardFontName, 8, FontStyle.Bold);
      addPercentileButton = new Button();
      layout.Add(percentileTextBox, 0, row++);
      layout.Add(addPercentileButton, 0, row++);
      addPercentileButton.ID = "AddPercentile";
      addPercentileButton.Text = "Add Percentile";
      addPercentileButton.Font = font;
      percentileTextBox.Font = new Font(GmsManager.Base.StandardFontName, 8, FontStyle.None);
      addPercentileButton.BackgroundColor = SystemColors.Control;
      addPercentileButton.Click += this.AddPercentile_Click;

      GmsManager.ThreadingExtensions.AddControlSync(percentilePanel, layout);
    }

    /// <summary>
    /// Builds the compare panel: a title, three radio buttons and the column combo box, each given
    /// its own row. Width is the measured "Compare with Specified" plus five
    /// ACKDPFMGOAIFFFDKCIEAFBNBOFBBFBNDKNML units plus 20. The button matching the current
    /// CompareColumns starts checked, and the combo box starts enabled only for
    /// CompareWithSpecified, as CompareRadio_Click sets it. Items are not added here;
    /// FillCompareColumnComboBox does that.
    /// </summary>
    void CreateComparePanel(Graphics graphics, int column, Font font)
    {
      TableLayout layout;
      layout = new TableLayout(1, 5);
      layout.Spacing = new Size(0, 2);
      layout.Padding = new Padding(2, 2);

      Panel panel = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(column);
      int row = 0;

      SizeF textSize = graphics.MeasureString("Compare with Specified", font);
      int width = (int)textSize.Width + PageBuilding.InstallPageBuilder.ACKDPFMGOAIFFFDKCIEAFBNBOFBBFBNDKNML * 5 + 20;
      DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(layout, 0, row++, width, "Compare columns", font);

      compareNoRadioButton = NBNALOJANAJBIMCGDFAIMALILAEDILDBAFOH(null, layout, 0, row++, width, "CompareNoColumns", "Don't Compare Columns", this.CompareRadio_Click);
      if (FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().CompareColumns == GmsManager.CompareColumnsEnum.CompareNo)
      {
        compareNoRadioButton.Checked = true;
      }
      // The second and third buttons are passed compareNoRadioButton while the first gets null, so
      // all three go through the same first button.
      comparePreviousRadioButton = NBNALOJANAJBIMCGDFAIMALILAEDILDBAFOH(compareNoRadioButton, layout, 0, row++, width, "CompareWithPrevious", "Compare with Previous", this.CompareRadio_Click);
      if (FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().CompareColumns == GmsManager.CompareColumnsEnum.CompareWithPrevious)
      {
        comparePreviousRadioButton.Checked = true;
      }
      compareSpecifiedRadioButton = NBNALOJANAJBIMCGDFAIMALILAEDILDBAFOH(compareNoRadioButton, layout, 0, row++, width, "CompareWithSpecified", "Compare with Column...", this.CompareRadio_Click);
      if (FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().CompareColumns == GmsManager.CompareColumnsEnum.CompareWithSpecified)
      {
        compareSpecifiedRadioButton.Checked = true;
      }

      compareColumnComboBox = EKCDGKODEMICHKEPBMBHJCDLAPPFGFBOIBCO(layout, 0, row++, width, this.CompareColumnComboBox_SelectedIndexChanged);
      if (FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().CompareColumns == GmsManager.CompareColumnsEnum.CompareWithSpecified)
      {
        compareColumnComboBox.Enabled = true;
      }
      else
      {
        compareColumnComboBox.Enabled = false;
      }


      GmsManager.ThreadingExtensions.AddControlSync(panel, layout);
    }


    /// <summary>
    /// Builds the show-options panel with three checkboxes set from the current settings.
    /// UpdateCompareCheckBoxes runs only after all three exist, so its null check passes and their
    /// enabled state matches the compare mode.
    /// </summary>
    void CreateReportPanel(Graphics graphics, int column, Font font)
    {
      TableLayout layout = new TableLayout(1, 4);
      layout.Spacing = new Size(0, 2);
      layout.Padding = new Padding(2, 2);
      Panel panel = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(column);
      int row;
      row = 0;
      DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(layout, 0, row++, panel.Width, "Comparer: Show Values", font);
      SizeF textSize;
      textSize = graphics.MeasureString("Comparer: Show Values", font);
      int width = (int)textSize.Width + PageBuilding.InstallPageBuilder.ACKDPFMGOAIFFFDKCIEAFBNBOFBBFBNDKNML * 5 + 20;
      showValuesCheckBox = IECADHJPFOIMNKLODMDKIJOJFOLMCIMACJHH(layout, 0, row++, width, "ShowValues", "Show Values", this.ShowCheckBox_CheckedChanged);
      showValuesCheckBox.Checked = FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().ShowValuesTrue;
      showAbsoluteDifferenceCheckBox = IECADHJPFOIMNKLODMDKIJOJFOLMCIMACJHH(layout, 0, row++, width, "ShowAbsoluteDifference", "Show Absolute Difference", this.ShowCheckBox_CheckedChanged);
      showAbsoluteDifferenceCheckBox.Checked = FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().ShowAbsoluteDifferenceTrue;
      showRelativeChangeCheckBox = IECADHJPFOIMNKLODMDKIJOJFOLMCIMACJHH(layout, 0, row++, width, "ShowRelativeChange", "Show Relative Change", this.ShowCheckBox_CheckedChanged);
      showRelativeChangeCheckBox.Checked = FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().ShowRelativeChangeTrue;
      UpdateCompareCheckBoxes();
      GmsManager.ThreadingExtensions.AddControlSync(panel, layout);
    }

    /// <summary>
    /// Builds the whole page. A 400 by 50 bitmap's Graphics is used only to measure text and is
    /// disposed at the end of the using block. The list width is 1.5 times the measured
    /// selectedTitle. StatisticsEngine, given MinMaxMeanWerte, outputs the names that seed
    /// selectedFunctions and is released right after. The panels are then added in columns 0 to 4
    /// in a set order: selected, available, percentile, compare, report.
    /// </summary>
    internal override void OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH()
    {

      Font font;
      int width;
      int column;
      int percentileWidth;
      string[] functionNames;
      SizeF textSize;

      using (Graphics graphics = new Graphics(new Bitmap(400, 50, PixelFormat.Format24bppRgb)))
      {
        font = new Font(GmsManager.Base.StandardFontName, 10, FontStyle.Bold);

        textSize = graphics.MeasureString(selectedTitle, font);
        width = (int)(textSize.Width * 1.5);

        ZALTARIA.StatisticsEngine nameMapper = new ZALTARIA.StatisticsEngine(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, GmsManager.BaseUni.SteuerungsDateiInformationen.MinMaxMeanWerte, out functionNames);
        // Must precede the panel builders, since the list boxes and
        // MJNADMLPHEGDMKBOJDEPLDNEGIDGMBFCDANH read selectedFunctions.
        selectedFunctions = functionNames.ToList();
        nameMapper.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();

        column = 0;
        KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG = new TableLayout(6, 1);
        KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.BackgroundColor = SystemColors.ControlDarkDark;

        //event for col width when resizing
        KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.SizeChanged += this.Layout_SizeChanged;

        KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.SetColumnScale(5, true);
        KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Spacing = new Size(5, 0);
        KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Padding = new Padding(5, 0);

        CreateSelectedFunctionsPanel(column++, font, width, graphics);
        CreateAvailableFunctionsPanel(column++, font, width);

        textSize = graphics.MeasureString(percentileTitle, font);
        // The percentile panel gets its own width: the measured percentileTitle plus 40.
        percentileWidth = (int)textSize.Width + 40;
        CreatePercentilePanel(column++, font, percentileWidth);

        CreateComparePanel(graphics, column++, font);
        CreateReportPanel(graphics, column++, font);
      }

      // The finished layout is attached to EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA only after every
      // panel has been built.
      GmsManager.ThreadingExtensions.AddControlSync(EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA, KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG);

    }
  }
}
