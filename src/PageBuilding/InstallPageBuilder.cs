/*
 * Builds the controls of a tab page on a grid. JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK puts a
 * bezel-framed panel into a new column of the shared table KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.
 * The other helpers each create one Eto or AppShell control, set its size, colors and font, place
 * it at cell (x, y) of the TableLayout they are given, and return it. Most of them use system
 * colors and a new 9-point font named by GmsManager.Base.StandardFontName. AddImageButton and
 * AddTextButton are static and take object parameters that they cast, so they need no instance and
 * touch no instance state.
 */
namespace PageBuilding
{
    #region Using directives
    using System;
    using System.Security;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    
    using AppShell;
    
    using Eto;
    using Eto.Forms;
    using Eto.Drawing;
    
    #endregion


    #region GdxFirstinstallIn Namespaces
    internal class InstallPageBuilder :
TabStrips.TabStrip.StripTab
{
        /// <summary>
        /// Has an empty body, so this class releases nothing when it is called.
        /// </summary>
        public virtual void Dispose()
        {
        }
        
        /// <summary>
        /// These four are mutable statics shared by every instance. Of them, only
        /// ECCCGELFHFBOCAHMGNLBOGPOCKAMOEGDAOJK is read here, as the height of check boxes and of
        /// buttons made by AddButton, so changing it affects only controls created afterwards.
        /// </summary>
        internal static int JOEBPAFIJONHECIGLFJMGKGGLMMBPOKKDFJF = 120;
        internal static int KAKELFNOACLBBFJHFJCIPFKAFJJGNADBJKFO = 1;
        internal static int ACKDPFMGOAIFFFDKCIEAFBNBOFBBFBNDKNML = 3;
        internal static int ECCCGELFHFBOCAHMGNLBOGPOCKAMOEGDAOJK = 20;
        internal AppShell.MainForm DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
        internal Eto.Forms.Panel EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA;

        /// <summary>
        /// Every call to JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK adds a column to this table, so it
        /// has to be assigned first.
        /// </summary>
        internal Eto.Forms.TableLayout KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG;
        internal TabStrips.TabStrip IGEKBKNBANNEKDAGEBDCJLDPLDBKFNBEBHAM;
        
        /// <summary>
        /// Creates a bezel-framed panel, places it at the top of a new column of KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG and
        /// returns it so the caller can fill it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Eto.Forms.Panel JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(int pcc)
        {
            Eto.Forms.Panel 
panel = new Eto.Forms.Panel();
            // The wrapper has one column and two rows, and the panel goes in row 0. Marking row 1
            // as the scaled row makes the empty second row take any extra height, so the panel
            // keeps its natural height at the top of the column and is not stretched.
            var 
layout= new Eto.Forms.TableLayout (1,2);
            layout.SetRowScale (1);
            {
                panel.BackgroundColor = Eto.Drawing.SystemColors.Control;
                panel.BorderType = Eto.Forms.BorderType.Bezel;
                layout.
                 Add(panel,0,0);
            }
            // The wrapper layout, not the panel, goes into column pcc of row 0 of KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG, so
            // KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG must exist before this is called and each call should use a distinct
            // column.
            KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Add(
                layout,pcc,0);
            return panel;
        }

        /// <summary>
        /// Creates a bezel-framed, centered label using the caller's font rather than the standard
        /// 9-point one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  AppShell.TextLabel
        DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP
         (Eto.Forms.TableLayout table ,int x,int y,int width,String text,Eto.Drawing.Font font)
        {
            var label =
            new AppShell.TextLabel();
            label.BorderType = Eto.Forms.BorderType.Bezel;
            label.BackgroundColor = Eto.Drawing.SystemColors.ControlLight;
            label.Font = font;
            label.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ(text);
            label.PPCIHDBIONECCKMNAJEJCIDDOHAKHMGFJJJK = Eto.Forms.TextAlignment.Center;
            // The height is read back from label.Font, so it follows the font set above, and it is
            // truncated to an int. For example, a font height of 12 gives 18, and a font height of
            // 13 gives 19.5, which becomes 19.
            label.Size = new Eto.Drawing.Size(width,(int)(label.Font.Height*1.5)) ;
            table.Add(label,x,y);
            return label;
        }
        
        /// <summary>
        /// Passing an existing radio button as parent puts the new button in that button's group,
        /// so only one button in the group is selected at a time. Passing null starts a new group.
        /// The handler listens to Click, not to changes of the checked state.
        /// </summary>
        internal Eto.Forms.RadioButton NBNALOJANAJBIMCGDFAIMALILAEDILDBAFOH(Eto.Forms.RadioButton parent,Eto.Forms.TableLayout table ,int x,int y,int width, String name,String title, EventHandler<EventArgs> ClickEvent)
        {
            Eto.Forms.RadioButton 
                result = new Eto.Forms.RadioButton(parent);
            result.ID=name;
            result.Text=title;
            result.Width = width;
            result.BackgroundColor = Eto.Drawing.SystemColors.Control;
            result.Click+= ClickEvent;
            // Each helper creates its own Font object instead of sharing one.
            result.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 
                                               9, Eto.Drawing.FontStyle.None, 
                                               Eto.Drawing.FontDecoration.None);

            table.Add(result,x,y);
            return result;
        }
        
