using System;
using AppShell;

namespace IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO
{
	//Lizenzmeldungen und der Lizenzstand des Hauptfensters
	internal static class EtoModal
	{
		internal static readonly MainState Main = new MainState();

		internal sealed class MainState
		{
			//Erstellungsdatum dieser Programmversion
			internal DateTime BuildDate => MainForm.PLLPKHJKHGAKKDAOIGGKJMEAPMFICNJGMEFB;

			//Gesetzt, sobald die Lizenz gültig ist: erst dann speichert das Hauptfenster
			internal bool RefreshRequired
			{
				get => MainForm.KLBJLIDJEOODBEJBNANLBLDJLAAFHLAPNLNO;
				set => MainForm.KLBJLIDJEOODBEJBNANLBLDJLAAFHLAPNLNO = value;
			}
		}

		//Meldung mit OK (und Abbrechen bzw. Ja/Nein); Result hält die Antwort, Schließen ohne Antwort gilt als Abbrechen
		internal sealed class Message
		{
			private readonly string text;
			private readonly string caption;
			private readonly bool cancelButton;
			private readonly bool yesNoButtons;

			internal GmsManager.YesNoAllCancel Result = GmsManager.YesNoAllCancel.Cancel;

			internal Message(string text, string caption, bool cancelButton, bool yesNoButtons)
			{
				this.text = text;
				this.caption = caption;
				this.cancelButton = cancelButton;
				this.yesNoButtons = yesNoButtons;
			}

			internal void ShowModal(Eto.Forms.Control owner)
			{
				Eto.Forms.MessageBoxButtons buttons = yesNoButtons
					? (cancelButton ? Eto.Forms.MessageBoxButtons.YesNoCancel : Eto.Forms.MessageBoxButtons.YesNo)
					: (cancelButton ? Eto.Forms.MessageBoxButtons.OKCancel : Eto.Forms.MessageBoxButtons.OK);
				Eto.Forms.DialogResult answer = Eto.Forms.MessageBox.Show(owner, text, caption, buttons, Eto.Forms.MessageBoxType.Warning);
				Result = answer == Eto.Forms.DialogResult.No ? GmsManager.YesNoAllCancel.No
					: answer == Eto.Forms.DialogResult.Ok || answer == Eto.Forms.DialogResult.Yes ? GmsManager.YesNoAllCancel.Yes
					: GmsManager.YesNoAllCancel.Cancel;
			}
		}
	}

	//Lizenzstand der GDX-Ansicht: erst bei gültiger Lizenz wird dort gespeichert
	internal sealed class ToolbarState
	{
		internal static readonly ToolbarState Current = new ToolbarState();

		internal bool RefreshRequired
		{
			get => ZALTARIA.GdxPage.KLBJLIDJEOODBEJBNANLBLDJLAAFHLAPNLNO;
			set => ZALTARIA.GdxPage.KLBJLIDJEOODBEJBNANLBLDJLAAFHLAPNLNO = value;
		}
	}

	//Lizenzstand des Editors: erst bei gültiger Lizenz wird dort gespeichert
	internal sealed class MenuState
	{
		internal static readonly MenuState Current = new MenuState();

		internal bool RefreshRequired
		{
			get => TextEditing.DocumentTab.KLBJLIDJEOODBEJBNANLBLDJLAAFHLAPNLNO;
			set => TextEditing.DocumentTab.KLBJLIDJEOODBEJBNANLBLDJLAAFHLAPNLNO = value;
		}
	}
}
