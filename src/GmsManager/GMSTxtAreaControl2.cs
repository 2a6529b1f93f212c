/*
 * A text-area control that shows one line per entry of a font information dictionary, painting
 * each line's background and a label in that entry's colors and font style. InitializeFonts builds
 * the per-style font table that PaintLineTexts looks up, so it has to run before text is painted.
 * The entries are read through the global main form's control rather than from this instance. The
 * key, text-input and mouse overrides first call the base handler and then raise a text-changed
 * notification, and each handler reports exceptions under its own error code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;


namespace GmsManager
{
internal class GMSTxtAreaControl2 : GMSTxtAreaControlForBase
{
private Dictionary<Eto.Drawing.FontStyle,Eto.Drawing.Font> dictionaryWithFonts;

private GMSTxtAreaControlForMouseMovementAndEvents mouseMovementAndEvents;
private GMSTxtAreaForSettingFontSize settingFontSizeClass;
/// <summary>
/// The dictionary is reached through GmsGlobals.MainForm.TxtAreaControl, so every instance reads
/// the main form control's data, not its own.
/// </summary>
internal Dictionary<FontInformationType,GMSFontInformationenStruct> GetAllFontsInformation()
{
return GmsGlobals.MainForm.TxtAreaControl.mouseMovementAndEvents.settingFontSizeClass.dictionaryWithallFonts;
}

/// <summary>
/// Builds eight fonts, one for each combination of bold, italic and underline. Combinations that
/// include underline also set FontDecoration.Underline. The control's own Font stays at size 10.
/// </summary>
internal void InitializeFonts(out Dictionary<Eto.Drawing.FontStyle,Eto.Drawing.Font>returnValue)
{
returnValue = new Dictionary<Eto.Drawing.FontStyle,Eto.Drawing.Font>();

Font = new Eto.Drawing.Font(BaseUni.SteuerungsDateiInformationen.GMSFontName,10f, Eto.Drawing.FontStyle.None,Eto.Drawing.FontDecoration.None);

var fontSizeJe = 10f;

var screenResolution = Eto.Drawing.Fonts.ScreenResolutionType;

// Worked sizes: 10 becomes about 6.67 for k25 and 5 for k4. Any other resolution keeps 10.
if((screenResolution == Eto.Drawing.ScreenResolutionType.k25))
{
fontSizeJe/=1.5f;
}
else if((screenResolution == Eto.Drawing.ScreenResolutionType.k4))
{
fontSizeJe/=2f;    
}



returnValue.Add(Eto.Drawing.FontStyle.None, new Eto.Drawing.Font(BaseUni.SteuerungsDateiInformationen.GMSFontName,fontSizeJe,Eto.Drawing.FontStyle.None,Eto.Drawing.FontDecoration.None));
returnValue.Add(Eto.Drawing.FontStyle.Bold, new Eto.Drawing.Font(BaseUni.SteuerungsDateiInformationen.GMSFontName,fontSizeJe,Eto.Drawing.FontStyle.Bold,Eto.Drawing.FontDecoration.None));
returnValue.Add(Eto.Drawing.FontStyle.Italic, new Eto.Drawing.Font(BaseUni.SteuerungsDateiInformationen.GMSFontName,fontSizeJe,Eto.Drawing.FontStyle.Italic,Eto.Drawing.FontDecoration.None)) ;
returnValue.Add(Eto.Drawing.FontStyle.Bold |Eto.Drawing.FontStyle.Italic, new Eto.Drawing.Font(BaseUni.SteuerungsDateiInformationen.GMSFontName,fontSizeJe,Eto.Drawing.FontStyle.Bold|Eto.Drawing.FontStyle.Italic,Eto.Drawing.FontDecoration.None));
returnValue.Add(Eto.Drawing.FontStyle.Underline, new Eto.Drawing.Font(BaseUni.SteuerungsDateiInformationen.GMSFontName,fontSizeJe,Eto.Drawing.FontStyle.Underline,Eto.Drawing.FontDecoration.Underline));
returnValue.Add(Eto.Drawing.FontStyle.Bold |Eto.Drawing.FontStyle.Underline, new Eto.Drawing.Font(BaseUni.SteuerungsDateiInformationen.GMSFontName,fontSizeJe,Eto.Drawing.FontStyle.Bold|Eto.Drawing.FontStyle.Underline,Eto.Drawing.FontDecoration.Underline));
returnValue.Add(Eto.Drawing.FontStyle.Italic|Eto.Drawing.FontStyle.Underline, new Eto.Drawing.Font(BaseUni.SteuerungsDateiInformationen.GMSFontName,fontSizeJe,Eto.Drawing.FontStyle.Italic|Eto.Drawing.FontStyle.Underline,Eto.Drawing.FontDecoration.Underline));
returnValue.Add(Eto.Drawing.FontStyle.Bold|Eto.Drawing.FontStyle.Italic|Eto.Drawing.FontStyle.Underline, new Eto.Drawing.Font(BaseUni.SteuerungsDateiInformationen.GMSFontName,fontSizeJe,Eto.Drawing.FontStyle.Bold|Eto.Drawing.FontStyle.Italic|Eto.Drawing.FontStyle.Underline,Eto.Drawing.FontDecoration.Underline));

// Keeps the same dictionary instance for PaintLineTexts. A fontStyle that is not among the eight
// keys makes the lookup there throw, and that exception is caught and reported as Error 20002.
dictionaryWithFonts = returnValue;

}

internal override void PaintLineBackgrounds()
{
try
{
int lineIndex = 0;
// lineIndex counts entries in the dictionary's enumeration order. Only entries in the range from
// FirstVisibleLine up to but not including LastVisibleLine are filled, at row lineIndex minus
// first. For example, with first 3 and last 6, entries 3, 4 and 5 go to rows 0, 1 and 2.
foreach(var fontInformation in GetAllFontsInformation())
{
if(lineIndex >= FirstVisibleLine() && lineIndex < LastVisibleLine())
{
graphics.FillRectangle(new Eto.Drawing.SolidBrush(fontInformation.Value.BackgroundColor), GetLineRectangle(lineIndex - FirstVisibleLine(),1));
}
lineIndex++;
}
}
catch(Exception error)
{

error.ErrorHandling("Error 20001");

}
}

internal override void PaintLineTexts()
{
try
{
// lastLine is read before SetStartLine runs, while FirstVisibleLine is called again after it, on
// every loop pass.
int lastLine = LastVisibleLine();
SetStartLine(MathBase.Max(0, FirstVisibleLine()));
int lineIndex = 0;
foreach(var fontInformation in GetAllFontsInformation())
{
if(lineIndex >= FirstVisibleLine() && lineIndex < lastLine)
{
var font = dictionaryWithFonts[fontInformation.Value.fontStyle];
Eto.Drawing.PointF position = GetLinePosition(lineIndex - FirstVisibleLine());
// Moves the text one unit right of the line origin.
position.X++;
// The label comes from Base.FontInformationStringJeType, keyed by the entry's key.
graphics.DrawText(Base.FontInformationStringJeType[fontInformation.Key], font, new Eto.Drawing.SolidBrush(fontInformation.Value.ForegroundColor), position);
}
lineIndex++;
}
}
catch(Exception error)
{

error.ErrorHandling("Error 20002");

}
}

protected override void OnMouseUp(Eto.Forms.MouseEventArgs a)
{
try
{
base.OnMouseUp(a);
// The notification is raised after every mouse-up, whether or not the text actually changed.
NotifyPropertyChanged(textChangedPropertyName);
}
catch(Exception error)
{

error.ErrorHandling("Error 20003");

}

}

public override void OnTextInput(Eto.Forms.TextInputEventArgs a)
{
try
{
base.OnTextInput(a);
NotifyPropertyChanged(textChangedPropertyName);
}
catch(Exception error)
{

error.ErrorHandling("Error 20004");

}

}
public override void OnKeyDown(Eto.Forms.KeyEventArgs a)
{
try
{
base.OnKeyDown(a);
NotifyPropertyChanged(textChangedPropertyName);
}
catch(Exception error )
{
error.ErrorHandling("Error 20005");
}
}

protected override void OnKeyUp(Eto.Forms.KeyEventArgs a)
{
try
{
base.OnKeyUp(a);
NotifyPropertyChanged(textChangedPropertyName);
}
catch(Exception error)
{

error.ErrorHandling("Error 20006");

}
}

protected override void OnPaint(Eto.Forms.PaintEventArgs a)
{
try
{
// Painting happens only while GmsGlobals.CSI is true. Unlike the other handlers, this one catches
// any exception and does not report it.
if (GmsGlobals.CSI == true)
{
base.OnPaint(a);

}
}
catch(Exception)
{

}
}
}
}
