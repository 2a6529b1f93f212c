using System;
using Eto.Forms;
using Eto.Drawing;

namespace GmsManager
{
    /// <summary>
    /// Diese Struktur speichert die Position der Aktion, den Key, welcher gedrückt wurde, 
    /// und die Keys Control, Commmand, Alt und Shift
    /// </summary>
    public struct EventPositionUndKeyOderChar 
    {
        // Variable
        public EventType EventType;
        /// <summary>
        /// XPos and YPos are set only for mouse events; key and text events leave them at 0.
        /// </summary>
        public int XPos;        
        public int YPos;               
        public EventArgs EventArgs;  
        /// <summary>
        /// This is '\0' for every event except text input.
        /// </summary>
        public Char Letter;          // nur 'KeyPress'
        public bool AltPressed;      // bei KeyDown mit "e.Alt" holen, bei Mausereignissen aus "e.Modifiers"
        public bool ControlPressed;  // bei KeyDown mit "e.Control" holen, bei Mausereignissen aus "e.Modifiers"
        public bool ShiftPressed;    // bei KeyDown mit "e.Shift" holen, bei Mausereignissen aus "e.Modifiers"
        public bool CommandPressed;  // bei KeyDown mit "e.Application" holen, bei Mausereignissen aus "e.Modifiers"


        // Konstruktoren
        // (EventType, EventArgs) - für Events
        public EventPositionUndKeyOderChar(EventType type, KeyEventArgs e)
        {
            EventType = type;
            //X-, Y-Wert mit 0 belegen, Buchstabe mit '\0' belegen
            XPos = YPos = 0;
            Letter = '\0';
            // ********** Die Sondertasten auf einmal setzen **********
            EventArgs = e;
            AltPressed = e.Alt;
            ControlPressed = e.Control;
            ShiftPressed = e.Shift;
            // Command is taken from the Application modifier.
            CommandPressed = e.Application;
        }
        // (EventType, EventArgs) - für Events
        public EventPositionUndKeyOderChar(EventType type, TextInputEventArgs e)
        {
            EventType = type;
            //X-, Y-Wert mit 0 belegen
            XPos = YPos = 0;
            Letter = e.KeyChar;       
            // ********** Die Sondertasten auf einmal setzen **********
            AltPressed = false;
            ControlPressed = false;
            ShiftPressed = false;
            CommandPressed = false;
            EventArgs = e;
        }
        // (EventType, EventArgs) - für Events
        public EventPositionUndKeyOderChar(EventType type, MouseEventArgs e)
        {
            EventType = type;
            XPos = e.X;
            YPos = e.Y;
            Letter = '\0';
            // ********** Die Sondertasten auf einmal setzen **********                    
            AltPressed = e.Modifiers.HasFlag(Keys.Alt);
            ControlPressed = e.Modifiers.HasFlag(Keys.Control);
            ShiftPressed = e.Modifiers.HasFlag(Keys.Shift);
            CommandPressed = e.Modifiers.HasFlag(Keys.Application);
            EventArgs = e;
        }
    }

    /// <summary>
    /// Diese Struktur speichert den FontStyle, die HintergrundFarbe und die ForeGroundFarbe eines Keywords
    /// </summary>
    public struct GMSFontInformationenStruct
    {
        // Variable
        public FontStyle fontStyle;
        public Color ForegroundColor;
        public Color BackgroundColor;

        // Konstruktor
        public GMSFontInformationenStruct(FontStyle f, Color fgc, Color bgc)
        {
            /// ********** FontStyle und Farben zuweisen ********** 
            fontStyle = f;
            ForegroundColor = fgc;
            BackgroundColor = bgc;
        }

    }
}
