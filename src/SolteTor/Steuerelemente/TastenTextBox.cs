/*
 * Turns a text box into a key capture field: on each key press the box shows the text of the
 * pressed key, or is emptied when the press arrives as a character.
 */
using System;
using Eto.Forms;

namespace SolteTor.Steuerelemente
{
    class TastenTextBox : TextBox
    {        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                void PrüfeObZeichenAngekommenIst()
                {
                    if ((e.IsChar))
                    {
                        Text = "";
                    }
                    else
                    {
                        Text = Eto.KeyConverterKlasse.KeyEventArgsToString(e);
                    }
                }
                PrüfeObZeichenAngekommenIst();
                // Marking the event handled keeps the key from reaching the box's own input
                // handling, so the text set above is what stays.
                e.Handled = true;
            }
            catch (Exception) { }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnKeyUp(KeyEventArgs e)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnTextChanging(TextChangingEventArgs e)
        {
        }
    }
}