        /// <summary>
        /// The image key, tool tip and table arrive as object and are cast. The key is cast inside
        /// the initializer before anything else is set, while the table is cast only at the end. So
        /// a table of the wrong type throws InvalidCastException only after the button is fully
        /// configured and its handler attached.
        /// </summary>
        internal static 
  AppShell.SymbolBarButton AddImageButton (
         object table ,int x,int y,int height,int width,object imageKey,object toolTip  ,bool editable ,EventHandler<EventArgs> clickEventHandler)
        {
            var button = new 
AppShell.SymbolBarButton
		{Image = GmsManager.ImageAndFontBase.GdxViewerImages[(String)imageKey]};
            button.Height = height;
            button.Width = width;
            button.KBIONDEFNLELNNMAEKOLFFMHCBLNJCDIHFPL+=clickEventHandler;
            button.ToolTip = (String) toolTip;
            button.BackgroundColor=Eto.Drawing.SystemColors.ControlLight;
            
            // Called with the caller's editable flag before the button is placed.
            button.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(editable);
            ((Eto.Forms.TableLayout)table).Add(button,x,y);

            return button;
        }
        /// <summary>
        /// Same as AddImageButton, except the button gets a text caption instead of an image and is
        /// given the standard 9-point font.
        /// </summary>
        internal static 
  AppShell.SymbolBarButton AddTextButton (
         object table ,int x,int y,int height,int width,object text,object toolTip  ,bool editable ,EventHandler<EventArgs> clickEventHandler)
        {
            var button = new 
AppShell.SymbolBarButton
		{HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA = (String)text};
            button.Height = height;
            button.Width = width;
            button.KBIONDEFNLELNNMAEKOLFFMHCBLNJCDIHFPL+=clickEventHandler;
            button.ToolTip = (String) toolTip;
            button.BackgroundColor=Eto.Drawing.SystemColors.ControlLight;
            
            button.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(editable);
            button.Font=    new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 
                                               9, Eto.Drawing.FontStyle.None, 
                                               Eto.Drawing.FontDecoration.None);
            ((Eto.Forms.TableLayout)table).Add(button,x,y);

