/*
 * Builds the compile options page: one panel of radio buttons that picks the instant compile mode
 * and one panel of check boxes for compilation defaults, placed side by side in a three-column
 * table. OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH builds that layout, and ShowContent puts the
 * finished container into the strip tab. Every control takes its starting value from
 * GmsManager.BaseUni.SteuerungsDateiInformationen, and the change handlers write each edit
 * straight back there, so the page keeps no copy of the settings. ResetOptions restores the
 * defaults and rebuilds the layout so the controls show them. OMKGOILIFCOIPONIMJNAAKEKHAHHIEFOOOFO
 * should run before the layout is built; otherwise margin is still zero and adds nothing to the
 * measured width.
 */
using System;
using System.Text;
using Eto;
using Eto.Drawing;
using Eto.Forms;

using System.Runtime.CompilerServices;
namespace BottomBarPages
{
	internal partial class CompileOptionsTab : PageBuilding.InstallPageBuilder
	{
		/// <summary>
		/// Passed to the reset call in ResetOptions and handed back to the page's owner after the
		/// rebuild.
		/// </summary>
		internal AppShell.ProjectFileManager tabController;

		/// <summary>
		/// Receives the page container in ShowContent.
		/// </summary>
		internal TabStrips.TabStrip.StripTab OCPFMKNOCEHPFGBNHLHDFIMJCIBCACBODGIM;

		/// <summary>
		/// Its text sets the compile wait time in milliseconds; CompileWaitTextBox_TextChanged
		/// parses and applies it.
		/// </summary>
		private TextBox compileWaitTextBox;

		/// <summary>
		/// Caption for the CompileOhneCall button, used when the version check reports multipass as
		/// possible.
		/// </summary>
		internal string ohneCallCaptionSupported;

		/// <summary>
		/// Caption for the CompileOhneCall button when multipass is not possible. It is also the
		/// text measured to set the width of the mode panel.
		/// </summary>
		internal string ohneCallCaption;

		private CheckBox createGdxCheckBox;

		private CheckBox createFilCheckBox;

		private CheckBox createErrCheckBox;

		private CheckBox createRefCheckBox;

		private CheckBox baseWatchCheckBox;

		private CheckBox gdxWatchCheckBox;

		/// <summary>
		/// The three mode buttons are kept as fields because the click handler finds the chosen
		/// mode by comparing the sender against them.
		/// </summary>
		internal RadioButton noInstantCompileRadioButton;

		internal RadioButton compileOhneCallRadioButton;

		internal RadioButton compileMitCallRadioButton;

		/// <summary>
		/// The four layout metrics are base pixel sizes scaled by the screen resolution factor in
		/// OMKGOILIFCOIPONIMJNAAKEKHAHHIEFOOOFO.
		/// </summary>
		private int labelWidth;

		private int lineWidth;

		private int margin;

		private int rowHeight;

