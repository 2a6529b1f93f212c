/*
 * Builds the right-click menu for a tab strip, choosing one of three builders by tab type and
 * storing the result in MCFKDOPDINADFLFEMGBKKHMKDDPKFDLJLEGM. IIMOHCNCJABEIOGDMOJDGIEJPBCADPKJABHF
 * is the entry point: it dispatches on NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG() and afterwards
 * invalidates the strip control when the file system mode is OS. The GMS builder adds base-file
 * items: choosing an associated base file, recoloring or declaring a base file, and toggling
 * syntax highlighting by extension. It then appends save, close, copy and documentation entries.
 * The nested StripTab holds per-tab state that these builders read, chiefly through
 * EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC.
 */
using Eto.Drawing;
using Eto.Forms;
using GmsManager;
using TabStrips;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using MenuItem = Eto.Forms.MenuItem;

namespace TabStrips
{
    internal partial class TabStrip
    {
		/// <summary>
		/// Sets shared static integers once per type; two are derived from the others with integer
		/// arithmetic.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TabStrip()
		{
			EJLFBLHLNKNJJNGNMOOINKBCNHFCGBPALAIO = 4;
			OJIBOHFEDAAAHCEBKAAKOGPGDDHKFMPJMDHB = 16;
			AILFFCODFCLOJAOBKEJPEBONCJNIDDHJHABN = 3;
			HEDBBOGPPPNIMPHNAPLEOLGGPJDMLCHEEAKG = 18;
			FNEBDHBOLBNNEFHNJCNBCEEKKFCHPHMKAECN = 2;
			GEDDMLONCADPAOODJFFFOOJDGKDODEIBAEKN = 1;
			GMLFIENFAIDAMIKIJDIDEKMFKNDJKMABENHK = 2;
			LIBELGDOBEOECBPOIFNEBCHPBPHGLLGCAEBP = 8;
			DIBDGKJPBHHPJIMEPCBHNFKCBEEBEDHMMMHG = 2;
			FNFBEFFCHEFEPMIBJNFCLOAHMDBFCIGKCFGD = 4;
			// With the values above this is 18 + 1 * 2 = 20.
			IHLIIBKOAIEEPGMIKOLBJNFLINIDELBLOGJI = HEDBBOGPPPNIMPHNAPLEOLGGPJDMLCHEEAKG + GEDDMLONCADPAOODJFFFOOJDGKDODEIBAEKN * 2;
			// Integer division applies, so this is 1 + 18/2 - 8/2 - 2 = 1 + 9 - 4 - 2 = 4.
			GCHCDPILHBLDMLDMCLPIOJMAJDNKMGNNGHDB = GEDDMLONCADPAOODJFFFOOJDGKDODEIBAEKN + HEDBBOGPPPNIMPHNAPLEOLGGPJDMLCHEEAKG / 2 - LIBELGDOBEOECBPOIFNEBCHPBPHGLLGCAEBP / 2 - 2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GmsKontextMenueErstellen()
		{
			// Without a current tab the control's menu is cleared and the stored menu field is
			// left as it was.
			if (EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC == null)
			{
				FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.ContextMenu = null;
				return;
			}
			ContextMenu kontextMenu;
			kontextMenu = new ContextMenu();
			// Base-file data supplies both the list of selectable entries and the per-entry colors
			// used for the item images.
			var BasisDatei = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
			var basisAuswahlItem = new Eto.Forms.ButtonMenuItem();
			foreach (var eintrag in BasisDatei.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF)
			{
				// Only entries that have a color record become menu items, so the indexer on the
				// next line cannot miss.
				if (BasisDatei.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(eintrag.Value.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD))
				{
					var FarbenEinesElementes = BasisDatei.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[eintrag.Value.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD].HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA;
					basisAuswahlItem.Items.Add(eintrag.Value.DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD, ImageAndFontBase.CreateFilledBitmapColorMutterDatei(FarbenEinesElementes), HHGABOPIAEOGIIDFLBAAFHNEMMEIBBAJAJAH);
				}
			}
			if (EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC != FileImageKeys.Base)
				basisAuswahlItem.Items.Add("<none>", (Image)null, HEABDLAPJCODBFDHCMNECOPOHHCBIIGAFAON);
			basisAuswahlItem.Text = "Select associated Base File...";
			basisAuswahlItem.Image = GmsManager.ImageAndFontBase.TreeViewFileImages[GmsManager.FileImageKeys.Base];
			kontextMenu.Items.Add(basisAuswahlItem);

			// Path.GetExtension keeps the leading dot and ToLower makes the later ".log", ".lst"
			// and ".gms" checks case-insensitive, e.g. "Model.GMS" gives ".gms".
			string Endung = Path.GetExtension(EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD).ToLower();
			// A tab counts as its own base file when it has compile info and its path equals the
			// path held in that compile info.
			var istEigeneBasis = EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP != null
				&& EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD == EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD;
			if (istEigeneBasis)
			{
				var ItemToChangeColor = new Eto.Forms.ButtonMenuItem();
				ItemToChangeColor.Text = "Change color of this base file...";
				// Reads the color record keyed by this tab's path directly, so such an entry must
				// exist whenever the tab is its own base.
				ItemToChangeColor.Image = ImageAndFontBase.CreateFilledBitmapColorMutterDatei(BasisDatei.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA);

				// Collects every color already assigned to some base entry, so the loop below
				// offers only colors still unused.
				var hinzuzufuegendesElement = new HashSet<Color>();
				foreach (var FarbenVon in BasisDatei.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.Values)
				{
					var FarbenEinesElementes = FarbenVon.HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA;
					hinzuzufuegendesElement.Add(FarbenEinesElementes);
				}
				// Each key of MutterDateiFarbenDict becomes an item's text and its value the
				// item's color swatch; all items share one click handler.
				foreach (var EineZuFaerbendeMutterDateiEndung in GmsManager.Base.MutterDateiFarbenDict)
				{
					var EineZuFaerbendeMutterDateiEndungFarbe = EineZuFaerbendeMutterDateiEndung.Value;

					if (hinzuzufuegendesElement.Contains(EineZuFaerbendeMutterDateiEndungFarbe))
						continue;

					ItemToChangeColor.Items.Add(new Eto.Forms.ButtonMenuItem(HHPKJEPOFGGOKEJCFGODBOIIKCBHMAHDBMCO) { Text = EineZuFaerbendeMutterDateiEndung.Key, Image = ImageAndFontBase.CreateFilledBitmapColorMutterDatei(EineZuFaerbendeMutterDateiEndungFarbe) });
				}
				kontextMenu.Items.Add(ItemToChangeColor);
			}
			else if (Endung != ".log" && Endung != ".lst")
				kontextMenu.Items.Add(new Eto.Forms.ButtonMenuItem(IHFJJAJCPOAKGOBGKOKJMOBBPNACJKLANEMA) { Text = "Declare file as a new Base File", Image = GmsManager.ImageAndFontBase.TreeViewFileImages[GmsManager.FileImageKeys.NewBase] });

			// The menu is passed by reference, so the called method can add items to it or replace
			// it, using this tab's path.
			if (EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP != null)
				GKLEEEKGNPAIEIAIDHLNNNIOPPIEDFKLEDHE(ref kontextMenu, EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD);

			// GMS source, listing and log files have fixed handling, so the highlighting toggle is
			// shown only for other extensions.
			if (!Endung.EndsWith(".gms") && !Endung.EndsWith(".lst") && !Endung.EndsWith(".log"))
			{
				// The label flips according to whether the extension is already in the
				// highlighting set; both labels use the same handler.
				if (GmsManager.BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles.Contains(Endung))
					kontextMenu.Items.Add(new Eto.Forms.ButtonMenuItem(GNKOIMJPOGLMEJAHMKGALAJBNKEFGDCBJJPG) { Text = "Deactivate syntax highlighting for \"" + Endung + "\"-files", Image = null });
				else
					kontextMenu.Items.Add(new Eto.Forms.ButtonMenuItem(GNKOIMJPOGLMEJAHMKGALAJBNKEFGDCBJJPG) { Text = "Activate syntax highlighting for \"" + Endung + "\"-files", Image = null });
			}

			// The base-selection item is added first in every case, so a count above one means at
			// least one more group exists before the separator.
			if (kontextMenu.Items.Count > 1)
				kontextMenu.Items.Add(new Eto.Forms.SeparatorMenuItem());
			kontextMenu.Items.Add(new Eto.Forms.ButtonMenuItem(HKBPJOOGPKJBGHAOHDEJNOCNODOLOHPAPEBN) { Text = "Save" + EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.SaveFile), Image = GmsManager.ImageAndFontBase.SymbolLeistenImages["save"] });
			kontextMenu.Items.Add(new Eto.Forms.ButtonMenuItem(PHNHGBEGMAEEBOBMKCOFPLJIIFCNKPFFKHKI) { Text = "Close tab" + EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.CloseTab), Image = null });
			// The click handler is taken from the object returned by
			// JABGFFMPOKBAHIJFBCGNMBPICFBIOAKMJOLG() each time the menu is built.
			kontextMenu.Items.Add(new Eto.Forms.ButtonMenuItem(JABGFFMPOKBAHIJFBCGNMBPICFBIOAKMJOLG().HBCGOALPMMGDPFAMCMDMFDIAAILBMLJLJJBP) { Text = "Close all but this tab" + EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.CloseAllTabsButCurrent), Image = null });
			kontextMenu.Items.Add(new Eto.Forms.SeparatorMenuItem());
			kontextMenu.Items.Add(new Eto.Forms.ButtonMenuItem(OCANNPNGJFFCEMIONNAJMNONMEDPDPCGIHNA) { Text = "Copy file name", Image = null });
			kontextMenu.Items.Add(new Eto.Forms.ButtonMenuItem(COCAEHGIOIIFKEFMFMKAHCMIAFEOOBEKKPIO) { Text = "Copy folder and file name", Image = null });
			kontextMenu.Items.Add(new Eto.Forms.SeparatorMenuItem());
			kontextMenu.Items.Add(new Eto.Forms.ButtonMenuItem(JKCMFKINBFPFPIENICMPPMEBHLIKMOMBGBKO) { Text = "Show documentation", Image = null });
			// Storing the finished menu here is what makes it available to the strip; nothing is
			// shown yet.
			MCFKDOPDINADFLFEMGBKKHMKDDPKFDLJLEGM = kontextMenu;
		}
		/// <summary>
		/// Builds the short menu for plain tabs: save, close, and close all others, with
		/// key-binding text appended to each label.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NormalesKontextMenueErstellen()
		{
			if (EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC == null)
			{
				FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.ContextMenu = null;
				return;
			}
			var cm = new Eto.Forms.ContextMenu();
			cm.Items.Add(new Eto.Forms.ButtonMenuItem(HKBPJOOGPKJBGHAOHDEJNOCNODOLOHPAPEBN) { Text = "Save" + EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.SaveFile), Image = GmsManager.ImageAndFontBase.SymbolLeistenImages["save"] });
			cm.Items.Add(new Eto.Forms.ButtonMenuItem(PHNHGBEGMAEEBOBMKCOFPLJIIFCNKPFFKHKI) { Text = "Close" + EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.CloseTab), Image = null });
			cm.Items.Add(new Eto.Forms.ButtonMenuItem(JABGFFMPOKBAHIJFBCGNMBPICFBIOAKMJOLG().HBCGOALPMMGDPFAMCMDMFDIAAILBMLJLJJBP) { Text = "Close All but this Tab" + EmacsSpecifics.KeyBindingStringErstellen(Eto.Forms.KeyEventRelEnum.CloseAllTabsButCurrent), Image = null });
			MCFKDOPDINADFLFEMGBKKHMKDDPKFDLJLEGM = cm;
		}
		/// <summary>
		/// Rebuilds the menu for the current tab type; any type without a case leaves the stored
		/// menu unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void IIMOHCNCJABEIOGDMOJDGIEJPBCADPKJABHF()
		{
			switch (NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG())
			{
				case TabControlTyp.MitKreuzGMS:
					GmsKontextMenueErstellen();
					break;
				case TabControlTyp.Normal:
					NormalesKontextMenueErstellen();
					break;
				case TabControlTyp.MitKreuzNormal:
					OBOHJEAJJPKGAJLCFJKDLEKLJCMNNDGDIIOL();
					break;
				default:
					break;
			}
			// The redraw is requested only in OS file-system mode.
			if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.OS)
				FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
		}

		internal partial class StripTab
		{
			/// <summary>
			/// Panel that hosts the tab's page; the Content property reads and writes through it.
			/// </summary>
			internal Eto.Forms.Panel EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE;
			internal TabStrip OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB;
			internal TabControlTyp TabTyp;
			/// <summary>
			/// Compile information for the tab's file; null disables the own-base check and the
			/// extra items added by reference.
			/// </summary>
			internal CompileResults.CompileFileInfo LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP;
			internal bool GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP;
			internal WarningNoUpdateBecauseOfPathNameEnum NGNEHIAPGGBIGEGHMAHPPHCDGOFFCNIGNJFL;
			internal int LJCNIIIKEEOBLJMKMNGGJKAGBAEPNLPMELDO;
			internal int FCOAFFFJLKPICKNNBKEHIBMCJHJPNLHOBCEI;
			internal int DPMAEFDKGODIJMMEFNLGOCHKHDLHHEFJCPAE;
			internal int BIFEIIEFGIINEBBMNKCCGGMDMBOEBKADPFOI;
			internal int IMMDKEHGGPDPGJHFBPNHJNIJOEFLOBANJCCE;
			internal int EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG;
			/// <summary>
			/// File path of the tab, used for the extension checks, the color lookup and the base
			/// comparison.
			/// </summary>
			internal string GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
			internal string KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN;
			internal string JAFFBDHLCONNIIPKJGCDFDOBBFLJIHMCFOJG;
			internal string Zusatztext3;
			internal FileImageKeys GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC;

			/// <summary>
			/// Forwards to the hosting panel, which must be assigned before either accessor is
			/// used.
			/// </summary>
			internal Eto.Forms.Control Content
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE.Content;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE.Content = value;
				}
			}
		}
	}
}
