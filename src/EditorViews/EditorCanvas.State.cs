using System.Collections.Generic;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;

namespace EditorViews
{
    /// <summary>
    /// State of the canvas: its document, the workspace and main form it belongs to, the fold
    /// lists, the timers and the mouse and paint state the event handlers share.
    /// </summary>
    internal partial class EditorCanvas : Drawable
    {

        internal AppShell.MainForm DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
        internal WorkspaceCore.Workspace LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
        /// <summary>Path of the file shown.</summary>
        internal string LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;


        internal UITimer DKALLCDPCLILCIIIAOCGBMEKODMPGCELEFEK;
        internal UITimer ELKKCGPLHMBCNEIELEOGMAPDGIICAEKEJPHO;
        /// <summary>Click counting timers (double and triple click).</summary>
        internal UITimer IHBAFGNGFDJPPAILMOGEDPFHLAAEJKDHOPJO;
        internal UITimer DGBDLDMLBGHAKPBIFKKLLFJIAOHDOOECNDJO;
        internal UITimer KINPPJANOMMMKKHGFKAHKKJIIIPJNFFANPHK;
        internal System.ComponentModel.BackgroundWorker PFKAPCHHDLHOKKOHEMNDBPPLBDOJJGAKOAFB;

        /// <summary>Set once the canvas is disposed.</summary>
        internal bool LABNJJILCIPFGEJOPPINHNMDCJNLGCDFOFLA;
        /// <summary>Set once the timers and scrollbars are set up.</summary>
        internal bool CPIMIIKINNPJMCFJCPHMNKMNNCHEIMHPCEPE;
        internal bool COLMJDCNGIMCGFCJGMCCONFABFDHBBBCINKC;
        internal bool CPADOIFLGHONABJPABDLHENLOBDGOJPLIPIA;
        internal bool HPJDLMFPBLKMANOMHLGIALAAFMKGIAIODOCL;
        internal bool JGGEOEJDGEMAIJCLBEJOLOPALGPEGAPCBPOC;
        internal bool NJFKLPABAJMAHONOHCAKAFMJBLPEGANPEAPI;
        internal bool NPFBNIBIJBHLAJNJKCKKECFOCJGDDKNOJBGB;
        internal bool OBAMFAEIIAIOBANCEMMPOHKLGMCCHCKPEJKD;
        internal bool OJOIINCBGFEAOLLKNFECJHLNHMBMKBBOJEPC;
        internal bool PJKJGPFGFLEBGJACAECGFGCGJJGOGCFCJGMF;
        /// <summary>Set for the second view of a split document.</summary>
        internal bool LKBBAKOMPJBGNJIFCBJDHPIHELAEOCBAPLGB;
        internal bool PBENNHHMDDMGMOANNAGGBAKMNNHLBFNLMCBC => LKBBAKOMPJBGNJIFCBJDHPIHELAEOCBAPLGB;
        /// <summary>The document's column (block) selection, made with Alt and the arrows or the mouse.</summary>
        internal bool JIOLAIEMJCNAANANFFCJDODNNKHNELMBDCCD => dokument.FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ();
        /// <summary>Control (Application on macOS) held during the last key event.</summary>
        internal bool CJBHPPNGCCAHAMHEOBFNKODJJNMEOMPPECAP;

        internal int AODLAPPHAAPMEIFIHINKMOANIMDHCFLONBAN;
        internal int CDHIAHEKCGIHKACJGIBDJEAMCCEOMNIBCIOK;
        internal int CLBLJOBHLDFILEMBJDHIOELHMLGOGFNBNLCA;
        internal int DEAPDCILHOFIPDCHJLAJNMFPHCHFLNMPDIMD;
        internal int EHEJFFOFNBGNBICKHNCFCKBAEFNHLHIJGOOL;
        internal int HLNGPILKGPAGNFLHKPBCLPJHOMCACBNCFLMG;
        internal int KHNBLKEDBMAABOLKLNECKOEOMCCKHHFAKOEC;
        internal int LBNJCGOHCJAFLOJIGFLOHKBNPMKPJOLAKIEP;
        internal int LFGBAKHLJIEOIFPBHDPDFNEFNIBEKDOABKNA;
        internal int LGHOGHCKDMELHFJIEAJLDAEFJIOBGOADGPFP;
        internal int LLKDPAHIJICFPGNHNJHOBIDBKDAIGNIKGPGL;
        internal int JGMOBALMDKFCJBKJDDNICPGEFJCCKJBPKKHB;
        internal int MBGKEAMPONBBBJEADHLKKFMKNCAKJBECOEMO;
        /// <summary>Clicks counted by the click timer.</summary>
        internal int MGHAPPDHANICMNGLANCKJJHHNGCELDALLGAC;
        internal int NAIABDPIJPHFGOMADBANMAFNGMAPCBMCHMMC;
        internal int NLMJKJOKKNIMBDIGNKIIGPKCBLJFEMKLHPGN;
        internal int ODGBAMIDHGJKMDLMCBMOFICJJIABNAOOGOHE;
        internal int PKIAAKKONMKIJEBJMPPKFJMNEIOGFKDCJBLH;

