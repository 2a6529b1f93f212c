/*
 * Draws a list of named colors, one row per entry of GmsManager.Base.ColorPerNameDict, in two
 * passes. DKNHOLNNLAPHMIHGPJKDDLAKHLFHKPACIBCO fills row backgrounds and
 * AIDLIJNMHKBNAFIEHAPGLDJEEOMFLIMHBMHF writes the names. Both walk the dictionary in enumeration
 * order with the same kind of row counter, so a row's fill and its name line up as long as the
 * dictionary does not change between the passes. After the base class handles mouse up, text
 * input, key down or key up, ACHOKKBLDDDNFCAICBINGKAHJEHMGBHBMFIB is passed to
 * GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO.
 */
namespace TalroDor.Base
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    using GmsManager;
    using DrawnListBoxes;

    internal class ColorPanel : DrawableListBox
    {
        /// <summary>
        /// Read by both drawing passes. BackgroundColor shows each color as a row fill; any other
        /// value shows it as text color.
        /// </summary>
        private BackOrTextColor ColorMode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void DKNHOLNNLAPHMIHGPJKDDLAKHLFHKPACIBCO()
        {
            // row counts every dictionary entry, visible or not. Only rows from the start index up
            // to, but not including, the end index are painted, each into slot row minus start.
            // With start 3 and end 8, entries 3 to 7 fill slots 0 to 4.
            int row = 0;
            if (this.ColorMode == BackOrTextColor.BackgroundColor)
            {
                foreach (KeyValuePair<string, Eto.Drawing.Color> entry in GmsManager.Base.ColorPerNameDict)
                {
                    if (row >= this.EPLOBLAGCAMDGHLFIAFPGFIHLCILIKDOBCIO() && row < this.EHNNIHOGOGGOKDHNHNHOHCNNEBMFENJOOEJK())
                    {
                        this.PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.FillRectangle(
                            new Eto.Drawing.SolidBrush(GmsManager.PaintLight.LightLight(entry.Value)),
                            this.APJIDBCPCHHIHJJPCAOKLOJAFADPLMHBFCBG(row - this.EPLOBLAGCAMDGHLFIAFPGFIHLCILIKDOBCIO(), 1));
                    }

                    row++;
                }

                // Returning here keeps the plain fill loop below from painting over the color
                // fills.
                return;
            }

            // In text-color mode every visible slot gets the same fill from BackgroundColor passed
            // through LightLight, independent of the dictionary.
            for (row = this.EPLOBLAGCAMDGHLFIAFPGFIHLCILIKDOBCIO(); row < this.EHNNIHOGOGGOKDHNHNHOHCNNEBMFENJOOEJK(); row++)
            {
                this.PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.FillRectangle(
                    new Eto.Drawing.SolidBrush(GmsManager.PaintLight.LightLight(this.BackgroundColor)),
                    this.APJIDBCPCHHIHJJPCAOKLOJAFADPLMHBFCBG(row - this.EPLOBLAGCAMDGHLFIAFPGFIHLCILIKDOBCIO(), 1));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void AIDLIJNMHKBNAFIEHAPGLDJEEOMFLIMHBMHF()
        {
            // The end index is read once before the call below, while the start index is read
            // again on each check after it.
            int lastRow = this.EHNNIHOGOGGOKDHNHNHOHCNNEBMFENJOOEJK();
            // Negative start values are passed on as 0: -2 becomes 0, while 5 stays 5.
            this.FNMKKBMOLNLGMBIFNDMBNPMGNHIMFKCBENBC(MathBase.Max(0, this.EPLOBLAGCAMDGHLFIAFPGFIHLCILIKDOBCIO()));

            int row = 0;
            foreach (KeyValuePair<string, Eto.Drawing.Color> entry in GmsManager.Base.ColorPerNameDict)
            {
                if (row >= this.EPLOBLAGCAMDGHLFIAFPGFIHLCILIKDOBCIO() && row < lastRow)
                {
                    Eto.Drawing.PointF point = this.EKLAFLDMHGGFIJPOJDFCDCNHFDPBNEPODJEO(row - this.EPLOBLAGCAMDGHLFIAFPGFIHLCILIKDOBCIO());
                    // The slot origin is shifted by 1 in both directions, and X by 1.5 more when
                    // drawing. A slot at (0, 20) therefore gets its text at (2.5, 21).
                    point.X += 1;
                    point.Y += 1;

                    this.PEIPJCDGHLOFKKPGCDIJANBEKDMEJPFLOKAO.DrawText(
                        entry.Key, 
                        this.Font,
                        this.ColorMode == BackOrTextColor.BackgroundColor ? Eto.Drawing.Colors.Black : entry.Value, 
                        point.X + 1.5f, 
                        point.Y);
                }

                row++;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseUp(Eto.Forms.MouseEventArgs e)
        {
            try
            {
                base.OnMouseUp(e);
                // Runs after the base handler, so it sees any state the base class updated for
                // this event. The same call follows each of the four input handlers.
                this.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(this.ACHOKKBLDDDNFCAICBINGKAHJEHMGBHBMFIB);
            }
            catch (Exception exception)
            {
                // Each handler logs its own code, 20103 to 20106, and swallows the exception.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 20103", Severity.Normal, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnTextInput(Eto.Forms.TextInputEventArgs e)
        {
            try
            {
                base.OnTextInput(e);
                this.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(this.ACHOKKBLDDDNFCAICBINGKAHJEHMGBHBMFIB);
            }
            catch (Exception exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 20104", Severity.Normal, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnKeyDown(Eto.Forms.KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                this.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(this.ACHOKKBLDDDNFCAICBINGKAHJEHMGBHBMFIB);
            }
            catch (Exception exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 20105", Severity.Normal, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnKeyUp(Eto.Forms.KeyEventArgs e)
        {
            try
            {
                base.OnKeyUp(e);
                this.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(this.ACHOKKBLDDDNFCAICBINGKAHJEHMGBHBMFIB);
            }
            catch (Exception exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 20106", Severity.Normal, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPaint(Eto.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
        }
    }
}
