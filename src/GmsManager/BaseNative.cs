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
   
                
        /// <summary>
        /// Kills the process and, where the system lists them (/proc), its children first, so a
        /// run started through a wrapper stops as a whole. A process that is already gone is
        /// skipped.
        /// </summary>
        public static void KillProcessAndChildrens(int processId)
        {
            string children = "/proc/" + processId + "/task/" + processId + "/children";
            if (System.IO.File.Exists(children))
            {
                foreach (string child in System.IO.File.ReadAllText(children).Split(new char[] { ' ', '\n' }, System.StringSplitOptions.RemoveEmptyEntries))
                {
                    KillProcessAndChildrens(int.Parse(child));
                }
            }
            try
            {
                System.Diagnostics.Process.GetProcessById(processId).Kill();
            }
            catch (System.Exception) { }
        }
        
        /// <summary>
        /// Pauses the process: SIGSTOP off Windows, NtSuspendProcess on Windows. Returns
        /// bratezaError when the process can't be reached.
        /// </summary>
        public static ErrorType SuspendProcess(int pid)
        {
            return SignalProcess(pid, true);
        }
        
        /// <summary>
        /// Lets a paused process go on: SIGCONT off Windows, NtResumeProcess on Windows.
        /// </summary>
        public static ErrorType ResumeProcess(int pid)
        {
            return SignalProcess(pid, false);
        }

        private static ErrorType SignalProcess(int pid, bool suspend)
        {
            try
            {
                if (Base.FileSystem == FileSystemEnum.Windows)
                {
                    System.IntPtr handle = System.Diagnostics.Process.GetProcessById(pid).Handle;
                    return (suspend ? NtSuspendProcess(handle) : NtResumeProcess(handle)) == 0 ? ErrorType.none : ErrorType.bratezaError;
                }
                // SIGSTOP/SIGCONT are 19/18 on Linux and 17/19 on macOS.
                int signal = Base.FileSystem == FileSystemEnum.Linux ? (suspend ? 19 : 18) : (suspend ? 17 : 19);
                return kill(pid, signal) == 0 ? ErrorType.none : ErrorType.bratezaError;
            }
            catch (System.Exception)
            {
                return ErrorType.bratezaError;
            }
        }

        [System.Runtime.InteropServices.DllImport("libc", SetLastError = true)]
        private static extern int kill(int pid, int sig);

        [System.Runtime.InteropServices.DllImport("ntdll.dll")]
        private static extern int NtSuspendProcess(System.IntPtr processHandle);

        [System.Runtime.InteropServices.DllImport("ntdll.dll")]
        private static extern int NtResumeProcess(System.IntPtr processHandle);

    }
}