        internal ErrorType DEKFCJMCOGMGAGNJOPKHICICLAJJCMHKPONP;
        internal ErrorType MDJLBHHNLGOMLPAPCMBNNHDAHFFHCPLONJHD;

        /// <summary>Mouse position of the last press, of the last move, and the canvas origin on the screen.</summary>
        internal PointF BFLMDBCIBIJFAFNFADDBJHPOJNMFGCMJAOFL;
        internal PointF KNBMJFELICCNLFFLJKPPBMGOLHFDFOCKAMKK;
        internal PointF EBGIIPNLEOPINICHNGMEGLNBFCNHHEAGIOIP;

        internal EditorCanvas(TextEditing.DocumentTab owner)
        {
            dokument = owner;
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = owner.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL = owner.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
            LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC = owner.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;
        }

        /// <summary>The document tab the canvas belongs to.</summary>
        internal TextEditing.DocumentTab MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA()
        {
            return dokument;
        }
        /// <summary>
        /// What the document prepared for the last paint: line numbers with their level, the
        /// lines, their syntax and error formats; the copies below are what the painter draws.
        /// </summary>
        internal int[] KJOHBEGKBGPCBCIMMKAIGBBLEADBNBMAICBF;
        internal List<string> INLKKJEFBPMNKHMFFOFDGAIHOFAIIPCJINNO;
        internal StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] EBJPKMNOCFOHFDIFHBEHFIBPGJGBNHJIGKLH;
        internal StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] FEPCOHGGBNAFGBJAJPBKFCMBCMLEENOMONIH;
        internal StaticCpForProGui.RangeList<FixedNormalErrorType>[] DJJPEFLMCLIEDMNEFFPNCFFFHDPIENAOLOJA;
        internal int[] MFLFOFAAEAMMIHHFGAKCPACNKIKMGDBMMKHC;
        internal List<string> EKFNHKAELKKHNGEIFKEMDBOKOJLNJELHFAPJ;
        internal StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] OAEPPHOIONBFMCJIFJPHHCLLEJDIOJHCDKCH;
        internal StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] DLFPEGAMAJJKMGKCKCKANGMOHHLBABFONBOL;
        internal StaticCpForProGui.RangeList<FixedNormalErrorType>[] CPJLMFBNIGLHBFLBIDGLDKEJDOPKNCMKECEP;
        /// <summary>Paint preparations running.</summary>
        internal int NLDLONLEBDFPKDAJBBEPPEDFAALBHLHDLKPB;
        /// <summary>The document's reserved words of the last paint.</summary>
        internal string EDMECJPBALIMPAOCEJDEKJDLEHFLDCAOCNJA;

        /// <summary>Text line of every screen row, top to bottom.</summary>
        internal int[] JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF;

        /// <summary>Logs an exception of the canvas under "Error " and its number.</summary>
        internal void JNLIBPPBFGDAGJDNLAOKEFFEBALCJPHFPHKD(System.Exception ex, int nummer)
        {
            AppShell.ErrorLog.bdt(ex, "Error " + nummer, MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA(), Severity.Normal);
        }
        /// <summary>The lines of the document shown.</summary>
        internal TextEditing.ZeilenSpeicher KBBAHHGCGKBPPLLKPEALBAKLEKAHNGMKECLO()
        {
            return dokument.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC;
        }
    }
}
