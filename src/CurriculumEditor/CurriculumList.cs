/*
 * Handles the mouse, focus and tooltip behaviour of a drawable curriculum list, and answers index,
 * height and ownership queries over its entries. Pointer moves map the row under the pointer to an
 * entry through GetIndexAt, which also updates the current index, and start a timer.
 * ToolTipTimerTick counts that timer's ticks against tickLimit: it shows the hovered entry's
 * tooltip until the count passes the limit, then hides it. OnMouseDown and OnMouseLeave choose
 * which limit applies, and HideToolTip resets the count. Handler exceptions go to the application
 * error log with a per-site code.
 */
using System.Collections.Generic;
using System.Linq;

namespace CurriculumEditor
{
   partial class CurriculumList : Eto.Forms.Drawable
   {

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected override void OnMouseDown(Eto.Forms.MouseEventArgs e)
      {
         try
         {
            int index;

            // Restoring the show limit and clearing mouseLocked means the next pointer move is
            // processed again with the normal tooltip lifetime.
            tickLimit = showTickLimit;
            mouseLocked = false;

            #region MyRegion			
            if (e.Buttons == Eto.Forms.MouseButtons.Primary)
            {
               Focus();
            }
            #endregion MyRegion			

            // GetIndexAt already stores the index as current, so setting it again here only
            // repeats that value.
            index = GetIndexAt(e);
            SetCurrentIndex(index);

            #region MyRegion			
            if (e.Buttons == Eto.Forms.MouseButtons.Alternate)
            {
               // A right click repaints first so the newly selected row is drawn before the
               // context menu opens, and the menu is not opened on Linux.
               Invalidate();

               #region MyRegion			
               if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Linux)
               {
                  contextMenu.Show(this);
               }
               #endregion MyRegion			

            }
            #endregion MyRegion			
            // The base handler sits inside the try, so it is skipped when an earlier step throws
            // and the exception is logged.
            base.OnMouseDown(e);
         }
         catch (System.Exception ex)
         {
            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15709", GmsManager.Severity.Normal, false);
         }
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected override void OnLostFocus(System.EventArgs e)
      {
         try
         {
            // Losing focus does not hide the tooltip at once; it hands that job to the hide timer.
            hideTimer.Enabled = true;

         }
         catch (System.Exception ex)
         {
            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "TV1083", GmsManager.Severity.Normal, false);
         }
         // Unlike the mouse handlers, the base call is outside the try and runs even after a
         // logged exception.
         base.OnLostFocus(e);
      }

