namespace ZALTARIA {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Eto.Forms;
    using GmsManager;
    using HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL;

    internal partial class PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD {

        /// <summary>
        /// A view of one GDX file of the GDX side: the file, its working copy in the GDX side's
        /// working folder, and the two timers of the file watch (the reload wait after a change on
        /// disk, and the restart of the watcher), set up as in the editor's file watch, and the host
        /// of the element lists of the domains of the symbol shown.
        /// </summary>
        internal PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD(GmsGdx.GdxFileManager owner, string filepath, ErrorType errorType, bool refresh) {
            IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP = owner;
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = owner.Owner;
            LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC = filepath;
            JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM = Path.Combine(owner.HMDLIAMAOAAKGFFHGGFDHEOJDLOHDLNHNLPP, FGHMAIKAOKOAAFABNOOLAKABBOBPFHMKEGIF.GIPMDIJJMPPGOLLGHKEBKILNJDGONIOCDFGD(filepath));
            FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF = new Dictionary<BratezaSymbolVereinfachtStruct, BPHCDOOBMGNCIHCCKJHIPILNMNKEJLIGPFHF<VALDAREN.LDOLAMKIDPBPCAKPIDFPPBDJOJPANJCLGGBB.JEABGCCIECLDPOPFJIOECPGGKEGCDBCKFLCM>>();
            OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA = new UITimer();
            OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Interval = 1500d;
            OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Elapsed += new EventHandler<EventArgs>(BPOFNINFCNJBCKFMOGEDDMKOJEIDFAEKHKCE);
            MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN = new UITimer();
            MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN.Interval = 2000d;
            MJJGFAJKLHMNEBFINLFBOHBMCPCEIIFDINAN.Elapsed += new EventHandler<EventArgs>(HLCMKHHMKBIPCCOKCOGDHBEJHMKEKFPDEOCH);
            ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL = new HPMLKEMKCANNGLINOHCCCADLDKPCBLFMJONH.GLIOBEJBPOFAODMJKBDJOCOGCBJCPAJFKAIH { view = this };
        }

        /// <summary>
        /// Takes the main form and the reader of the file (whose elements the domain lists show),
        /// then starts watching the file on disk so a change by another program offers a reload.
        /// </summary>
        internal void Initialize(KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE owner, string directory, PHAEAHOLKGLCMLOOAFAFIHLAOGHGCNNBKPCF.PIBLNOCOGFOLFDGFMPGHDMGPEDKAFMOFEDJA reader) {
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = owner;
            CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE = reader;
            ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK = reader;
            HLCMKHHMKBIPCCOKCOGDHBEJHMKEKFPDEOCH(this, EventArgs.Empty);
        }
    }
}