		/// <summary>
		/// Reads and writes the shared settings directly, so a read always sees edits made by the
		/// handlers.
		/// </summary>
		private GmsManager.SteuerungsDateiInformationenStruct ControlFileInformation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GmsManager.BaseUni.SteuerungsDateiInformationen;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				GmsManager.BaseUni.SteuerungsDateiInformationen = value;
			}
		}

		/// <summary>
		/// Opens the compile mode help topic. A failure is logged at Normal severity and does not
		/// reach the user as an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HelpButton_Click(object a, EventArgs b)
		{
			try
			{
				GmsManager.HelpKlasse.ShowHelp("http://www.help-center.example/documentation/editor/#CompileMode");
				return;
			}
			catch (Exception e)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error CT1081", GmsManager.Severity.Normal, false);
				return;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ResetOptions(object a, EventArgs b)
		{
			try
			{
				GmsManager.SteuerungsDateiInformationenStruct saved = GmsManager.BaseUni.SteuerungsDateiInformationen;
				// The settings are copied to a local, reset through the ref parameter for the
				// GMSCompile tab type only, and then stored back.
				AppShell.ProjectFileManager.LPNNBIHIMKNNMCJLLNLIELPPKPJBGOBMHBHK(ref saved, GmsManager.ResetTabType.GMSCompile);
				GmsManager.BaseUni.SteuerungsDateiInformationen = saved;
				tabController.DBHFMHFCADGBJBHDDDNKGDMGBDIJMBPGGHJC(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF);
				// When the without-call mode is unavailable, the reset default is overridden with
				// the with-call mode. This keeps the stored mode from pointing at a disabled
				// button. The check reads the old button's Enabled state, so it must run before
				// OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH replaces the controls.
				if (!compileOhneCallRadioButton.Enabled)
				{
					GmsManager.BaseUni.SteuerungsDateiInformationen.instantCompileMode = GmsManager.InstantCompileMode.CompileMitCall;
				}
				// The old layout is cleared before OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH adds a new one. The new controls
				// then read the reset values.
				EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA.Content = null;
				OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH();
				DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO = tabController;
				return;
			}
			catch (Exception e)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error reseting options", GmsManager.Severity.critical, true);
				return;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void OMKGOILIFCOIPONIMJNAAKEKHAHHIEFOOOFO()
		{
			float a = Eto.Drawing.Fonts.ScreenResolutionFactor;
			// Values are cast to int, so fractions are dropped. With a factor of 1.5: labelWidth
			// 180, lineWidth 1, margin 4, rowHeight 30.
			labelWidth = (int)(120f * a);
			lineWidth = (int)(1f * a);
			margin = (int)(3f * a);
			rowHeight = (int)(20f * a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private RadioButton AddCompileModeRadioButton(RadioButton a, ref TableLayout b, ref int c, int e, string f, string g, string h, GmsManager.InstantCompileMode i, EventHandler<EventArgs> ClickEvent)
		{
			// c++ hands the current row to the builder and moves the caller's counter on by one,
			// so each button gets the next table row. The first button gets null for a; the later
			// two get the first button.
			RadioButton d = NBNALOJANAJBIMCGDFAIMALILAEDILDBAFOH(a, b, 0, c++, e, f, g, ClickEvent);
			d.ToolTip = h;
			// Only the button whose mode equals the stored mode starts checked, so the group opens
			// showing the saved choice.
			if (ControlFileInformation.instantCompileMode == i)
			{
				d.Checked = true;
			}
			return d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CompileModeRadioButton_Click(object a, EventArgs b)
		{
			StringBuilder msg = null;
			// x records whether any file-creation option is also off. It decides whether the
			// message lists those options or ends with the general note.
			bool x = false;
			try
			{
				RadioButton rb = (RadioButton) a;
				// Any sender other than the two buttons named here falls to the last branch and
				// selects CompileOhneCall.
				if (rb == noInstantCompileRadioButton)
				{
					GmsManager.BaseUni.SteuerungsDateiInformationen.instantCompileMode = GmsManager.InstantCompileMode.NoInstantCompile;
					msg = new StringBuilder("Please note: You deactivated the multipass compilation after typing.");
					x = false;
					// Each disabled file-creation option adds its own bullet. With gdx off and ref
					// and fil on, the message gets one bullet, x becomes true, and the closing
					// note is left out.
					if (!GmsManager.BaseUni.SteuerungsDateiInformationen.CompileCreateGdxTrue)
					{
						msg.AppendLine();
						msg.AppendLine("- The automatic creation of the gdx file is also deactivated.");
						msg.AppendLine("  So the symbol table and the auto complete domain information won't be updated.");
						x = true;
					}
					if (!GmsManager.BaseUni.SteuerungsDateiInformationen.CompileCreateRefTrue)
					{
						msg.AppendLine();
						msg.AppendLine("- The automatic creation of the reference file is also deactivated.");
						msg.AppendLine("  So the symbol table and the auto complete domain information won't be updated.");
						x = true;
					}
					if (!GmsManager.BaseUni.SteuerungsDateiInformationen.CompileCreateFilTrue)
					{
						msg.AppendLine();
						msg.AppendLine("- The automatic creation of the include structure file is also deactivated.");
						msg.AppendLine("  So the include structure, the symbol table and the auto complete domain information won't be updated..");
						x = true;
					}
					if (!x)
					{
						msg.AppendLine();
						msg.AppendLine("So the include structure, symbol table and auto complete domain information will only be updated if you compile or debug the program manually.");
					}
					// A message is shown only when instant compile is switched off; the other two
					// modes are stored without a prompt.
					Eto.Forms.MessageBox.Show(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, msg.ToString(), Eto.Forms.MessageBoxType.Information);
				}
				else if (rb == compileMitCallRadioButton)
				{
					GmsManager.BaseUni.SteuerungsDateiInformationen.instantCompileMode = GmsManager.InstantCompileMode.CompileMitCall;
				}
				else
				{
					GmsManager.BaseUni.SteuerungsDateiInformationen.instantCompileMode = GmsManager.InstantCompileMode.CompileOhneCall;
				}
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 32001", GmsManager.Severity.Normal, true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CompileWaitTextBox_TextChanged(object a, EventArgs b)
		{
			try
			{
				int c;
				// Text that does not parse as an int, such as empty text, letters or a value
				// beyond Int32, only turns the text dark red; the stored wait time stays as it
				// was.
				if (int.TryParse(compileWaitTextBox.Text, out c))
				{
					compileWaitTextBox.TextColor = Colors.Black;
					GmsManager.BaseUni.SteuerungsDateiInformationen.CompileWaitMillisecs = c;
					// The new wait time is also copied to the Interval of every entry's member, so
					// the change takes effect at once and not only when those entries are next
					// created.
					foreach (CompileResults.CompileFileInfo fileSet in DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.Values)
					{
						fileSet.EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL.Interval = c;
					}
				}
				else
				{
					compileWaitTextBox.TextColor = Colors.DarkRed;
				}
				return;
			}
			catch (Exception e)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 11501a", GmsManager.Severity.Normal, false);
				return;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateCompileModePanel(int a, int b, Font c)
		{
			Panel d = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(a);
			int e = 0;
			// One column and four rows: the heading plus the three mode buttons.
			TableLayout f = new TableLayout(1, 4);
			f.Padding = new Padding(2, 2);
			DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(f, 0, e++, b, "Options for quick mode compilation (multipass)", c);

			// If sysDir is null, no version check is made and multipass counts as possible.
			bool h = true;
			if (GmsManager.Base.sysDir != null)
			{
				h = GmsManagerPrepare.BratezaVersionCheck.CheckMultipassPossible(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, GmsManager.Base.sysDir);
			}

			compileOhneCallRadioButton = AddCompileModeRadioButton(null, ref f, ref e, b, "ButtonOhneCall", h ? ohneCallCaptionSupported : ohneCallCaption, "This is the Default option. The program will compile automatically the base file in quick mode after the user stopped typing, but $Call-Statements will only be executed when you run the BRATEZA-job.", GmsManager.InstantCompileMode.CompileOhneCall, CompileModeRadioButton_Click);
			compileMitCallRadioButton = AddCompileModeRadioButton(compileOhneCallRadioButton, ref f, ref e, b, "ButtonMitCall", "Activate fast compilation after typing, executing $call statements (multipass = 1)", "The program will automatically compile in quick mode, and all $Call-Statements will be executed", GmsManager.InstantCompileMode.CompileMitCall, CompileModeRadioButton_Click);
			noInstantCompileRadioButton = AddCompileModeRadioButton(compileOhneCallRadioButton, ref f, ref e, b, "ButtonNoInstantCompile", "Deactivate fast compilation after typing", "This is the non-automatic compilation option. The program will not compile automatically when the user stops typing.", GmsManager.InstantCompileMode.NoInstantCompile, CompileModeRadioButton_Click);

			if (!h)
			{
				// If CompileOhneCall is saved but not possible, clicking the CompileMitCall button
				// runs CompileModeRadioButton_Click, which stores CompileMitCall. The unavailable
				// button is then disabled.
				if (compileOhneCallRadioButton.Checked)
				{
					compileMitCallRadioButton.PerformClick();
				}
				compileOhneCallRadioButton.Enabled = false;
			}

			if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows)
			{
				// On Windows the panel height is set explicitly: rows times the button font
				// height, plus one and a half header font heights, plus the vertical padding. With
				// 4 rows, a font height of 16, a header height of 14 and padding of 2 on each
				// side, that is 64 + 21 + 4 = 89.
				d.ClientSize = new Size(b, f.Rows.Count * compileOhneCallRadioButton.Font.Height + (int) (c.Height * 1.5) + f.Padding.Vertical);
			}

			GmsManager.ThreadingExtensions.AddControlSync(d, f);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CompileFileCheckBox_CheckedChanged(object a, EventArgs b)
		{
			try
			{
				CheckBox ckB = (CheckBox) a;
				// Checked is a nullable bool, so comparing it with true stores an indeterminate
				// state as false.
				if (ckB == baseWatchCheckBox)
					GmsManager.BaseUni.SteuerungsDateiInformationen.DisableBaseWatchNotificationTrue = ckB.Checked == true;
				else if (ckB == gdxWatchCheckBox)
					GmsManager.BaseUni.SteuerungsDateiInformationen.DisableGdxWatchNotificationTrue = ckB.Checked == true;
				else if (ckB == createGdxCheckBox)
				{
					GmsManager.BaseUni.SteuerungsDateiInformationen.CompileCreateGdxTrue = ckB.Checked == true;
					// The gdx, ref and fil warnings appear only when instant compile is also off.
					// The err warning at the next branch appears whenever that box is cleared.
					if (ckB.Checked != true && GmsManager.BaseUni.SteuerungsDateiInformationen.instantCompileMode == GmsManager.InstantCompileMode.NoInstantCompile)
					{
						Eto.Forms.MessageBox.Show(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, "Please note: If you deactivate the automatic creation of the gdx file and the multipass compilation after typing,the symbol table and the auto complete domain information won't be updated.", Eto.Forms.MessageBoxType.Information);
					}
				}
				else if (ckB == createRefCheckBox)
				{
					GmsManager.BaseUni.SteuerungsDateiInformationen.CompileCreateRefTrue = ckB.Checked == true;
					if (ckB.Checked != true && GmsManager.BaseUni.SteuerungsDateiInformationen.instantCompileMode == GmsManager.InstantCompileMode.NoInstantCompile)
					{
						Eto.Forms.MessageBox.Show(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, "Please note: If you deactivate the automatic creation of the reference file and the multipass compilation after typing,the symbol table and the auto complete domain information won't be updated.", Eto.Forms.MessageBoxType.Information);
					}
				}
				else if (ckB == createErrCheckBox)
				{
					GmsManager.BaseUni.SteuerungsDateiInformationen.CompileCreateErrTrue = ckB.Checked == true;
					if (ckB.Checked != true)
					{
						Eto.Forms.MessageBox.Show(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, "Please note: Some errors are not implemented in the multipass-compiler.\r\nIf you deactivate the automatic creation of the error file,those errors will not be shown in the error window.", Eto.Forms.MessageBoxType.Information);
					}
				}
				else if (ckB == createFilCheckBox)
				{
					GmsManager.BaseUni.SteuerungsDateiInformationen.CompileCreateFilTrue = ckB.Checked == true;
					if (ckB.Checked != true && GmsManager.BaseUni.SteuerungsDateiInformationen.instantCompileMode == GmsManager.InstantCompileMode.NoInstantCompile)
					{
						Eto.Forms.MessageBox.Show(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, "Please note: If you deactivate the automatic creation of the include structure file and the multipass compilation after typing,the include structure, the symbol table and the auto complete domain information won't be updated.", Eto.Forms.MessageBoxType.Information);
					}
				}
			}
			catch (Exception e)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 11706C", GmsManager.Severity.Normal, true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateCompilationDefaultsPanel(Graphics a, int b, Font c)
		{
			int d = 0;

			Panel e = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(b);
			// One column and seven rows: the heading plus six check boxes.
			TableLayout f = new TableLayout(1, 7);
			f.Padding = new Padding(2, 2);
			// The width comes from the longest label plus extra placeholder text, measured in the
			// 9 pt standard font, with five margins added.
			int g = (int) a.MeasureString("All associated files: Disable file change notifications during compilation[more space]", new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.None, FontDecoration.None)).Width + margin * 5;

			DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(f, 0, d++, g, "Compilation defaults", c);

			c = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.None, FontDecoration.None);

			baseWatchCheckBox = IECADHJPFOIMNKLODMDKIJOJFOLMCIMACJHH(f, 0, d++, g, "BaseWatch", "All associated files: Disable file change notifications during compilation", CompileFileCheckBox_CheckedChanged);
			gdxWatchCheckBox = IECADHJPFOIMNKLODMDKIJOJFOLMCIMACJHH(f, 0, d++, g, "GdxWatch", "All gdx files: Disable file change notifications during compilation", CompileFileCheckBox_CheckedChanged);
			createGdxCheckBox = IECADHJPFOIMNKLODMDKIJOJFOLMCIMACJHH(f, 0, d++, g, "CreateGdx", "Create result gdx file (.gdx)", CompileFileCheckBox_CheckedChanged);
			createRefCheckBox = IECADHJPFOIMNKLODMDKIJOJFOLMCIMACJHH(f, 0, d++, g, "CreateRef", "Create reference file (.ref)", CompileFileCheckBox_CheckedChanged);
			createErrCheckBox = IECADHJPFOIMNKLODMDKIJOJFOLMCIMACJHH(f, 0, d++, g, "CreateErr", "Create error file (.err)", CompileFileCheckBox_CheckedChanged);
			createFilCheckBox = IECADHJPFOIMNKLODMDKIJOJFOLMCIMACJHH(f, 0, d++, g, "CreateFil", "Create include structure file (.fil)", CompileFileCheckBox_CheckedChanged);

			// Copies the stored values into the boxes so that both the first build and the rebuild
			// in ResetOptions show the current settings.
			baseWatchCheckBox.Checked = ControlFileInformation.DisableBaseWatchNotificationTrue;
			gdxWatchCheckBox.Checked = ControlFileInformation.DisableGdxWatchNotificationTrue;
			createGdxCheckBox.Checked = ControlFileInformation.CompileCreateGdxTrue;
			createRefCheckBox.Checked = ControlFileInformation.CompileCreateRefTrue;
			createErrCheckBox.Checked = ControlFileInformation.CompileCreateErrTrue;
			createFilCheckBox.Checked = ControlFileInformation.CompileCreateFilTrue;

			GmsManager.ThreadingExtensions.AddControlSync(e, f);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH()
		{
			// The graphics object draws on an off-screen bitmap and is used only to measure text.
			// The finally block disposes it even if building the panels throws.
			Graphics a = new Graphics(new Bitmap(400, 50, PixelFormat.Format32bppRgba));
			try
			{
				Font b = new Font(GmsManager.Base.StandardFontName, 10f, FontStyle.Bold, FontDecoration.None);
				SizeF f = a.MeasureString(ohneCallCaption, b);
				// The bold caption's measured width becomes the width of the mode panel.
				int c = (int) f.Width;
				int e = 0;
				KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG = new TableLayout(3, 1);
				KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.BackgroundColor = SystemColors.ControlDarkDark;
				KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Spacing = new Size(5, 0);
				KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Padding = new Padding(5, 0);
				// Columns 0 and 1 hold the two panels and are not scaled. Column 2 is left to take
				// any extra width.
				KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.SetColumnScale(0, false);
				KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.SetColumnScale(1, false);
				// e++ places the mode panel in column 0 and the defaults panel in column 1.
				CreateCompileModePanel(e++, c, b);
				CreateCompilationDefaultsPanel(a, e, b);
			}
			finally
			{
				if (a != null)
				{
					a.Dispose();
				}
			}
			// The table is attached only after measuring is finished and the graphics object has
			// been disposed.
			GmsManager.ThreadingExtensions.AddControlSync(EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA, KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowContent()
		{
			// Shows the page by making the built container the tab's content.
			OCPFMKNOCEHPFGBNHLHDFIMJCIBCACBODGIM.Content = EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA;
		}
	}
}
