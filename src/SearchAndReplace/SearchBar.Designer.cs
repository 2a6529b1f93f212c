using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SearchAndReplace
{
    internal partial class SearchBar : GmsManager.Base
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FindBlockBounds(TextEditing.DocumentTab file, GmsManager.CommentsStruct comments, ref List<GmsManager.CodeFoldingPositionStruct> foldings, int line, int[] positions, ref int currentLine, ref int blockStart, out int blockEnd, ref bool finished) {
            if (!file.FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC || file.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count > file.MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM)
            {
                blockStart = line;
                blockEnd = line;
                return;
            }

            string text = file.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[line];
            if (comments == null
                || text.Length > 0 && (text[0] == comments.CommentFirstPlaceChar || text[0] == '$')
                || file.NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO == null
                || LJCOFAKBEPIMDNCAEAIDADIDKMDANIGBILLP(file, comments, line, positions))
            {
                blockStart = line;
                blockEnd = line;
                return;
            }

            int firstLine;
            int lastLine;
            bool found;

            file.SigleParseLine(line, positions[0], currentLine - 1, file.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1, out blockStart, out blockEnd, out firstLine, out lastLine, out found);
            if (found && blockStart != blockEnd)
            {
                blockStart--;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddElementFolding(TextEditing.DocumentTab file, ref List<GmsManager.CodeFoldingPositionStruct> foldings, int elementsStart, int endLine, ref int currentLine) {
            if (endLine <= currentLine)
            {
                return;
            }

            if (endLine == currentLine + 1)
            {
                currentLine++;
                return;
            }

            int firstLine = currentLine == 0 ? 0 : currentLine + 1;
            int lastLine = GmsManager.MathBase.Min(endLine - 1, file.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count);

            if (firstLine < lastLine)
            {
                foldings.Add(new GmsManager.CodeFoldingPositionStruct(firstLine >= elementsStart ? GmsManager.CodeFoldingType.SearchShrinkElemente : GmsManager.CodeFoldingType.SearchShrink, firstLine, lastLine));
            }

            currentLine = endLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddFolding(TextEditing.DocumentTab file, ref List<GmsManager.CodeFoldingPositionStruct> foldings, int endLine, ref int currentLine, GmsManager.CodeFoldingType foldingType) {
            if (endLine <= currentLine)
            {
                return;
            }

            if (endLine == currentLine + 1)
            {
                currentLine++;
                return;
            }

            int firstLine = currentLine == 0 ? 0 : currentLine + 1;
            int lastLine = GmsManager.MathBase.Min(endLine - 1, file.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count);

            if (firstLine < lastLine)
            {
                foldings.Add(new GmsManager.CodeFoldingPositionStruct(foldingType, firstLine, lastLine));
            }

            currentLine = endLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TryFindBlockAtMarker(TextEditing.DocumentTab file, GmsManager.CommentsStruct comments, ref List<GmsManager.CodeFoldingPositionStruct> foldings, ref int currentLine, GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse searchHit, ref int blockStart, ref int blockEnd, ref bool finished) {
            int line = searchHit.SuchWortZeile;
            int[] positions = searchHit.SuchWortPositionenStart.ToArray();

            if (searchHit.AdditionalInformation == null || file.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB == null)
            {
                return false;
            }

            int positionInLine = file.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[searchHit.SuchWortZeile].IndexOf(file.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB);

            if (positionInLine == -1)
            {
                if (searchHit.SuchWortZeile > 0)
                {
                    int positionAbove = file.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[searchHit.SuchWortZeile - 1].IndexOf(file.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB);
                    if (positionAbove > -1)
                    {
                        line--;
                        positions[0] = positionAbove + 1;
                        FindBlockBounds(file, comments, ref foldings, line, positions, ref currentLine, ref blockStart, out blockEnd, ref finished);
                        blockEnd = GmsManager.MathBase.Max(searchHit.SuchWortZeile, blockEnd);
                        return true;
                    }
                }

                if (searchHit.SuchWortZeile < file.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1)
                {
                    int positionBelow = file.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[searchHit.SuchWortZeile + 1].IndexOf(file.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB);
                    if (positionBelow > -1)
                    {
                        line++;
                        positions[0] = positionBelow + 1;
                        FindBlockBounds(file, comments, ref foldings, line, positions, ref currentLine, ref blockStart, out blockEnd, ref finished);
                        blockStart = GmsManager.MathBase.Min(searchHit.SuchWortZeile, blockStart);
                        return true;
                    }
                }
            }

            positions[0] = positionInLine + 1;
            FindBlockBounds(file, comments, ref foldings, line, positions, ref currentLine, ref blockStart, out blockEnd, ref finished);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvanceToSearchLine(TextEditing.DocumentTab file, int elementsStart, ref List<GmsManager.CodeFoldingPositionStruct> foldings, ref int currentLine, GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse searchHit) {
            if (currentLine + 1 < searchHit.SuchWortZeile)
            {
                AddElementFolding(file, ref foldings, elementsStart, searchHit.SuchWortZeile, ref currentLine);
            }

            currentLine = GmsManager.MathBase.Max(currentLine, searchHit.SuchWortZeile);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessDeclaration(TextEditing.DocumentTab file, GmsManager.CommentsStruct comments, ref List<GmsManager.CodeFoldingPositionStruct> foldings, ref int currentLine, List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> LstFileSuchWortStartEndeZeileNummerListe, GmsManager.DeklarationsSystemNameUndDeklarationenStruct systemDeclaration, GmsManager.DeklarationsInformationenStruct declaration, ref int hitIndex, ref bool finished) {
            int declarationLine = systemDeclaration.ZeileSystemNameAbs + declaration.ZeileDeklarationsSymbolRel;

            if (currentLine + 1 < declarationLine)
            {
                if (currentLine == systemDeclaration.ZeileSystemNameAbs && systemDeclaration.DeklarationsInformationenListe.Count > 0 && systemDeclaration.DeklarationsInformationenListe[0] != declaration)
                {
                    currentLine -= 1;
                }

                AddFolding(file, ref foldings, declarationLine, ref currentLine, GmsManager.CodeFoldingType.SearchShrink);
            }

            if (systemDeclaration.SystemName.ToUpper() == "TABLE" || systemDeclaration.SystemName == "SET TABLE")
            {
                AddFolding(file, ref foldings, declarationLine + declaration.PositionElementeDefinitionsStart.Item1, ref currentLine, GmsManager.CodeFoldingType.SearchShrinkElemente);
            }

            if (declaration.PositionElementeDefinitionsEnde.Item1 != -1 && LstFileSuchWortStartEndeZeileNummerListe[hitIndex].SuchWortPositionenStart.Count > 0)
            {
                GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse searchHit = LstFileSuchWortStartEndeZeileNummerListe[hitIndex];
                int hitLine = searchHit.SuchWortZeile;
                int elementsStart = declaration.PositionElementeDefinitionsStart.Item1 + declarationLine;
                int elementsEnd = declaration.PositionElementeDefinitionsEnde.Item1 + declarationLine;
                int lastElementLine = declarationLine + declaration.PositionElementeDefinitionsEnde.Item1;

                bool afterElementsStart = hitLine > elementsStart || hitLine == elementsStart && searchHit.SuchWortPositionenStart[searchHit.SuchWortPositionenStart.Count - 1] > declaration.PositionElementeDefinitionsStart.Item2;
                bool beforeElementsEnd = hitLine < elementsEnd || hitLine == elementsEnd && searchHit.SuchWortPositionenStart[0] < declaration.PositionElementeDefinitionsEnde.Item2;

                if (afterElementsStart && beforeElementsEnd)
                {
                    while (hitIndex < LstFileSuchWortStartEndeZeileNummerListe.Count && LstFileSuchWortStartEndeZeileNummerListe[hitIndex].SuchWortZeile <= elementsEnd)
                    {
                        AdvanceToSearchLine(file, elementsStart, ref foldings, ref currentLine, LstFileSuchWortStartEndeZeileNummerListe[hitIndex++]);
                    }

                    if (lastElementLine < file.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count && file.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[lastElementLine].TrimEnd().Length <= declaration.PositionElementeDefinitionsEnde.Item2 + 1)
                    {
                        lastElementLine++;
                    }

                    if (currentLine - 1 < lastElementLine)
                    {
                        AddElementFolding(file, ref foldings, elementsStart, lastElementLine, ref currentLine);
                    }
                    else
                    {
                        currentLine = elementsEnd;
                    }
                }
                else
                {
                    hitIndex++;
                    if (hitIndex >= LstFileSuchWortStartEndeZeileNummerListe.Count || LstFileSuchWortStartEndeZeileNummerListe[hitIndex].SuchWortZeile > lastElementLine)
                    {
                        if (currentLine - 1 < lastElementLine)
                        {
                            if (lastElementLine < file.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count && file.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[lastElementLine].TrimEnd().Length <= declaration.PositionElementeDefinitionsEnde.Item2 + 1)
                            {
                                lastElementLine++;
                            }

                            AddElementFolding(file, ref foldings, elementsStart, lastElementLine, ref currentLine);
                        }
                        else
                        {
                            currentLine = GmsManager.MathBase.Max(currentLine, lastElementLine);
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
            else
            {
                hitIndex++;
            }

            if (declaration.PositionEndeDeklaration.Item1 == 0)
            {
                currentLine = GmsManager.MathBase.Max(declarationLine + declaration.PositionEndeDeklaration.Item1 + 1, currentLine);
                return;
            }
            currentLine = GmsManager.MathBase.Max(declarationLine, GmsManager.MathBase.Max(AFFNHDGLKKMPHCIAGCONEKOCAFPNOFFAAHEL(file, comments, declarationLine + declaration.PositionEndeDeklaration.Item1, declaration.PositionEndeDeklaration.Item2), currentLine));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int FindMarkerLine(TextEditing.DocumentTab file, GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse searchHit, ref int[] positions) {
            if ((searchHit.AdditionalInformation == null || file.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB == null)
                || searchHit.SuchWortZeile >= file.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
            {
                return searchHit.SuchWortZeile;
            }

            if (file.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[searchHit.SuchWortZeile].IndexOf(file.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB) != -1)
            {
                return searchHit.SuchWortZeile;
            }

            if (searchHit.SuchWortZeile > 0)
            {
                int positionAbove = file.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[searchHit.SuchWortZeile - 1].IndexOf(file.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB);
                if (positionAbove > -1)
                {
                    positions[0] = positionAbove + 1;
                    return searchHit.SuchWortZeile - 1;
                }
            }

            if (searchHit.SuchWortZeile + 1 < file.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
            {
                int positionBelow = file.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[searchHit.SuchWortZeile + 1].IndexOf(file.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB);
                if (positionBelow > -1)
                {
                    positions[0] = positionBelow + 1;
                    return searchHit.SuchWortZeile + 1;
                }
            }

            return searchHit.SuchWortZeile;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessSystemDeclarations(TextEditing.DocumentTab file, GmsManager.CommentsStruct comments, ref List<GmsManager.CodeFoldingPositionStruct> foldings, ref int currentLine, List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> LstFileSuchWortStartEndeZeileNummerListe, GmsManager.DeklarationsSystemNameUndDeklarationenStruct systemDeclaration, GmsManager.DeklarationsInformationenStruct declaration, ref int hitIndex, ref bool finished) {
            int firstHitIndex = hitIndex;

            currentLine--;

            if (currentLine + 1 < systemDeclaration.ZeileSystemNameAbs)
            {
                AddFolding(file, ref foldings, systemDeclaration.ZeileSystemNameAbs, ref currentLine, GmsManager.CodeFoldingType.SearchShrink);
            }

            int declarationsEndLine = systemDeclaration.ZeileSystemNameAbs + systemDeclaration.PositionDeklarationsEnde.Item1;
            int endLine = AFFNHDGLKKMPHCIAGCONEKOCAFPNOFFAAHEL(file, comments, declarationsEndLine, systemDeclaration.PositionDeklarationsEnde.Item2);

            if (declaration != null)
            {
                bool stop = false;

                while (!stop && hitIndex < LstFileSuchWortStartEndeZeileNummerListe.Count && currentLine < declarationsEndLine)
                {
                    GmsManager.DeklarationsSystemNameUndDeklarationenStruct foundSystemDeclaration;
                    GmsManager.DeklarationsInformationenStruct foundDeclaration;

                    int[] positions = LstFileSuchWortStartEndeZeileNummerListe[hitIndex].SuchWortPositionenStart.ToArray();
                    int markerLine = FindMarkerLine(file, LstFileSuchWortStartEndeZeileNummerListe[hitIndex], ref positions);
                    DIDJOJOMCLBDBFLBKABJADMLKLIIFGOGLCIH(file, markerLine, positions, out foundSystemDeclaration, out foundDeclaration);

                    if (foundSystemDeclaration.PositionSystemName != null && foundSystemDeclaration.ZeileSystemNameAbs == systemDeclaration.ZeileSystemNameAbs && foundSystemDeclaration.PositionSystemName.Item2 == systemDeclaration.PositionSystemName.Item2 && foundDeclaration != null)
                    {
                        ProcessDeclaration(file, comments, ref foldings, ref currentLine, LstFileSuchWortStartEndeZeileNummerListe, foundSystemDeclaration, foundDeclaration, ref hitIndex, ref finished);
                    }
                    else
                    {
                        stop = true;
                    }
                }

                if (currentLine < endLine)
                {
                    AddFolding(file, ref foldings, endLine + 1, ref currentLine, GmsManager.CodeFoldingType.SearchShrink);
                }
                else
                {
                    currentLine = GmsManager.MathBase.Max(systemDeclaration.ZeileSystemNameAbs + 1, GmsManager.MathBase.Max(endLine + 1, currentLine));
                }

                hitIndex = GmsManager.MathBase.Max(firstHitIndex, hitIndex - 1);
            }
            else
            {
                currentLine = GmsManager.MathBase.Max(systemDeclaration.ZeileSystemNameAbs + 1, GmsManager.MathBase.Max(endLine + 1, currentLine));
            }
        }
    }
}
