using System;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;

namespace AppShell
{
    internal partial class MainForm : MainFormKlasse
    {
        /// <summary>
        /// View / zoom: the clicked item alone is checked, the resolution type and factor follow it
        /// (Normal 1, 1.5x Zoom 1.5, 2x Zoom 2), the view is laid out again and the choice is
        /// written to the control file info.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LPOJFDMHPLKFJJGBGLMLCLNLBOPGBCFMLLOF(object a, EventArgs b)
        {
            try
            {
                JFAJNLHLAABCAIPHFCHJHMAJNPJLNJEEEGEC.Image = ImageAndFontBase.SymbolLeistenImages["NoHaekchen"];
                HEBNGPIOKGMNOGLJIDHIHOPMKCBBFPLKNJMN.Image = ImageAndFontBase.SymbolLeistenImages["NoHaekchen"];
                GAHGJGIOANHIJJOEDLBAFCOLCEPGJFBGLCGN.Image = ImageAndFontBase.SymbolLeistenImages["NoHaekchen"];
                MenuItem menuItem = (MenuItem)a;
                if (menuItem == HEBNGPIOKGMNOGLJIDHIHOPMKCBBFPLKNJMN)
                {
                    Fonts.ScreenResolutionType = ScreenResolutionType.k25;
                    Fonts.ScreenResolutionFactor = 1.5f;
                }
                else if (menuItem == GAHGJGIOANHIJJOEDLBAFCOLCEPGJFBGLCGN)
                {
                    Fonts.ScreenResolutionType = ScreenResolutionType.k4;
                    Fonts.ScreenResolutionFactor = 2f;
                }
                else
                {
                    Fonts.ScreenResolutionType = ScreenResolutionType.original;
                    Fonts.ScreenResolutionFactor = 1f;
                }
                ((ButtonMenuItem)menuItem).Image = ImageAndFontBase.SymbolLeistenImages["Haekchen"];
                PIGGBBAMFNJGMFCMJLGLDKMDDGCMKJGCGDMN();
                BaseUni.SteuerungsDateiInformationen.ScreenResolution = Fonts.ScreenResolutionType;
                BaseUni.SteuerungsDateiInformationen.UserSavedScreenResolutionTrue = true;
            }
            catch (Exception g)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(g, "MF1084", Severity.Normal);
            }
        }

        /// <summary>
        /// View / Refresh: lays the whole view out again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CJFNJLPLPPFACHHHOFNGGCOCDBIACPHLKIIM(object a, EventArgs b)
        {
            PIGGBBAMFNJGMFCMJLGLDKMDDGCMKJGCGDMN();
        }
    }
}
