/*
 * Opens help content through the macOS shared workspace, which gives the URL built from the
 * supplied string to the application the system associates with it. Each overload makes the same
 * single call.
 */
using System;
using Eto.Forms;
using Eto.Drawing;
using HelpNavigator = System.Windows.Forms.HelpNavigator;


namespace GmsManager
{
    /// <summary>
    /// Shows help files by opening them with AppKit.NSWorkspace.SharedWorkspace.OpenUrl().
    /// </summary>
    public class HelpKlasse
    {
        public static void ShowHelp(Eto.Forms.Form hfrm, String helpfile, HelpNavigator navi, Object pobj)
        {
            // The string goes straight into an NSUrl, so it should already be a well-formed URL
            // string.
            AppKit.NSWorkspace.SharedWorkspace.OpenUrl(new Foundation.NSUrl(helpfile));
        }
        public static void ShowHelp(Eto.Forms.Form hfrm, String helpfile)
        {
            AppKit.NSWorkspace.SharedWorkspace.OpenUrl(new Foundation.NSUrl(helpfile));
        }
        public static void ShowHelp(String helpfile)
        {
            AppKit.NSWorkspace.SharedWorkspace.OpenUrl(new Foundation.NSUrl(helpfile));
        }
    }
}
