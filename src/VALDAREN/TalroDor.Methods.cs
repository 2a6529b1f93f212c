/*
 * Handles edits to a grid of symbol values. One method sets up per-key labels, a default value for
 * each dimension and the row and column markings, then asks another object to refresh at the
 * current row and column. Two other methods apply a rename of a row or column key. The rename
 * starts in the method taking two out flags, which checks the changed names against existing keys;
 * only when the names are new does it pass the resolved keys on for comparison and writing through
 * a new SymbolValueTable. The shared field holding the original and changed names and values is
 * cleared after an error or a finished attempt, but kept when the names already exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace VALDAREN {
    internal partial class GdxTableGrid : GridControls.DrawableGrid {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual void OLKAHNPHLFJGGAEENLBIMKICEHPONACJIGAK(int[] keyIndices, int[] markedIndices, int dimensionCount, ref bool handled) {
            int digitOrSubtext, rowIndex, keyIndex, markIndex, dimension, upLoValue;

            if (!BJJHPIMPFMIBGCEANMHCAGIBHLKMJAIFHENK(keyIndices.Length, false)) {
                return;
            }
            if (NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolTyp == GmsManager.SymbolTypen.BRATEZAAlias) {
                return;
            }

            handled = true;
            // One default per dimension, all starting at zero; for a set with exactly one domain
            // the first default becomes 1.
            MMDJAHJMNKNDCCDOBENCLDHCCPFEFNKJJMNG = new double[dimensionCount];
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.Domains.Length == 1) {
                if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolTyp == GmsManager.SymbolTypen.BRATEZASet) {
                    MMDJAHJMNKNDCCDOBENCLDHCCPFEFNKJJMNG[0] = (double)1;
                }
            }

            // Each key gets a one-element label array: "Level" for the key equal to the field
            // compared here, and an empty string for every other key.
            OGNLNCFCPFMFNNCKIILHCFBKNLJALIHDFEDH = new string[keyIndices.Length][];
            MHABLDCBOJIPHHADLOHAODLKDAFDJBHOALHN = new bool[keyIndices.Length];
            for (keyIndex = 0; keyIndex < keyIndices.Length; keyIndex++) {
                if (keyIndices[keyIndex] != OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA) {
                    OGNLNCFCPFMFNNCKIILHCFBKNLJALIHDFEDH[keyIndex] = new string[] { "" };
                }
                else {
                    OGNLNCFCPFMFNNCKIILHCFBKNLJALIHDFEDH[keyIndex] = new string[] { "Level" };
                }
            }

            // Only marked entries equal to that same field change the defaults. UpLo codes 2, 3
            // and 4 give negative infinity, positive infinity and 1, and any other code keeps the
            // current value; for example, codes [2,0,4] on fresh defaults give [-inf,0,1].
            for (markIndex = 0; markIndex < markedIndices.Length; markIndex++) {
                if (markedIndices[markIndex] == OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA) {
                    for (dimension = 0; dimension < dimensionCount; dimension++) {
                        upLoValue = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC.bratezaLMUpLoValsArray[dimension];
                        switch (upLoValue) {
                            case 2:
                                MMDJAHJMNKNDCCDOBENCLDHCCPFEFNKJJMNG[dimension] = Double.NegativeInfinity;
                                break;
                            case 3:
                                MMDJAHJMNKNDCCDOBENCLDHCCPFEFNKJJMNG[dimension] = Double.PositiveInfinity;
                                break;
                            case 4:
                                MMDJAHJMNKNDCCDOBENCLDHCCPFEFNKJJMNG[dimension] = (double)1;
                                break;
                        }
                    }
                }
            }

            // With no stored markings, a single struct with all four fields set to -1 is used
            // instead of an array copy.
            FPMGDNCGJCLNAHGJFGIJODHAMPHPIBNIJPFM = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI != null
                ? KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.ToArray()
                : new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct[] { new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(-1, -1, -1, -1) };
            // Both stored values are read through .Value, so they must hold values before this
            // method runs.
            rowIndex = KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value;
            digitOrSubtext = ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value;
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.CHJHPCPMAELFOAHIBJCJNGDHBLCCHKMFNCEJ(rowIndex, digitOrSubtext, false, true, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        bool AreKeyNamesUnchanged() {
            int nameIndex;

            for (nameIndex = 0; nameIndex < FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.OriginalZeilenOderSpaltenNamen.Length; nameIndex++) {
                if (FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.OriginalZeilenOderSpaltenNamen[nameIndex][0].ToUpper() != FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.VeraenderteZeilenOderSpaltenNamen[nameIndex][0].ToUpper()) {
                    return false;
                }
            }

            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void DJAIFONCKMLCJMGHEKFPMDPLPFHABMBCOMDL(int[][] keys, out bool result) {
            int keyIndex, valueIndex, listIndex, arrayIndex, nameIndex;
            List<List<int>> keyLists;
            List<double> values;
            double[] originalValues, changedValues;
            int[][] keyArrays;
            SymbolValues.SymbolValueTable gdx;
            string[][] names;
            double[][] columnValues, rowValues;
            int rowIndex;

            result = false;
            keyLists = new List<List<int>>();
            values = new List<double>();
            // The lists are created before the early return, and there is one per key position, so
            // keyLists.Count equals keys.Length.
            for (keyIndex = 0; keyIndex < keys.Length; keyIndex++) {
                keyLists.Add(new List<int>());
            }
            if (AreKeyNamesUnchanged()) {
                return;
            }

            originalValues = FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.OriginalWerte;
            changedValues = FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.VeraenderteWerte;
            // Positions where both the original and the changed value are zero are dropped. For
            // original [0,5,0] and changed [0,0,3], positions 1 and 2 are kept with values [0,3],
            // and each key array contributes its entry at those positions.
            for (valueIndex = 0; valueIndex < originalValues.Length; valueIndex++) {
                if (originalValues[valueIndex] != (double)0 || changedValues[valueIndex] != (double)0) {
                    for (listIndex = 0; listIndex < keys.Length; listIndex++) {
                        keyLists[listIndex].Add(keys[listIndex][valueIndex]);
                    }
                    values.Add(changedValues[valueIndex]);
                }
            }

            if (values.Count != 0) {
                keyArrays = new int[keyLists.Count][];
                for (arrayIndex = 0; arrayIndex < keys.Length; arrayIndex++) {
                    keyArrays[arrayIndex] = keyLists[arrayIndex].ToArray();
                }

                gdx = new SymbolValues.SymbolValueTable();
                gdx.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO(), 0, 0, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, 1, 1, true, null);

                names = new string[FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.OriginalZeilenOderSpaltenNamen.Length][];
                for (nameIndex = 0; nameIndex < FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.OriginalZeilenOderSpaltenNamen.Length; nameIndex++) {
                    // Each entry becomes a pair of the original first name followed by the changed
                    // first name, matching the two value slots set below.
                    names[nameIndex] = new string[] { FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.OriginalZeilenOderSpaltenNamen[nameIndex][0], FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.VeraenderteZeilenOderSpaltenNamen[nameIndex][0] };
                }
                // For a column the names take the column role: slot 0 is all zeros and slot 1
                // holds the changed values. Otherwise each kept row gets {0, value}, and names and
                // keys are passed in swapped order.
                switch (FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.columnRowBoth) {
                    case GmsManager.ColumnRowsBoth.Column:
                        columnValues = new double[2][];
                        columnValues[0] = new double[values.Count];
                        columnValues[1] = values.ToArray();
                        gdx.NBBJCNNOIIHKGKHPNGBONDEBJCMMCMKNDECI(names, keyArrays, columnValues, out _, false);
                        break;
                    default:
                        rowValues = new double[values.Count][];
                        for (rowIndex = 0; rowIndex < values.Count; rowIndex++) {
                            rowValues[rowIndex] = new double[] { 0, values[rowIndex] };
                        }
                        gdx.NBBJCNNOIIHKGKHPNGBONDEBJCMMCMKNDECI(keyArrays, names, rowValues, out _, false);
                        break;
                }
            }
            else {
                result = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CLCEPBMGEAIKILLLDJOFADDGDPEJJFDGIDJO(out bool keyNamesExist, out bool result) {
            GmsManager.ResultTrueFalseError checkResult;
            int[][] keys;
            keyNamesExist = false;
            result = false;
            keys = new int[0][];
            // The check resolves the changed names into keys and fills keys by ref for the later
            // write.
            checkResult = JPKJIDKMHAAMNEMKNHMDDJAIANLKLMLLLGPE(ref keys, FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.VeraenderteZeilenOderSpaltenNamen);
            switch (checkResult) {
                // On error the edit state is discarded and nothing is written.
                case GmsManager.ResultTrueFalseError.ResultError:
                    FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP = null;
                    return;
                // When a row or column with these names already exists, the user is told and the
                // edit state is kept; no write happens.
                case GmsManager.ResultTrueFalseError.ResultTrue:
                    Eto.Forms.MessageBox.Show("The " +
                        (OGMCGONFMMCGHMFCGNLABFLDGNGEKMAFDGEK ? "column" : "row") + " with the selected key names already exists. Please choose other key names.",
                        Eto.Forms.MessageBoxType.Information);
                    keyNamesExist = true;
                    return;
                // Otherwise the rename is applied with the resolved keys, and the edit state is
                // cleared afterward.
                default:
                    DJAIFONCKMLCJMGHEKFPMDPLPFHABMBCOMDL(keys, out result);
                    FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP = null;
                    return;
            }
        }
    }
}