            return button;
        }


        /// <summary>
        /// Check box with the fixed ECCCGELFHFBOCAHMGNLBOGPOCKAMOEGDAOJK; the handler is attached after placement and
        /// fires on every change of the checked state, not only on clicks.
        /// </summary>
        internal Eto.Forms.CheckBox IECADHJPFOIMNKLODMDKIJOJFOLMCIMACJHH (
        
         Eto.Forms.TableLayout table ,int x,int y,int width,
         String name,String title  ,EventHandler<EventArgs> ClickEvent)
        {
            Eto.Forms.CheckBox 
        result = 
                new Eto.Forms.CheckBox();
            result.ID=name;
            // Uses the shared static height, so this ignores any per-call height and changes along
            // with that field.
            result.Height = InstallPageBuilder.ECCCGELFHFBOCAHMGNLBOGPOCKAMOEGDAOJK;
            result.Width = width;
            result.Text = title ;
            result.BackgroundColor=Eto.Drawing.SystemColors.Control;
            result.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 
                                               9, Eto.Drawing.FontStyle.None, 
                                               Eto.Drawing.FontDecoration.None);
            table.Add(result,x,y);
            
             result.CheckedChanged +=ClickEvent;
            return result;
        }
        /// <summary>
        /// Text button with the fixed ECCCGELFHFBOCAHMGNLBOGPOCKAMOEGDAOJK and the standard font, identified by name; the
        /// handler is attached after the button is placed.
        /// </summary>
        internal AppShell.SymbolBarButton AddButton (
        
         Eto.Forms.TableLayout table ,int x,int y,int width,
         String name,String title  ,EventHandler<EventArgs> ClickEvent)
        {
            var result = 
    new 
 AppShell.SymbolBarButton
		();
            result.ID=name;
            result.Height = InstallPageBuilder.ECCCGELFHFBOCAHMGNLBOGPOCKAMOEGDAOJK;
            result.Width = width;
            result.HFHMCJKCPDPMCJBMNFAALGKEAPCPFDJNIJIA = title ;
            result.BackgroundColor=Eto.Drawing.SystemColors.Control;
            result.Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 
                                               9, Eto.Drawing.FontStyle.None, 
                                               Eto.Drawing.FontDecoration.None);
            table.Add(result,x,y);
            result.KBIONDEFNLELNNMAEKOLFFMHCBLNJCDIHFPL+=ClickEvent;
            return result;
        }
        /// <summary>
        /// The width is applied only when GmsManager.Base.FileSystem is not Linux. On Linux the
        /// width argument is ignored and the drop-down keeps its default width. A null handler is
        /// allowed and just skips the subscription.
        /// </summary>
        internal Eto.Forms.DropDown AddDropDown (Eto.Forms.TableLayout table ,int x,int y,int width,
    EventHandler<EventArgs> SelectedIndexChangedEvent)
        {
            
            Eto.Forms.DropDown 
            result = new Eto.Forms.DropDown();
            
            if((GmsManager.Base.FileSystem!=GmsManager.FileSystemEnum.Linux))
            {   result.Width = width;
            } 
            result.BackgroundColor=Eto.Drawing.SystemColors.Control;
        result.Items.Clear ();
            result.Font= new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 
                                                  9, Eto.Drawing.FontStyle.None, 
                                                  Eto.Drawing.FontDecoration.None);
            if (null!=SelectedIndexChangedEvent) { result.SelectedIndexChanged += SelectedIndexChangedEvent;}
            table.Add(result,x,y);
            return result;
        }
        /// <summary>
        /// Works like AddDropDown, but the width is applied on every platform and the control is an
        /// editable ComboBox.
        /// </summary>
        internal Eto.Forms.ComboBox EKCDGKODEMICHKEPBMBHJCDLAPPFGFBOIBCO (Eto.Forms.TableLayout table ,int x,int y,int width,
    EventHandler<EventArgs> SelectedIndexChangedEvent)
        {
            
            Eto.Forms.ComboBox 
            result = new Eto.Forms.ComboBox();
            
            result.Width = width;
            result.BackgroundColor=Eto.Drawing.SystemColors.Control;
        result.Items.Clear ();
            result.Font= new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 
                                                  9, Eto.Drawing.FontStyle.None, 
                                                  Eto.Drawing.FontDecoration.None);
            if (null!=SelectedIndexChangedEvent) { result.SelectedIndexChanged += SelectedIndexChangedEvent;}
            table.Add(result,x,y);
            return result;
        }
        /// <summary>
        /// Unlike the other input helpers, this sets a white background and attaches no event
        /// handler, so callers who want change notifications must subscribe to the returned box
        /// themselves.
        /// </summary>
        internal Eto.Forms.TextBox AddTextBox (Eto.Forms.TableLayout table ,int x,int y,int width)
        {
            Eto.Forms.TextBox result = new Eto.Forms.TextBox() ;
            result.Width = width;
            result.BackgroundColor=Eto.Drawing.Colors.White;
            result.Font=new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 
                                                  9, Eto.Drawing.FontStyle.None, 
                                                  Eto.Drawing.FontDecoration.None); 
            table.Add(result,x,y);
            return result;
        }

		/// <summary>
		/// Takes no arguments and reads no state, so it returns true on every call.
		/// </summary>
		internal static bool AlwaysTrue()
        {
            return true;
        }
        /// <summary>
        /// The counterpart of AlwaysTrue: returns false on every call.
        /// </summary>
        internal static  bool  AlwaysFalse() {return false;} 
    }
      #endregion
  }