      /***************************************************************
          * Funktion: Reagiert auf Zeigerbewegung, bezieht Informationen zur darzustellenden Einblendung und zeigt die Einblendung auch an
          * Eingabe:   e:   Zeigerbewegung
          **************************************************************/
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected override void OnMouseMove(Eto.Forms.MouseEventArgs e)
      {
         try
         {
            #region MyRegion			
            // While locked, moves are ignored entirely, including the base handler, until a mouse
            // down clears the lock.
            if (mouseLocked)
            {
               return;

            }
            #endregion MyRegion			

            // The previous hovered entry is kept so a change of row can be detected after the new
            // one is looked up.
            Entry vAktuellerEintrag = hoveredEntry;
            int vIndex;

            // Stopping the timer on every move restarts the show delay, so the tooltip appears
            // only once the pointer rests.
            toolTipTimer.Enabled = false;
            hoveredEntry = null;

            vIndex = GetIndexAt(e);

            if (vIndex > -1 && vIndex < entries.Count)
            {
               // The entry may be a null placeholder; ToolTipTimerTick then returns without
               // showing anything.
               hoveredEntry = entries[vIndex];

               #region MyRegion			
               // Moving from one real entry to another hides the old tooltip at once instead of
               // waiting for it to expire.
               if (hoveredEntry != vAktuellerEintrag && vAktuellerEintrag != null)
               {
                  HideToolTip();
                  hideTimer.Enabled = true;
               }
               #endregion MyRegion			

               #region MyRegion			
               if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Linux)
               {
                  toolTipTimer.Enabled = true;

               }
               else
               {
                  // On Linux the tick runs directly, so the tooltip shows on the move itself and
                  // each move adds one to tickCount.
                  ToolTipTimerTick(this, null);
               }
               #endregion MyRegion			

            }
            else
            {
               hoveredEntry = null;

               #region MyRegion			
               // hoveredEntry is null here, so this holds exactly when the previous entry was not
               // null.
               if (hoveredEntry != vAktuellerEintrag && hideTimer != null)
               {
                  hideTimer.Enabled = true;
               }
               #endregion MyRegion			
            }

            base.OnMouseMove(e);
         }
         catch (System.Exception ex)
         {
            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15710", GmsManager.Severity.Normal, false);
         }
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected override void OnMouseLeave(Eto.Forms.MouseEventArgs e)
      {
         try
         {
            Eto.Drawing.PointF vPos;
            Eto.Drawing.Point vRelative = GmsManager.CursorKlasse.Position;
            Eto.Drawing.PointF vAbsolute = PointToScreen(new Eto.Drawing.Point(0, 0));
            vPos = new Eto.Drawing.PointF(vRelative.X - vAbsolute.X, vRelative.Y - vAbsolute.Y);

            // A leave event whose cursor is still strictly inside the area left of the scroll bar
            // is ignored, while a cursor on an edge or over the scroll bar counts as outside.
            if (vPos.X > 0
             && vPos.Y > 0
             && vPos.X < Width - scrollBarWidth
             && vPos.Y < Height)
            {
               return;
            }

            // The leave limit takes over, so a later tick compares against it instead of the show
            // limit.
            tickLimit = leaveTickLimit;
            HideToolTip();

            #region MyRegion			
            if (hoveredEntry != null)
            {
               hoveredEntry = null;

               if (hideTimer != null)
               {
                  hideTimer.Enabled = true;
               }
            }
            #endregion MyRegion			
            hoveredEntry = null;
         }
         catch (System.Exception ex)
         {
            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13609", GmsManager.Severity.Normal, false);
         }
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private void HideToolTip()
      {
         // tickCount is reset so that the next show starts counting its lifetime from zero.
         toolTipTimer.Enabled = false;
         if (toolTip != null)
         {
            toolTip.Hide();
         }
         tickCount = 0;

      }

      /*============================================================
       * Zweck: Handler für Timer, der die Einblendung anzeigt oder nach Ablauf wieder ausblendet
       * Parameter:   sender:
       *              e:
       **************************************************************/
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private void ToolTipTimerTick(object sender, System.EventArgs e)
      {
         try
         {
            // With tickLimit 3, ticks one to three show the tooltip and the fourth hides it and
            // clears the hovered entry.
            tickCount++;

            if (tickCount > tickLimit)
            {
               toolTipTimer.Enabled = false;
               tickCount = 0;
               toolTip.Hide();
               hoveredEntry = null;
               return;
            }

            if (hoveredEntry == null)
            {
               return;
            }

            // Every successful show restores the show limit, undoing a leave limit set while the
            // pointer was away.
            tickLimit = showTickLimit;
            Eto.Drawing.Point vRelative = GmsManager.CursorKlasse.Position;
            Eto.Drawing.PointF vAbsolute = PointToScreen(new Eto.Drawing.Point(0, 0));
            Eto.Drawing.PointF vPos = new Eto.Drawing.PointF(vRelative.X - vAbsolute.X, vRelative.Y - vAbsolute.Y);
            // The tooltip sits 2 pixels right of and 17 below the cursor, measured from the
            // control's origin.
            toolTip.Show(toolTipTitle, hoveredEntry.ToolTipText, this, (int)vPos.X + 2, (int)vPos.Y + 2 + 15);
            hideTimer.Enabled = true;
         }
         catch (System.Exception ex)
         {
            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15711", GmsManager.Severity.Normal, false);
         }
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal int GetEntryHeight(int index)
      {
         if (index == -1)
         {
            return -1;
         }
         Entry vAktuellerEintrag = entries[index];

         if (vAktuellerEintrag == null)
         {
            return -1;
         }
         // With entryBaseHeight 20, unitHeight 16 and three learning units the height is 20 + 48 =
         // 68; an entry without units gets only the base height.
         return entryBaseHeight
                + (vAktuellerEintrag.LearningUnits == null ? 0 : vAktuellerEintrag.LearningUnits.Length * unitHeight);
      }

      /***************************************************************
          * Funktion: Findet Koordinaten von Zeiger
          * Eingabe:   e: Position des Zeigers
          * Rückgabe:   Index des an Zeigerposition liegenden Curriculumkomponente
          **************************************************************/
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal int GetIndexAt(Eto.Forms.MouseEventArgs e)
      {
         // The row under the pointer is offset by the scrolled-away rows: scrollOffset 5 and row 3
         // give 8, which with six entries is clamped to 5.
         SetCurrentIndex(scrollOffset + RowAt(e.Location.Y));
         SetCurrentIndex(GmsManager.MathBase.Min(GetCurrentIndex(), entries.Count - 1));
         return GetCurrentIndex();

      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal void EnsureTrailingPlaceholders()
      {
         // An empty list gets one null placeholder, and a list with exactly one entry is left
         // unchanged.
         if (entries.Count == 0)
         {
            entries.Add(null);
         }
         else
         {
            if (entries.Count > 1)
            {
               // A list longer than one is padded until it ends in null: none are added if the
               // last is already null, one if only the last but one is null, otherwise two.
               if (entries[entries.Count - 1] == null)
               {
                  return;

               }
               entries.Add(null);
               if (entries[entries.Count - 2] == null)
               {
                  return;
               }
               entries.Add(null);

            }
         }
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal bool FindOwnerKey(string key, ref string ownerKey)
      {
         // A key known to the project components is decided there alone and never reaches the
         // semi-global search.
         if(ProjectData.Current.Components.HasKey(key))
         {
             if(ProjectData.Current.Components[key].Predecessor!=null)
             {
                 ownerKey = ProjectData.Current.Components[key].Predecessor.Key;
                 return true;
             }
             return false;
         }
         if(semiGlobalEntries!=null)
         {
             foreach(KeyValuePair<string,Entry> vElement in semiGlobalEntries)
             {
                 // The first semi-global entry in enumeration order whose RequiredKeys contain the
                 // key becomes the owner; ownerKey is left unchanged whenever false is returned.
                 if(vElement.Value.RequiredKeys==null || !vElement.Value.RequiredKeys.Contains(key))
                     continue;
                 ownerKey = vElement.Key;
                 return true;
             }
             return false;

         }
         return false;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal int GetNestedIndex(Entry entry, Entry predecessor)
      {
         int vResult = 0;


         vResult = 0;

         // The result is a flat position across the children of all semi-global entries: with four
         // children before entry and predecessor as its third child, the result is 4 + 2 = 6.
         foreach (KeyValuePair<string, Entry> vElement in semiGlobalEntries)
         {
            if (vElement.Value == entry)
            {
               foreach (KeyValuePair<string, Entry> vElement2 in entry.Children)
               {
                  if (vElement2.Value == predecessor)
                  {
                     return vResult;
                  }
                  vResult++;
               }
            }
            else
            {
               vResult += vElement.Value.Children.Count;
            }
         }

         // Reached when predecessor is not among entry's children or entry is not a value of the
         // map.
         return -1;
      }
   }
}
