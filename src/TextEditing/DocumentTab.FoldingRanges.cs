using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;

namespace TextEditing
{
    internal partial class DocumentTab : WorkspaceCore.TextPassBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JMIPOLKMKADHHJDIKGBMFBMIONAHMIDLFKHP(ref bool firstFlag, ref bool secondFlag, ref int firstValue, ref int secondValue, bool option)
        {
            // When this flag is set, the call does nothing.
            if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP)
            {
                return;
            }

            int savedLine = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            int savedPosition = POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;

            int startLine;
            int endLine;
            int unusedLength;
            AGGPNPHPEKLDMIODDINPODCHDHJBLNNMAFKO(POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, out startLine, out endLine, out unusedLength);

            // If the section after endLine lies past the last line, there is nothing left to
            // process, and no state is changed.
            int position = AAHCMBCEEFBFGEGJBAMHPGEBEHEJGAHHDDME(endLine);
            if (position >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
            {
                return;
            }

            string.Concat(string.Join("\r", HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.CBNFICNBKDHNHPMBKDFDDHOABJPHAAKGAFBH(startLine, endLine - startLine + 1)), "\r");

            int sectionEnd;
            int unusedRest;
            AGGPNPHPEKLDMIODDINPODCHDHJBLNNMAFKO(position, out position, out sectionEnd, out unusedRest);
            BOGHKHFBCBLNJLDOEKHOBGHIMOKONHMMKJBC(position, ref firstFlag, ref secondFlag, ref firstValue, ref secondValue, option);

            // Moves the position past the processed section. It adds the section length
            // (sectionEnd - position), plus two, plus the offset the position had within its
            // original start line. The line value saved earlier is then restored, and the
            // dependent fields are set to it.
            POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK += sectionEnd - position + 2 + (savedPosition - startLine);
            GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
            MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = savedLine;
            KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int FindEndOfEmptyLines(int startLine, bool isFirst)
        {
            int line = startLine;
            while (line < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
            {
                if (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[line] != "")
                {
                    return MathBase.Max(line - 1, startLine - 1);
                }
                line++;
            }
            return startLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddFoldingRange(int targetLine, ref List<CodeFoldingPositionStruct> positions, ref int currentLine, ref int foldingIndex, ref bool isFirst, CodeFoldingType foldingType)
        {
            if (targetLine <= currentLine)
            {
                if (currentLine == 0)
                {
                    currentLine = currentLine + 1;
                }
                return;
            }

            int limit = currentLine;
            if (currentLine != 0)
            {
                // Walks the existing folding entries that start before the new range, from
                // foldingIndex onward. List display entries are skipped, and every other entry is
                // marked as indirectly collapsed and copied into positions when that is another
                // list. foldingIndex only moves forward, so no entry is visited twice across calls.
                while (foldingIndex < DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC.Count
                    && DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC[foldingIndex].ZeilenNrStart < limit)
                {
                    CodeFoldingType type = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC[foldingIndex].CodeFoldingType;
                    if (type != CodeFoldingType.ListDisplayBase && type != CodeFoldingType.ListDisplaySub)
                    {
                        DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC[foldingIndex].IndirektEingeklapptTrue = true;
                        if (!ReferenceEquals(positions, DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC))
                        {
                            positions.Add(DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC[foldingIndex]);
                        }
                    }
                    foldingIndex = foldingIndex + 1;
                }
            }

            // Only the first range of the file starts at line 0. Every later range starts one past
            // the end of the previous one, so that ranges never overlap.
            int rangeStart = (currentLine == 0 & isFirst) ? 0 : currentLine + 1;
            int rangeEnd = FindEndOfEmptyLines(targetLine, isFirst);
            // A range that would be empty or inverted is dropped, but currentLine still moves to
            // rangeEnd.
            if (rangeStart < rangeEnd)
            {
                positions.Add(new CodeFoldingPositionStruct(foldingType, rangeStart, rangeEnd));
            }
            currentLine = rangeEnd;
            isFirst = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void KCDEDBHKNLMAJANNEHFMDNEOMEBAHDEAKGDK()
        {
            ListingTreeNodes tree = new ListingTreeNodes();
            tree.UebergeordneterTreeNode = new TreeItem();
            TreeItem currentItem = new TreeItem();

            IOFKMDAIBDHKKELOEFFLEANNFKAHGOBHFKEH = new TreeView();
            IOFKMDAIBDHKKELOEFFLEANNFKAHGOBHFKEH.NodeMouseClick += new EventHandler<TreeViewItemEventArgs>(INEPDDKGCJNMMIHHAPAHACOOGMBFIAGMDAKI);
            IOFKMDAIBDHKKELOEFFLEANNFKAHGOBHFKEH.Font = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GetMainFont();
            // Any background other than white switches the tree to white text on black.
            if (BaseUni.SteuerungsDateiInformationen.GMSFontGeneral.BackgroundColor != Colors.White)
            {
                IOFKMDAIBDHKKELOEFFLEANNFKAHGOBHFKEH.BackgroundColor = Colors.Black;
                IOFKMDAIBDHKKELOEFFLEANNFKAHGOBHFKEH.TextColor = Colors.White;
            }

            if (!DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO
                && DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO()?.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD == LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)
            {
                ThreadingExtensions.SyncWithUI(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, new Action(FKJCEOIKMIPDMHDOHBHFHKFHKFNCFMMFHOMG));
                ThreadingExtensions.AddControlSync(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF, IOFKMDAIBDHKKELOEFFLEANNFKAHGOBHFKEH);
            }

            FDLAKPGNGOMEEDNLLJDFENAHKICJLMLJDMIB = new Dictionary<TreeItem, int>();
            tree.BaseItem = new TreeItem();

            string fileName = AppShell.PathTools.LHOFMOMOCGJAMFNPBIOOIPFCECDLHOLOMOIM(Path.GetDirectoryName(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE), LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC, ".lxi");
            if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC))
            {
                _ = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO;
            }

            bool isFirst = true;
            int foldingIndex = 0;
            int baseFoldingIndex = 0;
            int currentLine = 0;

            if (File.Exists(fileName))
            {
                string[] lines;
                PIDHKMFFLPDGOHDIMOBHONFNPEJDNGMHLBEF(fileName, out lines);
                bool lastWasBase = true;

                for (int index = 0; index < lines.Length; index++)
                {
                    string line = lines[index];
                    // Each entry is a kind letter in column 0, then a line number, then a space,
                    // then the label text. The space is searched for from column 2, so the number
                    // must have at least one digit. Lines shorter than two characters would throw
                    // here.
                    int spaceIndex = line.Substring(2).IndexOf(' ');

                    if (line[0] == 'B')
                    {
                        ListingTreeMainEntry baseEntry = new ListingTreeMainEntry();
                        baseEntry.qa = tree;
                        baseEntry.Newitem = new TreeItem();
                        baseEntry.Newitem.Text = line.Substring(2 + spaceIndex);
                        // The node is added on the UI thread. The item just appended is then read
                        // back as the current one.
                        ThreadingExtensions.SyncWithUI(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, new Action(baseEntry.qb));
                        currentItem = (TreeItem)baseEntry.qa.BaseItem.Children[baseEntry.qa.BaseItem.Children.Count - 1];
                        baseEntry.qa.UebergeordneterTreeNode = currentItem;
                    }
                    else
                    {
                        ListingTreeSubEntry subEntry = new ListingTreeSubEntry();
                        subEntry.qc = tree;
                        // The current main node is expanded so that its sub entries show.
                        subEntry.qc.UebergeordneterTreeNode.Expanded = true;
                        subEntry.Newitem = new TreeItem();
                        subEntry.Newitem.Text = line.Substring(2 + spaceIndex);
                        ThreadingExtensions.SyncWithUI(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, new Action(subEntry.qd));
                        currentItem = (TreeItem)subEntry.qc.UebergeordneterTreeNode.Children[subEntry.qc.UebergeordneterTreeNode.Children.Count - 1];
                    }

                    int lineNumber;
                    // The label is added to the tree even when the number does not parse. In that
                    // case no folding range or line mapping is recorded for the entry.
                    if (int.TryParse(line.Substring(1, spaceIndex + 1), out lineNumber))
                    {
                        bool isBase = line[0] == 'B';
                        if (isBase && baseFoldingIndex < DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC.Count)
                        {
                            // A new main entry closes the previous main folding entry at the last
                            // line covered so far.
                            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC[baseFoldingIndex].ZeilenNrEnde = currentLine;
                            DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC[baseFoldingIndex].ExtendedTrue = true;
                        }

                        // The type of the range follows the previous entry's kind, because the
                        // range ending here belongs to the section that entry opened.
                        CodeFoldingType foldingType = lastWasBase ? CodeFoldingType.ListDisplayBase : CodeFoldingType.ListDisplaySub;
                        int mirrorLine = currentLine;
                        int mirrorFoldingIndex = foldingIndex;
                        bool mirrorFirst = isFirst;
                        AddFoldingRange(lineNumber, ref DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, ref currentLine, ref foldingIndex, ref isFirst, foldingType);
                        if (KLEIFLLDGJMOGFFMLPAPJGHNJDOIDDGFIFHK())
                        {
                            AddFoldingRange(lineNumber, ref BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, ref mirrorLine, ref mirrorFoldingIndex, ref mirrorFirst, foldingType);
                        }

                        if (isBase)
                        {
                            // The main folding entry is remembered at the index reached after the
                            // ranges were added. The next main entry or the final step closes it.
                            baseFoldingIndex = foldingIndex;
                            if (baseFoldingIndex < DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC.Count)
                            {
                                DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC[baseFoldingIndex].ExtendedTrue = true;
                            }
                        }

                        // Maps the tree item to the 1-based line just after the range covered so
                        // far. This is used when a node is clicked. Adding the same item twice
                        // would throw.
                        FDLAKPGNGOMEEDNLLJDFENAHKICJLMLJDMIB.Add(currentItem, currentLine + 1);
                        lastWasBase = isBase;
                    }
                }

                // After the last entry, the remaining lines up to the end of the text are folded.
                // The entry following the last main entry then gets an end of the last line.
                if (baseFoldingIndex + 1 < DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC.Count)
                {
                    AddFoldingRange(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count, ref DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, ref currentLine, ref foldingIndex, ref isFirst, CodeFoldingType.ListDisplaySub);
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC[baseFoldingIndex + 1].ZeilenNrEnde = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1;
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC[baseFoldingIndex + 1].ExtendedTrue = true;
                }
                else if (currentLine + 1 < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
                {
                    AddFoldingRange(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1, ref DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, ref currentLine, ref foldingIndex, ref isFirst, lastWasBase ? CodeFoldingType.ListDisplayBase : CodeFoldingType.ListDisplaySub);
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC[foldingIndex].ExtendedTrue = true;
                }
            }

            IOFKMDAIBDHKKELOEFFLEANNFKAHGOBHFKEH.DataStore = tree.BaseItem;
            tree.BaseItem.Expanded = true;
        }
    }
}
