using System.Collections.Generic;

namespace CurriculumEditor
{
   /// <summary>
   /// The fields, rows and tooltip timing of the drawn curriculum list: one entry a row (null rows
   /// are trailing placeholders), each row as high as its base plus its learning units.
   /// </summary>
   partial class CurriculumList
   {
      internal List<Entry> entries = new List<Entry>();
      internal Dictionary<string, Entry> semiGlobalEntries;
      internal int scrollOffset;
      private int currentIndex = -1;
      private Entry hoveredEntry;
      private bool mouseLocked;

      private readonly int entryBaseHeight = 20;
      private readonly int unitHeight = 16;
      private readonly int scrollBarWidth = 15;

      // The tooltip timer ticks every half second; a tooltip stays for showTickLimit ticks,
      // after the pointer left for leaveTickLimit ticks.
      private int tickCount;
      private readonly int showTickLimit = 10;
      private readonly int leaveTickLimit = 2;
      private int tickLimit = 10;
      private readonly string toolTipTitle = "";
      private readonly GmsManager.ControlToolTip toolTip = new GmsManager.ControlToolTip();
      private readonly Eto.Forms.UITimer toolTipTimer;
      private readonly Eto.Forms.UITimer hideTimer;
      private readonly Eto.Forms.ContextMenu contextMenu = new Eto.Forms.ContextMenu();

      internal CurriculumList()
      {
         toolTipTimer = new Eto.Forms.UITimer { Interval = 500d };
         toolTipTimer.Elapsed += ToolTipTimerTick;
         hideTimer = new Eto.Forms.UITimer { Interval = 5000d };
         hideTimer.Elapsed += (sender, e) =>
         {
            hideTimer.Enabled = false;
            HideToolTip();
         };
      }

      internal int GetCurrentIndex()
      {
         return currentIndex;
      }

      internal void SetCurrentIndex(int index)
      {
         currentIndex = index;
      }

      /// <summary>The row under y, counted from the first visible entry.</summary>
      private int RowAt(float y)
      {
         int row = 0;
         int top = 0;
         for (int i = scrollOffset; i < entries.Count; i++)
         {
            int height = GetEntryHeight(i);
            top += height < 0 ? entryBaseHeight : height;
            if (y < top)
            {
               return row;
            }
            row++;
         }
         return row;
      }

      /// <summary>One curriculum component as a row of the list.</summary>
      internal class Entry
      {
         public string ToolTipText;
         public string[] LearningUnits;
         public List<string> RequiredKeys;
         public Dictionary<string, Entry> Children = new Dictionary<string, Entry>();
      }
   }

   /// <summary>The curriculum project open in the editor, its components by key.</summary>
   internal class ProjectData
   {
      internal static ProjectData Current = new ProjectData();
      internal readonly ComponentTable Components = new ComponentTable();

      internal class ComponentTable : Dictionary<string, Component>
      {
         internal bool HasKey(string key)
         {
            return ContainsKey(key);
         }
      }

      internal class Component
      {
         public string Key;
         public Component Predecessor;
      }
   }
}
