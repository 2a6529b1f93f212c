using Eto.Forms;
using Eto.Drawing;


namespace GmsManager
{
    public class BaseNative
    {
        
        /// <summary>
        /// The event argument is ignored. The result depends only on Base.CtrlFOderRPressed.
        /// </summary>
        public static bool TextBox_HandledTrueTastentrue(KeyPressEventArgs e)
        {
            return Base.CtrlFOderRPressed;
        }
               
        public static bool InsertKeyTrue()
        {
            return Base.InsertKeyToggledTrue;
        }

        
        /// <summary>
        /// Returns a 16x16 swatch filled with the given colour and outlined in black. The caller
        /// owns the bitmap.
        /// </summary>
        public static Bitmap CreateFilledBitmapColorMutterDatei(Color farbe)
        {
            var faerbBmp = new Bitmap(16, 16, PixelFormat.Format24bppRgb);

            var protoGr = new Graphics(faerbBmp);
            // Fill first, then draw the frame, so the outline is not painted over.
            protoGr.FillRectangle(new SolidBrush(farbe), 0, 0, 16, 16);
            protoGr.DrawRectangle(new Pen(Colors.Black), 1, 1, 15, 15);
            // The Graphics must be released before the bitmap is handed out.
            protoGr.Dispose();
            return faerbBmp;
        }
        
        public static void BeginControlUpdate(Control control)
         {
           } 
        
        public static void EndControlUpdate(Control control)
        {
                      
        }
   
                
        public static void KillProcessAndChildrens(int processId)
        {
        }
        
        public static ErrorType SuspendProcess(int pid)
        {
            return ErrorType.none;
        }
        
        public static ErrorType ResumeProcess(int pid)
        {
            return ErrorType.none;
        }

    }
}
